/*
 * Records six unsigned 32-bit register values, reg0 through reg5, plus a TSyncTime stamp, and
 * converts them to and from a binary stream for the device value framework. Serialization writes
 * reg0 to reg5 and then the stamp, and parsing reads the same sequence before setting Parsed to
 * Success. Any exception during parsing sets Parsed to Failure and is rethrown. Equals compares
 * all seven fields in that order, and the overloaded operators use it after settling the null
 * cases.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// With ExpandableObjectConverter, a property grid shows Reg0 to Reg5 and TimeStamp as
    /// expandable sub-properties.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
    [Data]
    public class GwDebugRegWrites : DeviceValueType
    {
        public const UInt16 TypeId = 5385;
        private TU32 reg0;
        private TU32 reg1;
        private TU32 reg2;
        private TU32 reg3;
        private TU32 reg4;
        private TU32 reg5;
        private TSyncTime timeStamp;

        /// <summary>
        /// Starts each register as a new TU32 and the stamp as a new TSyncTime, so a default
        /// instance can be compared or written straight away.
        /// </summary>
        public GwDebugRegWrites()
        {
            reg0 = new TU32();
            reg1 = new TU32();
            reg2 = new TU32();
            reg3 = new TU32();
            reg4 = new TU32();
            reg5 = new TU32();
            timeStamp = new TSyncTime();
            
        }

        public GwDebugRegWrites(TU32 reg0, TU32 reg1, TU32 reg2, TU32 reg3, TU32 reg4, TU32 reg5, TSyncTime timeStamp)
        {
            this.reg0 = reg0;
            this.reg1 = reg1;
            this.reg2 = reg2;
            this.reg3 = reg3;
            this.reg4 = reg4;
            this.reg5 = reg5;
            this.timeStamp = timeStamp;
            
        }

        [Description("")]
        public TU32 Reg0
        {
            get { return reg0; }
            set { reg0 = value; }
        }

        [Description("")]
        public TU32 Reg1
        {
            get { return reg1; }
            set { reg1 = value; }
        }

        [Description("")]
        public TU32 Reg2
        {
            get { return reg2; }
            set { reg2 = value; }
        }

        [Description("")]
        public TU32 Reg3
        {
            get { return reg3; }
            set { reg3 = value; }
        }

        [Description("")]
        public TU32 Reg4
        {
            get { return reg4; }
            set { reg4 = value; }
        }

        [Description("")]
        public TU32 Reg5
        {
            get { return reg5; }
            set { reg5 = value; }
        }

        [Description("")]
        public TSyncTime TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        /// <summary>
        /// Returns the class constant, so code holding only a DeviceValueType reference can tell
        /// which concrete type it has.
        /// </summary>
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Zero for every instance. This keeps the hash consistent with Equals even as setters
        /// change fields, but hashed collections get no spread.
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

            // Uses GetType equality rather than an is check, so derived types never take the
            // field-by-field path.
            if (obj.GetType() == typeof(GwDebugRegWrites))
            {
                GwDebugRegWrites comparewith = (GwDebugRegWrites)obj;
                // A difference in any single register, or in the stamp, makes the result false.
                // Only a full match of all seven fields returns true.
                if (!this.reg0.Equals(comparewith.reg0))
                {
                    return false;
                }
                if (!this.reg1.Equals(comparewith.reg1))
                {
                    return false;
                }
                if (!this.reg2.Equals(comparewith.reg2))
                {
                    return false;
                }
                if (!this.reg3.Equals(comparewith.reg3))
                {
                    return false;
                }
                if (!this.reg4.Equals(comparewith.reg4))
                {
                    return false;
                }
                if (!this.reg5.Equals(comparewith.reg5))
                {
                    return false;
                }
                if (!this.timeStamp.Equals(comparewith.timeStamp))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(GwDebugRegWrites a, GwDebugRegWrites b)
        {
            // The casts to object force reference checks, which keeps this operator from calling
            // itself recursively.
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

        public static bool operator !=(GwDebugRegWrites a, GwDebugRegWrites b)
        {
            // Defined as the negation of ==, so both operators share the same null rules.
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes the six registers and then the time stamp. ParseBinaryStream depends on
                // exactly this sequence.
                reg0.ToBinaryStream(writer);
                reg1.ToBinaryStream(writer);
                reg2.ToBinaryStream(writer);
                reg3.ToBinaryStream(writer);
                reg4.ToBinaryStream(writer);
                reg5.ToBinaryStream(writer);
                timeStamp.ToBinaryStream(writer);
                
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
                // Each UnPack assigns its out field with the value read, so the instance is
                // overwritten in place, starting with reg0 and ending with the stamp.
                Globals.UnPack(reader, out reg0);
                Globals.UnPack(reader, out reg1);
                Globals.UnPack(reader, out reg2);
                Globals.UnPack(reader, out reg3);
                Globals.UnPack(reader, out reg4);
                Globals.UnPack(reader, out reg5);
                Globals.UnPack(reader, out timeStamp);
                
                Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                // The status is set before the rethrow, so it reflects the failed parse even
                // though the exception propagates.
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }
}
