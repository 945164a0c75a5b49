using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


///<Summary>
/// Common types: <br/>
/// Type for common support messages. This file also holds data types used by multiple applications:<br/>
/// <i>nroD_DeviceInstance</i> Replaces the oD_DeviceInstance struct, adding information about hub chain<br/>
/// <i>nrD_CapabilityCAN</i> A general structure of MRU CAN bus capability information
/// </Summary>
namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// <i>nrT_MRU_CAN_Capability_List</i> The structure used when informing the server about the capabilities
    /// supported by the device. The limit of 256 capabilities per device is set higher to easier parsing.
    /// <i>oD_DeviceInstance</i> Uniquely identifies an MRU capable device. Please note that the device serial number can 
    /// change during the lifetime of a MRU device. However the server will,
    /// make sure that each instance of a device will have a unique pair of device type and device serial.<br/>
    /// <i>nrT_DeviceType</i> Uniquely identifies the type or class of an MRU device.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Data]
    public class CapabilityListV2 : DeviceValueType
    {

        /// <summary>
        /// Type identifier for CapabilityListV2, see <see cref="DeviceValueType"/>
        /// </summary>
        public new const UInt16 TypeId = 66;

        #region Private  Properties
        /// <summary>
        /// Declaration order matches the wire order below: serial, then type, then the capability
        /// array.
        /// </summary>
        TU32 deviceSerial;
        TU8 deviceType;
        TArray<CapabilityV2> capabilities;
        #endregion


        #region Statically declared constructors
        /// <summary>
        /// Default constructor of class CapabilityListV2.
        /// Base types are allocated
        /// </summary>
        public CapabilityListV2() : base()
        {
            deviceSerial = new TU32();
            deviceType = new TU8();
            capabilities = new TArray<CapabilityV2>();
        }

        /// <summary>
        /// Constructor of class CapabilityListV2.
        /// </summary>
        public CapabilityListV2(TU32 deviceSerial, TU8 deviceType, TArray<CapabilityV2> capabilities)
        {
            // There is no null check. Every argument is dereferenced later by Equals and
            // ToBinaryStream.
            this.deviceSerial = deviceSerial;
            this.deviceType = deviceType;
            this.capabilities = capabilities;
        }

        #endregion

         #region Structural Properties Declared
        [Description("Serial number of the device.")]
        public TU32 DeviceSerial
        {
            get { return deviceSerial; }
            set { deviceSerial = value; }
        }

        [Description("")]
        public TU8 DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        [Description("A list of capabilities from the device.")]
        public CapabilityV2[] Capabilities
        {
            // Both accessors rely on an implicit conversion between TArray<CapabilityV2> and
            // CapabilityV2[], so the exposed type differs from the stored one.
            get { return capabilities; }
            set { capabilities = value; }
        }
        #endregion


         #region DeviceValueType Overrides
         /// <summary>
         /// Overrides for DeviceValueType which overrides the ValueType
         /// </summary>
         /// <see cref="DeviceValueType"/>
         #region Type_Id Property Override
         /// <summary>
         /// Type_Id Property Override. When writing/reading from a stream the type of the data field to be parsed
         /// is based on this unique id.
         /// </summary>
         /// <returns>The type id of this class. <see cref="TypeId"/></returns>
        public override UInt16 Type_Id
        {
            // The reader selects CapabilityListV2 by id 66, so it must not collide with any other
            // DeviceValueType id.
            get { return CapabilityListV2.TypeId; }
        }
        #endregion

        /// <summary>
        /// Overridden together with Equals; returns the same value for every instance.
        /// </summary>
        /// <returns>Always 0</returns>
        public override int GetHashCode()
        {
            // A constant keeps equal instances hashing alike while all fields remain settable.
            // Hashed lookups are then decided by Equals.
            return 0;
        }

        /// <summary>
        /// Determines if an object is equal to this (all internal values must match)
        /// </summary>
        /// <param name="obj">The object to compare to</param>
        /// <returns>True if values of this and obj match</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an exact CapabilityListV2 is compared field by field. Derived types go to
            // base.Equals.
            if (obj.GetType() == typeof(CapabilityListV2))
            {
                CapabilityListV2 c = (CapabilityListV2)obj;
                if (!this.deviceSerial.Equals(c.deviceSerial))
                    return false;
                if (!this.deviceType.Equals(c.deviceType))
                    return false;
                // Capability comparison is whatever TArray.Equals does. This method adds no
                // element-wise check of its own.
                if (!this.capabilities.Equals(c.capabilities))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Operator == overload
        /// </summary>
        /// <param name="a">The first of two objects</param>
        /// <param name="b">The second of two objects</param>
        /// <returns>Whether all internal values are equal</returns>
        public static bool operator ==(CapabilityListV2 a, CapabilityListV2 b)
        {
            // Two nulls are equal and a null left side alone is unequal. A null right side reaches
            // Equals and yields false.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        /// <summary>
        /// Operator != overload
        /// </summary>
        /// <param name="a">The first of two objects</param>
        /// <param name="b">The second of two objects</param>
        /// <returns>Whether all internal values are not equal</returns>
        public static bool operator !=(CapabilityListV2 a, CapabilityListV2 b)
        {
            return !(a == b);
        }
         /// <summary>
         /// This method takes all of the internal properties and writes them to the stream 
         /// in the correct order. A try catch is used to catch any exceptions as they are all thrown.
         /// </summary>
         /// <param name="writer"> The outgoing message stream to append internal values to in a binary stream. </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The stream layout is fixed by this order: serial, then type, then capabilities.
                // ParseBinaryStream must read them in the same sequence.
                this.deviceSerial.ToBinaryStream(writer);
                this.deviceType.ToBinaryStream(writer);
                this.capabilities.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                // A bare throw preserves the stack trace. Anything already written stays in the
                // writer.
                throw;
            }
        }

        /// <summary>
        /// This method converts all of the bytes in the input stream into the internal properties that
        /// CapabilityListV2 is made of. A try catch is used to catch any general exceptions.
        /// </summary>
        /// <param name="reader"> reader The incoming binary stream to parse the internal values of CapabilityListV2 from. </param>
        /// <param name="count">The total amount of bytes to read from the incoming binary stream and parse it's internal values from.</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // This must mirror the ToBinaryStream order, since each UnPack consumes its bytes
                // from the current reader position.
                Globals.UnPack(reader, out deviceSerial);
                Globals.UnPack(reader, out deviceType);
                Globals.UnPack(reader, out capabilities);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // The reader may be left part-way through the record. The status is reset to
                // Unparsed before the exception continues upward.
                Parsed = ParsedStatus.Unparsed;
                throw;
            }
        }
        #endregion

    }
}
