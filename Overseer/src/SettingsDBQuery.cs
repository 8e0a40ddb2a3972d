/*
 * Holds the settings panel for a database-query resource. The constructor runs the designer setup,
 * then fills the database-type, authentication and comparison dropdowns. RefreshButtons shows the
 * ODBC or MSSQL panel and enables the threshold inputs from their checkboxes; the designer wires
 * those checkboxes and the type dropdown to RefreshButtons_Event.
 */
namespace Overseer
{
    using System;


    public partial class SettingsDBQuery : Overseer.ResourceSettings
    {

        public SettingsDBQuery()
        {
            InitializeComponent();

            this.ddlDatabaseType.Properties.Items.Add(new PelviTra.DropdownItem("ODBC", 0));
            this.ddlDatabaseType.Properties.Items.Add(new PelviTra.DropdownItem("MSSQL", 1));
            // Must come after the Add calls, since index 0 has to exist before it can be selected.
            this.ddlDatabaseType.SelectedIndex = 0;

            this.ddlMSSQLAuthentication.Properties.Items.Add(new PelviTra.DropdownItem("SQL Server", 0));
            this.ddlMSSQLAuthentication.Properties.Items.Add(new PelviTra.DropdownItem("Windows Integrated", 1));
            this.ddlMSSQLAuthentication.SelectedIndex = 0;

            // Each operator item uses the same string as its display text and its value.
            this.ddlScalarCompare.Properties.Items.Add(new PelviTra.DropdownStringItem("=", "="));
            this.ddlScalarCompare.Properties.Items.Add(new PelviTra.DropdownStringItem("!=", "!="));
            this.ddlScalarCompare.Properties.Items.Add(new PelviTra.DropdownStringItem(">", ">"));
            this.ddlScalarCompare.Properties.Items.Add(new PelviTra.DropdownStringItem("<", "<"));
            this.ddlScalarCompare.Properties.Items.Add(new PelviTra.DropdownStringItem(">=", ">="));
            this.ddlScalarCompare.Properties.Items.Add(new PelviTra.DropdownStringItem("<=", "<="));
        }

        public override OverseerLib.ResourceType resourceType
        {
            get
            {
                return OverseerLib.ResourceType.DBQuery;
            }
        }

        protected override void RefreshButtons_Event(object sender, EventArgs e)
        {
            base.RefreshButtons_Event(sender, e);
        }

        public override void RefreshButtons()
        {
            base.RefreshButtons();

            // Both panels sit at the same spot, and the selected item's Value picks one: 0 shows
            // ODBC, 1 shows MSSQL. With ValidateHiddenControls false, the hidden panel's required
            // fields are not validated.
            this.pnlODBC.Visible = 0 == ((PelviTra.DropdownItem)this.ddlDatabaseType.SelectedItem).Value;
            this.pnlMSSQL.Visible = 1 == ((PelviTra.DropdownItem)this.ddlDatabaseType.SelectedItem).Value;

            // The threshold inputs can only be edited while their fail checkbox is ticked.
            this.ddlScalarCompare.Enabled = this.chkFailScalarResult.Checked;
            this.txtScalarValue.Enabled = this.chkFailScalarResult.Checked;
            this.spnResponseTime.Enabled = this.chkFailResponseTime.Checked;
        }

        private void btnQueryZoom_Click(object sender, EventArgs e)
        {
            ZoomMemo zoomMemo = new ZoomMemo();
            zoomMemo.strText = this.txtSQLQuery.Text;
            // The edited text is copied back only on OK, so cancelling keeps the original query.
            if (System.Windows.Forms.DialogResult.OK == zoomMemo.ShowDialog())
            {
                this.txtSQLQuery.Text = zoomMemo.strText;
            }
        }
    }
}
