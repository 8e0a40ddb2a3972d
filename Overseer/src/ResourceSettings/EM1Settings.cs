/*
 * Settings panel for a Sensatronics resource. The constructor fills the model and sensor-type
 * dropdowns. On load, the panel wires address and checkbox events to RefreshButtons, copies the
 * resource's stored properties into the controls with UpdateData(false), and then refreshes.
 * RefreshButtons works out control enablement, spin-edit ranges and unit masks from the selected
 * model and sensor type. When the address changes, it reloads EM1Config and repopulates the group
 * list.
 */
using System;
using System.Windows.Forms;
using PelviTra;
using NorroVio;
using OverseerLib;
using SensatronicsModel = OverseerLib.ResourceSensatronics.SensatronicsModel;

namespace Overseer.ResourceSettings
{
    public partial class EM1Settings : _ResourceSettingsEx
    {
        public EM1Settings()
        {
            InitializeComponent();

            // Each enum value becomes an item whose Value is its integer, which RefreshButtons
            // casts back to SensatronicsModel.
            foreach (SensatronicsModel value in Enum.GetValues(typeof(SensatronicsModel)))
            {
                ddlModel.Properties.Items.Add(new DropdownItem(value.GetDescription(), (int)value));
            }

            ddlSensorType.Properties.Items.Add(new DropdownStringItem("Temperature","Temperature"));
            ddlSensorType.Properties.Items.Add(new DropdownStringItem("Humidity","Humidity"));
            ddlSensorType.Properties.Items.Add(new DropdownStringItem("Wetness","Wetness"));
        }
        /// <summary>
        /// Last EM1Config that loaded. It stays null until a load succeeds, and RefreshButtons
        /// reads its Address and unit strings.
        /// </summary>
        public EM1Config config = null;

        public override System.Drawing.Icon EditIcon { get { return Properties.Resources.em1;} }
        public override string PasswordCaption { get {return ""; } }

        /// <summary>
        /// Casts the shared _CurrentResource, so the panel must be bound to a ResourceSensatronics.
        /// </summary>
        private ResourceSensatronics _EM1Resource { get { return (ResourceSensatronics)_CurrentResource; } }

