/*
 * The History page of the resource editor: the incidents, checks and notifications of one
 * resource (from OverseerLib.ResourceHistory) between two dates, today by default. Changing a
 * date and pressing Refresh reloads the three lists. Below the incidents, the chosen incident
 * is given a reason (Manage > Incident Reasons) and details, saved with the incident.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using PelviTra;

namespace Overseer
{
    /// <summary>
    /// The hosting editor must call Init with the resource ID before the page is used. Until then
    /// _History is null, and Refresh does nothing.
    /// </summary>
    public class ResourceHistory : XtraUserControl
    {
        private LabelControl labelControl1;
        private DateEdit dtStart;
        private LabelControl labelControl2;
        private DateEdit dtEnd;
        private SimpleButton btnRefresh;
        private XtraTabControl tabHistory;
        private XtraTabPage pgIncidents;
        private XtraTabPage pgChecks;
        private XtraTabPage pgNotifications;
        private GridControl grdIncidents;
        private GridControl grdChecks;
        private GridControl grdNotifications;
        private PanelControl pnlIncident;
        private LabelControl lblReason;
        private ComboBoxEdit ddlReason;
        private LabelControl lblDetails;
        private TextEdit txtDetails;
        private SimpleButton btnSaveIncident;

        /// <summary>
        /// Holds the date range and supplies the three lists. ResetAll is called on it after an
        /// incident is saved, before the grids are bound again.
        /// </summary>
        private OverseerLib.ResourceHistory _History = null;

        public ResourceHistory()
        {
            InitializeComponent();
        }

        public void Init(int pResourceID)
        {
            _History = new OverseerLib.ResourceHistory(pResourceID);
            ddlReason.Properties.Items.Clear();
            // A blank first entry with value 0 lets an incident be given no reason.
            ddlReason.Properties.Items.Add(new DropdownItem("", 0));
            foreach (OverseerLib.IncidentReason ir in OverseerLib.List_IncidentReasons.GetList())
            {
                ddlReason.Properties.Items.Add(new DropdownItem(ir.Name, ir.ID));
            }
            // The date pickers show only the date part of the history's default range.
            dtStart.DateTime = _History.Start.Date;
            dtEnd.DateTime = _History.End.Date;
            RefreshData();
        }

        private void RefreshData()
        {
            // Each grid is rebound to the list the history currently supplies. ShowIncident then
            // reads whichever incident row is focused after the rebind.
            grdIncidents.DataSource = _History.Incidents;
            grdChecks.DataSource = _History.CheckLogs;
            grdNotifications.DataSource = _History.NotificationLogs;
            ShowIncident();
        }

        private OverseerLib.IncidentEntry FocusedIncident
        {
            // Null when the incidents grid has no focused data row. That case disables the
            // incident panel.
            get { return (OverseerLib.IncidentEntry)((GridView)grdIncidents.MainView).GetFocusedRow(); }
        }

        private void ShowIncident()
        {
            pnlIncident.Enabled = null != FocusedIncident;
            if (pnlIncident.Enabled)
            {
                // The incident is fetched again by ID. The exchange helper is called here with
                // false and, in btnSaveIncident_Click, with true before Save, pairing the display
                // and the saving of ReasonID and Details.
                OverseerLib.Incident incident = OverseerLib.Incident.GetByID(FocusedIncident.ID);
                DXPropertyExchange.DX_IntDropdown(false, ddlReason, "ReasonID", incident);
                DXPropertyExchange.DX_StringTextEdit(false, txtDetails, "Details", incident);
            }
        }

        /// <summary>
        /// Keeps the reason and details editors in step with the incident row the user moves to.
        /// </summary>
        private void gvIncidents_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            ShowIncident();
        }

        private void btnSaveIncident_Click(object sender, EventArgs e)
        {
            if (null != FocusedIncident)
            {
                // Reloads the incident, writes the editor values onto it and saves it. ResetAll
                // and RefreshData then let the Reason and Details columns show the saved values.
                OverseerLib.Incident incident = OverseerLib.Incident.GetByID(FocusedIncident.ID);
                DXPropertyExchange.DX_IntDropdown(true, ddlReason, "ReasonID", incident);
                DXPropertyExchange.DX_StringTextEdit(true, txtDetails, "Details", incident);
                incident.Save();
                _History.ResetAll();
                RefreshData();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (null != _History)
            {
                _History.Start = dtStart.DateTime.Date;
                // End becomes the last second of the chosen day. Choosing the same day in both
                // pickers gives 00:00:00 to 23:59:59 of that day, which covers the whole day.
                _History.End = dtEnd.DateTime.Date.AddDays(1).AddSeconds(-1);
                RefreshData();
            }
        }

        /// <summary>
        /// Builds a read-only grid filling the tab page. Each name in pFields becomes a visible
        /// column bound to that property of the row objects, in the order given.
        /// </summary>
        private static GridControl NewGrid(XtraTabPage pPage, string pName, params string[] pFields)
        {
            GridControl grid = new GridControl();
            GridView view = new GridView();
            grid.Dock = DockStyle.Fill;
            grid.MainView = view;
            grid.Name = pName;
            view.GridControl = grid;
            view.OptionsBehavior.Editable = false;
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsView.ShowIndicator = false;
            foreach (string strField in pFields)
            {
                view.Columns.AddField(strField).Visible = true;
            }
            pPage.Controls.Add(grid);
            return grid;
        }

        /// <summary>
        /// The grids are created through NewGrid here. The incidents handler is attached only after
        /// that grid exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.dtStart = new DateEdit();
            this.labelControl2 = new LabelControl();
            this.dtEnd = new DateEdit();
            this.btnRefresh = new SimpleButton();
            this.tabHistory = new XtraTabControl();
            this.pgIncidents = new XtraTabPage();
            this.pgChecks = new XtraTabPage();
            this.pgNotifications = new XtraTabPage();
            this.pnlIncident = new PanelControl();
            this.lblReason = new LabelControl();
            this.ddlReason = new ComboBoxEdit();
            this.lblDetails = new LabelControl();
            this.txtDetails = new TextEdit();
            this.btnSaveIncident = new SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(3, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "From:";
            // 
            // dtStart
            // 
            this.dtStart.Location = new Point(40, 3);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new Size(100, 20);
            this.dtStart.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(150, 6);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "To:";
            // 
            // dtEnd
            // 
            this.dtEnd.Location = new Point(175, 3);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new Size(100, 20);
            this.dtEnd.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new Point(285, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(75, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // tabHistory
            // 
            this.tabHistory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabHistory.Location = new Point(0, 30);
            this.tabHistory.Name = "tabHistory";
            this.tabHistory.Size = new Size(399, 298);
            this.tabHistory.TabIndex = 3;
            this.tabHistory.TabPages.AddRange(new XtraTabPage[] {
            this.pgIncidents,
            this.pgChecks,
            this.pgNotifications});
            this.pgIncidents.Name = "pgIncidents";
            this.pgIncidents.Text = "Incidents";
            this.pgChecks.Name = "pgChecks";
            this.pgChecks.Text = "Check Log";
            this.pgNotifications.Name = "pgNotifications";
            this.pgNotifications.Text = "Notification Log";
            this.grdIncidents = NewGrid(this.pgIncidents, "grdIncidents", "Start", "End", "Reason", "Details");
            ((GridView)this.grdIncidents.MainView).FocusedRowChanged += new FocusedRowChangedEventHandler(this.gvIncidents_FocusedRowChanged);
            // 
            // pnlIncident: the focused incident's reason and details
            // 
            this.lblReason.Location = new Point(3, 6);
            this.lblReason.Name = "lblReason";
            this.lblReason.Text = "Reason:";
            this.ddlReason.Location = new Point(55, 3);
            this.ddlReason.Name = "ddlReason";
            this.ddlReason.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlReason.Size = new Size(220, 20);
            this.ddlReason.TabIndex = 0;
            this.lblDetails.Location = new Point(3, 32);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Text = "Details:";
            this.txtDetails.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDetails.Location = new Point(55, 29);
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.Size = new Size(254, 20);
            this.txtDetails.TabIndex = 1;
            this.btnSaveIncident.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSaveIncident.Location = new Point(315, 27);
            this.btnSaveIncident.Name = "btnSaveIncident";
            this.btnSaveIncident.Size = new Size(75, 23);
            this.btnSaveIncident.TabIndex = 2;
            this.btnSaveIncident.Text = "Apply";
            this.btnSaveIncident.Click += new EventHandler(this.btnSaveIncident_Click);
            this.pnlIncident.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlIncident.Dock = DockStyle.Bottom;
            this.pnlIncident.Name = "pnlIncident";
            this.pnlIncident.Size = new Size(393, 54);
            this.pnlIncident.Controls.Add(this.lblReason);
            this.pnlIncident.Controls.Add(this.ddlReason);
            this.pnlIncident.Controls.Add(this.lblDetails);
            this.pnlIncident.Controls.Add(this.txtDetails);
            this.pnlIncident.Controls.Add(this.btnSaveIncident);
            this.pgIncidents.Controls.Add(this.pnlIncident);
            this.grdChecks = NewGrid(this.pgChecks, "grdChecks", "Checked", "Result", "Data", "Error");
            this.grdNotifications = NewGrid(this.pgNotifications, "grdNotifications", "Notification", "Sent", "Success", "Error");
            // 
            // ResourceHistory
            // 
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dtStart);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dtEnd);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.tabHistory);
            this.Name = "ResourceHistory";
            this.Size = new Size(399, 328);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
