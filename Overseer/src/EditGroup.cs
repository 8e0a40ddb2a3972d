/*
 * Edits a resource group's name on the first page of the tabbed base form. Init receives the item
 * only after InitializeComponent has built the controls. A designer rule flags a blank txtName
 * with "Name is required". UpdateData binds txtName to the "Name" field before the base binds its
 * own fields.
 */
using System.Windows.Forms;
using System.Drawing;
using NorroVio;
using PelviTra;
using DevExpress.XtraEditors;
using OverseerLib;

namespace Overseer
{
    public class EditGroup : OverseerEditFormTabbed
    {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        
        private System.ComponentModel.IContainer components = null;

        public EditGroup(DataEditableItem pGroup)
        {
            InitializeComponent();
            Init(pGroup);
        }



        /// <summary>
        /// bSave is passed unchanged both to the name binding and to base.UpdateData.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditGroup));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).BeginInit();
            this.pfPropertyPages.SuspendLayout();
            this.pgPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.TabIndex = 3;
            // 
            // cmdSave
            // 
            this.cmdSave.TabIndex = 2;
            // 
            // pfPropertyPages
            // 
            this.pfPropertyPages.AppearancePage.PageClient.Options.UseBorderColor = true;
            this.pfPropertyPages.TabIndex = 1;
            // 
            // pgPage1
            // 
            this.pgPage1.Controls.Add(this.labelControl1);
            this.pgPage1.Controls.Add(this.txtName);
            // 
            // propertyTree
            // 
            this.propertyTree.ParentNodeCaption = "Resource Group Details";
            this.propertyTree.TabIndex = 0;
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
            // EditGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditGroup";
            this.Text = "Edit Resource Group";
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
