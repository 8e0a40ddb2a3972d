/*
 * The History page of the resource editor: the incidents, checks and notifications of one
 * resource (from OverseerLib.ResourceHistory) between two dates, today by default. Changing a
 * date and pressing Refresh reloads the three lists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

namespace Overseer
{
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

        private OverseerLib.ResourceHistory _History = null;

        public ResourceHistory()
        {
            InitializeComponent();
        }

        public void Init(int pResourceID)
        {
            _History = new OverseerLib.ResourceHistory(pResourceID);
            dtStart.DateTime = _History.Start.Date;
            dtEnd.DateTime = _History.End.Date;
            RefreshData();
        }

        private void RefreshData()
        {
            grdIncidents.DataSource = _History.Incidents;
            grdChecks.DataSource = _History.CheckLogs;
            grdNotifications.DataSource = _History.NotificationLogs;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (null != _History)
            {
                _History.Start = dtStart.DateTime.Date;
                _History.End = dtEnd.DateTime.Date.AddDays(1).AddSeconds(-1);
                RefreshData();
            }
        }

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
