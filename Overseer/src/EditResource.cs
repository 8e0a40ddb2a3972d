/*
 * Edits either a single resource or a multi-selection of resources in one tabbed form, and which
 * of the two it does is decided by whether CurrentResourceList is null. The constructor binds the
 * common settings control, an optional type-specific settings panel and the dependency list, then
 * the form loads values from the data. UpdateData moves values in either direction, as chosen by
 * its flag. Save and the Test button push the edited values back before writing. Dependencies and
 * actions are edited in local lists bound to grids, and the grids are refreshed after each change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OverseerLib;
using NorroVio;
using Overseer.ResourceSettings;
using PelviTra;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;

namespace Overseer
{
    public partial class EditResource : OverseerEditFormTabbed
    {
        /// <summary>
        /// Type-specific settings panel placed under the common settings. It stays null in
        /// multi-select mode when the selection mixes types or the type does not support
        /// multi-selection, so callers check for null first.
        /// </summary>
        public _ResourceSettingsEx Settings = null;

        /// <summary>
        /// Working list bound to grdDependencies. Add and delete change only this list, and it is
        /// written back only when UpdateData(true) runs.
        /// </summary>
        private List<ResourceEntry> _Dependencies = null;

        /// <summary>
        /// Non-null only in multi-select mode, and most methods branch on that.
        /// </summary>
        public MultiSelectResourceList CurrentResourceList = null;

        /// <summary>
        /// Multi-select constructor: the History and Actions tabs are hidden and Test is disabled,
        /// because those work on one resource.
        /// </summary>
        public EditResource(MultiSelectResourceList pResourceList)
            : base()
        {
            CurrentResourceList = pResourceList;
            InitializeComponent();

            CommonSettingsControl.Init(CurrentResourceList);

            // A type-specific panel is offered only when every selected resource has the same
            // type.
            if (CurrentResourceList.SingleResourceType)
            {
                SetupResourceTypeSettings(CurrentResourceList.ResourceType);
            }
            pgDependencies.PageVisible = true;
            pgHistory.PageVisible = false;
            pgActions.PageVisible = false;
            cmdTest.Enabled = false;
            Text = "Editing multiple resources";
            _Dependencies = pResourceList.GetDependencies();

            this.grdDependencies.DataSource = _Dependencies;

            CommonSettingsControl.UpdateDropdowns();

            // Values are loaded with UpdateData(false) directly here, unlike the single-resource
            // path, which goes through Init.
            this.UpdateData(false);
            this.RefreshButtons();
        }

        /// <summary>
        /// Single-resource constructor. _DataItem is set before InitializeComponent so that
        /// CurrentResource is usable for the rest of the setup.
        /// </summary>
        public EditResource(DataEditableItem pItem) : base()
        {
            this._DataItem = pItem;
            InitializeComponent();

            CommonSettingsControl.Init(this.CurrentResource, false);
            resourceHistory1.Init(this.CurrentResource.ID);
            SetupResourceTypeSettings(this.CurrentResource.Type);

            _Dependencies = CurrentResource.GetDependentResourceEntries();
            grdDependencies.DataSource = _Dependencies;
            grdActions.DataSource = CurrentResource.ResourceActions;

            this.Text = string.Format("Edit {0} Resource", CurrentResource.Type.GetDescription());

            this.Init(pItem);
        }

        /// <summary>
        /// Picks the settings panel for the type and, if one is kept, adds it to the first page
        /// directly below CommonSettingsControl.
        /// </summary>
        private void SetupResourceTypeSettings(ResourceType pType)
        {
            Settings = ResourceTypeHelper.GetSettings(pType);

            this.Icon = Settings.EditIcon;
            if (null == CurrentResourceList)
            {
                Settings.Init(CommonSettingsControl, this.CurrentResource, false, "<<From File>>");
            }
            else
            {
                if (Settings.SupportsMultiSelection)
                {
                    Settings.Init(CommonSettingsControl, CurrentResourceList);
                }
                else
                {
                    // Dropping the panel leaves only the common settings editable for the
                    // selection.
                    Settings = null;
                }

            }

            if (null != Settings)
            {
                CommonSettingsControl.PasswordCaption = Settings.PasswordCaption;
                Settings.Location = new System.Drawing.Point(CommonSettingsControl.Left, CommonSettingsControl.Bottom);
                pgPage1.Controls.Add(Settings);                
            }
        }

        public Resource CurrentResource
        {
            get
            {
                return ((Resource)_DataItem);
            }
        }

        /// <summary>
        /// Custom texts must be filled before base.Init so that a stored CustomTextID can find its
        /// item in the dropdown.
        /// </summary>
        public override void Init(DataEditableItem pItem)
        {
            CommonSettingsControl.UpdateDropdowns();
            UpdateCustomTexts();
            base.Init(pItem);

            this.RefreshButtons();
        }

        /// <summary>
        /// Optional parameters let this method also serve as an event handler. The Dependencies tab
        /// caption shows the count, for example "Dependencies(3)" for three entries, and the
        /// property tree is redrawn so the new caption appears.
        /// </summary>
        public void RefreshButtons(object sender = null, EventArgs e = null)
        {
            if(null != Settings)
            {
                Settings.RefreshButtons();
            }
            if (null != _Dependencies)
            {
                pgDependencies.Text = string.Format("Dependencies({0})", _Dependencies.Count);
                this.propertyTree.RedrawTree();
            }
        }

        /// <summary>
        /// Rebuilds the custom text dropdown and puts back the earlier selection if the new list
        /// still contains it.
        /// </summary>
        public void UpdateCustomTexts()
        {
            object itemSelected = ddlCustomText.SelectedItem;

            ddlCustomText.Properties.Items.Clear();

            // Temporary fix for multi select custom text
            foreach (CustomText item in List_CustomTexts.GetList())
            {
                // In multi-select mode every custom text is listed. Because the list check comes
                // first, CurrentResource is never read when there is no single resource.
                if (CurrentResourceList != null || item.Type == CurrentResource.CustomTextTypeNeeded)
                {
                    ddlCustomText.Properties.Items.Add(new DropdownItem(item.Name, item.ID));
                }
            }

            if (itemSelected != null && ddlCustomText.Properties.Items.Contains(itemSelected))
            {
                ddlCustomText.SelectedItem = itemSelected;
            }
        }

        /// <summary>
        /// bSave true copies control values into the data, and false copies data into the controls.
        /// The base call comes last, so the resource-specific fields are handled before it runs.
        /// </summary>
        public override void UpdateData(bool bSave)
        {
            if (null == CurrentResourceList)
            {
                DX_BoolCheckbox(bSave, chkDisabled, "Disabled");
                DX_IntDropdown(bSave, ddlCustomText, "CustomTextID");
                DX_BoolCheckbox(bSave, chkNotificationOnDependencyFailure, "bNotifyDependencyFailure");

                CommonSettingsControl.UpdateData(bSave);
                Settings.UpdateData(bSave);
                // Dependencies are written to the resource only when saving, since loading keeps
                // the working list already bound to the grid.
                if (bSave)
                {
                    CurrentResource.UpdateDependencies(_Dependencies);
                }
            }
            else
            {
                CurrentResourceList.DX_BoolCheckboxMultiSelect(bSave, chkDisabled, "Disabled");
                CurrentResourceList.DX_IntDropdownMultiSelect(bSave, ddlCustomText, "CustomTextID");
                if (bSave)
                {
                    // The same edited dependency list is passed for the whole selection.
                    CurrentResourceList.SaveDependencies(_Dependencies);
                }

                CommonSettingsControl.UpdateData(bSave);
                if (null != Settings)
                {
                    Settings.UpdateData(bSave);
                }
            }

            base.UpdateData(bSave);
        }

        /// <summary>
        /// In multi-select mode each resource is saved on its own. The browser is then refreshed
        /// once, keyed on the last resource saved, and it is skipped when the selection is empty.
        /// </summary>
        public override void Save()
        {
            if(null == CurrentResourceList)
            {
                base.Save();
            }
            else
            {
                Resource lastItem = null;
                foreach(Resource item in CurrentResourceList)
                {
                    item.Save();
                    lastItem = item;
                }
                if(null != Browser && null != lastItem)
                {
                    Browser.RefreshData(lastItem.KeyValue);
                }
            }
        }

        protected override bool Validate()
        {
            // Both validations run before any result is checked, so the messages from both panels
            // are collected into one dialog. A missing Settings panel counts as valid.
            bool bCommon = CommonSettingsControl.DXValidate();
            bool bSettings = null == Settings || Settings.DXValidate();

            StringBuilder sb = new StringBuilder();

            if (!bCommon)
            {
                foreach (Control control in CommonSettingsControl.dxValidationProvider1.GetInvalidControls())
                {
                    sb.AppendLine(CommonSettingsControl.dxValidationProvider1.GetValidationRule(control).ErrorText);
                }
            }

            if (!bSettings)
            {
                foreach (Control control in Settings.dxValidationProvider1.GetInvalidControls())
                {
                    sb.AppendLine(Settings.dxValidationProvider1.GetValidationRule(control).ErrorText);
                }
            }

            if (sb.Length > 0)
            {
                MessageBox.Show(sb.ToString(),
                    "Incomplete Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bCommon && bSettings;
        }

        /// <summary>
        /// Test needs the saved state: it validates, copies the form into the resource, saves, and
        /// shows the test dialog.
        /// </summary>
        private void cmdTest_Click(object sender, EventArgs e)
        {
            Resource resource = (Resource)_DataItem;
            OverseerLog.Write("cmdTest_Click: resource.ID={0}; start", resource.ID);
            if (this.Validate())
            {
                OverseerLog.Write("cmdTest_Click: resource.ID={0}; Validated", resource.ID);
                this.UpdateData(true);
                OverseerLog.Write("cmdTest_Click: resource.ID={0}; Changes loaded from GUI", resource.ID);
                resource.Save();
                using (TestResourceForm form = new TestResourceForm(resource))
                {
                    form.ShowDialog();
                }
                // The resource is then reloaded by ID and the actions grid, the history, the
                // settings panel and the controls are rebound to the fresh copy.
                _DataItem = Resource.GetByID(resource.ID);
                grdActions.DataSource = CurrentResource.ResourceActions;
                resourceHistory1.Init(CurrentResource.ID);
                Settings.UpdateResource((Resource)_DataItem);
                this.UpdateData(false);
            }
        }

        private void cmdCustomTexts_Click(object sender, EventArgs e)
        {
            // Rebuild the dropdown after managing custom texts, so added or removed texts show up
            // and the selection is kept where possible.
            new EditCustomTextsController().Manage();
            this.UpdateCustomTexts();
        }

        /// <summary>
        /// The chosen entry goes into the working list only when the dialog returns OK.
        /// </summary>
        private void btnAddDependency_Click(object sender, EventArgs e)
        {
            using (SelectResource form = new SelectResource())
            {
                if (DialogResult.OK == form.ShowDialog())
                {
                    _Dependencies.Add(form.SelectedResourceEntry);
                    grdDependencies.RefreshDataSource();
                    RefreshButtons();
                }
            }
        }

        private void btnDeleteDependency_Click(object sender, EventArgs e)
        {
            // With no focused row the result is null and nothing is removed.
            ResourceEntry entry = (ResourceEntry)gvDependencies.GetFocusedRow();
            if (null != entry)
            {
                _Dependencies.Remove(entry);
                grdDependencies.RefreshDataSource();
                RefreshButtons();
            }
        }

        /// <summary>
        /// Any change is made on the action object itself, so after OK the grid only needs a
        /// refresh.
        /// </summary>
        private void EditAction(ResourceAction pAction)
        {
            using (EditResourceAction editForm = new EditResourceAction(pAction))
            {
                if (DialogResult.OK == editForm.ShowDialog())
                {
                    //grdActions.DataSource is the same as CurrentResource.ResourceActions
                    //we just need to refresh the data source.
                    grdActions.RefreshDataSource();
                    RefreshButtons();
                }
            }
        }


        private void btnAddAction_Click(object sender, EventArgs e)
        {
            // The new action is added to the resource only if the editor returns OK, so cancelling
            // leaves the list unchanged.
            ResourceAction action = new ResourceAction();
            using (EditResourceAction editForm = new EditResourceAction(action))
            {
                if (DialogResult.OK == editForm.ShowDialog())
                {
                    //grdActions.DataSource is the same as CurrentResource.ResourceActions
                    //we just need to add it and refresh the data source.
                    CurrentResource.ResourceActions.Add(action);
                    grdActions.RefreshDataSource();
                    RefreshButtons();
                }
            }
        }

        private void btnDeleteAction_Click(object sender, EventArgs e)
        {
            // Deletion needs a focused row and a Yes answer to the confirmation.
            ResourceAction action = (ResourceAction)gvActions.GetFocusedRow();
            if (null != action)
            {
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Delete resource action?", "Delete Resource Action?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    //grdActions.DataSource is the same as CurrentResource.ResourceActions
                    //we just need to remove it and refresh the data source.
                    CurrentResource.ResourceActions.Remove(action);
                    grdActions.RefreshDataSource();
                    RefreshButtons();
                }
            }
        }

        private void gvActions_RowClick(object sender, RowClickEventArgs e)
        {
            // A double click with the left button opens the focused row in the editor. The
            // data-row check keeps group and header rows from being cast to ResourceAction.
            if ((2 == e.Clicks) && (MouseButtons.Left == e.Button))
            {
                if (gvActions.IsDataRow(e.RowHandle))
                {
                    EditAction((ResourceAction)gvActions.GetFocusedRow());
                }
            }
        }

        /// <summary>
        /// Runs RefreshButtons again once the form is loaded, so the dependency caption and the
        /// settings panel buttons are current.
        /// </summary>
        private void EditResource_Load(object sender, EventArgs e)
        {
            RefreshButtons();
        }
    }
}
