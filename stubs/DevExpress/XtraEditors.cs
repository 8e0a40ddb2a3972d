// Stand-in for DevExpress XtraEditors (not the vendor's code): plain WinForms controls with the members Overseer
// calls. Each editor keeps its value in EditValue (of the type its callers cast to) and raises EditValueChanged.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public enum ImageLocation { Default, TopCenter, MiddleLeft, MiddleCenter, MiddleRight, BottomCenter }
	public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

	/// <summary>
	/// Mono scales a form for its font each time a designer (the form's own, then each derived class's)
	/// sets AutoScaleDimensions, so the controls of an inherited form were scaled twice. This form keeps
	/// the designers' values and scales once, when it loads. WinForms scales within the designers, before
	/// anyone places the form, so bounds given whole before it loads (a restored layout, which
	/// was scaled when it was shown before) are kept as given.
	/// </summary>
	public class XtraForm : Form
	{
		SizeF _AutoScaleDimensions;
		AutoScaleMode _AutoScaleMode = AutoScaleMode.Inherit;
		bool _Placed;
		public new SizeF AutoScaleDimensions { get { return _AutoScaleDimensions; } set { _AutoScaleDimensions = value; } }
		public new AutoScaleMode AutoScaleMode { get { return _AutoScaleMode; } set { _AutoScaleMode = value; } }
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			base.SetBoundsCore(x, y, width, height, specified);
			_Placed |= BoundsSpecified.All == specified;
		}
		protected override void OnLoad(EventArgs e)
		{
			Rectangle rcPlaced = Bounds;
			base.AutoScaleMode = _AutoScaleMode;
			base.AutoScaleDimensions = _AutoScaleDimensions;
			if (_Placed) Bounds = rcPlaced;
			base.OnLoad(e);
		}
	}
	public class XtraUserControl : UserControl { }

	/// <summary>Shared helpers of the editors.</summary>
	internal static class EditHelper
	{
		static ToolTip _ToolTip;
		internal static void SetToolTip(Control pControl, string pText)
		{
			if (null == _ToolTip) _ToolTip = new ToolTip();
			_ToolTip.SetToolTip(pControl, pText);
		}
		internal static void Raise(EventHandler pHandler, object pSender) { if (null != pHandler) pHandler(pSender, EventArgs.Empty); }
	}

	public class TextEdit : TextBox, IDXEdit
	{
		readonly RepositoryItemTextEdit _Properties;
		public TextEdit()
		{
			_Properties = CreateProperties();
			_Properties._Owner = this;
		}
		internal virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }
		public RepositoryItemTextEdit Properties { get { return _Properties; } }
		public virtual object EditValue { get { return Text; } set { Text = null == value ? "" : value.ToString(); } }
		public event EventHandler EditValueChanged;
		protected void RaiseEditValueChanged() { EditHelper.Raise(EditValueChanged, this); }
		internal virtual bool ValueFollowsText { get { return true; } }
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (ValueFollowsText) RaiseEditValueChanged();
		}
		void IDXEdit.OnPropertiesChanged() { OnPropertiesChanged(); }
		/// <summary>
		/// Only ReadOnly, PasswordChar and Appearance reach the TextBox. Mask, DisplayFormat and
		/// EditFormat are never applied to the text, so typing is not masked and the value is not
		/// formatted. A DevExpress TextEdit enforces its mask and formats its display text.
		/// </summary>
		internal virtual void OnPropertiesChanged()
		{
			ReadOnly = _Properties.ReadOnly;
			PasswordChar = _Properties.PasswordChar;
			_Properties.Appearance.ApplyTo(this);
		}
	}

	public class MemoEdit : TextEdit
	{
		public MemoEdit() { Multiline = true; AcceptsReturn = true; ScrollBars = ScrollBars.Vertical; }
		internal override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemMemoEdit(); }
		public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
	}

	/// <summary>A time box: EditValue is a DateTime or null, shown with the edit mask ("t" by default). Up/Down
	/// and the wheel raise Spin; a drop-down button (placed beside the box) raises ButtonPressed.</summary>
	public class TimeEdit : TextEdit
	{
		DateTime? _Value;
		Button _DropButton;
		bool _Showing;

		internal override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTimeEdit(); }
		public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }
		internal override bool ValueFollowsText { get { return false; } }
		public event SpinEventHandler Spin;
		public event ButtonPressedEventHandler ButtonPressed;

		public override object EditValue
		{
			get { if (Focused) ParseText(); return _Value; }
			set { SetValue(null == value ? (DateTime?)null : Convert.ToDateTime(value)); }
		}
		public DateTime Time
		{
			get { if (Focused) ParseText(); return _Value ?? DateTime.MinValue; }
			set { SetValue(value); }
		}
		string TimeFormat { get { return string.IsNullOrEmpty(Properties.EditMask) ? "t" : Properties.EditMask; } }

		void SetValue(DateTime? pValue)
		{
			bool bChanged = _Value != pValue;
			_Value = pValue;
			ShowValue();
			if (bChanged) RaiseEditValueChanged();
		}
		void ShowValue()
		{
			_Showing = true;
			try { Text = _Value.HasValue ? _Value.Value.ToString(TimeFormat) : ""; }
			finally { _Showing = false; }
		}
		/// <summary>Reads a typed time into the value, keeping the date part; bad text is put back.</summary>
		void ParseText()
		{
			if (_Showing) return;
			DateTime dt;
			if (Text.Trim().Length == 0) { if (null != _Value) { _Value = null; RaiseEditValueChanged(); } return; }
			if (DateTime.TryParse(Text, out dt))
			{
				DateTime dtNew = (_Value ?? DateTime.Today).Date + dt.TimeOfDay;
				if (dtNew != _Value) { _Value = dtNew; RaiseEditValueChanged(); }
			}
			else ShowValue();
		}
		protected override void OnLeave(EventArgs e) { ParseText(); ShowValue(); base.OnLeave(e); }
		internal override void OnPropertiesChanged() { base.OnPropertiesChanged(); ShowValue(); PlaceButton(); }

		void DoSpin(bool pUp)
		{
			ParseText();
			SpinEventArgs e = new SpinEventArgs(pUp);
			if (null != Spin) Spin(this, e);
			if (e.Handled) return;
			int iCaret = SelectionStart;
			int iColon = Text.IndexOf(CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator, StringComparison.Ordinal);
			DateTime dt = _Value ?? DateTime.Today;
			// Only hours or minutes spin. With the caret at or before the first time separator the
			// hour changes, anywhere after it the minute does, so seconds shown by a mask never
			// spin. A DevExpress TimeEdit spins whichever part is under the caret. For example,
			// with "10:30" and the caret at 4, Up gives 10:31.
			SetValue(iColon >= 0 && iCaret <= iColon ? dt.AddHours(pUp ? 1 : -1) : dt.AddMinutes(pUp ? 1 : -1));
			SelectionStart = Math.Min(iCaret, Text.Length);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (Keys.Up == e.KeyCode || Keys.Down == e.KeyCode && !e.Alt) { DoSpin(Keys.Up == e.KeyCode); e.Handled = true; }
			else if (Keys.F4 == e.KeyCode || (Keys.Down == e.KeyCode && e.Alt)) { PressDropDown(); e.Handled = true; }
			else if (Keys.Enter == e.KeyCode) { ParseText(); ShowValue(); }
			base.OnKeyDown(e);
		}
		protected override void OnMouseWheel(MouseEventArgs e) { DoSpin(e.Delta > 0); base.OnMouseWheel(e); }

		EditorButton DropDownButton
		{
			get
			{
				foreach (EditorButton b in Properties.Buttons) if (ButtonPredefines.DropDown == b.Kind || ButtonPredefines.Combo == b.Kind) return b;
				return null;
			}
		}
		void PressDropDown() { EditorButton b = DropDownButton; if (null != b && null != ButtonPressed) ButtonPressed(this, new ButtonPressedEventArgs(b)); }

		/// <summary>The drop-down button is a sibling laid over the right end of the box.</summary>
		void PlaceButton()
		{
			if (null == DropDownButton || null == Parent) return;
			if (null == _DropButton)
			{
				_DropButton = new Button { Text = "\u25be", TabStop = false, FlatStyle = FlatStyle.System };
				_DropButton.Click += (s, e) => { Focus(); PressDropDown(); };
			}
			if (_DropButton.Parent != Parent) Parent.Controls.Add(_DropButton);
			int iW = Math.Min(18, Width / 3);
			_DropButton.Bounds = new Rectangle(Right - iW, Top, iW, Height);
			_DropButton.Visible = Visible;
			_DropButton.Enabled = Enabled;
			_DropButton.BringToFront();
		}
		protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); PlaceButton(); }
		protected override void OnLocationChanged(EventArgs e) { base.OnLocationChanged(e); PlaceButton(); }
		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); PlaceButton(); }
		protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); PlaceButton(); }
		protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); PlaceButton(); }
	}

	/// <summary>A ComboBox whose items are the callers' objects (shown by ToString); EditValue is the selected item.</summary>
	public class ComboBoxEdit : ComboBox, IDXEdit, IPopupControl
	{
		readonly RepositoryItemComboBox _Properties = new RepositoryItemComboBox();
		readonly PopupListBoxForm _PopupWindow = new PopupListBoxForm();
		int _LastIndex = -1;
		bool _Reverting;

		public ComboBoxEdit()
		{
			_Properties.SetItems(new ComboBoxItemCollection(base.Items));
			_Properties._Owner = this;
			MaxDropDownItems = _Properties.DropDownRows;
		}
		public RepositoryItemComboBox Properties { get { return _Properties; } }
		public object EditValue
		{
			get { return SelectedIndex >= 0 ? SelectedItem : (ComboBoxStyle.DropDownList == DropDownStyle || Text.Length == 0 ? null : Text); }
			set
			{
				// In DropDownList mode a value that Items lacks is dropped: SelectedIndex becomes
				// -1 and EditValue then reads null. A DevExpress ComboBoxEdit keeps an EditValue
				// even when Items does not contain it.
				int i = null == value ? -1 : _Properties.Items.IndexOf(value);
				SelectedIndex = i;
				if (i < 0 && ComboBoxStyle.DropDownList != DropDownStyle) Text = null == value ? "" : value.ToString();
			}
		}
		public event EventHandler EditValueChanged;
		public event EventHandler Popup;
		public event CloseUpEventHandler CloseUp;
		public void ShowPopup() { DroppedDown = true; }
		public void ClosePopup() { if (DroppedDown) DroppedDown = false; }
		object IPopupControl.PopupWindow { get { return _PopupWindow; } }

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (_Reverting) return;
			if (_Properties.ReadOnly && SelectedIndex != _LastIndex)
			{
				_Reverting = true;
				try { SelectedIndex = _LastIndex; } finally { _Reverting = false; }
				return;
			}
			_LastIndex = SelectedIndex;
			base.OnSelectedIndexChanged(e);
			EditHelper.Raise(EditValueChanged, this);
		}
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (SelectedIndex < 0 && ComboBoxStyle.DropDownList != DropDownStyle) EditHelper.Raise(EditValueChanged, this);
		}
		protected override void OnKeyPress(KeyPressEventArgs e) { if (_Properties.ReadOnly) e.Handled = true; base.OnKeyPress(e); }
		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);
			_PopupWindow.ListBox.TopIndex = Math.Max(0, SelectedIndex);
			EditHelper.Raise(Popup, this);
		}
		protected override void OnDropDownClosed(EventArgs e)
		{
			base.OnDropDownClosed(e);
			if (null != CloseUp) CloseUp(this, new CloseUpEventArgs(SelectedItem));
		}
		void IDXEdit.OnPropertiesChanged()
		{
			DropDownStyle = TextEditStyles.Standard == _Properties.TextEditStyle ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			MaxDropDownItems = Math.Max(1, _Properties.DropDownRows);
			_Properties.Appearance.ApplyTo(this);
		}
	}

	/// <summary>A NumericUpDown holding a decimal EditValue; shows it through the edit mask or display format
	/// (numeric masks such as "N00", "####0ms", "P0" for a 0..100 percent) and CustomDisplayText.</summary>
	public class SpinEdit : NumericUpDown, IDXEdit
	{
		const decimal Unlimited = 999999999999m;
		readonly RepositoryItemSpinEdit _Properties = new RepositoryItemSpinEdit();
		decimal _Value;

		public SpinEdit()
		{
			_Properties._Owner = this;
			Minimum = -Unlimited;
			Maximum = Unlimited;
		}
		public RepositoryItemSpinEdit Properties { get { return _Properties; } }
		public object EditValue
		{
			get { if (UserEdit) ValidateEditText(); return _Value; }
			set { SetValue(null == value || DBNull.Value == value ? 0m : Convert.ToDecimal(value), false); }
		}
		public event EventHandler EditValueChanged;
		public event CustomDisplayTextEventHandler CustomDisplayText;

		decimal Clamp(decimal pValue)
		{
			if (!_Properties.IsFloatValue) pValue = Math.Round(pValue, 0);
			if (0 == _Properties.MinValue && 0 == _Properties.MaxValue) return pValue;
			return Math.Max(_Properties.MinValue, Math.Min(_Properties.MaxValue, pValue));
		}
		void SetValue(decimal pValue, bool pClamp)
		{
			if (pClamp) pValue = Clamp(pValue);
			bool bChanged = pValue != _Value;
			_Value = pValue;
			UpdateEditText();
			if (bChanged) EditHelper.Raise(EditValueChanged, this);
		}
		string Format
		{
			get
			{
				if (!string.IsNullOrEmpty(_Properties.Mask.EditMask)) return _Properties.Mask.EditMask;
				return string.IsNullOrEmpty(_Properties.DisplayFormat.FormatString) ? _Properties.EditFormat.FormatString : _Properties.DisplayFormat.FormatString;
			}
		}
		string FormatValue(decimal pValue)
		{
			string strFormat = Format;
			if (string.IsNullOrEmpty(strFormat)) return pValue.ToString(_Properties.IsFloatValue ? "G" : "0", CultureInfo.CurrentCulture);
			try
			{
				if (strFormat.Length <= 3 && ('P' == strFormat[0] || 'p' == strFormat[0]))
				{
					// A percent mask shows the value itself as the percentage (0..100).
					return pValue.ToString("N" + strFormat.Substring(1), CultureInfo.CurrentCulture) + "%";
				}
				return pValue.ToString(strFormat, CultureInfo.CurrentCulture);
			}
			catch (FormatException) { return pValue.ToString(CultureInfo.CurrentCulture); }
		}
		protected override void UpdateEditText()
		{
			CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(_Value, FormatValue(_Value));
			if (null != CustomDisplayText) CustomDisplayText(this, e);
			ChangingText = true;
			Text = e.DisplayText;
			ChangingText = false;
		}
		/// <summary>Takes the number out of the typed text (units and separators dropped) and puts it in range.</summary>
		protected override void ValidateEditText()
		{
			string strSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			StringBuilder sb = new StringBuilder();
			foreach (char c in Text)
			{
				if (char.IsDigit(c) || (c == '-' && sb.Length == 0)) sb.Append(c);
				else if (strSep.IndexOf(c) >= 0 && sb.ToString().IndexOf(strSep, StringComparison.Ordinal) < 0) sb.Append(strSep);
			}
			decimal d;
			UserEdit = false;
			if (decimal.TryParse(sb.ToString(), NumberStyles.Number, CultureInfo.CurrentCulture, out d)) SetValue(d, true);
			else UpdateEditText();
		}
		public override void UpButton() { if (UserEdit) ValidateEditText(); SetValue(_Value + _Properties.Increment, true); }
		public override void DownButton() { if (UserEdit) ValidateEditText(); SetValue(_Value - _Properties.Increment, true); }
		protected override void OnLeave(EventArgs e) { if (UserEdit) ValidateEditText(); base.OnLeave(e); }
		void IDXEdit.OnPropertiesChanged()
		{
			ReadOnly = _Properties.ReadOnly;
			_Properties.Appearance.ApplyTo(this);
			UpdateEditText();
		}
	}

	/// <summary>A CheckBox: the caption is Properties.Caption, EditValue is a bool (null when grayed). Check edits of
	/// one parent with the same RadioGroupIndex (0 or more) act as radio buttons.</summary>
	public class CheckEdit : CheckBox, IDXEdit
	{
		readonly RepositoryItemCheckEdit _Properties = new RepositoryItemCheckEdit();
		CheckState _LastState;
		string _ToolTip;

		public CheckEdit() { _Properties._Owner = this; }
		public RepositoryItemCheckEdit Properties { get { return _Properties; } }
		public object EditValue
		{
			get { return CheckState.Indeterminate == CheckState ? null : (object)(CheckState.Checked == CheckState); }
			set
			{
				if (null == value || DBNull.Value == value) CheckState = _Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
				else Checked = Convert.ToBoolean(value);
			}
		}
		public event EventHandler EditValueChanged;
		public string ToolTip { get { return _ToolTip; } set { _ToolTip = value; EditHelper.SetToolTip(this, value); } }
		bool InRadioGroup { get { return _Properties.RadioGroupIndex >= 0; } }

		// Mono raises only one of CheckedChanged / CheckStateChanged for a change: both lead here, once per state.
		protected override void OnCheckedChanged(EventArgs e) { base.OnCheckedChanged(e); StateChanged(); }
		protected override void OnCheckStateChanged(EventArgs e) { base.OnCheckStateChanged(e); StateChanged(); }
		void StateChanged()
		{
			if (CheckState == _LastState) return;
			_LastState = CheckState;
			UncheckGroup();
			EditHelper.Raise(EditValueChanged, this);
		}
		void UncheckGroup()
		{
			if (InRadioGroup && Checked && null != Parent)
			{
				foreach (Control c in Parent.Controls)
				{
					CheckEdit other = c as CheckEdit;
					if (null != other && other != this && other._Properties.RadioGroupIndex == _Properties.RadioGroupIndex) other.Checked = false;
				}
			}
		}
		protected override void OnClick(EventArgs e)
		{
			// In a radio group a click only ever checks.
			if (InRadioGroup && !Checked) Checked = true;
			base.OnClick(e);
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			if (CheckStyles.Radio != _Properties.CheckStyle) { base.OnPaint(e); return; }
			int iSize = 13;
			ButtonState state = (Checked ? ButtonState.Checked : ButtonState.Normal) | (Enabled ? 0 : ButtonState.Inactive);
			ControlPaint.DrawRadioButton(e.Graphics, new Rectangle(0, (Height - iSize) / 2, iSize, iSize), state);
			TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(iSize + 3, 0, Width - iSize - 3, Height),
				Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, new Rectangle(iSize + 1, 1, Width - iSize - 2, Height - 2));
		}
		void IDXEdit.OnPropertiesChanged()
		{
			Text = _Properties.Caption;
			AutoSize = _Properties.AutoWidth;
			ThreeState = _Properties.AllowGrayed;
			AutoCheck = !InRadioGroup;
			_Properties.Appearance.ApplyTo(this);
			Invalidate();
		}
	}

	/// <summary>Radio buttons for Properties.Items laid out in Columns; EditValue is the Value of the selected item.</summary>
	public class RadioGroup : Panel, IDXEdit, ISupportInitialize
	{
		readonly RepositoryItemRadioGroup _Properties = new RepositoryItemRadioGroup();
		object _EditValue;
		int _SelectedIndex = -1;

		public RadioGroup() { _Properties._Owner = this; BorderStyle = BorderStyle.FixedSingle; }
		public RepositoryItemRadioGroup Properties { get { return _Properties; } }
		public event EventHandler SelectedIndexChanged;
		public event EventHandler EditValueChanged;
		public void BeginInit() { }
		public void EndInit() { }

		public int SelectedIndex
		{
			get { return _SelectedIndex; }
			set { SetEditValue(value >= 0 && value < _Properties.Items.Count ? _Properties.Items[value].Value : null); }
		}
		public object EditValue { get { return _EditValue; } set { SetEditValue(value); } }

		void SetEditValue(object pValue)
		{
			bool bValueChanged = !object.Equals(_EditValue, pValue);
			_EditValue = pValue;
			int iOld = _SelectedIndex;
			_SelectedIndex = -1;
			for (int i = 0; i < _Properties.Items.Count; i++) if (object.Equals(_Properties.Items[i].Value, pValue)) { _SelectedIndex = i; break; }
			for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = (i == _SelectedIndex);
			if (iOld != _SelectedIndex) EditHelper.Raise(SelectedIndexChanged, this);
			if (bValueChanged) EditHelper.Raise(EditValueChanged, this);
		}
		void IDXEdit.OnPropertiesChanged()
		{
			SuspendLayout();
			while (Controls.Count > _Properties.Items.Count) Controls[Controls.Count - 1].Dispose();
			for (int i = 0; i < _Properties.Items.Count; i++)
			{
				if (i >= Controls.Count)
				{
					RadioButton rb = new RadioButton { AutoCheck = false, Tag = i };
					rb.Click += (s, e) => { if (Enabled) SelectedIndex = (int)((Control)s).Tag; };
					Controls.Add(rb);
				}
				RadioButton btn = (RadioButton)Controls[i];
				btn.Text = _Properties.Items[i].Description;
				btn.Enabled = _Properties.Items[i].Enabled;
			}
			BorderStyle = BorderStyles.NoBorder == _Properties.BorderStyle ? BorderStyle.None : BorderStyle.FixedSingle;
			_Properties.Appearance.ApplyTo(this);
			ResumeLayout(false);
			SetEditValue(_EditValue);
			PerformLayout();
		}
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int n = Controls.Count;
			if (0 == n) return;
			int iCols = Math.Max(1, Math.Min(n, _Properties.Columns));
			int iRows = (n + iCols - 1) / iCols;
			Rectangle rc = ClientRectangle;
			rc.Inflate(-2, 0);
			for (int i = 0; i < n; i++)
			{
				int iCol = i % iCols, iRow = i / iCols;
				Controls[i].Bounds = new Rectangle(rc.Left + rc.Width * iCol / iCols, rc.Top + rc.Height * iRow / iRows, rc.Width / iCols, rc.Height / iRows);
			}
		}
	}

	/// <summary>
	/// This picker always holds a date, so EditValue never reads null, and setting null or DBNull
	/// keeps the old date. A DevExpress DateEdit takes null and shows an empty editor.
	/// </summary>
	public class DateEdit : DateTimePicker, IDXEdit
	{
		readonly RepositoryItemDateEdit _Properties = new RepositoryItemDateEdit();
		public DateEdit() { _Properties._Owner = this; Format = DateTimePickerFormat.Short; }
		public RepositoryItemDateEdit Properties { get { return _Properties; } }
		public System.DateTime DateTime { get { return Value; } set { Value = value; } }
		/// <summary>A DateTime; null leaves the shown date as it is.</summary>
		public object EditValue { get { return Value; } set { if (null != value && DBNull.Value != value) Value = Convert.ToDateTime(value); } }
		public event EventHandler DateTimeChanged;
		public event EventHandler EditValueChanged;
		protected override void OnValueChanged(EventArgs e)
		{
			base.OnValueChanged(e);
			EditHelper.Raise(DateTimeChanged, this);
			EditHelper.Raise(EditValueChanged, this);
		}
		/// <summary>
		/// The body is empty, so ReadOnly, Appearance and the other Properties settings have no
		/// effect on this picker. A DevExpress DateEdit blocks editing when Properties.ReadOnly is
		/// set.
		/// </summary>
		void IDXEdit.OnPropertiesChanged() { }
	}

	/// <summary>A button showing the colour; a click opens a ColorDialog. EditValue is an int (ARGB) when
	/// StoreColorAsInteger, else a Color.</summary>
	public class ColorEdit : Button, IDXEdit
	{
		readonly RepositoryItemColorEdit _Properties = new RepositoryItemColorEdit();
		Color _Color = Color.Empty;
		public ColorEdit() { _Properties._Owner = this; TextAlign = ContentAlignment.MiddleRight; }
		public RepositoryItemColorEdit Properties { get { return _Properties; } }
		public object EditValue
		{
			get { return _Properties.StoreColorAsInteger ? (object)_Color.ToArgb() : _Color; }
			set
			{
				Color c = null == value || DBNull.Value == value ? Color.Empty : value is Color ? (Color)value : Color.FromArgb(Convert.ToInt32(value));
				if (c.ToArgb() == _Color.ToArgb() && c.IsEmpty == _Color.IsEmpty) return;
				_Color = c;
				Invalidate();
				EditHelper.Raise(EditValueChanged, this);
			}
		}
		public event EventHandler EditValueChanged;
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			using (ColorDialog dlg = new ColorDialog { Color = _Color, FullOpen = true })
			{
				if (DialogResult.OK == dlg.ShowDialog(FindForm())) EditValue = dlg.Color;
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle rc = new Rectangle(4, 4, Math.Max(4, Height - 8) * 2, Math.Max(4, Height - 8));
			using (SolidBrush b = new SolidBrush(_Color.IsEmpty ? BackColor : Color.FromArgb(255, _Color)))
				e.Graphics.FillRectangle(b, rc);
			e.Graphics.DrawRectangle(SystemPens.ControlDark, rc);
			TextRenderer.DrawText(e.Graphics, _Color.IsEmpty ? "" : "#" + (_Color.ToArgb() & 0xFFFFFF).ToString("X6"), Font,
				new Rectangle(rc.Right + 4, 0, Width - rc.Right - 8, Height), Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter);
		}
		/// <summary>
		/// Only a repaint follows a settings change. Properties.ReadOnly is ignored, so a click
		/// still opens the dialog and can change the colour. A read-only DevExpress ColorEdit does
		/// not let the user change its value.
		/// </summary>
		void IDXEdit.OnPropertiesChanged() { Invalidate(); }
	}

	/// <summary>A LinkLabel showing EditValue (a URL); a click opens it.</summary>
	public class HyperLinkEdit : LinkLabel, IDXEdit
	{
		readonly RepositoryItemHyperLinkEdit _Properties = new RepositoryItemHyperLinkEdit();
		public HyperLinkEdit() { _Properties._Owner = this; AutoSize = false; }
		public RepositoryItemHyperLinkEdit Properties { get { return _Properties; } }
		public object EditValue { get { return Text; } set { Text = null == value ? "" : value.ToString(); } }
		protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
		{
			base.OnLinkClicked(e);
			if (Text.Length == 0) return;
			try { Process.Start(Text); }
			catch (Exception ex) { MessageBox.Show(FindForm(), string.Format("Unable to open {0}:\n{1}", Text, ex.Message), Text); }
		}
		void IDXEdit.OnPropertiesChanged() { _Properties.Appearance.ApplyTo(this); }
	}

	public class PictureEdit : PictureBox, IDXEdit
	{
		readonly RepositoryItemPictureEdit _Properties = new RepositoryItemPictureEdit();
		public PictureEdit() { _Properties._Owner = this; SizeMode = PictureBoxSizeMode.Zoom; }
		public RepositoryItemPictureEdit Properties { get { return _Properties; } }
		public object EditValue { get { return Image; } set { Image = value as Image; } }
		void IDXEdit.OnPropertiesChanged()
		{
			switch (_Properties.SizeMode)
			{
				case PictureSizeMode.Clip: SizeMode = PictureBoxSizeMode.Normal; break;
				case PictureSizeMode.Stretch: SizeMode = PictureBoxSizeMode.StretchImage; break;
				// Squeeze falls to Zoom here, so a small image is enlarged to fill the box.
				// DevExpress Squeeze shows an image that fits at its actual size and only shrinks
				// larger ones.
				default: SizeMode = PictureBoxSizeMode.Zoom; break;
			}
			_Properties.Appearance.ApplyTo(this);
		}
	}

	/// <summary>A ProgressBar; Position and EditValue (an int) are its value, kept in range.</summary>
	public class ProgressBarControl : ProgressBar, IDXEdit
	{
		readonly RepositoryItemProgressBar _Properties = new RepositoryItemProgressBar();
		public ProgressBarControl() { _Properties._Owner = this; }
		public RepositoryItemProgressBar Properties { get { return _Properties; } }
		public int Position { get { return Value; } set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
		public object EditValue { get { return Value; } set { Position = null == value ? Minimum : Convert.ToInt32(value); } }
		void IDXEdit.OnPropertiesChanged()
		{
			Minimum = Math.Min(_Properties.Minimum, _Properties.Maximum);
			Maximum = _Properties.Maximum;
			Step = _Properties.Step;
		}
	}

	/// <summary>A Label that sizes itself to its text; AutoSizeMode Vertical wraps the text in its width.</summary>
	public class LabelControl : Label
	{
		readonly AppearanceObject _Appearance = new AppearanceObject();
		LabelAutoSizeMode _AutoSizeMode;
		public LabelControl() { AutoSize = true; _Appearance._Changed = ApplyAppearance; }
		public AppearanceObject Appearance { get { return _Appearance; } }
		public LabelAutoSizeMode AutoSizeMode { get { return _AutoSizeMode; } set { _AutoSizeMode = value; AutoSize = LabelAutoSizeMode.Default == value || LabelAutoSizeMode.Horizontal == value; } }
		void ApplyAppearance()
		{
			_Appearance.ApplyTo(this);
			if (_Appearance.Options.UseTextOptions || HorzAlignment.Default != _Appearance.TextOptions.HAlignment || VertAlignment.Default != _Appearance.TextOptions.VAlignment)
				TextAlign = _Appearance.Alignment;
		}
	}

	public class SimpleButton : Button
	{
		readonly AppearanceObject _Appearance = new AppearanceObject();
		ImageLocation _ImageLocation;
		BorderStyles _ButtonStyle;
		string _ToolTip;
		public SimpleButton() { _Appearance._Changed = () => _Appearance.ApplyTo(this); }
		public AppearanceObject Appearance { get { return _Appearance; } }
		/// <summary>Kept apart from Button.ImageIndex, which would drop the Image (no ImageList is ever set).</summary>
		public new int ImageIndex { get; set; } = -1;
		public ImageLocation ImageLocation
		{
			get { return _ImageLocation; }
			set
			{
				_ImageLocation = value;
				TextImageRelation = ImageLocation.TopCenter == value ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
			}
		}
		public BorderStyles ButtonStyle
		{
			get { return _ButtonStyle; }
			set { _ButtonStyle = value; FlatStyle = BorderStyles.Flat == value || BorderStyles.NoBorder == value ? FlatStyle.Flat : FlatStyle.Standard; }
		}
		public string ToolTip { get { return _ToolTip; } set { _ToolTip = value; EditHelper.SetToolTip(this, value); } }
		protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (!_Appearance.BackColor.IsEmpty) UseVisualStyleBackColor = false; }
	}

	public class GroupControl : GroupBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		readonly AppearanceObject _Appearance = new AppearanceObject();
		readonly DevExpress.LookAndFeel.UserLookAndFeel _LookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();
		BorderStyles _BorderStyle;
		public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; _Appearance._Changed = () => _Appearance.ApplyTo(this); }
		public AppearanceObject Appearance { get { return _Appearance; } }
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return _LookAndFeel; } }
		public new BorderStyles BorderStyle
		{
			get { return _BorderStyle; }
			set { _BorderStyle = value; base.BorderStyle = BorderStyles.NoBorder == value ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class SplitterControl : Splitter { }

	/// <summary>A CheckedListBox whose Items are CheckedListBoxItem objects.</summary>
	public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
	{
		readonly CheckedListBoxItemCollection _Items;
		public CheckedListBoxControl() { _Items = new CheckedListBoxItemCollection(this); CheckOnClick = true; }
		public new CheckedListBoxItemCollection Items { get { return _Items; } }
		protected override void OnItemCheck(ItemCheckEventArgs ice)
		{
			CheckedListBoxItem item = base.Items[ice.Index] as CheckedListBoxItem;
			if (null != item) item.SetFromList(ice.NewValue);
			base.OnItemCheck(ice);
		}
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraEditors.Popup
{
	/// <summary>The drop-down list of a ComboBoxEdit as its Popup handler sees it. The list itself is the
	/// ComboBox's own, which scrolls to the selected item when it opens.</summary>
	public class PopupListBoxForm
	{
		readonly PopupListBox _ListBox = new PopupListBox();
		public PopupListBox ListBox { get { return _ListBox; } }
	}

	public class PopupListBox
	{
		/// <summary>
		/// Setting TopIndex here only stores the number; it scrolls nothing. On the DevExpress
		/// popup list it sets the first visible item.
		/// </summary>
		public int TopIndex { get; set; }
	}
}
