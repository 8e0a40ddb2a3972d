/*
 * A settings panel that edits a disk-space resource: the path to check, a free-space threshold in
 * percent or megabytes, and which of the two thresholds makes the check fail. UpdateData moves
 * values in both directions: it saves the controls into the resource when pSave is true and loads
 * the controls from it otherwise. When _CurrentResourceList is null it works on the single
 * resource through _DiskSpaceResource. Otherwise it applies the same fields to every selected
 * resource through the list's helpers. The two radio buttons decide which spin edit is enabled and
 * which FailIf value is saved.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System;
using OverseerLib;
using PelviTra;
using NorroVio;
using Overseer.Properties;

namespace Overseer.ResourceSettings
{
    public partial class DiskSpaceSettings : _ResourceSettingsEx
    {
        #region C.tors and Finalizer

        public DiskSpaceSettings()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public override bool SupportsMultiSelection { get { return true; } }

        public override Icon EditIcon { get { return Resources.diskspace; } }

        #endregion

        #region Handlers

        private void DiskSpaceSettings_Load(object sender, EventArgs e)
        {
            // Both handlers are attached so that switching either radio button immediately enables
            // the matching spin edit and disables the other.
            rbPercentage.CheckedChanged += new EventHandler(RefreshButtons);
            rbMegabytes.CheckedChanged += new EventHandler(RefreshButtons);
        }

        /// <summary>
        /// The defaulted arguments let this be called directly as well as from an event; if neither
        /// radio button is checked, both spin edits end up disabled.
        /// </summary>
        public override void RefreshButtons(object sender = null, EventArgs e = null)
        {
            spnMegabytes.Enabled = rbMegabytes.Checked;
            spnPercent.Enabled = rbPercentage.Checked;
        }

        #endregion

        /// <summary>
        /// The cast throws InvalidCastException if the current resource is of another type.
        /// </summary>
        ResourceDiskSpace _DiskSpaceResource { get { return ((ResourceDiskSpace)_CurrentResource); } }

        public override void UpdateData(bool pSave)
        {
            if (null == _CurrentResourceList)
            {
                // Load
                if (_bForImportOrDiscovery)
                {
                    // In import or discovery mode the path is taken from _strReason and locked, so
                    // the path is neither loaded from nor saved to the resource.
                    txtPath.Text = _strReason;
                    txtPath.Properties.ReadOnly = true;
                }
                else
                {
                    DXPropertyExchange.DX_StringTextEdit(pSave, txtPath, "Path", _DiskSpaceResource);
                }

                DXPropertyExchange.DX_IntSpinEdit(pSave, spnPercent, "PercentFree", _DiskSpaceResource);
                DXPropertyExchange.DX_IntSpinEdit(pSave, spnMegabytes, "MegabytesFree", _DiskSpaceResource);
 
                // If neither radio button is checked, saving leaves FailIf unchanged.
                if (pSave)
                {
                    // Save
                    if (rbMegabytes.Checked)
                        _DiskSpaceResource.FailIf = ResourceDiskSpace.FailType.MegabytesBelow;
                    else if (rbPercentage.Checked)
                        _DiskSpaceResource.FailIf = ResourceDiskSpace.FailType.PercentageBelow;
                }
                else
                {
                    // A FailIf value other than these two leaves both radio buttons unchecked.
                    rbMegabytes.Checked = ResourceDiskSpace.FailType.MegabytesBelow == _DiskSpaceResource.FailIf;
                    rbPercentage.Checked = ResourceDiskSpace.FailType.PercentageBelow == _DiskSpaceResource.FailIf;
                }
            }
            else
            {
                // Load Multi Select
                txtPath.Text = "<<Multiple Values>>";
                // One text box cannot show several different paths, so it is locked and no path is
                // saved for a multiple selection.
                txtPath.Properties.ReadOnly = true;

                _CurrentResourceList.DX_IntSpinEditMultiSelect( pSave, spnPercent, "PercentFree" );
                _CurrentResourceList.DX_IntSpinEditMultiSelect( pSave, spnMegabytes, "MegabytesFree" );

                if (pSave)
                {
                    if (rbMegabytes.Checked)
                        _CurrentResourceList.SetPropertyValue("FailIf", ResourceDiskSpace.FailType.MegabytesBelow);
                    else if (rbPercentage.Checked)
                        _CurrentResourceList.SetPropertyValue("FailIf", ResourceDiskSpace.FailType.PercentageBelow);
                }
                else
                {
                    // When the selected resources disagree on FailIf, both radio buttons keep
                    // their current state.
                    if( !_CurrentResourceList.IsPropertyMultiValue( "FailIf" ) )
                    {
                        ResourceDiskSpace.FailType ft = (ResourceDiskSpace.FailType)_CurrentResourceList.GetPropertyValue("FailIf");

                        rbMegabytes.Checked = ft == ResourceDiskSpace.FailType.MegabytesBelow;
                        rbPercentage.Checked = ft == ResourceDiskSpace.FailType.PercentageBelow;
                    }
                }

            }
        }
    }
}
