using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
    /// Holds one diagnostic address string. It shares category 0x20 with Var_Test100.
    /// </summary>
    [Variable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.ComponentModel.Description("")]
    public class Var_Test101 :  Brimeto.Types.Devices.VariableType
    {
        public const System.UInt16 VariableId = 0x207; /* Variable Identifier         */

        TStringA ipAddr; /* For diagnostics purposes, only used by functional tests. */
         
        /// <summary>
        /// Default constructor for Var_Test101
        /// Called by default serializer
        /// </summary>
        public Var_Test101()
        {
            // The default used when the value is neither passed in nor parsed.
            this.ipAddr = new TStringA("192.168.0.1");
        }

        /// <summary>
        /// Constructor for Var_Test101
        /// </summary>
        public Var_Test101(TStringA ipAddr)
        {
            this.ipAddr = ipAddr;
        }

        /// <summary> 
        /// For diagnostics purposes, only used by functional tests.       
        ///  </summary>
        [System.ComponentModel.Description("For diagnostics purposes, only used by functional tests.")]
        public TStringA IpAddr
        {
            get { return ipAddr; }
            // Stored as given. No format check is made on the address.
            set { ipAddr = value; }
        }

        /// <summary>
        /// Must match VariableId (0x207) above, since the two literals are independent.
        /// </summary>
        public override System.UInt16 Variable_Id { get { return 0x207; } }
        public override System.UInt16 Category { get {return 0x20;} }
        public override Byte Func_InterfaceId { get {return 0x2;} }

		#region Overrides
        /// <summary>
        /// Returns the same hash code for all instances
        /// </summary>
        public override int GetHashCode()
        {
            // A constant hash keeps equal instances hashing alike whatever the address is, at the
            // price of collisions.
            return (0);
        }

        /// <summary>
        /// This method is used for deep comparation of two variables
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            // Exact type match only. A derived type is judged by the base comparison.
            if (obj.GetType() != typeof(Var_Test101)) return base.Equals(obj);
            Var_Test101 cmp = (Var_Test101)obj;
            if (!this.ipAddr.Equals(cmp.ipAddr)) return false;
            return true; /* Equal elements */
        }

        /// <summary>
        /// This operator is used for deep comparation of two variables
        /// </summary>
        public static bool operator == (Var_Test101 a, Var_Test101 b)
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
        public static bool operator != (Var_Test101 a, Var_Test101 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the variable to a binary stream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try {
                // The bare throw keeps the stack trace. Bytes already written remain in the
                // writer.
                ipAddr.ToBinaryStream(writer);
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
                Globals.UnPack(reader, out ipAddr);
                // Ok is set only after the string is fully read. A failure records Fail and
                // rethrows.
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
