using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
    /// Holds the address used to reach the device. The stream carries this single string and
    /// nothing else.
    /// </summary>
    [Variable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.ComponentModel.Description("")]
    public class Var_ConnectionParams :  Brimeto.Types.Devices.VariableType
    {
        public const System.UInt16 VariableId = 0x205; /* Variable Identifier         */

        TStringA tcpIpAddr; /* TCP/IP address of the device being connected to. Defaults to localhost.Format: xxx.xxx.xxx.xxx */
         
        /// <summary>
        /// Default constructor for Var_ConnectionParams
        /// Called by default serializer
        /// </summary>
        public Var_ConnectionParams()
        {
            // Defaults to the loopback address, so an instance that is never set points at the
            // local machine.
            this.tcpIpAddr = new TStringA("127.0.0.1");
        }

        /// <summary>
        /// Constructor for Var_ConnectionParams
        /// </summary>
        public Var_ConnectionParams(TStringA tcpIpAddr)
        {
            this.tcpIpAddr = tcpIpAddr;
        }

        /// <summary> 
        /// TCP/IP address of the device being connected to. Default is localhost.
        /// Format: xxx.xxx.xxx.xxx       
        ///  </summary>
        [System.ComponentModel.Description("TCP/IP address of the device being connected to. Default is localhost.  Format: xxx.xxx.xxx.xxx ")]
        public TStringA TcpIpAddr
        {
            get { return tcpIpAddr; }
            // Stores the value as given. The dotted four-part form in the description is not
            // checked here.
            set { tcpIpAddr = value; }
        }

        /// <summary>
        /// Must match VariableId (0x205) above. Both literals must change together.
        /// </summary>
        public override System.UInt16 Variable_Id { get { return 0x205; } }
        public override System.UInt16 Category { get {return 0x10;} }
        public override Byte Func_InterfaceId { get {return 0x2;} }

		#region Overrides
        /// <summary>
        /// Returns the same hash code for all instances
        /// </summary>
        public override int GetHashCode()
        {
            // A constant hash keeps equal instances hashing alike whatever the address holds, but
            // all instances share one bucket.
            return (0);
        }

        /// <summary>
        /// This method is used for deep comparation of two variables
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            // Only an exact type match compares addresses. A derived type goes to the base
            // comparison.
            if (obj.GetType() != typeof(Var_ConnectionParams)) return base.Equals(obj);
            Var_ConnectionParams cmp = (Var_ConnectionParams)obj;
            if (!this.tcpIpAddr.Equals(cmp.tcpIpAddr)) return false;
            return true; /* Equal elements */
        }

        /// <summary>
        /// This operator is used for deep comparation of two variables
        /// </summary>
        public static bool operator == (Var_ConnectionParams a, Var_ConnectionParams b)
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
        public static bool operator != (Var_ConnectionParams a, Var_ConnectionParams b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the variable to a binary stream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try {
                // The bare throw keeps the original stack trace. Bytes written before a failure
                // stay in the writer.
                tcpIpAddr.ToBinaryStream(writer);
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
                Globals.UnPack(reader, out tcpIpAddr);
                // Ok is set only once the string has been read. A failure records Fail before
                // rethrowing.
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
