/*
 * Holds a snapshot of ARM9 heap usage, made of seven TS32 totals and counters plus an array of
 * HeapBufferStatsDesc records, and serializes it as one record with TypeId 0x2F06. ToBinaryStream
 * writes the seven scalars and then the array. ParseBinaryStream reads them back in the same order
 * through Globals.UnPack, so the two methods must change together. Equals and the == operator
 * compare every field, including the array. Parsing sets the Parsed flag to Parsed on success, or
 * to Error before rethrowing.
 */
#pragma warning disable 1591

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{

    /// <summary> A structure of currently used ARM9 memory used amount. </summary>
    [Data]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class HeapStatsDesc : DeviceValueType
    {
        public const ushort TypeId = 0x2F06; // 12038

        /// <summary>
        /// Creates empty counters but does not touch bufferStats, which keeps its field
        /// initializer, an empty TArray.
        /// </summary>
        public HeapStatsDesc()
        {
            totalRequested = new TS32();
            totalUsed = new TS32();
            totalUsedHigh = new TS32();
            totalFree = new TS32();
            largestFree = new TS32();
            numberPrivate = new TS32();
            numberShared = new TS32();
        }

        /// <summary>
        /// Takes the array as a TArray, while the BufferStats property exposes a plain array. All
        /// eight arguments must be non-null for Equals and ToBinaryStream to work.
        /// </summary>
        public HeapStatsDesc(TS32 totalRequested, TS32 totalUsed, TS32 totalUsedHigh, TS32 totalFree, TS32 largestFree, TS32 numberPrivate, TS32 numberShared, TArray<HeapBufferStatsDesc> bufferStats)
        {
            this.totalRequested = totalRequested;
            this.totalUsed = totalUsed;
            this.totalUsedHigh = totalUsedHigh;
            this.totalFree = totalFree;
            this.largestFree = largestFree;
            this.numberPrivate = numberPrivate;
            this.numberShared = numberShared;
            this.bufferStats = bufferStats;
        }

        private TS32 totalRequested;
                ///<summary>Total amount of requested memory (bytes) </summary>
        [System.ComponentModel.Description("Total amount of requested memory (bytes)")]
        public TS32 TotalRequested
        {
            get { return totalRequested;  }
            set { totalRequested = value; }
        }

        private TS32 totalUsed;
                ///<summary>Total amount of actually used memory (bytes) </summary>
        [System.ComponentModel.Description("Total amount of actually used memory (bytes)")]
        public TS32 TotalUsed
        {
            get { return totalUsed;  }
            set { totalUsed = value; }
        }

        private TS32 totalUsedHigh;
                ///<summary>High water mark of TotalUsed counter </summary>
        [System.ComponentModel.Description("High water mark of TotalUsed counter")]
        public TS32 TotalUsedHigh
        {
            get { return totalUsedHigh;  }
            set { totalUsedHigh = value; }
        }

        private TS32 totalFree;
                ///<summary>Total amount of free memory (bytes) </summary>
        [System.ComponentModel.Description("Total amount of free memory (bytes)")]
        public TS32 TotalFree
        {
            get { return totalFree;  }
            set { totalFree = value; }
        }

        private TS32 largestFree;
                ///<summary>Size of largest free buffer (bytes) </summary>
        [System.ComponentModel.Description("Size of largest free buffer (bytes)")]
        public TS32 LargestFree
        {
            get { return largestFree;  }
            set { largestFree = value; }
        }

        private TS32 numberPrivate;
                ///<summary>Number of private buffers </summary>
        [System.ComponentModel.Description("Number of private buffers")]
        public TS32 NumberPrivate
        {
            get { return numberPrivate;  }
            set { numberPrivate = value; }
        }

        private TS32 numberShared;
                ///<summary>Number of shared buffers </summary>
        [System.ComponentModel.Description("Number of shared buffers")]
        public TS32 NumberShared
        {
            get { return numberShared;  }
            set { numberShared = value; }
        }

        /// <summary>
        /// Initialized here because the parameterless constructor never assigns it. The property
        /// converts between TArray and a plain array with explicit casts.
        /// </summary>
        private TArray<HeapBufferStatsDesc> bufferStats = new TArray<HeapBufferStatsDesc>();
                ///<summary>List with statistics for every buffer size </summary>
        [System.ComponentModel.Description("List with statistics for every buffer size")]
        public HeapBufferStatsDesc[] BufferStats
        {
            get { return (HeapBufferStatsDesc[])bufferStats; }
            set { bufferStats = (TArray<HeapBufferStatsDesc>)value; }
        }

         #region GetHashCode Method
        /// <summary>
        /// Every instance hashes to 0, so instances equal by field always share a hash code.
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
            // Null is never equal. Any other runtime type, subclasses included, is passed to
            // DeviceValueType's Equals.
            if (obj == null)
                return false;
            else if (obj.GetType() != typeof(HeapStatsDesc))
                return base.Equals(obj);
            else
            {
                HeapStatsDesc temp;

                temp = (HeapStatsDesc)obj;
                // The scalar fields are checked first, in declaration order. The array comparison
                // runs last, and only if all seven counters match.
                if (!this.totalRequested.Equals(temp.totalRequested))
                    return false;
                if (!this.totalUsed.Equals(temp.totalUsed))
                    return false;
                if (!this.totalUsedHigh.Equals(temp.totalUsedHigh))
                    return false;
                if (!this.totalFree.Equals(temp.totalFree))
                    return false;
                if (!this.largestFree.Equals(temp.largestFree))
                    return false;
                if (!this.numberPrivate.Equals(temp.numberPrivate))
                    return false;
                if (!this.numberShared.Equals(temp.numberShared))
                    return false;
                if (!this.bufferStats.Equals(temp.bufferStats))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Reference equality covers both-null and same-instance. The object casts below check for
        /// null without calling this operator again.
        /// </summary>
        public static bool operator ==(HeapStatsDesc a, HeapStatsDesc b)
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

        public static bool operator !=(HeapStatsDesc a, HeapStatsDesc b)
        {
            return !(a == b);
        }

        #endregion

        #region Stream

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Seven scalars, then the array. For example, a snapshot with three buffer-size
                // entries writes seven TS32 values followed by the three-element array, and
                // ParseBinaryStream expects exactly that sequence.
                totalRequested.ToBinaryStream(writer);
                totalUsed.ToBinaryStream(writer);
                totalUsedHigh.ToBinaryStream(writer);
                totalFree.ToBinaryStream(writer);
                largestFree.ToBinaryStream(writer);
                numberPrivate.ToBinaryStream(writer);
                numberShared.ToBinaryStream(writer);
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
                Globals.UnPack(reader, out totalRequested);
                Globals.UnPack(reader, out totalUsed);
                Globals.UnPack(reader, out totalUsedHigh);
                Globals.UnPack(reader, out totalFree);
                Globals.UnPack(reader, out largestFree);
                Globals.UnPack(reader, out numberPrivate);
                Globals.UnPack(reader, out numberShared);
                // The array is read last, so a stream cut off inside it leaves all seven counters
                // already updated when Error is set.
                Globals.UnPack(reader, out bufferStats);

                // Set only when every scalar and the array have been read.
                this.Parsed = ParsedStatus.Parsed;
        	}
        	catch (System.Exception)
        	{
                // Any read failure marks the record as Error and rethrows to the caller.
                this.Parsed = ParsedStatus.Error;
                throw;
        	}
        }
        #endregion
    }
}
#pragma warning restore 1591
