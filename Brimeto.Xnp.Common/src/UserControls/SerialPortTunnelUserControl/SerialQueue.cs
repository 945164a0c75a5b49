/*
 * A FIFO of byte chunks passed between a producer and a consumer thread, locked on the instance.
 * Write drops empty chunks, records the highest length reached in MaxCount, and wakes the attached
 * consumer. Read never blocks and returns an empty array when nothing is waiting.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Xnp.Common.UserControls.SerialPortTunnelUserControl
{
    public class SerialQueue
    {
        SerialQueueProducerConsumerBase _consumer;
        public SerialQueueProducerConsumerBase Consumer
        {
            get
            {
                return _consumer;
            }
            set
            {
                _consumer = value;
            }
        }
        
        /// <summary>
        /// High-water mark of the queue length. For example, if MaxCount is 2 and an enqueue brings
        /// the length from 3 to 4, it becomes 4.
        /// </summary>
        public int MaxCount {get;set;}

        private readonly Queue<byte[]> _queue = new Queue<byte[]>();

        public SerialQueue()
        {
            _consumer = null;
        }

        /// <summary>
        /// Non-Blocking read, returns empty array if nothing in queue
        /// </summary>
        /// <returns></returns>
        public byte[] Read()
        {
            // An empty array rather than null tells the caller that nothing was queued.
            byte[] data = new byte[0];

            lock (this)
            {
                if (_queue.Count > 0)
                {
                    data = _queue.Dequeue();
                }
            }
            
            return data;
        }

        /// <summary>
        /// Blocking call to put data in the queue
        /// </summary>
        /// <param name="data"></param>
        public void Write(Byte[] data)
        {
            // A zero-length chunk is neither queued nor allowed to wake the consumer.
            if (data.Length <= 0)
            {
                return;
            }
            
            lock (this)
            {
                _queue.Enqueue(data);
                MaxCount = Math.Max(MaxCount, _queue.Count);
            }

            // The wake is signalled after the lock is released. If no consumer has been attached
            // yet, the data waits in the queue.
            if (_consumer != null)
            {
                _consumer.WakeUp();
            }
        }
    }
}
