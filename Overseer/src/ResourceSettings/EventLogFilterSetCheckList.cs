/*
 * Wraps event-log filter sets with a checked flag so they can be listed and toggled. Each item
 * reads its ID and Name live from the wrapped set and stores only the check state itself.
 */
using System.Collections.Generic;
using OverseerLib;

namespace Overseer.ResourceSettings
{
    public class EventLogFilterSetCheckList : List<EventLogFilterCheckItem>
    {

        public EventLogFilterSetCheckList() : base() { }
    }

    public class EventLogFilterCheckItem
    {
        private EventLogFilterSet _FilterSet = null;
        private bool _Checked = false;


        /// <summary>
        /// A null pFilterSet is accepted here, but reading ID or Name later then throws
        /// NullReferenceException.
        /// </summary>
        public EventLogFilterCheckItem(EventLogFilterSet pFilterSet, bool pChecked)
        {
            _FilterSet = pFilterSet;
            _Checked = pChecked;
        }

        public int ID
        {
            get { return _FilterSet.ID; }
        }
        public string Name
        {
            get { return _FilterSet.Name; }
        } 
        public bool Checked
        {
            get { return _Checked; }
            set { _Checked = value; }
        }
    }

}
