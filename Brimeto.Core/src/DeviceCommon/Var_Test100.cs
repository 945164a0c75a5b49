using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    [Variable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.ComponentModel.Description("")]
    public class Var_Test100 :  Brimeto.Types.Devices.VariableType
    {
        public const System.UInt16 VariableId = 0x206; /* Variable Identifier         */

        /// <summary>
        /// The field is named value, which clashes with the setter keyword below.
        /// </summary>
        TArray<TU32> value; /* Only used by internal test functions.  */
         
        /// <summary>
        /// Default constructor for Var_Test100
        /// Called by default serializer
        /// </summary>
        public Var_Test100()
        {
            this.value = new TArray<TU32>();
        }

        /// <summary>
        /// Constructor for Var_Test100
        /// </summary>
        public Var_Test100(TArray<TU32> value)
        {
            this.value = value;
        }

        /// <summary> 
        /// Only used by internal test functions.       
        ///  </summary>
        [System.ComponentModel.Description("Only used by internal test functions.")]
        public TU32[] Value
        {
            // Inside a getter, value is not a keyword, so this returns the field.
            get { return value; }
            // this. is required here. Inside a setter, value is the incoming argument and hides
            // the field.
            set { this.value = value; }
        }

        public override System.UInt16 Variable_Id { get { return 0x206; } }
        /// <summary>
        /// Var_Test101 uses the same category 0x20.
        /// </summary>
        public override System.UInt16 Category { get {return 0x20;} }
        public override Byte Func_InterfaceId { get {return 0x2;} }

		#region Overrides
        /// <summary>
        /// Returns the same hash code for all instances
        /// </summary>
        public override int GetHashCode()
        {
            // A constant hash keeps equal instances hashing alike whatever the array holds, but
            // every instance collides.
            return (0);
        }

        /// <summary>
        /// This method is used for deep comparation of two variables
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            // Only an exact type match is compared. Subclasses fall through to the base
            // comparison.
            if (obj.GetType() != typeof(Var_Test100)) return base.Equals(obj);
            Var_Test100 cmp = (Var_Test100)obj;
            if (!this.value.Equals(cmp.value)) return false;
            return true; /* Equal elements */
        }

        /// <summary>
        /// This operator is used for deep comparation of two variables
        /// </summary>
        public static bool operator == (Var_Test100 a, Var_Test100 b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b)) return true;
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null)) return false;

            return (a.Equals(b));
        }

        /// <summary>
        /// This operator is used for deep comparation of two variables
        /// </summary>
        public static bool operator != (Var_Test100 a, Var_Test100 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the variable to a binary stream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try {
                // The bare throw rethrows with the original stack. Partial output stays in the
                // writer.
                value.ToBinaryStream(writer);
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the variable from a binary stream
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try {
                Globals.UnPack(reader, out this.value);
                // Ok only after the full array is read. Failure records Fail, then rethrows.
                Parsed = ParsedStatus.Ok;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
        #endregion
	}
}
