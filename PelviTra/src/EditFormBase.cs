/*
 * Base of the item edit dialogs. Init keeps the item and copies it into the editors through
 * UpdateData(false), which subclasses override with DX_* calls, one per editor. Save first checks
 * Validate (the validator's rules unless overridden), then copies the editors back with
 * UpdateData(true), calls Save and closes with OK; while the data does not validate the dialog
 * stays open. The base Save keeps nothing itself: the caller stores the item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using NorroVio;

namespace PelviTra
{
    public class EditFormBase : XtraForm
    {
        protected DataEditableItem _DataItem;
        protected DXValidationProvider dxValidator;
        protected SimpleButton cmdSave;
        protected SimpleButton cmdCancel;

        /// <summary>
        /// The browser the item was opened from, refreshed once the item is saved; may be null.
        /// </summary>
        public DataBrowserEx Browser;

        public EditFormBase()
        {
            dxValidator = new DXValidationProvider();
            cmdSave = new SimpleButton();
            cmdCancel = new SimpleButton();
            SuspendLayout();
            cmdSave.Name = "cmdSave";
            cmdSave.Size = new Size(75, 23);
            cmdSave.Text = "Save";
            cmdSave.Click += new EventHandler(cmdSave_Click);
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.Text = "Cancel";
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdCancel;
            Controls.Add(cmdSave);
            Controls.Add(cmdCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            HelpRequested += new HelpEventHandler(EditFormBase_HelpRequested);
            ResumeLayout(false);
        }

        public DataEditableItem DataItem
        {
            get { return _DataItem; }
        }

        /// <summary>
        /// Help file opened by F1; none when empty.
        /// </summary>
        public virtual string HelpFile
        {
            get { return ""; }
        }

        public virtual void Init(DataEditableItem pItem)
        {
            _DataItem = pItem;
            UpdateData(false);
        }

        public virtual void UpdateData(bool bSave)
        {
        }

        protected virtual bool Validate()
        {
            return dxValidator.Validate();
        }

        public virtual void Save()
        {
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // A Save button with its own DialogResult would close the dialog even when invalid.
            if (Validate())
            {
                UpdateData(true);
                Save();
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.None;
            }
        }

        private void EditFormBase_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (HelpFile.Length > 0)
            {
                Help.ShowHelp(this, HelpFile);
                hlpevent.Handled = true;
            }
        }

        #region Property exchange with _DataItem
        protected void DX_StringTextEdit(bool bSave, TextEdit pTextEdit, string pPropertyName)
        {
            DXPropertyExchange.DX_StringTextEdit(bSave, pTextEdit, pPropertyName, _DataItem);
        }

        protected void DX_IntTextEdit(bool bSave, TextEdit pTextEdit, string pPropertyName)
        {
            DXPropertyExchange.DX_IntTextEdit(bSave, pTextEdit, pPropertyName, _DataItem);
        }

        protected void DX_IntDropdown(bool bSave, ComboBoxEdit pComboBox, string pPropertyName)
        {
            DXPropertyExchange.DX_IntDropdown(bSave, pComboBox, pPropertyName, _DataItem);
        }

        protected void DX_StringDropdown(bool bSave, ComboBoxEdit pComboBox, string pPropertyName)
        {
            DXPropertyExchange.DX_StringDropdown(bSave, pComboBox, pPropertyName, _DataItem);
        }

        protected void DX_BoolCheckbox(bool bSave, CheckEdit pCheckBox, string pPropertyName)
        {
            DXPropertyExchange.DX_BoolCheckbox(bSave, pCheckBox, pPropertyName, _DataItem);
        }

        protected void DX_IntSpinEdit(bool bSave, SpinEdit pSpinEdit, string pPropertyName)
        {
            DXPropertyExchange.DX_IntSpinEdit(bSave, pSpinEdit, pPropertyName, _DataItem);
        }

        protected void DX_IntRadioGroup(bool bSave, RadioGroup pRadioGroup, string pPropertyName)
        {
            DXPropertyExchange.DX_IntRadioGroup(bSave, pRadioGroup, pPropertyName, _DataItem);
        }

        protected void DX_TimeDropdown(bool bSave, SpinEdit pSpinEdit, ComboBoxEdit pUnits, string pPropertyName)
        {
            DXPropertyExchange.DX_TimeDropdown(bSave, pSpinEdit, pUnits, pPropertyName, _DataItem);
        }
        #endregion
    }
}
