using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NorroVio;

namespace PelviTra
{
    /// <summary>
    /// Контроллер браузера данных.
    /// </summary>
    public class DataBrowserController
    {
        /// <summary>
        /// Иконка.
        /// </summary>
        public Icon Icon
        {
            get { return _Icon; }
        }
        private Icon _Icon = null;
        /// <summary>
        /// Имя, под которым отображается список объектов браузера в окне справки.
        /// </summary>
        public string ItemName
        {
            get { return _ItemName; }
        }
        private string _ItemName = "Items";
        /// <summary>
        /// Список элементов данных.
        /// </summary>
        protected DataEditableItemList _ItemList;
        /// <summary>
        /// Список элементов данных, управляемых браузером.
        /// </summary>
        public virtual DataEditableItemList ItemList
        {
            get { return _ItemList; }
        }
        /// <summary>
        /// Содержит колонки, которые выводятся в браузере.
        /// </summary>
        private List<DataBrowserColumn> _Columns = new List<DataBrowserColumn>();
        /// <summary>
        /// Кэшируется таблица данных, отображаемая в браузере.
        /// </summary>
        private DataTable _dtTable = null;
        /// <summary>
        /// Возвращает таблицу данных, отображаемую в браузере.
        /// </summary>
        public DataTable dtTable
        {
            get
            {
                // Built lazily on first read: one column per entry in Columns, plus a trailing
                // "object" column holding the item itself, so Columns must be filled before
                // dtTable is first read.
                if (null == _dtTable)
                {
                    _dtTable = new DataTable();
                    foreach (DataBrowserColumn col in Columns)
                        _dtTable.Columns.Add(new DataColumn(col.Name, col.DataType));
                    _dtTable.Columns.Add(new DataColumn("object", typeof(DataEditableItem)));
                }
                // Each read reconciles the cached table with ItemList: rows whose key is gone are
                // removed, existing rows are refreshed, missing items are appended.
                List<DataRow> deletedItems = new List<DataRow>();
                List<int> inTableItems = new List<int>();
                foreach (DataRow row in _dtTable.Rows)
                    if (ItemList.ContainsKey(((DataEditableItem)row["object"]).KeyValue))
                        inTableItems.Add(((DataEditableItem)row["object"]).KeyValue);
                    else
                        deletedItems.Add(row);
                // Rows are collected first and removed afterwards because removing from Rows while
                // enumerating it would invalidate the enumeration.
                foreach (DataRow row in deletedItems)
                    _dtTable.Rows.Remove(row);
                foreach (DataEditableItem item in ItemList)
                {
                    System.Type t = item.GetType();
                    // Matching is by KeyValue, not by reference, so an item replaced in the list
                    // by Edit still updates its old row in place.
                    if (inTableItems.Contains(item.KeyValue))
                    {
                        foreach (DataRow row in _dtTable.Rows)
                            if(((DataEditableItem)row["object"]).KeyValue == item.KeyValue)
                            {
                                foreach (DataBrowserColumn col in Columns)
                                    row[col.Name] = t.GetProperty(col.Name).GetValue(item, null);
                                // The reference is stored again because Edit may have put a
                                // different object with the same key into the list.
                                row["object"] = item;
                                break;
                            }
                    }
                    else
                    {
                        System.Collections.ArrayList newRow = new System.Collections.ArrayList(); 
                        foreach (DataBrowserColumn col in Columns)
                            newRow.Add(t.GetProperty(col.Name).GetValue(item, null));
                        newRow.Add(item);
                        // Values are added in Columns order followed by the item, matching the
                        // column order built above.
                        _dtTable.Rows.Add(newRow.ToArray());
                    }
                }
                return _dtTable;
            }
        }
        /// <summary>
        /// Инициализация контроллера. Устанавливаются ссылки на DataEditableItemList и на класс, выполняющий редактирование.
        /// </summary>
        /// <param name="pItemName">Имя, под которым отображается эта таблица в меню Справка.</param>
        /// <param name="pItemList">Список, содержащий элементы, управляемые контроллером.</param>
        /// <param name="pEditFormType">Класс, обеспечивающий редактирование управляемого объекта.
        /// Класс должен быть наследником EditFormBase.</param>
        /// <param name="pIcon">Иконка.</param>
        public void Init(string pItemName, DataEditableItemList pItemList, System.Type pEditFormType, Icon pIcon)
        {
            _ItemName = pItemName;
            _ItemList = pItemList;
            _EditFormType = pEditFormType;
            _Icon = pIcon;
        }
        /// <summary>
        /// Возвращает класс Form, функционирующий в роли браузера объектов.
        /// </summary>
        /// <returns></returns>
        public virtual System.Type GetDataBrowserType()
        {
            return typeof(DataBrowser);
        }
        /// <summary>
        /// Метод показывает окно, обеспечивающее просмотр объектов и их редактирование.
        /// Должен быть переопределен в наследниках для изменения возвращаемого объекта DataBrowser
        /// </summary>
        public virtual void Manage()
        {
            // The browser type must have a public parameterless constructor; otherwise
            // GetConstructor returns null and Invoke fails.
            ConstructorInfo clObjInfo = GetDataBrowserType().GetConstructor(new System.Type[] { });
            DataBrowser f = (DataBrowser)clObjInfo.Invoke(new object[] { });
            // The controller is set before ShowDialog so the form can reach the list and columns
            // while it is open.
            f.Controller = this; 
            f.ShowDialog();
            f.Dispose();
        }
        /// <summary>
        /// Обновление списка. В базовом классе ничего не делает, переопределяется в наследниках.
        /// </summary>
        public virtual void UpdateList()
        {
        }
        /// <summary>
        /// Тип класса, вызываемого при Edit(null);
        /// </summary>
        private System.Type _EditFormType;
        /// <summary>
        /// Возвращает тип класса, вызываемого при редактировании объекта pItem.
        /// </summary>
        /// <param name="pItem"></param>
        /// <returns></returns>
        protected virtual System.Type GetEditFormType(DataEditableItem pItem)
        {
            return _EditFormType;
        }

