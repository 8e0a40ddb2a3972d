/*
 * Edits disk-space discovery thresholds by reusing the disk-space settings control, with its path
 * locked to a placeholder and its password picker hidden, because the target comes from discovery.
 */
using System.Windows.Forms;
using PelviTra;
using NorroVio;
using OverseerLib;

namespace Overseer
{
	public partial class DiscoveryOptionsDiskSpace : DiscoverOptionsBase
	{
		public DiscoveryOptionsDiskSpace(DiscoveryOptions pDiscoveryOptions) : base ()
		{
            this.InitializeComponent();
            this.Init(pDiscoveryOptions);

            settingsDiskSpace.txtPath.Text = "<<from discovery>>";
            settingsDiskSpace.txtPath.Enabled = false;

            settingsDiskSpace.getPassword.Visible = false;

            settingsDiskSpace.RefreshButtons();
		}

        /// <summary>
        /// bSave is passed unchanged to each helper and to the base, so one list of
        /// control/option-key pairs serves both directions.
        /// </summary>
        public override void UpdateData(bool bSave)
        {
            DX_IntSpinEdit(bSave, settingsDiskSpace.spnPercent, "DiskSpace_PercentFree");
            DX_IntSpinEdit(bSave, settingsDiskSpace.spnMegabytes, "DiskSpace_MegabytesFree");
            DX_IntRadioGroup(bSave, settingsDiskSpace.rgFailIf, "DiskSpace_FailIf");

            base.UpdateData(bSave);
        }
	}
}
