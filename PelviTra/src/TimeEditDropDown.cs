/*
 * Combines a time editor with a hidden list of quarter-hour times laid over it, so a time can be
 * typed, spun or picked. Pressing the editor's dropdown button preselects the latest list entry at
 * or before the current time, shows the list and opens it. Picking an entry writes its time of day
 * back into the editor; closing hides the list and returns focus. The _bSettingSelection flag
 * keeps that preselection from being written back.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using NorroVio;
using DevExpress.XtraEditors.Popup;

namespace PelviTra {
    public partial class TimeEditDropdown : XtraUserControl {
        private class TimeSelection {
            public String Caption;
            public DateTime tValue;

            public TimeSelection( String pCaption, DateTime pValue) {
                Caption = pCaption;
                tValue = pValue;
            }

            public override string ToString() { return Caption; }
        }

        /// <summary>
        /// DateTime.MinValue stands for an empty editor in both directions.
        /// </summary>
        public DateTime Time {
            get { return (teTimeEdit.EditValue != null ? teTimeEdit.Time : DateTime.MinValue); }
            set { if (DateTime.MinValue == value) teTimeEdit.EditValue = null; else teTimeEdit.Time = value; }
        }

        public event EventHandler TimeChanged;

        private bool _b24Hour = false;
        /// <summary>
        /// Setting this rebuilds the list and the mask, so captions and typed input follow the same
        /// clock format.
        /// </summary>
        public bool b24Hour { get { return _b24Hour; } set { _b24Hour = value; UpdateFor12or24HourClock(); } }

        public TimeEditDropdown() {
            InitializeComponent();

            UpdateFor12or24HourClock();
        }

        private void UpdateFor12or24HourClock() {

            ddlDropdown.Properties.Items.Clear();
            // Steps from midnight in 15-minute increments until the day rolls over to 2, giving 96
            // entries from 00:00 to 23:45.
            for (DateTime dt = new DateTime(1, 1, 1, 0, 0, 0);
                dt.Day < 2; dt = dt.AddMinutes(15)) {
                ddlDropdown.Properties.Items.Add(new TimeSelection(dt.ToString( b24Hour ? "HH:mm" : "t"), dt));
            }

            teTimeEdit.Properties.EditMask = b24Hour ? "HH:mm" : "t";
        }

        private bool _bSettingSelection = false;

        private void ShowPopup() {
            DateTime tm = Utils.CombineDateAndTime(new DateTime(1, 1, 1), teTimeEdit.Time, false);

            // The scan keeps the last entry not later than tm, so 10:07 selects 10:00. Starting
            // from the first entry (00:00) guarantees a match.
            TimeSelection t = (TimeSelection)ddlDropdown.Properties.Items[0];
            foreach (TimeSelection ddlItem in ddlDropdown.Properties.Items) {
                if (ddlItem.tValue > tm) break;
                t = ddlItem;
            }

            // While the flag is set, SelectedIndexChanged ignores the change, so the rounded entry
            // never replaces the editor's exact time.
            _bSettingSelection = true;
            try {
                ddlDropdown.SelectedItem = t;
            } finally {
                _bSettingSelection = false;
            }
            ddlDropdown.Visible = true;
            ddlDropdown.Focus();
            ddlDropdown.ShowPopup();
        }

        private void teTimeEdit_ButtonPressed(object sender, ButtonPressedEventArgs e) {
            if (e.Button.Kind == ButtonPredefines.DropDown) {
                ShowPopup();
            }
        }

        private void ddlDropdown_SelectedIndexChanged(object sender, EventArgs e) {
            if (!_bSettingSelection && ddlDropdown.SelectedIndex > -1) {
                teTimeEdit.Time = Utils.CombineDateAndTime(teTimeEdit.Time,
                    ((TimeSelection)ddlDropdown.SelectedItem).tValue, false);
                teTimeEdit.SelectAll();
            }
        }

        private void teTimeEdit_KeyPress(object sender, KeyPressEventArgs e) {
            ddlDropdown.ClosePopup();
        }

        private void teTimeEdit_Spin(object sender, SpinEventArgs e) {
            ddlDropdown.ClosePopup();
            // When more than two characters are selected, this steps the whole time by five
            // minutes and marks the event handled so the default spin does not also run.
            if (teTimeEdit.SelectionLength > 2) { //SpinEdit is trying to do weird things
                if (e.IsSpinUp) teTimeEdit.Time = teTimeEdit.Time.AddMinutes(5);
                else teTimeEdit.Time = teTimeEdit.Time.AddMinutes(-5);
                teTimeEdit.SelectAll();
                e.Handled = true;
            }
        }

        private void teTimeEdit_Leave(object sender, EventArgs e) {
            ddlDropdown.ClosePopup();
        }

        private void ddlDropdown_CloseUp(object sender, CloseUpEventArgs e) {
            ddlDropdown.Visible = false;
            teTimeEdit.Focus();
        }

        private void teTimeEdit_Enter(object sender, EventArgs e) {
            teTimeEdit.SelectAll();
        }

        private void teTimeEdit_EditValueChanged(object sender, EventArgs e) {
            // Forwards the inner editor as sender, not this control.
            if (TimeChanged != null) TimeChanged(sender, e);
        }

        private void ddlDropdown_Popup(object sender, EventArgs e) {
            PopupListBoxForm lbf = (PopupListBoxForm)((DevExpress.Utils.Win.IPopupControl)sender).PopupWindow;
            // Scrolls so the selected entry sits mid-list: with 7 rows and index 40, the top row
            // is 37.
            lbf.ListBox.TopIndex = ddlDropdown.SelectedIndex - (ddlDropdown.Properties.DropDownRows / 2);
        }

    }
}
