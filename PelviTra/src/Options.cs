/*
 * Runs a settings dialog in which a tree of option groups and pages picks the visible page of a
 * tab control whose headers are hidden. Each editor on a page is bound to a named application
 * setting through an OptionSetting. On Load the default General Settings group is added,
 * SetupGroupsAndPages lets a subclass add more, the tree is built, and UpdateData(false) copies
 * stored values into the editors. Editors call MakeDirty, which enables Apply. OK and Apply run
 * ValidateAllSettings and then UpdateData(true) to write the editors back. Every UpdateData clears
 * the dirty flag. Subclasses must supply App and handle Manual settings.
 */
#region [ Usings ]

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using NorroVio;

#endregion

namespace PelviTra
{
	public class Options
		: XtraForm
	{
		/// <summary>
		/// Backing field for _dirty; write it through _dirty so that the enabled state of Apply
		/// stays in step with it.
		/// </summary>
		private bool __dirty = false;

		private SimpleTreeControl PropertyTree;
		private DevExpress.XtraEditors.SimpleButton btnApply;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		/// <summary>
		/// Protected so subclasses can add their own tab pages; every OptionPage.PageIndex is an
		/// index into its TabPages.
		/// </summary>
		protected DevExpress.XtraTab.XtraTabControl OptionsTabs;
		protected DevExpress.XtraEditors.LabelControl labelControl1;
		/// <summary>
		/// Skin chooser that AddDefaultOptionGroup binds to the "SKIN" setting; its items are
		/// filled on Load.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit SKIN;
		protected DevExpress.XtraTab.XtraTabPage GeneralSettings_Default;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region [ Constructor ]

		/// <summary>
		/// Construct the Options.
		/// </summary>
		public Options()
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();

			// Created empty here; Load fills it, default group first, before the tree is built.
			OptionGroups = new List<OptionGroup>();
		}

		#endregion

		#region [ Properties ]

		/// <summary>
		/// Return a reference to the application.
		/// </summary>
		protected virtual BRASATECApp App
		{
			// The base has no application, so a subclass must override this. Load reads it before
			// any setup, so a missing override fails as soon as the dialog opens.
			get { throw new NotImplementedException("Must implement Options.App.get!"); }
		}
		/// <summary>
		/// Return a reference to the OptionGroups.
		/// </summary>
		protected List<OptionGroup> OptionGroups
		{
			get { return __OptionGroups; }
			private set { __OptionGroups = value; }
		}

		private List<OptionGroup> __OptionGroups;
		#endregion

		#region [ Helper Functions ]


		/// <summary>
		/// Add a default option group with General Settings.
		/// </summary>
		protected void AddDefaultOptionGroup()
		{
			OptionGroup group = new OptionGroup("General Settings");
			// The page index is the position of the designer's General tab in OptionsTabs, which
			// is 0 while it is the only page there. The tree later stores this number and uses it
			// to select the tab.
			GeneralDisplay = new OptionPage("Display", OptionsTabs.TabPages.IndexOf(GeneralSettings_Default));
			// SKIN is bound with the SkinBox control type, so its loading and saving go through
			// HandleSkinboxControlType.
			GeneralDisplay.OptionSettings.Add(new OptionSetting(this.SKIN, OptionSetting.ControlType.SkinBox, "SKIN", OptionSetting.SettingType.STRING));
			
			group.OptionPages.Add(GeneralDisplay);

			//Add this group to the list
			OptionGroups.Add(group);
		}
		/// <summary>
		/// Read or write the controls being displayed.
		/// </summary>
		protected OptionPage GeneralDisplay
		{
			get { return __GeneralDisplay; }
			private set { __GeneralDisplay = value; }
		}

		/// <summary>
		/// Setup the groups and pages.
		/// </summary>
		protected virtual void SetupGroupsAndPages()
		{
		}


		private OptionPage __GeneralDisplay;
		#endregion

		#region [ Options Events ]

		private void Options_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				// Reading App first makes a subclass without an override throw before any group or
				// node is created.
				BRASATECApp app = this.App;

				//Need this first so the other groups follow it
				AddDefaultOptionGroup();
				//Add the groups and pages
				SetupGroupsAndPages();

