/*
 * Holds a named resource group stored in ResourceGroups, counts its members in Resources by
 * iGroupID, and lists all groups ordered by name.
 */
using System;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// A named group of resources (Resources.iGroupID).
    /// </summary>
    [Serializable]
    public class ResourceGroup : OverseerDataEditableItem
    {
        public int ID { get; private set; }
        public string Name { get; set; }

        public ResourceGroup(DALDataReader dr)
        {
            // A null reader gives an unsaved group with an empty name and ID 0, which New reports
            // as new.
            if (null == dr)
            {
                Name = "";
            }
            else
            {
                ID = dr.GetInt32("iID");
                Name = dr.GetString("cName");
            }
        }

        public override bool New { get { return 0 == ID; } }
        public override int KeyValue { get { return ID; } }

        public int ResourceCount
        {
            get { return GetResourceCount(ResourceType.Unknown); }
        }

        /// <summary>
        /// Resources of this group of the given type; Unknown counts every type.
        /// </summary>
        public int GetResourceCount(ResourceType pType)
        {
            // The @iType=0 test lets a type value of 0 skip the type filter, so one query serves
            // both the total count and a per-type count.
            return QueryInt("SELECT COUNT(*) FROM Resources WHERE iGroupID=@iGroupID AND (@iType=0 OR iType=@iType)", "@iGroupID", ID, "@iType", (int)pType);
        }

        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            pFieldValues.Add("cName", Name);
        }

        public override void Save()
        {
            // The result becomes ID, so once it is nonzero New turns false and later saves use
            // this key.
            ID = CoreSave("ResourceGroups", "iID", ID);
        }

        public override void Delete()
        {
            CoreDelete("ResourceGroups", "iID", ID);
        }

        public static ResourceGroup GetByID(int pID)
        {
            return GetByIDCore<ResourceGroup>(DB, "ResourceGroups", pID);
        }
    }

    public class List_ResourceGroups : OverseerDataEditableItemList<ResourceGroup>
    {
        public override DataEditableItem New()
        {
            // Gives the list base a blank group to fill, through the null-reader constructor.
            return new ResourceGroup(null);
        }

        public static List_ResourceGroups GetList()
        {
            List_ResourceGroups list = new List_ResourceGroups();
            list.Load("SELECT * FROM ResourceGroups ORDER BY cName");
            return list;
        }
    }
}
