/*
 * Generic form over the base data browser for an editable item list L of T items; the constructor
 * applies the designer layout (624x444, font scaling, title "Items"), and Dispose releases
 * components before the base.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Overseer
{
	public class OverseerDataBrowser<L, T> :
		PelviTra.DataBrowser<L, T>
		where L : NorroVio.DataEditableItemList<T>
		where T : NorroVio.DataEditableItem
	{
		private System.ComponentModel.IContainer components = null;

		public OverseerDataBrowser()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// The components field stays null unless designer parts are added, hence the guard;
			// when disposing is false, managed members are left untouched.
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
			this.SuspendLayout();
			// 
			// OverseerDataBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(624, 444);
			this.Name = "OverseerDataBrowser";
			this.Text = "Items";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
