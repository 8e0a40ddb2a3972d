/*
 * Edits the service discovery option, which is only whether to restart a service that is down.
 * Machine and service names show placeholders, and the password picker and service selector are
 * hidden.
 */
using System.Windows.Forms;

using PelviTra;
using NorroVio;
using OverseerLib;

namespace Overseer
{
    public partial class DiscoveryOptionsService : DiscoverOptionsBase
    {
        public DiscoveryOptionsService(DiscoveryOptions pDiscoveryOptions)
            : base()
        {
            this.InitializeComponent();
            this.Init(pDiscoveryOptions);

            settingsService.getPassword.Visible = false;
            settingsService.txtMachineName.Text = "<<from discovery>>";
            settingsService.txtServiceName.Text = "<<from discovery>>";
            settingsService.txtMachineName.Enabled = false;
            settingsService.txtServiceName.Enabled = false;
            settingsService.btnSelectService.Visible = false;
        }

        public override void UpdateData(bool bSave)
        {
            DX_BoolCheckbox(bSave, settingsService.chkRestartIfDown, "Service_RestartIfDown");
            
            base.UpdateData(bSave);
        }
    }
}
