/*
 * The record browser of the console: PelviTra's DataBrowserEx with Overseer's help file and the
 * help topic its OverseerDataBrowserExController names.
 */
namespace Overseer
{
    public class OverseerDataBrowserEx : PelviTra.DataBrowserEx
    {
        public override string HelpFile
        {
            get { return "Overseer.chm"; }
        }

        public override string HelpTopic
        {
            get
            {
                OverseerDataBrowserExController controller = Controller as OverseerDataBrowserExController;
                return null == controller ? "" : controller.HelpTopic;
            }
        }
    }
}
