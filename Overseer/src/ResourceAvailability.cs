namespace Overseer
{
    /// <summary>
    /// The availability report (rows of ReportDS.AvailabilityDS).
    /// </summary>
    public class ResourceAvailability : ReportPreview
    {
        protected override string Title
        {
            get { return "Resource Availability"; }
        }
    }
}
