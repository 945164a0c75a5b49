using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

using System.ComponentModel;
using System.IO;

namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// Class that represents a PackageVersion type..
    /// </summary>
    [DataAttribute()]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class PackageVersion : DeviceValueType
    {
        /// <summary>
        /// Constant which defines the data type in TP2 protocol.
        /// </summary>
        public const UInt16 TypeId = 0x38;

		#region Private members

		/// <summary>
		/// Unlike VersionNumber there is no build field. The tag string comes first on the wire,
		/// then three TU32 values.
		/// </summary>
		TStringA tag;
		TU32 major;
		TU32 minor;
		TU32 revision;

		#endregion

		#region Public

		/// <summary>
        /// Initializes a new instance of the <see cref="PackageVersion"/> class.
        /// </summary>
        public PackageVersion()
        {
			// Every field starts as a fresh empty value, so a default instance can be compared and
			// serialized.
			tag = new TStringA();
			major = new TU32();
			minor = new TU32();
			revision = new TU32();
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="PackageVersion"/> class.
        /// </summary>
        public PackageVersion( TStringA tag,  TU32 major,  TU32 minor,  TU32 revision)
        { 
			this.tag = tag;
			this.major = major;
			this.minor = minor;
			this.revision = revision;
		}
		

        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        /// <value>The tag.</value>
        [Description(null)]
        public TStringA Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        /// <summary>
        /// Gets or sets the major.
        /// </summary>
        /// <value>The major.</value>
        [Description(null)]
        public TU32 Major
        {
            get
            {
                return major;
            }
            set
            {
                major = value;
            }
        }

        /// <summary>
        /// Gets or sets the minor.
        /// </summary>
        /// <value>The minor.</value>
        [Description(null)]
        public TU32 Minor
        {
            get
            {
                return minor;
            }
            set
            {
                minor = value;
            }
        }

        /// <summary>
        /// Gets or sets the revision.
        /// </summary>
        /// <value>The revision.</value>
        [Description(null)]
        public TU32 Revision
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
            // The same hash for every instance keeps it consistent with Equals while fields remain
            // settable.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The select <see cref="System.Object"/> to compare with the current <see cref="PackageVersion"/>.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType() == typeof(PackageVersion))
            {
                PackageVersion cmp = (PackageVersion)obj;

				// The tag takes part in equality, so two packages with equal numbers but different
				// tags are unequal.
				if (!tag.Equals(cmp.tag)) return false;
				if (!major.Equals(cmp.major)) return false;
				if (!minor.Equals(cmp.minor)) return false;
				if (!revision.Equals(cmp.revision)) return false;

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
        public static bool operator ==(PackageVersion a, PackageVersion b)
        {
			// The casts to object avoid recursing into this operator. A null b is rejected by the
			// null check in Equals.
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
        public static bool operator !=(PackageVersion a, PackageVersion b)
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
				// The tag must stay first and this order must match ParseBinaryStream. Otherwise
				// the string is read from bytes meant for the numbers.
				tag.ToBinaryStream(writer);
				major.ToBinaryStream(writer);
				minor.ToBinaryStream(writer);
				revision.ToBinaryStream(writer); 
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
				Globals.UnPack<TStringA>(reader, out tag);
				Globals.UnPack<TU32>(reader, out major);
				Globals.UnPack<TU32>(reader, out minor);
				Globals.UnPack<TU32>(reader, out revision);				

				Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values, and Parsed marks the
                // instance as failed.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		#endregion
    } // public class PackageVersion
} // namespace Brimeto.Core.CommonTypes
