using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

using System.ComponentModel;
using System.IO;

namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// Class that represents a CapabilityV2 type..
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [DataAttribute()]
    public class CapabilityV2 : DeviceValueType
    {
        /// <summary>
        /// Constant which defines the data type in TP2 protocol.
        /// </summary>
        public const UInt16 TypeId = 0x40;

		#region Private members

		/// <summary>
		/// Three fields are plain enums and reporter is a nested DeviceValueType. Each uses a
		/// different serialization path, shown in ToBinaryStream.
		/// </summary>
		CapabilityType type;
		TU16 id;
		CapabilityStatus valid;
		CapabilityStatus factoryCalibrated;
		CapabilityStatus userCalibrated;
		TStringA name;
		TStringA revision;
		TStringA serial;
		TArray<TU16> dependencies;
		DeviceInstance reporter;

		#endregion

		#region Public

		/// <summary>
        /// Initializes a new instance of the <see cref="CapabilityV2"/> class.
        /// </summary>
        public CapabilityV2()
        {
			// The enum fields start at None and InvalidValue, so a capability whose statuses were
			// never set reports them as invalid.
			type = CapabilityType.None;
			id = new TU16();
			valid = CapabilityStatus.InvalidValue;
			factoryCalibrated = CapabilityStatus.InvalidValue;
			userCalibrated = CapabilityStatus.InvalidValue;
			name = new TStringA();
			revision = new TStringA();
			serial = new TStringA();
			dependencies = new TArray<TU16>();
			// The reporter starts as an empty DeviceInstance, so ToBinaryStream and Equals can
			// call into it on a default instance.
			reporter = new DeviceInstance();
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="CapabilityV2"/> class.
        /// </summary>
        public CapabilityV2( CapabilityType type,  TU16 id,  CapabilityStatus valid,  CapabilityStatus factoryCalibrated,  CapabilityStatus userCalibrated,  TStringA name,  TStringA revision,  TStringA serial,  TArray<TU16> dependencies,  DeviceInstance reporter)
        { 
			this.type = type;
			this.id = id;
			this.valid = valid;
			this.factoryCalibrated = factoryCalibrated;
			this.userCalibrated = userCalibrated;
			this.name = name;
			this.revision = revision;
			this.serial = serial;
			this.dependencies = dependencies;
			this.reporter = reporter;
		}

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        [Description("Categorise the capability.")]
        public CapabilityType Type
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
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        [Description("Unique identifier for each capability, defined in instrument specific protocol.")]
        public TU16 Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Gets or sets the valid.
        /// </summary>
        /// <value>The valid.</value>
        [Description("Indicates through the capability status if error for this capability was detected. Should not be valid for Option capabilities")]
        public CapabilityStatus Valid
        {
            get
            {
                return valid;
            }
            set
            {
                valid = value;
            }
        }

        /// <summary>
        /// Gets or sets the factory calibrated.
        /// </summary>
        /// <value>The factory calibrated.</value>
        [Description("Indicates through the capability status if the capability is calibrated by service / production. Only valid for Functional and Hardware capabilities")]
        public CapabilityStatus FactoryCalibrated
        {
            get
            {
                return factoryCalibrated;
            }
            set
            {
                factoryCalibrated = value;
            }
        }

        /// <summary>
        /// Gets or sets the user calibrated.
        /// </summary>
        /// <value>The user calibrated.</value>
        [Description("Indicates through the capability status if the capability is calibrated by user. Only available for Functional capabilities.")]
        public CapabilityStatus UserCalibrated
        {
            get
            {
                return userCalibrated;
            }
            set
            {
                userCalibrated = value;
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [Description(null)]
        public TStringA Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Gets or sets the revision.
        /// </summary>
        /// <value>The revision.</value>
        [Description(null)]
        public TStringA Revision
        {
            get
            {
                return revision;
            }
            set
            {
                revision = value;
            }
        }

        /// <summary>
        /// Gets or sets the serial.
        /// </summary>
        /// <value>The serial.</value>
        [Description(null)]
        public TStringA Serial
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
        /// Gets or sets the dependencies.
        /// </summary>
        /// <value>The dependencies.</value>
        [Description("All capability ids in the dependecy array must be present and ok for this capability to be functional.")]
        public TU16[] Dependencies
        {
            get
            {
                // The property converts through TArray's conversion operators in both directions.
                // The field itself always holds a TArray<TU16>.
                return (TU16[])dependencies;
            }
            set
            {
                dependencies = (TArray<TU16>)value;
            }
        }

        /// <summary>
        /// Gets or sets the reporter.
        /// </summary>
        /// <value>The reporter.</value>
        [Description(null)]
        public DeviceInstance Reporter
        {
            get
            {
                return reporter;
            }
            set
            {
                reporter = value;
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
            // A constant hash keeps equal instances hashing alike, even though every field,
            // including the nested reporter, is mutable.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The select <see cref="System.Object"/> to compare with the current <see cref="CapabilityV2"/>.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Only an exact CapabilityV2 is compared field by field. Other types go to
            // base.Equals.
            if (obj.GetType() == typeof(CapabilityV2))
            {
                CapabilityV2 cmp = (CapabilityV2)obj;

				if (!type.Equals(cmp.type)) return false;
				if (!id.Equals(cmp.id)) return false;
				if (!valid.Equals(cmp.valid)) return false;
				if (!factoryCalibrated.Equals(cmp.factoryCalibrated)) return false;
				if (!userCalibrated.Equals(cmp.userCalibrated)) return false;
				if (!name.Equals(cmp.name)) return false;
				if (!revision.Equals(cmp.revision)) return false;
				if (!serial.Equals(cmp.serial)) return false;
				// Dependencies and reporter compare through TArray's and DeviceInstance's own
				// Equals, so their rules decide equality here.
				if (!dependencies.Equals(cmp.dependencies)) return false;
				if (!reporter.Equals(cmp.reporter)) return false;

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
        public static bool operator ==(CapabilityV2 a, CapabilityV2 b)
        {
			// The casts to object avoid recursing into this operator. A null b fails the null
			// check in Equals.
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
        public static bool operator !=(CapabilityV2 a, CapabilityV2 b)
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
				// The enums are written by WriteEnum rather than by a ToBinaryStream of their own,
				// so their encoded width is decided there.
				CalrivoSerializeRoot.WriteEnum<CapabilityType>(type, writer);
				id.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<CapabilityStatus>(valid, writer);
				CalrivoSerializeRoot.WriteEnum<CapabilityStatus>(factoryCalibrated, writer);
				CalrivoSerializeRoot.WriteEnum<CapabilityStatus>(userCalibrated, writer);
				name.ToBinaryStream(writer);
				revision.ToBinaryStream(writer);
				serial.ToBinaryStream(writer);
				dependencies.ToBinaryStream(writer);
				// The reporter's type byte and serial follow the dependencies directly, with
				// nothing between them. A layout change in DeviceInstance therefore moves this
				// record too.
				reporter.ToBinaryStream(writer); 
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
				// This order must mirror ToBinaryStream: type, id, three statuses, name, revision,
				// serial, dependencies, reporter. ReadEnum's result is cast back to the field's
				// enum.
				type= (CapabilityType)CalrivoSerializeRoot.ReadEnum<CapabilityType>(reader);
				Globals.UnPack<TU16>(reader, out id);
				valid= (CapabilityStatus)CalrivoSerializeRoot.ReadEnum<CapabilityStatus>(reader);
				factoryCalibrated= (CapabilityStatus)CalrivoSerializeRoot.ReadEnum<CapabilityStatus>(reader);
				userCalibrated= (CapabilityStatus)CalrivoSerializeRoot.ReadEnum<CapabilityStatus>(reader);
				Globals.UnPack<TStringA>(reader, out name);
				Globals.UnPack<TStringA>(reader, out revision);
				Globals.UnPack<TStringA>(reader, out serial);
				Globals.UnPack<TArray<TU16>>(reader, out dependencies);
				Globals.UnPack<DeviceInstance>(reader, out reporter);				

				Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values. Parsed is set to failed
                // before the exception is rethrown.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		#endregion
    } // public class CapabilityV2
} // namespace Brimeto.Core.CommonTypes
