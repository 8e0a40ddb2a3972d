/*
 * Tabbed edit form for the application that adds only a help file name and designer settings to
 * PelviTra.EditFormTabbed, so forms derived from it share that help file.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using PelviTra;
using System.ComponentModel;

namespace Overseer
{
	/// <summary>
	/// Sample Edit Dialog
	/// </summary>
	public class OverseerEditFormTabbed : PelviTra.EditFormTabbed
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Initializes the form.
		/// </summary>
		public OverseerEditFormTabbed()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Provide Help file name
		/// </summary>
		public override string HelpFile
		{
            // Overrides the base property so every form derived from this one points at the same
            // help file.
            get { return "Overseer.chm"; }
		}

		#region Clean up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless the designer adds components, hence the check.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).BeginInit();
			this.pfPropertyPages.SuspendLayout();
			this.SuspendLayout();
			// 
			// pfPropertyPages
			// 
			this.pfPropertyPages.AppearancePage.PageClient.Options.UseBorderColor = true;
			this.pfPropertyPages.SelectedTabPage = this.pgPage1;
			// 
			// OverseerEditFormTabbed
			// 
			this.Name = "OverseerEditFormTabbed";
			this.Text = "OverseerEditFormTabbed";
			((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).EndInit();
			this.pfPropertyPages.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
