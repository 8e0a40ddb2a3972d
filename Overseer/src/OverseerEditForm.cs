/*
 * Provides a shared base for the app's plain edit dialogs on top of EditForm. The constructor runs
 * InitializeComponent, which only sets the form's client size and name between BeginInit and
 * EndInit on the inherited validator and details group. EditEventFilter derives from it.
 */
using System.Windows.Forms;
using System.Drawing;
using NorroVio;
using PelviTra;
using DevExpress.XtraEditors;
using OverseerLib;
using DevExpress.XtraEditors.Controls;

namespace Overseer
{
    public class OverseerEditForm : EditForm
    {
        private System.ComponentModel.IContainer components = null;

        public OverseerEditForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then always passes on to
        /// EditForm.
        /// </summary>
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
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // OverseerEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 270);
            this.Name = "OverseerEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
