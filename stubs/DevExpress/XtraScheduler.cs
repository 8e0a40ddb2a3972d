// Stand-in for DevExpress XtraScheduler storage (not the vendor's code): appointments (held in memory, or bound
// to a list through field mappings), resources, labels and simple recurrence. No WinForms type is used here, so
// a class library can derive from SchedulerStorage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;

namespace DevExpress.XtraScheduler
{
	/// <summary>
	/// Keeps scheduler appointments either in memory or read from a bound list through
	/// property-name mappings, and writes field changes back to that list object. Each Appointment
	/// setter collects the changed field names and, once no update is open, hands them to its
	/// SchedulerStorage, if it has one. That storage writes them through AppointmentStorage and
	/// raises AppointmentsChanged and its internal Changed event. Load rebuilds the appointment
	/// list from the bound data and keeps the Appointment already tied to each list object.
	/// GetAppointments asks each appointment what it shows in a range, and a Pattern expands its
	/// RecurrenceInfo into cached Occurrence objects keyed by start time. Unlike DevExpress,
	/// AppointmentType has no ChangedOccurrence or DeletedOccurrence, so this stub cannot edit or
	/// remove one occurrence apart from its series.
	/// </summary>
	public enum AppointmentType { Normal, Pattern, Occurrence }
	public enum FieldValueType { None, String, Integer, Decimal, DateTime, Boolean, Object }
	public enum RecurrenceType { Daily, Weekly, Monthly, Yearly }
	public enum RecurrenceRange { NoEndDate, OccurrenceCount, EndByDate }
	[Flags]
	public enum WeekDays { Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64, WorkDays = 62, WeekendDays = 65, EveryDay = 127 }

	public class TimeInterval
	{
		DateTime _Start;
		TimeSpan _Duration;
		public TimeInterval() : this(DateTime.MinValue, DateTime.MaxValue) { }
		public TimeInterval(DateTime pStart, DateTime pEnd) { _Start = pStart; _Duration = pEnd - pStart; }
		public DateTime Start { get { return _Start; } set { _Start = value; } }
		public TimeSpan Duration { get { return _Duration; } set { _Duration = value; } }
		public DateTime End { get { return DateTime.MaxValue - _Start < _Duration ? DateTime.MaxValue : _Start + _Duration; } set { _Duration = value - _Start; } }
	}

	public class Resource
	{
		public Resource(object pId, string pCaption) { Id = pId; Caption = pCaption; }
		public object Id { get; private set; }
		public string Caption { get; set; }

		/// <summary>Ids are equal when equal as objects or as whole numbers (an enum and its int).</summary>
		internal static bool SameId(object pA, object pB)
		{
			if (object.Equals(pA, pB)) return true;
			if (null == pA || null == pB) return false;
			try { return Convert.ToInt64(pA) == Convert.ToInt64(pB); } catch (Exception) { return false; }
		}
	}

	public class ResourceStorage : IEnumerable
	{
		readonly List<Resource> _List = new List<Resource>();
		public int Count { get { return _List.Count; } }
		public Resource this[int pIndex] { get { return _List[pIndex]; } }
		public int Add(Resource pResource) { _List.Add(pResource); return _List.Count - 1; }
		public void Clear() { _List.Clear(); }
		public IEnumerator GetEnumerator() { return _List.GetEnumerator(); }
	}

	/// <summary>Names of the bound list's properties holding each appointment field.</summary>
	public class AppointmentMappingInfo
	{
		public string AppointmentId { get; set; }
		public string Start { get; set; }
		public string End { get; set; }
		public string Subject { get; set; }
		public string Description { get; set; }
		public string AllDay { get; set; }
		public string ResourceId { get; set; }
		public string Label { get; set; }
		public string Type { get; set; }
		/// <summary>A text property holding the rule as RecurrenceInfo.ToString() writes it.</summary>
		public string RecurrenceInfo { get; set; }
	}

	public class AppointmentCustomFieldMapping
	{
		public AppointmentCustomFieldMapping(string pName, string pMember) : this(pName, pMember, FieldValueType.None) { }
		public AppointmentCustomFieldMapping(string pName, string pMember, FieldValueType pValueType) { Name = pName; Member = pMember; ValueType = pValueType; }
		public string Name { get; set; }
		public string Member { get; set; }
		public FieldValueType ValueType { get; set; }
	}

