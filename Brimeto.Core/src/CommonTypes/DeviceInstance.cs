using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

using System.ComponentModel;
using System.IO;

namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// Class that represents a DeviceInstance type..
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [DataAttribute()]
    public class DeviceInstance : DeviceValueType
    {
        /// <summary>
        /// Constant which defines the data type in TP2 protocol.
        /// </summary>
        public const UInt16 TypeId = 0x39;

		#region Private members

		/// <summary>
		/// This type is also written inline as the Reporter of CapabilityV2. Changing this layout
		/// changes that type's layout as well.
		/// </summary>
		TU8 type;
		TU32 serial;

		#endregion

		#region Public

		/// <summary>
        /// Initializes a new instance of the <see cref="DeviceInstance"/> class.
        /// </summary>
        public DeviceInstance()
        {
			// Both fields start as fresh empty values, so a default instance, including the one
			// CapabilityV2 creates for its reporter, can be compared and serialized.
			type = new TU8();
			serial = new TU32();
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceInstance"/> class.
        /// </summary>
        public DeviceInstance( TU8 type,  TU32 serial)
        { 
			this.type = type;
			this.serial = serial;
		}
		

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        [Description(null)]
        public TU8 Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        /// <summary>
        /// Gets or sets the serial.
        /// </summary>
        /// <value>The serial.</value>
        [Description(null)]
        public TU32 Serial
        {
            get
            {
                return serial;
            }
            set
            {
                serial = value;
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
            // A constant hash stays consistent with Equals whatever the setters change.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The select <see cref="System.Object"/> to compare with the current <see cref="DeviceInstance"/>.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Only an exact DeviceInstance is compared by type and serial. Other types go to
            // base.Equals.
            if (obj.GetType() == typeof(DeviceInstance))
            {
                DeviceInstance cmp = (DeviceInstance)obj;

				if (!type.Equals(cmp.type)) return false;
				if (!serial.Equals(cmp.serial)) return false;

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
        public static bool operator ==(DeviceInstance a, DeviceInstance b)
        {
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
        public static bool operator !=(DeviceInstance a, DeviceInstance b)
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
				// The type byte goes first, then the serial. ParseBinaryStream reads them in the
				// same order.
				type.ToBinaryStream(writer);
				serial.ToBinaryStream(writer); 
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
				Globals.UnPack<TU8>(reader, out type);
				Globals.UnPack<TU32>(reader, out serial);				

				Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // A failure after the type byte leaves the new type with the old serial. Parsed
                // records the failure before the rethrow.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		#endregion
    } // public class DeviceInstance
} // namespace Brimeto.Core.CommonTypes
