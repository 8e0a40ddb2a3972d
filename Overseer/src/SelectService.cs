/*
 * Picks one service of a machine; the caller fills lstMasterServiceList (from the Overseer
 * service's GetServiceList) before showing it.
 */
using System;
using System.Collections.Generic;
using OverseerLib;

namespace Overseer
{
    public class SelectService : SelectItemForm
    {
        public List<ServiceEntry> lstMasterServiceList = null;

        public SelectService()
        {
            Text = "Select Service";
            AddColumn("Service Name", "Name", 150);
            AddColumn("Display Name", "DisplayName", 230);
            AddColumn("Status", "Status", 80);
            Load += new EventHandler(SelectService_Load);
        }

        private void SelectService_Load(object sender, EventArgs e)
        {
            grdItems.DataSource = lstMasterServiceList;
        }

        public ServiceEntry SelectedServiceEntry
        {
            get { return (ServiceEntry)FocusedItem; }
        }
    }
}