	public class AppointmentCustomFieldMappingCollection : List<AppointmentCustomFieldMapping>
	{
		/// <summary>A second mapping of the same name replaces the first.</summary>
		public new void Add(AppointmentCustomFieldMapping pMapping) { RemoveAll(m => m.Name == pMapping.Name); base.Add(pMapping); }
	}

	public class AppointmentLabel
	{
		public AppointmentLabel(Color pColor, string pDisplayName) { Color = pColor; DisplayName = pDisplayName; }
		public Color Color { get; set; }
		public string DisplayName { get; set; }
	}

	public class AppointmentLabelCollection : List<AppointmentLabel>
	{
		public int Add(Color pColor, string pDisplayName) { Add(new AppointmentLabel(pColor, pDisplayName)); return Count - 1; }
	}

	public class CustomFieldCollection
	{
		readonly Appointment _Owner;
		readonly Dictionary<string, object> _Values = new Dictionary<string, object>();
		internal CustomFieldCollection(Appointment pOwner) { _Owner = pOwner; }
		public object this[string pName]
		{
			get { object o; return _Values.TryGetValue(pName, out o) ? o : null; }
			set { _Values[pName] = value; _Owner.FieldChanged(pName); }
		}
		internal void Load(string pName, object pValue) { _Values[pName] = pValue; }
		internal IEnumerable<string> Names { get { return _Values.Keys; } }
	}

	/// <summary>Repeats a Pattern appointment: every Periodicity days / weeks (on WeekDays) / months / years from
	/// Start, until End or for OccurrenceCount times.</summary>
	public class RecurrenceInfo
	{
		public RecurrenceType Type { get; set; }
		public DateTime Start { get; set; }
		public DateTime End { get; set; }
		public RecurrenceRange Range { get; set; }
		public int OccurrenceCount { get; set; } = 1;
		public int Periodicity { get; set; } = 1;
		public WeekDays WeekDays { get; set; } = WeekDays.Monday;
		internal RecurrenceInfo Clone() { return (RecurrenceInfo)MemberwiseClone(); }
		/// <summary>"Name=value;..." of the fields above; Parse reads it back (null for an empty text).</summary>
		public override string ToString() { return string.Join(";", Array.ConvertAll(GetType().GetProperties(), p => p.Name + "=" + Convert.ToString(p.GetValue(this), CultureInfo.InvariantCulture))); }
		internal static RecurrenceInfo Parse(string pText)
		{
			if (string.IsNullOrEmpty(pText)) return null;
			RecurrenceInfo r = new RecurrenceInfo();
			foreach (string[] f in Array.ConvertAll(pText.Split(';'), f => f.Split(new[] { '=' }, 2)))
			{
				PropertyInfo p = typeof(RecurrenceInfo).GetProperty(f[0]);
				if (null != p && 2 == f.Length) p.SetValue(r, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, f[1]) : Convert.ChangeType(f[1], p.PropertyType, CultureInfo.InvariantCulture));
			}
			return r;
		}

