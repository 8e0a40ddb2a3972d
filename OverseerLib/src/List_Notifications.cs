/*
 * Builds a list of Notification items from every row of the Notifications table, sorted by cName,
 * and gives the base list a fresh Notification when it asks for a new item.
 */
using NorroVio;

namespace OverseerLib
{
    public class List_Notifications : OverseerDataEditableItemList<Notification>
    {
        #region Custom Junk

        /// <summary>
        /// Returns a Notification built with a null argument instead of a reader row, unlike the
        /// items GetList loads.
        /// </summary>
        public override DataEditableItem New()
        {
            return new Notification(null);
        }

        #endregion Custom Junk

        public static List_Notifications GetList()
        {
            List_Notifications list = new List_Notifications();

            // The using blocks dispose the reader, command and connection even if a read throws.
            using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
            {
                using (DALCommand comm = conn.CreateCommand())
                {
                    comm.CommandText = "SELECT * FROM Notifications ORDER BY cName";                    

                    using (DALDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each row becomes a Notification read from the reader's current
                            // position.
                            list.Add(new Notification(reader));
                        }
                    }
                }
            }

            return list;            
        }
    }
}
