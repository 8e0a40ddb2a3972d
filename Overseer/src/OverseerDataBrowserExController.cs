/*
 * Base for Overseer browser controllers: it supplies OverseerDataBrowserEx as the browser and an
 * empty HelpTopic by default.
 */
namespace Overseer
{
    public abstract class OverseerDataBrowserExController : PelviTra.DataBrowserExController
    {
        protected override PelviTra.DataBrowserEx GetDataBrowser()
        {
            return new OverseerDataBrowserEx();
        }

        public virtual string HelpTopic
        {
            get { return ""; }
        }
    }
}
