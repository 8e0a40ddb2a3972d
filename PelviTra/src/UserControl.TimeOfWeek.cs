/*
 * A WinForms control for editing a weekly schedule of status intervals on a DevExpress timeline.
 * The constructor gives the scheduler one resource row per day of the week and replaces its time
 * scales with a hidden 15-minute scale and a visible hour scale, so every row spans the single day
 * that starts 1 Jan 2000. Setting Data binds a TimeOfWeekData to the storage and rebuilds the
 * status labels and buttons. Status buttons and context-menu items call SetStatus, which either
 * restamps the selected appointments or adds a record for the selected interval and day. Storage
 * change events write edits back into Data, and drags are clamped to the day.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraScheduler;
using DevExpress.XtraEditors;
using System.IO;
using NorroVio;
using DevExpress.XtraScheduler.Localization;
using SeriousBit.Licensing;

namespace PelviTra
{
	public class TimeOfWeek : UserControl
	{
        private DevExpress.XtraScheduler.SchedulerControl scheduler;
        private DevExpress.XtraScheduler.SchedulerStorage storage;
		private DevExpress.XtraEditors.PanelControl panelLower;
		private DevExpress.XtraEditors.SimpleButton btnDelete;
		#region Date Formatting Hack
		/// <summary>
		/// Added to the scales first, so it becomes Scales[0], which the SizeChanged handler
		/// resizes.
		/// </summary>
		private readonly TimeOfWeekTimeScale15 _scale15 = new TimeOfWeekTimeScale15();
        private readonly TimeOfWeekTimeScaleHour _scaleHour = new TimeOfWeekTimeScaleHour();
		private IContainer components = null;

        /// <summary>
        /// Forwards to the hour scale, which reads it whenever it formats a caption.
        /// </summary>
        [DefaultValue(false)]
        public bool b24HourDisplay
        {
            get { return _scaleHour.b24HourDisplay; }
            set { _scaleHour.b24HourDisplay = value; }
        }
		#endregion

		public TimeOfWeek()
		{
			InitializeComponent();

			// Each resource Id is the DayOfWeek value itself; SetStatus casts SelectedResource.Id
			// back to DayOfWeek, and the "DOW" mapping below matches records to these ids.
			foreach (DayOfWeek val in Enum.GetValues(typeof(DayOfWeek)))
			{
				storage.Resources.Add(new Resource(val, val.ToString()));
			}

			scheduler.TimelineView.Scales.BeginUpdate();
			// Clearing removes the scales added in InitializeComponent, leaving only the two
			// custom ones.
			scheduler.TimelineView.Scales.Clear();
            scheduler.TimelineView.Scales.Add(_scale15);
            scheduler.TimelineView.Scales.Add(_scaleHour);
			scheduler.TimelineView.Scales.EndUpdate();
            storage.Appointments.Mappings.AppointmentId = "ID";
            storage.Appointments.Mappings.Start = "Start";
            storage.Appointments.Mappings.End = "End";
            storage.Appointments.Mappings.ResourceId = "DOW";
            storage.Appointments.Mappings.Subject = "Subject";
            // StatusIndex selects a label by position, and UpdateStatuses adds labels in
            // Data.Statuses order, so the index is a position in that list.
            storage.Appointments.Mappings.Label = "StatusIndex";
		}

        /// <summary>
        /// This default instance is not bound to the storage; binding happens only in the Data
        /// setter.
        /// </summary>
        private TimeOfWeekData _Data = new TimeOfWeekData();

        public TimeOfWeekData Data
        {
            get
            {
                return _Data;
            }
            // Labels and buttons are rebuilt before the new object becomes the DataSource, so the
            // labels exist when its appointments are bound. Changing Statuses on the current
            // object without assigning Data again leaves the buttons unchanged.
            set
            {
                _Data = value;
                UpdateStatuses();

                storage.Appointments.DataSource = _Data;

                storage.RefreshData();
                
            }
        }

        public void UpdateStatuses()
        {
            // The labels and earlier status buttons are cleared. Each call adds a new row of status
            // buttons, laid out left to right 105 px apart from x = 5.
            storage.Appointments.Labels.Clear();
            // Walks backwards because RemoveAt shifts later indices. Only buttons tagged with a
            // TimeOfWeekStatus are removed, so btnDelete stays.
            for (int i = panelLower.Controls.Count - 1; i >= 0; i--)
            {
                SimpleButton oldBtn = panelLower.Controls[i] as SimpleButton;
                if (oldBtn != null && oldBtn.Tag is TimeOfWeekStatus)
                {
                    oldBtn.Click -= btnStatus_Click;
                    panelLower.Controls.RemoveAt(i);
                    oldBtn.Dispose();
                }
            }
            Data.Statuses.ForEach(s => storage.Appointments.Labels.Add(s.StatusColor, s.StatusName));

            // Each button is 100 px wide plus a 5 px gap, so the third one starts at 5 + 2 × 105 =
            // 215.
            int iNextLeft = 5;
            foreach (TimeOfWeekStatus status in Data.Statuses)
            {
                SimpleButton btn = new SimpleButton();
                btn.Text = status.StatusName;

                btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
                btn.Appearance.BackColor = status.StatusColor;
                btn.Appearance.ForeColor = Color.White;
                btn.Appearance.Font = new Font(btn.Appearance.Font, FontStyle.Bold);
                btn.Left = iNextLeft;
                btn.Top = 5;
                btn.Width = 100;
                // The Tag carries the status to btnStatus_Click, and it also marks the button for
                // removal on the next rebuild.
                btn.Tag = status;

                btn.Click += new EventHandler(btnStatus_Click);

                this.panelLower.Controls.Add(btn);

                iNextLeft += btn.Width + 5;
            }
        }

		/// <summary>
		/// Fits 96 quarter-hour cells (24 × 4) into the width and gives the leftover pixels to the
		/// day-name header. At width 600: 600 − 80 = 520, 520 / 96 = 5 px per cell, and the header
		/// becomes 600 − 480 − 2 = 118. Below 176 px the integer division gives a cell width of 0.
		/// </summary>
		private void schedulerControl1_SizeChanged(object sender, EventArgs e)
		{
			scheduler.BeginUpdate();
			scheduler.OptionsView.ResourceHeaders.Height = 80;

			int iWidth = scheduler.Width - scheduler.OptionsView.ResourceHeaders.Height;

			int iOurHours = 24 * 4;
			int iModWidth = iWidth / iOurHours;

			scheduler.TimelineView.Scales[0].Width = iModWidth;

			scheduler.OptionsView.ResourceHeaders.Height = scheduler.Width - (iModWidth * iOurHours) - 2;
			scheduler.EndUpdate();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// Deleting raises the storage's AppointmentsDeleted event, which disables the button
			// again.
			this.scheduler.SelectedAppointments.ForEach(a => a.Delete());
			this.scheduler.Refresh();
		}

		private void scheduler_SelectionChanged(object sender, EventArgs e)
		{
			btnDelete.Enabled = (scheduler.SelectedAppointments.Count > 0);
		}

		private void scheduler_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			// Because we are dealing with a single resource, and a single interval at a time, 
			// we don't want to offer any option for repeating.
			e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewRecurringEvent);
            e.Menu.RemoveMenuItem(SchedulerMenuItemId.GotoThisDay);

            e.Menu.RemoveMenuItem(SchedulerMenuItemId.TimeScaleEnable);
            e.Menu.RemoveMenuItem(SchedulerMenuItemId.AppointmentDragCancel);

            e.Menu.RemoveMenuItem(SchedulerMenuItemId.RulerMenu);
            e.Menu.RemoveMenuItem(SchedulerMenuItemId.SwitchToWorkWeekView);
            e.Menu.RemoveMenuItem(SchedulerMenuItemId.SwitchToWeekView);
            e.Menu.RemoveMenuItem(SchedulerMenuItemId.Custom);

             // Only the first status item gets BeginGroup, so a single separator splits the status
             // entries from the remaining built-in items.
             bool bSeperator = false;
            foreach (TimeOfWeekStatus status in Data.Statuses)
            {
                DevExpress.Utils.Menu.DXMenuItem m = new DevExpress.Utils.Menu.DXMenuItem(status.StatusName, contextStatus_Click);
                if (!bSeperator)
                {
                    m.BeginGroup = true;
                    bSeperator = true;
                }
                // The Tag carries the status to contextStatus_Click.
                m.Tag = status;
                    
                e.Menu.Items.Add(m);
            }
		}

		private void storage_AppointmentsDeleted(object sender, PersistentObjectsEventArgs e)
		{
			btnDelete.Enabled = false;
		}

        void contextStatus_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem m = (DevExpress.Utils.Menu.DXMenuItem)sender;
            SetStatus((TimeOfWeekStatus)(m.Tag));
        }

        void btnStatus_Click(object sender, EventArgs e)
        {
            SimpleButton btn = (SimpleButton)sender;

            SetStatus((TimeOfWeekStatus)btn.Tag);
        }

        /// <summary>
        /// With appointments selected, only their StatusID changes. With none, a new record is
        /// built from the selected interval and resource row, which relies on resource ids being
        /// DayOfWeek values. The source records are collected into a list first, and the updates
        /// then run over that list.
        /// </summary>
        void SetStatus(TimeOfWeekStatus pStatus)
        {
            if (this.scheduler.SelectedAppointments.Count > 0)
            {
                List<TimeOfWeekRecord> changedList = new List<TimeOfWeekRecord> ();

                foreach (Appointment a in this.scheduler.SelectedAppointments)
                {
                    changedList.Add((TimeOfWeekRecord)a.GetSourceObject(storage));
                }

                foreach (TimeOfWeekRecord appt in changedList)
                {
                    appt.StatusID = pStatus.StatusID;
                    Data.UpdateRecord(appt);
                }
            }
            else
            {
                TimeOfWeekRecord rec = Data.NewRecord();

                rec.Start = scheduler.SelectedInterval.Start;
                rec.End = scheduler.SelectedInterval.End;
                rec.DOW = (DayOfWeek)scheduler.SelectedResource.Id;
                rec.StatusID = pStatus.StatusID;

                Data.AddRecord(rec);
            }

            this.scheduler.RefreshData();
            
        }

        private void SetAppointmentTimes(Appointment pApt, DateTime pStart, DateTime pEnd)
        {
            pApt.Start = pStart;
            pApt.End = pEnd;
        }

		/// <summary>
		/// Drop and drag both clamp, so the preview and the final position keep the same bounds.
		/// </summary>
		private void scheduler_AppointmentDrop(object sender, AppointmentDragEventArgs e)
		{
            LimitAppointment(e.EditedAppointment);
		}

		private void scheduler_AppointmentDrag(object sender, AppointmentDragEventArgs e)
		{
			LimitAppointment(e.EditedAppointment);
		}

        /// <summary>
        /// The bounds match scheduler.Start and LimitInterval.Start: 1 Jan 2000 00:00 to 2 Jan 2000
        /// 00:00. Each end is checked against its own bound. For a drag to 23:30–00:30, only End is
        /// reset, to 2 Jan 00:00.
        /// </summary>
        void LimitAppointment(Appointment pApt)
        {
            DateTime dtMinStart = new DateTime(2000, 1, 1, 0, 0, 0);
            DateTime dtMaxEnd = new DateTime(2000, 1, 2, 0, 0, 0);

            if (pApt.Start < dtMinStart)
            {
                SetAppointmentTimes(pApt, dtMinStart, pApt.End);
            }

            if (pApt.End > dtMaxEnd)
            {
                SetAppointmentTimes(pApt, pApt.Start, dtMaxEnd);
            }
        }

		private void storage_AppointmentsChanged(object sender, PersistentObjectsEventArgs e)
		{
            // Each changed appointment's bound record is handed to Data.UpdateRecord, so drags and
            // resizes reach the data object.
            foreach (Appointment a in e.Objects)
            {
                Data.UpdateRecord((TimeOfWeekRecord)a.GetSourceObject(storage));
            }

            this.scheduler.RefreshData();
		}

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "XML Files|*.xml";

                if (DialogResult.OK == dlg.ShowDialog())
                {
                    // This replaces the schedule with the file contents. A read or parse
                    // exception is reported to the user.
                    try
                    {
                        Data.LoadXML(File.ReadAllText(dlg.FileName));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, "Unable to load file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Runs even after a failed load, so the view shows whatever Data holds.
                    this.scheduler.RefreshData();
                }
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "XML Files|*.xml";

                if (DialogResult.OK == dlg.ShowDialog())
                {
                    // The file receives whatever Data.GetAsXML returns, in the same form LoadXML
                    // reads back.
                    File.WriteAllText(dlg.FileName, Data.GetAsXML());
                }
            }
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer setup. LimitInterval restricts the view to one day from 1 Jan 2000,
		/// ResourcesPerPage 7 shows every day row at once, and creating, copying and editing
		/// through forms are switched off, so new records come only through SetStatus.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeScaleYear timeScaleYear1 = new DevExpress.XtraScheduler.TimeScaleYear();
            DevExpress.XtraScheduler.TimeScaleQuarter timeScaleQuarter1 = new DevExpress.XtraScheduler.TimeScaleQuarter();
            DevExpress.XtraScheduler.TimeScaleMonth timeScaleMonth1 = new DevExpress.XtraScheduler.TimeScaleMonth();
            DevExpress.XtraScheduler.TimeScaleWeek timeScaleWeek1 = new DevExpress.XtraScheduler.TimeScaleWeek();
            DevExpress.XtraScheduler.TimeScaleDay timeScaleDay1 = new DevExpress.XtraScheduler.TimeScaleDay();
            DevExpress.XtraScheduler.TimeScaleHour timeScaleHour1 = new DevExpress.XtraScheduler.TimeScaleHour();
            DevExpress.XtraScheduler.TimeScaleFixedInterval timeScaleFixedInterval1 = new DevExpress.XtraScheduler.TimeScaleFixedInterval();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            this.scheduler = new DevExpress.XtraScheduler.SchedulerControl();
            this.storage = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.panelLower = new DevExpress.XtraEditors.PanelControl();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.scheduler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLower)).BeginInit();
            this.panelLower.SuspendLayout();
            this.SuspendLayout();
            // 
            // scheduler
            // 
            this.scheduler.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Timeline;
            this.scheduler.Appearance.Appointment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.scheduler.Appearance.Appointment.ForeColor = System.Drawing.Color.White;
            this.scheduler.Appearance.Appointment.Options.UseFont = true;
            this.scheduler.Appearance.Appointment.Options.UseForeColor = true;
            this.scheduler.Appearance.Selection.BackColor = System.Drawing.Color.Silver;
            this.scheduler.Appearance.Selection.Options.UseBackColor = true;
            this.scheduler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduler.GroupType = DevExpress.XtraScheduler.SchedulerGroupType.Resource;
            this.scheduler.LimitInterval.Duration = System.TimeSpan.Parse("23:59:00");
            this.scheduler.LimitInterval.Start = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.scheduler.Location = new System.Drawing.Point(0, 0);
            this.scheduler.Name = "scheduler";
            this.scheduler.OptionsBehavior.ShowRemindersForm = false;
            this.scheduler.OptionsCustomization.AllowAppointmentCopy = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.scheduler.OptionsCustomization.AllowAppointmentCreate = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.scheduler.OptionsCustomization.AllowAppointmentMultiSelect = false;
            this.scheduler.OptionsCustomization.AllowDisplayAppointmentDependencyForm = DevExpress.XtraScheduler.AllowDisplayAppointmentDependencyForm.Never;
            this.scheduler.OptionsCustomization.AllowDisplayAppointmentForm = DevExpress.XtraScheduler.AllowDisplayAppointmentForm.Never;
            this.scheduler.OptionsCustomization.AllowInplaceEditor = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.scheduler.OptionsView.NavigationButtons.Visibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Never;
            this.scheduler.OptionsView.ResourceHeaders.RotateCaption = false;
            this.scheduler.OptionsView.ShowOnlyResourceAppointments = true;
            this.scheduler.OptionsView.ToolTipVisibility = DevExpress.XtraScheduler.ToolTipVisibility.Never;
            this.scheduler.ResourceNavigator.Visibility = DevExpress.XtraScheduler.ResourceNavigatorVisibility.Never;
            this.scheduler.Size = new System.Drawing.Size(600, 367);
            this.scheduler.Start = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.scheduler.Storage = this.storage;
            this.scheduler.TabIndex = 5;
            this.scheduler.Text = "2";
            this.scheduler.Views.DayView.Enabled = false;
            timeRuler2.TimeZone.DaylightBias = System.TimeSpan.Parse("-01:00:00");
            timeRuler2.TimeZone.DaylightDate = new System.DateTime(1, 3, 2, 2, 0, 0, 0);
            timeRuler2.TimeZone.DaylightZoneName = "Eastern Daylight Time";
            timeRuler2.TimeZone.DisplayName = "(UTC-05:00) Eastern Time (US & Canada)";
            timeRuler2.TimeZone.StandardDate = new System.DateTime(1, 11, 1, 2, 0, 0, 0);
            timeRuler2.TimeZone.StandardZoneName = "Eastern Standard Time";
            timeRuler2.TimeZone.UtcOffset = System.TimeSpan.Parse("-05:00:00");
            timeRuler2.UseClientTimeZone = false;
            this.scheduler.Views.DayView.TimeRulers.Add(timeRuler2);
            this.scheduler.Views.GanttView.Enabled = false;
            this.scheduler.Views.MonthView.Enabled = false;
            this.scheduler.Views.TimelineView.Appearance.HeaderCaption.Font = new System.Drawing.Font("Tahoma", 6F);
            this.scheduler.Views.TimelineView.Appearance.HeaderCaption.Options.UseFont = true;
            this.scheduler.Views.TimelineView.AppointmentDisplayOptions.EndTimeVisibility = DevExpress.XtraScheduler.AppointmentTimeVisibility.Never;
            this.scheduler.Views.TimelineView.AppointmentDisplayOptions.SnapToCellsMode = DevExpress.XtraScheduler.AppointmentSnapToCellsMode.Never;
            this.scheduler.Views.TimelineView.AppointmentDisplayOptions.StartTimeVisibility = DevExpress.XtraScheduler.AppointmentTimeVisibility.Never;
            this.scheduler.Views.TimelineView.DateTimeScrollbarVisible = false;
            this.scheduler.Views.TimelineView.NavigationButtonVisibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Never;
            this.scheduler.Views.TimelineView.ResourcesPerPage = 7;
            timeScaleYear1.Enabled = false;
            timeScaleQuarter1.Enabled = false;
            timeScaleMonth1.Enabled = false;
            timeScaleWeek1.Enabled = false;
            timeScaleDay1.Enabled = false;
            timeScaleFixedInterval1.Enabled = false;
            this.scheduler.Views.TimelineView.Scales.Add(timeScaleYear1);
            this.scheduler.Views.TimelineView.Scales.Add(timeScaleQuarter1);
            this.scheduler.Views.TimelineView.Scales.Add(timeScaleMonth1);
            this.scheduler.Views.TimelineView.Scales.Add(timeScaleWeek1);
            this.scheduler.Views.TimelineView.Scales.Add(timeScaleDay1);
            this.scheduler.Views.TimelineView.Scales.Add(timeScaleHour1);
            this.scheduler.Views.TimelineView.Scales.Add(timeScaleFixedInterval1);
            this.scheduler.Views.TimelineView.WorkTime.End = System.TimeSpan.Parse("23:59:59");
            this.scheduler.Views.TimelineView.WorkTime.Start = System.TimeSpan.Parse("00:00:00");
            this.scheduler.Views.WeekView.Enabled = false;
            this.scheduler.Views.WorkWeekView.Enabled = false;
            timeRuler1.TimeZone.DaylightBias = System.TimeSpan.Parse("-01:00:00");
            timeRuler1.TimeZone.DaylightDate = new System.DateTime(1, 3, 2, 2, 0, 0, 0);
            timeRuler1.TimeZone.DaylightZoneName = "Eastern Daylight Time";
            timeRuler1.TimeZone.DisplayName = "(UTC-05:00) Eastern Time (US & Canada)";
            timeRuler1.TimeZone.StandardDate = new System.DateTime(1, 11, 1, 2, 0, 0, 0);
            timeRuler1.TimeZone.StandardZoneName = "Eastern Standard Time";
            timeRuler1.TimeZone.UtcOffset = System.TimeSpan.Parse("-05:00:00");
            timeRuler1.UseClientTimeZone = false;
            this.scheduler.Views.WorkWeekView.TimeRulers.Add(timeRuler1);
            this.scheduler.SelectionChanged += new System.EventHandler(this.scheduler_SelectionChanged);
            this.scheduler.AppointmentDrag += new DevExpress.XtraScheduler.AppointmentDragEventHandler(this.scheduler_AppointmentDrag);
            this.scheduler.AppointmentDrop += new DevExpress.XtraScheduler.AppointmentDragEventHandler(this.scheduler_AppointmentDrop);
            this.scheduler.PopupMenuShowing += new DevExpress.XtraScheduler.PopupMenuShowingEventHandler(this.scheduler_PopupMenuShowing);
            this.scheduler.SizeChanged += new System.EventHandler(this.schedulerControl1_SizeChanged);
            // 
            // storage
            // 
            this.storage.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.storage_AppointmentsChanged);
            this.storage.AppointmentsDeleted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.storage_AppointmentsDeleted);
            // 
            // panelLower
            // 
            this.panelLower.Controls.Add(this.btnDelete);
            this.panelLower.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLower.Location = new System.Drawing.Point(0, 367);
            this.panelLower.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelLower.Name = "panelLower";
            this.panelLower.Size = new System.Drawing.Size(600, 33);
            this.panelLower.TabIndex = 6;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDelete.Image = global::PelviTra.Properties.Resources.delete_16;
            this.btnDelete.Location = new System.Drawing.Point(522, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // TimeOfWeek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scheduler);
            this.Controls.Add(this.panelLower);
            this.Name = "TimeOfWeek";
            this.Size = new System.Drawing.Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this.scheduler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLower)).EndInit();
            this.panelLower.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A hidden scale that defines the quarter-hour cell grid. Its cell width is set in the
    /// SizeChanged handler.
    /// </summary>
    public class TimeOfWeekTimeScale15 : TimeScale
    {
        public TimeOfWeekTimeScale15()
        {
            Visible = false;
        }

        /// <summary>
        /// Ranks this scale below the hour scale, whose weight is one hour.
        /// </summary>
        protected override TimeSpan SortingWeight
        {
            get { return TimeSpan.FromHours(0.25); }
        }

        #region Overrides of TimeScale
        /// <summary>
        /// Returns largest date that is less or equal to current date, multiple of 15 min
        /// </summary>
        public override DateTime Floor(DateTime date)
        {
            // For example, 10:37:42 floors to 10:30:00.
            return RoundDownTo15min(date, date.Hour, date.Minute);
        }

        /// <summary>
        /// Add 15 minutes
        /// </summary>
        /// <param name="date">current date</param>
        public override DateTime GetNextDate(DateTime date)
        {
            return date.AddMinutes(15);
        }
        protected override bool HasNextDate(DateTime date)
        {
            return false;
        }


        /// <summary>
        /// Seconds and smaller parts are dropped, and the hour argument replaces date.Hour.
        /// </summary>
        protected DateTime RoundDownTo15min(DateTime date, int hour, int iMinute)
        {
            int iNewMinute = 0;
            if (iMinute >= 45)
            {
                iNewMinute = 45;
            }
            else if (iMinute >= 30)
            {
                iNewMinute = 30;
            }
            else if (iMinute >= 15)
            {
                iNewMinute = 15;
            }

            return new DateTime(date.Year, date.Month, date.Day, hour, iNewMinute, 0);
        }

        protected override string DefaultDisplayFormat
        {
            get { return ":mm"; }
        }

        public override string FormatCaption(DateTime start, DateTime end)
        {
            // Gives the two-digit minute, for example "30".
            return start.ToString("mm").ToLower();
        }

        #endregion
    }

    /// <summary>
    /// The visible scale labelling each hour cell. The caption style depends on b24HourDisplay.
    /// </summary>
    public class TimeOfWeekTimeScaleHour : TimeScale
    {
        public bool b24HourDisplay { get; set; }
        
        public TimeOfWeekTimeScaleHour()
        {
            
        }

        protected override TimeSpan SortingWeight
        {
            get { return TimeSpan.FromHours(1); }
        }

        #region Overrides of TimeScale
        /// <summary>
        /// Returns largest date that is less or equal to current date, multiple of 1 hour
        /// </summary>
        public override DateTime Floor(DateTime date)
        {
            return RoundToHour(date, date.Hour);
        }

        /// <summary>
        /// Add one hour
        /// </summary>
        /// <param name="date">current date</param>
        public override DateTime GetNextDate(DateTime date)
        {
            return date.AddHours(1);
        }
        protected override bool HasNextDate(DateTime date)
        {
            return false;
        }


        protected DateTime RoundToHour(DateTime date, int hour)
        {
            return new DateTime(date.Year, date.Month, date.Day, hour, 0, 0);
        }

        protected override string DefaultDisplayFormat
        {
            get { return "HH:mm"; }
        }

        public override string FormatCaption(DateTime start, DateTime end)
        {
            // Any cell starting on a later day than the first, such as 2 Jan 00:00, gets an empty
            // caption.
            if (start.Day > 1)
            {
                // This works because starting appointment AFTER our scale ends will get this called with a hour of 0.
                return "";
            }
            else
            {
                // "HH" turns 09:00 into "09". "ht" gives the hour without a leading zero plus the
                // first letter of the AM/PM designator, so with AM/PM designators 14:00 becomes
                // "2p".
                return start.ToString(b24HourDisplay ? "HH" : "ht").ToLower();
            }
        }
    }
    #endregion
}
