/*
 * Drives a data browser over the resources in one group and of one resource type. The constructor
 * loads the list for that pair and adds four columns, each bound to an item property by name.
 * UpdateList, UpdateStatuses and Edit reload the list or its statuses with the same group and
 * type. GetEditFormType chooses the editor form class from a resource's Type, and a type without a
 * mapped editor throws.
 */
using System;
using OverseerLib;
using NorroVio;
namespace Overseer
{
    public class EditResourcesController : Overseer.OverseerDataBrowserController
    {
        /// <summary>
        /// Group and type filters; the constructor sets them, and they default to 0 and
        /// ResourceType.None.
        /// </summary>
        private int _GroupID = 0;
        private ResourceType _ResourceType = ResourceType.None;

        /// <summary>
        /// Setting this does not reload anything; the new value only applies at the next UpdateList
        /// or UpdateStatuses call.
        /// </summary>
        public int GroupID
        {
            get { return _GroupID; }
            set { _GroupID = value; }
        }
        public ResourceType ResourceType
        {
            get { return _ResourceType; }
            set { _ResourceType = value; }
        }
        public EditResourcesController(int pGroupID, ResourceType pType)
        {
            _GroupID = pGroupID;
            _ResourceType = pType;

            // The cast throws if GetList returns an object that is not a DataEditableItemList; the
            // third argument to Init is null.
            this.Init("Resources",
                (DataEditableItemList)OverseerLib.ResourceList.GetList(_GroupID, this.ResourceType),
                null, Overseer.Properties.Resources.OverseerIcon);

            //Add all the columns to the data browser

            this.Columns.Add(new PelviTra.DataBrowserColumn("Resource Name", "Name"));
            // The second argument names the item property the column reads, so renaming a property
            // on Resource would break its column.
            this.Columns.Add(new PelviTra.DataBrowserColumn("Resource Type", "ResourceTypeString"));
            this.Columns.Add(new PelviTra.DataBrowserColumn("Last Check", "LastCheck", typeof(DateTime)));
            this.Columns.Add(new PelviTra.DataBrowserColumn("Last Result", "LastStateString"));
        }

        /// <summary>
        /// Assumes _ItemList is a ResourceList; the cast throws if the base class holds any other
        /// list type.
        /// </summary>
        public void UpdateStatuses()
        {
            ((OverseerLib.ResourceList)this._ItemList).UpdateResourceStatuses(
                _GroupID, this.ResourceType);
        }

        /// <summary>
        /// Update the resources screen by reloading all the items from the array list
        /// </summary>
        public override void UpdateList()
        {
            ((OverseerLib.ResourceList)this._ItemList).UpdateList(_GroupID, this.ResourceType);
        }

        public override void Edit(NorroVio.DataEditableItem pItem)
        {
            // The list is reloaded after every call to base.Edit, whatever happened inside it, so
            // the browser reflects the stored state.
            base.Edit(pItem);
            this.UpdateList();
        }

        /// <summary>
        /// Determines the form needed to edit this particular resource
        /// </summary>
        /// <param name="pItem"></param>
        /// <returns></returns>
        protected override Type GetEditFormType(DataEditableItem pItem)
        {
            // Throws InvalidCastException if the item is not a Resource.
            Resource pResource = (Resource)pItem;

            switch (pResource.Type)
            {
                case ResourceType.PING:
                    return typeof(Overseer.EditPing);

                case ResourceType.HTTP:
                    return typeof(Overseer.EditHTTP);

                case ResourceType.DDM:
                    return typeof(Overseer.EditDiskSpace);

                case ResourceType.Service:
                    return typeof(Overseer.EditService);
                
                case ResourceType.WatchProcessManager:
                    return typeof(Overseer.EditProcessMonitor);

                case ResourceType.EM1:
                    return typeof(Overseer.EditEM1);

                case ResourceType.EventLog:
                    return typeof(Overseer.EditEventLog);

                case ResourceType.DatabaseQuery:
                    return typeof(Overseer.EditDBQuery);

                // A resource whose Type is ResourceType.None, or any other value without a case
                // above, reaches this default and throws NotImplementedException.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
