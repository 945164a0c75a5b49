/*
 * Holds a single TS16 setting, Value, as a PcsService variable that can be written to and read
 * from a binary stream. The constructors set the one field, and the VariableType overrides report
 * fixed id values. ToBinaryStream writes Value and ParseBinaryStream reads it back. The two must
 * stay symmetric so that a written record parses into an instance that Equals treats as the same.
 * Parsed records the outcome of the last read.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.PcsService //interface: PcsService
{
    
    /// <summary>
    /// Moves were on the sensor we will read the line on the sensor. [pixels]
    /// S1_start = S1_defaultStart + Value
    /// S2_start = S2_defaultStart-Value
    /// 1 pixlel= 6 um
    /// </summary>
    [Variable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Moves were on the sensor we will read the line on the sensor. [pixels]\nS1_start = S1_defaultStart + Value\nS2_start = S2_defaultStart-Value\n1 pixlel= 6 um")]
    public class HorSensorOffsetCorr : VariableType
    {
        /// <summary>
        /// The variable Id.
        /// </summary>
        public const ushort VariableId = 9220;


        #region Fields/Properties:
        
        /// <summary>
        /// Backing field for Value. The default constructor fills it with a new TS16, and
        /// ParseBinaryStream overwrites it through an out argument.
        /// </summary>
        Brimeto.Types.TS16 value;
        [Description("")]
        public Brimeto.Types.TS16 Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        #endregion
        #region Construction/Destruction:

        /// <summary>
        /// Starts Value as a new default TS16, so a freshly built instance already has a value to
        /// serialize.
        /// </summary>
        public HorSensorOffsetCorr()
            :base()

        {

            //Initialize with no parameters
			
            this.value = new Brimeto.Types.TS16();

        }
       
        /// <summary>
        /// Stores the given TS16 in the field exactly as passed, with no checks.
        /// </summary>
        public HorSensorOffsetCorr(Brimeto.Types.TS16 value)
            :base()

        {

            //Initialize with all parameters
            
            this.value = value;
        }


        #endregion

        #region VariableType members:

        /// <summary>
        /// Read-only property returning the VariableId.
        /// </summary>
        public override ushort Variable_Id
        {
            // Returns the class constant, so every instance reports the same id whatever Value
            // holds.
            get { return VariableId; }
        }
        /// <summary>
        /// Read-only property returning the Category of this variable.
        /// </summary>
        public override ushort Category
        {
            // Category and Func_InterfaceId are fixed literals that Value has no effect on.
            get { return 1; }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 36;
            }
        }

        public override int GetHashCode()
        {
            // A constant hash always agrees with Equals, even though the settable Value can change
            // after an instance goes into a hashed collection.
            return 0;

        }

        public override bool Equals(object obj)
        {
            // Null gives false. Only an object whose runtime type is exactly this class is
            // compared by Value. Any other object, including a subclass, goes to base.Equals.
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(HorSensorOffsetCorr))
            {
                HorSensorOffsetCorr type = (HorSensorOffsetCorr)obj;
                if (!(this.value.Equals(type.value)))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        public static bool operator ==(HorSensorOffsetCorr a, HorSensorOffsetCorr b)
        {
            // Two nulls are equal, and a null left operand against a non-null right one is not. In
            // every other case Equals decides, and it also returns false for a null right operand.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            
            return a.Equals(b);
        }
        
        public static bool operator !=(HorSensorOffsetCorr a, HorSensorOffsetCorr b)
        {
            
            // Built on == so that both operators follow the same null rules.
            return !(a == b);
        }

        /// <summary>
        /// Writes only the Value field, with no id or length. The catch rethrows the exception
        /// unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                
				value.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            } 
        }

        /// <summary>
        /// Reads one TS16 into the field and sets Parsed to Done_OK only after that read succeeds.
        /// Any exception sets Parsed to Error and still reaches the caller.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                
				Brimeto.Types.Globals.UnPack<Brimeto.Types.TS16>(reader, out value);
                Parsed = Brimeto.Types.ParsedStatus.Done_OK;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }

        

        #endregion

        

       
    }
}

//------------------------------------------------------
//End of generated code
//------------------------------------------------------
