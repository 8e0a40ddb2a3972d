/*
 * Edits an action (OverseerAction): its name, the program it runs and the program's parameters,
 * in which the %FIELD% parameters listed below them are filled in when the action runs. "Test
 * Action" runs the action as edited through the Overseer service and shows what it gave.
 */
using System;
using System.Windows.Forms;
using NorroVio;
using PelviTra;
using OverseerLib;

namespace Overseer
{
    public class EditAction : OverseerEditFormTabbed
    {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtProgram;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtParameters;
        private DevExpress.XtraEditors.LabelControl lblFields;
        private DevExpress.XtraEditors.SimpleButton btnTestAction;

        private System.ComponentModel.IContainer components = null;

        public EditAction(DataEditableItem pAction)
        {
            InitializeComponent();
            // Built once from the Normal field list; unlike the custom text form, nothing here
            // changes it later.
            lblFields.Text = "Parameters may contain:\r\n" + ParameterTextFormatter.GetAvailableFields(ParameterFieldTypes.Normal);
            Init(pAction);
        }

        /// <summary>
        /// The three boxes are each paired with a field named by string, and one bSave flag drives
        /// all three and then the base class in the same direction.
        /// </summary>
        public override void UpdateData(bool bSave)
        {
            DX_StringTextEdit(bSave, txtName, "Name");
            DX_StringTextEdit(bSave, txtProgram, "Program");
            DX_StringTextEdit(bSave, txtParameters, "Parameters");
            base.UpdateData(bSave);
        }

        /// <summary>
        /// The test first writes the boxes into the data item, so the service runs the action as it
        /// stands on screen, not as last stored.
        /// </summary>
        private void btnTestAction_Click(object sender, EventArgs e)
        {
            if (Validate())
            {
                UpdateData(true);
                try
                {
                    // A cast that fails throws inside the try and ends up in the communications
                    // message below.
                    OverseerAction action = (OverseerAction)_DataItem;
                    ActionResult result;
                    // The wait indicator is disposed when the call returns or throws.
                    using (new WaitClass("Testing action..."))
                    {
                        // The action goes by ref, so the service call may hand back a replaced
                        // object; the result is read for bSuccess, strOutput and strError.
                        result = OverseerApp.GetInstance().GetServiceCommunicator().TestAction(ref action);
                    }
                    // For example a success shows "Action succeeded", a blank line, then the
                    // output and error text under their headings, with an information icon, or an
                    // error icon on failure.
                    MessageBox.Show(this, string.Format("{0}\r\n\r\nOutput:\r\n{1}\r\nErrors:\r\n{2}", result.bSuccess ? "Action succeeded" : "Action failed", result.strOutput, result.strError),
                        "Test Action", MessageBoxButtons.OK, result.bSuccess ? MessageBoxIcon.Information : MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    OverseerLog.Write("btnTestAction_Click Exception:{0}", ex.ToString());
                    MessageBox.Show(this, String.Format("Unable to communicate with Overseer service:\r\n{0}", ex.Message), "Communications Error");
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Name and program must not be blank, while parameters may be empty. The test button is
        /// added to the form, not to pgPage1.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule validationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule validationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtProgram = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtParameters = new DevExpress.XtraEditors.TextEdit();
            this.lblFields = new DevExpress.XtraEditors.LabelControl();
            this.btnTestAction = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).BeginInit();
            this.pfPropertyPages.SuspendLayout();
            this.pgPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgPage1
            // 
            this.pgPage1.Controls.Add(this.labelControl1);
            this.pgPage1.Controls.Add(this.txtName);
            this.pgPage1.Controls.Add(this.labelControl2);
            this.pgPage1.Controls.Add(this.txtProgram);
            this.pgPage1.Controls.Add(this.labelControl3);
            this.pgPage1.Controls.Add(this.txtParameters);
            this.pgPage1.Controls.Add(this.lblFields);
            // 
            // propertyTree
            // 
            this.propertyTree.ParentNodeCaption = "Action Details";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(90, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(310, 20);
            this.txtName.TabIndex = 1;
            validationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            validationRule1.ErrorText = "Name is required";
            this.dxValidator.SetValidationRule(this.txtName, validationRule1);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Program:";
            // 
            // txtProgram
            // 
            this.txtProgram.Location = new System.Drawing.Point(90, 42);
            this.txtProgram.Name = "txtProgram";
            this.txtProgram.Size = new System.Drawing.Size(310, 20);
            this.txtProgram.TabIndex = 2;
            validationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            validationRule2.ErrorText = "Program is required";
            this.dxValidator.SetValidationRule(this.txtProgram, validationRule2);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 75);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Parameters:";
            // 
            // txtParameters
            // 
            this.txtParameters.Location = new System.Drawing.Point(90, 72);
            this.txtParameters.Name = "txtParameters";
            this.txtParameters.Size = new System.Drawing.Size(310, 20);
            this.txtParameters.TabIndex = 3;
            // 
            // lblFields
            // 
            this.lblFields.Location = new System.Drawing.Point(90, 102);
            this.lblFields.Name = "lblFields";
            // 
            // btnTestAction
            // 
            this.btnTestAction.Image = global::Overseer.Properties.Resources.ok_16;
            this.btnTestAction.Location = new System.Drawing.Point(546, 381);
            this.btnTestAction.Name = "btnTestAction";
            this.btnTestAction.Size = new System.Drawing.Size(75, 23);
            this.btnTestAction.TabIndex = 5;
            this.btnTestAction.Text = "Test";
            this.btnTestAction.Click += new System.EventHandler(this.btnTestAction_Click);
            // 
            // EditAction
            // 
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.Controls.Add(this.btnTestAction);
            this.Icon = global::Overseer.Properties.Resources.OverseerIcon;
            this.Name = "EditAction";
            this.Text = "Edit Action";
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).EndInit();
            this.pfPropertyPages.ResumeLayout(false);
            this.pgPage1.ResumeLayout(false);
            this.pgPage1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