		/// <summary>Starts of the occurrences that overlap [pFrom, pTo).</summary>
		internal IEnumerable<DateTime> GetStarts(DateTime pFrom, DateTime pTo, TimeSpan pDuration)
		{
			int iCount = 0, iPeriod = Math.Max(1, Periodicity);
			for (int k = 0; k < 100000; k++)
			{
				List<DateTime> days = new List<DateTime>();
				DateTime first = Start.Date;
				switch (Type)
				{
					case RecurrenceType.Daily: days.Add(first.AddDays(k * iPeriod)); break;
					case RecurrenceType.Monthly: days.Add(first.AddMonths(k * iPeriod)); break;
					case RecurrenceType.Yearly: days.Add(first.AddYears(k * iPeriod)); break;
					default:
						DateTime week = first.AddDays(-(int)first.DayOfWeek + 7 * k * iPeriod);
						for (int d = 0; d < 7; d++)
						{
							DateTime day = week.AddDays(d);
							if (day >= first && 0 != ((int)WeekDays & (1 << (int)day.DayOfWeek))) days.Add(day);
						}
						break;
				}
				foreach (DateTime day in days)
				{
					DateTime s = day + Start.TimeOfDay;
					if (RecurrenceRange.OccurrenceCount == Range && iCount >= OccurrenceCount) yield break;
					if ((RecurrenceRange.EndByDate == Range && s.Date > End.Date) || s >= pTo) yield break;
					iCount++;
					if (s + pDuration > pFrom) yield return s;
				}
			}
		}
	}

	public class Appointment
	{
		internal SchedulerStorage _Storage;
		internal object _Source;
		internal Appointment _Pattern;
		readonly CustomFieldCollection _CustomFields;
		AppointmentType _Type;
		RecurrenceInfo _RecurrenceInfo;
		DateTime _Start, _End;
		string _Subject = "", _Description = "";
		bool _AllDay;
		int _LabelId;
		object _ResourceId, _Id;
		int _Updating;
		readonly List<string> _Pending = new List<string>();
		Dictionary<DateTime, Appointment> _Occurrences;

		public Appointment(AppointmentType pType) : this(pType, DateTime.Today, DateTime.Today.AddHours(1)) { }
		public Appointment(AppointmentType pType, DateTime pStart, DateTime pEnd)
		{
			_Type = pType;
			_Start = pStart;
			_End = pEnd;
			_CustomFields = new CustomFieldCollection(this);
			if (AppointmentType.Pattern == pType) _RecurrenceInfo = new RecurrenceInfo { Start = pStart, End = pStart.AddYears(1) };
		}
		public AppointmentType Type { get { return _Type; } }
		public object Id { get { return _Id; } }
		public DateTime Start { get { return _Start; } set { TimeSpan d = Duration; _Start = value; if (_End < _Start) _End = _Start + d; FieldChanged("Start"); } }
		public DateTime End { get { return _End; } set { _End = value < _Start ? _Start : value; FieldChanged("End"); } }
		public TimeSpan Duration { get { return _End - _Start; } }
		public string Subject { get { return _Subject; } set { _Subject = value ?? ""; FieldChanged("Subject"); } }
		public string Description { get { return _Description; } set { _Description = value ?? ""; FieldChanged("Description"); } }
		public bool AllDay { get { return _AllDay; } set { _AllDay = value; FieldChanged("AllDay"); } }
		public int LabelId { get { return _LabelId; } set { _LabelId = value; FieldChanged("Label"); } }
		public object ResourceId { get { return _ResourceId; } set { _ResourceId = value; FieldChanged("ResourceId"); } }
		/// <summary>The repeat rule of a Pattern (null for other appointments).</summary>
		public RecurrenceInfo RecurrenceInfo { get { return _RecurrenceInfo; } }
		/// <summary>The Pattern an Occurrence comes from.</summary>
		public Appointment RecurrencePattern { get { return _Pattern; } }
		public CustomFieldCollection CustomFields { get { return _CustomFields; } }
		/// <summary>The list object a bound appointment shows.</summary>
		public object GetSourceObject(SchedulerStorage pStorage) { return _Source; }
		/// <summary>Removes the appointment (an occurrence: its whole series) from its storage.</summary>
		public void Delete() { Appointment a = _Pattern ?? this; if (null != a._Storage) a._Storage.Appointments.Remove(a); }

		internal void BeginUpdate() { _Updating++; }
		internal void EndUpdate()
		{
			if (--_Updating > 0 || 0 == _Pending.Count) return;
			string[] fields = _Pending.ToArray();
			_Pending.Clear();
			_Occurrences = null;
			if (null != _Storage) _Storage.OnAppointmentChanged(this, fields);
		}
		internal void FieldChanged(string pField)
		{
			if (!_Pending.Contains(pField)) _Pending.Add(pField);
			BeginUpdate();
			EndUpdate();
		}
		internal void Load(DateTime pStart, DateTime pEnd, string pSubject, string pDescription, bool pAllDay, int pLabel, object pResource, object pId, AppointmentType pType, RecurrenceInfo pRecurrence)
		{
			_Type = pType; _RecurrenceInfo = AppointmentType.Pattern == pType ? pRecurrence ?? new RecurrenceInfo { Start = pStart, End = pStart.AddYears(1) } : null;
			_Start = pStart; _End = pEnd < pStart ? pStart : pEnd; _Subject = pSubject ?? ""; _Description = pDescription ?? "";
			_AllDay = pAllDay; _LabelId = pLabel; _ResourceId = pResource; _Id = pId; _Occurrences = null;
		}
		/// <summary>A detached copy (no storage), e.g. for an edit form or a drag in progress.</summary>
		public Appointment Copy()
		{
			Appointment a = new Appointment(_Type, _Start, _End);
			a.Assign(this);
			return a;
		}
		/// <summary>Takes over all fields of pOther (one change notification).</summary>
		internal void Assign(Appointment pOther)
		{
			BeginUpdate();
			Start = pOther._Start; End = pOther._End; Subject = pOther._Subject; Description = pOther._Description;
			AllDay = pOther._AllDay; LabelId = pOther._LabelId; ResourceId = pOther._ResourceId;
			foreach (string n in pOther._CustomFields.Names) _CustomFields[n] = pOther._CustomFields[n];
			if (_Type != pOther._Type || null != pOther._RecurrenceInfo) SetType(pOther._Type, null == pOther._RecurrenceInfo ? null : pOther._RecurrenceInfo.Clone());
			EndUpdate();
		}
		/// <summary>Makes the appointment a Pattern repeating by pRecurrence (a new rule when null), or of another type without a rule.</summary>
		internal void SetType(AppointmentType pType, RecurrenceInfo pRecurrence)
		{
			BeginUpdate();
			_Type = pType;
			_RecurrenceInfo = AppointmentType.Pattern != pType ? null : pRecurrence ?? new RecurrenceInfo { Start = _Start, End = _Start.AddYears(1) };
			FieldChanged("Type");
			FieldChanged("RecurrenceInfo");
			EndUpdate();
		}
		/// <summary>What to show in [pFrom, pTo): this appointment, or the occurrences of a pattern.</summary>
		internal IEnumerable<Appointment> GetShown(DateTime pFrom, DateTime pTo)
		{
			if (AppointmentType.Pattern != _Type) { if (_End > pFrom && _Start < pTo || _Start == _End && _Start >= pFrom && _Start < pTo) yield return this; yield break; }
			if (null == _Occurrences) _Occurrences = new Dictionary<DateTime, Appointment>();
			foreach (DateTime s in _RecurrenceInfo.GetStarts(pFrom, pTo, Duration))
			{
				Appointment o;
				if (!_Occurrences.TryGetValue(s, out o))
				{
					o = new Appointment(AppointmentType.Occurrence, s, s + Duration) { _Pattern = this };
					o.Load(s, s + Duration, _Subject, _Description, _AllDay, _LabelId, _ResourceId, _Id, AppointmentType.Occurrence, null);
					_Occurrences[s] = o;
				}
				yield return o;
			}
		}
	}

	public class PersistentObjectsEventArgs : EventArgs
	{
		public PersistentObjectsEventArgs(IList pObjects) { Objects = pObjects; }
		public IList Objects { get; private set; }
	}
	public delegate void PersistentObjectsEventHandler(object sender, PersistentObjectsEventArgs e);

	/// <summary>The appointments of a storage: its own, or those read from DataSource through Mappings.</summary>
	public class AppointmentStorage : IEnumerable
	{
		readonly SchedulerStorage _Storage;
		readonly List<Appointment> _List = new List<Appointment>();
		readonly AppointmentMappingInfo _Mappings = new AppointmentMappingInfo();
		readonly AppointmentCustomFieldMappingCollection _CustomFieldMappings = new AppointmentCustomFieldMappingCollection();
		readonly AppointmentLabelCollection _Labels = new AppointmentLabelCollection();
		object _DataSource;

		internal AppointmentStorage(SchedulerStorage pStorage) { _Storage = pStorage; }
		public AppointmentMappingInfo Mappings { get { return _Mappings; } }
		public AppointmentCustomFieldMappingCollection CustomFieldMappings { get { return _CustomFieldMappings; } }
		public AppointmentLabelCollection Labels { get { return _Labels; } }
		public object DataSource { get { return _DataSource; } set { _DataSource = value; Load(); } }
		public int Count { get { return _List.Count; } }
		public Appointment this[int pIndex] { get { return _List[pIndex]; } }
		public IEnumerator GetEnumerator() { return _List.GetEnumerator(); }
		internal List<Appointment> Items { get { return _List; } }
		IList BoundList { get { return _DataSource is IListSource ? ((IListSource)_DataSource).GetList() : _DataSource as IList; } }

		public Appointment CreateAppointment(AppointmentType pType) { return new Appointment(pType); }
		public Appointment CreateAppointment(AppointmentType pType, DateTime pStart, DateTime pEnd) { return new Appointment(pType, pStart, pEnd); }

		/// <summary>Adds an appointment; when bound, a new list object is made for it where the list allows.</summary>
		public int Add(Appointment pAppointment)
		{
			if (_List.Contains(pAppointment)) return _List.IndexOf(pAppointment);
			IList list = BoundList;
			if (null != list && null == pAppointment._Source)
			{
				try
				{
					object o = list is IBindingList && ((IBindingList)list).AllowNew ? ((IBindingList)list).AddNew() : Activator.CreateInstance(ItemType(list));
					if (!list.Contains(o)) list.Add(o);
					if (list is ICancelAddNew) ((ICancelAddNew)list).EndNew(list.IndexOf(o));
					pAppointment._Source = o;
					Write(pAppointment, null);
				}
				catch (Exception) { pAppointment._Source = null; }
			}
			pAppointment._Storage = _Storage;
			_List.Add(pAppointment);
			_Storage.OnChanged();
			return _List.Count - 1;
		}
		public void Remove(Appointment pAppointment)
		{
			if (!_List.Remove(pAppointment)) return;
			IList list = BoundList;
			if (null != list && null != pAppointment._Source && !list.IsFixedSize && !list.IsReadOnly) list.Remove(pAppointment._Source);
			pAppointment._Storage = null;
			_Storage.OnDeleted(pAppointment);
		}

		/// <summary>Re-reads the bound list, keeping the appointment object of each list object.</summary>
		internal void Load()
		{
			IList list = BoundList;
			if (null == list) { if (null == _DataSource) { foreach (Appointment a in _List) if (null != a._Source) a._Storage = null; _List.RemoveAll(a => null != a._Source); } _Storage.OnChanged(); return; }
			Dictionary<object, Appointment> old = new Dictionary<object, Appointment>();
			foreach (Appointment a in _List) if (null != a._Source && !old.ContainsKey(a._Source)) old[a._Source] = a;
			_List.Clear();
			foreach (object o in list)
			{
				if (null == o) continue;
				Appointment a;
				if (!old.TryGetValue(o, out a)) a = new Appointment(AppointmentType.Normal) { _Source = o };
				a._Storage = _Storage;
				object type = Read(o, _Mappings.Type);
				a.Load(ToDate(Read(o, _Mappings.Start)), ToDate(Read(o, _Mappings.End)), Convert.ToString(Read(o, _Mappings.Subject)), Convert.ToString(Read(o, _Mappings.Description)),
					Convert.ToBoolean(Read(o, _Mappings.AllDay) ?? false), Convert.ToInt32(Read(o, _Mappings.Label) ?? 0), Read(o, _Mappings.ResourceId), Read(o, _Mappings.AppointmentId),
					null == type ? a.Type : (AppointmentType)Convert.ToInt32(type), string.IsNullOrEmpty(_Mappings.RecurrenceInfo) ? a.RecurrenceInfo : RecurrenceInfo.Parse(Convert.ToString(Read(o, _Mappings.RecurrenceInfo))));
				foreach (AppointmentCustomFieldMapping m in _CustomFieldMappings) a.CustomFields.Load(m.Name, Read(o, m.Member));
				_List.Add(a);
			}
			_Storage.OnChanged();
		}
		static Type ItemType(IList pList)
		{
			foreach (Type t in pList.GetType().GetInterfaces()) if (t.IsGenericType && typeof(IList<>) == t.GetGenericTypeDefinition()) return t.GetGenericArguments()[0];
			return pList.Count > 0 ? pList[0].GetType() : typeof(object);
		}
		static DateTime ToDate(object pValue) { return null == pValue || DBNull.Value == pValue ? DateTime.MinValue : Convert.ToDateTime(pValue); }
		static object Read(object pSource, string pMember)
		{
			if (string.IsNullOrEmpty(pMember)) return null;
			PropertyDescriptor pd = TypeDescriptor.GetProperties(pSource).Find(pMember, true);
			return null == pd ? null : pd.GetValue(pSource);
		}
		/// <summary>Writes the given fields (all when null) of a bound appointment to its list object.</summary>
		internal void Write(Appointment pAppointment, ICollection<string> pFields)
		{
			object o = pAppointment._Source;
			if (null == o) return;
			Func<string, bool> has = f => null == pFields || pFields.Contains(f);
			if (has("Start")) Store(o, _Mappings.Start, pAppointment.Start);
			if (has("End")) Store(o, _Mappings.End, pAppointment.End);
			if (has("Subject")) Store(o, _Mappings.Subject, pAppointment.Subject);
			if (has("Description")) Store(o, _Mappings.Description, pAppointment.Description);
			if (has("AllDay")) Store(o, _Mappings.AllDay, pAppointment.AllDay);
			if (has("Label")) Store(o, _Mappings.Label, pAppointment.LabelId);
			if (has("ResourceId")) Store(o, _Mappings.ResourceId, pAppointment.ResourceId);
			if (has("Type")) Store(o, _Mappings.Type, pAppointment.Type);
			if (has("RecurrenceInfo")) Store(o, _Mappings.RecurrenceInfo, null == pAppointment.RecurrenceInfo ? null : pAppointment.RecurrenceInfo.ToString());
			foreach (AppointmentCustomFieldMapping m in _CustomFieldMappings) if (has(m.Name)) Store(o, m.Member, pAppointment.CustomFields[m.Name]);
		}
		static void Store(object pSource, string pMember, object pValue)
		{
			if (string.IsNullOrEmpty(pMember)) return;
			PropertyDescriptor pd = TypeDescriptor.GetProperties(pSource).Find(pMember, true);
			if (null == pd || pd.IsReadOnly) return;
			Type t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
			try { pd.SetValue(pSource, null == pValue ? null : t.IsEnum ? Enum.ToObject(t, pValue) : t.IsInstanceOfType(pValue) ? pValue : Convert.ChangeType(pValue, t)); }
			catch (Exception) { }
		}
	}

	public class SchedulerStorage : Component, ISupportInitialize
	{
		readonly AppointmentStorage _Appointments;
		readonly ResourceStorage _Resources = new ResourceStorage();
		public SchedulerStorage() { _Appointments = new AppointmentStorage(this); }
		public SchedulerStorage(IContainer pContainer) : this() { if (null != pContainer) pContainer.Add(this); }
		public AppointmentStorage Appointments { get { return _Appointments; } }
		public ResourceStorage Resources { get { return _Resources; } }
		/// <summary>
		/// Only stored here: this stub has no reminders and never raises one, whereas DevExpress
		/// shows appointment reminders while this is true.
		/// </summary>
		public bool EnableReminders { get; set; } = true;
		/// <summary>
		/// Both methods do nothing in this stub, so a DataSource set between them is read at once,
		/// whereas DevExpress defers that work until EndInit.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }
		/// <summary>Re-reads the bound appointment list.</summary>
		public void RefreshData() { _Appointments.Load(); }
		/// <summary>The appointments, and the occurrences of the recurring ones, that overlap [pStart, pEnd).</summary>
		public AppointmentBaseCollection GetAppointments(DateTime pStart, DateTime pEnd)
		{
			AppointmentBaseCollection found = new AppointmentBaseCollection();
			foreach (Appointment a in _Appointments) found.AddRange(a.GetShown(pStart, pEnd));
			return found;
		}

		public event PersistentObjectsEventHandler AppointmentsChanged;
		public event PersistentObjectsEventHandler AppointmentsDeleted;
		/// <summary>Any change of content, for the controls showing this storage.</summary>
		internal event EventHandler Changed;

		internal void OnChanged() { if (null != Changed) Changed(this, EventArgs.Empty); }
		internal void OnAppointmentChanged(Appointment pAppointment, ICollection<string> pFields)
		{
			_Appointments.Write(pAppointment, pFields);
			if (null != AppointmentsChanged) AppointmentsChanged(this, new PersistentObjectsEventArgs(new Appointment[] { pAppointment }));
			OnChanged();
		}
		internal void OnDeleted(Appointment pAppointment)
		{
			if (null != AppointmentsDeleted) AppointmentsDeleted(this, new PersistentObjectsEventArgs(new Appointment[] { pAppointment }));
			OnChanged();
		}
	}
}

namespace DevExpress.XtraScheduler.Localization
{
	// Imported by UserControl.TimeOfWeek.cs; no type of it is used.
	internal static class NamespaceAnchor { }
}
