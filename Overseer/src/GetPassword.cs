/*
 * Password picker listing stored credentials by name, with each item carrying the credential ID.
 * Callers read and set the selection by ID, and the list reloads after the password manager
 * closes.
 */
using System;
using System.Windows.Forms;
using OverseerLib;
using PelviTra;
using NorroVio;

namespace Overseer
{
    public partial class GetPassword : UserControl
    {
        public GetPassword()
        {            
            InitializeComponent();
            
            // Skips loading credentials when hosted by the Visual Studio designer process.
            if (System.Diagnostics.Process.GetCurrentProcess().ProcessName != "devenv")
            {
                UpdatePasswords();
            }
        }       
        
        public int GetSelectedPasswordID()
        {
            // Returns 0 when nothing is selected.
            return ddlPasswords.SelectedItem == null ? 0 : ((DropdownItem)ddlPasswords.SelectedItem).Value;
        }


        public void SetSelectedPasswordID(int pPasswordID)
        {            
            // The first item with a matching ID is selected; if none matches, the current
            // selection is left unchanged.
            foreach (DropdownItem ddi in ddlPasswords.Properties.Items)
            {
                if (ddi.Value == pPasswordID) { ddlPasswords.SelectedItem = ddi; break; }
            }
        }        

        public void UpdatePasswords()
        {            
            object selectedItem = ddlPasswords.SelectedItem;
            ddlPasswords.Properties.Items.Clear();
            foreach (Credential item in List_Credentials.GetList())
            {
                ddlPasswords.Properties.Items.Add(new DropdownItem(item.Name, item.ID));
            }

            // The old selection is restored only if the rebuilt list reports containing it;
            // otherwise nothing is selected.
            if (selectedItem != null && ddlPasswords.Properties.Items.Contains(selectedItem))
            {
                ddlPasswords.SelectedItem = selectedItem;
            }
        }

        protected void btnPasswordManager_Click(object sender, EventArgs e)
        {
            EditPasswordsController epc = new EditPasswordsController();
            epc.Manage();
            // Reloads the list so credentials added, renamed or removed in the manager are
            // reflected.
            UpdatePasswords();
        }
    }
}
