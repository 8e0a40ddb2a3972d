/*
 * Base of the pickers (SelectResource, SelectService, SelectProcess): a list in a grid with the
 * columns the picker adds; OK, or a double click on a row, closes with OK once a row is chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Overseer
{
    public class SelectItemForm : XtraForm
    {
        protected GridControl grdItems;
        protected GridView gvItems;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public SelectItemForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns bind by field name to a property of the row objects, so subclasses call this in
        /// their constructor for each column they show, before any DataSource is set.
        /// </summary>
        protected void AddColumn(string pCaption, string pFieldName, int pWidth)
        {
            GridColumn column = gvItems.Columns.AddField(pFieldName);
            column.Caption = pCaption;
            column.Width = pWidth;
            column.Visible = true;
        }

        /// <summary>
        /// The row object under focus, or null when the list is empty; subclasses cast it to their
        /// own row type.
        /// </summary>
        protected object FocusedItem
        {
            get { return gvItems.GetFocusedRow(); }
        }

        /// <summary>
        /// With no row chosen the dialog stays open; setting DialogResult closes the modal form
        /// with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (null == FocusedItem)
            {
                MessageBox.Show(this, "Please select an item from the list", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only a left double click on a data row, not a header or group row, acts like OK, so it
        /// passes through the same check.
        /// </summary>
        private void gvItems_RowClick(object sender, RowClickEventArgs e)
        {
            if ((2 == e.Clicks) && (MouseButtons.Left == e.Button) && gvItems.IsDataRow(e.RowHandle))
            {
                btnOK_Click(sender, e);
            }
        }

        private void InitializeComponent()
        {
            this.grdItems = new GridControl();
            this.gvItems = new GridView();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdItems)).BeginInit();
            this.SuspendLayout();
            // 
            // grdItems
            // 
            this.grdItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdItems.Location = new Point(12, 12);
            this.grdItems.MainView = this.gvItems;
            this.grdItems.Name = "grdItems";
            this.grdItems.Size = new Size(460, 300);
            this.grdItems.TabIndex = 0;
            // 
            // gvItems
            // 
            this.gvItems.GridControl = this.grdItems;
            this.gvItems.Name = "gvItems";
            this.gvItems.OptionsBehavior.Editable = false;
            this.gvItems.OptionsView.ShowGroupPanel = false;
            this.gvItems.OptionsView.ShowIndicator = false;
            this.gvItems.RowClick += new RowClickEventHandler(this.gvItems_RowClick);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom;
            this.btnOK.Image = global::Overseer.Properties.Resources.ok_16;
            this.btnOK.Location = new Point(161, 321);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = global::Overseer.Properties.Resources.cancel_16;
            this.btnCancel.Location = new Point(248, 321);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // SelectItemForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(484, 356);
            this.Controls.Add(this.grdItems);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Icon = global::Overseer.Properties.Resources.OverseerIcon;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SelectItemForm";
            ((System.ComponentModel.ISupportInitialize)(this.grdItems)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