        public List<DataBrowserColumn> Columns
        {
            get { return _Columns; }
        }

        /// <summary>
        /// Метод, вызываемый по нажатию на кнопку "Править" или "Р" из окна со списком.
        /// </summary>
        /// <param name="pItem">Объект, ассоциированный с выделенной в данный момент строкой.
        /// Если pItem==null, объект создается автоматически.</param>
        public virtual void Edit(DataEditableItem pItem)
        {
            if (null == pItem)
                pItem = _ItemList.New();
            System.Type editType = GetEditFormType(pItem);
            // The edit form type needs a public constructor taking a single DataEditableItem.
            ConstructorInfo constructorInfo = editType.GetConstructor(new System.Type[] { typeof(DataEditableItem) });
            EditFormBase f = (EditFormBase)constructorInfo.Invoke(new object[] { pItem });
            if (DialogResult.OK == f.ShowDialog())
            {
                // New is read before Save, since saving may change it, and decides between adding
                // and replacing.
                bool wasNew = f.DataItem.New;
                // Saving happens only when the dialog returns OK; on cancel a freshly created item
                // is never added to the list.
                f.DataItem.Save();
                if (wasNew)
                    _ItemList.Add(f.DataItem);
                else if (_ItemList.Contains(pItem))
                    _ItemList[_ItemList.IndexOf(pItem)] = f.DataItem;
            }
            f.Dispose();
        }
        /// <summary>
        /// Метод вызывается, перед удалением элемента.
        /// </summary>
        /// <param name="pItem">Элемент</param>
        /// <param name="pWhy">Причина, почему его нельзя удалить (только если функция возвращает false)</param>
        /// <returns>true - можно удалить, false - нельзя</returns>
        public virtual bool CanDelete(DataEditableItem pItem, ref string pWhy)
        {
            // The base class allows every deletion and leaves the reason empty.
            pWhy = "";
            return true;
        }
        public void Delete(DataEditableItem pItem)
        {
            // The item is deleted first and only then removed from the list, so an exception from
            // Delete leaves it in the list.
            pItem.Delete();
            _ItemList.Remove(pItem);
        }
    }
}
