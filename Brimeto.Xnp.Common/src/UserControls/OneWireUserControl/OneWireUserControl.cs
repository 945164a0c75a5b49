/*
 * Shows the OneWire devices known to the connected supervisor in a grid and lets the user reload,
 * export or clear that data. Init must be called before any button is used, because every handler
 * sends its requests through the stored client and log models. A read first asks for the bus
 * status, then fills the grid from the OneWire cache, falling back to a direct read of all devices
 * when no cache exists. Export writes the grid's current columns and rows, so it reflects the last
 * read rather than a new query. A change of supervisor connection empties the grid.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Core;
using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorDiagnostic;
using Brimeto.Types;
using Brimeto.Xnp.Common.Commands;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Core.OneWireManagement;

namespace Brimeto.Xnp.Common.UserControls.OneWireUserControl
{
    public partial class OneWireUserControl : UserControl
    {

        public OneWireUserControl()
        {
            InitializeComponent();
        }

        public void Init(IXnpClientModel xnpClientModel, ILogModel logModel)
        {
            _xnpClientModel = xnpClientModel;
            _xnpClientModel.ConnectedToSupervisorChanged += XnpClientModelConnectedToSupervisorChanged;
            _logModel = logModel;
        }

        /// <summary>
        /// The event can arrive on a non-UI thread, so the handler re-posts itself to the UI thread
        /// and returns, and the grid is only touched there. Clearing keeps data from an earlier
        /// connection from staying on screen.
        /// </summary>
        private void XnpClientModelConnectedToSupervisorChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => XnpClientModelConnectedToSupervisorChanged(sender, e)));
                return;
            }

            ClearOneWireData();
        }

        /// <summary>
        /// The wait cursor covers the supervisor calls, which run synchronously on the UI thread.
        /// </summary>
        private void ButtonReadClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ClearOneWireData();
            GetOneWireData();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Columns are cleared as well as rows because GetOneWireData rebuilds the columns from the
        /// data it reads.
        /// </summary>
        private void ClearOneWireData()
        {
            dataGridView_OneWireData.Rows.Clear();
            dataGridView_OneWireData.Columns.Clear();
        }

        private void GetOneWireData()
        {
            ClearOneWireData();

            ReadAllOwire_Response readAllOwireResponse;

            GetOwireBusStatusAtScan_Response getOneWireBusStatusResponse;
            // showBusStatus starts true, so the red label is shown for every outcome except a
            // successful query that reports AllOk.
            var resultGetOneWireBusStatus = SupervisorCommands.GetOneWireBusStatusAtScan(_xnpClientModel, _logModel, out getOneWireBusStatusResponse);
            bool showBusStatus = true;
            if (resultGetOneWireBusStatus.IsOk)
            {
                switch (getOneWireBusStatusResponse.BusStatus)
                {
                    case OneWireBusStatusFlags.AllOk:
                        // Nothing to report on ok.
                        showBusStatus = false;
                        break;
                    case OneWireBusStatusFlags.ErrorBusGrounded:
                        labelOneWireBusStatus.Text = "Warning: Data unreliabled. One wire bus is grounded.";
                        break;
                    default:
                        // Any other status is written into the label by its enum name.
                        labelOneWireBusStatus.Text = "Warning: Data unreliabled. One wire bus status reported: " + getOneWireBusStatusResponse.BusStatus;
                        break;
                }
            }
            else
            {
                labelOneWireBusStatus.Text = "Failed to get OneWireBusStatus. Result: " + resultGetOneWireBusStatus;
            }

            labelOneWireBusStatus.Visible = showBusStatus;


            var datas = new System.Collections.Generic.List<OneWireDataWrapper>();
            ReadOneWireCache_Response readOneWireCacheResponse;
            var result = SupervisorCommands.ReadOneWireCache(_xnpClientModel, _logModel, out readOneWireCacheResponse);

            if (result.IsOk)
            {
                // Cache entries whose address is listed in MissingDevices get false as the last
                // argument; all others get true.
                foreach (OneWireCacheData val in readOneWireCacheResponse.CacheData)
                    datas.Add(new OneWireDataWrapper(val.Data, val.Address, val.Position,!readOneWireCacheResponse.MissingDevices.Contains(val.Address)));
            }
            else
            {
                // Only the "no cache" error leads to a direct read of every device; any other
                // error keeps the failed result and ends at the check below.
                if (result.ErrorInfo.ErrorCode == (TU8)XnpErrorCodes.NoOneWireCacheCanBeFound)
                {
                    result = SupervisorCommands.ReadAllOwire(_xnpClientModel, _logModel, out readAllOwireResponse);
                    if (result.IsOk)
                    {
                        // Devices read directly have no cache position, so uint.MaxValue is
                        // passed, together with false for the last argument.
                        foreach (OWireData val in readAllOwireResponse.OWires)
                            datas.Add(new OneWireDataWrapper(val.Data, val.Address, uint.MaxValue, false));
                    }
                }
            }
            // On failure, or when nothing was found, the grid stays empty, since it was cleared at
            // the start.
            if (!result.IsOk)
                return;
            if (datas.Count <= 0)
                return;
            // Columns come from the first entry's ExportData keys, in key order; with three keys
            // the grid gets three columns.
            dataGridView_OneWireData.ColumnCount = datas.First().ExportData.Keys.Count;
            for (var i = 0; i < dataGridView_OneWireData.ColumnCount; ++i)
                dataGridView_OneWireData.Columns[i].Name = datas.First().ExportData.Keys.ToArray<string>()[i];
            foreach (var oneWireDataWrapper in datas)
            {
                // Cells are filled by position, so each entry's ExportData values must follow the
                // same key order as the first entry.
                var index = dataGridView_OneWireData.Rows.Add(oneWireDataWrapper.ExportData.Values.Cast<object>().ToArray<object>());
                if (oneWireDataWrapper.IsValidatedFalse)
                    dataGridView_OneWireData.Rows[index].DefaultCellStyle.BackColor = Color.LightPink;   // Ugly, but using forecolor doesn't work
            }

            // Once the rows are in, columns are sized to the visible cells instead of the Fill
            // mode set in the designer.
            dataGridView_OneWireData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        private void ButtonExportToTextClick(object sender, EventArgs e)
        {
            ExportAsOwireDataAsText();
        }

        private void ExportAsOwireDataAsText()
        {
            GetInstrumentInfo_Response response;
            // The instrument name, serial number and firmware version from this response go into
            // both the file name and the first line of the file.
            var getInstrumentInfoResult = SupervisorCommands.GetInstrumentInfo(_xnpClientModel, _logModel, out response);

            // One timestamp is taken and used for both the file name and the header, so the two
            // always match.
            var timeOfDataRequest = DateTime.Now;

            var saveFileDialog = new SaveFileDialog
                                     {
                                         Filter = @"Text files (*.txt)|*.txt",
                                         Title = @"Save OneWire data as text",
                                         FileName = "OneWireData_" + response.InstrumentName + "_" + FileHelper.TimeStampAsString(timeOfDataRequest) + ".txt"
                                     };

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            // The second argument false makes the writer overwrite an existing file rather than
            // append to it.
            var oneWireDataWriter = new StreamWriter(saveFileDialog.FileName, false);

            try
            {
                string output = "OneWire data for ";

                if (!String.IsNullOrEmpty(response.InstrumentName))
                    output += response.InstrumentName;
                // D010 pads the serial to ten digits, so 1234 is written as 0000001234.
                if (!String.IsNullOrEmpty(response.SerialNumber.ToString()))
                    output += " Serial No: " + ((uint)response.SerialNumber).ToString("D010");
                if (!String.IsNullOrEmpty(response.FirmwareVersion))
                    output += " Firmware Version: " + response.FirmwareVersion;
                output += string.Format(" Date: {0} Time: {1}", timeOfDataRequest.ToShortDateString(), timeOfDataRequest.ToLongTimeString());

                oneWireDataWriter.WriteLine(output);

                // With no columns in the grid, the file holds only the instrument line.
                if (dataGridView_OneWireData.Columns.Count > 0)
                {
                    var header = string.Empty;
                    foreach (DataGridViewColumn column in dataGridView_OneWireData.Columns)
                        header += (column.Name + "\t");

                    // TrimEnd removes every trailing tab, so "A\tB\t" becomes "A\tB", and trailing
                    // empty cells in a row are dropped the same way.
                    header = header.TrimEnd(("\t").ToCharArray());
                    oneWireDataWriter.WriteLine(header);
                    foreach (DataGridViewRow row in dataGridView_OneWireData.Rows)
                    {
                        string line = string.Empty;
                        foreach (DataGridViewCell cell in row.Cells)
                            line += (cell.Value + "\t");
                        line = line.TrimEnd(("\t").ToCharArray());
                        oneWireDataWriter.WriteLine(line);
                    }
                }

                oneWireDataWriter.Close();
            }
            finally
            {
                // The finally block disposes the writer even when a write throws, so the file
                // handle is released.
                if(oneWireDataWriter != null)
                    oneWireDataWriter.Dispose();
            }
        }

        private void ButtonClearCacheClick(object sender, EventArgs e)
        {
            var result = SupervisorCommands.ClearOneWireCache(_xnpClientModel, _logModel);


            // On success the message tells the user that a reboot is needed to build a new cache;
            // on failure it shows the result's dump.
            var caption = result.IsOk ? "Cache is cleared, reboot the instrument to create a new cache." : "Failed to clear cache, " + result.Dump();

            MessageBox.Show(caption);
        }
    }
}
