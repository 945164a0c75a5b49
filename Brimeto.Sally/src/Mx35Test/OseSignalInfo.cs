/*
 * Reports one OSE signal buffer as a serializable record with TypeId 0x2F0B: a status enum
 * describing a possible problem, the signal number, the allocated size and the buffer address. The
 * enum comes first in the layout, written with CalrivoSerializeRoot.WriteEnum and read with
 * ReadEnum before the three wrapper values. Equals compares all four fields, the == operator
 * handles nulls before delegating to Equals, and parsing sets Parsed to Parsed or Error.
 */
#pragma warning disable 1591

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35Test
{

    /// <summary> Information about OSE signal memory. </summary>
    [Data]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class OseSignalInfo : DeviceValueType
    {
        public const ushort TypeId = 0x2F0B; // 12043

        public OseSignalInfo()
        {
            // default(OseSignalStatus) is the enum's zero value, whichever member that is. The
            // three wrapper fields get empty instances.
            status = default(OseSignalStatus);
            number = new TU32();
            size = new TS32();
            address = new TU32();
        }

        /// <summary>
        /// The number, size and address must be non-null, because Equals and ToBinaryStream call
        /// into them.
        /// </summary>
        public OseSignalInfo(OseSignalStatus status, TU32 number, TS32 size, TU32 address)
        {
            this.status = status;
            this.number = number;
            this.size = size;
            this.address = address;
        }

        private OseSignalStatus status;
                ///<summary>Description of possible problem with signal buffer. </summary>
        [System.ComponentModel.Description("Description of possible problem with signal buffer.")]
        public OseSignalStatus Status
        {
            get { return status;  }
            set { status = value; }
        }

        private TU32 number;
                ///<summary>Signal number. </summary>
        [System.ComponentModel.Description("Signal number.")]
        public TU32 Number
        {
            get { return number;  }
            set { number = value; }
        }

        private TS32 size;
                ///<summary>Size (bytes) of allocated size. </summary>
        [System.ComponentModel.Description("Size (bytes) of allocated size.")]
        public TS32 Size
        {
            get { return size;  }
            set { size = value; }
        }

        private TU32 address;
                ///<summary>Address to signal buffer. </summary>
        [System.ComponentModel.Description("Address to signal buffer.")]
        public TU32 Address
        {
            get { return address;  }
            set { address = value; }
        }

         #region GetHashCode Method
        /// <summary>
        /// A constant 0, so records equal by field always share a hash code.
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
            // Null is never equal. Other runtime types, subclasses included, fall back to
            // DeviceValueType's Equals.
            if (obj == null)
                return false;
            else if (obj.GetType() != typeof(OseSignalInfo))
                return base.Equals(obj);
            else
            {
                OseSignalInfo temp;

                temp = (OseSignalInfo)obj;
                // The status is compared first, so two buffers at the same address with different
                // problem statuses are unequal.
                if (!this.status.Equals(temp.status))
                    return false;
                if (!this.number.Equals(temp.number))
                    return false;
                if (!this.size.Equals(temp.size))
                    return false;
                if (!this.address.Equals(temp.address))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Reference equality settles both-null and same-instance. The object casts avoid calling
        /// this operator again.
        /// </summary>
        public static bool operator ==(OseSignalInfo a, OseSignalInfo b)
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

        public static bool operator !=(OseSignalInfo a, OseSignalInfo b)
        {
            return !(a == b);
        }

        #endregion

        #region Stream

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The status enum leads the layout, so ParseBinaryStream must read it before
                // number, size and address.
                CalrivoSerializeRoot.WriteEnum<OseSignalStatus>(status, writer);
                number.ToBinaryStream(writer);
                size.ToBinaryStream(writer);
                address.ToBinaryStream(writer);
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
                // Read first, matching the write order, and cast back from ReadEnum's result.
                status = (OseSignalStatus)CalrivoSerializeRoot.ReadEnum<OseSignalStatus>(reader);
                Globals.UnPack(reader, out number);
                Globals.UnPack(reader, out size);
                Globals.UnPack(reader, out address);

                // Set only when the enum and all three values have been read.
                this.Parsed = ParsedStatus.Parsed;
        	}
        	catch (System.Exception)
        	{
                // Any failure marks the record as Error and rethrows. A status read before the
                // failure stays stored.
                this.Parsed = ParsedStatus.Error;
                throw;
        	}
        }
        #endregion
    }
}
#pragma warning restore 1591
