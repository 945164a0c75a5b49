/*
 * Defines three serializable records for DMA memory allocations on the ARM9 side: statistics per
 * buffer size, statistics per allocation site, and a container holding arrays of both. Each class
 * has its own TypeId, returned by Type_Id. Each compares field by field in Equals and in the ==
 * operator. Each writes its fields to a BinaryWriter in a fixed order, and ParseBinaryStream reads
 * them back in that same order through Globals.UnPack. DmaAllocStatsDesc nests the other two, so
 * its stream is the size-stats array followed by the buffer-stats array. Parsing sets the Parsed
 * flag to Parsed on success, or to Error before the exception is rethrown.
 */
#pragma warning disable 1591

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{

    /// <summary> Statsistics about ARM9 DMA memory allocations with same size. </summary>
    [Data]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DmaAllocSizeStats : DeviceValueType
    {
        /// <summary>
        /// Each record class has a distinct id: 0x2F07 here, 0x2F08 and 0x2F09 for the two that
        /// follow. Type_Id returns this constant.
        /// </summary>
        public const ushort TypeId = 0x2F07; // 12039

        /// <summary>
        /// Gives every field a fresh empty TS32, so Equals and ToBinaryStream can call members on
        /// each field without meeting null.
        /// </summary>
        public DmaAllocSizeStats()
        {
            size = new TS32();
            total = new TS32();
            used = new TS32();
            free = new TS32();
            lockedFilled = new TS32();
            lockedEmpty = new TS32();
        }

        /// <summary>
        /// Stores the six references as given. None may be null, because Equals and ToBinaryStream
        /// call a method on every field.
        /// </summary>
        public DmaAllocSizeStats(TS32 size, TS32 total, TS32 used, TS32 free, TS32 lockedFilled, TS32 lockedEmpty)
        {
            this.size = size;
            this.total = total;
            this.used = used;
            this.free = free;
            this.lockedFilled = lockedFilled;
            this.lockedEmpty = lockedEmpty;
        }

        private TS32 size;
                ///<summary>Size (bytes) of this buffer list </summary>
        [System.ComponentModel.Description("Size (bytes) of this buffer list")]
        public TS32 Size
        {
            get { return size;  }
            set { size = value; }
        }

        private TS32 total;
                ///<summary>Total number of buffers in this size list. </summary>
        [System.ComponentModel.Description("Total number of buffers in this size list.")]
        public TS32 Total
        {
            get { return total;  }
            set { total = value; }
        }

        private TS32 used;
                ///<summary>Number of used buffers in this size list. </summary>
        [System.ComponentModel.Description("Number of used buffers in this size list.")]
        public TS32 Used
        {
            get { return used;  }
            set { used = value; }
        }

        private TS32 free;
                ///<summary>Number of free buffers in this size list. </summary>
        [System.ComponentModel.Description("Number of free buffers in this size list.")]
        public TS32 Free
        {
            get { return free;  }
            set { free = value; }
        }

        private TS32 lockedFilled;
                ///<summary>Number of locked and filled buffers in this size list. (Also included in Used) </summary>
        [System.ComponentModel.Description("Number of locked and filled buffers in this size list. (Also included in Used)")]
        public TS32 LockedFilled
        {
            get { return lockedFilled;  }
            set { lockedFilled = value; }
        }

        private TS32 lockedEmpty;
                ///<summary>Number of locked and empty buffers in this size list. (Also included in Used) </summary>
        [System.ComponentModel.Description("Number of locked and empty buffers in this size list. (Also included in Used)")]
        public TS32 LockedEmpty
        {
            get { return lockedEmpty;  }
            set { lockedEmpty = value; }
        }

         #region GetHashCode Method
        /// <summary>
        /// Every instance hashes to 0, so two objects that Equals reports as equal always share a
        /// hash code, whatever their fields hold.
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
            // A null argument is never equal. An object of any other runtime type, including a
            // subclass, goes to DeviceValueType's Equals instead of being compared field by field.
            if (obj == null)
                return false;
            else if (obj.GetType() != typeof(DmaAllocSizeStats))
                return base.Equals(obj);
            else
            {
                DmaAllocSizeStats temp;

                temp = (DmaAllocSizeStats)obj;
                // Fields are compared in declaration order, and the first mismatch returns false.
                // For example, two records that differ only in Free stop at that check and never
                // compare the locked counts.
                if (!this.size.Equals(temp.size))
                    return false;
                if (!this.total.Equals(temp.total))
                    return false;
                if (!this.used.Equals(temp.used))
                    return false;
                if (!this.free.Equals(temp.free))
                    return false;
                if (!this.lockedFilled.Equals(temp.lockedFilled))
                    return false;
                if (!this.lockedEmpty.Equals(temp.lockedEmpty))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Two nulls, or the same instance twice, return true at once. The casts to object in the
        /// following test check for null by reference instead of calling this operator again, which
        /// would recurse.
        /// </summary>
        public static bool operator ==(DmaAllocSizeStats a, DmaAllocSizeStats b)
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

        public static bool operator !=(DmaAllocSizeStats a, DmaAllocSizeStats b)
        {
            return !(a == b);
        }

        #endregion

        #region Stream

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // An exception from any field writer propagates unchanged, and the fields written
            // before it stay in the stream.
            try
            {
                // This write order is the wire layout (size, total, used, free, lockedFilled,
                // lockedEmpty) and must stay in step with ParseBinaryStream.
                size.ToBinaryStream(writer);
                total.ToBinaryStream(writer);
                used.ToBinaryStream(writer);
                free.ToBinaryStream(writer);
                lockedFilled.ToBinaryStream(writer);
                lockedEmpty.ToBinaryStream(writer);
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
                // Reads the six TS32 values in the order ToBinaryStream writes them, replacing the
                // field instances.
                Globals.UnPack(reader, out size);
                Globals.UnPack(reader, out total);
                Globals.UnPack(reader, out used);
                Globals.UnPack(reader, out free);
                Globals.UnPack(reader, out lockedFilled);
                Globals.UnPack(reader, out lockedEmpty);

                // Set only after all six reads succeed.
                this.Parsed = ParsedStatus.Parsed;
        	}
        	catch (System.Exception)
        	{
                // A failed read marks the record as Error before rethrowing. Fields read before
                // the failure keep their newly read values.
                this.Parsed = ParsedStatus.Error;
                throw;
        	}
        }
        #endregion
    }

    /// <summary> Statistics for a DMA memory buffer. </summary>
    [Data, System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DmaAllocBufferStats : DeviceValueType
    {
        public const ushort TypeId = 0x2F08; // 12040

        /// <summary>
        /// Every field gets an empty instance, including an empty TStringA for the file name, so
        /// comparisons and writes never meet null.
        /// </summary>
        public DmaAllocBufferStats()
        {
            size = new TS32();
            count = new TS32();
            line = new TS32();
            file = new TStringA();
        }

        /// <summary>
        /// All four arguments must be non-null, since Equals and ToBinaryStream call into each one.
        /// </summary>
        public DmaAllocBufferStats(TS32 size, TS32 count, TS32 line, TStringA file)
        {
            this.size = size;
            this.count = count;
            this.line = line;
            this.file = file;
        }

        private TS32 size;
                ///<summary>Size of this buffer (bytes) </summary>
        [System.ComponentModel.Description("Size of this buffer (bytes)")]
        public TS32 Size
        {
            get { return size;  }
            set { size = value; }
        }

        private TS32 count;
                ///<summary>Number of allocations done from this place (file and row) </summary>
        [System.ComponentModel.Description("Number of allocations done from this place (file and row)")]
        public TS32 Count
        {
            get { return count;  }
            set { count = value; }
        }

        private TS32 line;
                ///<summary>Line in file this buffer was allocated from.</summary>
        [System.ComponentModel.Description("Line in file this buffer was allocated from.")]
        public TS32 Line
        {
            get { return line;  }
            set { line = value; }
        }

        private TStringA file;
                ///<summary>Name of the file. Together with Line number points out the allocation place.</summary>
        [System.ComponentModel.Description("Name of the file. Together with Line number points out the allocation place.")]
        public TStringA File
        {
            get { return file;  }
            set { file = value; }
        }

         #region GetHashCode Method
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
            if (obj == null)
                return false;
            else if (obj.GetType() != typeof(DmaAllocBufferStats))
                return base.Equals(obj);
            else
            {
                DmaAllocBufferStats temp;

                temp = (DmaAllocBufferStats)obj;
                // An allocation site matches only when all four fields match. Two records with the
                // same file and line but different counts are unequal.
                if (!this.size.Equals(temp.size))
                    return false;
                if (!this.count.Equals(temp.count))
                    return false;
                if (!this.line.Equals(temp.line))
                    return false;
                if (!this.file.Equals(temp.file))
                    return false;

                return true;
            }
        }

        public static bool operator ==(DmaAllocBufferStats a, DmaAllocBufferStats b)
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

        public static bool operator !=(DmaAllocBufferStats a, DmaAllocBufferStats b)
        {
            return !(a == b);
        }

        #endregion

        #region Stream

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The layout is size, count, line, then the file string, and ParseBinaryStream
                // must read that same sequence.
                size.ToBinaryStream(writer);
                count.ToBinaryStream(writer);
                line.ToBinaryStream(writer);
                file.ToBinaryStream(writer);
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
                Globals.UnPack(reader, out size);
                // The this. prefix is required because the count parameter shadows the field.
                // Without it the parsed value would go into the parameter and the field would keep
                // its old value.
                Globals.UnPack(reader, out this.count);
                Globals.UnPack(reader, out line);
                Globals.UnPack(reader, out file);

                // Reached only when all four reads, including the string, succeed.
                this.Parsed = ParsedStatus.Parsed;
        	}
        	catch (System.Exception)
        	{
                // Any failure, such as a stream ending inside the file string, marks the record as
                // Error and rethrows.
                this.Parsed = ParsedStatus.Error;
                throw;
        	}
        }
        #endregion
    }

    /// <summary> Detailed information about DMA allocations on ARM9. </summary>
    [Data]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DmaAllocStatsDesc : DeviceValueType
    {
        public const ushort TypeId = 0x2F09; // 12041

        /// <summary>
        /// Leaves both arrays at their field initializers, so a default instance holds two empty
        /// TArrays.
        /// </summary>
        public DmaAllocStatsDesc()
        {
        }

        /// <summary>
        /// Replaces the initializer arrays with the given ones. A null argument would make Equals
        /// and ToBinaryStream fail on that field.
        /// </summary>
        public DmaAllocStatsDesc(TArray<DmaAllocSizeStats> sizeStats, TArray<DmaAllocBufferStats> bufferStats)
        {
            this.sizeStats = sizeStats;
            this.bufferStats = bufferStats;
        }

        /// <summary>
        /// Kept as a TArray for streaming and comparison. The SizeStats property converts to and
        /// from a plain array through TArray's explicit conversions.
        /// </summary>
        private TArray<DmaAllocSizeStats> sizeStats = new TArray<DmaAllocSizeStats>();
        [System.ComponentModel.Description(null)]
        public DmaAllocSizeStats[] SizeStats
        {
            get { return (DmaAllocSizeStats[])sizeStats; }
            set { sizeStats = (TArray<DmaAllocSizeStats>)value; }
        }

        /// <summary>
        /// Same arrangement as sizeStats: a TArray backing a plain-array property, starting empty.
        /// </summary>
        private TArray<DmaAllocBufferStats> bufferStats = new TArray<DmaAllocBufferStats>();
        [System.ComponentModel.Description(null)]
        public DmaAllocBufferStats[] BufferStats
        {
            get { return (DmaAllocBufferStats[])bufferStats; }
            set { bufferStats = (TArray<DmaAllocBufferStats>)value; }
        }

         #region GetHashCode Method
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
            if (obj == null)
                return false;
            else if (obj.GetType() != typeof(DmaAllocStatsDesc))
                return base.Equals(obj);
            else
            {
                DmaAllocStatsDesc temp;

                temp = (DmaAllocStatsDesc)obj;
                // Each list is compared through TArray's own Equals, size statistics first, and
                // buffer statistics only if those match.
                if (!this.sizeStats.Equals(temp.sizeStats))
                    return false;
                if (!this.bufferStats.Equals(temp.bufferStats))
                    return false;

                return true;
            }
        }

        public static bool operator ==(DmaAllocStatsDesc a, DmaAllocStatsDesc b)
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

        public static bool operator !=(DmaAllocStatsDesc a, DmaAllocStatsDesc b)
        {
            return !(a == b);
        }

        #endregion

        #region Stream

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The layout is the whole size-stats array followed by the whole buffer-stats
                // array.
                sizeStats.ToBinaryStream(writer);
                bufferStats.ToBinaryStream(writer);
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
                // The size-stats array must be consumed completely before the buffer-stats array
                // begins, matching ToBinaryStream.
                Globals.UnPack(reader, out sizeStats);
                Globals.UnPack(reader, out bufferStats);

                this.Parsed = ParsedStatus.Parsed;
        	}
        	catch (System.Exception)
        	{
                // If either array fails to read, the record is marked Error and the exception is
                // rethrown.
                this.Parsed = ParsedStatus.Error;
                throw;
        	}
        }
        #endregion
    }
}
#pragma warning restore 1591
