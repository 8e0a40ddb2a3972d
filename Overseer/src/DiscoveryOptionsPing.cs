/*
 * Edits ping discovery thresholds through the shared ping settings control, with the host field
 * disabled and set to a placeholder before Init runs.
 */
using System.Windows.Forms;
using PelviTra;
using NorroVio;
using OverseerLib;

namespace Overseer
{
    public partial class DiscoveryOptionsPing : DiscoverOptionsBase
    {
        public DiscoveryOptionsPing(DiscoveryOptions pDiscoveryOptions) : base ()
        {
            InitializeComponent();
            this.settingsPing.txtHost.Enabled = false;
            this.settingsPing.txtHost.Text = "<<from discovery>>";            
                       
            Init(pDiscoveryOptions);
            settingsPing.RefreshButtons();
        }

        /// <summary>
        /// Maps count, latency, loss-tolerance percent and fail-if to their option keys, then hands
        /// the same bSave to the base.
        /// </summary>
        public override void UpdateData(bool bSave)
        {
            DX_IntSpinEdit(bSave, settingsPing.spnCount, "Ping_Count");
            DX_IntSpinEdit(bSave, settingsPing.spnLatency, "Ping_Latency");
            DX_IntSpinEdit(bSave, settingsPing.spnLossTolerancePercent, "Ping_TolerancePercent");
            DX_IntRadioGroup(bSave, settingsPing.rgFailIf, "Ping_FailIf");
                        
            base.UpdateData(bSave);
        }
    }
}
