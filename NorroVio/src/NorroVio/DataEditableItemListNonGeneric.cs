/*
 * Keeps a DataTable, whose rows each hold a DataEditableItem in an "object" column, in step with
 * this list, matching rows to items by KeyValue. UpdateTable first drops rows whose key is no
 * longer in the list. It then walks the list in order, refreshing known rows column by column
 * through reflection and inserting rows for new items.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace NorroVio
{
	public class DataEditableItemList : List<DataEditableItem>
	{
		public virtual DataEditableItem New()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Linear scan over the list; false on an empty list.
        /// </summary>
        public bool ContainsKey(int pKey)
        {
            foreach (var item in this)
            {
                if (item.KeyValue == pKey)
                {
                    return true;
                }
            }
            return false;
        }

        public virtual void UpdateTable(DataTable pTable)
        {
            /// Identifica e elimina objetos da tabela que não estão mais na lista
            var lObjetosParaEliminar = new System.Collections.Generic.List<DataRow>();
            var lObjetosExistentes = new System.Collections.Generic.List<int>();
            // Rows are only collected here and removed in the next loop, so Rows is not changed
            // while it is being enumerated.
            foreach (DataRow row in pTable.Rows)
            {
                // Every cell in "object" must hold a DataEditableItem, or the cast throws.
                if (ContainsKey(((DataEditableItem)row["object"]).KeyValue))
                {
                    lObjetosExistentes.Add(((DataEditableItem)row["object"]).KeyValue);
                }
                else
                {
                    lObjetosParaEliminar.Add(row);
                }
            }
            // Elimina objetos
            foreach (var row in lObjetosParaEliminar)
            {
                pTable.Rows.Remove(row);
            }

            // Insertion position for new rows: just after the row last updated or inserted; it
            // starts at 0 until one is.
            var lLastIndex = 0;
            foreach (var item in this) /// Atualiza todos os objetos da lista
            {
                var lType = item.GetType();
                if (lObjetosExistentes.Contains(item.KeyValue)) /// Atualiza objeto existente
                {
                    foreach (DataRow row in pTable.Rows)
                    {
                        if (((DataEditableItem)row["object"]).KeyValue == item.KeyValue)
                        {
                            lLastIndex = pTable.Rows.IndexOf(row) + 1;
                            foreach (DataColumn column in pTable.Columns)
                            {
                                if ("object" == column.ColumnName)
                                {
                                    row["object"] = item;
                                }
                                else
                                {
                                    // Each column other than "object" needs a public property of
                                    // the same name on the item's runtime type, or GetProperty
                                    // yields null and the call throws.
                                    row[column] = lType.GetProperty(column.ColumnName).GetValue(item, null);
                                }
                            }
                            // Only the first row with a matching key is refreshed.
                            break; // Enquanto não  localizar objeto para atualizar, não sai do loop
                        }

                    }
                }
                else /// Cria novo objeto
                {
                    // Values are gathered in column order so ItemArray lines up with Columns.
                    var lListObjects = new System.Collections.ArrayList();
                    foreach (DataColumn column in pTable.Columns)
                    {
                        if ("object" == column.ColumnName)
                        {
                            lListObjects.Add(item);
                        }
                        else
                        {
                            lListObjects.Add(lType.GetProperty(column.ColumnName).GetValue(item, null));
                        }
                    }
                    var lDataRow = pTable.NewRow();
                    lDataRow.ItemArray = lListObjects.ToArray();
                    // InsertAt shifts the row at lLastIndex and those below it down by one.
                    pTable.Rows.InsertAt(lDataRow, lLastIndex);
                    lLastIndex = pTable.Rows.IndexOf(lDataRow) + 1;
                }
            }
        }
	}



}
