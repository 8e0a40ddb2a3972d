/*
 * Treats a list of resources as one object that is edited together. Any named property is read
 * from the first entry or written to every entry through reflection. The DX_ methods bind
 * DevExpress editors to a property. Each is called once with pSave false to load the control, and
 * later with pSave true on the same control to write back. When the entries differ, the control
 * shows a placeholder, and a save skips the property while that placeholder is still in place.
 * Members that read this[0] need a non-empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using OverseerLib;
using PelviTra;

namespace Overseer
{
    public class MultiSelectResourceList : List<Resource>
    {
        public OverseerLib.ResourceType ResourceType
        {
            // Reads only the first entry, so it throws on an empty list and hides any mix of
            // types; check SingleResourceType for that.
            get { return this[0].Type; }
        }

        //some resources can have multiple reserved types (ie, Scheduler). However, they are still "single-select" because we still
        //display them as a single resource
        public bool SingleResourceType
        {
            get { return !IsPropertyMultiValue("Type"); }
        }

        /// <summary>
        /// Merges the dependency entries of all resources. Entries keep the order in which they
        /// first appear, and the first entry seen for each ID wins.
        /// </summary>
        public List<ResourceEntry> GetDependencies()
        {
            List<ResourceEntry> aRetVal = new List<ResourceEntry>();

            foreach (Resource r in this)
            {
                foreach (ResourceEntry re in r.GetDependentResourceEntries())
                {
                    if (!aRetVal.Exists(delegate(ResourceEntry fre) { return fre.ID == re.ID; })) { aRetVal.Add(re); }
                }
            }
            return aRetVal;
        }

        public void SaveDependencies(List<ResourceEntry> pDependencies)
        {
            // Every resource receives the same list, so after a save all entries share one
            // dependency set.
            foreach (Resource r in this) { r.UpdateDependencies(pDependencies); }
        }

        /// <summary>
        /// The property must be a public instance property on each runtime type, or pi is null.
        /// Values are compared with Equals, so 3, 3, 5 gives {3, 5} and returns true. An empty or
        /// single-entry list returns false.
        /// </summary>
        public bool IsPropertyMultiValue(string pPropertyName)
        {
            List<Object> aValues = new List<Object>();

            foreach (Resource r in this)
            {
                System.Type type = r.GetType();
                PropertyInfo pi = type.GetProperty(pPropertyName);
                Object aValue = pi.GetValue(r, null);

                if (!aValues.Contains(aValue)) { aValues.Add(aValue); }
            }

            return (aValues.Count > 1);
        }

        /// <summary>
        /// Returns the first entry's value only; the DX_ loaders call this after
        /// IsPropertyMultiValue has returned false.
        /// </summary>
        public Object GetPropertyValue(string pPropertyName)
        {
            System.Type type = this[0].GetType();
            PropertyInfo pi = type.GetProperty(pPropertyName);
            return pi.GetValue(this[0], null);
        }

        public void SetPropertyValue(string pPropertyName, Object value)
        {
            // Each entry's type is looked up separately, so entries of different subclasses can
            // all be set.
            foreach (Resource r in this)
            {
                System.Type type = r.GetType();
                PropertyInfo pi = type.GetProperty(pPropertyName);
                pi.SetValue(r, value, null);
            }
        }

        public void DX_StringTextEditMultiSelect(Boolean pSave, DevExpress.XtraEditors.TextEdit pTextBox, String pPropertyName)
        {
            if (pSave)
            {
                // Text that still equals the placeholder is not saved, and that includes text the
                // user typed to match it exactly.
                if ("<<Multiple Values>>" != pTextBox.Text) { SetPropertyValue(pPropertyName, pTextBox.Text); }
            }
            else
            {
                if (IsPropertyMultiValue(pPropertyName)) { pTextBox.Text = "<<Multiple Values>>"; }
                else { pTextBox.Text = ((String)GetPropertyValue(pPropertyName)); }
            }
        }

        public void DX_BoolCheckboxMultiSelect(Boolean pSave, DevExpress.XtraEditors.CheckEdit pCheckBox, String pPropertyName)
        {
            if (pSave)
            {
                if (pCheckBox.CheckState != System.Windows.Forms.CheckState.Indeterminate) { SetPropertyValue(pPropertyName, pCheckBox.Checked); }
            }
            else
            {
                // AllowGrayed must be on before the control can hold Indeterminate; when the user
                // clicks, the box leaves that state and the save then writes the new value.
                if (IsPropertyMultiValue(pPropertyName)) { pCheckBox.Properties.AllowGrayed = true; pCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate; }
                else { pCheckBox.Checked = ((Boolean)GetPropertyValue(pPropertyName)); }
            }
        }

        public void DX_IntDropdownMultiSelect(Boolean pSave, DevExpress.XtraEditors.ComboBoxEdit pComboBox, String pPropertyName)
        {
            if (pSave)
            {
                if (null != pComboBox.SelectedItem)
                {
                    int aValue = ((DropdownItem)pComboBox.SelectedItem).Value;
                    // -1 is the value of the placeholder item that the load branch adds.
                    if (-1 != aValue) { SetPropertyValue(pPropertyName, aValue); }
                }
            }
            else
            {
                if (IsPropertyMultiValue(pPropertyName))
                {
                    DropdownItem aItem = new DropdownItem("<<Multiple Values>>", -1);
                    // This check keeps repeated loads from adding a second placeholder, provided
                    // the items compare as equal.
                    if (!pComboBox.Properties.Items.Contains(aItem)) { pComboBox.Properties.Items.Add(aItem); }
                    pComboBox.SelectedItem = aItem;
                }
                else { pComboBox.SelectedIndex = pComboBox.Properties.Items.IndexOf(new DropdownItem("", ((int)GetPropertyValue(pPropertyName)))); }
            }
        }

        public void DX_StringDropdownMultiSelect(Boolean pSave, DevExpress.XtraEditors.ComboBoxEdit pComboBox, String pPropertyName, Boolean pShort)
        {
            if (pSave)
            {
                if (null != pComboBox.SelectedItem)
                {
                    String aValue = ((DropdownStringItem)pComboBox.SelectedItem).Value;
                    // An empty Value marks the placeholder item, so nothing is written while it is
                    // selected.
                    if (aValue.Length > 0) { SetPropertyValue(pPropertyName, aValue); }
                }
            }
            else
            {
                if (IsPropertyMultiValue(pPropertyName))
                {
                    // pShort picks "..." for narrow combos.
                    DropdownStringItem aItem = new DropdownStringItem(pShort ? "..." : "<<Multiple Values>>", "");
                    if (!pComboBox.Properties.Items.Contains(aItem)) { pComboBox.Properties.Items.Add(aItem); }
                    pComboBox.SelectedItem = aItem;
                }
                else { pComboBox.SelectedIndex = pComboBox.Properties.Items.IndexOf(new DropdownStringItem("", ((String)GetPropertyValue(pPropertyName)))); }
            }
        }

        public void DX_IntSpinEditMultiSelect(Boolean pSave, SpinEdit pSpinEdit, String pPropertyName)
        {
            if (pSave)
            {
                // Tag true means the spin still shows the placeholder. A null Tag means the
                // control was never loaded in multi-value mode, so it is always saved.
                if (null == pSpinEdit.Tag || !((Boolean)pSpinEdit.Tag)) { SetPropertyValue(pPropertyName, Convert.ToInt32(pSpinEdit.EditValue)); }
            }
            else
            {
                if (IsPropertyMultiValue(pPropertyName))
                {
                    // The handlers are removed before they are added, so repeated loads don't
                    // stack them. EditValue is set before EditValueChanged is hooked, so this load
                    // doesn't clear the flag.
                    pSpinEdit.EditValueChanged -= pSpinEdit_EditValueChanged;
                    pSpinEdit.CustomDisplayText -= pSpinEdit_CustomDisplayText;
                    pSpinEdit.CustomDisplayText += pSpinEdit_CustomDisplayText;
                    pSpinEdit.EditValue = ((int)GetPropertyValue(pPropertyName));
                    pSpinEdit.EditValueChanged += pSpinEdit_EditValueChanged;
                    pSpinEdit.Tag = true;
                }
                else { pSpinEdit.EditValue = ((int)GetPropertyValue(pPropertyName)); }
            }
        }

        /// <summary>
        /// On the first user edit, both handlers are unhooked and Tag is cleared. The real value is
        /// then shown and will be saved.
        /// </summary>
        protected void pSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            ((SpinEdit)sender).EditValueChanged -= pSpinEdit_EditValueChanged;
            ((SpinEdit)sender).CustomDisplayText -= pSpinEdit_CustomDisplayText;
            ((SpinEdit)sender).Tag = false;
        }

        protected void pSpinEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Masks the first entry's value, which was loaded only to give the spin a starting
            // number.
            e.DisplayText = "...";
        }
    }
}