        public override void RefreshButtons(object sender = null, EventArgs e = null)
        {
            // Requires ddlModel to have a selected item.
            var selectedModel = (SensatronicsModel)((DropdownItem)ddlModel.SelectedItem).Value;
            ddlSensorType.Enabled = selectedModel == SensatronicsModel.Voyager;
            if (!ddlSensorType.Enabled)
            {
                // Models other than Voyager are pinned to the Temperature sensor type.
                ddlSensorType.SelectedIndex = ddlSensorType.Properties.Items.IndexOf(new DropdownStringItem("", "Temperature"));
            }
            
            var UnitsFormat = "##0";
            var tempUnits = "ºF";
            var RHUnitsFormat = @"\% RH";
            int lowerLimit = 0;
            int upperLimit = 100;
            if (null != config)
            {
                tempUnits = config.TempUnits;
                // Escapes the percent sign so the mask shows it literally instead of scaling the
                // value by 100; for example "% RH" becomes "\% RH".
                RHUnitsFormat = config.RHUnits.Replace("%",@"\%");
            }

            if (null != ddlSensorType.EditValue)
            {
                switch (ddlSensorType.EditValue.ToString())
                {
                    case "Temperature":
                        // With units "ºF" the mask becomes "##0 ºF" and the range is -999 to 999.
                        // Humidity and Wetness keep the range 0 to 100.
                        UnitsFormat = String.Format(@"##0 {0}", tempUnits);
                        lowerLimit = -999;
                        upperLimit = 999;
                        break;
                    case "Humidity":
                        UnitsFormat = String.Format(@"##0 {0}", RHUnitsFormat);
                        break;
                    case "Wetness":
                        UnitsFormat = @"##0";
                        break;
                    default:
                        break;
                }

                // Both spin edits get the range and mask only when a sensor type is set; otherwise
                // they keep their current settings.
                foreach (var spnEdit in new[] {spnLowerLimit,spnUpperLimit})
                {
                    spnEdit.Properties.MinValue = lowerLimit;
                    spnEdit.Properties.MaxValue = upperLimit;
                    spnEdit.Properties.EditFormat.FormatString = UnitsFormat;
                    spnEdit.Properties.DisplayFormat.FormatString = UnitsFormat;
                    spnEdit.Properties.EditMask = UnitsFormat;
                }
            }

            spnLowerLimit.Enabled = chkWarnBelow.Checked;
            spnUpperLimit.Enabled = chkWarnAbove.Checked;

            // Reloads only for a non-empty address that differs from the loaded config's Address,
            // so leaving the box unchanged does not fetch again.
            if (txtEM1Address.Text.Length > 0 && txtEM1Address.Text != (null == config ? "" : config.Address))
            {
                try
                {
                    this.config = new EM1Config(txtEM1Address.Text, selectedModel);
                    var currentValue = ddlGroup.EditValue;
                    this.ddlGroup.Properties.Items.Clear();
                    foreach (var em1Group in this.config.Groups)
                    {
                        ddlGroup.Properties.Items.Add(new DropdownStringItem(em1Group.Name,em1Group.Name));
                    }
                    // Restores the earlier group only if it appears in the new list.
                    if (ddlGroup.Properties.Items.Contains(currentValue))
                    {
                        ddlGroup.EditValue = currentValue;
                    }
                }
                catch (Exception ex)
                {
                    // If EM1Config throws, config keeps its previous value and the group list is
                    // left as it was.
                    MessageBox.Show(this,String.Format("Unable to load EM1 config:\n{0}",ex.Message));
                }
            }
         
        }

        /// <summary>
        /// Each call pairs a control with a named resource property, and pSave chooses the
        /// direction of the copy.
        /// </summary>
        public override void UpdateData(bool pSave)
        {
            DXPropertyExchange.DX_IntDropdown(pSave, ddlModel, "Model", _EM1Resource);
            DXPropertyExchange.DX_StringTextEdit(pSave, txtEM1Address, "Address", _EM1Resource);
            DXPropertyExchange.DX_StringDropdown(pSave, ddlGroup, "GroupName", _EM1Resource);
            DXPropertyExchange.DX_StringDropdown(pSave, ddlSensorType, "SensorType", _EM1Resource);
            DXPropertyExchange.DX_BoolCheckbox(pSave, chkWarnBelow, "WarnBelowLimit", _EM1Resource);
            DXPropertyExchange.DX_BoolCheckbox(pSave, chkWarnAbove, "WarnAboveLimit", _EM1Resource);
            DXPropertyExchange.DX_IntSpinEdit(pSave, spnLowerLimit, "LowerLimit", _EM1Resource);
            DXPropertyExchange.DX_IntSpinEdit(pSave, spnUpperLimit, "UpperLimit", _EM1Resource);
            DXPropertyExchange.DX_StringTextEdit(pSave, txtDataLogFile, "TextLogFile", _EM1Resource);
        }

        private void EM1Settings_Load(object sender, EventArgs e)
        {
            // ddlModel's SelectedValueChanged handler is wired in InitializeComponent instead of
            // here.
            txtEM1Address.Leave += new EventHandler(RefreshButtons);
            chkWarnAbove.CheckedChanged += new EventHandler(RefreshButtons);
            chkWarnBelow.CheckedChanged += new EventHandler(RefreshButtons);
            UpdateData(false);
            RefreshButtons();
            // GroupName is read again because RefreshButtons may have cleared and refilled
            // ddlGroup after UpdateData set it.
            DXPropertyExchange.DX_StringDropdown(false, ddlGroup, "GroupName", _EM1Resource);
        }
    }
}
