/*
 * Asks, before a report preview, whether to cover all resources or one resource group, and hands
 * the choice back to the caller. The constructor fills the group dropdown from
 * List_ResourceGroups. The two radio buttons keep the dropdown enabled only while the group option
 * is checked. Preview checks the choice and closes with OK, while Cancel closes with Cancel. The
 * caller then reads bGroup and iGroupID after the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PelviTra;
using OverseerLib;

namespace Overseer
{
	public class ReportParametersGroupOnly : XtraForm
	{
		private SimpleButton btnPrint;
		private SimpleButton btnCancel;
		private GroupBox gbWhichResources;
		private ComboBoxEdit ddlGroups;
		private RadioButton rbAllResources;
		private RadioButton rbGroup;
		private System.ComponentModel.IContainer components = null;

		public ReportParametersGroupOnly()
		{
            this.InitializeComponent();
			// load groups
			foreach (ResourceGroup g in (List<ResourceGroup>)List_ResourceGroups.GetList())
			{
				// Each item holds the group's name for display and its ID, which iGroupID reads
				// back later.
				this.ddlGroups.Properties.Items.Add(new DropdownItem(g.Name, g.ID));
			}
			// Preselects the first group because rbGroup starts checked, so Preview works without
			// a choice.
			this.ddlGroups.SelectedIndex = 0;
			this.RefreshButtons();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			// Blocks OK only when the group option has no selection, since the all-resources
			// option needs none.
			if (this.rbGroup.Checked && -1 == this.ddlGroups.SelectedIndex)
			{
				MessageBox.Show("Please select resource group", "Please select resource group", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		protected void RefreshButtons_Event(object sender, System.EventArgs e)
		{
			this.RefreshButtons();
		}

		private void RefreshButtons()
		{
			// all they can select is either group option
			this.ddlGroups.Enabled = this.rbGroup.Checked;
		}

		public bool bGroup
		{
			get
			{
				return rbGroup.Checked;
			}
		}

		public int iGroupID
		{
			get
			{
				// Yields 0 whenever the all-resources option is checked.
				return this.bGroup ? ((PelviTra.DropdownItem)this.ddlGroups.SelectedItem).Value : 0;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.gbWhichResources = new System.Windows.Forms.GroupBox();
			this.ddlGroups = new DevExpress.XtraEditors.ComboBoxEdit();
			this.rbAllResources = new System.Windows.Forms.RadioButton();
			this.rbGroup = new System.Windows.Forms.RadioButton();
			this.gbWhichResources.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ddlGroups.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnPrint.Image = global::Overseer.Properties.Resources.ok_16;
			this.btnPrint.Location = new System.Drawing.Point(112, 103);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(75, 23);
			this.btnPrint.TabIndex = 2;
			this.btnPrint.Text = "Preview";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Image = global::Overseer.Properties.Resources.cancel_16;
			this.btnCancel.Location = new System.Drawing.Point(193, 103);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// gbWhichResources
			// 
			this.gbWhichResources.Controls.Add(this.ddlGroups);
			this.gbWhichResources.Controls.Add(this.rbAllResources);
			this.gbWhichResources.Controls.Add(this.rbGroup);
			this.gbWhichResources.Location = new System.Drawing.Point(10, 12);
			this.gbWhichResources.Name = "gbWhichResources";
			this.gbWhichResources.Size = new System.Drawing.Size(360, 77);
			this.gbWhichResources.TabIndex = 1;
			this.gbWhichResources.TabStop = false;
			this.gbWhichResources.Text = "Resources";
			// 
			// ddlGroups
			// 
			this.ddlGroups.Location = new System.Drawing.Point(134, 20);
			this.ddlGroups.Name = "ddlGroups";
			this.ddlGroups.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ddlGroups.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddlGroups.Size = new System.Drawing.Size(216, 20);
			this.ddlGroups.TabIndex = 1;
			// 
			// rbAllResources
			// 
			this.rbAllResources.AutoSize = true;
			this.rbAllResources.Location = new System.Drawing.Point(6, 47);
			this.rbAllResources.Name = "rbAllResources";
			this.rbAllResources.Size = new System.Drawing.Size(89, 17);
			this.rbAllResources.TabIndex = 2;
			this.rbAllResources.Text = "All Resources";
			this.rbAllResources.UseVisualStyleBackColor = true;
			this.rbAllResources.CheckedChanged += new System.EventHandler(this.RefreshButtons_Event);
			// 
			// rbGroup
			// 
			this.rbGroup.AutoSize = true;
			this.rbGroup.Checked = true;
			this.rbGroup.Location = new System.Drawing.Point(6, 21);
			this.rbGroup.Name = "rbGroup";
			this.rbGroup.Size = new System.Drawing.Size(122, 17);
			this.rbGroup.TabIndex = 0;
			this.rbGroup.TabStop = true;
			this.rbGroup.Text = "Resources in Group:";
			this.rbGroup.UseVisualStyleBackColor = true;
			this.rbGroup.CheckedChanged += new System.EventHandler(this.RefreshButtons_Event);
			// 
			// ReportParameters
			// 
			this.AcceptButton = this.btnPrint;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(380, 138);
			this.ControlBox = false;
			this.Controls.Add(this.gbWhichResources);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnPrint);
			this.Name = "ReportParameters";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Report Parameters";
			this.gbWhichResources.ResumeLayout(false);
			this.gbWhichResources.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ddlGroups.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
