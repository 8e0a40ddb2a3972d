// Stand-in for DevExpress XtraEditors.DXErrorProvider (not the vendor's code): validation rules per control,
// checked on Validate() against the editor's EditValue (or Text), with failures shown by an ErrorProvider.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.DXErrorProvider
{
	/// <summary>
	/// Keeps one rule per control, in the order controls were first given one. Validate() runs each
	/// rule on the control's EditValue (or Text for other controls), sets or clears a WinForms
	/// ErrorProvider message, and records failures for GetInvalidControls().
	/// </summary>
	public enum ConditionOperator { None, Equals, NotEquals, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, BeginsWith, EndsWith, Contains, NotContains, Like, NotLike, IsBlank, IsNotBlank, AnyOf, NotAnyOf }

	public abstract class ValidationRule
	{
		public string ErrorText { get; set; }
		public abstract bool Validate(Control pControl, object pValue);
	}

	public class ConditionValidationRule : ValidationRule
	{
		public ConditionValidationRule() { }
		public ConditionValidationRule(string pName, ConditionOperator pOperator) { Name = pName; ConditionOperator = pOperator; }
		public string Name { get; set; }
		public ConditionOperator ConditionOperator { get; set; }
		public object Value1 { get; set; }
		public object Value2 { get; set; }

		static bool IsBlank(object pValue) { return null == pValue || DBNull.Value == pValue || string.IsNullOrWhiteSpace(pValue.ToString()); }

		/// <summary>Compares numbers as numbers when both sides read as one, else as text.</summary>
		static int Compare(object pA, object pB)
		{
			decimal a, b;
			if (decimal.TryParse(Convert.ToString(pA, CultureInfo.CurrentCulture), NumberStyles.Any, CultureInfo.CurrentCulture, out a)
				&& decimal.TryParse(Convert.ToString(pB, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out b))
				return a.CompareTo(b);
			return string.Compare(Convert.ToString(pA), Convert.ToString(pB), StringComparison.CurrentCulture);
		}

		public override bool Validate(Control pControl, object pValue)
		{
			string s = Convert.ToString(pValue) ?? "";
			string s1 = Convert.ToString(Value1) ?? "";
			switch (ConditionOperator)
			{
				case ConditionOperator.IsBlank: return IsBlank(pValue);
				case ConditionOperator.IsNotBlank: return !IsBlank(pValue);
				case ConditionOperator.Equals: return 0 == Compare(pValue, Value1);
				case ConditionOperator.NotEquals: return 0 != Compare(pValue, Value1);
				case ConditionOperator.Greater: return Compare(pValue, Value1) > 0;
				case ConditionOperator.GreaterOrEqual: return Compare(pValue, Value1) >= 0;
				case ConditionOperator.Less: return Compare(pValue, Value1) < 0;
				case ConditionOperator.LessOrEqual: return Compare(pValue, Value1) <= 0;
				case ConditionOperator.Between: return Compare(pValue, Value1) >= 0 && Compare(pValue, Value2) <= 0;
				case ConditionOperator.NotBetween: return Compare(pValue, Value1) < 0 || Compare(pValue, Value2) > 0;
				case ConditionOperator.BeginsWith: return s.StartsWith(s1, StringComparison.CurrentCultureIgnoreCase);
				case ConditionOperator.EndsWith: return s.EndsWith(s1, StringComparison.CurrentCultureIgnoreCase);
				case ConditionOperator.Contains: return s.IndexOf(s1, StringComparison.CurrentCultureIgnoreCase) >= 0;
				case ConditionOperator.NotContains: return s.IndexOf(s1, StringComparison.CurrentCultureIgnoreCase) < 0;
				// Like, NotLike, AnyOf, NotAnyOf and None end here and accept any value in this
				// stub, while DevExpress does test the first four.
				default: return true;
			}
		}
	}

	/// <summary>Holds a rule per control. Validate() checks them all (hidden controls only when
	/// ValidateHiddenControls), marks the failing ones and remembers them for GetInvalidControls().</summary>
	public class DXValidationProvider : Component, ISupportInitialize
	{
		readonly Dictionary<Control, ValidationRule> _Rules = new Dictionary<Control, ValidationRule>();
		readonly List<Control> _Order = new List<Control>();
		readonly List<Control> _Invalid = new List<Control>();
		readonly ErrorProvider _ErrorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

		public DXValidationProvider() { }
		public DXValidationProvider(IContainer pContainer) { if (null != pContainer) pContainer.Add(this); }
		public bool ValidateHiddenControls { get; set; } = true;
		public void BeginInit() { }
		public void EndInit() { }

		public void SetValidationRule(Control pControl, ValidationRule pRule)
		{
			if (null == pControl) return;
			if (null == pRule) { _Rules.Remove(pControl); _Order.Remove(pControl); _ErrorProvider.SetError(pControl, ""); return; }
			if (!_Rules.ContainsKey(pControl)) _Order.Add(pControl);
			_Rules[pControl] = pRule;
		}
		public ValidationRule GetValidationRule(Control pControl)
		{
			ValidationRule rule;
			return null != pControl && _Rules.TryGetValue(pControl, out rule) ? rule : null;
		}
		public IList<Control> GetInvalidControls() { return _Invalid.AsReadOnly(); }

		public bool Validate()
		{
			_Invalid.Clear();
			bool bValid = true;
			foreach (Control c in _Order) bValid &= Check(c);
			return bValid;
		}
		public bool Validate(Control pControl)
		{
			_Invalid.Remove(pControl);
			return Check(pControl);
		}

		bool Check(Control pControl)
		{
			ValidationRule rule = GetValidationRule(pControl);
			bool bValid = null == rule || (!ValidateHiddenControls && !pControl.Visible) || rule.Validate(pControl, ValueOf(pControl));
			_ErrorProvider.SetError(pControl, bValid ? "" : (rule.ErrorText ?? ""));
			if (!bValid && !_Invalid.Contains(pControl)) _Invalid.Add(pControl);
			return bValid;
		}
		static object ValueOf(Control pControl)
		{
			IDXEdit edit = pControl as IDXEdit;
			return null != edit ? edit.EditValue : pControl.Text;
		}
		protected override void Dispose(bool disposing) { if (disposing) _ErrorProvider.Dispose(); base.Dispose(disposing); }
	}
}
