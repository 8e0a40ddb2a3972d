/*
 * Copies a property of an item into an editor (pSave false) or the editor's value back into the
 * property (pSave true), the property found by name through reflection. Int properties may be
 * enums. Dropdowns hold DropdownItem/DropdownStringItem entries and are matched by value.
 */
using System;
using System.Reflection;
using DevExpress.XtraEditors;

namespace PelviTra
{
    public static class DXPropertyExchange
    {
        /// <summary>
        /// Seconds in one of the time units offered by DX_TimeDropdown, by the unit item's value:
        /// 0 = Seconds, 1 = Minutes, 2 = Hours.
        /// </summary>
        private static readonly int[] _UnitSeconds = { 1, 60, 3600 };

        private static object GetValue(object pItem, string pPropertyName)
        {
            return pItem.GetType().GetProperty(pPropertyName).GetValue(pItem, null);
        }

        private static void SetValue(object pItem, string pPropertyName, object pValue)
        {
            PropertyInfo pi = pItem.GetType().GetProperty(pPropertyName);
            pi.SetValue(pItem, pi.PropertyType.IsEnum ? Enum.ToObject(pi.PropertyType, pValue) : Convert.ChangeType(pValue, pi.PropertyType), null);
        }

        public static void DX_StringTextEdit(bool pSave, TextEdit pTextEdit, string pPropertyName, object pItem)
        {
            if (pSave)
                SetValue(pItem, pPropertyName, pTextEdit.Text);
            else
                pTextEdit.Text = (string)GetValue(pItem, pPropertyName);
        }

        public static void DX_IntTextEdit(bool pSave, TextEdit pTextEdit, string pPropertyName, object pItem)
        {
            int iValue;
            if (pSave)
                SetValue(pItem, pPropertyName, int.TryParse(pTextEdit.Text.Trim(), out iValue) ? iValue : 0);
            else
                pTextEdit.Text = Convert.ToInt32(GetValue(pItem, pPropertyName)).ToString();
        }

        public static void DX_IntDropdown(bool pSave, ComboBoxEdit pComboBox, string pPropertyName, object pItem)
        {
            if (pSave)
            {
                if (null != pComboBox.SelectedItem)
                    SetValue(pItem, pPropertyName, ((DropdownItem)pComboBox.SelectedItem).Value);
            }
            else
                pComboBox.SelectedIndex = pComboBox.Properties.Items.IndexOf(new DropdownItem("", Convert.ToInt32(GetValue(pItem, pPropertyName))));
        }

        public static void DX_StringDropdown(bool pSave, ComboBoxEdit pComboBox, string pPropertyName, object pItem)
        {
            if (pSave)
            {
                if (null != pComboBox.SelectedItem)
                    SetValue(pItem, pPropertyName, ((DropdownStringItem)pComboBox.SelectedItem).Value);
            }
            else
                pComboBox.SelectedIndex = pComboBox.Properties.Items.IndexOf(new DropdownStringItem("", (string)GetValue(pItem, pPropertyName)));
        }

        public static void DX_BoolCheckbox(bool pSave, CheckEdit pCheckBox, string pPropertyName, object pItem)
        {
            if (pSave)
                SetValue(pItem, pPropertyName, pCheckBox.Checked);
            else
                pCheckBox.Checked = (bool)GetValue(pItem, pPropertyName);
        }

        public static void DX_IntSpinEdit(bool pSave, SpinEdit pSpinEdit, string pPropertyName, object pItem)
        {
            if (pSave)
                SetValue(pItem, pPropertyName, Convert.ToInt32(pSpinEdit.EditValue));
            else
                pSpinEdit.EditValue = Convert.ToInt32(GetValue(pItem, pPropertyName));
        }

        /// <summary>
        /// The property holds the value of the selected radio item.
        /// </summary>
        public static void DX_IntRadioGroup(bool pSave, RadioGroup pRadioGroup, string pPropertyName, object pItem)
        {
            if (pSave)
                SetValue(pItem, pPropertyName, Convert.ToInt32(pRadioGroup.EditValue));
            else
                pRadioGroup.EditValue = Convert.ToInt32(GetValue(pItem, pPropertyName));
        }

        /// <summary>
        /// A time kept in seconds, edited as a count and a unit (unit items 0 Seconds, 1 Minutes,
        /// 2 Hours). A unit item of value -1 (e.g. "Failures") counts events instead, and is kept
        /// as the negative count. On load the largest unit that divides the value is shown, e.g.
        /// 7200 as 2 Hours, 90 as 90 Seconds, -3 as 3 of the -1 unit.
        /// </summary>
        public static void DX_TimeDropdown(bool pSave, SpinEdit pSpinEdit, ComboBoxEdit pUnits, string pPropertyName, object pItem)
        {
            if (pSave)
            {
                int iCount = Convert.ToInt32(pSpinEdit.EditValue);
                int iUnit = ((DropdownItem)pUnits.SelectedItem).Value;
                SetValue(pItem, pPropertyName, -1 == iUnit ? -iCount : iCount * _UnitSeconds[iUnit]);
            }
            else
            {
                int iValue = Convert.ToInt32(GetValue(pItem, pPropertyName));
                int iUnit = iValue < 0 ? -1 : 0;
                if (iValue > 0)
                {
                    iUnit = _UnitSeconds.Length - 1;
                    while (iUnit > 0 && 0 != iValue % _UnitSeconds[iUnit])
                        iUnit--;
                }
                pUnits.SelectedIndex = pUnits.Properties.Items.IndexOf(new DropdownItem("", iUnit));
                pSpinEdit.EditValue = -1 == iUnit ? -iValue : iValue / _UnitSeconds[iUnit];
            }
        }
    }
}
