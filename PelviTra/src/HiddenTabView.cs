/*
 * A tab control without tab headers: the program, not the user, picks the page shown.
 */
using DevExpress.Utils;
using DevExpress.XtraTab;

namespace PelviTra
{
    public class HiddenTabView : XtraTabControl
    {
        public HiddenTabView()
        {
            ShowTabHeader = DefaultBoolean.False;
        }

        public void ShowPage(XtraTabPage pPage)
        {
            SelectedTabPage = pPage;
        }
    }
}
