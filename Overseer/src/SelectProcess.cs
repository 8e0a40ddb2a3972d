/*
 * Picks one process of a machine; the caller fills lstMasterProcessList (from the Overseer
 * service's GetProcessList) before showing it.
 */
using System;
using System.Collections.Generic;
using OverseerLib;

namespace Overseer
{
    public class SelectProcess : SelectItemForm
    {
        public List<ProcessInfo> lstMasterProcessList = null;

        public SelectProcess()
        {
            Text = "Select Process";
            AddColumn("Process Name", "Name", 150);
            AddColumn("Command Line", "CommandLine", 310);
            Load += new EventHandler(SelectProcess_Load);
        }

        private void SelectProcess_Load(object sender, EventArgs e)
        {
            grdItems.DataSource = lstMasterProcessList;
        }

        public ProcessInfo SelectedProcessEntry
        {
            get { return (ProcessInfo)FocusedItem; }
        }
    }
}
