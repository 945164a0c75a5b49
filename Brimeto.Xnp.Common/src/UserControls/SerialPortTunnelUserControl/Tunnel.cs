/*
 * Bundles one tunnel's parts: the TunnelPort state, the local serial port built for it, and a
 * queue created here. The producer, the consumer and their threads are assigned from outside
 * through the properties. The serial port's DataReceived event only wakes the producer, if one is
 * assigned, so the actual reading happens in the producer and not in the event handler.
 */
using System.Threading;
using Brimeto.Types;

namespace Brimeto.Xnp.Common.UserControls.SerialPortTunnelUserControl
{
    public class Tunnel
    {
        /// <summary>
        /// 16384 bytes; announced to the device on Open.
        /// </summary>
        public const ushort MaxDataTransferSize = 16*1024;

        private readonly LogDelegate _log;
        private readonly TunnelPort _port;
        private readonly LocalSerialPort _serialPort;
        private SerialQueueProducer _serialQueueProducer;

        public TunnelPort Port { get { return _port; } }
        public LocalSerialPort SerialPort { get { return _serialPort; } }

        public SerialQueue SerialQueue { get; set; }
        public SerialQueueConsumer SerialQueueConsumer { get; set; }
        public Thread ConsumerThread { get; set; }
        public SerialQueueProducer SerialQueueProducer 
        { 
            get { return _serialQueueProducer; }
            set { _serialQueueProducer = value; }
        }
        public Thread ProducerThread { get; set; }

        public Tunnel(TU8 portNumber, LogDelegate log)
        {
            _log = log;

            _port = new TunnelPort(portNumber);
            SerialQueue = new SerialQueue();
            _serialPort = new LocalSerialPort(_port, _log);

            _serialPort.DataReceived += SerialPortDataReceived;
        }

        private void SerialPortDataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            if (_serialQueueProducer != null)
            {
                _serialQueueProducer.WakeUp();
            }
        }
    }
}
