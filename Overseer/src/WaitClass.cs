/*
 * Shows a "please wait" window with a message and the wait cursor while a blocking job runs on the
 * UI thread: using (new WaitClass("Testing...")) { ... }. Disposing it closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Overseer
{
    public class WaitClass : IDisposable
    {
        private XtraForm _WaitForm = null;
        private Cursor _OldCursor = null;

        public WaitClass(string pMessage)
        {
            _OldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            _WaitForm = new XtraForm();
            _WaitForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            _WaitForm.ControlBox = false;
            _WaitForm.ShowInTaskbar = false;
            _WaitForm.StartPosition = FormStartPosition.CenterScreen;
            _WaitForm.ClientSize = new Size(300, 60);
            _WaitForm.Text = "Please wait";
            LabelControl lblMessage = new LabelControl();
            lblMessage.Text = pMessage;
            lblMessage.Location = new Point(12, 22);
            _WaitForm.Controls.Add(lblMessage);
            _WaitForm.Show();
            _WaitForm.Refresh();
        }

        public void Dispose()
        {
            if (null != _WaitForm)
            {
                _WaitForm.Close();
                _WaitForm.Dispose();
                _WaitForm = null;
                Cursor.Current = _OldCursor;
            }
        }
    }
}
