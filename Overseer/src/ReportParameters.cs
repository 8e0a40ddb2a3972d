/*
 * Asks, before a report preview, which resources the report covers (one group, all resources or
 * one resource) and its date range; for the availability report (AllowInterval) also the periods
 * the range is split into. The caller reads bGroup, iGroupID (0 = all resources), SelectedResource,
 * dStart, dEnd and CurrentInterval after the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorroVio;
using PelviTra;
using OverseerLib;
using OverseerLib.Reports;

namespace Overseer
{
    public class ReportParameters : XtraForm
    {
        private SimpleButton btnPrint;
        private SimpleButton btnCancel;
        private GroupBox gbWhichResources;
        private ComboBoxEdit ddlGroups;
        private RadioButton rbAllResources;
        private RadioButton rbGroup;
        private RadioButton rbResource;
        private TextEdit txtResource;
        private SimpleButton btnSelectResource;
        private GroupBox gbDates;
        private LabelControl labelControl1;
        private DateEdit dtStart;
        private LabelControl labelControl2;
        private DateEdit dtEnd;
        private LabelControl lblInterval;
        private ComboBoxEdit ddlInterval;

        /// <summary>
        /// Set only by the resource picker. It keeps its value if the user then switches to another
        /// radio button, but in that case bGroup is true and the caller goes by the group instead.
        /// </summary>
        private ResourceEntry _SelectedResource = null;

        public ReportParameters()
        {
            this.InitializeComponent();
            // Each dropdown item carries the group's ID as its Value, which iGroupID casts back.
            foreach (ResourceGroup g in (List<ResourceGroup>)List_ResourceGroups.GetList())
            {
                this.ddlGroups.Properties.Items.Add(new DropdownItem(g.Name, g.ID));
            }
            // With no groups the index stays -1, so choosing "Resources in Group" is rejected in
            // btnPrint_Click.
            if (this.ddlGroups.Properties.Items.Count > 0)
            {
                this.ddlGroups.SelectedIndex = 0;
            }

            // Adds one item per enum member in declaration order, storing the member as an int.
            // Index 0 therefore selects the first member, and CurrentInterval casts the int back
            // to the enum.
            foreach (AvailabilityInterval interval in Enum.GetValues(typeof(AvailabilityInterval)))
            {
                this.ddlInterval.Properties.Items.Add(new DropdownItem(interval.GetDescription(), (int)interval));
            }
            this.ddlInterval.SelectedIndex = 0;

            // Sets the default range to the past week, so a run on day 10 starts at day 3.
            this.dtEnd.DateTime = DateTime.Today;
            this.dtStart.DateTime = DateTime.Today.AddDays(-7);
            // The interval controls start hidden; the availability report caller switches them on
            // after construction.
            this.AllowInterval = false;
            this.RefreshButtons();
        }

        public bool AllowInterval
        {
            set
            {
                lblInterval.Visible = value;
                ddlInterval.Visible = value;
            }
        }

        public bool bGroup
        {
            // True for both "group" and "all resources". iGroupID then tells the two apart, with 0
            // meaning all.
            get { return !rbResource.Checked; }
        }

        public int iGroupID
        {
            get { return rbGroup.Checked ? ((DropdownItem)this.ddlGroups.SelectedItem).Value : 0; }
        }

        public ResourceEntry SelectedResource
        {
            get { return _SelectedResource; }
        }

        public DateTime dStart
        {
            get { return dtStart.DateTime.Date; }
        }

        public DateTime dEnd
        {
            // Stretches the end date to the last second of that day, so an end date of the 5th
            // gives the 5th at 23:59:59 and the whole day is included.
            get { return dtEnd.DateTime.Date.AddDays(1).AddSeconds(-1); }
        }

        public AvailabilityInterval CurrentInterval
        {
            get { return (AvailabilityInterval)((DropdownItem)ddlInterval.SelectedItem).Value; }
        }

        private void btnSelectResource_Click(object sender, EventArgs e)
        {
            using (SelectResource form = new SelectResource())
            {
                if (DialogResult.OK == form.ShowDialog(this))
                {
                    _SelectedResource = form.SelectedResourceEntry;
                    txtResource.Text = _SelectedResource.Name;
                    // Checking this button raises CheckedChanged, which calls RefreshButtons and
                    // disables the group dropdown.
                    rbResource.Checked = true;
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.rbGroup.Checked && -1 == this.ddlGroups.SelectedIndex)
            {
                MessageBox.Show("Please select resource group", "Please select resource group", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (this.rbResource.Checked && null == _SelectedResource)
            {
                MessageBox.Show("Please select a resource", "Please select a resource", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Because dEnd is the end of its day, equal start and end dates pass: the 5th 23:59:59
            // is not before the 5th 00:00.
            if (this.dEnd < this.dStart)
            {
                MessageBox.Show("The end date must not be before the start date", "Invalid dates", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The optional parameters let the same method serve as the CheckedChanged handler and as a
        /// plain call from the constructor.
        /// </summary>
        private void RefreshButtons(object sender = null, EventArgs e = null)
        {
            this.ddlGroups.Enabled = this.rbGroup.Checked;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.btnPrint = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.gbWhichResources = new GroupBox();
            this.ddlGroups = new ComboBoxEdit();
            this.rbAllResources = new RadioButton();
            this.rbGroup = new RadioButton();
            this.rbResource = new RadioButton();
            this.txtResource = new TextEdit();
            this.btnSelectResource = new SimpleButton();
            this.gbDates = new GroupBox();
            this.labelControl1 = new LabelControl();
            this.dtStart = new DateEdit();
            this.labelControl2 = new LabelControl();
            this.dtEnd = new DateEdit();
            this.lblInterval = new LabelControl();
            this.ddlInterval = new ComboBoxEdit();
            this.gbWhichResources.SuspendLayout();
            this.gbDates.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::Overseer.Properties.Resources.ok_16;
            this.btnPrint.Location = new Point(112, 220);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(75, 23);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Preview";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = global::Overseer.Properties.Resources.cancel_16;
            this.btnCancel.Location = new Point(193, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // gbWhichResources
            // 
            this.gbWhichResources.Controls.Add(this.rbGroup);
            this.gbWhichResources.Controls.Add(this.ddlGroups);
            this.gbWhichResources.Controls.Add(this.rbAllResources);
            this.gbWhichResources.Controls.Add(this.rbResource);
            this.gbWhichResources.Controls.Add(this.txtResource);
            this.gbWhichResources.Controls.Add(this.btnSelectResource);
            this.gbWhichResources.Location = new Point(10, 12);
            this.gbWhichResources.Name = "gbWhichResources";
            this.gbWhichResources.Size = new Size(360, 100);
            this.gbWhichResources.TabIndex = 0;
            this.gbWhichResources.TabStop = false;
            this.gbWhichResources.Text = "Resources";
            // 
            // rbGroup
            // 
            this.rbGroup.AutoSize = true;
            this.rbGroup.Checked = true;
            this.rbGroup.Location = new Point(6, 21);
            this.rbGroup.Name = "rbGroup";
            this.rbGroup.TabIndex = 0;
            this.rbGroup.TabStop = true;
            this.rbGroup.Text = "Resources in Group:";
            this.rbGroup.CheckedChanged += new EventHandler(this.RefreshButtons);
            // 
            // ddlGroups
            // 
            this.ddlGroups.Location = new Point(150, 20);
            this.ddlGroups.Name = "ddlGroups";
            this.ddlGroups.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlGroups.Size = new Size(200, 20);
            this.ddlGroups.TabIndex = 1;
            // 
            // rbAllResources
            // 
            this.rbAllResources.AutoSize = true;
            this.rbAllResources.Location = new Point(6, 46);
            this.rbAllResources.Name = "rbAllResources";
            this.rbAllResources.TabIndex = 2;
            this.rbAllResources.Text = "All Resources";
            this.rbAllResources.CheckedChanged += new EventHandler(this.RefreshButtons);
            // 
            // rbResource
            // 
            this.rbResource.AutoSize = true;
            this.rbResource.Location = new Point(6, 71);
            this.rbResource.Name = "rbResource";
            this.rbResource.TabIndex = 3;
            this.rbResource.Text = "Resource:";
            this.rbResource.CheckedChanged += new EventHandler(this.RefreshButtons);
            // 
            // txtResource
            // 
            this.txtResource.Location = new Point(150, 70);
            this.txtResource.Name = "txtResource";
            this.txtResource.Properties.ReadOnly = true;
            this.txtResource.Size = new Size(167, 20);
            this.txtResource.TabIndex = 4;
            // 
            // btnSelectResource
            // 
            this.btnSelectResource.Location = new Point(323, 68);
            this.btnSelectResource.Name = "btnSelectResource";
            this.btnSelectResource.Size = new Size(27, 23);
            this.btnSelectResource.TabIndex = 5;
            this.btnSelectResource.Text = "...";
            this.btnSelectResource.Click += new EventHandler(this.btnSelectResource_Click);
            // 
            // gbDates
            // 
            this.gbDates.Controls.Add(this.labelControl1);
            this.gbDates.Controls.Add(this.dtStart);
            this.gbDates.Controls.Add(this.labelControl2);
            this.gbDates.Controls.Add(this.dtEnd);
            this.gbDates.Controls.Add(this.lblInterval);
            this.gbDates.Controls.Add(this.ddlInterval);
            this.gbDates.Location = new Point(10, 118);
            this.gbDates.Name = "gbDates";
            this.gbDates.Size = new Size(360, 90);
            this.gbDates.TabIndex = 1;
            this.gbDates.TabStop = false;
            this.gbDates.Text = "Dates";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(8, 24);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "From:";
            // 
            // dtStart
            // 
            this.dtStart.Location = new Point(50, 20);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new Size(110, 20);
            this.dtStart.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(185, 24);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "To:";
            // 
            // dtEnd
            // 
            this.dtEnd.Location = new Point(215, 20);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new Size(110, 20);
            this.dtEnd.TabIndex = 1;
            // 
            // lblInterval
            // 
            this.lblInterval.Location = new Point(8, 58);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Text = "Per:";
            // 
            // ddlInterval
            // 
            this.ddlInterval.Location = new Point(50, 54);
            this.ddlInterval.Name = "ddlInterval";
            this.ddlInterval.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlInterval.Size = new Size(110, 20);
            this.ddlInterval.TabIndex = 2;
            // 
            // ReportParameters
            // 
            this.AcceptButton = this.btnPrint;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 255);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Controls.Add(this.gbWhichResources);
            this.Controls.Add(this.gbDates);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ReportParameters";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Report Parameters";
            this.gbWhichResources.ResumeLayout(false);
            this.gbWhichResources.PerformLayout();
            this.gbDates.ResumeLayout(false);
            this.gbDates.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
