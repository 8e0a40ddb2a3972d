/*
 * Links a resource to an action and a trigger, and keeps one resource's set of such links in step
 * with the ResourceActions table. ResourceActionList.Fill loads a resource's rows and remembers
 * them. Callers then add or remove items, and Save deletes the rows no longer listed before saving
 * every listed item under the given resource ID.
 */
using System;
using System.Collections.Generic;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// Runs an OverseerAction (ActionID) when a check of its resource meets Trigger.
    /// </summary>
    [Serializable]
    public class ResourceAction : OverseerDataEditableItem
    {
        /// <summary>
        /// Zero until the row is stored; Save replaces it with CoreSave's result, and both New and
        /// KeyValue read it.
        /// </summary>
        public int ID { get; private set; }
        public int ResourceID { get; set; }
        public int ActionID { get; set; }
        public ActionTriggerType Trigger { get; set; }

        public ResourceAction() : this(null) { }

        public ResourceAction(DALDataReader dr)
        {
            // A null reader, as from the parameterless constructor, leaves every field at its
            // default, so ID is 0 and the item counts as New.
            if (null != dr)
            {
                ID = dr.GetInt32("iID");
                ResourceID = dr.GetInt32("iResourceID");
                ActionID = dr.GetInt32("iActionID");
                Trigger = (ActionTriggerType)dr.GetInt32("iTriggerType");
            }
        }

        public override bool New { get { return 0 == ID; } }
        public override int KeyValue { get { return ID; } }

        public string ActionName
        {
            get
            {
                // The action is looked up on every read; an ActionID with no matching action gives
                // an empty name.
                OverseerAction action = OverseerAction.GetByID(ActionID);
                return null == action ? "" : action.Name;
            }
        }

        public string TriggerName
        {
            get { return Trigger.GetDescription(); }
        }

        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            // iID is left out here because Save and Delete pass the key column and its value
            // themselves.
            pFieldValues.Add("iResourceID", ResourceID);
            pFieldValues.Add("iActionID", ActionID);
            pFieldValues.Add("iTriggerType", (int)Trigger);
        }

        public override void Save()
        {
            ID = CoreSave("ResourceActions", "iID", ID);
        }

        public override void Delete()
        {
            CoreDelete("ResourceActions", "iID", ID);
        }
    }

    /// <summary>
    /// A resource's actions, as loaded (Fill) and as edited; Save writes the differences.
    /// </summary>
    [Serializable]
    public class ResourceActionList : List<ResourceAction>
    {
        private readonly List<ResourceAction> _Loaded = new List<ResourceAction>();

        public void Fill(int pResourceID)
        {
            Clear();
            _Loaded.Clear();
            using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT * FROM ResourceActions WHERE iResourceID=@iResourceID ORDER BY iID";
                cmd.AddParamWithValue("@iResourceID", pResourceID);
                using (DALDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Add(new ResourceAction(dr));
                    }
                }
            }
            _Loaded.AddRange(this);
        }

        public void Save(int pResourceID)
        {
            // Example: Fill loads A and B, then the caller removes B and adds C. This loop deletes
            // B, the next loop saves A and C, and _Loaded becomes A and C.
            foreach (ResourceAction action in _Loaded)
            {
                if (!Contains(action))
                {
                    action.Delete();
                }
            }
            foreach (ResourceAction action in this)
            {
                action.ResourceID = pResourceID;
                action.Save();
            }
            _Loaded.Clear();
            _Loaded.AddRange(this);
        }
    }
}
