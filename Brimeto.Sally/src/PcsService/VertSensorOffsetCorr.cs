/*
 * Carries one TS16 correction, Value, as a PcsService variable that is serialized to and from
 * binary. Its Category and Func_InterfaceId are the same as in HorSensorOffsetCorr, and its
 * VariableId differs. A new instance gets a default TS16 or the value passed in. ToBinaryStream
 * and ParseBinaryStream move that one field in the same position, and the parse records success or
 * failure in Parsed.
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
    public class VertSensorOffsetCorr : VariableType
    {
        /// <summary>
        /// The variable Id.
        /// </summary>
        public const ushort VariableId = 9221;


        #region Fields/Properties:
        
        /// <summary>
        /// Backing field for Value. ParseBinaryStream replaces it directly through an out argument
        /// rather than going through the property.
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
        /// Gives Value a new default TS16, so serializing an instance that was never filled still
        /// has something to write.
        /// </summary>
        public VertSensorOffsetCorr()
            :base()

        {

            //Initialize with no parameters
			
            this.value = new Brimeto.Types.TS16();

        }
       
        /// <summary>
        /// Keeps the argument as given. No range or null check is made.
        /// </summary>
        public VertSensorOffsetCorr(Brimeto.Types.TS16 value)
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
            // Comes from the constant and so is identical for all instances.
            get { return VariableId; }
        }
        /// <summary>
        /// Read-only property returning the Category of this variable.
        /// </summary>
        public override ushort Category
        {
            // Fixed literal, the same for every instance.
            get { return 1; }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                // Fixed literal, the same value that HorSensorOffsetCorr returns.
                return 36;
            }
        }

        public override int GetHashCode()
        {
            // Because every instance hashes to 0, hashing stays consistent with Equals however
            // Value is changed.
            return 0;

        }

        public override bool Equals(object obj)
        {
            // A null argument is never equal. An exact type match is compared field by field.
            // Every other type, including a derived class, is left to base.Equals.
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(VertSensorOffsetCorr))
            {
                VertSensorOffsetCorr type = (VertSensorOffsetCorr)obj;
                if (!(this.value.Equals(type.value)))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        public static bool operator ==(VertSensorOffsetCorr a, VertSensorOffsetCorr b)
        {
            // Both null means equal, and a null left operand alone means not equal. Otherwise the
            // call goes to Equals, which handles a null right operand by returning false.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            
            return a.Equals(b);
        }
        
        public static bool operator !=(VertSensorOffsetCorr a, VertSensorOffsetCorr b)
        {
            
            // Defined as the negation of ==, so the two operators always agree.
            return !(a == b);
        }

        /// <summary>
        /// The stream receives Value and nothing else. Any exception is rethrown as is.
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
        /// Parsed becomes Done_OK only after the TS16 is unpacked. On any exception it becomes
        /// Error and the exception is rethrown.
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
