/*
 * Edits one schedule exception (a time when the schedule does not check): its description, start
 * and end and whether and how it repeats. OK writes the form into the
 * controller's copy of the appointment; the caller then applies it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using PelviTra;

namespace Overseer
{
    /// <summary>
    /// Works on an AppointmentFormController. The constructor copies its subject, start, end and
    /// recurrence into the controls, and OK copies them back after checking that the end is after
    /// the start. pReoccurring decides whether the Repeat box is shown; when it is hidden, the form
    /// shrinks and the controller's recurrence settings are left unchanged. RefreshButtons enables
    /// the recurrence controls only while Recurring is ticked, and the end-by date only while End
    /// by is also ticked.
    /// </summary>
    public class EditScheduleException : XtraForm
    {
        private LabelControl labelControl1;
        private TextEdit txtSubject;
        private LabelControl labelControl2;
        private DateEdit dtStart;
        private LabelControl labelControl3;
        private DateEdit dtEnd;
        private GroupBox gbRecurrence;
        private CheckEdit chkRecurring;
        private ComboBoxEdit ddlRecurrenceType;
        private LabelControl labelControl4;
        private SpinEdit spnPeriodicity;
        private CheckEdit chkEndBy;
        private DateEdit dtEndBy;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        private AppointmentFormController _Controller = null;

        public EditScheduleException(AppointmentFormController pController, bool pReoccurring)
        {
            _Controller = pController;
            InitializeComponent();

            // Start and end show both date and time in the current culture, for example "M/d/yyyy
            // h:mm tt" for en-US.
            string strFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            dtStart.Format = DateTimePickerFormat.Custom;
            dtStart.CustomFormat = strFormat;
            dtEnd.Format = DateTimePickerFormat.Custom;
            dtEnd.CustomFormat = strFormat;

            txtSubject.Text = _Controller.Subject;
            dtStart.DateTime = _Controller.Start;
            dtEnd.DateTime = _Controller.End;

            // A missing RecurrenceInfo is replaced by a default one, used only to fill the
            // controls and never stored.
            RecurrenceInfo recurrence = _Controller.RecurrenceInfo ?? new RecurrenceInfo();
            gbRecurrence.Visible = pReoccurring;
            chkRecurring.Checked = _Controller.Recurring;
            foreach (RecurrenceType type in Enum.GetValues(typeof(RecurrenceType)))
            {
                ddlRecurrenceType.Properties.Items.Add(new DropdownItem(type.ToString(), (int)type));
            }
            // This relies on each RecurrenceType value equalling its position in the list filled
            // just above.
            ddlRecurrenceType.SelectedIndex = (int)recurrence.Type;
            // A periodicity below 1, such as 0 on a default recurrence, is shown as 1 to match the
            // spinner's minimum.
            spnPeriodicity.EditValue = (decimal)Math.Max(1, recurrence.Periodicity);
            chkEndBy.Checked = RecurrenceRange.EndByDate == recurrence.Range;
            // An end date earlier than the picker's MinDate falls back to the appointment start.
            dtEndBy.DateTime = recurrence.End < dtEndBy.MinDate ? _Controller.Start : recurrence.End;
            if (!pReoccurring)
            {
                // With the box at Top 105, the client height becomes 145 and both buttons move up
                // to 105.
                ClientSize = new Size(ClientSize.Width, gbRecurrence.Top + 40);
                btnOK.Top = btnCancel.Top = gbRecurrence.Top;
            }
            RefreshButtons();
        }

        /// <summary>
        /// The default parameters let this be called directly as well as serve as the
        /// CheckedChanged handler.
        /// </summary>
        private void RefreshButtons(object sender = null, EventArgs e = null)
        {
            ddlRecurrenceType.Enabled = spnPeriodicity.Enabled = chkEndBy.Enabled = chkRecurring.Checked;
            dtEndBy.Enabled = chkRecurring.Checked && chkEndBy.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dtEnd.DateTime <= dtStart.DateTime)
            {
                MessageBox.Show(this, "The end must be after the start", "Incomplete Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _Controller.Subject = txtSubject.Text;
            _Controller.Start = dtStart.DateTime;
            _Controller.End = dtEnd.DateTime;
            if (gbRecurrence.Visible)
            {
                _Controller.Recurring = chkRecurring.Checked;
            }
            if (gbRecurrence.Visible && chkRecurring.Checked)
            {
                RecurrenceInfo recurrence = _Controller.RecurrenceInfo;
                recurrence.Type = (RecurrenceType)((DropdownItem)ddlRecurrenceType.SelectedItem).Value;
                recurrence.Periodicity = Convert.ToInt32(spnPeriodicity.EditValue);
                recurrence.Start = dtStart.DateTime;
                // Sets one weekday bit from the start date: Sunday (0) gives 1, Monday gives 2,
                // and so on up to Saturday, which gives 64.
                recurrence.WeekDays = (WeekDays)(1 << (int)dtStart.DateTime.DayOfWeek);
                recurrence.Range = chkEndBy.Checked ? RecurrenceRange.EndByDate : RecurrenceRange.NoEndDate;
                // The end-by date is written even when the range is NoEndDate.
                recurrence.End = dtEndBy.DateTime;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.txtSubject = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.dtStart = new DateEdit();
            this.labelControl3 = new LabelControl();
            this.dtEnd = new DateEdit();
            this.gbRecurrence = new GroupBox();
            this.chkRecurring = new CheckEdit();
            this.ddlRecurrenceType = new ComboBoxEdit();
            this.labelControl4 = new LabelControl();
            this.spnPeriodicity = new SpinEdit();
            this.chkEndBy = new CheckEdit();
            this.dtEndBy = new DateEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.gbRecurrence.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Description:";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new Point(90, 12);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new Size(250, 20);
            this.txtSubject.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(12, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Start:";
            // 
            // dtStart
            // 
            this.dtStart.Location = new Point(90, 42);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new Size(160, 20);
            this.dtStart.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(12, 75);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "End:";
            // 
            // dtEnd
            // 
            this.dtEnd.Location = new Point(90, 72);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new Size(160, 20);
            this.dtEnd.TabIndex = 2;
            // 
            // gbRecurrence
            // 
            this.gbRecurrence.Controls.Add(this.chkRecurring);
            this.gbRecurrence.Controls.Add(this.ddlRecurrenceType);
            this.gbRecurrence.Controls.Add(this.labelControl4);
            this.gbRecurrence.Controls.Add(this.spnPeriodicity);
            this.gbRecurrence.Controls.Add(this.chkEndBy);
            this.gbRecurrence.Controls.Add(this.dtEndBy);
            this.gbRecurrence.Location = new Point(12, 105);
            this.gbRecurrence.Name = "gbRecurrence";
            this.gbRecurrence.Size = new Size(328, 105);
            this.gbRecurrence.TabIndex = 3;
            this.gbRecurrence.TabStop = false;
            this.gbRecurrence.Text = "Repeat";
            // 
            // chkRecurring
            // 
            this.chkRecurring.Location = new Point(10, 20);
            this.chkRecurring.Name = "chkRecurring";
            this.chkRecurring.Properties.Caption = "Recurring";
            this.chkRecurring.Size = new Size(100, 19);
            this.chkRecurring.TabIndex = 0;
            this.chkRecurring.CheckedChanged += new EventHandler(this.RefreshButtons);
            // 
            // ddlRecurrenceType
            // 
            this.ddlRecurrenceType.Location = new Point(10, 45);
            this.ddlRecurrenceType.Name = "ddlRecurrenceType";
            this.ddlRecurrenceType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlRecurrenceType.Size = new Size(100, 20);
            this.ddlRecurrenceType.TabIndex = 0;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(120, 48);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "every";
            // 
            // spnPeriodicity
            // 
            this.spnPeriodicity.Location = new Point(160, 45);
            this.spnPeriodicity.Name = "spnPeriodicity";
            this.spnPeriodicity.Properties.IsFloatValue = false;
            this.spnPeriodicity.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            this.spnPeriodicity.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spnPeriodicity.Size = new Size(60, 20);
            this.spnPeriodicity.TabIndex = 1;
            // 
            // chkEndBy
            // 
            this.chkEndBy.Location = new Point(10, 75);
            this.chkEndBy.Name = "chkEndBy";
            this.chkEndBy.Properties.Caption = "End by:";
            this.chkEndBy.Size = new Size(75, 19);
            this.chkEndBy.TabIndex = 2;
            this.chkEndBy.CheckedChanged += new EventHandler(this.RefreshButtons);
            // 
            // dtEndBy
            // 
            this.dtEndBy.Location = new Point(90, 74);
            this.dtEndBy.Name = "dtEndBy";
            this.dtEndBy.Size = new Size(130, 20);
            this.dtEndBy.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Overseer.Properties.Resources.ok_16;
            this.btnOK.Location = new Point(99, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = global::Overseer.Properties.Resources.cancel_16;
            this.btnCancel.Location = new Point(180, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // EditScheduleException
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(354, 255);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dtStart);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.dtEnd);
            this.Controls.Add(this.gbRecurrence);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = global::Overseer.Properties.Resources.schedule;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "EditScheduleException";
            this.Text = "Schedule Exception";
            this.gbRecurrence.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
