// Stand-in for DevExpress XtraEditors.Repository (not the vendor's code): the Properties objects of the editors
// and the in-grid editors; each setting is handed on to the control that owns it.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Implemented by the editor controls that own a Properties object.</summary>
	internal interface IDXEdit
	{
		object EditValue { get; }
		void OnPropertiesChanged();
	}

	public class RepositoryItem : Component, ISupportInitialize
	{
		internal IDXEdit _Owner;
		int _InitCount;
		readonly AppearanceObject _Appearance = new AppearanceObject();
		BorderStyles _BorderStyle;
		bool _ReadOnly;

		public RepositoryItem() { _Appearance._Changed = Changed; }
		public string Name { get; set; }
		/// <summary>
		/// No editor in these stubs reads AutoHeight, so it sizes nothing. DevExpress uses it to
		/// fit an editor's height to its content.
		/// </summary>
		public bool AutoHeight { get; set; } = true;
		public AppearanceObject Appearance { get { return _Appearance; } }
		public BorderStyles BorderStyle { get { return _BorderStyle; } set { _BorderStyle = value; Changed(); } }
		public bool ReadOnly { get { return _ReadOnly; } set { _ReadOnly = value; Changed(); } }
		public void BeginInit() { _InitCount++; }
		public void EndInit() { if (_InitCount > 0 && --_InitCount == 0) Changed(); }

		/// <summary>Hands the new settings to the owning editor (once initialisation ends).</summary>
		protected internal void Changed() { if (null != _Owner && 0 == _InitCount) _Owner.OnPropertiesChanged(); }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		char _PasswordChar;
		readonly MaskProperties _Mask = new MaskProperties();
		readonly FormatInfo _DisplayFormat = new FormatInfo(), _EditFormat = new FormatInfo();
		public RepositoryItemTextEdit() { _Mask._Changed = Changed; }
		public char PasswordChar { get { return _PasswordChar; } set { _PasswordChar = value; Changed(); } }
		public MaskProperties Mask { get { return _Mask; } }
		/// <summary>Shortcut to Mask.EditMask.</summary>
		public string EditMask { get { return _Mask.EditMask; } set { _Mask.EditMask = value; } }
		public FormatInfo DisplayFormat { get { return _DisplayFormat; } }
		public FormatInfo EditFormat { get { return _EditFormat; } }
	}

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		readonly EditorButtonCollection _Buttons = new EditorButtonCollection();
		TextEditStyles _TextEditStyle;
		public RepositoryItemButtonEdit() { _Buttons._Changed = Changed; }
		public EditorButtonCollection Buttons { get { return _Buttons; } }
		public TextEditStyles TextEditStyle { get { return _TextEditStyle; } set { _TextEditStyle = value; Changed(); } }
		/// <summary>Raised when a button of the editor is pressed (in a grid: its button column).</summary>
		public event ButtonPressedEventHandler ButtonClick;
		internal void RaiseButtonClick(object pSender, EditorButton pButton)
		{
			if (null != ButtonClick) ButtonClick(pSender, new ButtonPressedEventArgs(pButton ?? (_Buttons.Count > 0 ? _Buttons[0] : new EditorButton())));
		}
	}

	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		ComboBoxItemCollection _Items;
		int _DropDownRows = 7;
		internal void SetItems(ComboBoxItemCollection pItems) { _Items = pItems; }
		public ComboBoxItemCollection Items { get { return _Items; } }
		public int DropDownRows { get { return _DropDownRows; } set { _DropDownRows = value; Changed(); } }
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		decimal _MinValue, _MaxValue, _Increment = 1;
		bool _IsFloatValue = true;
		/// <summary>MinValue and MaxValue both 0 mean no limits.</summary>
		public decimal MinValue { get { return _MinValue; } set { _MinValue = value; Changed(); } }
		public decimal MaxValue { get { return _MaxValue; } set { _MaxValue = value; Changed(); } }
		public decimal Increment { get { return _Increment; } set { _Increment = value; Changed(); } }
		public bool IsFloatValue { get { return _IsFloatValue; } set { _IsFloatValue = value; Changed(); } }
	}

	public class RepositoryItemDateEdit : RepositoryItemButtonEdit
	{
		/// <summary>
		/// DateEdit never reads these settings, so they change nothing. In DevExpress they set up
		/// the time part of the drop-down calendar.
		/// </summary>
		readonly RepositoryItemButtonEdit _VistaTimeProperties = new RepositoryItemButtonEdit();
		public RepositoryItemButtonEdit VistaTimeProperties { get { return _VistaTimeProperties; } }
	}

	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

	public class RepositoryItemColorEdit : RepositoryItemButtonEdit
	{
		bool _StoreColorAsInteger;
		public bool StoreColorAsInteger { get { return _StoreColorAsInteger; } set { _StoreColorAsInteger = value; Changed(); } }
	}

	public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit { }

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		string _Caption = "";
		bool _AutoWidth, _AllowGrayed;
		CheckStyles _CheckStyle;
		int _RadioGroupIndex = -1;
		public string Caption { get { return _Caption; } set { _Caption = value ?? ""; Changed(); } }
		public bool AutoWidth { get { return _AutoWidth; } set { _AutoWidth = value; Changed(); } }
		public bool AllowGrayed { get { return _AllowGrayed; } set { _AllowGrayed = value; Changed(); } }
		public CheckStyles CheckStyle { get { return _CheckStyle; } set { _CheckStyle = value; Changed(); } }
		/// <summary>Check editors of one parent sharing an index of 0 or more behave as radio buttons.</summary>
		public int RadioGroupIndex { get { return _RadioGroupIndex; } set { _RadioGroupIndex = value; Changed(); } }
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		readonly RadioGroupItemCollection _Items = new RadioGroupItemCollection();
		int _Columns;
		public RepositoryItemRadioGroup() { _Items._Changed = Changed; }
		public RadioGroupItemCollection Items { get { return _Items; } }
		/// <summary>0 lays the items out in one column.</summary>
		public int Columns { get { return _Columns; } set { _Columns = value; Changed(); } }
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		PictureSizeMode _SizeMode;
		public PictureSizeMode SizeMode { get { return _SizeMode; } set { _SizeMode = value; Changed(); } }
		/// <summary>
		/// No editor in these stubs reads ShowMenu, so it has no effect. A DevExpress PictureEdit
		/// uses it to decide whether right-clicking shows its context menu.
		/// </summary>
		public bool ShowMenu { get; set; } = true;
	}

	public class RepositoryItemProgressBar : RepositoryItem
	{
		int _Minimum, _Maximum = 100, _Step = 10;
		public int Minimum { get { return _Minimum; } set { _Minimum = value; Changed(); } }
		public int Maximum { get { return _Maximum; } set { _Maximum = value; Changed(); } }
		public int Step { get { return _Step; } set { _Step = value; Changed(); } }
	}
}
