namespace Overseer
{
	partial class ImportOverseer3
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportOverseer3));
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.txtOverseerDatabaseLocation = new DevExpress.XtraEditors.TextEdit();
			this.btnImport = new DevExpress.XtraEditors.SimpleButton();
			this.btnBrowseLocation = new DevExpress.XtraEditors.SimpleButton();
			this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.txtOverseerDatabaseLocation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(12, 15);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(160, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Overseer 3.0 Database Location:";
			// 
			// txtOverseerDatabaseLocation
			// 
			this.txtOverseerDatabaseLocation.Location = new System.Drawing.Point(178, 12);
			this.txtOverseerDatabaseLocation.Name = "txtOverseerDatabaseLocation";
			this.txtOverseerDatabaseLocation.Size = new System.Drawing.Size(240, 20);
			this.txtOverseerDatabaseLocation.TabIndex = 1;
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(151, 121);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(75, 23);
			this.btnImport.TabIndex = 2;
			this.btnImport.Text = "Import";
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnBrowseLocation
			// 
			this.btnBrowseLocation.Location = new System.Drawing.Point(425, 10);
			this.btnBrowseLocation.Name = "btnBrowseLocation";
			this.btnBrowseLocation.Size = new System.Drawing.Size(25, 23);
			this.btnBrowseLocation.TabIndex = 3;
			this.btnBrowseLocation.Text = "...";
			this.btnBrowseLocation.Click += new System.EventHandler(this.btnBrowseLocation_Click);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(10, 93);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(438, 18);
			this.progressBar.TabIndex = 4;
			this.progressBar.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(232, 121);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Options.UseTextOptions = true;
			this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl2.Location = new System.Drawing.Point(12, 34);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(438, 53);
			this.labelControl2.TabIndex = 6;
			this.labelControl2.Text = resources.GetString("labelControl2.Text");
			// 
			// ImportOverseer3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(459, 156);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.btnBrowseLocation);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.txtOverseerDatabaseLocation);
			this.Controls.Add(this.labelControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportOverseer3";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import Overseer 3.0 configuration";
			((System.ComponentModel.ISupportInitialize)(this.txtOverseerDatabaseLocation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit txtOverseerDatabaseLocation;
		private DevExpress.XtraEditors.SimpleButton btnImport;
		private DevExpress.XtraEditors.SimpleButton btnBrowseLocation;
		private DevExpress.XtraEditors.ProgressBarControl progressBar;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.LabelControl labelControl2;
	}
}
