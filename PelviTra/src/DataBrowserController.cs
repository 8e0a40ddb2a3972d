/*
 * Holds an item list with its column definitions, and drives the browse form and the per-item edit
 * forms. Init must supply the list before Manage, dtTable or Edit are used. Manage opens the
 * browse form with this controller attached. The form then reads dtTable for its rows and calls
 * Edit, CanDelete and Delete, and each of these changes the list that the next dtTable read writes
 * into the table.
 */
using System;
using NorroVio;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using PelviTra.Properties;

namespace PelviTra
{
    public class DataBrowserController<L,T> where T : DataEditableItem where L : DataEditableItemList<T>
    {
        #region class members
        protected L _ItemList;
        private Icon _Icon = null;
        private string _ItemName = "Items";
        private Type _EditFormType;
        /// <summary>
        /// Built once on first read; columns added to Columns after that are not added to it.
        /// </summary>
        private DataTable _dtTable = null;
        private List<DataBrowserColumn> _Columns = new List<DataBrowserColumn>();
        #endregion

        #region Properties
        public Icon Icon
        {
            get { return _Icon; }
        }

        public string ItemName
        {
            get { return _ItemName; }
        }

        public virtual L ItemList {
            get { return _ItemList; }
        }

        /// <summary>
        /// The item list rewrites the table on every read, and the extra "object" column stores
        /// each item so the form can read it back.
        /// </summary>
        public DataTable dtTable {
            get {
                if (null == _dtTable) {
                    _dtTable = new System.Data.DataTable();
                    foreach (DataBrowserColumn column in Columns) {
                        _dtTable.Columns.Add(new System.Data.DataColumn(column.Name, column.DataType));
                    }
                    _dtTable.Columns.Add(new System.Data.DataColumn("object", typeof(DataEditableItem)));
                }
                ItemList.UpdateTable(_dtTable);
                return _dtTable;
            }
        }
        #endregion

        #region Init
        /// <summary>
        /// Initialize the Manage View
        /// </summary>
        /// <param name="pItemName">The name of the items, plural</param>
        public void Init(string pItemName, L pItemList, Type pEditFormType, Icon pIcon)
        {
            _ItemName = pItemName;
            _ItemList = pItemList;
            _EditFormType = pEditFormType;
            _Icon = pIcon;
        }
        #endregion

        #region GetDataBrowserType
        public virtual Type GetDataBrowserType()
        {
            return typeof(T);
        }
        #endregion

        #region Manage
        public virtual void Manage()
        {
            // The returned type needs a public parameterless constructor and must be a
            // DataBrowser<L,T>; otherwise the lookup yields null or the cast throws. The form is
            // shown modally and disposed once it closes.
            ConstructorInfo xConstructor = GetDataBrowserType().GetConstructor(new Type[0]);
            DataBrowser<L,T> xForm = (DataBrowser<L,T>)xConstructor.Invoke(new object[0]);
            xForm.Controller = this;
            xForm.ShowDialog();
            xForm.Dispose();
        }
        #endregion

        #region UpdateList
        public virtual void UpdateList()
        {
        }
        #endregion

        #region GetEditFormType
        protected virtual Type GetEditFormType(DataEditableItem pItem)
        {
            // Every item gets the form type passed to Init; an override can choose a type per
            // item.
            return _EditFormType;
        }
        #endregion

        #region Columns
        public List<DataBrowserColumn> Columns
        {
            get { return _Columns; }
        }
        #endregion

        #region Edit and Delete
        /// <summary>
        /// As in the non-generic DataBrowserController: null edits a new item, and the item is
        /// saved and put in the list only when its edit form returns OK.
        /// </summary>
        public virtual void Edit(DataEditableItem pItem)
        {
            if (null == pItem)
                pItem = _ItemList.New();
            // The edit form type needs a public constructor taking one DataEditableItem and must
            // derive from EditFormBase.
            ConstructorInfo xConstructor = GetEditFormType(pItem).GetConstructor(new Type[] { typeof(DataEditableItem) });
            EditFormBase xForm = (EditFormBase)xConstructor.Invoke(new object[] { pItem });
            if (DialogResult.OK == xForm.ShowDialog()) {
                // New is read before Save, so choosing between adding and replacing follows the
                // item's state from before it was saved.
                bool bWasNew = xForm.DataItem.New;
                xForm.DataItem.Save();
                // A new item is appended. An existing item is replaced at its index by the form's
                // DataItem, and one no longer in the list is saved but not put back.
                if (bWasNew)
                    _ItemList.Add((T)xForm.DataItem);
                else if (_ItemList.Contains((T)pItem))
                    _ItemList[_ItemList.IndexOf((T)pItem)] = (T)xForm.DataItem;
            }
        }

        public void Delete(DataEditableItem pItem)
        {
            // The item deletes itself first and is then dropped from the list; the cast to T
            // throws if the item is of another type.
            pItem.Delete();
            _ItemList.Remove((T)pItem);
        }
        #endregion

        #region CanDelete
        public virtual bool CanDelete(DataEditableItem pItem, ref string pWhy)
        {
            // The default allows every delete with an empty reason. An override that returns false
            // should set pWhy, which the form shows to the user.
            pWhy = "";
            return true;
        }
        #endregion
    }
}
