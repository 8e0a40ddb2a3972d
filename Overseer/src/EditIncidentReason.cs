/*
 * Edits an incident reason's name on the first page of the tabbed base form. The item goes to Init
 * only after InitializeComponent has created the controls. A designer rule rejects a blank txtName
 * with "Name is required". UpdateData binds txtName to "Name" and then calls the base.
 */
using System.Windows.Forms;
using System.Drawing;
using NorroVio;
using PelviTra;
using DevExpress.XtraEditors;
using OverseerLib;

namespace Overseer
{
    public class EditIncidentReason : OverseerEditFormTabbed
    {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        
        private System.ComponentModel.IContainer components = null;

        public EditIncidentReason(DataEditableItem pIncidentReason)
        {
            InitializeComponent();
            Init(pIncidentReason);
        }



        /// <summary>
        /// The name binding and base.UpdateData get the same bSave, in that order.
        /// </summary>
        public override void UpdateData(bool bSave)
        {
            DX_StringTextEdit(bSave, txtName, "Name");
            base.UpdateData(bSave);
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule validationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditIncidentReason));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).BeginInit();
            this.pfPropertyPages.SuspendLayout();
            this.pgPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pfPropertyPages
            // 
            this.pfPropertyPages.AppearancePage.PageClient.Options.UseBorderColor = true;
            // 
            // pgPage1
            // 
            this.pgPage1.Controls.Add(this.labelControl1);
            this.pgPage1.Controls.Add(this.txtName);
            // 
            // propertyTree
            // 
            this.propertyTree.ParentNodeCaption = "Incident Reason Details";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(47, 157);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(31, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(88, 154);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(264, 20);
            this.txtName.TabIndex = 1;
            validationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            validationRule1.ErrorText = "Name is required";
            this.dxValidator.SetValidationRule(this.txtName, validationRule1);
            // 
            // EditIncidentReason
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditIncidentReason";
            this.Text = "Edit Incident Reason";
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).EndInit();
            this.pfPropertyPages.ResumeLayout(false);
            this.pgPage1.ResumeLayout(false);
            this.pgPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
