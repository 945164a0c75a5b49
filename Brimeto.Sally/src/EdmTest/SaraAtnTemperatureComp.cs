/*
 * Holds, for each of atn1 and atn2, a table of LinearCoeffS16 rows indexed by temperature, plus
 * the temperature that row 0 stands for. Row i covers LowestTemperature + i degrees; with
 * LowestTemperature -5, row 10 is for 5 degrees. No highest temperature is stored, so the length
 * of each table alone sets its range. ToBinaryStream writes the temperature and then the two
 * tables, and ParseBinaryStream reads them in the same order. Equals and the == and != operators
 * compare all three fields.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /*
     * A table with linear coefficients values for compensation of temperature dependencies in ATN damper on RFE board.
     * Every row in table corresponse to one degree celcius starting with lowest temperature (index 0) and incresing to
     * highest temperature (table size).
     */

    [Variable, TypeConverter(typeof(ExpandableObjectConverter)), Description("A table with linear coefficients values for compensation of temperature dependencies in ATN damper on RFE board.\nEvery row in table corresponse to one degree celcius starting with lowest temperature (index 0) and incresing to\nhighest temperature (table size).")]
    public class SaraAtnTemperatureComp : VariableType
    {
        /// <summary>
        /// Identity returned by Variable_Id; it differs from the ids of the other records in this
        /// document.
        /// </summary>
        public const UInt16 VariableId = 5406;

        #region Struct parameters

        private TS32 lowestTemperature;
        /// <summary>
        /// The two tables are independent and may differ in length; nothing in this class ties them
        /// to each other or to a range.
        /// </summary>
        private TArray<LinearCoeffS16> coeffTblAtn1;
        private TArray<LinearCoeffS16> coeffTblAtn2;
        #endregion

        #region Constructors

        /// <summary>
        /// Gives each field a fresh default instance so that Equals and ToBinaryStream find an
        /// object in each one.
        /// </summary>
        public SaraAtnTemperatureComp()
        {
            this.lowestTemperature = new TS32();
            this.coeffTblAtn1 = new TArray<LinearCoeffS16>();
            this.coeffTblAtn2 = new TArray<LinearCoeffS16>();
        }

        /// <summary>
        /// Stores the arguments as given, with no checks; the parameter order matches the write
        /// order.
        /// </summary>
        public SaraAtnTemperatureComp(TS32 lowestTemperature, TArray<LinearCoeffS16> coeffTblAtn1, TArray<LinearCoeffS16> coeffTblAtn2)
        {
            this.lowestTemperature = lowestTemperature;
            this.coeffTblAtn1 = coeffTblAtn1;
            this.coeffTblAtn2 = coeffTblAtn2;
        }
        
        #endregion

        #region Struct properties
        
        [Description("The lowest temperature in table, corresponded by coefficients at index 0 in array.\nEvery row in table has coefficients that corresponded to next degree celcius. Last row then gives coefficients for temperature:\nLowestTemperature + Table Size = Highest temperature.")]
        public TS32 LowestTemperature
        {
            get { return this.lowestTemperature; }
            set { this.lowestTemperature = value; }
        }	

        [Description("Every row in table has k and m coefficient to compensate ATN for a given celcius temperature.")]
        public LinearCoeffS16[] CoeffTblAtn1
        {
            // Converts between TArray and a plain LinearCoeffS16 array through the casts on
            // TArray, while the field keeps the TArray used for serialization and Equals.
            get { return (LinearCoeffS16[])this.coeffTblAtn1; }
            set { this.coeffTblAtn1 = (TArray<LinearCoeffS16>)value; }
        }	
        
        [Description("Every row in table has k and m coefficient to compensate ATN for a given celcius temperature.")]
        public LinearCoeffS16[] CoeffTblAtn2
        {
            get { return (LinearCoeffS16[])this.coeffTblAtn2; }
            set { this.coeffTblAtn2 = (TArray<LinearCoeffS16>)value; }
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
            // one bucket in hash lookups.
            return 0;
        }

        // Overrides Equals 
        public override bool Equals(object obj)
        {

            if (obj == null)
                return (false);

            // Only an exact instance of this class is compared field by field; anything else goes
            // to base.Equals.
            if (obj.GetType() == typeof(SaraAtnTemperatureComp))
            {
                SaraAtnTemperatureComp temp = (SaraAtnTemperatureComp)obj;

                if (!this.lowestTemperature.Equals(temp.lowestTemperature))
                    return (false);

                // The tables are compared through TArray's own Equals, which decides what counts
                // as equal rows.
                if (!this.coeffTblAtn1.Equals(temp.coeffTblAtn1))
                    return (false);

                if (!this.coeffTblAtn2.Equals(temp.coeffTblAtn2))
                    return (false);

                return (true);
            }

            return (base.Equals(obj));
        }

        /// <summary>
        /// Trace: both null gives true; only a null gives false; a set and b null gives false
        /// through the null check in Equals.
        /// </summary>
        static public bool operator ==(SaraAtnTemperatureComp a, SaraAtnTemperatureComp b)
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

        static public bool operator !=(SaraAtnTemperatureComp a, SaraAtnTemperatureComp b)
        {
            return !(a == b);
        }

        #endregion

        #region Stream Methodes

        /// <summary>
        /// Writes the temperature first and then the atn1 and atn2 tables, the order
        /// ParseBinaryStream reads.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.lowestTemperature.ToBinaryStream(writer);
                this.coeffTblAtn1.ToBinaryStream(writer);
                this.coeffTblAtn2.ToBinaryStream(writer);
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
                // Each UnPack writes straight into its field through out. If a table fails to
                // unpack, the fields read before it keep their new values.
                Globals.UnPack(reader, out this.lowestTemperature);
                Globals.UnPack(reader, out this.coeffTblAtn1);
                Globals.UnPack(reader, out this.coeffTblAtn2);

                // Set only after all three reads have succeeded.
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
