/*
 * Base for a worker thread that sleeps on two AutoResetEvents. ThreadRun waits on both with no
 * timeout, leaves the loop when ThreadStop signals quit, and calls the subclass's DoWork each time
 * WakeUp signals work. Subclasses share the serial port and queue handed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Brimeto.Xnp.Common.UserControls.SerialPortTunnelUserControl
{
    public abstract class SerialQueueProducerConsumerBase
    {
        /// <summary>
        /// Same value as Timeout.Infinite.
        /// </summary>
        const int InfiniteTimeout = -1;

        protected LocalSerialPort _serialPort;
        public LocalSerialPort SerialPort
        {
            get
            {
                return _serialPort;
            }
            set
            {
                _serialPort = value;
            }
        }

        protected SerialQueue _queue;
        private readonly List<AutoResetEvent> _events;
        private readonly AutoResetEvent _doQuit;
        private readonly AutoResetEvent _doWork;
        
        protected SerialQueueProducerConsumerBase(LocalSerialPort serialPort, SerialQueue serialQueue)
        {
            _serialPort = serialPort;
            _queue = serialQueue;

            _events = new List<AutoResetEvent>();
            _doQuit = new AutoResetEvent(false);
            _doWork = new AutoResetEvent(false);
            
            // The quit event gets the lowest index
            _events.Add(_doQuit);
            _events.Add(_doWork);
        }
        
        public void ThreadRun()
        {
            Console.WriteLine(this + " Start");
            while (true)
            {
                int index = WaitHandle.WaitAny(_events.ToArray(), InfiniteTimeout);
                
                if (index == _events.IndexOf(_doQuit))
                {
                    Console.WriteLine(this + " Quitting...");
                    break;
                }
                
                // Because the event is auto-reset, several WakeUp calls made before the thread
                // wakes give only one DoWork call, so DoWork must handle everything waiting, not
                // just one item.
                if (index == _events.IndexOf(_doWork))
                {
                    DoWork();
                }
            }

            Console.WriteLine(this + " Exit");
        }
        
        public void ThreadStop()
        {
            // The signal stays set until the thread waits, so stopping before ThreadRun starts
            // still makes it exit at its first wait.
            _doQuit.Set();
        }
        
        public void WakeUp()
        {
            _doWork.Set();
        }
        
        protected abstract void DoWork();
    }
}
