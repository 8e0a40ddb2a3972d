/*
 * Edits the check settings of one HTTP resource or of several at once. The constructor builds the
 * controls, fills the fail-type dropdown from every ResourceHTTP.FailType value (description
 * shown, integer value kept) and selects the first. UpdateData passes the same pSave flag to every
 * field exchange, against either the single resource or the resource list. RefreshButtons shows
 * the tab page that matches the chosen fail type, and it runs on every dropdown change once the
 * panel has loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using OverseerLib;
using NorroVio;
using PelviTra;

namespace Overseer.ResourceSettings
{
    /// <summary>
    /// Like FTPSettings, it depends on the base members _CurrentResource, _CurrentResourceList,
    /// _bForImportOrDiscovery and _strReason. It swaps the fail-type inputs by showing one page of
    /// pfFailIfSettings rather than by toggling the visibility of single controls.
    /// </summary>
    public class HTTPSettings : _ResourceSettingsEx
    {
        /// <summary>
        /// Validated by dxValidationProvider1 with an IsNotBlank rule that reports "URL is
        /// Required" when the box is left empty.
        /// </summary>
        public DevExpress.XtraEditors.TextEdit txtURL;
        public DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Exchanged with the IgnoreSSLWarnings property; its caption limits the setting to https
        /// addresses.
        /// </summary>
        public DevExpress.XtraEditors.CheckEdit chkIgnoreSSLWarnings;
        public DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Its text editor is disabled, so a value can only come from the FailType items added in
        /// the constructor, each carrying the enum's integer value.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit ddlFailIf;
        /// <summary>
        /// Holds the time, text, days and empty pages; RefreshButtons decides which one is visible.
        /// </summary>
        private HiddenTabView pfFailIfSettings;
        /// <summary>
        /// Shared by ResponseContains and ResponseDoesNotContain; the txtResponseText box on it is
        /// exchanged as ResponseText.
        /// </summary>
        private XtraTabPage pgText;
        public DevExpress.XtraEditors.TextEdit txtResponseText;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Listed first in the page collection of pfFailIfSettings, though the designer starts with
        /// pgText selected until RefreshButtons runs.
        /// </summary>
        private XtraTabPage pgTime;
        /// <summary>
        /// Milliseconds according to its mask: an integer from 50 to 300000 in steps of 50,
        /// starting at 500.
        /// </summary>
        public DevExpress.XtraEditors.SpinEdit spnTimeout;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Has no controls; RefreshButtons shows it for every fail type that has no inputs of its
        /// own.
        /// </summary>
        private XtraTabPage pgNothing;
        /// <summary>
        /// Shown for SSLCertificateExpires; the spnDays spinner on it is exchanged as Days.
        /// </summary>
        private XtraTabPage pgDays;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// A whole number of days up to 999, starting at 1.
        /// </summary>
        public DevExpress.XtraEditors.SpinEdit spnDays;
        /// <summary>
        /// Exchanged with the AllowRedirects property in both branches of UpdateData.
        /// </summary>
        public DevExpress.XtraEditors.CheckEdit chkAllowRedirects;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public HTTPSettings()
        {
            // Must run first, because the dropdown filled below is created here.
            InitializeComponent();

            //populate ComboBox with Enums
            foreach (ResourceHTTP.FailType failType in Enum.GetValues(typeof(ResourceHTTP.FailType)))
                ddlFailIf.Properties.Items.Add(new DropdownItem(failType.GetDescription(), (int)failType));

            //Defaults
            ddlFailIf.SelectedIndex = 0;
        }
        #region Properties
        /// <summary>
        /// Returns true, which matches the resource-list branch of UpdateData.
        /// </summary>
        public override bool SupportsMultiSelection
        {
            get { return true; }
        }
        /// <summary>
        /// Returns the http icon from Properties.Resources, read each time the property is
        /// accessed.
        /// </summary>
        public override Icon EditIcon
        {
            get { return Properties.Resources.http; }
        }
        public override string PasswordCaption
        {
            get { return "Password(if required):"; }
        }
        #endregion

        private ResourceHTTP _HTTPResource
        {
            // Casts the base's current resource, so a resource of another type throws
            // InvalidCastException; only the single-resource branch uses it.
            get { return (ResourceHTTP) _CurrentResource; }
        }

        #region Implemented Base Abstract Methods
        public override void UpdateData(bool pSave)
        {
			// A null list means one resource is being edited; otherwise every field is applied
			// across the list.
			if (_CurrentResourceList == null)
			{
				if (_bForImportOrDiscovery)
				{
					// In import or discovery mode the URL box shows _strReason and is locked, and
					// no URL exchange runs in this method.
					txtURL.Text = _strReason;
					txtURL.Properties.ReadOnly =
					true;
				}
				else
				{
					DXPropertyExchange.DX_StringTextEdit(pSave, txtURL, "URL", _HTTPResource);
				}
				// Every field is exchanged whatever the fail type, so values on hidden pages are
				// still read or written, such as ResponseText while HighResponseTime is chosen.
				DXPropertyExchange.DX_BoolCheckbox(pSave, chkAllowRedirects, "AllowRedirects", _HTTPResource);
				DXPropertyExchange.DX_BoolCheckbox(pSave, chkIgnoreSSLWarnings, "IgnoreSSLWarnings", _HTTPResource);
				// FailIf is exchanged as the selected item's integer value, which matches the
				// DropdownItem values built in the constructor.
				DXPropertyExchange.DX_IntDropdown(pSave, ddlFailIf, "FailIf", _HTTPResource);
				DXPropertyExchange.DX_IntSpinEdit(pSave, spnDays, "Days", _HTTPResource);
				// ResponseTimeout goes through the integer spin exchange; spnTimeout has
				// IsFloatValue turned off, so it holds whole milliseconds.
				DXPropertyExchange.DX_IntSpinEdit(pSave, spnTimeout, "ResponseTimeout", _HTTPResource);
				DXPropertyExchange.DX_StringTextEdit(pSave, txtResponseText, "ResponseText", _HTTPResource);
			}
			else
			{
				// With several resources the URL box is only a locked placeholder that is never
				// exchanged; the other fields go through the list's multi-select helpers.
				txtURL.Text = "<<Multiple Values>>";
				txtURL.Properties.ReadOnly =
				true;
				// Each multi-select helper receives the same pSave flag and property name as the
				// matching single-resource exchange above.
				_CurrentResourceList.DX_BoolCheckboxMultiSelect(pSave, chkAllowRedirects, "AllowRedirects");
				_CurrentResourceList.DX_BoolCheckboxMultiSelect(pSave, chkIgnoreSSLWarnings, "IgnoreSSLWarnings");
				_CurrentResourceList.DX_IntDropdownMultiSelect(pSave, ddlFailIf, "FailIf");
				_CurrentResourceList.DX_IntSpinEditMultiSelect(pSave, spnDays, "Days");
				_CurrentResourceList.DX_IntSpinEditMultiSelect(pSave, spnTimeout, "ResponseTimeout");
				_CurrentResourceList.DX_StringTextEditMultiSelect(pSave, txtResponseText, "ResponseText");
			}
        }

        #endregion

        /// <summary>
        /// The sender and e defaults allow direct calls without arguments, as well as calls from
        /// the SelectedIndexChanged handler. Only the page that matches the chosen type is shown,
        /// so switching from SSLCertificateExpires to ResponseContains hides spnDays and shows
        /// txtResponseText.
        /// </summary>
        public override void RefreshButtons(object sender = null, EventArgs e = null)
        {
            // Assumes a DropdownItem is selected; with none selected, reading Value throws
            // NullReferenceException. For example, HighResponseTime shows pgTime with the timeout spinner,
            // while the two response-text types share the text page.
            switch ((ResourceHTTP.FailType)((DropdownItem)ddlFailIf.SelectedItem).Value)
            {
                case ResourceHTTP.FailType.HighResponseTime:
                    pfFailIfSettings.ShowPage(pgTime);
                    break;
                case ResourceHTTP.FailType.ResponseDoesNotContain:
                case ResourceHTTP.FailType.ResponseContains:
                    pfFailIfSettings.ShowPage(pgText);
                    break;
                case ResourceHTTP.FailType.SSLCertificateExpires:
                    pfFailIfSettings.ShowPage(pgDays);
                    break;
                // Any fail type not listed above gets the empty page.
                default:
                    pfFailIfSettings.ShowPage(pgNothing);
                    break;
            }
        }

        private void HTTPSettings_Load(object sender, EventArgs e)
        {
            // Attached on Load rather than in the constructor, so setting SelectedIndex to 0 there
            // does not call RefreshButtons.
            ddlFailIf.SelectedIndexChanged += RefreshButtons;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only when disposing is true and components is set; base.Dispose
            // runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.txtURL = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkIgnoreSSLWarnings = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ddlFailIf = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pfFailIfSettings = new PelviTra.HiddenTabView();
            this.pgText = new DevExpress.XtraTab.XtraTabPage();
            this.txtResponseText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pgTime = new DevExpress.XtraTab.XtraTabPage();
            this.spnTimeout = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.pgDays = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.spnDays = new DevExpress.XtraEditors.SpinEdit();
            this.pgNothing = new DevExpress.XtraTab.XtraTabPage();
            this.chkAllowRedirects = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreSSLWarnings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFailIf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfFailIfSettings)).BeginInit();
            this.pfFailIfSettings.SuspendLayout();
            this.pgText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtResponseText.Properties)).BeginInit();
            this.pgTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnTimeout.Properties)).BeginInit();
            this.pgDays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowRedirects.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(134, 3);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(250, 20);
            this.txtURL.TabIndex = 1;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "URL is Required";
            this.dxValidationProvider1.SetValidationRule(this.txtURL, conditionValidationRule1);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(9, 6);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(66, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Address/URL:";
            // 
            // chkIgnoreSSLWarnings
            // 
            this.chkIgnoreSSLWarnings.Location = new System.Drawing.Point(133, 29);
            this.chkIgnoreSSLWarnings.Name = "chkIgnoreSSLWarnings";
            this.chkIgnoreSSLWarnings.Properties.AutoWidth = true;
            this.chkIgnoreSSLWarnings.Properties.Caption = "Ignore SSL Warnings(https only)";
            this.chkIgnoreSSLWarnings.Size = new System.Drawing.Size(179, 19);
            this.chkIgnoreSSLWarnings.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(9, 57);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(29, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Fail if:";
            // 
            // ddlFailIf
            // 
            this.ddlFailIf.Location = new System.Drawing.Point(134, 54);
            this.ddlFailIf.Name = "ddlFailIf";
            this.ddlFailIf.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlFailIf.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlFailIf.Size = new System.Drawing.Size(250, 20);
            this.ddlFailIf.TabIndex = 5;
            // 
            // pfFailIfSettings
            // 
            this.pfFailIfSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pfFailIfSettings.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pfFailIfSettings.Location = new System.Drawing.Point(4, 80);
            this.pfFailIfSettings.Name = "pfFailIfSettings";
            this.pfFailIfSettings.PaintStyleName = "Flat";
            this.pfFailIfSettings.SelectedTabPage = this.pgText;
            this.pfFailIfSettings.Size = new System.Drawing.Size(386, 72);
            this.pfFailIfSettings.TabIndex = 6;
            this.pfFailIfSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgTime,
            this.pgText,
            this.pgDays,
            this.pgNothing});
            // 
            // pgText
            // 
            this.pgText.Controls.Add(this.txtResponseText);
            this.pgText.Controls.Add(this.labelControl3);
            this.pgText.Name = "pgText";
            this.pgText.Size = new System.Drawing.Size(386, 50);
            this.pgText.Text = "Text";
            // 
            // txtResponseText
            // 
            this.txtResponseText.Location = new System.Drawing.Point(131, 3);
            this.txtResponseText.Name = "txtResponseText";
            this.txtResponseText.Size = new System.Drawing.Size(249, 20);
            this.txtResponseText.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 6);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(26, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Text:";
            // 
            // pgTime
            // 
            this.pgTime.Controls.Add(this.spnTimeout);
            this.pgTime.Controls.Add(this.labelControl4);
            this.pgTime.Name = "pgTime";
            this.pgTime.Size = new System.Drawing.Size(386, 50);
            this.pgTime.Text = "Time";
            // 
            // spnTimeout
            // 
            this.spnTimeout.EditValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spnTimeout.Location = new System.Drawing.Point(131, 3);
            this.spnTimeout.Name = "spnTimeout";
            this.spnTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnTimeout.Properties.DisplayFormat.FormatString = "#####0ms";
            this.spnTimeout.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spnTimeout.Properties.EditFormat.FormatString = "#####0ms";
            this.spnTimeout.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spnTimeout.Properties.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spnTimeout.Properties.IsFloatValue = false;
            this.spnTimeout.Properties.Mask.EditMask = "#####0ms";
            this.spnTimeout.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.spnTimeout.Properties.MinValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spnTimeout.Size = new System.Drawing.Size(70, 20);
            this.spnTimeout.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(6, 6);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(76, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Response Time:";
            // 
            // pgDays
            // 
            this.pgDays.Controls.Add(this.labelControl6);
            this.pgDays.Controls.Add(this.spnDays);
            this.pgDays.Name = "pgDays";
            this.pgDays.Size = new System.Drawing.Size(386, 50);
            this.pgDays.Text = "Days";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(6, 6);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(28, 13);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "Days:";
            // 
            // spnDays
            // 
            this.spnDays.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnDays.Location = new System.Drawing.Point(131, 3);
            this.spnDays.Name = "spnDays";
            this.spnDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnDays.Properties.DisplayFormat.FormatString = "##0";
            this.spnDays.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spnDays.Properties.EditFormat.FormatString = "##0";
            this.spnDays.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spnDays.Properties.IsFloatValue = false;
            this.spnDays.Properties.Mask.EditMask = "##0";
            this.spnDays.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spnDays.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spnDays.Size = new System.Drawing.Size(75, 20);
            this.spnDays.TabIndex = 1;
            // 
            // pgNothing
            // 
            this.pgNothing.Name = "pgNothing";
            this.pgNothing.Size = new System.Drawing.Size(386, 50);
            this.pgNothing.Text = "Nothing";
            // 
            // chkAllowRedirects
            // 
            this.chkAllowRedirects.Location = new System.Drawing.Point(7, 29);
            this.chkAllowRedirects.Name = "chkAllowRedirects";
            this.chkAllowRedirects.Properties.AutoWidth = true;
            this.chkAllowRedirects.Properties.Caption = "Allow Redirects";
            this.chkAllowRedirects.Size = new System.Drawing.Size(96, 19);
            this.chkAllowRedirects.TabIndex = 2;
            // 
            // HTTPSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkAllowRedirects);
            this.Controls.Add(this.pfFailIfSettings);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.ddlFailIf);
            this.Controls.Add(this.chkIgnoreSSLWarnings);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtURL);
            this.Name = "HTTPSettings";
            this.Load += new System.EventHandler(this.HTTPSettings_Load);
            this.Controls.SetChildIndex(this.txtDummy, 0);
            this.Controls.SetChildIndex(this.lblDummyLabel, 0);
            this.Controls.SetChildIndex(this.txtURL, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.chkIgnoreSSLWarnings, 0);
            this.Controls.SetChildIndex(this.ddlFailIf, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.pfFailIfSettings, 0);
            this.Controls.SetChildIndex(this.chkAllowRedirects, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreSSLWarnings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFailIf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfFailIfSettings)).EndInit();
            this.pfFailIfSettings.ResumeLayout(false);
            this.pgText.ResumeLayout(false);
            this.pgText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtResponseText.Properties)).EndInit();
            this.pgTime.ResumeLayout(false);
            this.pgTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnTimeout.Properties)).EndInit();
            this.pgDays.ResumeLayout(false);
            this.pgDays.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowRedirects.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
