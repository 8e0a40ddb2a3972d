namespace PelviTra {
    partial class TimeEditDropdown {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.teTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.ddlDropdown = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.teTimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDropdown.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // teTimeEdit
            // 
            this.teTimeEdit.EditValue = new System.DateTime(2012, 3, 26, 0, 0, 0, 0);
            this.teTimeEdit.Location = new System.Drawing.Point(0, 0);
            this.teTimeEdit.Name = "teTimeEdit";
            this.teTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.teTimeEdit.Properties.Mask.EditMask = "t";
            this.teTimeEdit.Size = new System.Drawing.Size(85, 20);
            this.teTimeEdit.TabIndex = 2;
            this.teTimeEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.teTimeEdit_ButtonPressed);
            this.teTimeEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.teTimeEdit_Spin);
            this.teTimeEdit.EditValueChanged += new System.EventHandler(this.teTimeEdit_EditValueChanged);
            this.teTimeEdit.Enter += new System.EventHandler(this.teTimeEdit_Enter);
            this.teTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teTimeEdit_KeyPress);
            this.teTimeEdit.Leave += new System.EventHandler(this.teTimeEdit_Leave);
            // 
            // ddlDropdown
            // 
            this.ddlDropdown.Location = new System.Drawing.Point(0, 0);
            this.ddlDropdown.Name = "ddlDropdown";
            this.ddlDropdown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ddlDropdown.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlDropdown.Size = new System.Drawing.Size(85, 18);
            this.ddlDropdown.TabIndex = 3;
            this.ddlDropdown.Visible = false;
            this.ddlDropdown.SelectedIndexChanged += new System.EventHandler(this.ddlDropdown_SelectedIndexChanged);
            this.ddlDropdown.Popup += new System.EventHandler(this.ddlDropdown_Popup);
            this.ddlDropdown.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.ddlDropdown_CloseUp);
            // 
            // TimeEditDropdown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.teTimeEdit);
            this.Controls.Add(this.ddlDropdown);
            this.Name = "TimeEditDropdown";
            this.Size = new System.Drawing.Size(85, 20);
            ((System.ComponentModel.ISupportInitialize)(this.teTimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDropdown.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TimeEdit teTimeEdit;
        private DevExpress.XtraEditors.ComboBoxEdit ddlDropdown;
    }
}
