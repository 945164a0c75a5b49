/*
 * Holds two DAC values, dac1 and dac2, as one record. ToBinaryStream writes dac1 then dac2,
 * ParseBinaryStream reads them back in that order and sets Parsed to OK or Reject, and Equals
 * together with the == and != operators compares both values.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /*
     * These are the values for SlowDac on RFE board to use in DR and Prism mode.
     */

    [Variable, TypeConverter(typeof(ExpandableObjectConverter)), Description("These are the values for SlowDac on RFE board to use in DR and Prism mode.")]
    public class SlowDacInDrPrism : VariableType
    {
        /// <summary>
        /// Identity returned by Variable_Id; it differs from the ids of the other records in this
        /// document.
        /// </summary>
        public const UInt16 VariableId = 5407;

        #region Struct parameters

        private TS32 dac1;
        private TS32 dac2;
        #endregion

        #region Constructors

        /// <summary>
        /// Gives both fields a default instance so that Equals and ToBinaryStream find an object in
        /// each.
        /// </summary>
        public SlowDacInDrPrism()
        {
            this.dac1 = new TS32();
            this.dac2 = new TS32();
        }

        /// <summary>
        /// Stores both values as given, with no range check.
        /// </summary>
        public SlowDacInDrPrism(TS32 dac1, TS32 dac2)
        {
            this.dac1 = dac1;
            this.dac2 = dac2;
        }
        
        #endregion

        #region Struct properties
        
        [Description("")]
        public TS32 Dac1
        {
            get { return this.dac1; }
            set { this.dac1 = value; }
        }	

        [Description("")]
        public TS32 Dac2
        {
            get { return this.dac2; }
            set { this.dac2 = value; }
        }	
        #endregion

        #region VariableType overriders

        /// <summary>
        /// Constant identity; the category and interface values match the other records in this
        /// document.
        /// </summary>
        public override UInt16 Variable_Id
        {
            get { return VariableId; }
        }

        public override UInt16 Category
        {
            get { return 1; }
        }

        public override Byte Func_InterfaceId
        {
            get { return 21; }
        }

        #endregion

        #region Overrides GetHashCode Equals and ==

        //hash functions
        public override int GetHashCode()
        {
            // A constant hash keeps equal instances on equal hash codes, but every instance shares
            // one bucket.
            return 0;
        }

        // Overrides Equals 
        public override bool Equals(object obj)
        {

            if (obj == null)
                return (false);

            // Only an exact instance of this class is compared field by field; other types go to
            // base.Equals.
            if (obj.GetType() == typeof(SlowDacInDrPrism))
            {
                SlowDacInDrPrism temp = (SlowDacInDrPrism)obj;

                if (!this.dac1.Equals(temp.dac1))
                    return (false);

                if (!this.dac2.Equals(temp.dac2))
                    return (false);

                return (true);
            }

            return (base.Equals(obj));
        }

        /// <summary>
        /// Trace: both null gives true; only a null gives false; a set and b null gives false
        /// through the null check in Equals.
        /// </summary>
        static public bool operator ==(SlowDacInDrPrism a, SlowDacInDrPrism b)
        {
            // If both are null, or both are same instance, return true.
            if (((object)a == null) && ((object)b == null))
                return true;
            // If one is null, but not both, return false.
            if ((object)a == null)
                return false;

            // Return true if the fields match:
            return a.Equals(b);

        }

        static public bool operator !=(SlowDacInDrPrism a, SlowDacInDrPrism b)
        {
            return !(a == b);
        }

        #endregion

        #region Stream Methodes

        /// <summary>
        /// Writes dac1 before dac2; ParseBinaryStream depends on this order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.dac1.ToBinaryStream(writer);
                this.dac2.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack assigns its field through out, so if dac2 fails to unpack, dac1
                // already holds its new value.
                Globals.UnPack(reader, out this.dac1);
                Globals.UnPack(reader, out this.dac2);

                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Marks the record as rejected on any failure and rethrows the same exception.
                this.Parsed = ParsedStatus.Reject;
                throw;
            }
        }
        
        #endregion
    }
}
