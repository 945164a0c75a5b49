using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

using System.ComponentModel;
using System.IO;

namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// Class that represents a VersionNumber type.
    /// Can be used to tag builds with version number info
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [DataAttribute()]
    public class VersionNumber : DeviceValueType
    {
        /// <summary>
        /// Constant which defines the data type in TP2 protocol.
        /// </summary>
        public const UInt16 TypeId = 0x37;

		#region Private members

		/// <summary>
		/// The wire order is major, minor, build, revision, in both ToBinaryStream and
		/// ParseBinaryStream.
		/// </summary>
		TU32 major;
		TU32 minor;
		TU32 build;
		TU32 revision;

		#endregion

		#region Public

		/// <summary>
        /// Initializes a new instance of the <see cref="VersionNumber"/> class.
        /// </summary>
        public VersionNumber()
        {
			// Every field starts as a fresh empty value, so Equals and ToBinaryStream work on a
			// default-built instance.
			major = new TU32();
			minor = new TU32();
			build = new TU32();
			revision = new TU32();
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="VersionNumber"/> class.
        /// </summary>
        public VersionNumber( TU32 major,  TU32 minor,  TU32 build,  TU32 revision)
        { 
			this.major = major;
			this.minor = minor;
			this.build = build;
			this.revision = revision;
		}

        /// <summary>
        /// Gets or sets the major.
        /// </summary>
        /// <value>The major.</value>
        [Description(@"Not used yet (always 1). This number could represent a significant change for the build, like incompatibilty. ")]
        public TU32 Major
        {
            get
            {
                return major;
            }
            set
            {
                // Nothing here enforces the "always 1" from the description. Any value is stored
                // and written.
                major = value;
            }
        }

        /// <summary>
        /// Gets or sets the minor.
        /// </summary>
        /// <value>The minor.</value>
        [Description(@"Branch number for code base. Zero (0) means trunk (main) branch. Use different numbers for intergration/release branches.")]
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
        /// Gets or sets the build.
        /// </summary>
        /// <value>The build.</value>
        [Description(@"Auto-incremented number for each new build. Reset to zero when creating new branch. ")]
        public TU32 Build
        {
            get
            {
                return build;
            }
            set
            {
                build = value;
            }
        }

        /// <summary>
        /// Gets or sets the revision.
        /// </summary>
        /// <value>The revision.</value>
        [Description("Typically source revision number from SVn (Subversion). Useful for tracking the actual source used for the build. ")]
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
            // A constant hash stays consistent with Equals no matter how the setters change the
            // fields. Hashed lookups then depend on Equals alone.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The select <see cref="System.Object"/> to compare with the current <see cref="VersionNumber"/>.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Only an exact VersionNumber is compared field by field. Any other type goes to
            // base.Equals.
            if (obj.GetType() == typeof(VersionNumber))
            {
                VersionNumber cmp = (VersionNumber)obj;

				if (!major.Equals(cmp.major)) return false;
				if (!minor.Equals(cmp.minor)) return false;
				if (!build.Equals(cmp.build)) return false;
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
        public static bool operator ==(VersionNumber a, VersionNumber b)
        {
			// The casts to object avoid recursing into this operator. A null b is handled by the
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
        public static bool operator !=(VersionNumber a, VersionNumber b)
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
				// All four fields are TU32. Swapping two lines here or in ParseBinaryStream would
				// still parse without error but would silently exchange their meanings.
				major.ToBinaryStream(writer);
				minor.ToBinaryStream(writer);
				build.ToBinaryStream(writer);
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
				Globals.UnPack<TU32>(reader, out major);
				Globals.UnPack<TU32>(reader, out minor);
				Globals.UnPack<TU32>(reader, out build);
				Globals.UnPack<TU32>(reader, out revision);				

				Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values. Parsed records the failure
                // before the rethrow.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		#endregion
    } // public class VersionNumber
} // namespace Brimeto.Core.CommonTypes
