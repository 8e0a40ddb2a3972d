namespace Overseer
{
    /// <summary>
    /// The incident report (rows of ReportDS.ResourceIncidentsDS).
    /// </summary>
    public class ResourceIncidents : ReportPreview
    {
        protected override string Title
        {
            get { return "Resource Incidents"; }
        }
    }
}
