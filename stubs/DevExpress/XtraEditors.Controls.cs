// Stand-in for DevExpress XtraEditors.Controls (not the vendor's code): editor buttons, item collections, event
// arguments and enums of the editors, as Overseer uses them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
	/// <summary>
	/// These are only the members the program uses. DevExpress ButtonPredefines also has many other
	/// kinds, such as Close, Plus, Minus, Up, Down and Glyph.
	/// </summary>
	public enum ButtonPredefines { Ellipsis, Combo, DropDown }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
	public enum CheckStyles { Standard, Radio, Inactive }
	public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }

	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Ellipsis) { }
		public EditorButton(ButtonPredefines pKind) { Kind = pKind; }
		public ButtonPredefines Kind { get; set; }
	}

	public class EditorButtonCollection : List<EditorButton>
	{
		internal Action _Changed;
		/// <summary>
		/// Only AddRange tells the owning editor. Buttons added through List's own Add or Insert
		/// reach the editor only at its next settings change. A DevExpress EditorButtonCollection
		/// reports every change.
		/// </summary>
		public void AddRange(EditorButton[] pButtons) { base.AddRange(pButtons); if (null != _Changed) _Changed(); }
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton pButton) { Button = pButton; }
		public EditorButton Button { get; private set; }
	}
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class SpinEventArgs : EventArgs
	{
		public SpinEventArgs(bool pIsSpinUp) { IsSpinUp = pIsSpinUp; }
		public bool IsSpinUp { get; private set; }
		public bool Handled { get; set; }
	}
	public delegate void SpinEventHandler(object sender, SpinEventArgs e);

	public class CustomDisplayTextEventArgs : EventArgs
	{
		public CustomDisplayTextEventArgs(object pValue, string pDisplayText) { Value = pValue; DisplayText = pDisplayText; }
		public object Value { get; private set; }
		public string DisplayText { get; set; }
	}
	public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

	public class CloseUpEventArgs : EventArgs
	{
		public CloseUpEventArgs(object pValue) { Value = pValue; AcceptValue = true; }
		public object Value { get; set; }
		public bool AcceptValue { get; set; }
	}
	public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

	/// <summary>ComboBoxEdit items: the ComboBox's own item list, with value-equality lookups.</summary>
	public class ComboBoxItemCollection : IEnumerable
	{
		readonly ComboBox.ObjectCollection _Items;
		internal ComboBoxItemCollection(ComboBox.ObjectCollection pItems) { _Items = pItems; }
		public int Count { get { return _Items.Count; } }
		public object this[int pIndex] { get { return _Items[pIndex]; } set { _Items[pIndex] = value; } }
		public int Add(object pItem) { return _Items.Add(pItem); }
		public void AddRange(ICollection pItems) { foreach (object o in pItems) _Items.Add(o); }
		public void Clear() { _Items.Clear(); }
		public void Remove(object pItem) { int i = IndexOf(pItem); if (i >= 0) _Items.RemoveAt(i); }
		public bool Contains(object pItem) { return IndexOf(pItem) >= 0; }
		public int IndexOf(object pItem)
		{
			for (int i = 0; i < _Items.Count; i++) if (object.Equals(pItem, _Items[i])) return i;
			return -1;
		}
		public IEnumerator GetEnumerator() { return _Items.GetEnumerator(); }
	}

	public class RadioGroupItem
	{
		public RadioGroupItem() { }
		public RadioGroupItem(object pValue, string pDescription) { Value = pValue; Description = pDescription; }
		public object Value { get; set; }
		public string Description { get; set; }
		public bool Enabled { get; set; } = true;
	}

	public class RadioGroupItemCollection : List<RadioGroupItem>
	{
		internal Action _Changed;
		public new void Add(RadioGroupItem pItem) { base.Add(pItem); Fire(); }
		public void AddRange(RadioGroupItem[] pItems) { base.AddRange(pItems); Fire(); }
		public new void Clear() { base.Clear(); Fire(); }
		void Fire() { if (null != _Changed) _Changed(); }
	}

	/// <summary>An entry of CheckedListBoxControl; setting CheckState updates the list.</summary>
	public class CheckedListBoxItem
	{
		CheckState _CheckState;
		internal CheckedListBox _Owner;
		public CheckedListBoxItem() { }
		public CheckedListBoxItem(object pValue) { Value = pValue; }
		public CheckedListBoxItem(object pValue, CheckState pCheckState) { Value = pValue; _CheckState = pCheckState; }
		public object Value { get; set; }
		public string Description { get; set; }
		public CheckState CheckState
		{
			get { return _CheckState; }
			set
			{
				_CheckState = value;
				if (null != _Owner) { int i = _Owner.Items.IndexOf(this); if (i >= 0) _Owner.SetItemCheckState(i, value); }
			}
		}
		internal void SetFromList(CheckState pState) { _CheckState = pState; }
		public override string ToString() { return Description ?? (null == Value ? "" : Value.ToString()); }
	}

	public class CheckedListBoxItemCollection : IEnumerable
	{
		readonly CheckedListBox _Owner;
		internal CheckedListBoxItemCollection(CheckedListBox pOwner) { _Owner = pOwner; }
		public int Count { get { return _Owner.Items.Count; } }
		public CheckedListBoxItem this[int pIndex] { get { return (CheckedListBoxItem)_Owner.Items[pIndex]; } }
		public int Add(object pValue) { return Add(pValue as CheckedListBoxItem ?? new CheckedListBoxItem(pValue)); }
		public int Add(CheckedListBoxItem pItem)
		{
			pItem._Owner = _Owner;
			int i = _Owner.Items.Add(pItem);
			_Owner.SetItemCheckState(i, pItem.CheckState);
			return i;
		}
		public void Clear() { _Owner.Items.Clear(); }
		public IEnumerator GetEnumerator() { return _Owner.Items.GetEnumerator(); }
	}
}

namespace DevExpress.XtraEditors.Mask
{
	/// <summary>Editor mask; an empty EditMask means none.</summary>
	public class MaskProperties
	{
		internal Action _Changed;
		string _EditMask = "";
		bool _UseMaskAsDisplayFormat;
		public string EditMask { get { return _EditMask; } set { _EditMask = value ?? ""; Fire(); } }
		public bool UseMaskAsDisplayFormat { get { return _UseMaskAsDisplayFormat; } set { _UseMaskAsDisplayFormat = value; Fire(); } }
		void Fire() { if (null != _Changed) _Changed(); }
	}
}
