/*
 * A WinForms control that joins local PC serial ports to the serial tunnel ports of an XNP device,
 * with one Tunnel per tunnel index and every button acting on the index picked in
 * comboBox_TunnelPort. For each tunnel, a producer thread and a consumer thread share a
 * SerialQueue. The consumer's DataReceived is marshalled to the UI thread and sent to the device
 * as a DataIn event. In the other direction, DataOut events from the device's FiEvent, or from the
 * simulation timer, are written to the local serial port of the tunnel that the event names. Init
 * must run before anything else, and Cleanup stops the threads and closes the ports.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Brimeto.Core;
using Brimeto.Core.XnpProtocol;
using Brimeto.Core.Serial;
using Brimeto.Types;
using Brimeto.Types.Devices;

using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper;

namespace Brimeto.Xnp.Common.UserControls.SerialPortTunnelUserControl
{
    public partial class SerialPortTunnelUserControl : UserControl
    {
        /// <summary>
        /// Sets the size of the tunnel array, the entries in comboBox_TunnelPort, and the upper
        /// bound used to check the port of an incoming DataOut.
        /// </summary>
        public const int NumSerialTunnels = 2;

        /// <summary>
        /// Only FiEvents with this interface id are handled; the simulation timer stamps it on its
        /// headers so they pass that filter.
        /// </summary>
        private const byte SerialInterfaceId = 23;
        
        // Event Data
        private IXnpClientModel _xnpClientModel;
        /// <summary>
        /// May be null, in which case Log writes to the console instead.
        /// </summary>
        private ILogModel _logModel;
        /// <summary>
        /// The one device shared by all tunnels. OpenTunnelPort sets it and CloseTunnelPort clears
        /// it to null; Cleanup and the DataIn sender read it.
        /// </summary>
        private IXnpDeviceHandler _tunnelDevice;

        /// <summary>
        /// Counter for simulated DataOut events only, also used to choose the letter they carry.
        /// </summary>
        private TU16 _testSequenceNumber = 0;

        /// <summary>
        /// Entries stay null until Init fills them, so any handler that indexes this array before
        /// Init would fail.
        /// </summary>
        private readonly Tunnel[] _tunnel = new Tunnel[NumSerialTunnels];
        /// <summary>
        /// Index of the selected tunnel; set from comboBox_TunnelPort and used by all button, echo
        /// and queue handlers.
        /// </summary>
        private TU8 _currentPort = 0;
        
        /// <summary>
        /// Builds only the controls; Init has to follow before the control is used.
        /// </summary>
        public SerialPortTunnelUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the tunnels must exist before UpdatePorts and the combo selection run,
        /// because both end in UpdatePortStatus, which reads _tunnel[_currentPort] and
        /// _xnpClientModel.
        /// </summary>
        public void Init(IXnpClientModel xnpClientModel, ILogModel logModel)
        {
            _xnpClientModel = xnpClientModel;
            _xnpClientModel.XnpClient.ConnectionEvent += XnpClientConnectionEvent;

            _logModel = logModel;
            
            // Init tunnel data
            for (int i = 0; i < NumSerialTunnels; i++)
            {
                // Each tunnel gets its own index and the Log delegate.
                _tunnel[i] = new Tunnel((TU8)i, Log);
                _tunnel[i].Port.IsOpenChanged += TunnelPortIsOpenChanged;
                // Items are stored as ints 0 and 1; the selection handler parses their text back
                // into _currentPort.
                comboBox_TunnelPort.Items.Add(i);
            }
            UpdatePorts();
            
            comboBox_TunnelPort.SelectedIndexChanged += ComboBoxTunnelPortSelectedIndexChanged;
            // Raises SelectedIndexChanged, which sets _currentPort to 0 and refreshes the
            // indicators.
            comboBox_TunnelPort.SelectedIndex = 0;
            
            UpdatePortStatus();
        }
        
        /// <summary>
        /// For each tunnel, the reader and writer threads are stopped before the local port is
        /// closed, the same order ButtonCloseInternalPortClick uses. The XNP close message is sent
        /// only for ports marked open while a device is held.
        /// </summary>
        public void Cleanup()
        {
            // No end to thread, stop both of them
            for (int i = 0; i < NumSerialTunnels; i++)
            {                
                // Stop any thread
                StopReaderWriterThreads(_tunnel[i]);
                
                // Close the Local Port
                _tunnel[i].SerialPort.Close();
                
                // Close the Xnp Tunnel Port
                if (_tunnel[i].Port.IsOpen && _tunnelDevice != null)
                {
                    SerialXnpCommands.Close(_tunnelDevice, Log, _tunnel[i]);
                }
            }
        }
        
        /// <summary>
        /// Routes a message to the log model when there is one, otherwise to the console.
        /// </summary>
        private void Log(string message)
        {
            if (_logModel != null)
            {
                _logModel.LogString = new LogMessage(message, LogFormat.None);
            }
            else
            {
                Console.WriteLine(message);
            }
        }
        
        /// <summary>
        /// Refills the PC port list from SerialPort.GetPortNames. If any ports are found, selecting
        /// the first one raises ComboBoxInternalPortSelectedIndexChanged, which refreshes the
        /// status.
        /// </summary>
        private void UpdatePorts()
        {
            comboBox_InternalPort.Items.Clear();
            
            // Update list of serial ports
            foreach (string portName in SerialPort.GetPortNames())
            {
                comboBox_InternalPort.Items.Add(portName);
            }

            // Set status of port open/close button and text
            if (comboBox_InternalPort.Items.Count > 0)
            {
                // Select first item in list
                comboBox_InternalPort.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Refreshes the three indicators for the selected tunnel only. The tunnel light is green
        /// when the client is connected and the port is open, yellow while connecting, and red
        /// otherwise; the green test is checked first.
        /// </summary>
        private void UpdatePortStatus()
        {
            // Update port status
            if (_tunnel[_currentPort].SerialPort != null && _tunnel[_currentPort].SerialPort.IsOpen)
            {
                // Shows the name of the port actually open, so the combo does not suggest another
                // one.
                comboBox_InternalPort.Text = _tunnel[_currentPort].SerialPort.PortName;
                button_InternalPortStatus.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                button_InternalPortStatus.BackColor = System.Drawing.Color.IndianRed;
            }
            
            // Update echo status
            if (_tunnel[_currentPort].SerialQueueConsumer != null && _tunnel[_currentPort].SerialQueueConsumer.EchoOn)
            {
                // Setting Checked raises CheckBoxEchoOnCheckedChanged, which writes the same value
                // back to the consumer.
                checkBox_EchoOn.Checked = true;
            }
            else
            {
                checkBox_EchoOn.Checked = false;
            }

            if (_xnpClientModel.XnpClient.IsConnected && _tunnel[_currentPort].Port != null && _tunnel[_currentPort].Port.IsOpen)
            {
                button_TunnelPortStatus.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (_xnpClientModel.XnpClient.ConnectionState == XnpConnectionState.Connecting)
            {
                button_TunnelPortStatus.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                button_TunnelPortStatus.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Any running pair is stopped first so two producers never share one port. The new
        /// producer and consumer both use this tunnel's SerialPort and SerialQueue.
        /// </summary>
        private void StartReaderWriterThreads(Tunnel tunnel)
        {
            // If any instances are running, close them before startup
            StopReaderWriterThreads(tunnel);

            // Create Producer, which does local serial read and put data into the queue
            tunnel.SerialQueueProducer = new SerialQueueProducer(tunnel.SerialPort, tunnel.SerialQueue);
            tunnel.ProducerThread = new Thread(tunnel.SerialQueueProducer.ThreadRun);
            
            // Create consumer, which triggers a DataReceived event that doesn't have the length
            tunnel.SerialQueueConsumer = new SerialQueueConsumer(tunnel.SerialPort, tunnel.SerialQueue);
            // Subscribe to the consumer object
            tunnel.SerialQueueConsumer.DataReceived -= SerialQueueConsumerDataReceived;
            // The consumer raises this event with itself as sender, from its own thread, so the
            // handler marshals to the UI thread.
            tunnel.SerialQueueConsumer.DataReceived += SerialQueueConsumerDataReceived;
            // New threads are foreground threads by default, so they keep the process alive until
            // StopReaderWriterThreads ends them.
            tunnel.ConsumerThread = new Thread(tunnel.SerialQueueConsumer.ThreadRun);
            // Make queue aware of consumer.  When queue gets an element, it will wake up the consumer
            tunnel.SerialQueue.Consumer = tunnel.SerialQueueConsumer;
            
            // Start both threads
            tunnel.ProducerThread.Start();
            tunnel.ConsumerThread.Start();
        }

        /// <summary>
        /// Works on a tunnel that was never started, since each part is null-checked. The producer
        /// is stopped first so nothing new is queued while the consumer shuts down, and
        /// DataReceived is unhooked before the consumer stops so no further data reaches the UI.
        /// </summary>
        private void StopReaderWriterThreads(Tunnel tunnel)
        {
            // Milliseconds per thread, so one call can block the UI thread for up to about 4
            // seconds.
            const int joinTimeout = 2000;
            
            // First let the producer stop
            if (tunnel.SerialQueueProducer != null)
            {
                tunnel.SerialQueueProducer.ThreadStop();
            }
            if (tunnel.ProducerThread != null)
            {
                // Join returns false once the timeout passes without the thread ending.
                if (!tunnel.ProducerThread.Join(joinTimeout))
                {
                    // Give up waiting after a certain timeout
                    tunnel.ProducerThread.Abort();
                }
            }
            
            if (tunnel.SerialQueueConsumer != null)
            {
                // Clean up subscriptions
                tunnel.SerialQueueConsumer.DataReceived -= SerialQueueConsumerDataReceived;
                tunnel.SerialQueueConsumer.ThreadStop();
            }
            if (tunnel.ConsumerThread != null)
            {
                if (!tunnel.ConsumerThread.Join(joinTimeout))
                {
                    // Give up waiting after a certain timeout
                    tunnel.ConsumerThread.Abort();
                }
            }
        }
        
        /// <summary>
        /// Unhooks the previous device so its events are not handled twice, then holds the new one.
        /// If both Open attempts fail, the device stays held but FiEvent remains unsubscribed.
        /// </summary>
        private void OpenTunnelPort(IXnpDeviceHandler deviceHandler)
        {
            // Cleanup
            if (_tunnelDevice != null)
            {
                _tunnelDevice.FiEvent -= TunnelDeviceFiEvent;
            }

            _tunnelDevice = deviceHandler;
            
            if (_tunnelDevice == null)
            {
                MessageBox.Show("Failed to get selected device.");
                return;
            }

            // Open the Tunnel port
            bool ok = SerialXnpCommands.Open(_tunnelDevice, Log, _tunnel[_currentPort]);
            if (!ok)
            {
                // It might be already open from a previous run, so close it and retry
                SerialXnpCommands.Close(_tunnelDevice, Log, _tunnel[_currentPort]);
                ok = SerialXnpCommands.Open(_tunnelDevice, Log, _tunnel[_currentPort]);
            }

            // Capture the Fi Event, to handle DataOut events from the server
            if (ok)
            {
                _tunnelDevice.FiEvent += TunnelDeviceFiEvent;
            }
        }

        /// <summary>
        /// Sends Close for the selected tunnel only when the connection is Open or Connecting,
        /// since there is nothing to send on when it is Closed or Closing. The device is released
        /// in every state.
        /// </summary>
        private void CloseTunnelPort()
        {
            // Close the xnp port
            if (_tunnelDevice != null)
            {
                _tunnelDevice.FiEvent -= TunnelDeviceFiEvent;
                
                switch (_xnpClientModel.XnpClient.ConnectionState)
                {
                    case XnpConnectionState.Open:
                    case XnpConnectionState.Connecting:
                        SerialXnpCommands.Close(_tunnelDevice, Log, _tunnel[_currentPort]);
                        break;
                    
                    case XnpConnectionState.Closed:
                        break;

                    case XnpConnectionState.Closing:
                        break;
                }
                
                _tunnelDevice = null;
            }
        }
        
        /// <summary>
        /// Events may arrive on another thread; BeginInvoke re-posts the call to the UI thread and
        /// returns without waiting.
        /// </summary>
        private void TunnelDeviceFiEvent(object sender, FiHeader headFi, IEventData eventData)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    TunnelDeviceFiEvent(sender, headFi, eventData);
                });
                return;
            }
            
            // Only handle events of the serial interface
            if (headFi.InterfaceId != (TU8)SerialInterfaceId)
            {
                return;
            }

            // Handle xnp event and draw on the main thread
            switch ((EventId)(byte)headFi.MessageId)
            {
                // Every other message id is ignored.
                case EventId.DataOut:
                    if (eventData is DataOut_Event)
                    {
                        DataOut_Event dataOut = eventData as DataOut_Event;

                        // Print data, formatted to print ALL nonprintable characters
                        Log("<-- " + dataOut.Func_Name + ", Port=<" + dataOut.Port + ">, SeqNum=<" + dataOut.SequenceNumber + ">, Data.Lenght=<" + dataOut.Data.Data.Length + ">");
                        
                        // Validate the Port
                        int port = (byte)dataOut.Port;
                        // The port comes from a byte, so it cannot be negative and only the upper
                        // bound is checked; for example Port=1 goes to _tunnel[1], while Port=2 is
                        // logged as out of range with valid ports 0 to 1.
                        if (port < NumSerialTunnels)
                        {
                            // Routed by the port in the event, not by _currentPort.
                            _tunnel[port].SerialPort.Write(dataOut.Data.Data);
                        }
                        else
                        {
                            Log("Error, Port=<" + port + "> is out of range, valid ports=<0 to " + (NumSerialTunnels - 1) + ">");
                        }
                    }
                    break;
            }
        }
        
        /// <summary>
        /// The tunnel is identified from the consumer's own port, so data is sent for the right
        /// tunnel whatever is selected in the combo.
        /// </summary>
        private void SerialQueueConsumerDataReceived(object sender, SerialQueueConsumerDataReceivedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    SerialQueueConsumerDataReceived(sender, e);
                });
                return;
            }
            
            // Get tunnel port identification from caller
            if (sender is SerialQueueConsumer)
            {
                TunnelPort port = (sender as SerialQueueConsumer).SerialPort.TunnelPort;
                
                // Send by the generic
                SerialXnpCommands.SendDataInEvent(_tunnelDevice, Log, port, e.ReceivedData);
            }
        }
        
        private void TunnelPortIsOpenChanged(object sender, EventArgs e)
        {
            UpdatePortStatus();
        }

        /// <summary>
        /// Parses the item text, which is one of the ints added in Init.
        /// </summary>
        private void ComboBoxTunnelPortSelectedIndexChanged(object sender, EventArgs e)
        {
            _currentPort = (TU8)(int.Parse(comboBox_TunnelPort.SelectedItem.ToString()));
            UpdatePortStatus();
        }

        /// <summary>
        /// On any loss of connection, the tunnel is closed through CloseTunnelPort, which skips
        /// sending when the state is Closed or Closing, and every tunnel is marked not open.
        /// </summary>
        private void XnpClientConnectionEvent(object sender, XnpConnectionInfo info)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    XnpClientConnectionEvent(sender, info);
                });
                return;
            }
            
            // Cleanup tunnel if XNP Connection is closed
            if (!_xnpClientModel.XnpClient.IsConnected)
            {
                CloseTunnelPort();
                foreach (var tunnel in _tunnel)
                {
                    tunnel.Port.IsOpen = false;
                }
            }
            
            UpdatePortStatus();
        }
        
        /// <summary>
        /// Opens the port named in the combo text, then starts that tunnel's threads.
        /// </summary>
        private void ButtonOpenInternalPortClick(object sender, EventArgs e)
        {
            _tunnel[_currentPort].SerialPort.Open(comboBox_InternalPort.Text);
            StartReaderWriterThreads(_tunnel[_currentPort]);
            UpdatePortStatus();            
        }

        /// <summary>
        /// Reverse of opening: the threads stop before the port closes.
        /// </summary>
        private void ButtonCloseInternalPortClick(object sender, EventArgs e)
        {
            StopReaderWriterThreads(_tunnel[_currentPort]);
            _tunnel[_currentPort].SerialPort.Close();
            UpdatePortStatus();
        }

        /// <summary>
        /// Echo only has effect while a consumer exists; otherwise the box is forced back to
        /// unchecked. That re-enters this handler once, finds Checked already false, and stops.
        /// </summary>
        private void CheckBoxEchoOnCheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                if (_tunnel[_currentPort].SerialQueueConsumer != null)
                {
                    _tunnel[_currentPort].SerialQueueConsumer.EchoOn = (sender as CheckBox).Checked;
                }
                else
                {
                    (sender as CheckBox).Checked = false;
                }
            }
        }

        private void ComboBoxInternalPortSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePortStatus();
        }

        /// <summary>
        /// A device is taken only when the current XNP type is a Device; any other type shows the
        /// message.
        /// </summary>
        private void ButtonTunnelPortOpenClick(object sender, EventArgs e)
        {
            IXnpDeviceHandler device = null;
            if (_xnpClientModel.CurrentXnpType is Device)
            {
                device = (_xnpClientModel.CurrentXnpType as Device).DeviceHandler;
            }

            if (device != null)
            {
                OpenTunnelPort(device);
            }
            else
            {
                MessageBox.Show("Could not open tunnel port, no device selected.");
            }
        }

        private void ButtonTunnelPortCloseClick(object sender, EventArgs e)
        {
            CloseTunnelPort();
        }

        /// <summary>
        /// With the designer interval of 50 ms, this gives about 20 simulated events per second.
        /// </summary>
        private void CheckBoxSimulateEventsCheckedChanged(object sender, EventArgs e)
        {
            timer1.Enabled = checkBox_SimulateEvents.Checked;
        }

        /// <summary>
        /// Builds a DataOut as if the server sent it, for the selected tunnel, and passes it
        /// straight to the FiEvent handler. The timer ticks on the UI thread, so no marshalling
        /// happens.
        /// </summary>
        private void Timer1Tick(object sender, EventArgs e)
        {
            FiHeader head = new FiHeader(
                (TU8)SerialInterfaceId,
                FiMessageType.Request,
                (TU8)(byte)EventId.DataOut,
                0,
                0,
                RequestStatus.NoError,
                0);
            
            // Send a letter
            int letter = 'A' + (ushort)_testSequenceNumber % 26;
            // The % is applied before the +, so sequence 0 gives 'A', 25 gives 'Z', 26 gives 'A'
            // again, and 27 gives 'B'.
            byte output = (byte)letter;
            // A run of the same letter, ended by CR LF (13, 10).
            TBlob blob = new TBlob(new byte[] {output, output, output, output, output, output, output, output, output, output, output, output, output, output, output, output, output, output, output, output, output, output, output, output, output, output, output, 13, 10});
            TU16 sequenceNumber = _testSequenceNumber;
            // In an unchecked context, 65535 wraps to 0; the event uses the value before this
            // increment.
            _testSequenceNumber = (TU16)(ushort)((ushort)sequenceNumber + 1);
            DataOut_Event dataOut = new DataOut_Event(_currentPort, sequenceNumber, blob);
            
            TunnelDeviceFiEvent(this, head, dataOut);
        }

        private void ButtonReadQueueMaxClick(object sender, EventArgs e)
        {
            // Shows the highest queue length recorded since the last reset.
            textBox_QueueMax.Text = _tunnel[_currentPort].SerialQueue.MaxCount.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private void ButtonResetQueueMaxClick(object sender, EventArgs e)
        {
            // After a reset, the next Write raises MaxCount to the queue length at that moment.
            _tunnel[_currentPort].SerialQueue.MaxCount = 0;
            textBox_QueueMax.Text = _tunnel[_currentPort].SerialQueue.MaxCount.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
