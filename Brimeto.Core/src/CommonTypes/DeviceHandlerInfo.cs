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
    /// Common info about a device handler instance
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Data]
    public class DeviceHandlerInfo : DeviceValueType
    {

        /// <summary>
        /// Type identifier for DeviceHandlerInfo, see <see cref="DeviceValueType"/>
        /// </summary>
        public new const UInt16 TypeId = 69;

        #region Private  Properties
        /// <summary>
        /// Wire order follows declaration: the handled device, its address, then the current state.
        /// </summary>
        DeviceInstance deviceHandlerInstance;
        TU32 deviceHandlerAddress;
        TU8 currentState;
        #endregion


        #region Statically declared constructors
        /// <summary>
        /// Default constructor of class DeviceHandlerInfo.
        /// Base types are allocated
        /// </summary>
        public DeviceHandlerInfo() : base()
        {
            deviceHandlerInstance = new DeviceInstance();
            deviceHandlerAddress = new TU32();
            currentState = new TU8();
        }

        /// <summary>
        /// Constructor of class DeviceHandlerInfo.
        /// </summary>
        public DeviceHandlerInfo(DeviceInstance deviceHandlerInstance, TU32 deviceHandlerAddress, TU8 currentState)
        {
            // There is no null check. Every argument is dereferenced later by Equals and
            // ToBinaryStream.
            this.deviceHandlerInstance = deviceHandlerInstance;
            this.deviceHandlerAddress = deviceHandlerAddress;
            this.currentState = currentState;
        }

        #endregion

         #region Structural Properties Declared
        [Description("The device instance that the DeviceHandler is handling")]
        public DeviceInstance DeviceHandlerInstance
        {
            get { return deviceHandlerInstance; }
            set { deviceHandlerInstance = value; }
        }

        [Description("The address to the device the DeviceHandler is handling, if set.")]
        public TU32 DeviceHandlerAddress
        {
            get { return deviceHandlerAddress; }
            set { deviceHandlerAddress = value; }
        }

        [Description("The device \"powerstate\" that the DeviceHandler currently think the device is in.")]
        public TU8 CurrentState
        {
            get { return currentState; }
            set { currentState = value; }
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
            // Id 69 is how the reader recognises DeviceHandlerInfo, so it must stay unique among
            // DeviceValueType ids.
            get { return DeviceHandlerInfo.TypeId; }
        }
        #endregion

        /// <summary>
        /// Overridden together with Equals; returns the same value for every instance.
        /// </summary>
        /// <returns>Always 0</returns>
        public override int GetHashCode()
        {
            // A constant hash keeps equal instances together although all fields are settable.
            // Hashed lookups then depend entirely on Equals.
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
            // This is an exact type match. Derived instances are not compared field by field here
            // and fall through to base.Equals.
            if (obj.GetType() == typeof(DeviceHandlerInfo))
            {
                DeviceHandlerInfo c = (DeviceHandlerInfo)obj;
                // All three fields take part, so the same handler reporting a different state is a
                // different value.
                if (!this.deviceHandlerInstance.Equals(c.deviceHandlerInstance))
                    return false;
                if (!this.deviceHandlerAddress.Equals(c.deviceHandlerAddress))
                    return false;
                if (!this.currentState.Equals(c.currentState))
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
        public static bool operator ==(DeviceHandlerInfo a, DeviceHandlerInfo b)
        {
            // Two nulls are equal and a null left side alone is unequal. A null right side reaches
            // Equals, which returns false.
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
        public static bool operator !=(DeviceHandlerInfo a, DeviceHandlerInfo b)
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
                // This sequence defines the stream layout. ParseBinaryStream must unpack the
                // instance, address and state in exactly this order.
                this.deviceHandlerInstance.ToBinaryStream(writer);
                this.deviceHandlerAddress.ToBinaryStream(writer);
                this.currentState.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                // A bare throw keeps the stack trace. Earlier fields remain in the writer.
                throw;
            }
        }

        /// <summary>
        /// This method converts all of the bytes in the input stream into the internal properties that
        /// DeviceHandlerInfo is made of. A try catch is used to catch any general exceptions.
        /// </summary>
        /// <param name="reader"> reader The incoming binary stream to parse the internal values of DeviceHandlerInfo from. </param>
        /// <param name="count">The total amount of bytes to read from the incoming binary stream and parse it's internal values from.</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // This mirrors the ToBinaryStream order. Each UnPack reads from where the previous
                // one stopped.
                Globals.UnPack(reader, out deviceHandlerInstance);
                Globals.UnPack(reader, out deviceHandlerAddress);
                Globals.UnPack(reader, out currentState);
                // This status is set only after the last field has been read.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // The reader may already be part-way through the record. The status is reset to
                // Unparsed before the exception propagates.
                Parsed = ParsedStatus.Unparsed;
                throw;
            }
        }
        #endregion

    }
}
