using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
    /// Lists the hardware the device should expect at power-up. This list is the only thing in the
    /// stream.
    /// </summary>
    [Variable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.ComponentModel.Description("")]
    public class Var_MountedDevicesV2 :  Brimeto.Types.Devices.VariableType
    {
        public const System.UInt16 VariableId = 0x204; /* Variable Identifier         */

        TArray<MountedDeviceV2> deviceList; /* list of device types to be mounted at system start up. */
         
        /// <summary>
        /// Default constructor for Var_MountedDevicesV2
        /// Called by default serializer
        /// </summary>
        public Var_MountedDevicesV2()
        {
            // Starts empty, so a fresh instance names no hardware at all.
            this.deviceList = new TArray<MountedDeviceV2>();
        }

        /// <summary>
        /// Constructor for Var_MountedDevicesV2
        /// </summary>
        public Var_MountedDevicesV2(TArray<MountedDeviceV2> deviceList)
        {
            this.deviceList = deviceList;
        }

        /// <summary> 
        /// Tells device which hardware to expect at power up       
        ///  </summary>
        [System.ComponentModel.Description("Tells device which hardware to expect at power up")]
        public MountedDeviceV2[] DeviceList
        {
            get { return deviceList; }
            set { deviceList = value; }
        }

        /// <summary>
        /// Must match VariableId (0x204) above. Change both literals together.
        /// </summary>
        public override System.UInt16 Variable_Id { get { return 0x204; } }
        /// <summary>
        /// This variable is the only one here in category 0x2.
        /// </summary>
        public override System.UInt16 Category { get {return 0x2;} }
        public override Byte Func_InterfaceId { get {return 0x2;} }

		#region Overrides
        /// <summary>
        /// Returns the same hash code for all instances
        /// </summary>
        public override int GetHashCode()
        {
            // A constant hash keeps equal instances hashing alike whatever the list holds, but
            // every instance collides.
            return (0);
        }

        /// <summary>
        /// This method is used for deep comparation of two variables
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            // Exact type match only. A derived type goes to the base comparison.
            if (obj.GetType() != typeof(Var_MountedDevicesV2)) return base.Equals(obj);
            Var_MountedDevicesV2 cmp = (Var_MountedDevicesV2)obj;
            if (!this.deviceList.Equals(cmp.deviceList)) return false;
            return true; /* Equal elements */
        }

        /// <summary>
        /// This operator is used for deep comparation of two variables
        /// </summary>
        public static bool operator == (Var_MountedDevicesV2 a, Var_MountedDevicesV2 b)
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
        public static bool operator != (Var_MountedDevicesV2 a, Var_MountedDevicesV2 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the variable to a binary stream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try {
                // The bare throw keeps the original stack. Partial output stays in the writer.
                deviceList.ToBinaryStream(writer);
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
                Globals.UnPack(reader, out deviceList);
                // Ok is set only once the list is fully read. A failure records Fail and rethrows.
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
