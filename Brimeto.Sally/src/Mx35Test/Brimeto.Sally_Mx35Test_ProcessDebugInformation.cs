/*
 * Holds debug details for one process: its id, priority, queued signal count, owned buffer count
 * and a free-text info string. Equality compares all five fields. ToBinaryStream writes pid, prio,
 * inQueue, owned, info, and ParseBinaryStream reads them back in that order. Since inQueue and
 * owned are the same field type and sit next to each other, swapping them in only one method would
 * go unnoticed in the types and silently exchange the two counts.
 */
using System;
using Brimeto.Types;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;


using Brimeto.Sally.Mx35Test;
namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Process debug information
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Data]
    public class ProcessDebugInformation : DeviceValueType
    {
        /// <summary>
        /// Fixed identifier that Type_Id reports for every ProcessDebugInformation.
        /// </summary>
        public const UInt16 TypeId = 12806;
        
        TU32 pid;
        TU32 prio;
        TU32 inQueue;
        TU32 owned;
        TStringA info;
        
        /// <summary>
        /// Gives each field a new default object, so Equals and the serializers never call through
        /// a null field on a default-built instance.
        /// </summary>
        public ProcessDebugInformation()
        {
            this.pid = new TU32();
            this.prio = new TU32();
            this.inQueue = new TU32();
            this.owned = new TU32();
            this.info = new TStringA();
        }

        /// <summary>
        /// Stores the arguments as given; no null or range checks are made.
        /// </summary>
        public ProcessDebugInformation(TU32 pid, TU32 prio, TU32 inQueue, TU32 owned, TStringA info)
        {
            this.pid = pid;
            this.prio = prio;
            this.inQueue = inQueue;
            this.owned = owned;
            this.info = info;
        }

        /// <summary>
        /// Process Id code
        /// </summary>
        [Description("Process Id code")]
        public TU32 Pid
        {
          get { return pid; }
          set { this.pid = value; }
        }   
        
        /// <summary>
        /// Priority of process. Lower number higher priority.
        /// </summary>
        [Description("Priority of process. Lower number higher priority.")]
        public TU32 Prio
        {
          get { return prio; }
          set { this.prio = value; }
        }   
        
        /// <summary>
        /// Number of signals in process queue. Signals sent to process but not yet received by the process.
        /// </summary>
        [Description("Number of signals in process queue. Signals sent to process but not yet received by the process.")]
        public TU32 InQueue
        {
          get { return inQueue; }
          set { this.inQueue = value; }
        }   
        
        /// <summary>
        /// Number of signal buffers owned by process. Buffers allocated by process but not yet sent and buffers received but not yet deleted.
        /// </summary>
        [Description("Number of signal buffers owned by process. Buffers allocated by process but not yet sent and buffers received but not yet deleted.")]
        public TU32 Owned
        {
          get { return owned; }
          set { this.owned = value; }
        }   
        
        /// <summary>
        /// A string with extra information about the process, name for example.
        /// </summary>
        [Description("A string with extra information about the process, name for example.")]
        public TStringA Info
        {
          get { return info; }
          set { this.info = value; }
        }   
        
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        #region Memberfunctions

        
        /// <summary>
        /// Returns 0 for every instance, so any two equal entries share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares field by field only when obj is exactly this type; a derived type is passed to
        /// base.Equals. Checks run pid, prio, inQueue, owned, info and stop at the first
        /// difference. Two entries with the same pid but a different info string pass four checks
        /// and fail the last.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else
            {
                if (obj.GetType() == typeof(ProcessDebugInformation))
                {
                    ProcessDebugInformation data = (ProcessDebugInformation)obj;
                    if (!pid.Equals(data.pid))
                        return false;
                    if (!prio.Equals(data.prio))
                        return false;
                    if (!inQueue.Equals(data.inQueue))
                        return false;
                    if (!owned.Equals(data.owned))
                        return false;
                    if (!info.Equals(data.info))
                        return false;
                    return true;
                }
                else
                {
                    return base.Equals(obj);
                }
            }
        }


		/// <summary>
		/// The casts to System.Object keep the null tests from calling this operator again. Both
		/// null gives true, and one null gives false.
		/// </summary>
		public static bool operator ==(ProcessDebugInformation a, ProcessDebugInformation b)
		{
			if ((System.Object)a == null || (System.Object)b == null)
			{
				return (System.Object)a == (System.Object)b;
			}
			return a.Equals(b);
		}

		public static bool operator !=(ProcessDebugInformation a, ProcessDebugInformation b)
		{
			return !(a == b);
		}
        
      /// <summary>
      /// Writes the five fields in the order ParseBinaryStream reads them. An exception is rethrown
      /// unchanged after any earlier fields are already in the writer.
      /// </summary>
      public override void ToBinaryStream(BinaryWriter writer)
      {
        try
        {
           pid.ToBinaryStream(writer);  
           prio.ToBinaryStream(writer);  
           inQueue.ToBinaryStream(writer);  
           owned.ToBinaryStream(writer);  
           info.ToBinaryStream(writer);  
        }
        catch (System.Exception)
        {
          throw;
        }
      }

      /// <summary>
      /// Reads pid, prio, inQueue, owned, info in their written order, then marks the object
      /// Parsed. On failure it sets ParseError and rethrows, and the fields read before the error
      /// keep their new values.
      /// </summary>
      public override void ParseBinaryStream(BinaryReader reader, int count)
      {
        try
        {
        Globals.UnPack(reader, out pid);
        Globals.UnPack(reader, out prio);
        Globals.UnPack(reader, out inQueue);
        Globals.UnPack(reader, out owned);
        Globals.UnPack(reader, out info);
          Parsed = ParsedStatus.Parsed;
        }
        catch (System.Exception)
        {
          Parsed = ParsedStatus.ParseError;
          throw;
        }
      }
     
		#endregion
	}
}
