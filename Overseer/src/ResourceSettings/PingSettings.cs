/*
 * Edits ping check settings (host, ping count, latency limit, loss tolerance percent and a "fail
 * if" choice) for either one ResourcePing or a list of selected resources. UpdateData is the
 * single exchange point: with pSave false it loads resource values into the designer controls, and
 * with pSave true it writes them back. When a resource list is set, it edits every resource at
 * once and leaves the host untouched. RefreshButtons keeps the latency spinner enabled only while
 * its radio option is checked. The Load handler wires it to each radio's CheckedChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using PelviTra;
using OverseerLib;
using Diag = System.Diagnostics.Trace;

namespace Overseer.ResourceSettings
{
    public partial class PingSettings : Overseer.ResourceSettings._ResourceSettingsEx
    {
    #region Constructors
        public PingSettings()
            : base()
        {
            InitializeComponent();
        }//constructor
    #endregion

    #region Properties

        /// <summary>
        /// Returning true lets this panel be opened over several ping resources, which UpdateData
        /// handles through its _CurrentResourceList branch.
        /// </summary>
        public override bool SupportsMultiSelection
        {
            get
            {
                return true;
            }
        }

        public override Icon EditIcon
        {
            get
            {
                return Overseer.Properties.Resources.ping;
            }
        }

        /// <summary>
        /// Typed view of the single edited resource, used only when no resource list is set.
        /// </summary>
        private ResourcePing _PingResource
        {
            get
            {
                return (ResourcePing)_CurrentResource;
            }
        }

        public override string PasswordCaption
        {
            get
            {
                return "";
            }
        }

    #endregion

    #region IResource Editing Members
        /// <summary>
        /// A null _CurrentResourceList means single-resource mode. pSave chooses the direction of
        /// the exchange: true copies controls to the resource(s), false fills the controls.
        /// </summary>
        public override void UpdateData(bool pSave)
        {
            if (null == _CurrentResourceList)
            {
                // For import or discovery the host is shown from _strReason and locked, and the
                // host exchange is skipped in both directions.
                if (_bForImportOrDiscovery)
                {
                    txtHost.Text = _strReason;
                    txtHost.Properties.ReadOnly = true;
                }
                else
                    DXPropertyExchange.DX_StringTextEdit(pSave, txtHost, "Host", _PingResource);

                DXPropertyExchange.DX_IntSpinEdit(pSave, spnCount, "Count", _PingResource);
                DXPropertyExchange.DX_IntSpinEdit(pSave, spnLatency, "Latency", _PingResource);
                DXPropertyExchange.DX_IntSpinEdit(pSave, spnLossTolerancePercent, "TolerancePercent", _PingResource);

                // If no radio is checked on save, FailIf keeps its previous value.
                if (pSave)
                {
                    if (rbUnreachable.Checked)
                        _PingResource.FailIf = ResourcePing.FailType.UNREACHABLE;
                    else if (rbLatency.Checked)
                        _PingResource.FailIf = ResourcePing.FailType.LATENCY_HIGHER;
                    else if (rbReachable.Checked)
                        _PingResource.FailIf = ResourcePing.FailType.REACHABLE;
                }
                else
                {
                    // At most one radio ends up checked. If FailIf matches none of the three
                    // values, all three are cleared.
                    rbUnreachable.Checked    = ResourcePing.FailType.UNREACHABLE ==_PingResource.FailIf;
                    rbLatency.Checked        = ResourcePing.FailType.LATENCY_HIGHER == _PingResource.FailIf;
                    rbReachable.Checked      = ResourcePing.FailType.REACHABLE == _PingResource.FailIf;
                }
            }
            else
            {
                // The host is never exchanged in multi-select mode. The placeholder is read-only,
                // so each resource keeps its own host.
                txtHost.Text = "<<Multiple Values>>";
                txtHost.Properties.ReadOnly = true;

                _CurrentResourceList.DX_IntSpinEditMultiSelect(pSave, spnCount, "Count");
                _CurrentResourceList.DX_IntSpinEditMultiSelect(pSave, spnLatency, "Latency");
                _CurrentResourceList.DX_IntSpinEditMultiSelect(pSave, spnLossTolerancePercent, "TolerancePercent");

                if (pSave)
                {
                    if (rbUnreachable.Checked)
                        _CurrentResourceList.SetPropertyValue("FailIf", ResourcePing.FailType.UNREACHABLE);
                    else if (rbLatency.Checked)
                        _CurrentResourceList.SetPropertyValue("FailIf", ResourcePing.FailType.LATENCY_HIGHER);
                    else if (rbReachable.Checked)
                        _CurrentResourceList.SetPropertyValue("FailIf", ResourcePing.FailType.REACHABLE);
                }
                else
                {
                    // When the resources disagree on FailIf, the radios are left as they were. On
                    // save, nothing is written unless one of them gets checked.
                    if (!_CurrentResourceList.IsPropertyMultiValue("FailIf"))
                    {
                        // The shared value comes back as an object and is unboxed as int before
                        // being treated as a FailType.
                        ResourcePing.FailType FailIf = (ResourcePing.FailType)(int)_CurrentResourceList.GetPropertyValue("FailIf");

                        rbUnreachable.Checked = 
                            (ResourcePing.FailType.UNREACHABLE == FailIf);
                        rbLatency.Checked = 
                            (ResourcePing.FailType.LATENCY_HIGHER == FailIf);
                        rbReachable.Checked    = 
                            (ResourcePing.FailType.REACHABLE == FailIf);
                    }
                }//else
            }//else
        }//UpdateData

        /// <summary>
        /// The default parameters let this run both directly and as a CheckedChanged handler.
        /// </summary>
        public override void RefreshButtons(object sender = null, EventArgs e = null)
        {
            spnLatency.Enabled = rbLatency.Checked;
        }
    #endregion

        /// <summary>
        /// Once these are attached, checking a radio from code, including in UpdateData, also
        /// re-runs RefreshButtons.
        /// </summary>
        private void PingSettings_Load(object sender, EventArgs e)
        {
            rbUnreachable.CheckedChanged += new EventHandler(RefreshButtons);
            rbLatency.CheckedChanged += new EventHandler(RefreshButtons);
            rbReachable.CheckedChanged += new EventHandler(RefreshButtons);
        }
    }//PingSettings
}//Overseer.ResourceSettings
