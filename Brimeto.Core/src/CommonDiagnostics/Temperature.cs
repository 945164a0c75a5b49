using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonDiagnostics
{
    #region ALL TYPES GROUPED BY TYPE

	/// <summary>
	/// Represents a physical device temperature sensor
	/// Special class intended for exchange of temperature data between device and host 
	/// </summary>
	[Data, System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class Temperature : DeviceValueType
    {
		/// <summary>
		/// Consecutive number as type identifier for type Temperature
		/// </summary>
        public const ushort TypeId = 4353;

        #region Properties

        // Members
        private TU16 hwCapability;
        private TU16 id;
        private TStringA name;
        private TD32 value;

		/// <summary>
		/// Construct a new empty Type typeof(Temperature)
		/// </summary>
        public Temperature()
        {
            // Every member starts as an empty instance, so a default-constructed Temperature can
            // be serialized or compared without null checks.
            hwCapability = new TU16();
            id = new TU16();
            name = new TStringA();
            value = new TD32();
        }

        // Additional Constructors
		/// <summary>
		/// Construct a new typeof(Temperature) with specified member data values
		/// </summary>
		/// <param name="hwCapability">The hardware capability measured</param>
		/// <param name="id">Identifier of the temperature within the capability if several sensors on the same board. 0, 1, 2...n</param>
		/// <param name="name">A name for temperature data (board, ic etc)</param>
		/// <param name="value">Temperature value in degrees C</param>
        public Temperature(TU16 hwCapability, TU16 id, TStringA name, TD32 value)
        {
            // The arguments are stored as passed, with no null check. A null member throws a
            // NullReferenceException once Equals or ToBinaryStream reaches it.
            this.hwCapability = hwCapability;
            this.id = id;
            this.name = name;
            this.value = value;
        }
        #endregion
        // Public Properties
        #region Properties
		/// <summary>
		/// The hwCapability member data. 
		/// The hardware capability measured
		/// </summary>
		[System.ComponentModel.Description("The hardware capability measured")]
        public TU16 HwCapability
        {
            get
            {
                return hwCapability;
            }
            set
            {
                hwCapability = value;
            }
        }

		/// <summary>
		/// The id member data. 
		/// Identifier of the temperature within the capability if several sensors on the same board. 0, 1, 2...n
		/// </summary>
		[System.ComponentModel.Description("Identifier of the temperature within the capability if several sensors on the same board. 0, 1, 2...n")]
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
		/// The name member data. 
		/// A name for temperature data (board, ic etc)
		/// </summary>
		[System.ComponentModel.Description("A name for temperature data (board, ic etc)")]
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
		/// The value member data. 
		/// Temperature value in degrees C
		/// </summary>
		[System.ComponentModel.Description("Temperature value in degrees C")]
        public TD32 Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// Returns the consecutive number as type identifier (See TypeId constant.)
        /// </summary>
        public override ushort Type_Id { get { return TypeId; } }
        #endregion

        #region Object overrides methods
        /// <summary>
        /// The hash is a constant because every member can be replaced through its setter. Equal
        /// objects therefore always hash alike, and all instances share one hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an exact Temperature is compared member by member. Derived types and other
            // types fall through to base.Equals.
            if (obj.GetType() == typeof(Temperature))
            {
                Temperature objBase = (Temperature)obj;

                if (!hwCapability.Equals(objBase.hwCapability)) return false;
                if (!id.Equals(objBase.id)) return false;
                if (!name.Equals(objBase.name)) return false;
                if (!value.Equals(objBase.value)) return false;

                return true;
            }
            else
                return base.Equals(obj);
        }

        public static bool operator ==(Temperature a, Temperature b)
        {
            if (((object)a == null) && ((object)b == null))
                return true;
            // When a is not null, a null b reaches a.Equals, which returns false.
            if (((object)a == null) && ((object)b != null))
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(Temperature a, Temperature b)
        {
            return !(a == b);
        }
        #endregion

        #region DeviceValueType implementation

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The wire order is hwCapability, id, name, value. ParseBinaryStream and the
                // device must use the same order.
                hwCapability.ToBinaryStream(writer);
                id.ToBinaryStream(writer);
                name.ToBinaryStream(writer);
                value.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack advances the reader past its field. Reordering these lines would
                // misalign every field after the moved one.
                Globals.UnPack(reader, out hwCapability);
                Globals.UnPack(reader, out id);
                Globals.UnPack(reader, out name);
                Globals.UnPack(reader, out value);
                // Parsed becomes All only after the last field has been read.
                Parsed = ParsedStatus.All;
            }
            catch (Exception)
            {
                // Members unpacked before the failure keep their new values. The status records
                // the failure and the exception still reaches the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion

        #endregion

    }

#pragma warning restore 1591
}
