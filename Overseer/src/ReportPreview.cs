/*
 * Base of the reports (ReportListRpt, ResourceIncidents, ResourceAvailability). No report
 * renderer is part of the console, so ShowPreviewDialog shows the report's rows (its DataSource,
 * a ReportDS table) in a window with the report's title, its period and the time it was made.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Overseer
{
    /// <summary>
    /// Subclasses supply only Title. Callers set DataSource, and optionally dStart and dEnd, before
    /// calling ShowPreviewDialog.
    /// </summary>
    public abstract class ReportPreview
    {
        /// <summary>
        /// Passed unchanged to DataGridView.DataSource, so it must be something that grid can bind,
        /// such as a table, a view or a list. If it is null, the grid is empty.
        /// </summary>
        public object DataSource = null;
        /// <summary>
        /// Leaving dStart at DateTime.MinValue means there is no period, so the period label shows
        /// only the printed time. dEnd is read only when dStart has been set.
        /// </summary>
        public DateTime dStart = DateTime.MinValue;
        public DateTime dEnd = DateTime.MinValue;

        protected abstract string Title { get; }

        public void ShowPreviewDialog()
        {
            using (XtraForm form = new XtraForm())
            {
                LabelControl lblTitle = new LabelControl();
                LabelControl lblPeriod = new LabelControl();
                DataGridView grdReport = new DataGridView();
                SimpleButton btnClose = new SimpleButton();

                lblTitle.Location = new Point(12, 12);
                lblTitle.Font = new Font(form.Font.FontFamily, 14F, FontStyle.Bold);
                lblTitle.Text = Title;
                lblPeriod.Location = new Point(12, 42);
                // With dStart set, the label reads "From <start> to <end>, printed <now>". Without
                // it, the label reads just "printed <now>". All three times use the short date and
                // time pattern "g".
                lblPeriod.Text = (DateTime.MinValue == dStart ? "" : string.Format("From {0:g} to {1:g}, ", dStart, dEnd)) + string.Format("printed {0:g}", DateTime.Now);

                grdReport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                grdReport.Location = new Point(12, 65);
                grdReport.Size = new Size(760, 450);
                grdReport.AllowUserToAddRows = false;
                grdReport.AllowUserToDeleteRows = false;
                grdReport.BackgroundColor = SystemColors.Window;
                // Date cells in the grid use the same short date and time pattern as the period
                // label.
                grdReport.DefaultCellStyle.Format = "g";
                grdReport.ReadOnly = true;
                grdReport.RowHeadersVisible = false;
                grdReport.DataSource = DataSource;

                btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                // The Cancel result, together with form.CancelButton below, lets both this button
                // and the Esc key close the modal dialog.
                btnClose.DialogResult = DialogResult.Cancel;
                btnClose.Image = global::Overseer.Properties.Resources.close_24;
                btnClose.Location = new Point(672, 525);
                btnClose.Size = new Size(100, 32);
                btnClose.Text = "Close";

                form.CancelButton = btnClose;
                form.ClientSize = new Size(784, 569);
                form.Controls.Add(lblTitle);
                form.Controls.Add(lblPeriod);
                form.Controls.Add(grdReport);
                form.Controls.Add(btnClose);
                form.Icon = global::Overseer.Properties.Resources.OverseerIcon;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Text = Title;
                // Column sizing waits until Shown, so the bound rows exist when the columns are
                // measured against their cell contents.
                form.Shown += delegate { grdReport.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); };
                // ShowDialog blocks until the window closes. The using block then disposes the
                // form and the controls it holds.
                form.ShowDialog();
            }
        }
    }
}
