/*
 * Holds an address word and a data word as two TU32 values, and moves them to and from a binary
 * stream for the device value framework. ToBinaryStream writes address then data, and
 * ParseBinaryStream reads them back in the same order, setting Parsed to Success, or to Failure
 * before it rethrows. Equals compares both fields, and the == and != operators use it once the
 * null cases are settled.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand an instance so Address and Data can be
    /// edited as child entries.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Data]
    public class AdrData : DeviceValueType
    {
        /// <summary>
        /// Returned through Type_Id. Each of these five value types returns its own constant, from
        /// 5381 to 5385.
        /// </summary>
        public const UInt16 TypeId = 5381;
        private TU32 address;
        private TU32 data;

        public AdrData()
        {
            address = new TU32();
            data = new TU32();
            
        }

        public AdrData(TU32 address, TU32 data)
        {
            this.address = address;
            this.data = data;
            
        }

        [Description("")]
        public TU32 Address
        {
            get { return address; }
            set { address = value; }
        }

        [Description("")]
        public TU32 Data
        {
            get { return data; }
            set { data = value; }
        }

        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Every instance hashes to zero. The hash therefore stays stable as setters change fields
        /// and never disagrees with Equals, but all instances share one bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.GetType() == typeof(AdrData))
            {
                AdrData comparewith = (AdrData)obj;
                if (!this.address.Equals(comparewith.address))
                {
                    return false;
                }
                if (!this.data.Equals(comparewith.data))
                {
                    return false;
                }
                return true;
            }
            // Objects of any other type go to the base class comparison.
            return base.Equals(obj);
        }

        public static bool operator ==(AdrData a, AdrData b)
        {
            // If both sides are null the result is true. A null left side against a non-null right
            // side gives false. Otherwise Equals decides, and it returns false for a null right
            // side.
            if (((object)a != null) || ((object)b != null))
            {
                if ((object)a == null)
                {
                    return false;
                }
                return a.Equals(b);
            }
            else
            {
                return true;
            }
        }

        public static bool operator !=(AdrData a, AdrData b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				address.ToBinaryStream(writer);
				data.ToBinaryStream(writer);
				
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
				// Reads in the same order that ToBinaryStream writes, so a change to either method
				// needs the same change in the other.
				Globals.UnPack(reader, out address);
				Globals.UnPack(reader, out data);
				
                Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }
}
