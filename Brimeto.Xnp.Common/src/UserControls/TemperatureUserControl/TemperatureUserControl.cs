/*
 * Polls every device in the client's node list for its temperature sensors and plots each sensor
 * as its own ZedGraph curve against a shared sample number. A read happens once on the Get temp.
 * button and then on each timer tick. ReadTemperatures collects the readings, AddTemperatures
 * files them into _temperatureCurves, and UpdateGraph redraws the curves marked visible. The same
 * dictionary is handed to the selection form, which asks for a redraw through SelectionChanged.
 * SetHandlesForTemperatureUserControl must run before any read, because reads and the
 * network-event subscription go through the client model it stores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Brimeto.Core.CommonDiagnostics;
using Brimeto.Core.Supervisor;
using Brimeto.Types;
using Brimeto.Xnp.Common.Commands;
using Brimeto.Xnp.Common.Extensions;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper;

namespace Brimeto.Xnp.Common.UserControls.TemperatureUserControl
{
    public partial class TemperatureUserControl : UserControl
    {
        private IXnpClientModel _xnpClientModel;
        private ILogModel _logModel;

        /// <summary>
        /// One curve per sensor, keyed by TemperatureCurve.GetKey of hardware capability and id;
        /// the selection form is given this dictionary itself, so curves added later are reachable
        /// there too.
        /// </summary>
        private readonly Dictionary<uint, TemperatureCurve> _temperatureCurves = new Dictionary<uint, TemperatureCurve>();
        private readonly Color[] _curveColors = { Color.DarkCyan, Color.Goldenrod, Color.DarkGreen, Color.DarkMagenta, Color.Black };
        private readonly ZedGraph.SymbolType[] _curveSymbolTypes = { ZedGraph.SymbolType.Circle, ZedGraph.SymbolType.Diamond, ZedGraph.SymbolType.Triangle, ZedGraph.SymbolType.Square, ZedGraph.SymbolType.Plus, ZedGraph.SymbolType.Star, ZedGraph.SymbolType.TriangleDown };

        /// <summary>
        /// Sample number used as X for the next read; InitGraph resets it to 0 and it advances only
        /// after a read in which at least one device answered.
        /// </summary>
        private int _xCounter;
        /// <summary>
        /// Created on the first Configure click and reused afterwards; it stays null until then,
        /// which is why every caller checks it.
        /// </summary>
        private FormSelectTemperatures _formSelectTemperatures;

        public TemperatureUserControl()
        {
            InitializeComponent();
            _xCounter = 0;
            InitGraph(zedGraphControl1);
        }

        /// <summary>
        /// Must be called before Get temp., since ReadTemperatures dereferences the stored client
        /// model; each call adds another NetworkEvent handler.
        /// </summary>
        public void SetHandlesForTemperatureUserControl(IXnpClientModel xnpClientModel, ILogModel logModel)
        {
            _xnpClientModel = xnpClientModel;
            _logModel = logModel;
            _xnpClientModel.XnpClient.SupervisorHandler.NetworkEvent += SupervisorHandler_NetworkEvent;
        }

        private void InitGraph(ZedGraph.ZedGraphControl graphControl)
        {
            _xCounter = 0;
            graphControl.GraphPane.CurveList.Clear();
            graphControl.GraphPane.Title.Text = "Device temperatures";
            graphControl.GraphPane.XAxis.Title.Text = "Sample";

            ZedGraph.Axis yAxis_1 = graphControl.GraphPane.YAxis;
            yAxis_1.Title.Text = "Temperature [°C]";
            graphControl.Invalidate();
        }

        /// <summary>
        /// Rebuilds the pane's curve list from the dictionary on each call, so a curve hidden in
        /// the selection form simply is not added back.
        /// </summary>
        private void UpdateGraph()
        {
            var graph1 = zedGraphControl1.GraphPane;
            graph1.CurveList.Clear();
            foreach (var curve in _temperatureCurves.Values)
            {
                if (curve.Visible)
                {
                    graph1.AddCurve(curve.Name, curve.Points, curve.Color, curve.SymbolType);
                }
            }

            // Tell ZedGraph to refigure the
            // axes since the data have changed
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();

            if (_formSelectTemperatures != null)
            {
                _formSelectTemperatures.UpdateView();
            }
        }

        private void AddTemperatures(int xValue, Brimeto.Core.CommonDiagnostics.Temperature[] temperatures)
        {
            foreach (var temperature in temperatures)
            {
                var uniqueId = TemperatureCurve.GetKey((ushort)temperature.HwCapability, (ushort)temperature.Id);
                if (!_temperatureCurves.ContainsKey(uniqueId))
                {
                    // Create a new curve
                    var color = _curveColors[_temperatureCurves.Count % _curveColors.Length];
                    // Colour changes with every new curve and the symbol once per full colour
                    // cycle: the sixth curve (Count 5) gets DarkCyan with a Diamond, and
                    // colour/symbol pairs repeat only after 5 × 7 = 35 curves.
                    var symbol = _curveSymbolTypes[(_temperatureCurves.Count / _curveColors.Length) % _curveSymbolTypes.Length];
                    _temperatureCurves.Add(uniqueId, new TemperatureCurve((ushort)temperature.HwCapability, (ushort)temperature.Id, temperature.Name, color, symbol));
                }

                // All sensors from one read share the same X, so values read together line up on
                // one sample.
                _temperatureCurves[uniqueId].Points.Add(xValue, temperature.Value);
            }
        }

        private void SupervisorHandler_NetworkEvent(object sender, Network_Event networkEvent)
        {
            if (networkEvent.Reason == NetworkEventReason.REASON_DEVICES_UPDATED || networkEvent.Reason == NetworkEventReason.REASON_DEVICE_ADDED)
            {
                // Only a visible form is refreshed here; a hidden one is updated by the next
                // UpdateGraph or Clear.
                if (_formSelectTemperatures != null && _formSelectTemperatures.Visible)
                {
                    _formSelectTemperatures.UpdateView();
                }
            }
        }

        #region Button click actions

        private void StartButtonClick(object sender, EventArgs e)
        {
            ReadTemperatures();

            // Reading happens before the timer is switched on, so a failed first read does not
            // stop polling from starting; setting Enabled before UpdateTimerInterval lets an
            // interval of 0 turn it straight off again, making the button read only once.
            timer_ReadTempratures.Enabled = true;
            UpdateTimerInterval();
        }

        private void ReadTemperatures()
        {
            bool success = false;
            List<XnpType> list = _xnpClientModel.XnpList.GetWholeList();

            foreach (XnpType node in list)
            {
                if (node is Device)
                {
                    Device device = node as Device;
                    if (device.DeviceHandler != null)
                    {
                        if (device.DeviceType != 0xFF)
                        {
                            Brimeto.Core.CommonDiagnostics.Temperature[] temperatures;
                            IRequestInfo result = DiagnosticsCommands.ReadTemperatures(device.DeviceHandler, _xnpClientModel, _logModel, out temperatures);

	                        if (result.IsOk)
	                        {
	                            // In case that no hardware Id's are defined => create own based on the serial number sn and device name
                                foreach (Brimeto.Core.CommonDiagnostics.Temperature temperature in temperatures)
	                            {
	                                // Sensors reporting 0 for both capability and id would all
	                                // share one key, so the capability is taken from the serial
	                                // number cast to 16 bits and the id becomes the sum of the
	                                // name's character codes, wrapping at 16 bits; for example the
	                                // name "AB" gives 65 + 66 = 131.
	                                if (temperature.HwCapability == 0 && temperature.Id == 0)
                                    {
	                                    temperature.HwCapability = (TU16)(ushort)device.DeviceHandler.SerialNumber;
                                        string suffix = temperature.Name.ToString();
                                        foreach (char cha in suffix)
                                        {
                                            temperature.Id = (TU16)((ushort)temperature.Id + (ushort)cha);
                                        }
	                                }
	                            }

                                AddTemperatures(_xCounter, temperatures);
                                success = true;
                            }
                        }
                    }
                }
            }

            // success is true if at least one device answered; only then is the graph redrawn and
            // the sample number advanced. If none answered, polling stops until Get temp. is
            // pressed again.
            if (success)
            {
                UpdateGraph();
                _xCounter++;
            }
            else
            {
                if (timer_ReadTempratures.Enabled)
                {
                    timer_ReadTempratures.Enabled = false;
                }
            }
        }

        private void ButtonClearGraphClick(object sender, EventArgs e)
        {
            // Emptying the dictionary also restarts colour and symbol assignment from the first
            // pair, since both are derived from its Count.
            _temperatureCurves.Clear();
            InitGraph(zedGraphControl1);

            if (_formSelectTemperatures != null)
            {
                _formSelectTemperatures.UpdateView();
            }
        }

        private void NumericUpDownUpdateIntervalValueChanged(object sender, EventArgs e)
        {
            UpdateTimerInterval();
        }

        private void UpdateTimerInterval()
        {
            // With the control's range of 0 to 60 seconds the interval spans 0 to 60000 ms; 0
            // turns the timer off instead of reaching Interval, which rejects values below 1.
            var intervalMs = (int)numericUpDown_UpdateInterval.Value * 1000;
            if(intervalMs <= 0)
            {
                timer_ReadTempratures.Enabled = false;
            }
            else
            {
                timer_ReadTempratures.Interval = intervalMs;
            }
        }

        private void ButtonStopClick(object sender, EventArgs e)
        {
            timer_ReadTempratures.Enabled = false;
        }

        private void Timer1Tick(object sender, EventArgs e)
        {
            ReadTemperatures();
        }

        private void ButtonConfigureVisibleTemperaturesClick(object sender, EventArgs e)
        {
            if(_formSelectTemperatures == null)
            {
                // Given the dictionary itself, so visibility changes it makes are what UpdateGraph
                // reads on the SelectionChanged redraw.
                _formSelectTemperatures = new FormSelectTemperatures(_temperatureCurves);
                _formSelectTemperatures.SelectionChanged += TemperatureSelectionChanged;
            }
            _formSelectTemperatures.Show();
            _formSelectTemperatures.BringToFront();
        }

        private void TemperatureSelectionChanged(object sender, EventArgs eventArgs)
        {
            UpdateGraph();
        }

        /// <summary>
        /// Writes every sample of every curve, visible or not, as tab separated lines of curve
        /// name, sample number and temperature.
        /// </summary>
        private void ButtonExportToTextClick(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "Text|*.txt|All|*.*", DefaultExt = "txt" })
            {
                // A cancelled dialog or an empty file name writes nothing.
                if (dialog.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(dialog.FileName))
                {
                    return;
                }

                // Opening by path this way replaces any existing file rather than appending.
                using (var writer = new StreamWriter(dialog.FileName))
                {
                    writer.WriteLine("Name\tSample\tTemperature");
                    foreach (var curve in _temperatureCurves.Values)
                    {
                        foreach (var point in curve.Points)
                        {
                            // Invariant culture keeps a dot as decimal separator whatever the
                            // machine's locale, so the tab-separated file parses the same
                            // everywhere.
                            writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}", curve.Name, point.X, point.Y));
                        }
                    }
                }
            }
        }

        #endregion
    }
}
