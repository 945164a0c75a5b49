using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

using System.ComponentModel;
using System.IO;

namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// Class that represents a CapabilityList type..
    /// </summary>
    [DataAttribute()]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class CapabilityList : DeviceValueType
    {
        /// <summary>
        /// Constant which defines the data type in TP2 protocol.
        /// </summary>
        public const UInt16 TypeId = 0x36;

		#region Private members

		TU32 deviceSerial;
		TU8 deviceType;
		/// <summary>
		/// The elements are Capability, not CapabilityV2, so the list's wire layout follows what
		/// Capability writes.
		/// </summary>
		TArray<Capability> capabilities;

		#endregion

		#region Public

		/// <summary>
        /// Initializes a new instance of the <see cref="CapabilityList"/> class.
        /// </summary>
        public CapabilityList()
        {
			// Every field starts as a fresh empty value, so a default list has an empty array
			// rather than null.
			deviceSerial = new TU32();
			deviceType = new TU8();
			capabilities = new TArray<Capability>();
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="CapabilityList"/> class.
        /// </summary>
        public CapabilityList( TU32 deviceSerial,  TU8 deviceType,  TArray<Capability> capabilities)
        { 
			this.deviceSerial = deviceSerial;
			this.deviceType = deviceType;
			this.capabilities = capabilities;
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
        /// Gets or sets the device type.
        /// </summary>
        /// <value>The device type.</value>
        [Description(null)]
        public TU8 DeviceType
        {
            get
            {
                return deviceType;
            }
            set
            {
                deviceType = value;
            }
        }

        /// <summary>
        /// Gets or sets the capabilities.
        /// </summary>
        /// <value>The capabilities.</value>
        [Description("A list of capabilities from the device.")]
        public Capability[] Capabilities
        {
            get
            {
                // The property converts through TArray's conversion operators each way. The field
                // always holds a TArray<Capability>.
                return (Capability[])capabilities;
            }
            set
            {
                capabilities = (TArray<Capability>)value;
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
            // The same hash for every instance stays consistent with Equals while the fields
            // remain settable.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The select <see cref="System.Object"/> to compare with the current <see cref="CapabilityList"/>.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Only an exact CapabilityList is compared. The capability array is compared through
            // TArray's own Equals.
            if (obj.GetType() == typeof(CapabilityList))
            {
                CapabilityList cmp = (CapabilityList)obj;

				if (!deviceSerial.Equals(cmp.deviceSerial)) return false;
				if (!deviceType.Equals(cmp.deviceType)) return false;
				if (!capabilities.Equals(cmp.capabilities)) return false;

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
        public static bool operator ==(CapabilityList a, CapabilityList b)
        {
			// The casts to object avoid recursing into this operator. A null b is rejected by
			// Equals.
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
        public static bool operator !=(CapabilityList a, CapabilityList b)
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
				// The wire order is serial, type byte, then the array. It must match
				// ParseBinaryStream, or the array is read from the wrong offset.
				deviceSerial.ToBinaryStream(writer);
				deviceType.ToBinaryStream(writer);
				capabilities.ToBinaryStream(writer); 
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
				Globals.UnPack<TU32>(reader, out deviceSerial);
				Globals.UnPack<TU8>(reader, out deviceType);
				Globals.UnPack<TArray<Capability>>(reader, out capabilities);				

				Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // The serial or type may already be replaced when the array fails to unpack.
                // Parsed records the failure before the rethrow.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		#endregion
    } // public class CapabilityList
} // namespace Brimeto.Core.CommonTypes
