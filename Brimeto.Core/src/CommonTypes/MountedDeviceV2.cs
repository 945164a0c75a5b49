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
    /// <i>nroD_DeviceInstance</i> Replaces the oD_DeviceInstance struct, adding information about hub chain.<br/>
    /// <i>oD_DeviceInstance</i> Uniquely identifies an MRU capable device. Please note that the device serial number can 
    /// change during the lifetime of a MRU device. However the server will,
    /// make sure that each instance of a device will have a unique pair of device type and device serial.<br/>
    /// <i>nrT_DeviceType</i> Uniquely identifies the type or class of an MRU device.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MountedDeviceV2 : DeviceValueType
    {

        /// <summary>
        /// Type identifier for MountedDeviceV2, see <see cref="DeviceValueType"/>
        /// </summary>
        public new const UInt16 TypeId = 65;

        #region Private  Properties
        /// <summary>
        /// Fields are listed in wire order. The binding rule is that ToBinaryStream and
        /// ParseBinaryStream walk one and the same sequence.
        /// </summary>
        TU16 deviceCapabilityId;
        TU32 deviceSerial;
        TU8 deviceType;
        TU32 hubChain;
        TStringA serviceInfo;
        #endregion


        #region Statically declared constructors
        /// <summary>
        /// Default constructor of class MountedDeviceV2.
        /// Base types are allocated
        /// </summary>
        public MountedDeviceV2() : base()
        {
            deviceCapabilityId = new TU16();
            deviceSerial = new TU32();
            deviceType = new TU8();
            hubChain = new TU32();
            serviceInfo = new TStringA();
        }

        /// <summary>
        /// Constructor of class MountedDeviceV2.
        /// </summary>
        public MountedDeviceV2(TU16 deviceCapabilityId, TU32 deviceSerial, TU8 deviceType, TU32 hubChain, TStringA serviceInfo)
        {
            // Arguments are stored as given, with no null check. A null here makes Equals and
            // ToBinaryStream throw NullReferenceException when they reach that field.
            this.deviceCapabilityId = deviceCapabilityId;
            this.deviceSerial = deviceSerial;
            this.deviceType = deviceType;
            this.hubChain = hubChain;
            this.serviceInfo = serviceInfo;
        }

        #endregion

         #region Structural Properties Declared
        [Description("")]
        public TU16 DeviceCapabilityId
        {
            get { return deviceCapabilityId; }
            set { deviceCapabilityId = value; }
        }

        [Description("")]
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

        [Description("")]
        public TU32 HubChain
        {
            get { return hubChain; }
            set { hubChain = value; }
        }

        [Description("Information field for service to keep information about the device, such as location.")]
        public TStringA ServiceInfo
        {
            get { return serviceInfo; }
            set { serviceInfo = value; }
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
            // The reader selects the concrete type from this id, so 65 must stay unique among
            // DeviceValueType types and unchanged for streams already written with it.
            get { return MountedDeviceV2.TypeId; }
        }
        #endregion

        /// <summary>
        /// Overridden together with Equals; returns the same value for every instance.
        /// </summary>
        /// <returns>Always 0</returns>
        public override int GetHashCode()
        {
            // A constant keeps instances that compare equal hashing alike even though every field
            // is settable. Hashed collections then decide every lookup through Equals.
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
            // This is an exact type match. An instance of a derived class is not compared field by
            // field here and falls through to base.Equals.
            if (obj.GetType() == typeof(MountedDeviceV2))
            {
                MountedDeviceV2 c = (MountedDeviceV2)obj;
                if (!this.deviceCapabilityId.Equals(c.deviceCapabilityId))
                    return false;
                if (!this.deviceSerial.Equals(c.deviceSerial))
                    return false;
                if (!this.deviceType.Equals(c.deviceType))
                    return false;
                if (!this.hubChain.Equals(c.hubChain))
                    return false;
                if (!this.serviceInfo.Equals(c.serviceInfo))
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
        public static bool operator ==(MountedDeviceV2 a, MountedDeviceV2 b)
        {
            // Two nulls count as equal, and a null left side with a non-null right side is
            // unequal. A null right side reaches Equals, which returns false for it.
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
        public static bool operator !=(MountedDeviceV2 a, MountedDeviceV2 b)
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
                // The write order is the wire format. It must match the UnPack order in
                // ParseBinaryStream exactly, or every later field is read from the wrong bytes.
                this.deviceCapabilityId.ToBinaryStream(writer);
                this.deviceSerial.ToBinaryStream(writer);
                this.deviceType.ToBinaryStream(writer);
                this.hubChain.ToBinaryStream(writer);
                this.serviceInfo.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace. Bytes written by earlier fields
                // stay in the writer.
                throw;
            }
        }

        /// <summary>
        /// This method converts all of the bytes in the input stream into the internal properties that
        /// MountedDeviceV2 is made of. A try catch is used to catch any general exceptions.
        /// </summary>
        /// <param name="reader"> reader The incoming binary stream to parse the internal values of MountedDeviceV2 from. </param>
        /// <param name="count">The total amount of bytes to read from the incoming binary stream and parse it's internal values from.</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Each UnPack advances the reader by what it consumes, so this sequence mirrors
                // ToBinaryStream field for field.
                Globals.UnPack(reader, out deviceCapabilityId);
                Globals.UnPack(reader, out deviceSerial);
                Globals.UnPack(reader, out deviceType);
                Globals.UnPack(reader, out hubChain);
                Globals.UnPack(reader, out serviceInfo);
                // The record is marked parsed only once the last field has been read.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // The reader may already have moved past part of the record. The status is reset
                // before the exception is rethrown so callers can see the record is incomplete.
                Parsed = ParsedStatus.Unparsed;
                throw;
            }
        }
        #endregion

    }
}
