/*
 * Holds an ATN distance-compensation record made of a temperature range, DAC limits and an
 * activation flag for each of atn1 and atn2, plus one table of X3CoeffsTd64 rows per attenuator.
 * Row 0 of each table belongs to LowestTemperature, and each following row is one degree higher,
 * up to HighestTemperature. ToBinaryStream writes the eight scalar values first and the two tables
 * last, and ParseBinaryStream reads them back in exactly that order. Equals compares all ten
 * fields, and the == and != operators go through it.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    [Variable, TypeConverter(typeof(ExpandableObjectConverter)), Description("")]
    public class AtnDistCompensationVer3 : VariableType
    {
        /// <summary>
        /// Identity returned by Variable_Id; the other three records in this document use different
        /// ids.
        /// </summary>
        public const UInt16 VariableId = 5408;

        #region Struct parameters

        /// <summary>
        /// Declared in serialization order: the two temperatures, the four DAC limits, the two
        /// flags, then the two tables.
        /// </summary>
        private TS32 highestTemperature;
        private TS32 lowestTemperature;
        private TS32 atn1UpperDacLimit;
        private TS32 atn1LowerDacLimit;
        private TS32 atn2UpperDacLimit;
        private TS32 atn2LowerDacLimit;
        private TBool atn1CompActivation;
        private TBool atn2CompActivation;
        /// <summary>
        /// Each table holds one row per whole degree. For LowestTemperature -10 and
        /// HighestTemperature 50, each table needs 50 - (-10) + 1 = 61 rows. Nothing in this class
        /// checks that count.
        /// </summary>
        private TArray<X3CoeffsTd64> atn1CoeffTable;
        private TArray<X3CoeffsTd64> atn2CoeffTable;
        #endregion

        #region Constructors

        /// <summary>
        /// Gives every field, including both tables, a fresh default instance so that
        /// ToBinaryStream and Equals find an object in each one.
        /// </summary>
        public AtnDistCompensationVer3()
        {
            this.highestTemperature = new TS32();
            this.lowestTemperature = new TS32();
            this.atn1UpperDacLimit = new TS32();
            this.atn1LowerDacLimit = new TS32();
            this.atn2UpperDacLimit = new TS32();
            this.atn2LowerDacLimit = new TS32();
            this.atn1CompActivation = new TBool();
            this.atn2CompActivation = new TBool();
            this.atn1CoeffTable = new TArray<X3CoeffsTd64>();
            this.atn2CoeffTable = new TArray<X3CoeffsTd64>();
        }

        /// <summary>
        /// Stores the arguments as given. It does not check that the table lengths match the
        /// temperature range or that the lower limits are below the upper ones. The parameter order
        /// matches the write order.
        /// </summary>
        public AtnDistCompensationVer3(TS32 highestTemperature, TS32 lowestTemperature, TS32 atn1UpperDacLimit, TS32 atn1LowerDacLimit, TS32 atn2UpperDacLimit, TS32 atn2LowerDacLimit, 
            TBool atn1CompActivation, TBool atn2CompActivation, TArray<X3CoeffsTd64> atn1CoeffTable, TArray<X3CoeffsTd64> atn2CoeffTable)
        {
            this.highestTemperature = highestTemperature;
            this.lowestTemperature = lowestTemperature;
            this.atn1UpperDacLimit = atn1UpperDacLimit;
            this.atn1LowerDacLimit = atn1LowerDacLimit;
            this.atn2UpperDacLimit = atn2UpperDacLimit;
            this.atn2LowerDacLimit = atn2LowerDacLimit;
            this.atn1CompActivation = atn1CompActivation;
            this.atn2CompActivation = atn2CompActivation;
            this.atn1CoeffTable = atn1CoeffTable;
            this.atn2CoeffTable = atn2CoeffTable;
        }
        
        #endregion

        #region Struct properties
        
        [Description("Highest temperature in table, temperature at last row (index row count - 1)")]
        public TS32 HighestTemperature
        {
            get { return this.highestTemperature; }
            set { this.highestTemperature = value; }
        }	

        [Description("Lowest temperature in table (row index 0).")]
        public TS32 LowestTemperature
        {
            get { return this.lowestTemperature; }
            set { this.lowestTemperature = value; }
        }	

        /// <summary>
        /// Nothing in this class checks that an upper limit stays above the matching lower limit;
        /// the two are stored and written independently.
        /// </summary>
        [Description("Highest valid DAC value for ATN1.")]
        public TS32 Atn1UpperDacLimit
        {
            get { return this.atn1UpperDacLimit; }
            set { this.atn1UpperDacLimit = value; }
        }	

        [Description("Lower valid DAC value for ATN1.")]
        public TS32 Atn1LowerDacLimit
        {
            get { return this.atn1LowerDacLimit; }
            set { this.atn1LowerDacLimit = value; }
        }	

        [Description("Highest valid DAC value for ATN2.")]
        public TS32 Atn2UpperDacLimit
        {
            get { return this.atn2UpperDacLimit; }
            set { this.atn2UpperDacLimit = value; }
        }	

        [Description("Lower valid DAC value for ATN2.")]
        public TS32 Atn2LowerDacLimit
        {
            get { return this.atn2LowerDacLimit; }
            set { this.atn2LowerDacLimit = value; }
        }	

        [Description("Enable/Disable the distance compensation for ATN 1 ")]
        public TBool Atn1CompActivation
        {
            get { return this.atn1CompActivation; }
            set { this.atn1CompActivation = value; }
        }	

        [Description("Enable/Disable the distance compensation for ATN 2")]
        public TBool Atn2CompActivation
        {
            get { return this.atn2CompActivation; }
            set { this.atn2CompActivation = value; }
        }	

        [Description("A list with polynominal coeffecients for distance compensation of ATN1 settting.\nEvery row in the table has coefficients for a certain temperature.\nThe temperature is given with integers stepping up one degree celcius per row.\nFirst row (index 0) have coefficients for min temperature and last row max temperature.\nIf (max - min + 1) doesn't equels length of table will write to variable be rejected by FW.")]
        public X3CoeffsTd64[] Atn1CoeffTable
        {
            // The getter and setter convert between TArray and a plain array through the casts on
            // TArray. Callers work with an ordinary X3CoeffsTd64 array, while the field keeps the
            // TArray that serialization and Equals use.
            get { return (X3CoeffsTd64[])this.atn1CoeffTable; }
            set { this.atn1CoeffTable = (TArray<X3CoeffsTd64>)value; }
        }	
        
        [Description("A list with polynominal coeffecients for distance compensation of ATN1 settting.\nEvery row in the table has coefficients for a certain temperature.\nThe temperature is given with integers stepping up one degree celcius per row.\nFirst row (index 0) have coefficients for min temperature and last row max temperature.\nIf (max - min + 1) doesn't equels length of table will write to variable be rejected by FW.")]
        public X3CoeffsTd64[] Atn2CoeffTable
        {
            // Same conversion as Atn1CoeffTable, applied to the atn2 table.
            get { return (X3CoeffsTd64[])this.atn2CoeffTable; }
            set { this.atn2CoeffTable = (TArray<X3CoeffsTd64>)value; }
        }	
        #endregion

        #region VariableType overriders

        /// <summary>
        /// Constant identity; Category and Func_InterfaceId have the same values as in every other
        /// record in this document.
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
            // one bucket, so hash lookups compare by Equals against each stored entry.
            return 0;
        }

        // Overrides Equals 
        public override bool Equals(object obj)
        {

            // A null argument is never equal. This is what gives a false result for a == null when
            // a is set.
            if (obj == null)
                return (false);

            // Only an object of exactly this class is compared field by field; a subclass instance
            // goes to base.Equals.
            if (obj.GetType() == typeof(AtnDistCompensationVer3))
            {
                AtnDistCompensationVer3 temp = (AtnDistCompensationVer3)obj;

                // Scalars are compared first, in declaration order, and the first mismatch returns
                // false.
                if (!this.highestTemperature.Equals(temp.highestTemperature))
                    return (false);

                if (!this.lowestTemperature.Equals(temp.lowestTemperature))
                    return (false);

                if (!this.atn1UpperDacLimit.Equals(temp.atn1UpperDacLimit))
                    return (false);

                if (!this.atn1LowerDacLimit.Equals(temp.atn1LowerDacLimit))
                    return (false);

                if (!this.atn2UpperDacLimit.Equals(temp.atn2UpperDacLimit))
                    return (false);

                if (!this.atn2LowerDacLimit.Equals(temp.atn2LowerDacLimit))
                    return (false);

                if (!this.atn1CompActivation.Equals(temp.atn1CompActivation))
                    return (false);

                if (!this.atn2CompActivation.Equals(temp.atn2CompActivation))
                    return (false);

                // The tables are compared with TArray's own Equals, so whether two distinct tables
                // with matching rows count as equal is decided there.
                if (!this.atn1CoeffTable.Equals(temp.atn1CoeffTable))
                    return (false);

                if (!this.atn2CoeffTable.Equals(temp.atn2CoeffTable))
                    return (false);

                return (true);
            }

            // Reached only when obj is of another type; VariableType.Equals decides the result.
            return (base.Equals(obj));
        }

        /// <summary>
        /// Trace: both null gives true; only a null gives false; a set and b null goes to Equals,
        /// which returns false on its null check.
        /// </summary>
        static public bool operator ==(AtnDistCompensationVer3 a, AtnDistCompensationVer3 b)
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

        /// <summary>
        /// Negation of ==, so the two operators always agree.
        /// </summary>
        static public bool operator !=(AtnDistCompensationVer3 a, AtnDistCompensationVer3 b)
        {
            return !(a == b);
        }

        #endregion

        #region Stream Methodes

        /// <summary>
        /// The eight scalars go first and both tables last, in field order. ParseBinaryStream
        /// relies on this exact sequence, so the two methods must be changed together.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.highestTemperature.ToBinaryStream(writer);
                this.lowestTemperature.ToBinaryStream(writer);
                this.atn1UpperDacLimit.ToBinaryStream(writer);
                this.atn1LowerDacLimit.ToBinaryStream(writer);
                this.atn2UpperDacLimit.ToBinaryStream(writer);
                this.atn2LowerDacLimit.ToBinaryStream(writer);
                this.atn1CompActivation.ToBinaryStream(writer);
                this.atn2CompActivation.ToBinaryStream(writer);
                this.atn1CoeffTable.ToBinaryStream(writer);
                this.atn2CoeffTable.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the same exception unchanged; whatever was already written stays in the
                // stream.
                throw;
            }
        }

        /// <summary>
        /// Reads every field back from reader in the order ToBinaryStream writes them.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack assigns its field directly through out. If a read throws, the fields
                // before it already hold their new values.
                Globals.UnPack(reader, out this.highestTemperature);
                Globals.UnPack(reader, out this.lowestTemperature);
                Globals.UnPack(reader, out this.atn1UpperDacLimit);
                Globals.UnPack(reader, out this.atn1LowerDacLimit);
                Globals.UnPack(reader, out this.atn2UpperDacLimit);
                Globals.UnPack(reader, out this.atn2LowerDacLimit);
                Globals.UnPack(reader, out this.atn1CompActivation);
                Globals.UnPack(reader, out this.atn2CompActivation);
                // The tables come last, so if unpacking a table throws, all eight scalar fields
                // have already been replaced.
                Globals.UnPack(reader, out this.atn1CoeffTable);
                Globals.UnPack(reader, out this.atn2CoeffTable);

                // Reached only after all ten reads have succeeded.
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Marks the record as rejected on any failure and then rethrows the same
                // exception.
                this.Parsed = ParsedStatus.Reject;
                throw;
            }
        }
        
        #endregion
    }
}
