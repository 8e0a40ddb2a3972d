/*
 * Tests a resource through the Overseer service (ICommunicatorInterface.TestResource) once the
 * window shows, and shows what the check gave: its state, its text and its error. The test runs
 * in the background, so the window stays responsive while the check takes its time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OverseerLib;

namespace Overseer
{
    public class TestResourceForm : XtraForm
    {
        private LabelControl lblStatus;
        private MemoEdit txtResult;
        private SimpleButton btnClose;
        private BackgroundWorker bwTest;

        private Resource _Resource = null;

        public TestResourceForm(Resource pResource)
        {
            _Resource = pResource;
            InitializeComponent();
            Text = string.Format("Testing {0}", pResource.Name);
        }

        /// <summary>
        /// Starting on Shown lets the window paint its waiting text before the test begins.
        /// </summary>
        private void TestResourceForm_Shown(object sender, EventArgs e)
        {
            bwTest.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread, so no control is touched here; an exception thrown by the call
        /// arrives as e.Error in the completed handler.
        /// </summary>
        private void bwTest_DoWork(object sender, DoWorkEventArgs e)
        {
            Resource resource = _Resource;
            e.Result = OverseerApp.GetInstance(null).GetServiceCommunicator().TestResource(ref resource);
        }

        private void bwTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The window can be closed from its title bar while the test still runs, and its
            // controls are then gone.
            if (IsDisposed)
            {
                return;
            }
            // Close is enabled on both the error and the success path.
            btnClose.Enabled = true;
            if (null != e.Error)
            {
                OverseerLog.Write("TestResourceForm Exception:{0}", e.Error.ToString());
                lblStatus.Text = "Unable to communicate with Overseer service";
                txtResult.Text = e.Error.Message;
                return;
            }

            // Result is read only after Error is known to be null, because reading it when Error
            // is set throws.
            ResourceCheckResult result = (ResourceCheckResult)e.Result;
            lblStatus.Text = string.Format("Test result: {0}", result.State);
            lblStatus.ForeColor = ResourceState.Success == result.State ? Color.DarkGreen : Color.DarkRed;
            // TrimEnd drops the trailing line breaks when text and error are empty: Check "x" with
            // both empty gives "Checked: x".
            txtResult.Text = string.Format("Checked: {0}\r\n{1}\r\n{2}", result.Check, result.strInteractiveText, result.strError).TrimEnd();
        }

        private void InitializeComponent()
        {
            this.lblStatus = new LabelControl();
            this.txtResult = new MemoEdit();
            this.btnClose = new SimpleButton();
            this.bwTest = new BackgroundWorker();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(12, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Testing resource, please wait...";
            // 
            // txtResult
            // 
            this.txtResult.Location = new Point(12, 36);
            this.txtResult.Name = "txtResult";
            this.txtResult.Properties.ReadOnly = true;
            this.txtResult.Size = new Size(400, 120);
            this.txtResult.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Enabled = false;
            this.btnClose.Image = global::Overseer.Properties.Resources.ok_16;
            this.btnClose.Location = new Point(174, 165);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            // 
            // bwTest
            // 
            this.bwTest.DoWork += new DoWorkEventHandler(this.bwTest_DoWork);
            this.bwTest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwTest_RunWorkerCompleted);
            // 
            // TestResourceForm
            // 
            this.AcceptButton = this.btnClose;
            this.ClientSize = new Size(424, 200);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Icon = global::Overseer.Properties.Resources.OverseerIcon;
            this.Name = "TestResourceForm";
            this.Shown += new EventHandler(this.TestResourceForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
