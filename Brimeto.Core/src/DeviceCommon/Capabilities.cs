using System;
using System.Collections.Generic;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
    /// Superseded by CapabilitiesV2 (0x202) and marked Obsolete, so every use draws a compiler
    /// warning. The stream holds only the capability list.
    /// </summary>
    [Variable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Obsolete]
    [System.ComponentModel.Description("")]
    public class Capabilities :  Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Must match the literal returned by Variable_Id below. The two are separate copies and
        /// must be changed together.
        /// </summary>
        public const System.UInt16 VariableId = 0x203; /* Variable Identifier         */

        TArray<Capability> capabilityList; /* List of capabilities.            */
         
        /// <summary>
        /// Default constructor for Capabilities
        /// Called by default serializer
        /// </summary>
        public Capabilities()
        {
            this.capabilityList = new TArray<Capability>();
        }

        /// <summary>
        /// Constructor for Capabilities
        /// </summary>
        public Capabilities(TArray<Capability> capabilityList)
        {
            this.capabilityList = capabilityList;
        }

        /// <summary> 
        /// List of capabilities.       
        ///  </summary>
        [System.ComponentModel.Description("List of capabilities.  Will be deprecated by CapabilitiesV2.")]
        public Capability[] CapabilityList
        {
            // Converts between the list type kept for the stream and a plain array for callers.
            get { return capabilityList; }
            set { capabilityList = value; }
        }

        public override System.UInt16 Variable_Id { get { return 0x203; } }
        /// <summary>
        /// CapabilitiesV2 uses the same category, so category alone does not tell the two apart.
        /// </summary>
        public override System.UInt16 Category { get {return 0x4;} }
        public override Byte Func_InterfaceId { get {return 0x2;} }

		#region Overrides
        /// <summary>
        /// Returns the same hash code for all instances
        /// </summary>
        public override int GetHashCode()
        {
            // A constant hash keeps equal instances hashing alike whatever the list holds. The
            // cost is that every instance lands in one hash bucket.
            return (0);
        }

        /// <summary>
        /// This method is used for deep comparation of two variables
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            // Only an exact type match is compared field by field. A derived type is handed to the
            // base comparison.
            if (obj.GetType() != typeof(Capabilities)) return base.Equals(obj);
            Capabilities cmp = (Capabilities)obj;
            // Expects the list to be non-null, as the default constructor leaves it.
            if (!this.capabilityList.Equals(cmp.capabilityList)) return false;
            return true; /* Equal elements */
        }

        /// <summary>
        /// This operator is used for deep comparation of two variables
        /// </summary>
        public static bool operator == (Capabilities a, Capabilities b)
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
        public static bool operator != (Capabilities a, Capabilities b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the variable to a binary stream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try {
                capabilityList.ToBinaryStream(writer);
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
                Globals.UnPack(reader, out capabilityList);
                // Ok is set only after the whole list has been read. Any failure records Fail and
                // then rethrows the same exception.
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
