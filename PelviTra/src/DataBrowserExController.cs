/*
 * Drives a DataBrowserEx for one kind of record. A subclass names the record type and its edit form
 * (SetSettings), the columns (AddFields), and fetches, creates, loads and vets the deletion of
 * records by their int key. Manage opens the browser as a dialog; it reopens where the user last
 * left it during this run of the program. Adding or editing a record opens Settings.RecordEditForm,
 * an EditFormBase with a constructor taking the item, which saves it and refreshes the browser.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NorroVio;

namespace PelviTra
{
    public abstract class DataBrowserExController
    {
        public class DataBrowserExSettings
        {
            /// <summary>
            /// The int column of GetData's table that holds each record's key.
            /// </summary>
            public string KeyFieldName = "ID";
            public Type RecordEditForm;
            public string RecordTypeName = "Record";
            public string RecordTypeNamePlural = "Records";
            public Icon WindowIcon;
        }

        public class DataBrowserExFieldList : List<DataBrowserEx.DataBrowserExField>
        {
            public DataBrowserEx.DataBrowserExField GetFieldByName(string pFieldName)
            {
                return Find(f => f.FieldName == pFieldName);
            }
        }

        /// <summary>
        /// Last bounds of each controller's browser, by controller type.
        /// </summary>
        private static Dictionary<Type, Rectangle> _BrowserBounds = new Dictionary<Type, Rectangle>();

        public readonly DataBrowserExSettings Settings = new DataBrowserExSettings();
        public readonly DataBrowserExFieldList Fields = new DataBrowserExFieldList();

        public abstract void AddFields(List<DataBrowserEx.DataBrowserExField> pFieldList);
        /// <summary>
        /// "" allows the deletion; any other text is the reason it is refused.
        /// </summary>
        public abstract string CanDelete(int pKeyValue);
        public abstract DataEditableItem CreateNewDataItem();
        public abstract DataTable GetData(GetDataParams pParams);
        public abstract DataEditableItem GetDataItemByKey(int pKeyValue);
        public abstract void SetSettings(DataBrowserExSettings pSettings);

        protected virtual DataBrowserEx GetDataBrowser()
        {
            return new DataBrowserEx();
        }

        public void Manage()
        {
            SetSettings(Settings);
            Fields.Clear();
            AddFields(Fields);
            using (DataBrowserEx browser = GetDataBrowser())
            {
                browser.Controller = this;
                Rectangle rcBounds;
                if (_BrowserBounds.TryGetValue(GetType(), out rcBounds))
                {
                    browser.StartPosition = FormStartPosition.Manual;
                    browser.Bounds = rcBounds;
                }
                browser.ShowDialog();
            }
        }

        public GetDataParams CreateDataParams()
        {
            return new GetDataParams();
        }

        /// <summary>
        /// Key 0 adds a new record.
        /// </summary>
        public void EditRecord(int pKeyValue, DataBrowserEx pBrowser)
        {
            DataEditableItem item = 0 == pKeyValue ? CreateNewDataItem() : GetDataItemByKey(pKeyValue);
            ConstructorInfo ciForm = Settings.RecordEditForm.GetConstructor(new Type[] { typeof(DataEditableItem) });
            using (EditFormBase form = (EditFormBase)ciForm.Invoke(new object[] { item }))
            {
                form.Browser = pBrowser;
                form.ShowDialog(pBrowser);
            }
        }

        public void Delete(int pKeyValue)
        {
            GetDataItemByKey(pKeyValue).Delete();
        }

        public void SaveBrowserPositionAndSize(Form pBrowser)
        {
            _BrowserBounds[GetType()] = FormWindowState.Normal == pBrowser.WindowState ? pBrowser.Bounds : pBrowser.RestoreBounds;
        }
    }
}
