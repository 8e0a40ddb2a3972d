/*
 * Edit dialog with one group box of editors (grpItemDetails) above Save and Cancel.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;

namespace PelviTra
{
    /// <summary>
    /// Subclasses put their editors inside grpItemDetails, and the Save and Cancel buttons from
    /// EditFormBase are placed below it.
    /// </summary>
    public class EditForm : EditFormBase
    {
        protected GroupControl grpItemDetails;

        public EditForm()
        {
            grpItemDetails = new GroupControl();
            ((ISupportInitialize)grpItemDetails).BeginInit();
            SuspendLayout();
            grpItemDetails.Location = new Point(12, 12);
            grpItemDetails.Name = "grpItemDetails";
            grpItemDetails.Size = new Size(366, 204);
            grpItemDetails.TabIndex = 0;
            grpItemDetails.Text = "Details";
            // Save and Cancel sit side by side at y=235, under the group box that ends at
            // 12+204=216 and within the 270-high client area.
            cmdSave.Location = new Point(108, 235);
            cmdSave.TabIndex = 1;
            cmdCancel.Location = new Point(208, 235);
            cmdCancel.TabIndex = 2;
            ClientSize = new Size(390, 270);
            Controls.Add(grpItemDetails);
            ((ISupportInitialize)grpItemDetails).EndInit();
            ResumeLayout(false);
        }
    }
}
