/*
 * Moves whatever bytes the local serial port has waiting into the shared queue, with one read per
 * DoWork call. When nothing is waiting, the call does nothing.
 */
namespace Brimeto.Xnp.Common.UserControls.SerialPortTunnelUserControl
{
    public class SerialQueueProducer : SerialQueueProducerConsumerBase
    {
        public SerialQueueProducer(LocalSerialPort serialPort, SerialQueue serialQueue)
            : base(serialPort, serialQueue)
        {
        }

        protected override void DoWork()
        {
            if (SerialPort.BytesToRead > 0)
            {
                byte[] localData = new byte[SerialPort.BytesToRead];

                SerialPort.Read(localData);
                _queue.Write(localData);
            }
        }
    }
}
