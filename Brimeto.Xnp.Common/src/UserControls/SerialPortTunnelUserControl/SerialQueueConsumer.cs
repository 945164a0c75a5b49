/*
 * Drains a byte queue and passes the bytes on in blocks of at most 16384 bytes. When echo is on,
 * each block is first echoed back out the local serial port, and then DataReceived is raised with
 * it. DoWork reads everything the queue returns, splits it into blocks and reads again, stopping
 * when a read yields nothing. The queue and the serial port both come in through the base class
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Xnp.Common.UserControls.SerialPortTunnelUserControl
{
    public class SerialQueueConsumerDataReceivedEventArgs : EventArgs
    {
        public byte[] ReceivedData { get; set; }

        public SerialQueueConsumerDataReceivedEventArgs(byte[] receivedData)
        {
            this.ReceivedData = receivedData;
        }
    }

    public class SerialQueueConsumer : SerialQueueProducerConsumerBase
    {
        /// <summary>
        /// Off by default. DoWork reads it once per block, so a change takes effect from the next
        /// block.
        /// </summary>
        private bool _echoOn = false;

        public bool EchoOn
        {
            get { return _echoOn; }
            set { _echoOn = value; }
        }

        public event EventHandler<SerialQueueConsumerDataReceivedEventArgs> DataReceived;

        public SerialQueueConsumer(LocalSerialPort serialPort, SerialQueue serialQueue)
            : base(serialPort, serialQueue)
        {
        }

        protected override void DoWork()
        {
            while (true)
            {
                List<byte> localData = _queue.Read().ToList();
                int dataCount = localData.Count;

                // An empty read ends this DoWork call rather than waiting for more data.
                if (dataCount <= 0)
                {
                    break;
                }

                int i = 0;

                while (i < dataCount)
                {
                    // For 40000 queued bytes the blocks are 16384, 16384 and 7232. The last one is
                    // shortened here so GetRange stays inside the list.
                    int amountToSend = 16384;
                    if (i + amountToSend > dataCount)
                    {
                        amountToSend = dataCount - i;
                    }

                    // echo data to serial port if on
                    byte[] dataToSend = localData.GetRange(i, amountToSend).ToArray();
                    // The echo is written before any subscriber sees the block.
                    if (_echoOn)
                    {
                        EchoReceivedDataToSerialPort(dataToSend);
                    }

                    // then send to DataReceived event handler
                    if (DataReceived != null)
                    {
                        DataReceived(this, new SerialQueueConsumerDataReceivedEventArgs(dataToSend));
                    }

                    i += amountToSend;
                }
            }
        }

        private void EchoReceivedDataToSerialPort(IEnumerable<byte> dataOut)
        {
            // replace CR with CR/LF in output buffer
            SerialPort.Write(this.ReplaceCrWithCrLf(dataOut));
        }

        /// <summary>
        /// Copies every byte and inserts LF (0x0a) after each CR (0x0d), so the output grows by one
        /// byte per CR. A 3-byte block holding one CR comes out as 4 bytes.
        /// </summary>
        private byte[] ReplaceCrWithCrLf(IEnumerable<byte> data)
        {
            // replace CR with CR/LF in output buffer
            List<byte> newData = new List<byte>();
            foreach (byte d in data)
            {
                newData.Add(d);
                if (d == 0x0d)
                {
                    newData.Add(0x0a);
                }
            }

            return newData.ToArray();
        }
    }
}
