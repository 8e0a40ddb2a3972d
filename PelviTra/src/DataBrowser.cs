/*
 * Modal grid form that lists the rows of its controller's table and lets the user add, edit and
 * delete the items behind them. Controller must be assigned before the form loads. On load the
 * form builds its grid columns from Controller.Columns, binds Controller.dtTable, and takes its
 * title and icon from the controller. Each add, edit or delete goes through the controller. After
 * each one the grid is rebound or refreshed and the button states are recomputed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NorroVio;
using PelviTra.Properties;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;

namespace PelviTra
{
    /// <summary>
    /// Each row holds its item in the "object" column the controller adds to the table, and the
    /// form reads items back from there as DataEditableItem.
    /// </summary>
    public class DataBrowser<L,T> : XtraForm where L : DataEditableItemList<T> where T : DataEditableItem
    {
        public DataBrowserController<L,T> Controller;
        /// <summary>
        /// Row count of the table after the last bind or refresh; zero makes SetOrRefreshDataSource
        /// rebind instead of refreshing.
        /// </summary>
        private int _LastCount = 0;

        #region Windows Form Designer generated code

        private SimpleButton btnClose;
        public GridView gridView1;
        public GroupControl gbItems;
        public SimpleButton btnAdd;
        public SimpleButton btnDelete;
        public GridControl grdDataBrowser;
        public SimpleButton btnEdit;

        private System.ComponentModel.IContainer components = null;

        public DataBrowser()
        {
            InitializeComponent();
        }

        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            gbItems = new GroupControl();
            btnEdit = new SimpleButton();
            btnDelete = new SimpleButton();
            grdDataBrowser = new GridControl();
            gridView1 = new GridView();
            btnAdd = new SimpleButton();
            btnClose = new SimpleButton();
            ((ISupportInitialize)gbItems).BeginInit();
            gbItems.SuspendLayout();
            ((ISupportInitialize)grdDataBrowser).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            SuspendLayout();
            //
            // gbItems
            //
            gbItems.Controls.Add(btnEdit);
            gbItems.Controls.Add(btnDelete);
            gbItems.Controls.Add(grdDataBrowser);
            gbItems.Controls.Add(btnAdd);
            gbItems.Location = new Point(12, 12);
            gbItems.Name = "gbItems";
            gbItems.Size = new Size(600, 391);
            gbItems.TabIndex = 0;
            gbItems.Text = "Items";
            //
            // btnEdit
            //
            btnEdit.Image = Resources.hand_16;
            btnEdit.ImageLocation = ImageLocation.MiddleCenter;
            btnEdit.Location = new Point(263, 362);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new Size(75, 23);
            btnEdit.TabIndex = 2;
            btnEdit.Text = "Edit";
            btnEdit.Click += new System.EventHandler(btnEdit_Click);
            //
            // btnDelete
            //
            btnDelete.Image = Resources.close_b_16;
            btnDelete.ImageIndex = 1;
            btnDelete.ImageLocation = ImageLocation.MiddleCenter;
            btnDelete.Location = new Point(344, 362);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(75, 23);
            btnDelete.TabIndex = 3;
            btnDelete.Text = "Delete";
            btnDelete.Click += new System.EventHandler(btnDelete_Click);
            //
            // grdDataBrowser
            //
            grdDataBrowser.Location = new Point(6, 23);
            grdDataBrowser.MainView = gridView1;
            grdDataBrowser.Name = "grdDataBrowser";
            grdDataBrowser.Size = new Size(588, 333);
            grdDataBrowser.TabIndex = 0;
            grdDataBrowser.ViewCollection.AddRange(new BaseView[] { gridView1 });
            grdDataBrowser.ProcessGridKey += new KeyEventHandler(grdDataBrowser_ProcessGridKey);
            //
            // gridView1
            //
            gridView1.ActiveFilterEnabled = false;
            gridView1.GridControl = grdDataBrowser;
            gridView1.GroupFooterShowMode = GroupFooterShowMode.Hidden;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsCustomization.AllowColumnMoving = false;
            gridView1.OptionsDetail.AllowZoomDetail = false;
            gridView1.OptionsDetail.ShowDetailTabs = false;
            gridView1.OptionsDetail.SmartDetailExpand = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsSelection.UseIndicatorForSelection = false;
            gridView1.OptionsView.ShowDetailButtons = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.OptionsView.ShowPreviewRowLines = DefaultBoolean.False;
            gridView1.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            gridView1.DoubleClick += new System.EventHandler(gridView1_DoubleClick);
            //
            // btnAdd
            //
            btnAdd.Image = Resources.add_16;
            btnAdd.ImageLocation = ImageLocation.MiddleCenter;
            btnAdd.Location = new Point(182, 362);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(75, 23);
            btnAdd.TabIndex = 1;
            btnAdd.Text = "Add";
            btnAdd.Click += new System.EventHandler(btnAdd_Click);
            //
            // btnClose
            //
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Image = Resources.test_16;
            btnClose.ImageLocation = ImageLocation.MiddleCenter;
            btnClose.Location = new Point(531, 409);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.Click += new System.EventHandler(btnClose_Click);
            //
            // DataBrowser
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(624, 444);
            Controls.Add(btnClose);
            Controls.Add(gbItems);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = Resources.hand_16_icon;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DataBrowser";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Items";
            Load += new System.EventHandler(DataBrowser_Load);
            ((ISupportInitialize)gbItems).EndInit();
            gbItems.ResumeLayout(false);
            ((ISupportInitialize)grdDataBrowser).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #region btnClose_Click
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region SetOrRefreshDataSource
        /// <summary>
        /// Rebinds when the grid has no source yet or the table had no rows last time, and
        /// otherwise only refreshes the existing binding. Example: on the first call DataSource is
        /// null, so the table is bound and _LastCount becomes 3. After an add the count is still 3,
        /// so RefreshDataSource shows the fourth row that reading dtTable has just written.
        /// </summary>
        private void SetOrRefreshDataSource()
        {
            if (null == grdDataBrowser.DataSource || 0 == _LastCount) {
                // Setting null before the table forces a fresh bind instead of reassigning the
                // source the grid may already hold.
                grdDataBrowser.DataSource = null;
                grdDataBrowser.DataSource = Controller.dtTable;
            }
            else {
                grdDataBrowser.RefreshDataSource();
            }
            // Reading dtTable again makes the item list rewrite the table before the count is
            // taken.
            _LastCount = Controller.dtTable.Rows.Count;
        }
        #endregion

        #region gridView1_DoubleClick
        private void gridView1_DoubleClick(object sender, System.EventArgs e)
        {
            if (null != gridView1.GetFocusedRow()) {
                // The item comes from the hidden "object" column, not from the visible columns.
                EditItem((DataEditableItem)gridView1.GetFocusedDataRow()["object"]);
            }
        }
        #endregion

        #region DataBrowser_Load
        private void DataBrowser_Load(object sender, System.EventArgs e)
        {
            // Skipped at design time, when no Controller has been set.
            if (!DesignMode) {
                foreach (DataBrowserColumn column in Controller.Columns) {
                    // Columns are added by field name with their caption only, so each name must
                    // match a DataColumn name in dtTable.
                    GridColumn xColumn = gridView1.Columns.AddField(column.Name);
                    xColumn.Caption = column.Caption;
                    xColumn.Visible = true;
                }

                SetOrRefreshDataSource();

                this.Text = $"Manage {Controller.ItemName}";
                gbItems.Text = Controller.ItemName;
                // A null controller icon keeps the form's own resource icon.
                if (null != Controller.Icon) {
                    Icon = Controller.Icon;
                }
                RefreshButtons();
            }
        }
        #endregion

        #region btnAdd_Click
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // Null tells the controller to create a new item from the list before opening the edit
            // form.
            EditItem(null);
        }
        #endregion

        #region btnDelete_Click
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (null != gridView1.GetFocusedRow()) {
                DeleteItem((DataEditableItem)gridView1.GetFocusedDataRow()["object"]);
            }
        }
        #endregion

        #region EditItem
        protected void EditItem(DataEditableItem pItem)
        {
            Controller.Edit(pItem);
            SetOrRefreshDataSource();
            RefreshButtons();
        }
        #endregion

        #region DeleteItem
        protected void DeleteItem(DataEditableItem pItem)
        {
            string strWhy = "";
            // CanDelete fills strWhy when it refuses, and that text appears in the error box. An
            // allowed delete still needs a Yes in the confirmation.
            if (Controller.CanDelete(pItem, ref strWhy)) {
                if (DialogResult.Yes == MessageBox.Show(this, "Are you sure you want to permanently delete this item?", "Delete Item?", MessageBoxButtons.YesNo)) {
                    Controller.Delete(pItem);
                    SetOrRefreshDataSource();
                    RefreshButtons();
                }
            }
            else {
                MessageBox.Show(this, string.Format("Unable to delete item:\n{0}", strWhy), "Unable to delete item", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region RefreshButtons
        private void RefreshButtons()
        {
            btnAdd.Enabled = true;
            // Edit and Delete act on the focused row, so they are enabled only when one exists;
            // Add is always available.
            bool bRowFocused = (null != gridView1.GetFocusedRow());
            btnDelete.Enabled = bRowFocused;
            btnEdit.Enabled = bRowFocused;
        }
        #endregion

        #region grdDataBrowser_ProcessGridKey
        private void grdDataBrowser_ProcessGridKey(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete and Return repeat the Delete and Edit buttons for the focused row. e.Handled
            // is never set, so the grid still runs its own handling for every key.
            switch (e.KeyCode) {
                case Keys.Delete:
                    if (null != gridView1.GetFocusedRow()) {
                        DeleteItem((DataEditableItem)gridView1.GetFocusedDataRow()["object"]);
                    }
                    break;
                case Keys.Return:
                    if (null != gridView1.GetFocusedRow()) {
                        EditItem((DataEditableItem)gridView1.GetFocusedDataRow()["object"]);
                    }
                    break;
            }
        }
        #endregion

        #region btnEdit_Click
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            if (null != gridView1.GetFocusedRow()) {
                EditItem((DataEditableItem)gridView1.GetFocusedDataRow()["object"]);
            }
        }
        #endregion
    }
}
