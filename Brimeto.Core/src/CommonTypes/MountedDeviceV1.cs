using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

using System.ComponentModel;
using System.IO;

namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// Class that represents a MountedDeviceV1 type.. 
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [DataAttribute()]
    public class MountedDeviceV1 : DeviceValueType
    {
        /// <summary>
        /// Constant which defines the data type in TP2 protocol.
        /// </summary>
        public const UInt16 TypeId = 0x35;

		#region Private members

		/// <summary>
		/// Field declaration order does not set the wire layout. ToBinaryStream and
		/// ParseBinaryStream do, and both use the same order: capability id, position, serial, hub
		/// chain, command.
		/// </summary>
		TU16 deviceCapabilityId;
		TStringA devicePosition;
		TU32 deviceSerial;
		TU32 hubChain;
		TStringA executableCommand;

		#endregion

		#region Public

		/// <summary>
        /// Initializes a new instance of the <see cref="MountedDeviceV1"/> class.
        /// </summary>
        public MountedDeviceV1()
        {
			// Every field starts as a fresh empty value, so Equals and ToBinaryStream can run on a
			// default-built instance without meeting a null field.
			deviceCapabilityId = new TU16();
			devicePosition = new TStringA();
			deviceSerial = new TU32();
			hubChain = new TU32();
			executableCommand = new TStringA();
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="MountedDeviceV1"/> class.
        /// </summary>
        public MountedDeviceV1( TU16 deviceCapabilityId,  TStringA devicePosition,  TU32 deviceSerial,  TU32 hubChain,  TStringA executableCommand)
        { 
			// Arguments are stored exactly as given, with no checks.
			this.deviceCapabilityId = deviceCapabilityId;
			this.devicePosition = devicePosition;
			this.deviceSerial = deviceSerial;
			this.hubChain = hubChain;
			this.executableCommand = executableCommand;
		}

        /// <summary>
        /// Gets or sets the device capability id.
        /// </summary>
        /// <value>The device capability id.</value>
        [Description("The id of the device capability.")]
        public TU16 DeviceCapabilityId
        {
            get
            {
                return deviceCapabilityId;
            }
            set
            {
                deviceCapabilityId = value;
            }
        }

        /// <summary>
        /// Gets or sets the device position.
        /// </summary>
        /// <value>The device position.</value>
        [Description("Where the device is located in the instrument.")]
        public TStringA DevicePosition
        {
            get
            {
                return devicePosition;
            }
            set
            {
                devicePosition = value;
            }
        }

        /// <summary>
        /// Gets or sets the device serial.
        /// </summary>
        /// <value>The device serial.</value>
        [Description("Serial number of the device.")]
        public TU32 DeviceSerial
        {
            get
            {
                return deviceSerial;
            }
            set
            {
                deviceSerial = value;
            }
        }

        /// <summary>
        /// Gets or sets the hub chain.
        /// </summary>
        /// <value>The hub chain.</value>
        [Description("A chain describing the way through the hub tiers to reach the port, Only 24 bits used, where 4 bits describe one tier. A zero value indicates that the device is not a physical device, instead the ExecutableCommand should define an executable file.\n\n(E.g. 0x000471 describes that there are three tiers of hubs; first hub port 1,  the second hub port 7, third hub port 4 which indicates the port where the device is connected)")]
        public TU32 HubChain
        {
            get
            {
                return hubChain;
            }
            set
            {
                // Any 32-bit value is accepted and written in full. The description's layout (4
                // bits per tier within 24 bits, so at most six tiers of ports 0 to 15) is not
                // checked here.
                hubChain = value;
            }
        }

        /// <summary>
        /// Gets or sets the executable command.
        /// </summary>
        /// <value>The executable command.</value>
        [Description("This string will be sent as input to \"CreateProcess\" as \"LPCTSTR lpApplicationName\".")]
        public TStringA ExecutableCommand
        {
            get
            {
                return executableCommand;
            }
            set
            {
                executableCommand = value;
            }
        }

        /// <summary>
        /// [READ ONLY] Gets the type id for this data type.
        /// </summary>
        /// <value>The type id constant.</value>
        [Browsable(false)]
        public override UInt16 Type_Id
        {
            get
            {
                return TypeId;
            }
        }

        /// <summary>
        /// Gets a hash code based on the contents this type.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            // Returning the same value for every instance keeps the hash consistent with Equals,
            // even after a setter changes a field. Hashed collections then rely entirely on
            // Equals.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The select <see cref="System.Object"/> to compare with the current <see cref="MountedDeviceV1"/>.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Only an exact MountedDeviceV1 is compared field by field. A derived type falls
            // through to base.Equals.
            if (obj.GetType() == typeof(MountedDeviceV1))
            {
                MountedDeviceV1 cmp = (MountedDeviceV1)obj;

				if (!deviceCapabilityId.Equals(cmp.deviceCapabilityId)) return false;
				if (!devicePosition.Equals(cmp.devicePosition)) return false;
				if (!deviceSerial.Equals(cmp.deviceSerial)) return false;
				if (!hubChain.Equals(cmp.hubChain)) return false;
				if (!executableCommand.Equals(cmp.executableCommand)) return false;

                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">B.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(MountedDeviceV1 a, MountedDeviceV1 b)
        {
			// The casts to object stop this operator from calling itself. When only b is null,
			// a.Equals returns false through its own null check.
			if ((object)a == null && (object)b == null)
				return true;
			
			if ((object)a == null)
				return false;

			return a.Equals(b);
		}

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">B.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(MountedDeviceV1 a, MountedDeviceV1 b)
        {
			return !(a == b);
		}

        /// <summary>
        /// Serializes the current instance to a binary stream.
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer)
        {
            try
            {
				// This order is the wire layout and must match ParseBinaryStream field for field.
				// Reordering either side shifts every later value.
				deviceCapabilityId.ToBinaryStream(writer);
				devicePosition.ToBinaryStream(writer);
				deviceSerial.ToBinaryStream(writer);
				hubChain.ToBinaryStream(writer);
				executableCommand.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deserializes data from a binary stream to the current instance.
        /// </summary>
        /// <param name="reader">The source stream object.</param>
        /// <param name="count">The number of bytes the object should occupy in the stream.</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
				Globals.UnPack<TU16>(reader, out deviceCapabilityId);
				Globals.UnPack<TStringA>(reader, out devicePosition);
				Globals.UnPack<TU32>(reader, out deviceSerial);
				Globals.UnPack<TU32>(reader, out hubChain);
				Globals.UnPack<TStringA>(reader, out executableCommand);

				Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Fields unpacked before the failure keep their new values. Parsed is marked
                // failed before the exception is rethrown.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		#endregion
    } // public class MountedDeviceV1
} // namespace Brimeto.Core.CommonTypes
