/*
 * Shows a connected device's firmware versions and instrument details in two read-only grids and
 * exposes the instrument fields as properties. After Init links an XNP client model, each change
 * in supervisor connection either reloads everything or clears it, and the button reloads on
 * demand. A reload clears both grids, sends the supervisor requests one after another, and fills
 * the grids from whichever replies succeed. Each clear, and each reload that gets instrument info,
 * raises InstrumentInfoChanged so listeners can re-read the properties.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brimeto.Xnp.Common.Commands;
using Brimeto.Xnp.Common.Extensions;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper.Helpers;

namespace Brimeto.Xnp.Common.UserControls.FirmwareVersionUserControl
{
    public partial class FirmwareVersionUserControl : UserControl
    {
        #region Event handling for Instrument info
        /// <summary>
        /// Raised after every clear and after each reload whose instrument info request succeeds,
        /// so a successful reload raises it twice: once empty, once filled.
        /// </summary>
        public event EventHandler InstrumentInfoChanged;
        #endregion

        #region Public properties
        /// <summary>
        /// These hold empty strings after a clear and are set only when the instrument info request
        /// succeeds.
        /// </summary>
        public string InstrumentName { get; private set; }
        public string InstrumentModelName { get; private set; }
        public string InstrumentModelNumber { get; private set; }
        public string InstrumentSerialNumber { get; private set; }
        public string InstrumentFirmwarePackageVersion { get; private set; }
        #endregion

        /// <summary>
        /// Stay null until Init is called; the event handler and GetFirmwareVersions dereference
        /// them, so Init must run first.
        /// </summary>
        private IXnpClientModel _xnpClientModel;
        private ILogModel _logModel;
        private readonly VariableHandler _varH;

        /// <summary>
        /// One grid row; its two public properties become the instrument grid's two columns, whose
        /// headers the designer hides.
        /// </summary>
        private class LabelAndValuePair
        {
            public string Label { get; private set; }
            public string Value { get; private set; }

            public LabelAndValuePair(string label, string value)
            {
                Label = label;
                Value = value;
            }
        }

        public FirmwareVersionUserControl()
        {
            InitializeComponent();
            _varH = new VariableHandler();
        }

        #region Public methods

        /// <summary>
        /// Subscribes to the connection event but loads nothing, so the grids stay empty until the
        /// next connection change or a button click.
        /// </summary>
        public void Init(IXnpClientModel xnpClientModel, ILogModel logModel)
        {
            _xnpClientModel = xnpClientModel;
            _xnpClientModel.ConnectedToSupervisorChanged += XnpClientModelConnectedToSupervisorChanged;
            _logModel = logModel;
        }

        #endregion

        #region Event handler

        private void XnpClientModelConnectedToSupervisorChanged(object sender, EventArgs e)
        {
            // The connection event can arrive off the UI thread; BeginInvoke queues this same
            // handler on the UI thread and returns at once, and the second pass does the work.
            if (InvokeRequired)
            {
                MethodInvoker del = () =>
                {
                    XnpClientModelConnectedToSupervisorChanged(sender, e);
                };
                BeginInvoke(del);
                return;
            }

            if (_xnpClientModel.ConnectedToSupervisor)
            {
                GetFirmwareVersions();
            }
            else
            {
                ClearFirmwareVersions();
            }
        }

        private void ButtonGetFirmvareVersionsClick(object sender, EventArgs e)
        {
            GetFirmwareVersions();
        }

        #endregion

        #region Private methods

        private void GetFirmwareVersions()
        {
            // Clearing first means any request that fails leaves its grid empty rather than
            // showing stale rows.
            ClearFirmwareVersions();

            //Device FW versions
            Brimeto.Core.Supervisor.GetDeviceFirmwareVersions_Response response;
            var req = SupervisorCommands.GetDeviceFirmwareVersions(_xnpClientModel, _logModel, out response);
            if (req.IsOk)
            {
                var fwVers = new BindingList<DeviceFirmwareVersionWrapper>();

                // Each entry is wrapped so the grid, which generates its columns from the
                // wrapper's public properties, has something to bind to.
                foreach (var fwVer in response.DeviceFirmwareVersions)
                {
                    fwVers.Add(new DeviceFirmwareVersionWrapper(fwVer));
                }

                dataGridView_FirmvareVersions.DataSource = fwVers;

                // Sets every generated column to Automatic sort mode, since columns are rebuilt on
                // each new DataSource.
                foreach (DataGridViewColumn col in dataGridView_FirmvareVersions.Columns)
                {
                    var column = dataGridView_FirmvareVersions.Columns[col.Name];
                    if (column != null)
                    {
                        column.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                }
            }
            else
            {
                MessageBox.Show("Failed to get versions: " + req.Dump());
            }

            //Instrument info, i.e. the product info that stored in the instrument
            Brimeto.Core.Supervisor.GetInstrumentInfo_Response infoResponse;
            // These requests are sent even if the version request failed; their results are used
            // only inside the instrument info branch below.
            var req2 = SupervisorCommands.GetInstrumentInfo(_xnpClientModel, _logModel, out infoResponse);

            //Lowest allowed Fw rev
            Brimeto.Core.Supervisor.GetLowestAllowedFwVersion_Response lowestAllowedFwVersion;
            var req3 = SupervisorCommands.GetLowestAllowedFwVersion(_xnpClientModel, _logModel,
                out lowestAllowedFwVersion);

            //ProductionData
            Brimeto.Core.Supervisor.ProductionData productionData = new Brimeto.Core.Supervisor.ProductionData();
            // A ref argument must have exactly the parameter's type, so the ProductionData object
            // is passed through a VariableType variable.
            Brimeto.Types.Devices.VariableType productionDataVariableType = productionData;

            var req4 = _varH.TVarGet(
                _xnpClientModel.XnpClient.SupervisorHandler,
                (Brimeto.Types.TU16)(ushort)0xFF08,
                ref productionDataVariableType);

            // If instrument info fails, the lowest-version and production replies are neither
            // shown nor reported.
            if (req2.IsOk)
            {
                var instrumentInfo = new BindingList<LabelAndValuePair>();

                //InstrumentName
                InstrumentName = infoResponse.InstrumentName.ToString();
                InstrumentModelName = infoResponse.ModelName.ToString();
                InstrumentModelNumber = infoResponse.ModelNumber.ToString();
                // Pads to at least five digits: 42 becomes "00042", while 123456 stays "123456".
                InstrumentSerialNumber = ((uint)infoResponse.SerialNumber).ToString("D5");
                InstrumentFirmwarePackageVersion = infoResponse.FirmwareVersion.ToString();

                instrumentInfo.Add(new LabelAndValuePair("Instrument Name", InstrumentName));
                instrumentInfo.Add(new LabelAndValuePair("Model Name", InstrumentModelName));
                instrumentInfo.Add(new LabelAndValuePair("Model Number", InstrumentModelNumber));
                instrumentInfo.Add(new LabelAndValuePair("Serial Number", InstrumentSerialNumber));
                instrumentInfo.Add(new LabelAndValuePair("Firmware Package Version", InstrumentFirmwarePackageVersion));

                if (req3.IsOk)
                {
                    var packageVersion = lowestAllowedFwVersion.LowestAllowedFwVersion;
                    var packageVersionWrapper = new PackageVersionWrapper(packageVersion);
                    // Only Major, Minor and Revision are summed; Tag is ignored. Version 0.0.0
                    // sums to 0 and shows "NOT SET", while 1.0.0 sums to 1 and is shown.
                    var sum = (Brimeto.Types.TU32)((int)packageVersion.Major + (int)packageVersion.Minor + (int)packageVersion.Revision);

                    if ((int)sum > 0)
                    {
                        instrumentInfo.Add(new LabelAndValuePair("Lowest allowed firwmare version",
                            packageVersionWrapper.PackageVersion));
                    }
                    else
                    {
                        instrumentInfo.Add(new LabelAndValuePair("Lowest allowed firwmare version", "NOT SET"));
                    }
                }
                else
                {
                    MessageBox.Show("Failed to get lowest allowed version: " + req3.Dump());
                }

                // A failed production read still leaves the other rows bound below, only without
                // the ProductionNumber row.
                if (req4.IsOk)
                {
                    instrumentInfo.Add(new LabelAndValuePair("ProductionNumber",
                        productionData.ProductionNumber.ToString()));
                }
                else
                {
                    MessageBox.Show("Failed to get ProductionNumber: " + req4.Dump());
                }

                dataGridView_InstrumentInfo.DataSource = instrumentInfo;

                // Raised after the properties and grid are set, so handlers see the new values.
                OnInstrumentInfoChanged();
            }
            else
            {
                MessageBox.Show("Failed to get versions: " + req2.Dump());
            }
        }

        /// <summary>
        /// Runs both on disconnect and at the start of each reload.
        /// </summary>
        private void ClearFirmwareVersions()
        {
            InstrumentName = string.Empty;
            InstrumentModelName = string.Empty;
            InstrumentModelNumber = string.Empty;
            InstrumentSerialNumber = string.Empty;
            InstrumentFirmwarePackageVersion = string.Empty;
            dataGridView_InstrumentInfo.DataSource = null;
            dataGridView_FirmvareVersions.DataSource = null;
            OnInstrumentInfoChanged();
        }

        private void OnInstrumentInfoChanged()
        {
            // Skips raising when there are no subscribers.
            if (InstrumentInfoChanged != null)
            {
                InstrumentInfoChanged(this, new EventArgs());
            }
        }

        #endregion
    }

    /// <summary>
    /// Turns a PackageVersion into one display string for the lowest-allowed-version row.
    /// </summary>
    public class PackageVersionWrapper
    {
        private readonly Brimeto.Core.CommonTypes.PackageVersion _packageVersion;

        public PackageVersionWrapper(Brimeto.Core.CommonTypes.PackageVersion packageVersion)
        {
            _packageVersion = packageVersion;
        }

        [Description("The package version number for the firmware packet")]
        public string PackageVersion
        {
            get
            {
                // Tag comes directly before Major with no separator: Tag "R" with 2, 1, 7 gives
                // "R2.1.7".
                return String.Format("{0}{1}.{2}.{3}",
                    _packageVersion.Tag, _packageVersion.Major,
                    _packageVersion.Minor, _packageVersion.Revision);
            }
        }
    }
}
