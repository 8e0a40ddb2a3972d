/*
 * A plain navigation tree: one column, "name", which is what every node shows. No column headers,
 * row lines or indicator, and nodes are not edited in place.
 */
using DevExpress.XtraTreeList;

namespace PelviTra
{
    public class SimpleTreeControl : TreeList
    {
        public SimpleTreeControl()
            : base()
        {
            Columns.AddField("name").Visible = true;
            OptionsBehavior.Editable = false;
            OptionsView.ShowColumns = false;
            OptionsView.ShowHorzLines = false;
            OptionsView.ShowIndicator = false;
        }
    }
}
