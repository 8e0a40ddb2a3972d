/*
 * The browser form of the non-generic DataBrowserController: lists Controller.dtTable (columns
 * from Controller.Columns with their formats) and adds, edits and deletes items through the
 * controller. Controller must be set before the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NorroVio;
using PelviTra.Properties;

namespace PelviTra
{
    public class DataBrowser : XtraForm
    {
        /// <summary>
        /// A public field, because Manage creates the form through its parameterless constructor
        /// and assigns this afterwards.
        /// </summary>
        public DataBrowserController Controller;
        private GridControl grdItems = new GridControl();
        private GridView gvItems = new GridView();
        private SimpleButton btnAdd = new SimpleButton();
        private SimpleButton btnEdit = new SimpleButton();
        private SimpleButton btnDelete = new SimpleButton();
        private SimpleButton btnClose = new SimpleButton();

        public DataBrowser()
        {
            SuspendLayout();
            grdItems.Location = new Point(12, 12);
            grdItems.Size = new Size(600, 391);
            grdItems.MainView = gvItems;
            // The grid is read-only, so changes go only through the edit dialogs that
            // Controller.Edit opens.
            gvItems.OptionsBehavior.Editable = false;
            // Double-clicking a row runs the Edit button's handler, which does nothing when no row
            // is focused.
            gvItems.DoubleClick += new EventHandler(btnEdit_Click);
            SetupButton(btnAdd, "Add", Resources.add_16, 12, btnAdd_Click);
            SetupButton(btnEdit, "Edit", Resources.hand_16, 93, btnEdit_Click);
            SetupButton(btnDelete, "Delete", Resources.close_b_16, 174, btnDelete_Click);
            // Close has no click handler: its DialogResult of Cancel ends the modal dialog, and as
            // CancelButton it also answers Esc.
            SetupButton(btnClose, "Close", Resources.test_16, 537, null);
            btnClose.DialogResult = DialogResult.Cancel;
            CancelButton = btnClose;
            ClientSize = new Size(624, 444);
            Controls.Add(grdItems);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = Resources.hand_16_icon;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(DataBrowser_Load);
            ResumeLayout(false);
        }

        private void SetupButton(SimpleButton pButton, string pText, Image pImage, int pLeft, EventHandler pClick)
        {
            pButton.Text = pText;
            pButton.Image = pImage;
            // All buttons share one row at y=409, just below the grid that ends at 12+391=403.
            pButton.Location = new Point(pLeft, 409);
            pButton.Size = new Size(75, 23);
            if (null != pClick)
                pButton.Click += pClick;
            Controls.Add(pButton);
        }

        private void DataBrowser_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where no Controller is assigned.
            if (!DesignMode)
            {
                // Each DataBrowserColumn adds its own column to the view.
                foreach (DataBrowserColumn column in Controller.Columns)
                    column.AddColumn(gvItems);
                Text = string.Format("Manage {0}", Controller.ItemName);
                if (null != Controller.Icon)
                    Icon = Controller.Icon;
                RefreshItems();
            }
        }

        private void RefreshItems()
        {
            // dtTable returns the same cached table each time, so the source is cleared first and
            // the grid then takes it again with the rows the getter has just reconciled.
            grdItems.DataSource = null;
            grdItems.DataSource = Controller.dtTable;
            // Edit and Delete are enabled only when a row is focused after the reload; an empty
            // list disables both.
            btnEdit.Enabled = btnDelete.Enabled = (null != FocusedItem);
        }

        private DataEditableItem FocusedItem
        {
            get
            {
                DataRow row = gvItems.GetFocusedDataRow();
                // "object" is the trailing column of dtTable, which holds the item itself.
                return null == row ? null : (DataEditableItem)row["object"];
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Edit(null) makes the controller create a new item, which joins the list only when
            // its dialog returns OK; the refresh then appends its row.
            Controller.Edit(null);
            RefreshItems();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (null != FocusedItem)
            {
                Controller.Edit(FocusedItem);
                RefreshItems();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataEditableItem item = FocusedItem;
            string strWhy = "";
            if (null == item)
                return;
            // CanDelete is asked before the user: a refusal shows its reason and deletes nothing,
            // and an allowed deletion still needs Yes.
            if (!Controller.CanDelete(item, ref strWhy))
                MessageBox.Show(this, string.Format("Unable to delete item:\n{0}", strWhy), "Unable to delete item", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (DialogResult.Yes == MessageBox.Show(this, "Are you sure you want to permanently delete this item?", "Delete Item?", MessageBoxButtons.YesNo))
            {
                // The item is deleted and removed from the list, so the refresh drops its row
                // because its key is no longer in ItemList.
                Controller.Delete(item);
                RefreshItems();
            }
        }
    }
}
