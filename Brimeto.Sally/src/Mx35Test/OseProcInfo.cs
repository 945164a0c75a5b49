/*
 * Describes one process of the ARM9 OSE kernel, with its id, priority, signal counts, status, name
 * and stopped flag, as a serializable record with TypeId 0x2F0A. Most fields are wrapper types,
 * written with their own ToBinaryStream and read with Globals.UnPack. The OseProcessStatus enum is
 * the exception: it goes through CalrivoSerializeRoot.WriteEnum and ReadEnum at the fifth
 * position. Write and read orders match field for field, Equals compares all seven fields, and
 * parsing records its outcome in Parsed.
 */
#pragma warning disable 1591

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{

    /// <summary> Informatino about the processes in ARM9 OSE kernel. </summary>
    [Data]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class OseProcInfo : DeviceValueType
    {
        public const ushort TypeId = 0x2F0A; // 12042

        /// <summary>
        /// Status starts as Running; the other six fields get fresh empty instances, so no field is
        /// null.
        /// </summary>
        public OseProcInfo()
        {
            pid = new TU32();
            prio = new TU32();
            queue = new TS32();
            owned = new TS32();
            status = OseProcessStatus.Running;
            name = new TStringA();
            stopped = new TBool();
        }

        /// <summary>
        /// Every wrapper argument must be non-null, since Equals and ToBinaryStream call into each
        /// one. Status is an enum value and cannot be null.
        /// </summary>
        public OseProcInfo(TU32 pid, TU32 prio, TS32 queue, TS32 owned, OseProcessStatus status, TStringA name, TBool stopped)
        {
            this.pid = pid;
            this.prio = prio;
            this.queue = queue;
            this.owned = owned;
            this.status = status;
            this.name = name;
            this.stopped = stopped;
        }

        private TU32 pid;
                ///<summary>Process id. </summary>
        [System.ComponentModel.Description("Process id.")]
        public TU32 Pid
        {
            get { return pid;  }
            set { pid = value; }
        }

        private TU32 prio;
                ///<summary>Priority of process. </summary>
        [System.ComponentModel.Description("Priority of process.")]
        public TU32 Prio
        {
            get { return prio;  }
            set { prio = value; }
        }

        private TS32 queue;
                ///<summary>Signals in the queue the process not yet receive. </summary>
        [System.ComponentModel.Description("Signals in the queue the process not yet receive.")]
        public TS32 Queue
        {
            get { return queue;  }
            set { queue = value; }
        }

        private TS32 owned;
                ///<summary>Total number of signals owned by process. Including both queued and signals received but not yet deleted. </summary>
        [System.ComponentModel.Description("Total number of signals owned by process. Including both queued and signals received but not yet deleted.")]
        public TS32 Owned
        {
            get { return owned;  }
            set { owned = value; }
        }

        /// <summary>
        /// A plain enum rather than a wrapper type, so it cannot be null and is streamed with the
        /// enum helpers instead of ToBinaryStream.
        /// </summary>
        private OseProcessStatus status;
                ///<summary>Process status. </summary>
        [System.ComponentModel.Description("Process status.")]
        public OseProcessStatus Status
        {
            get { return status;  }
            set { status = value; }
        }

        private TStringA name;
                ///<summary>Name of process. </summary>
        [System.ComponentModel.Description("Name of process.")]
        public TStringA Name
        {
            get { return name;  }
            set { name = value; }
        }

        private TBool stopped;
                ///<summary>True if the process is stopped. If Stopped the status field describs what the process was doing when stopped. </summary>
        [System.ComponentModel.Description("True if the process is stopped. If Stopped the status field describs what the process was doing when stopped.")]
        public TBool Stopped
        {
            get { return stopped;  }
            set { stopped = value; }
        }

         #region GetHashCode Method
        /// <summary>
        /// Every instance hashes to 0, so equal records always share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        #endregion

        #region Compare

        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Overridde Equals operator. Will perform a check of all variables, instead of just ref.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Null is never equal. Other runtime types, subclasses included, go to
            // DeviceValueType's Equals.
            if (obj == null)
                return false;
            else if (obj.GetType() != typeof(OseProcInfo))
                return base.Equals(obj);
            else
            {
                OseProcInfo temp;

                temp = (OseProcInfo)obj;
                if (!this.pid.Equals(temp.pid))
                    return false;
                if (!this.prio.Equals(temp.prio))
                    return false;
                if (!this.queue.Equals(temp.queue))
                    return false;
                if (!this.owned.Equals(temp.owned))
                    return false;
                // The status is boxed and compared by enum value. Two processes that differ only
                // in Running versus another status are unequal here.
                if (!this.status.Equals(temp.status))
                    return false;
                if (!this.name.Equals(temp.name))
                    return false;
                if (!this.stopped.Equals(temp.stopped))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Two nulls, or the same instance twice, are equal. The object casts below keep the null
        /// test from calling this operator again.
        /// </summary>
        public static bool operator ==(OseProcInfo a, OseProcInfo b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }

        public static bool operator !=(OseProcInfo a, OseProcInfo b)
        {
            return !(a == b);
        }

        #endregion

        #region Stream

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                pid.ToBinaryStream(writer);
                prio.ToBinaryStream(writer);
                queue.ToBinaryStream(writer);
                owned.ToBinaryStream(writer);
                // The enum sits between owned and name in the layout, and ParseBinaryStream reads
                // it at the same position with ReadEnum.
                CalrivoSerializeRoot.WriteEnum<OseProcessStatus>(status, writer);
                name.ToBinaryStream(writer);
                stopped.ToBinaryStream(writer);
                return;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try {
                Globals.UnPack(reader, out pid);
                Globals.UnPack(reader, out prio);
                Globals.UnPack(reader, out queue);
                Globals.UnPack(reader, out owned);
                // ReadEnum's result is cast back to OseProcessStatus before it is stored. Reading
                // it out of turn would shift every later field.
                status = (OseProcessStatus)CalrivoSerializeRoot.ReadEnum<OseProcessStatus>(reader);
                Globals.UnPack(reader, out name);
                Globals.UnPack(reader, out stopped);

                // Reached only after all seven fields, including the name string and stopped flag,
                // are read.
                this.Parsed = ParsedStatus.Parsed;
        	}
        	catch (System.Exception)
        	{
                // A failure marks the record as Error and rethrows. Fields read earlier keep their
                // new values.
                this.Parsed = ParsedStatus.Error;
                throw;
        	}
        }
        #endregion
    }
}
#pragma warning restore 1591
