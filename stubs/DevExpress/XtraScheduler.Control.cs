// Stand-in for DevExpress XtraScheduler controls (not the vendor's code): an owner-drawn scheduler with a
// timeline (one row per resource, cells of the finest time scale) and day / work-week views (one column per day),
// where appointments are selected, dragged, resized, created and deleted; plus a MonthCalendar date navigator.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraScheduler
{
	/// <summary>
	/// Imitates the library's scheduler with a Control that rebuilds its lanes and appointment
	/// shapes from the storage on each paint and mouse-down, then hit-tests those shapes for
	/// selection, dragging and resizing. A drag edits a copy of the appointment, drawn dashed, and
	/// writes its times and resource back to the source on mouse-up unless an AppointmentDrop
	/// handler refuses a move. Storage changes drop appointments no longer in a storage from the
	/// selection. The date navigator and the scheduler keep their dates in step through GoToDate
	/// and DateChanged.
	/// </summary>
	public enum SchedulerViewType { Day, Week, Month, Timeline, WorkWeek, FullWeek, Gantt }
	public enum SchedulerGroupType { None, Date, Resource }
	public enum UsedAppointmentType { None, Recurring, NonRecurring, All, Custom }
	public enum AllowDisplayAppointmentForm { Auto, Always, Never }
	public enum AllowDisplayAppointmentDependencyForm { Auto, Always, Never }
	public enum NavigationButtonVisibility { Auto, Always, Never }
	public enum ResourceNavigatorVisibility { Auto, Always, Never }
	public enum ToolTipVisibility { Standard, Always, Never }
	public enum AppointmentTimeVisibility { Auto, Always, Never }
	public enum AppointmentSnapToCellsMode { Auto, Always, Disabled, Never }
	public enum RecurrentAppointmentAction { Ask, Cancel, Occurrence, Series }
	public enum SchedulerMenuItemId
	{
		DefaultMenu, AppointmentMenu, RulerMenu, NewAppointment, NewAllDayEvent, NewRecurringAppointment, NewRecurringEvent,
		OpenAppointment, DeleteAppointment, GotoThisDay, GotoToday, TimeScaleEnable, AppointmentDragCancel,
		SwitchToDayView, SwitchToWorkWeekView, SwitchToWeekView, LabelSubMenu, StatusSubMenu, Custom
	}

	public class SchedulerMenuItem : DXMenuItem
	{
		public SchedulerMenuItem(SchedulerMenuItemId pId, string pCaption, EventHandler pClick) : base(pCaption, pClick) { Id = pId; }
		public SchedulerMenuItemId Id { get; private set; }
	}

	public class SchedulerPopupMenu : DXPopupMenu
	{
		public SchedulerPopupMenu(SchedulerMenuItemId pId) { Id = pId; }
		public SchedulerMenuItemId Id { get; private set; }
		public SchedulerMenuItem GetMenuItemById(SchedulerMenuItemId pId) { return Find(Items, pId); }
		public void RemoveMenuItem(SchedulerMenuItemId pId)
		{
			SchedulerMenuItem item = Find(Items, pId);
			if (null != item) Remove(Items, item);
		}
		static SchedulerMenuItem Find(DXMenuItemCollection pItems, SchedulerMenuItemId pId)
		{
			foreach (DXMenuItem m in pItems)
			{
				if (m is SchedulerMenuItem && ((SchedulerMenuItem)m).Id == pId) return (SchedulerMenuItem)m;
				SchedulerMenuItem found = m is DXSubMenuItem ? Find(((DXSubMenuItem)m).Items, pId) : null;
				if (null != found) return found;
			}
			return null;
		}
		static void Remove(DXMenuItemCollection pItems, DXMenuItem pItem)
		{
			if (pItems.Remove(pItem)) return;
			foreach (DXMenuItem m in pItems) if (m is DXSubMenuItem) Remove(((DXSubMenuItem)m).Items, pItem);
		}
	}

	public class PopupMenuShowingEventArgs : EventArgs
	{
		public PopupMenuShowingEventArgs(SchedulerPopupMenu pMenu) { Menu = pMenu; }
		public SchedulerPopupMenu Menu { get; private set; }
	}
	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

	public class AppointmentDragEventArgs : EventArgs
	{
		public AppointmentDragEventArgs(Appointment pSource, Appointment pEdited) { SourceAppointment = pSource; EditedAppointment = pEdited; Allow = true; }
		public Appointment SourceAppointment { get; private set; }
		/// <summary>Where the appointment would go; handlers may change its times.</summary>
		public Appointment EditedAppointment { get; private set; }
		public bool Allow { get; set; }
	}
	public delegate void AppointmentDragEventHandler(object sender, AppointmentDragEventArgs e);

	public class AppointmentFormEventArgs : EventArgs
	{
		public AppointmentFormEventArgs(Appointment pAppointment) { Appointment = pAppointment; }
		public Appointment Appointment { get; private set; }
		public bool Handled { get; set; }
	}
	public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);

	/// <summary>A time-line scale. The finest enabled scale sets the cells; visible scales give the header rows.</summary>
	public abstract class TimeScale
	{
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		/// <summary>Width of one cell in pixels.</summary>
		public int Width { get; set; } = 50;
		public string DisplayFormat { get; set; }
		protected abstract TimeSpan SortingWeight { get; }
		public abstract DateTime Floor(DateTime date);
		public abstract DateTime GetNextDate(DateTime date);
		protected virtual bool HasNextDate(DateTime date) { return date < DateTime.MaxValue.AddYears(-2); }
		protected virtual string DefaultDisplayFormat { get { return "g"; } }
		public virtual string FormatCaption(DateTime start, DateTime end) { return start.ToString(string.IsNullOrEmpty(DisplayFormat) ? DefaultDisplayFormat : DisplayFormat); }
		internal TimeSpan Weight { get { return SortingWeight; } }
		/// <summary>The next date, or MaxValue where the scale ends (only asked near the end of time).</summary>
		internal DateTime Next(DateTime pDate)
		{
			if (pDate >= DateTime.MaxValue.AddYears(-2) && !HasNextDate(pDate)) return DateTime.MaxValue;
			DateTime next = GetNextDate(pDate);
			return next > pDate ? next : DateTime.MaxValue;
		}
	}
	public class TimeScaleYear : TimeScale
	{
		protected override TimeSpan SortingWeight { get { return TimeSpan.FromDays(365); } }
		public override DateTime Floor(DateTime date) { return new DateTime(date.Year, 1, 1); }
		public override DateTime GetNextDate(DateTime date) { return date.AddYears(1); }
		protected override string DefaultDisplayFormat { get { return "yyyy"; } }
	}
	public class TimeScaleQuarter : TimeScale
	{
		protected override TimeSpan SortingWeight { get { return TimeSpan.FromDays(91); } }
		public override DateTime Floor(DateTime date) { return new DateTime(date.Year, (date.Month - 1) / 3 * 3 + 1, 1); }
		public override DateTime GetNextDate(DateTime date) { return date.AddMonths(3); }
		protected override string DefaultDisplayFormat { get { return "MMM yyyy"; } }
	}
	public class TimeScaleMonth : TimeScale
	{
		protected override TimeSpan SortingWeight { get { return TimeSpan.FromDays(30); } }
		public override DateTime Floor(DateTime date) { return new DateTime(date.Year, date.Month, 1); }
		public override DateTime GetNextDate(DateTime date) { return date.AddMonths(1); }
		protected override string DefaultDisplayFormat { get { return "MMMM yyyy"; } }
	}
	public class TimeScaleWeek : TimeScale
	{
		protected override TimeSpan SortingWeight { get { return TimeSpan.FromDays(7); } }
		public override DateTime Floor(DateTime date) { return date.Date.AddDays(-(int)date.DayOfWeek); }
		public override DateTime GetNextDate(DateTime date) { return date.AddDays(7); }
		protected override string DefaultDisplayFormat { get { return "d"; } }
	}
	public class TimeScaleDay : TimeScale
	{
		protected override TimeSpan SortingWeight { get { return TimeSpan.FromDays(1); } }
		public override DateTime Floor(DateTime date) { return date.Date; }
		public override DateTime GetNextDate(DateTime date) { return date.AddDays(1); }
		protected override string DefaultDisplayFormat { get { return "d"; } }
	}
	public class TimeScaleHour : TimeScale
	{
		protected override TimeSpan SortingWeight { get { return TimeSpan.FromHours(1); } }
		public override DateTime Floor(DateTime date) { return new DateTime(date.Year, date.Month, date.Day, date.Hour, 0, 0); }
		public override DateTime GetNextDate(DateTime date) { return date.AddHours(1); }
		protected override string DefaultDisplayFormat { get { return "t"; } }
	}
	public class TimeScaleFixedInterval : TimeScale
	{
		public TimeSpan Value { get; set; } = TimeSpan.FromMinutes(15);
		protected override TimeSpan SortingWeight { get { return Value; } }
		public override DateTime Floor(DateTime date) { return new DateTime(date.Ticks - date.Ticks % Math.Max(1, Value.Ticks)); }
		public override DateTime GetNextDate(DateTime date) { return date + Value; }
		protected override string DefaultDisplayFormat { get { return "t"; } }
	}

	public class TimeScaleCollection : List<TimeScale>
	{
		/// <summary>
		/// Both calls are empty here because this plain list raises no change notifications,
		/// whereas the library's collection holds back its change notifications between BeginUpdate
		/// and EndUpdate.
		/// </summary>
		public void BeginUpdate() { }
		public void EndUpdate() { }
	}

	public class SchedulerTimeZone
	{
		public TimeSpan DaylightBias { get; set; }
		public DateTime DaylightDate { get; set; }
		public string DaylightZoneName { get; set; }
		public string DisplayName { get; set; }
		public DateTime StandardDate { get; set; }
		public string StandardZoneName { get; set; }
		public TimeSpan UtcOffset { get; set; }
	}
	public class TimeRuler
	{
		/// <summary>
		/// The day views never read this zone or UseClientTimeZone: their ruler always labels the
		/// control's own times, while the library shifts the ruler captions into the ruler's time
		/// zone.
		/// </summary>
		readonly SchedulerTimeZone _TimeZone = new SchedulerTimeZone();
		public SchedulerTimeZone TimeZone { get { return _TimeZone; } }
		public bool UseClientTimeZone { get; set; } = true;
	}

	public class TimeOfDayInterval { public TimeSpan Start { get; set; } public TimeSpan End { get; set; } = TimeSpan.FromDays(1); }
	public class AppointmentDisplayOptions
	{
		public AppointmentTimeVisibility StartTimeVisibility { get; set; }
		public AppointmentTimeVisibility EndTimeVisibility { get; set; }
		public AppointmentSnapToCellsMode SnapToCellsMode { get; set; }
	}
	public class SchedulerViewAppearance { readonly AppearanceObject _HeaderCaption = new AppearanceObject(); public AppearanceObject HeaderCaption { get { return _HeaderCaption; } } }

	public class SchedulerViewBase
	{
		public bool Enabled { get; set; } = true;
	}
	public class DayView : SchedulerViewBase
	{
		readonly List<TimeRuler> _TimeRulers = new List<TimeRuler>();
		public List<TimeRuler> TimeRulers { get { return _TimeRulers; } }
	}
	public class WorkWeekView : DayView { }
	public class TimelineView : SchedulerViewBase
	{
		readonly TimeScaleCollection _Scales = new TimeScaleCollection();
		readonly SchedulerViewAppearance _Appearance = new SchedulerViewAppearance();
		readonly AppointmentDisplayOptions _AppointmentDisplayOptions = new AppointmentDisplayOptions();
		readonly TimeOfDayInterval _WorkTime = new TimeOfDayInterval();
		public TimeScaleCollection Scales { get { return _Scales; } }
		public SchedulerViewAppearance Appearance { get { return _Appearance; } }
		public AppointmentDisplayOptions AppointmentDisplayOptions { get { return _AppointmentDisplayOptions; } }
		public TimeOfDayInterval WorkTime { get { return _WorkTime; } }
		public bool DateTimeScrollbarVisible { get; set; } = true;
		public NavigationButtonVisibility NavigationButtonVisibility { get; set; }
		public int ResourcesPerPage { get; set; }
	}
	public class SchedulerViewRepository
	{
		readonly DayView _DayView = new DayView();
		readonly WorkWeekView _WorkWeekView = new WorkWeekView();
		readonly SchedulerViewBase _WeekView = new SchedulerViewBase(), _MonthView = new SchedulerViewBase(), _GanttView = new SchedulerViewBase();
		readonly TimelineView _TimelineView = new TimelineView();
		public DayView DayView { get { return _DayView; } }
		public WorkWeekView WorkWeekView { get { return _WorkWeekView; } }
		public SchedulerViewBase WeekView { get { return _WeekView; } }
		public SchedulerViewBase MonthView { get { return _MonthView; } }
		public SchedulerViewBase GanttView { get { return _GanttView; } }
		public TimelineView TimelineView { get { return _TimelineView; } }
	}

	public class SchedulerAppearance
	{
		readonly AppearanceObject _Appointment = new AppearanceObject(), _Selection = new AppearanceObject();
		public AppearanceObject Appointment { get { return _Appointment; } }
		public AppearanceObject Selection { get { return _Selection; } }
	}
	public class SchedulerOptionsBehavior
	{
		/// <summary>
		/// Only Series changes anything in this stub, where ShowEditForm then passes the pattern.
		/// Ask opens no question dialog and Cancel does not stop the edit, unlike the library,
		/// which asks the user about occurrence or series, or cancels.
		/// </summary>
		public RecurrentAppointmentAction RecurrentAppointmentEditAction { get; set; } = RecurrentAppointmentAction.Ask;
		/// <summary>
		/// Nothing here reads this flag and no reminder window is ever shown, while the library
		/// pops up its reminders form when reminders are due.
		/// </summary>
		public bool ShowRemindersForm { get; set; } = true;
	}
	public class SchedulerOptionsCustomization
	{
		/// <summary>
		/// Each permission is only compared with None in this stub, so Recurring, NonRecurring and
		/// Custom all act like All. The library limits each action by the kind of appointment.
		/// AllowAppointmentCopy and AllowInplaceEditor are never read here, so there is no copy by
		/// dragging and no in-place editor.
		/// </summary>
		public UsedAppointmentType AllowAppointmentCopy { get; set; } = UsedAppointmentType.All;
		public UsedAppointmentType AllowAppointmentCreate { get; set; } = UsedAppointmentType.All;
		public UsedAppointmentType AllowAppointmentDelete { get; set; } = UsedAppointmentType.All;
		public UsedAppointmentType AllowAppointmentDrag { get; set; } = UsedAppointmentType.All;
		public UsedAppointmentType AllowAppointmentResize { get; set; } = UsedAppointmentType.All;
		public UsedAppointmentType AllowInplaceEditor { get; set; } = UsedAppointmentType.All;
		public bool AllowAppointmentMultiSelect { get; set; } = true;
		public AllowDisplayAppointmentForm AllowDisplayAppointmentForm { get; set; }
		public AllowDisplayAppointmentDependencyForm AllowDisplayAppointmentDependencyForm { get; set; }
	}
	public class NavigationButtonOptions
	{
		public NavigationButtonVisibility Visibility { get; set; }
		public string NextCaption { get; set; }
		public string PrevCaption { get; set; }
	}
	public class ResourceHeaderOptions { public int Height { get; set; } = 80; public bool RotateCaption { get; set; } = true; }
	public class SchedulerOptionsView
	{
		readonly NavigationButtonOptions _NavigationButtons = new NavigationButtonOptions();
		readonly ResourceHeaderOptions _ResourceHeaders = new ResourceHeaderOptions();
		public NavigationButtonOptions NavigationButtons { get { return _NavigationButtons; } }
		/// <summary>In the timeline, Height is the width of the resource caption column.</summary>
		public ResourceHeaderOptions ResourceHeaders { get { return _ResourceHeaders; } }
		public bool ShowOnlyResourceAppointments { get; set; }
		public ToolTipVisibility ToolTipVisibility { get; set; }
	}
	public class ResourceNavigator { public ResourceNavigatorVisibility Visibility { get; set; } }

	public class AppointmentBaseCollection : List<Appointment> { }

	public class SchedulerControl : Control, ISupportInitialize
	{
		/// <summary>A row (timeline) or column (day views) along which time runs.</summary>
		class Lane
		{
			public Rectangle Area;
			public DateTime From, To;
			public Resource Resource;
			public bool Horizontal;
			public TimeSpan Cell;
			public int Pos(DateTime t)
			{
				double f = (t - From).Ticks / (double)Math.Max(1, (To - From).Ticks);
				f = Math.Max(-1, Math.Min(2, f));
				return Horizontal ? Area.Left + (int)Math.Round(f * Area.Width) : Area.Top + (int)Math.Round(f * Area.Height);
			}
			public DateTime TimeAt(Point p)
			{
				double f = Horizontal ? (p.X - Area.Left) / (double)Math.Max(1, Area.Width) : (p.Y - Area.Top) / (double)Math.Max(1, Area.Height);
				return From + TimeSpan.FromTicks((long)(Math.Max(0, Math.Min(1, f)) * (To - From).Ticks));
			}
			public DateTime CellStart(Point p)
			{
				DateTime t = TimeAt(p);
				long n = (t - From).Ticks / Math.Max(1, Cell.Ticks);
				DateTime c = From + TimeSpan.FromTicks(n * Cell.Ticks);
				return c >= To ? To - Cell : c;
			}
			public bool Shows(Appointment a, bool pByResource) { return !pByResource || null == Resource || Resource.SameId(a.ResourceId, Resource.Id); }
		}
		class Shape { public Appointment Appointment; public Rectangle Bounds; public Lane Lane; }

		const int DayRowHeight = 20, RulerWidth = 50, DayHeader = 22, AllDayStrip = 22;
		readonly SchedulerAppearance _Appearance = new SchedulerAppearance();
		readonly SchedulerOptionsBehavior _OptionsBehavior = new SchedulerOptionsBehavior();
		readonly SchedulerOptionsCustomization _OptionsCustomization = new SchedulerOptionsCustomization();
		readonly SchedulerOptionsView _OptionsView = new SchedulerOptionsView();
		readonly ResourceNavigator _ResourceNavigator = new ResourceNavigator();
		readonly SchedulerViewRepository _Views = new SchedulerViewRepository();
		readonly TimeInterval _LimitInterval = new TimeInterval();
		readonly List<Appointment> _Selected = new List<Appointment>();
		readonly List<Lane> _Lanes = new List<Lane>();
		readonly List<Shape> _Shapes = new List<Shape>();
		readonly VScrollBar _Scroll = new VScrollBar { Dock = DockStyle.Right, Visible = false, SmallChange = DayRowHeight, LargeChange = DayRowHeight * 8 };
		SchedulerStorage _Storage;
		DateTime _Start = DateTime.Today;
		TimeInterval _SelectedInterval;
		Resource _SelectedResource;
		int _UpdateCount;
		// mouse state
		enum Drag { None, Select, Move, ResizeStart, ResizeEnd }
		Drag _Drag;
		Point _DownPoint;
		Lane _DownLane;
		DateTime _DownCell;
		Appointment _DragSource, _DragEdited;
		bool _DragStarted;

		public SchedulerControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			Size = new Size(400, 300);
			Controls.Add(_Scroll);
			_Scroll.Scroll += (s, e) => Invalidate();
			_Scroll.Maximum = 48 * DayRowHeight;
			_Scroll.Value = 8 * 2 * DayRowHeight;
		}
		public SchedulerStorage Storage
		{
			get { return _Storage; }
			set
			{
				if (null != _Storage) _Storage.Changed -= Storage_Changed;
				_Storage = value;
				if (null != _Storage) _Storage.Changed += Storage_Changed;
				Storage_Changed(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Setting this repaints nothing: the new view shows at the next repaint. The menu's view
		/// commands call Changed themselves. The library switches the view as soon as the property
		/// is set.
		/// </summary>
		public SchedulerViewType ActiveViewType { get; set; } = SchedulerViewType.Day;
		/// <summary>
		/// Stored only. The timeline always gives each resource its own row and the day views never
		/// group, whereas in the library None shows no grouping by resource.
		/// </summary>
		public SchedulerGroupType GroupType { get; set; }
		public TimeInterval LimitInterval { get { return _LimitInterval; } }
		public DateTime Start { get { return _Start; } set { _Start = value; Changed(); } }
		public SchedulerAppearance Appearance { get { return _Appearance; } }
		public SchedulerOptionsBehavior OptionsBehavior { get { return _OptionsBehavior; } }
		public SchedulerOptionsCustomization OptionsCustomization { get { return _OptionsCustomization; } }
		public SchedulerOptionsView OptionsView { get { return _OptionsView; } }
		public ResourceNavigator ResourceNavigator { get { return _ResourceNavigator; } }
		public SchedulerViewRepository Views { get { return _Views; } }
		public TimelineView TimelineView { get { return _Views.TimelineView; } }
		public event EventHandler SelectionChanged;
		public event PopupMenuShowingEventHandler PopupMenuShowing;
		public event AppointmentDragEventHandler AppointmentDrag;
		public event AppointmentDragEventHandler AppointmentDrop;
		public event AppointmentFormEventHandler EditAppointmentFormShowing;
		internal event EventHandler DateChanged;
		public void BeginInit() { }
		public void EndInit() { Changed(); }
		public void BeginUpdate() { _UpdateCount++; }
		public void EndUpdate() { if (_UpdateCount > 0 && --_UpdateCount == 0) Changed(); }
		public void RefreshData() { if (null != _Storage) _Storage.RefreshData(); }

		/// <summary>A copy: deleting its appointments does not disturb it.</summary>
		public AppointmentBaseCollection SelectedAppointments { get { AppointmentBaseCollection c = new AppointmentBaseCollection(); c.AddRange(_Selected); return c; } }
		public TimeInterval SelectedInterval { get { return _SelectedInterval ?? (_SelectedInterval = new TimeInterval(_Start, _Start.AddMinutes(30))); } }
		public Resource SelectedResource { get { return _SelectedResource ?? (null != _Storage && _Storage.Resources.Count > 0 ? _Storage.Resources[0] : null); } }

		public void GoToDate(DateTime pDate)
		{
			_Start = pDate.Date;
			_SelectedInterval = null;
			Changed();
			if (null != DateChanged) DateChanged(this, EventArgs.Empty);
		}
		public void CreateNewAppointment() { CreateAppointment(false, false); }
		public void DeleteSelectedAppointments()
		{
			foreach (Appointment a in SelectedAppointments) a.Delete();
			Changed();
		}

		void CreateAppointment(bool pAllDay, bool pRecurring)
		{
			if (null == _Storage || UsedAppointmentType.None == _OptionsCustomization.AllowAppointmentCreate) return;
			Appointment a = _Storage.Appointments.CreateAppointment(pRecurring ? AppointmentType.Pattern : AppointmentType.Normal, SelectedInterval.Start, SelectedInterval.End);
			if (pAllDay) { a.AllDay = true; a.Start = a.Start.Date; a.End = a.Start.AddDays(1); }
			if (null != SelectedResource && SchedulerViewType.Timeline == ActiveViewType) a.ResourceId = SelectedResource.Id;
			// When no handler sets Handled, this stub adds the new appointment straight to the
			// storage without any form. The library shows its own appointment form in that case.
			if (!ShowEditForm(a) && AllowDisplayAppointmentForm.Never != _OptionsCustomization.AllowDisplayAppointmentForm) _Storage.Appointments.Add(a);
		}
		/// <summary>Raises EditAppointmentFormShowing (for an occurrence edited as a series: with its pattern).</summary>
		bool ShowEditForm(Appointment pAppointment)
		{
			if (null != pAppointment.RecurrencePattern && RecurrentAppointmentAction.Series == _OptionsBehavior.RecurrentAppointmentEditAction) pAppointment = pAppointment.RecurrencePattern;
			AppointmentFormEventArgs e = new AppointmentFormEventArgs(pAppointment);
			if (null != EditAppointmentFormShowing) EditAppointmentFormShowing(this, e);
			return e.Handled;
		}

		void Storage_Changed(object sender, EventArgs e)
		{
			bool bSelection = 0 != _Selected.RemoveAll(a => null == (a.RecurrencePattern ?? a)._Storage);
			Changed();
			if (bSelection) RaiseSelectionChanged();
		}
		void Changed() { if (0 == _UpdateCount) Invalidate(); }
		void RaiseSelectionChanged() { Invalidate(); if (null != SelectionChanged) SelectionChanged(this, EventArgs.Empty); }

		bool IsTimeline { get { return SchedulerViewType.Timeline == ActiveViewType; } }
		TimeScale CellScale
		{
			get
			{
				TimeScale best = null;
				foreach (TimeScale s in TimelineView.Scales) if (s.Enabled && (null == best || s.Weight < best.Weight)) best = s;
				return best ?? new TimeScaleHour();
			}
		}
		List<TimeScale> HeaderScales
		{
			get
			{
				List<TimeScale> list = TimelineView.Scales.FindAll(s => s.Enabled && s.Visible);
				list.Sort((a, b) => b.Weight.CompareTo(a.Weight));
				return list;
			}
		}
		int HeaderRowHeight { get { return TimelineView.Appearance.HeaderCaption.Font.Height + 6; } }

		/// <summary>Lays out the lanes of the active view.</summary>
		void BuildLanes()
		{
			_Lanes.Clear();
			Rectangle rc = ClientRectangle;
			if (IsTimeline)
			{
				_Scroll.Visible = false;
				TimeScale cell = CellScale;
				DateTime from = cell.Floor(_Start > _LimitInterval.Start ? _Start : _LimitInterval.Start), to = from;
				int x = rc.Left + _OptionsView.ResourceHeaders.Height, iCell = Math.Max(1, cell.Width);
				for (DateTime t = from; t < _LimitInterval.End && x < rc.Right && t < DateTime.MaxValue; t = cell.Next(t)) { to = cell.Next(t); x += iCell; }
				if (to == from) to = cell.Next(from);
				int iTop = HeaderScales.Count * HeaderRowHeight;
				int n = null == _Storage ? 0 : _Storage.Resources.Count;
				// Only the first page of resources ever gets rows. Nothing scrolls to later pages,
				// and ResourceNavigator.Visibility is never read, while the library's resource
				// navigator pages through them.
				int iRows = Math.Max(1, TimelineView.ResourcesPerPage > 0 ? Math.Min(n, TimelineView.ResourcesPerPage) : n);
				int iHeight = Math.Max(1, (rc.Height - iTop) / iRows);
				for (int i = 0; i < Math.Max(1, Math.Min(n, iRows)); i++)
					_Lanes.Add(new Lane { Horizontal = true, From = from, To = to, Cell = cell.Next(from) - from, Resource = n > 0 ? _Storage.Resources[i] : null,
						Area = new Rectangle(rc.Left + _OptionsView.ResourceHeaders.Height, iTop + i * iHeight, x - rc.Left - _OptionsView.ResourceHeaders.Height, iHeight) });
			}
			else
			{
				List<DateTime> days = new List<DateTime>();
				DateTime d0 = _Start.Date;
				if (SchedulerViewType.Day == ActiveViewType) days.Add(d0);
				else
				{
					DateTime monday = d0.AddDays(-(((int)d0.DayOfWeek + 6) % 7));
					// Week, Month, FullWeek and Gantt all come out here as seven day columns from
					// Monday, unlike the library, whose month view is a grid of weeks and whose
					// Gantt view has its own layout.
					for (int i = 0; i < (SchedulerViewType.WorkWeek == ActiveViewType ? 5 : 7); i++) days.Add(monday.AddDays(i));
				}
				int iBody = rc.Height - DayHeader - AllDayStrip, iTotal = 48 * DayRowHeight;
				_Scroll.Visible = iTotal > iBody;
				int iMax = Math.Max(0, iTotal - iBody);
				if (_Scroll.Value > iMax) _Scroll.Value = iMax;
				_Scroll.Maximum = iMax + _Scroll.LargeChange - 1;
				int iWidth = rc.Width - RulerWidth - (_Scroll.Visible ? _Scroll.Width : 0), y = DayHeader + AllDayStrip - (_Scroll.Visible ? _Scroll.Value : 0);
				for (int i = 0; i < days.Count; i++)
					_Lanes.Add(new Lane { Horizontal = false, From = days[i], To = days[i].AddDays(1), Cell = TimeSpan.FromMinutes(30),
						Area = new Rectangle(RulerWidth + iWidth * i / days.Count, y, iWidth / days.Count, iTotal) });
			}
			BuildShapes();
		}

		void BuildShapes()
		{
			_Shapes.Clear();
			if (null == _Storage) return;
			bool bByResource = IsTimeline;
			foreach (Lane lane in _Lanes)
			{
				List<Appointment> shown = new List<Appointment>(), allDay = new List<Appointment>();
				foreach (Appointment a in _Storage.Appointments.Items)
					foreach (Appointment s in a.GetShown(lane.From, lane.To))
						if (lane.Shows(s, bByResource)) (!IsTimeline && s.AllDay ? allDay : shown).Add(s);
				shown.Sort((a, b) => a.Start.CompareTo(b.Start));
				List<DateTime> ends = new List<DateTime>();
				List<KeyValuePair<Appointment, int>> placed = new List<KeyValuePair<Appointment, int>>();
				foreach (Appointment a in shown)
				{
					int k = ends.FindIndex(e => e <= a.Start);
					if (k < 0) { ends.Add(a.End); k = ends.Count - 1; } else ends[k] = a.End;
					placed.Add(new KeyValuePair<Appointment, int>(a, k));
				}
				foreach (KeyValuePair<Appointment, int> p in placed)
				{
					int a0 = lane.Pos(p.Key.Start), a1 = Math.Max(a0 + 3, lane.Pos(p.Key.End));
					Rectangle r = lane.Horizontal
						? new Rectangle(a0, lane.Area.Top + 2 + (lane.Area.Height - 4) * p.Value / ends.Count, a1 - a0, (lane.Area.Height - 4) / ends.Count)
						: new Rectangle(lane.Area.Left + 2 + (lane.Area.Width - 6) * p.Value / ends.Count, a0, (lane.Area.Width - 6) / ends.Count, a1 - a0);
					_Shapes.Add(new Shape { Appointment = p.Key, Bounds = r, Lane = lane });
				}
				for (int i = 0; i < allDay.Count; i++)
					_Shapes.Add(new Shape { Appointment = allDay[i], Lane = lane, Bounds = new Rectangle(lane.Area.Left + 2, DayHeader + 2 + (AllDayStrip - 4) * i / allDay.Count, lane.Area.Width - 4, (AllDayStrip - 4) / allDay.Count) });
			}
		}

		Color LabelColor(Appointment a)
		{
			int i = a.LabelId;
			return null != _Storage && i >= 0 && i < _Storage.Appointments.Labels.Count ? _Storage.Appointments.Labels[i].Color : Color.LightSteelBlue;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			BuildLanes();
			Graphics g = e.Graphics;
			Rectangle rc = ClientRectangle;
			Color selColor = _Appearance.Selection.BackColor.IsEmpty ? SystemColors.Highlight : _Appearance.Selection.BackColor;
			if (IsTimeline) PaintTimelineFrame(g, rc);
			else PaintDayFrame(g, rc);
			Region clip = g.Clip;
			if (!IsTimeline) g.SetClip(new Rectangle(0, DayHeader, rc.Width, rc.Height - DayHeader));
			// selected interval
			foreach (Lane lane in _Lanes)
			{
				if (null == _SelectedInterval || 0 != _Selected.Count || (IsTimeline && null != lane.Resource && lane.Resource != SelectedResource)) continue;
				DateTime s = _SelectedInterval.Start > lane.From ? _SelectedInterval.Start : lane.From, t = _SelectedInterval.End < lane.To ? _SelectedInterval.End : lane.To;
				if (t <= s) continue;
				int p0 = lane.Pos(s), p1 = lane.Pos(t);
				Rectangle r = lane.Horizontal ? new Rectangle(p0, lane.Area.Top, p1 - p0, lane.Area.Height) : new Rectangle(lane.Area.Left, p0, lane.Area.Width, p1 - p0);
				using (SolidBrush b = new SolidBrush(Color.FromArgb(120, selColor))) g.FillRectangle(b, r);
			}
			Font font = _Appearance.Appointment.HasFont ? _Appearance.Appointment.Font : Font;
			Color fore = _Appearance.Appointment.ForeColor.IsEmpty ? Color.Black : _Appearance.Appointment.ForeColor;
			foreach (Shape s in _Shapes)
			{
				if (s.Appointment.AllDay && !IsTimeline) g.Clip = clip; else if (!IsTimeline) g.SetClip(new Rectangle(0, DayHeader + AllDayStrip, rc.Width, rc.Height - DayHeader - AllDayStrip));
				using (SolidBrush b = new SolidBrush(LabelColor(s.Appointment))) g.FillRectangle(b, s.Bounds);
				bool bSel = _Selected.Contains(s.Appointment) || (null != s.Appointment.RecurrencePattern && _Selected.Contains(s.Appointment.RecurrencePattern));
				using (Pen p = new Pen(bSel ? Color.Black : Color.DimGray, bSel ? 2 : 1)) g.DrawRectangle(p, s.Bounds);
				string strText = s.Appointment.Subject + (null != s.Appointment.RecurrencePattern ? " \u21bb" : "");
				TextRenderer.DrawText(g, strText, font, Rectangle.Inflate(s.Bounds, -2, -1), fore, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			}
			if (null != _DragEdited && _DragStarted)
			{
				foreach (Lane lane in _Lanes)
				{
					if (!lane.Shows(_DragEdited, IsTimeline) || _DragEdited.End <= lane.From || _DragEdited.Start >= lane.To) continue;
					int p0 = lane.Pos(_DragEdited.Start), p1 = Math.Max(p0 + 3, lane.Pos(_DragEdited.End));
					Rectangle r = lane.Horizontal ? new Rectangle(p0, lane.Area.Top + 2, p1 - p0, lane.Area.Height - 4) : new Rectangle(lane.Area.Left + 2, p0, lane.Area.Width - 6, p1 - p0);
					using (Pen p = new Pen(Color.Black, 2) { DashStyle = DashStyle.Dash }) g.DrawRectangle(p, r);
				}
			}
			g.Clip = clip;
		}

		void PaintTimelineFrame(Graphics g, Rectangle rc)
		{
			Font hf = TimelineView.Appearance.HeaderCaption.HasFont ? TimelineView.Appearance.HeaderCaption.Font : Font;
			int y = 0;
			Lane first = _Lanes.Count > 0 ? _Lanes[0] : null;
			if (null == first) return;
			foreach (TimeScale scale in HeaderScales)
			{
				for (DateTime t = scale.Floor(first.From); t < first.To; )
				{
					DateTime n = scale.Next(t);
					int x0 = Math.Max(first.Area.Left, first.Pos(t)), x1 = first.Pos(n < first.To ? n : first.To);
					Rectangle r = new Rectangle(x0, y, x1 - x0, HeaderRowHeight);
					g.FillRectangle(SystemBrushes.Control, r);
					g.DrawRectangle(SystemPens.ControlDark, r);
					TextRenderer.DrawText(g, scale.FormatCaption(t, n), hf, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
					if (n == DateTime.MaxValue) break;
					t = n;
				}
				y += HeaderRowHeight;
			}
			foreach (Lane lane in _Lanes)
			{
				Rectangle head = new Rectangle(rc.Left, lane.Area.Top, lane.Area.Left - rc.Left, lane.Area.Height);
				g.FillRectangle(SystemBrushes.Control, head);
				g.DrawRectangle(SystemPens.ControlDark, head);
				TextRenderer.DrawText(g, null == lane.Resource ? "" : lane.Resource.Caption, Font, head, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
				for (DateTime t = lane.From; t < lane.To; t += lane.Cell)
					g.DrawLine(SystemPens.ControlLight, lane.Pos(t), lane.Area.Top, lane.Pos(t), lane.Area.Bottom);
				g.DrawLine(SystemPens.ControlDark, lane.Area.Left, lane.Area.Bottom, lane.Area.Right, lane.Area.Bottom);
			}
		}

		void PaintDayFrame(Graphics g, Rectangle rc)
		{
			Region clip = g.Clip;
			g.SetClip(new Rectangle(0, DayHeader + AllDayStrip, rc.Width, rc.Height - DayHeader - AllDayStrip));
			if (_Lanes.Count > 0)
			{
				Lane l0 = _Lanes[0];
				for (int i = 0; i < 48; i++)
				{
					int y = l0.Area.Top + i * DayRowHeight;
					g.DrawLine(0 == i % 2 ? SystemPens.ControlDark : SystemPens.ControlLight, RulerWidth, y, rc.Right, y);
					if (0 == i % 2) TextRenderer.DrawText(g, l0.From.AddMinutes(30 * i).ToString("t"), Font, new Rectangle(0, y, RulerWidth - 4, DayRowHeight), SystemColors.GrayText, TextFormatFlags.Right);
				}
			}
			g.Clip = clip;
			foreach (Lane lane in _Lanes)
			{
				Rectangle head = new Rectangle(lane.Area.Left, 0, lane.Area.Width, DayHeader);
				g.FillRectangle(lane.From == DateTime.Today ? Brushes.LightGoldenrodYellow : SystemBrushes.Control, head);
				g.DrawRectangle(SystemPens.ControlDark, head);
				TextRenderer.DrawText(g, lane.From.ToString("ddd d MMM"), Font, head, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				g.DrawLine(SystemPens.ControlDark, lane.Area.Left, DayHeader, lane.Area.Left, rc.Bottom);
			}
			g.DrawLine(SystemPens.ControlDark, 0, DayHeader + AllDayStrip, rc.Right, DayHeader + AllDayStrip);
		}

		Shape ShapeAt(Point p) { for (int i = _Shapes.Count - 1; i >= 0; i--) if (_Shapes[i].Bounds.Contains(p)) return _Shapes[i]; return null; }
		Lane LaneAt(Point p)
		{
			foreach (Lane l in _Lanes) if (l.Horizontal ? (p.Y >= l.Area.Top && p.Y < l.Area.Bottom) : (p.X >= l.Area.Left && p.X < l.Area.Right && p.Y >= DayHeader + AllDayStrip)) return l;
			return null;
		}
		Drag EdgeAt(Shape s, Point p)
		{
			if (null == s || AppointmentType.Normal != s.Appointment.Type || UsedAppointmentType.None == _OptionsCustomization.AllowAppointmentResize) return Drag.None;
			int a = s.Lane.Horizontal ? p.X - s.Bounds.Left : p.Y - s.Bounds.Top, b = s.Lane.Horizontal ? s.Bounds.Right - p.X : s.Bounds.Bottom - p.Y;
			return a <= 4 ? Drag.ResizeStart : b <= 4 ? Drag.ResizeEnd : Drag.None;
		}

		void SelectAppointment(Appointment a, bool pAdd)
		{
			if (!pAdd || !_OptionsCustomization.AllowAppointmentMultiSelect) _Selected.Clear();
			if (!_Selected.Contains(a)) _Selected.Add(a);
			RaiseSelectionChanged();
		}
		void SelectCell(Lane pLane, DateTime pFrom, DateTime pTo)
		{
			_Selected.Clear();
			_SelectedInterval = new TimeInterval(pFrom, pTo);
			if (null != pLane.Resource) _SelectedResource = pLane.Resource;
			RaiseSelectionChanged();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			BuildLanes();
			Shape s = ShapeAt(e.Location);
			Lane lane = LaneAt(e.Location);
			_Drag = Drag.None;
			if (null != s)
			{
				if (!_Selected.Contains(s.Appointment) || MouseButtons.Left == e.Button) SelectAppointment(s.Appointment, 0 != (ModifierKeys & Keys.Control));
				// All-day appointments, and any appointment whose Type is not Normal such as an
				// occurrence, can be selected but not dragged or resized here. The library lets
				// both be dragged.
				if (MouseButtons.Left != e.Button || AppointmentType.Normal != s.Appointment.Type || s.Appointment.AllDay) return;
				_Drag = EdgeAt(s, e.Location);
				if (Drag.None == _Drag && UsedAppointmentType.None != _OptionsCustomization.AllowAppointmentDrag) _Drag = Drag.Move;
				_DragSource = s.Appointment;
				_DragEdited = s.Appointment.Copy();
				_DragStarted = false;
			}
			else if (null != lane)
			{
				DateTime c = lane.CellStart(e.Location);
				bool bInside = null != _SelectedInterval && 0 == _Selected.Count && c >= _SelectedInterval.Start && c < _SelectedInterval.End && (null == lane.Resource || lane.Resource == SelectedResource);
				if (MouseButtons.Left == e.Button || !bInside) SelectCell(lane, c, c + lane.Cell);
				if (MouseButtons.Left == e.Button) { _Drag = Drag.Select; _DownCell = c; }
			}
			_DownPoint = e.Location;
			_DownLane = lane;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (Drag.None == _Drag)
			{
				if (_Shapes.Count == 0) BuildLanes();
				Drag edge = EdgeAt(ShapeAt(e.Location), e.Location);
				Shape s = ShapeAt(e.Location);
				Cursor = Drag.None == edge ? Cursors.Default : s.Lane.Horizontal ? Cursors.SizeWE : Cursors.SizeNS;
				return;
			}
			Lane lane = LaneAt(e.Location) ?? _DownLane;
			if (null == lane || null == _DownLane) return;
			if (Drag.Select == _Drag)
			{
				if (lane != _DownLane) lane = _DownLane;
				DateTime c = lane.CellStart(e.Location);
				SelectCell(lane, c < _DownCell ? c : _DownCell, (c < _DownCell ? _DownCell : c) + lane.Cell);
				return;
			}
			if (!_DragStarted && Math.Abs(e.X - _DownPoint.X) + Math.Abs(e.Y - _DownPoint.Y) < 4) return;
			_DragStarted = true;
			TimeSpan cell = lane.Cell;
			long lCells = (long)Math.Round((lane.TimeAt(e.Location) - _DownLane.TimeAt(_DownPoint) + (lane.From - _DownLane.From)).Ticks / (double)Math.Max(1, cell.Ticks));
			TimeSpan delta = TimeSpan.FromTicks(lCells * cell.Ticks);
			_DragEdited.BeginUpdate();
			if (Drag.Move == _Drag)
			{
				_DragEdited.Start = _DragSource.Start + delta;
				_DragEdited.End = _DragSource.End + delta;
				if (IsTimeline && null != lane.Resource) _DragEdited.ResourceId = lane.Resource.Id;
			}
			else if (Drag.ResizeStart == _Drag) { DateTime t = _DragSource.Start + delta; _DragEdited.Start = t < _DragSource.End - cell ? t : _DragSource.End - cell; _DragEdited.End = _DragSource.End; }
			else { DateTime t = _DragSource.End + delta; _DragEdited.End = t > _DragSource.Start + cell ? t : _DragSource.Start + cell; }
			_DragEdited.EndUpdate();
			if (Drag.Move == _Drag && null != AppointmentDrag) AppointmentDrag(this, new AppointmentDragEventArgs(_DragSource, _DragEdited));
			if (Drag.Move != _Drag) ClampToView(_DragEdited);
			Invalidate();
		}
		/// <summary>A resized appointment stays inside the limit interval.</summary>
		void ClampToView(Appointment a)
		{
			if (a.Start < _LimitInterval.Start) a.Start = _LimitInterval.Start;
			if (a.End > _LimitInterval.End) a.End = _LimitInterval.End;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			Drag drag = _Drag;
			_Drag = Drag.None;
			if ((Drag.Move == drag || Drag.ResizeStart == drag || Drag.ResizeEnd == drag) && _DragStarted)
			{
				bool bAllow = true;
				if (Drag.Move == drag && null != AppointmentDrop) { AppointmentDragEventArgs a = new AppointmentDragEventArgs(_DragSource, _DragEdited); AppointmentDrop(this, a); bAllow = a.Allow; }
				if (bAllow)
				{
					_DragSource.BeginUpdate();
					_DragSource.Start = _DragEdited.Start;
					_DragSource.End = _DragEdited.End;
					if (!Resource.SameId(_DragSource.ResourceId, _DragEdited.ResourceId)) _DragSource.ResourceId = _DragEdited.ResourceId;
					_DragSource.EndUpdate();
				}
			}
			_DragEdited = _DragSource = null;
			_DragStarted = false;
			Invalidate();
			if (MouseButtons.Right == e.Button) ShowMenu(e.Location);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			Point p = PointToClient(MousePosition);
			Shape s = ShapeAt(p);
			// When no handler takes EditAppointmentFormShowing, double-clicking an appointment
			// here opens nothing, while the library opens its built-in appointment form.
			if (null != s) { if (AllowDisplayAppointmentForm.Never != _OptionsCustomization.AllowDisplayAppointmentForm) ShowEditForm(s.Appointment); }
			else if (null != LaneAt(p)) CreateNewAppointment();
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (Keys.Delete == e.KeyCode && _Selected.Count > 0 && UsedAppointmentType.None != _OptionsCustomization.AllowAppointmentDelete) DeleteSelectedAppointments();
		}
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (_Scroll.Visible) { _Scroll.Value = Math.Max(0, Math.Min(_Scroll.Maximum - _Scroll.LargeChange + 1, _Scroll.Value - Math.Sign(e.Delta) * DayRowHeight * 2)); Invalidate(); }
		}

		/// <summary>Builds the default menu for what was clicked, lets PopupMenuShowing change it and shows it.</summary>
		void ShowMenu(Point pLocation)
		{
			bool bAppointment = _Selected.Count > 0 && null != ShapeAt(pLocation);
			SchedulerPopupMenu menu = new SchedulerPopupMenu(bAppointment ? SchedulerMenuItemId.AppointmentMenu : SchedulerMenuItemId.DefaultMenu);
			// Only Open and Delete go into the appointment menu. The LabelSubMenu and
			// StatusSubMenu ids are never used, so GetMenuItemById returns null for them, while
			// the library's appointment menu carries label and status submenus.
			if (bAppointment)
			{
				if (AllowDisplayAppointmentForm.Never != _OptionsCustomization.AllowDisplayAppointmentForm)
					menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.OpenAppointment, "&Open", (s, e) => ShowEditForm(_Selected[0])));
				if (UsedAppointmentType.None != _OptionsCustomization.AllowAppointmentDelete)
					menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.DeleteAppointment, "&Delete", (s, e) => DeleteSelectedAppointments()));
			}
			else
			{
				if (UsedAppointmentType.None != _OptionsCustomization.AllowAppointmentCreate)
				{
					menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.NewAppointment, "New Appointment", (s, e) => CreateAppointment(false, false)));
					menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.NewAllDayEvent, "New All Day Event", (s, e) => CreateAppointment(true, false)));
					menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.NewRecurringAppointment, "New Recurring Appointment", (s, e) => CreateAppointment(false, true)));
					menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.NewRecurringEvent, "New Recurring Event", (s, e) => CreateAppointment(true, true)));
				}
				if (!IsTimeline)
				{
					menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.GotoToday, "Go to Today", (s, e) => GoToDate(DateTime.Today)) { BeginGroup = true });
					if (_Views.DayView.Enabled) menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.SwitchToDayView, "Day View", (s, e) => { ActiveViewType = SchedulerViewType.Day; Changed(); }) { BeginGroup = true });
					if (_Views.WorkWeekView.Enabled) menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.SwitchToWorkWeekView, "Work Week View", (s, e) => { ActiveViewType = SchedulerViewType.WorkWeek; Changed(); }));
				}
			}
			if (null != PopupMenuShowing) PopupMenuShowing(this, new PopupMenuShowingEventArgs(menu));
			menu.ShowPopup(this, pLocation);
		}
	}

	/// <summary>A month calendar that moves its scheduler to the picked date.</summary>
	public class DateNavigator : MonthCalendar, ISupportInitialize
	{
		SchedulerControl _SchedulerControl;
		/// <summary>Mono's calendar sizes its day cells by Font.Height and draws no day whose text is taller: at 8 points the text fits.</summary>
		public DateNavigator() { MaxSelectionCount = 1; Font = new Font(Font.FontFamily, 8f); }
		public DateTime? HotDate { get; set; }
		public SchedulerControl SchedulerControl
		{
			get { return _SchedulerControl; }
			set
			{
				if (null != _SchedulerControl) _SchedulerControl.DateChanged -= Scheduler_DateChanged;
				_SchedulerControl = value;
				if (null != value) value.DateChanged += Scheduler_DateChanged;
			}
		}
		void Scheduler_DateChanged(object sender, EventArgs e) { if (SelectionStart.Date != _SchedulerControl.Start) SetDate(_SchedulerControl.Start); }
		protected override void OnDateSelected(DateRangeEventArgs drevent)
		{
			base.OnDateSelected(drevent);
			if (null != _SchedulerControl && drevent.Start.Date != _SchedulerControl.Start) _SchedulerControl.GoToDate(drevent.Start);
		}
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraScheduler.UI
{
	/// <summary>Edits a copy of an appointment; ApplyChanges writes it back (adding a new appointment to the storage).</summary>
	public class AppointmentFormController
	{
		readonly SchedulerControl _Control;
		public AppointmentFormController(SchedulerControl pControl, Appointment pAppointment)
		{
			_Control = pControl;
			SourceAppointment = pAppointment.RecurrencePattern ?? pAppointment;
			EditedAppointmentCopy = SourceAppointment.Copy();
		}
		public Appointment SourceAppointment { get; private set; }
		public Appointment EditedAppointmentCopy { get; private set; }
		public bool IsNewAppointment { get { return null == SourceAppointment._Storage; } }
		public string Subject { get { return EditedAppointmentCopy.Subject; } set { EditedAppointmentCopy.Subject = value; } }
		public string Description { get { return EditedAppointmentCopy.Description; } set { EditedAppointmentCopy.Description = value; } }
		public DateTime Start { get { return EditedAppointmentCopy.Start; } set { EditedAppointmentCopy.Start = value; } }
		public DateTime End { get { return EditedAppointmentCopy.End; } set { EditedAppointmentCopy.End = value; } }
		public bool AllDay { get { return EditedAppointmentCopy.AllDay; } set { EditedAppointmentCopy.AllDay = value; } }
		public RecurrenceInfo RecurrenceInfo { get { return EditedAppointmentCopy.RecurrenceInfo; } }
		/// <summary>Whether the edited appointment repeats: setting it makes it a Pattern with a new rule, or Normal again.</summary>
		public bool Recurring
		{
			get { return AppointmentType.Pattern == EditedAppointmentCopy.Type; }
			set { if (value != Recurring) EditedAppointmentCopy.SetType(value ? AppointmentType.Pattern : AppointmentType.Normal, null); }
		}
		public void ApplyChanges()
		{
			bool bNew = IsNewAppointment;
			SourceAppointment.Assign(EditedAppointmentCopy);
			if (bNew && null != _Control.Storage) _Control.Storage.Appointments.Add(SourceAppointment);
		}
	}
}
