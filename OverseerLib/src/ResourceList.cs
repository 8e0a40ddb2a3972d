/*
 * Loads, counts and creates resources of any type. ResourceList queries Resources with a group
 * filter and a type filter, where 0 for either turns that filter off, and builds each row through
 * Resource.GetByDR. New and ResourceTypes map a ResourceType to its class. ResourceEntry carries
 * only the ID, name and type read from a row.
 */
using System;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// The resources of a group (0 = every group) and type (Unknown = every type), by name.
    /// </summary>
    public class ResourceList : OverseerDataEditableItemList
    {
        /// <summary>
        /// A new, unsaved resource of pType with the default settings.
        /// </summary>
        public static Resource New(ResourceType pType)
        {
            // The single null argument selects each class's one-argument reader constructor, whose
            // null branch applies the default settings. Types without their own case below get
            // ResourceTest.
            return (Resource)Activator.CreateInstance(ResourceTypes.GetObjectType(pType), new object[] { null });
        }

        public static ResourceList GetList(int pGroupID, ResourceType pType)
        {
            ResourceList list = new ResourceList();
            list.UpdateList(pGroupID, pType);
            return list;
        }

        public static int GetTotalResources()
        {
            return GetTotalResources(ResourceType.Unknown);
        }

        public static int GetTotalResources(ResourceType pType)
        {
            using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                // Passing a type value of 0 counts every resource.
                cmd.CommandText = "SELECT COUNT(*) FROM Resources WHERE (@iType=0 OR iType=@iType)";
                cmd.AddParamWithValue("@iType", (int)pType);
                return cmd.ExecuteScalarInt32();
            }
        }

        /// <summary>
        /// Reloads the list's contents from the database.
        /// </summary>
        public void UpdateList(int pGroupID, ResourceType pType)
        {
            // Clearing first means a reload replaces the contents instead of adding to them.
            Clear();
            using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                // Example: group 4 with type 0 gives every resource of group 4, and group 0 with
                // type 0 gives all resources; the results are ordered by cName.
                cmd.CommandText = "SELECT * FROM Resources WHERE (@iGroupID=0 OR iGroupID=@iGroupID) AND (@iType=0 OR iType=@iType) ORDER BY cName";
                cmd.AddParamWithValue("@iGroupID", pGroupID);
                cmd.AddParamWithValue("@iType", (int)pType);
                using (DALDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Add(Resource.GetByDR(dr));
                    }
                }
            }
        }

        /// <summary>
        /// Brings the last check and state of the listed resources up to date (by reloading them).
        /// </summary>
        public void UpdateResourceStatuses(int pGroupID, ResourceType pType)
        {
            // Statuses are refreshed by a full reload, so items obtained from the list before this
            // call are no longer in it.
            UpdateList(pGroupID, pType);
        }
    }

    public static class ResourceTypes
    {
        public static Type GetObjectType(ResourceType pType)
        {
            switch (pType)
            {
                case ResourceType.HTTP: return typeof(ResourceHTTP);
                case ResourceType.Ping: return typeof(ResourcePing);
                case ResourceType.Service: return typeof(ResourceService);
                case ResourceType.EventLog: return typeof(ResourceEventLog);
                case ResourceType.DiskSpace: return typeof(ResourceDiskSpace);
                case ResourceType.EM1: return typeof(ResourceSensatronics);
                case ResourceType.ProcessMonitor: return typeof(ResourceProcessMonitor);
                case ResourceType.DBQuery: return typeof(ResourceDBQuery);
                case ResourceType.FTP: return typeof(Resources.ResourceFTP);
                case ResourceType.TCPSocket: return typeof(Resources.ResourceTCPSocket);
                // Any value without its own case, including Unknown, maps to ResourceTest.
                default: return typeof(ResourceTest);
            }
        }
    }

    /// <summary>
    /// ID, name and type of a resource, e.g. as a dependency.
    /// </summary>
    public class ResourceEntry
    {
        public int ID { get; private set; }
        public string Name { get; private set; }
        public ResourceType Type { get; private set; }

        public ResourceEntry(DALDataReader dr)
        {
            // The reader must supply iID, cName and iType; there is no branch for a null reader
            // here.
            ID = dr.GetInt32("iID");
            Name = dr.GetString("cName");
            Type = (ResourceType)dr.GetInt32("iType");
        }
    }
}
