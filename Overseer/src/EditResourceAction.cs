/*
 * Picks the action a resource runs and the check outcome that triggers it. OK copies both into
 * the ResourceAction handed in; the resource stores its actions when it is saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorroVio;
using PelviTra;
using OverseerLib;

namespace Overseer
{
    /// <summary>
    /// Fills the trigger list with every ActionTriggerType value and the action list from
    /// List_Actions, each item a DropdownItem carrying an int. It then selects the values already
    /// held by the ResourceAction. The "..." button opens the action manager and rebuilds the
    /// action list afterwards. OK writes ActionID and Trigger back only when both lists have a
    /// selection; Cancel writes nothing.
    /// </summary>
    public class EditResourceAction : XtraForm
    {
        private LabelControl labelControl1;
        private ComboBoxEdit ddlAction;
        private SimpleButton btnActions;
        private LabelControl labelControl2;
        private ComboBoxEdit ddlTrigger;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        /// <summary>
        /// This is the caller's object and is changed in place on OK, so the caller reads the
        /// result from it.
        /// </summary>
        private ResourceAction _ResourceAction = null;

        public EditResourceAction(ResourceAction pResourceAction)
        {
            _ResourceAction = pResourceAction;
            InitializeComponent();

            foreach (ActionTriggerType trigger in Enum.GetValues(typeof(ActionTriggerType)))
            {
                // Each trigger is shown by its GetDescription text and stored as its enum value
                // cast to int.
                ddlTrigger.Properties.Items.Add(new DropdownItem(trigger.GetDescription(), (int)trigger));
            }
            // The actions are listed before the stored ActionID is loaded, so that the load can
            // find a matching entry.
            UpdateActions();

            DXPropertyExchange.DX_IntDropdown(false, ddlAction, "ActionID", _ResourceAction);
            DXPropertyExchange.DX_IntDropdown(false, ddlTrigger, "Trigger", _ResourceAction);
        }

        private void UpdateActions()
        {
            object itemSelected = ddlAction.SelectedItem;
            ddlAction.Properties.Items.Clear();
            foreach (OverseerAction action in List_Actions.GetList())
            {
                ddlAction.Properties.Items.Add(new DropdownItem(action.Name, action.ID));
            }
            // The earlier choice is restored only if the rebuilt list reports that it still
            // contains it.
            if (null != itemSelected && ddlAction.Properties.Items.Contains(itemSelected))
            {
                ddlAction.SelectedItem = itemSelected;
            }
        }

        private void btnActions_Click(object sender, EventArgs e)
        {
            new EditActionsController().Manage();
            // The rebuild after Manage returns picks up actions that were added, renamed or
            // deleted there.
            UpdateActions();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (null == ddlAction.SelectedItem || null == ddlTrigger.SelectedItem)
            {
                MessageBox.Show(this, "Please choose an action and its trigger", "Incomplete Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DXPropertyExchange.DX_IntDropdown(true, ddlAction, "ActionID", _ResourceAction);
            DXPropertyExchange.DX_IntDropdown(true, ddlTrigger, "Trigger", _ResourceAction);
            // Both values are written before DialogResult is set, so they are in place when the
            // dialog closes.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.ddlAction = new ComboBoxEdit();
            this.btnActions = new SimpleButton();
            this.labelControl2 = new LabelControl();
            this.ddlTrigger = new ComboBoxEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Action:";
            // 
            // ddlAction
            // 
            this.ddlAction.Location = new Point(80, 12);
            this.ddlAction.Name = "ddlAction";
            this.ddlAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlAction.Size = new Size(230, 20);
            this.ddlAction.TabIndex = 0;
            // 
            // btnActions
            // 
            this.btnActions.Location = new Point(316, 10);
            this.btnActions.Name = "btnActions";
            this.btnActions.Size = new Size(27, 23);
            this.btnActions.TabIndex = 1;
            this.btnActions.Text = "...";
            this.btnActions.ToolTip = "Manage Actions";
            this.btnActions.Click += new EventHandler(this.btnActions_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(12, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Trigger:";
            // 
            // ddlTrigger
            // 
            this.ddlTrigger.Location = new Point(80, 42);
            this.ddlTrigger.Name = "ddlTrigger";
            this.ddlTrigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlTrigger.Size = new Size(230, 20);
            this.ddlTrigger.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Overseer.Properties.Resources.ok_16;
            this.btnOK.Location = new Point(102, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = global::Overseer.Properties.Resources.cancel_16;
            this.btnCancel.Location = new Point(183, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // EditResourceAction
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(360, 115);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.ddlAction);
            this.Controls.Add(this.btnActions);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.ddlTrigger);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = global::Overseer.Properties.Resources.OverseerIcon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "EditResourceAction";
            this.Text = "Resource Action";
            this.ResumeLayout(false);
        }
    }
}
