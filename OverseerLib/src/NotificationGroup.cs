/*
 * Keeps a named group in NotificationGroups and its members as one row per notification ID in
 * NotificationGroupMembers. Reading a group loads its member IDs with a second query. Saving
 * writes the group row and then rewrites all member rows from NotificationIDs, and deleting
 * removes the members before the group. Callers change membership by editing the NotificationIDs
 * list in place, because the property itself can't be replaced.
 */
using System;
using System.Collections.Generic;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// The notifications a resource's failures and recoveries go to (NotificationGroupMembers).
    /// </summary>
    [Serializable]
    public class NotificationGroup : OverseerDataEditableItem
    {
        public int ID { get; private set; }
        public string Name { get; set; }
        public List<int> NotificationIDs { get; private set; }

        public NotificationGroup(DALDataReader dr)
        {
            // Created before the null check so that even a blank group has an empty, usable list.
            NotificationIDs = new List<int>();
            if (null == dr)
            {
                Name = "";
            }
            else
            {
                ID = dr.GetInt32("iID");
                Name = dr.GetString("cName");
                // Runs one extra query for each group read, so loading n groups costs n+1 queries;
                // member order is whatever the database returns.
                using (DALConnection conn = DB.ConnectDB())
                using (DALCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT iNotificationID FROM NotificationGroupMembers WHERE iNotificationGroupID=@iNotificationGroupID";
                    cmd.AddParamWithValue("@iNotificationGroupID", ID);
                    using (DALDataReader members = cmd.ExecuteReader())
                    {
                        while (members.Read())
                        {
                            NotificationIDs.Add(members.GetInt32("iNotificationID"));
                        }
                    }
                }
            }
        }

        public override bool New { get { return 0 == ID; } }
        public override int KeyValue { get { return ID; } }

        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            pFieldValues.Add("cName", Name);
        }

        /// <summary>
        /// Writes the group and replaces its members with NotificationIDs.
        /// </summary>
        public override void Save()
        {
            // The group row is saved first so that a new group has its ID before member rows refer
            // to it.
            ID = CoreSave("NotificationGroups", "iID", ID);
            CoreDelete("NotificationGroupMembers", "iNotificationGroupID", ID);
            using (DALConnection conn = DB.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO NotificationGroupMembers (iNotificationGroupID, iNotificationID) VALUES(@iNotificationGroupID, @iNotificationID)";
                cmd.AddParamWithValue("@iNotificationGroupID", ID);
                // The command is prepared once with a placeholder value and reused, with one
                // INSERT per entry; duplicates in the list give duplicate rows, and an empty list
                // leaves the group with no members.
                cmd.AddParamWithValue("@iNotificationID", 0);
                foreach (int id in NotificationIDs)
                {
                    cmd.SetParamValue("@iNotificationID", id);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public override void Delete()
        {
            // Members are removed first so no member row is left pointing at a removed group.
            CoreDelete("NotificationGroupMembers", "iNotificationGroupID", ID);
            CoreDelete("NotificationGroups", "iID", ID);
        }

        public static NotificationGroup GetByID(int pID)
        {
            return GetByIDCore<NotificationGroup>(DB, "NotificationGroups", pID);
        }
    }

    public class List_NotificationGroups : OverseerDataEditableItemList<NotificationGroup>
    {
        public override DataEditableItem New()
        {
            return new NotificationGroup(null);
        }

        public static List_NotificationGroups GetList()
        {
            List_NotificationGroups list = new List_NotificationGroups();
            list.Load("SELECT * FROM NotificationGroups ORDER BY cName");
            return list;
        }
    }
}
