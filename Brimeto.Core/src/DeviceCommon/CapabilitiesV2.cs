using System;
using System.Collections.Generic;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
    /// Successor to Capabilities (0x203), kept under its own id 0x202 so the two variables stay
    /// distinguishable.
    /// </summary>
    [Variable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.ComponentModel.Description("")]
    public class CapabilitiesV2 :  Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Must match the literal in Variable_Id below. They are separate copies.
        /// </summary>
        public const System.UInt16 VariableId = 0x202; /* Variable Identifier         */

        TArray<CapabilityV2> capabilityList; /* List of capabilities.            */
         
        /// <summary>
        /// Default constructor for CapabilitiesV2
        /// Called by default serializer
        /// </summary>
        public CapabilitiesV2()
        {
            this.capabilityList = new TArray<CapabilityV2>();
        }

        /// <summary>
        /// Constructor for CapabilitiesV2
        /// </summary>
        public CapabilitiesV2(TArray<CapabilityV2> capabilityList)
        {
            this.capabilityList = capabilityList;
        }

        /// <summary> 
        /// List of capabilities.       
        ///  </summary>
        [System.ComponentModel.Description("List of capabilities.")]
        public CapabilityV2[] CapabilityList
        {
            // Converts between the stream list type and a plain array for callers.
            get { return capabilityList; }
            set { capabilityList = value; }
        }

        public override System.UInt16 Variable_Id { get { return 0x202; } }
        /// <summary>
        /// Capabilities uses the same category, so the id is what separates them.
        /// </summary>
        public override System.UInt16 Category { get {return 0x4;} }
        public override Byte Func_InterfaceId { get {return 0x2;} }

		#region Overrides
        /// <summary>
        /// Returns the same hash code for all instances
        /// </summary>
        public override int GetHashCode()
        {
            // A constant hash keeps equal instances hashing alike whatever the list holds. All
            // instances share one bucket.
            return (0);
        }

        /// <summary>
        /// This method is used for deep comparation of two variables
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            // Exact type match only. Anything else, subclasses included, goes to the base
            // comparison.
            if (obj.GetType() != typeof(CapabilitiesV2)) return base.Equals(obj);
            CapabilitiesV2 cmp = (CapabilitiesV2)obj;
            // Expects the list to be non-null, as the default constructor leaves it.
            if (!this.capabilityList.Equals(cmp.capabilityList)) return false;
            return true; /* Equal elements */
        }

        /// <summary>
        /// This operator is used for deep comparation of two variables
        /// </summary>
        public static bool operator == (CapabilitiesV2 a, CapabilitiesV2 b)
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
        public static bool operator != (CapabilitiesV2 a, CapabilitiesV2 b)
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
                // Ok only after the whole list has been read. A failure records Fail, then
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