				// Tab headers are hidden, so the tree is the only way to switch pages.
				OptionsTabs.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
				// The skins must be in the list before UpdateData(false) selects the stored one.
				SKIN.Properties.Items.AddRange(AppLookAndFeel.GetSkins());

				//Build the tree
				foreach (OptionGroup group in OptionGroups)
				{
					TreeListNode groupNode = PropertyTree.AppendNode(null, null);
					groupNode.SetValue("name", group.GroupName);
					// A group node carries its first page's index, so focusing the group shows
					// that page. A group with no pages throws here. Example: for pages at tab
					// indexes 3 and 4, the group node and its first child both hold 3.
					groupNode.Tag = group.OptionPages[0].PageIndex;
					foreach (OptionPage page in group.OptionPages)
					{
						TreeListNode pageNode = PropertyTree.AppendNode(null, groupNode);
						pageNode.SetValue("name", page.PageName);
						pageNode.Tag = page.PageIndex;
					}
				}
				PropertyTree.ExpandAll();
				// Focusing the first page of the first group raises AfterFocusNode, which selects
				// its tab. This needs at least one group with one page, and the default group
				// always provides that.
				PropertyTree.SetFocusedNode(PropertyTree.Nodes[0].Nodes[0]);
				
				//Init the values
				UpdateData(false);
				// Hook for subclasses to set button state once values are loaded.
				UpdateButtons();
			}
		}

		/// <summary>
		/// Hook called before every save; returning false leaves the dialog open and writes
		/// nothing. The base accepts everything.
		/// </summary>
		protected virtual bool ValidateAllSettings()
		{ return true; }

		/// <summary>
		/// Saves only when validation passes, then closes with DialogResult.OK. On failure the
		/// dialog stays open with the edits intact.
		/// </summary>
		protected virtual void btnOK_Click(object sender, EventArgs e)
		{
			if (ValidateAllSettings())
			{
				UpdateData(true);
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// btnCancel also has DialogResult.Cancel and is the form's CancelButton, so Escape closes
		/// the dialog too; nothing is written back.
		/// </summary>
		protected virtual void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Setting this flag also enables or disables Apply, so Apply is clickable only while there
		/// are unsaved edits.
		/// </summary>
		private bool _dirty
		{
			get { return __dirty; }
			set
			{
				__dirty = value;
				btnApply.Enabled = value;
			}
		}

		/// <summary>
		/// Handler for editor changes. The designer wires SKIN.SelectedIndexChanged to it, and
		/// subclass editors must be wired to it as well or their edits will not enable Apply.
		/// </summary>
		protected virtual void MakeDirty(object sender, EventArgs e)
		{
			_dirty = true;
			UpdateButtons();
		}

		/// <summary>
		/// Writes values the same way OK does but keeps the dialog open. UpdateData then clears the
		/// dirty flag, which disables Apply again.
		/// </summary>
		protected virtual void btnApply_Click(object sender, EventArgs e)
		{
			if (ValidateAllSettings())
			{
				UpdateData(true);
			}
		}

		/// <summary>
		/// Empty hook, called after loading and after every change.
		/// </summary>
		protected virtual void UpdateButtons()
		{ }
		/// <summary>
		/// Handle the 'manual' control type for load/save
		/// </summary>
		/// <param name="pSetting"></param>
		/// <param name="pSave"></param>
		protected virtual void HandleManualControlType(OptionSetting pSetting, bool pSave)
		{ throw(new System.NotImplementedException("Must handle manual control type load/save in Options subclass!")); }

		/// <summary>
		/// Handle the 'textbox' control type for load/save
		/// </summary>
		/// <param name="pSetting"></param>
		/// <param name="pSave"></param>
		protected virtual void HandleTextboxControlType(OptionSetting pSetting, bool pSave)
		{
			// The cast requires the bound control to be a TextEdit, otherwise it throws
			// InvalidCastException. Only String settings are accepted.
			TextEdit control = (TextEdit)pSetting.Control;

			switch (pSetting.settingType)
			{
				case OptionSetting.SettingType.STRING:
					if (pSave)
						App.Settings.SetSetting(pSetting.SettingName, control.Text);
					else
						control.Text = App.Settings.GetSetting(pSetting.SettingName);
					break;
				default:
					throw (new System.NotImplementedException("NorroVioGUI.Options.HandleTextboxControlType() currently only accepts String Setting types; please enhance"));
			}
		}
		/// <summary>
		/// Handle the 'checkbox' control type for load/save
		/// </summary>
		/// <param name="pSetting"></param>
		/// <param name="pSave"></param>
		protected virtual void HandleCheckboxControlType(OptionSetting pSetting, bool pSave)
		{
			// Only Bool settings are accepted; the stored value maps straight to Checked.
			CheckEdit control = (CheckEdit)pSetting.Control;

			switch (pSetting.settingType)
			{
				case OptionSetting.SettingType.BOOL:
					if (pSave)					
						App.Settings.SetSetting(pSetting.SettingName, control.Checked);
					else
						control.Checked = App.Settings.GetSettingBool(pSetting.SettingName);
					break;
				default:
					throw (new System.NotImplementedException("NorroVioGUI.Options.HandleCheckboxControlType() currently only accepts Bool Setting types; please enhance"));
			}
		}
		/// <summary>
		/// Handle the 'radiobox' control type for load/save
		/// </summary>
		/// <param name="pSetting"></param>
		/// <param name="pSave"></param>
		protected virtual void HandleRadioboxControlType(OptionSetting pSetting, bool pSave)
		{
			// The setting stores the position of the selected radio item, so reordering the
			// group's items changes what a stored number means.
			RadioGroup control = (RadioGroup)pSetting.Control;

			switch (pSetting.settingType)
			{
				case OptionSetting.SettingType.INT:
					if (pSave)
						App.Settings.SetSetting(pSetting.SettingName, Convert.ToInt32(control.SelectedIndex));
					else
						control.SelectedIndex = App.Settings.GetSettingInt(pSetting.SettingName);
					break;
				default:
					throw (new System.NotImplementedException("NorroVioGUI.Options.HandleRadioboxControlType() currently only accepts Int Setting types; please enhance"));
			}
		}
		/// <summary>
		/// Handle the 'spinbutton' control type for load/save
		/// </summary>
		/// <param name="pSetting"></param>
		/// <param name="pSave"></param>
		protected virtual void HandleSpinboxControlType(OptionSetting pSetting, bool pSave)
		{
			// Both Int and Double are accepted. Saving converts EditValue with Convert, so a
			// fractional value saved as Int is rounded rather than kept.
			SpinEdit control = (SpinEdit)pSetting.Control;

			switch (pSetting.settingType)
			{
				case OptionSetting.SettingType.INT:
					if (pSave)
						App.Settings.SetSetting(pSetting.SettingName, Convert.ToInt32(control.EditValue));
					else
						control.EditValue = App.Settings.GetSettingInt(pSetting.SettingName);
					break;
				case OptionSetting.SettingType.Double:
					if (pSave)
						App.Settings.SetSetting(pSetting.SettingName, Convert.ToDouble(control.EditValue));
					else
						control.EditValue = App.Settings.GetSettingDouble(pSetting.SettingName);
					break;
				default:
					throw (new System.NotImplementedException("NorroVioGUI.Options.HandleSpinboxControlType() currently only accepts Int Setting types; please enhance"));
			}
		}
		/// <summary>
		/// Handle the 'colorbutton' control type for load/save
		/// </summary>
		/// <param name="pSetting"></param>
		/// <param name="pSave"></param>
		protected virtual void HandleColorboxControlType(OptionSetting pSetting, bool pSave)
		{
			// The colour is stored as an int. On save a picked Color is stored as its ARGB value;
			// any other EditValue must be a boxed int.
			ColorEdit control = (ColorEdit)pSetting.Control;

			switch (pSetting.settingType)
			{
				case OptionSetting.SettingType.INT:
					if (pSave)
						App.Settings.SetSetting(pSetting.SettingName, control.EditValue is Color ? ((Color)control.EditValue).ToArgb() : (int)control.EditValue);
					else
						control.EditValue = App.Settings.GetSettingInt(pSetting.SettingName);
					break;
				default:
					throw (new System.NotImplementedException("NorroVioGUI.Options.HandleColorboxControlType() currently only accepts Int Setting types; please enhance"));
			}
		}
		/// <summary>
		/// Handle the 'skinbox' control type for load/save
		/// </summary>
		/// <param name="pSetting"></param>
		/// <param name="pSave"></param>
		protected virtual void HandleSkinboxControlType(OptionSetting pSetting, bool pSave)
		{
			// Saving stores the selected skin's SkinName and applies that skin at once, so Apply
			// changes the look without closing the dialog; a null selection throws. Loading looks
			// the skin up by the same SettingName, and settingType is never checked.
			ComboBoxEdit control = (ComboBoxEdit)pSetting.Control;

			if (pSave)
			{
				App.Settings.SetSetting(pSetting.SettingName, ((AppSkin)control.SelectedItem).SkinName);
				AppLookAndFeel.CurrentSkin = (AppSkin)control.SelectedItem;
			}
			else
				control.SelectedItem = AppLookAndFeel.FindSkin(App.Settings.GetSetting(pSetting.SettingName));
		}
		/// <summary>
		/// Handle the 'dropdown' control type for load/save
		/// </summary>
		/// <param name="pSetting"></param>
		/// <param name="pSave"></param>
		protected virtual void HandleDropdownBoxControlType(OptionSetting pSetting, bool pSave)
		{
			// Int settings expect DropdownItem entries and String settings expect
			// DropdownStringItem entries. The cast on save throws if the selection is of another
			// type or null.
			ComboBoxEdit control = (ComboBoxEdit)pSetting.Control;

			if (pSave)
			{
				switch (pSetting.settingType)
				{
					case OptionSetting.SettingType.INT:
						App.Settings.SetSetting(pSetting.SettingName, Convert.ToInt32(((DropdownItem)control.SelectedItem).Value));
						break;
					case OptionSetting.SettingType.STRING:
						App.Settings.SetSetting(pSetting.SettingName, ((DropdownStringItem)control.SelectedItem).Value);
						break;
					default:
						throw new Exception("Setting type not supported");
				}
			}
			else
			{
				switch (pSetting.settingType)
				{
					case OptionSetting.SettingType.INT:
						// Loading builds a new item with an empty caption and the stored value,
						// and assigns it as the selection.
						control.SelectedItem = new DropdownItem("", App.Settings.GetSettingInt(pSetting.SettingName));
						break;
					case OptionSetting.SettingType.STRING:
						control.SelectedItem = new DropdownStringItem("", App.Settings.GetSetting(pSetting.SettingName));
						break;
					default:
						throw new Exception("Setting type not supported");
				}
			}
		}
		/// <summary>
		/// Walks every group, page and setting in list order and calls the handler for its control
		/// type. With bSave false it copies settings into the editors; with bSave true it copies
		/// the editors into the settings. The dirty flag is cleared last, after any change events
		/// raised by loading, so freshly loaded values do not count as edits. A handler exception
		/// stops the walk, which leaves later settings unprocessed and the flag unchanged.
		/// </summary>
		protected virtual void UpdateData(bool bSave)
		{
			foreach (OptionGroup group in OptionGroups)
			{
				foreach (OptionPage page in group.OptionPages)
				{
					foreach (OptionSetting setting in page.OptionSettings)
					{
						switch (setting.controlType)
						{
							case OptionSetting.ControlType.Manual:
								HandleManualControlType(setting, bSave);
								break;
							case OptionSetting.ControlType.TEXT:
								HandleTextboxControlType(setting, bSave);
								break;
							case OptionSetting.ControlType.CHECKBOX:
								HandleCheckboxControlType(setting, bSave);
								break;
							case OptionSetting.ControlType.RADIO:
								HandleRadioboxControlType(setting, bSave);
								break;
							case OptionSetting.ControlType.SPIN_EDIT:
								HandleSpinboxControlType(setting, bSave);
								break;
							case OptionSetting.ControlType.COLOR:
								HandleColorboxControlType(setting, bSave);
								break;
							case OptionSetting.ControlType.SkinBox:
								HandleSkinboxControlType(setting, bSave);
								break;
							case OptionSetting.ControlType.COMBO:
								HandleDropdownBoxControlType(setting, bSave);
								break;
						}
					}
				}
			}	
			//Clear the dirty flag
			_dirty = false;
		}
		
		/// <summary>
		/// Nodes without a Tag are skipped. Otherwise the Tag, a tab index taken from
		/// OptionPage.PageIndex, selects the matching tab.
		/// </summary>
		private void PropertyTree_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			if (e.Node.Tag == null)
				return;
			else
			{
				int nPageIndex = (int)e.Node.Tag;
				OptionsTabs.SelectedTabPageIndex = nPageIndex;
			}
		}

		private void Options_Paint(object sender, PaintEventArgs e)
		{
			// Draws a dark grey rule along the bottom edge of the tab control, from its left side
			// to its right side.
			e.Graphics.DrawLine(Pens.DarkGray, OptionsTabs.Left, OptionsTabs.Bottom, OptionsTabs.Right, OptionsTabs.Bottom);
		}
		#endregion

		#region [ Windows Form Designer generated code ]

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer's component container only when disposing managed resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
			this.PropertyTree = new SimpleTreeControl();
			this.OptionsTabs = new DevExpress.XtraTab.XtraTabControl();
			this.GeneralSettings_Default = new DevExpress.XtraTab.XtraTabPage();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.SKIN = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnApply = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.PropertyTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OptionsTabs)).BeginInit();
			this.OptionsTabs.SuspendLayout();
			this.GeneralSettings_Default.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SKIN.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// PropertyTree
			// 
			this.PropertyTree.Location = new System.Drawing.Point(12, 12);
			this.PropertyTree.Name = "PropertyTree";
			this.PropertyTree.OptionsBehavior.Editable = false;
			this.PropertyTree.OptionsView.ShowColumns = false;
			this.PropertyTree.OptionsView.ShowHorzLines = false;
			this.PropertyTree.OptionsView.ShowIndicator = false;
			this.PropertyTree.Size = new System.Drawing.Size(210, 350);
			this.PropertyTree.TabIndex = 0;
			this.PropertyTree.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.PropertyTree_AfterFocusNode);
			// 
			// OptionsTabs
			// 
			this.OptionsTabs.AppearancePage.PageClient.Options.UseBorderColor = true;
			this.OptionsTabs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.OptionsTabs.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.OptionsTabs.Location = new System.Drawing.Point(228, 12);
			this.OptionsTabs.Name = "OptionsTabs";
			this.OptionsTabs.PaintStyleName = "Flat";
			this.OptionsTabs.SelectedTabPage = this.GeneralSettings_Default;
			this.OptionsTabs.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
			this.OptionsTabs.Size = new System.Drawing.Size(484, 350);
			this.OptionsTabs.TabIndex = 1;
			this.OptionsTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.GeneralSettings_Default});
			// 
			// GeneralSettings_Default
			// 
			this.GeneralSettings_Default.Appearance.PageClient.Options.UseBorderColor = true;
			this.GeneralSettings_Default.Controls.Add(this.labelControl1);
			this.GeneralSettings_Default.Controls.Add(this.SKIN);
			this.GeneralSettings_Default.Name = "GeneralSettings_Default";
			this.GeneralSettings_Default.Size = new System.Drawing.Size(482, 326);
			this.GeneralSettings_Default.Text = "General:Default";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(72, 157);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(60, 13);
			this.labelControl1.TabIndex = 7;
			this.labelControl1.Text = "Display Skin:";
			// 
			// SKIN
			// 
			this.SKIN.Location = new System.Drawing.Point(152, 154);
			this.SKIN.Name = "SKIN";
			this.SKIN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.SKIN.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.SKIN.Size = new System.Drawing.Size(260, 20);
			this.SKIN.TabIndex = 6;
			this.SKIN.SelectedIndexChanged += new System.EventHandler(this.MakeDirty);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(637, 368);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 4;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(556, 368);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(475, 368);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// Options
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(718, 398);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.OptionsTabs);
			this.Controls.Add(this.PropertyTree);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Options";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.Options_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Paint);
			((System.ComponentModel.ISupportInitialize)(this.PropertyTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OptionsTabs)).EndInit();
			this.OptionsTabs.ResumeLayout(false);
			this.GeneralSettings_Default.ResumeLayout(false);
			this.GeneralSettings_Default.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SKIN.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
