namespace Overseer
{
    /// <summary>
    /// The resource list report (rows of ReportDS.ResourceListDS).
    /// </summary>
    public class ReportListRpt : ReportPreview
    {
        protected override string Title
        {
            get { return "Resource List"; }
        }
    }
}
