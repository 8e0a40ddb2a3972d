/*
 * Picks one resource (e.g. a dependency) from all resources, by name.
 */
using System;
using System.Collections.Generic;
using NorroVio;
using OverseerLib;

namespace Overseer
{
    public class SelectResource : SelectItemForm
    {
        /// <summary>
        /// The list is read from the database synchronously while the form is built, ordered by
        /// name, before it is shown.
        /// </summary>
        public SelectResource()
        {
            Text = "Select Resource";
            AddColumn("Resource Name", "Name", 250);
            AddColumn("Resource Type", "Type", 150);

            List<ResourceEntry> resources = new List<ResourceEntry>();
            // The using blocks close the reader, command and connection even if reading throws,
            // and the grid is bound only once the list is complete.
            using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT iID,cName,iType FROM Resources ORDER BY cName";
                using (DALDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        resources.Add(new ResourceEntry(dr));
                    }
                }
            }
            grdItems.DataSource = resources;
        }

        /// <summary>
        /// Null when nothing is focused; after OK it is the chosen row.
        /// </summary>
        public ResourceEntry SelectedResourceEntry
        {
            get { return (ResourceEntry)FocusedItem; }
        }
    }
}
