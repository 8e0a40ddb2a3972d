/*
 * A record browser form that gets its columns, search fields, data and record actions from
 * Controller, which must be assigned before the form loads because Load and almost every handler
 * go through it. Load builds the grid columns and the search-field dropdown from
 * Controller.Fields, sets the default dates, turns on bBindEvents and loads the first result.
 * Changing the search text, field or dates restarts a short timer, and its tick reloads the grid
 * through RefreshData, which fills a GetDataParams from the controls and calls Controller.GetData.
 * Add, Edit and Delete pass the focused row's key to the controller (0 for a new record) and
 * reload afterwards where needed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;

namespace PelviTra
{
    public partial class DataBrowserEx : XtraForm
    {
        public DataBrowserExController Controller;
        /// <summary>
        /// Stays false until Load has finished setting up the controls, and timer ticks are ignored
        /// while it is false, so no reload runs against a half-built form.
        /// </summary>
        protected bool bBindEvents = false;

        public DataBrowserEx()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.hand_16_icon;
        }

        /// <summary>
        /// Help is offered only when both the help file and the topic are non-blank after trimming;
        /// Load uses this to decide whether the caption-bar help button is shown.
        /// </summary>
        public bool HelpIsSetup { get { return HelpFile.Trim().Length > 0 && HelpTopic.Trim().Length > 0; } }
        public void ShowHelp()
        {
            if (HelpIsSetup)
            {
                Help.ShowHelp(null, HelpFile, HelpNavigator.Topic, HelpTopic);
            }
        }

        private string _HelpFile = "";
        public virtual string HelpFile { get { return _HelpFile; } set { _HelpFile = value; } }

        private string _HelpTopic = "";
        public virtual string HelpTopic { get { return _HelpTopic; } set { _HelpTopic = value; } }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Describes one browsable column: a Width of zero or less keeps the grid's default width,
        /// AllowFilter decides whether it appears in the search dropdown, and a formatType of
        /// DateTime switches searching to a start/end date range.
        /// </summary>
        public class DataBrowserExField
        {
            public DataBrowserExField(string pCaption, string pFieldName, int iDefaultWidth = -1, DevExpress.Utils.FormatType pFormatType = DevExpress.Utils.FormatType.None, string pFormatString = "", bool pAllowFilter = true)
            {
                Caption = pCaption;
                FieldName = pFieldName;
                Width = iDefaultWidth;
                formatType = pFormatType;
                FormatString = pFormatString;
                AllowFilter = pAllowFilter;
            }
            public string Caption;
            public string FieldName;
            public int Width = -1;
            public DevExpress.Utils.FormatType formatType;
            public string FormatString;
            public bool AllowFilter;
        }

        /// <summary>
        /// Clears the grid filter, selects the first search field and empties the text, but leaves
        /// the date editors unchanged; btnReset_Click follows it with RefreshData.
        /// </summary>
        public virtual void Reset()
        {
            gvDataBrowser.ActiveFilter.Clear();
            ddlFields.SelectedIndex = 0;
            txtSearchValue.Text = "";
        }

        /// <summary>
        /// A null row gives key 0, which is how btnAdd_Click asks the controller for a new record;
        /// otherwise the value of the configured key column is cast to int.
        /// </summary>
        protected int GetRecordKey(DataRow pRow)
        {
            if (pRow == null)
            {
                return 0;
            }
            else
            {
                return (int)pRow[Controller.Settings.KeyFieldName];
            }
        }

        private void EditRecord(DataRow pRow)
        {
            Controller.EditRecord(GetRecordKey(pRow), this);
        }

        /// <summary>
        /// Controller.CanDelete returns an empty string when deletion is allowed and an explanation
        /// otherwise; only in the allowed case is the user asked to confirm before the delete and
        /// reload.
        /// </summary>
        private void DeleteRecord(DataRow pRow)
        {
            string sError = Controller.CanDelete(GetRecordKey(pRow));
            if (sError.Length == 0)
            {
                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(this,
                    string.Format("Are you sure you want to permanently delete this {0}?", Controller.Settings.RecordTypeName),
                    string.Format("Delete {0}?", Controller.Settings.RecordTypeName),
                    System.Windows.Forms.MessageBoxButtons.YesNo))
                {
                    Controller.Delete(GetRecordKey(pRow));
                    RefreshData();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this,
                    string.Format("Unable to delete {0}:\n{1}", Controller.Settings.RecordTypeName, sError),
                    string.Format("Unable to delete {0}", Controller.Settings.RecordTypeName),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// The selected dropdown item's Value holds the field name. For a date field only the date
        /// parts are sent, so a start of 3:15 PM becomes midnight of that day; for other fields the
        /// trimmed text is sent instead.
        /// </summary>
        protected virtual void FillDataParamsFromGUI(GetDataParams pParams)
        {
            pParams.SearchFieldName = ((DropdownStringItem)ddlFields.SelectedItem).Value;
            #region Handle the date search fields
            if (CurrentFieldIsDateTimeType())
            {
                pParams.SearchFieldDatetimeStart = deStart.DateTime.Date;
                pParams.SearchFieldDatetimeEnd = deEnd.DateTime.Date;
            }
            #endregion
            else
            {
                pParams.SearchFieldValue = txtSearchValue.Text.Trim();
            }
        }

        /// <summary>
        /// The table's primary key is set on the key column so Rows.Find can locate iGoToKey; a
        /// nonzero key then becomes the focused row. The group caption shows the plural name and
        /// row count, e.g. "Items(12)" for twelve rows.
        /// </summary>
        public virtual void RefreshData(int iGoToKey = 0)
        {
            GetDataParams oParams = Controller.CreateDataParams();
            FillDataParamsFromGUI(oParams);
            DataTable oTable = Controller.GetData(oParams);
            oTable.PrimaryKey = new DataColumn[] { oTable.Columns[Controller.Settings.KeyFieldName] };

            grdDataBrowser.DataSource = oTable;

            if (0 != iGoToKey)
            {
                // The row's position in the table is converted to a grid row handle, since the
                // view's handles can differ from table order when sorted or grouped.
                gvDataBrowser.FocusedRowHandle = gvDataBrowser.GetRowHandle(oTable.Rows.IndexOf(oTable.Rows.Find(iGoToKey)));
            }

            grpRecords.Text = string.Format("{0}({1})", Controller.Settings.RecordTypeNamePlural, oTable.Rows.Count);
            RefreshButtons();
        }

        /// <summary>
        /// Debounces search edits: each change restarts the 200 ms timer, so typing several
        /// characters quickly causes one reload 200 ms after the last keystroke, while buttons and
        /// the date/text swap update at once.
        /// </summary>
        public void RefreshTimer(object sender, EventArgs e)
        {
            RefreshButtons();
            tmrRefresh.Stop();
            tmrRefresh.Start();
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            if (tmrRefresh.Enabled && bBindEvents)
            {
                // Stopping first makes each burst of changes produce a single reload.
                tmrRefresh.Stop();
                RefreshData();
            }
        }

        private void DataBrowserEx_Load(object sender, EventArgs e)
        {
            // The guard keeps the designer, which has no Controller, from running setup.
            if (!this.DesignMode)
            {
                this.Icon = Controller.Settings.WindowIcon;

                // Columns and search fields must exist before anything reads
                // ddlFields.SelectedItem, which RefreshButtons and CurrentFieldIsDateTimeType do.
                AddGridviewColumns();
                SetupFields();

                this.Text = string.Format("Edit {0}", Controller.Settings.RecordTypeNamePlural);

                // Setting the dates raises DateTimeChanged, which routes through RefreshTimer like
                // a user edit.
                deStart.DateTime = DefaultStartDate;
                deEnd.DateTime = DefaultEndDate;

                bBindEvents = true;

                this.HelpButton = HelpIsSetup;

                RefreshData();
                RestoreColumns();
            }
        }

        protected virtual void AddGridviewColumns()
        {
            GridColumn oColumn;
            //Loop through fields we elected to show on screen, and add them to the gridview
            foreach (DataBrowserExField oField in this.Controller.Fields)
            {
                oColumn = gvDataBrowser.Columns.AddField(oField.FieldName);
                oColumn.Caption = oField.Caption;
                oColumn.DisplayFormat.FormatType = oField.formatType;
                oColumn.DisplayFormat.FormatString = oField.FormatString;
                oColumn.Visible = true;
                // A positive width is applied and fixed; other widths leave the column auto-sized.
                if (oField.Width > 0)
                {
                    oColumn.OptionsColumn.FixedWidth = true;
                    oColumn.Width = oField.Width;
                }
            }
        }

        /// <summary>
        /// Only fields with AllowFilter are offered, and the first of them becomes the default
        /// search field.
        /// </summary>
        protected virtual void SetupFields()
        {
            //Loop through fields we elected to show on screen, and add them to the search fields dropdown
            foreach (DataBrowserExField oField in this.Controller.Fields)
            {
                if (oField.AllowFilter)
                {
                    ddlFields.Properties.Items.Add(new DropdownStringItem(oField.Caption, oField.FieldName));
                }
            }
            ddlFields.SelectedIndex = 0;
        }

        private void gvDataBrowser_RowClick(object sender, RowClickEventArgs e)
        {
            // A left double-click opens the record, but only on a data row, so group rows are
            // skipped.
            if (e.Clicks == 2 && e.Button == MouseButtons.Left)
            {
                if (gvDataBrowser.IsDataRow(e.RowHandle))
                {
                    EditRecord(gvDataBrowser.GetDataRow(e.RowHandle));
                }
            }
        }

        /// <summary>
        /// Enter edits and Delete removes the focused record, with the same data-row check as the
        /// buttons.
        /// </summary>
        private void grdDataBrowser_ProcessGridKey(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    if (null != gvDataBrowser.GetFocusedRow())
                    {
                        if (gvDataBrowser.IsDataRow(gvDataBrowser.FocusedRowHandle))
                        {
                            EditRecord(gvDataBrowser.GetFocusedDataRow());
                        }
                    }
                    break;
                case Keys.Delete:
                    if (null != gvDataBrowser.GetFocusedRow())
                    {
                        if (gvDataBrowser.IsDataRow(gvDataBrowser.FocusedRowHandle))
                        {
                            DeleteRecord(gvDataBrowser.GetFocusedDataRow());
                        }
                    }
                    break;
            }
        }

        private void RestoreColumns()
        {
        }

        private void SaveColumns()
        {
        }

        private void DataBrowserEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveColumns();
            // The controller stores the window's position and size each time the form closes.
            Controller.SaveBrowserPositionAndSize(this);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
            RefreshData();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (null != gvDataBrowser.GetFocusedRow())
            {
                if (gvDataBrowser.IsDataRow(gvDataBrowser.FocusedRowHandle))
                {
                    DeleteRecord(gvDataBrowser.GetFocusedDataRow());
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (null != gvDataBrowser.GetFocusedRow())
            {
                if (gvDataBrowser.IsDataRow(gvDataBrowser.FocusedRowHandle))
                {
                    EditRecord(gvDataBrowser.GetFocusedDataRow());
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            EditRecord(null);
        }

        /// <summary>
        /// Looks up the selected search field by name in Controller.Fields and returns true only
        /// when its format type is DateTime.
        /// </summary>
        protected bool CurrentFieldIsDateTimeType()
        {
            DataBrowserExField oField = Controller.Fields.GetFieldByName(((DropdownStringItem)ddlFields.SelectedItem).Value);
            return (oField.formatType == DevExpress.Utils.FormatType.DateTime);
        }
        
        /// <summary>
        /// True only when a row is focused and it is a data row rather than a group row.
        /// </summary>
        protected bool bItemSelected { get { return (null != gvDataBrowser.GetFocusedRow() && gvDataBrowser.IsDataRow(gvDataBrowser.FocusedRowHandle)); } }

        protected virtual void RefreshButtons(object sender = null, EventArgs e = null)
        {
            // Exactly one of the date panel and the text box is visible, depending on the selected
            // field's type.
            pnlDateTimes.Visible = CurrentFieldIsDateTimeType();
            txtSearchValue.Visible = !CurrentFieldIsDateTimeType();

            // Adding needs no selection, so Add stays enabled while Edit and Delete follow the
            // selection.
            btnAdd.Enabled = true;
            btnDelete.Enabled = bItemSelected;
            btnEdit.Enabled = bItemSelected;
        }

        private void gvDataBrowser_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            RefreshButtons();
        }

        protected virtual void DataBrowserEx_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        protected virtual void DataBrowserEx_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ShowHelp();
            // Cancelling stops the form's default help-button handling after the help file has
            // been shown.
            e.Cancel = true;
        }
    }
}
