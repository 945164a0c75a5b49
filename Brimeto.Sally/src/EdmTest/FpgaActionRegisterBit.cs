using System;
using System.IO;
using Brimeto.Sally.Mx35Test;
using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Represents a single bit in a single FPGA register.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [DataAttribute]
    public class FpgaActionRegisterBit : DeviceValueType
    {
        #region Consts
        /// <summary>
        /// This class type identification is 1750
        /// </summary>
        public new const ushort TypeId = 1750;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public FpgaActionRegisterBit()
        {
            // Fresh members let a default-constructed bit be encoded and compared. The status
            // starts as Cleared.
            number = new TU8();
            name = new TStringA();
            status = RegisterBitStatus.Cleared;
        }

        /// <summary>
        /// Create a new object with initial values
        /// </summary>
        /// <param name="number">
        /// Bit number in the register (0 - 31)
        /// </param>
        /// <param name="name">
        /// A string with a name for the bit.
        /// </param>
        /// <param name="status">
        /// Are the bit Set "1" or cleared "0"
        /// </param>
        public FpgaActionRegisterBit(TU8 number, TStringA name, RegisterBitStatus status)
        {
            // The 0 to 31 bit range in the documentation is not enforced here; any TU8 is stored
            // and encoded.
            this.number = number;
            this.name = name;
            this.status = status;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Bit number in the register (0 - 31)
        /// </summary>
        [System.ComponentModel.Description(@"Bit number in the register (0 - 31)")]
        public TU8 Number { get => number; set => number = value; }

        /// <summary>
        /// A string with a name for the bit.
        /// </summary>
        [System.ComponentModel.Description(@"A string with a name for the bit.")]
        public TStringA Name { get => name; set => name = value; }

        /// <summary>
        /// Are the bit Set "1" or cleared "0"
        /// </summary>
        [System.ComponentModel.Description(@"Are the bit Set ""1"" or cleared ""0""")]
        public RegisterBitStatus Status { get => status; set => status = value; }

        /// <summary>
        /// Type identification of this class
        /// </summary>
        public override ushort Type_Id => TypeId;
        #endregion

        #region Methods
        #region Encode/Parse
        /// <summary>
        /// Encode this class as a byte Stream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Wire order is number, name, status, matching ParseBinaryStream. The status enum
                // goes through CalrivoSerializeRoot, so both directions must use the same enum type.
                number.ToBinaryStream(writer);
                name.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<RegisterBitStatus>(status, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the binary stream and fill in the content
        /// </summary>
        /// <param name="reader">BinaryReader</param>
        /// <param name="count">Number of elements rterieved</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads back in the order ToBinaryStream wrote: number, name, then status.
                Globals.UnPack<TU8>(reader, out number);
                Globals.UnPack<TStringA>(reader, out name);
                status = (RegisterBitStatus)CalrivoSerializeRoot.ReadEnum<RegisterBitStatus>(reader);
                // Reached only when all three fields were read.
                Parsed = ParsedStatus.Parsed; // Successfully parsed
            }
            catch (Exception)
            {
                // The object is marked as failed before rethrowing. Fields read before the failure
                // keep their new values.
                Parsed = ParsedStatus.Error; // Parse error occured
                throw;
            }
        }

        #endregion

        #region Object methods
        /// <summary>
        /// Create a HashCode
        /// </summary>
        /// <returns>Current hash code</returns>
        public override int GetHashCode()
        {
            // Returns the same value for every instance, which stays consistent with Equals and
            // with the mutable fields.
            return 0;
        }

        /// <summary>
        /// Compare two object of same type
        /// </summary>
        /// <param name="obj">Object to compare to</param>
        /// <returns>True is these two Fpga Action Register Bits is equal, otherwise false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Only an exact FpgaActionRegisterBit is compared field by field. Derived types go to
            // the base Equals.
            if (obj.GetType() == typeof(FpgaActionRegisterBit))
            {
                FpgaActionRegisterBit s = (FpgaActionRegisterBit)obj;

                if (!number.Equals(s.number)) return false;
                // Bits with the same number but a different name or status are not equal.
                if (!name.Equals(s.name)) return false;
                if (!status.Equals(s.status)) return false;
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Equal "==" operator 
        /// </summary>
        /// <param name="a">Left compare side</param>
        /// <param name="b">Right compare side</param>
        /// <returns>True if left and right right side are the same, otherwise false.</returns>
        public static bool operator ==(FpgaActionRegisterBit a, FpgaActionRegisterBit b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object) a == null) )
            {
                return false;
            }
            // Here a is non-null, so a null b fails the first check in Equals.
            return a.Equals(b);
        }

        /// <summary>
        /// Not equal "!=" operator overloader
        /// </summary>
        /// <param name="a">Left compare side</param>
        /// <param name="b">Right compare side</param>
        public static bool operator !=(FpgaActionRegisterBit a, FpgaActionRegisterBit b) => !(a == b);
        #endregion
        #endregion

        #region Members

        private TU8 number;
        
        private TStringA name;
        
        private RegisterBitStatus status;
        #endregion
    }
}
