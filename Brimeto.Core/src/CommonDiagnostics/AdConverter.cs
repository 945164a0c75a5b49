using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonDiagnostics
{
    #region ALL TYPES GROUPED BY TYPE

	/// <summary>
	/// Represents a physical AD-converter in the unit. Used to exchange data between device and host.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), Data]
    public class AdConverter : DeviceValueType
    {
		/// <summary>
		/// Consecutive number as type identifier for type AdConverter
		/// </summary>
        public const ushort TypeId = 4355;

        #region Properties

        // Members
        private TU16 id;
        private TStringA name;
        /// <summary>
        /// channelData holds the AdChannelData elements, so an AdConverter on the wire contains a
        /// nested sequence of channel records.
        /// </summary>
        private TArray<AdChannelData> channelData;

		/// <summary>
		/// Construct a new empty Type typeof(AdConverter)
		/// </summary>
        public AdConverter()
        {
            // Every member starts as an empty instance, so a default AdConverter serializes with
            // an empty channel list.
            id = new TU16();
            name = new TStringA();
            channelData = new TArray<AdChannelData>();
        }

        // Additional Constructors
		/// <summary>
		/// Construct a new typeof(AdConverter) with specified member data values
		/// </summary>
		/// <param name="id">Identifier of the AD-converter</param>
		/// <param name="name">A descriptive name of the AD-converter</param>
		/// <param name="channelData">An array of Ad values from different channels</param>
        public AdConverter(TU16 id, TStringA name, TArray<AdChannelData> channelData)
        {
            this.id = id;
            this.name = name;
            this.channelData = channelData;
        }
        #endregion
        // Public Properties
        #region Properties
		/// <summary>
		/// The id member data. 
		/// Identifier of the AD-converter
		/// </summary>
		[System.ComponentModel.Description("Identifier of the AD-converter")]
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
		/// A descriptive name of the AD-converter
		/// </summary>
		[System.ComponentModel.Description("A descriptive name of the AD-converter")]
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
		/// The channelData member data. 
		/// An array of Ad values from different channels
		/// </summary>
		[System.ComponentModel.Description("An array of Ad values from different channels")]
        public AdChannelData[] ChannelData
        {
            // TArray<AdChannelData> and AdChannelData[] are converted implicitly in both
            // directions, here and in the setter.
            get
            {
                return channelData;
            }
            set
            {
                channelData = value;
            }
        }

        /// <summary>
        /// Returns the consecutive number as type identifier (See TypeId constant.)
        /// </summary>
        public override ushort Type_Id { get { return TypeId; } }
        #endregion

        #region Object overrides methods
        /// <summary>
        /// The hash is a constant so that replacing id, name or channelData through a setter never
        /// breaks the match between Equals and the hash code.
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
            if (obj.GetType() == typeof(AdConverter))
            {
                AdConverter objBase = (AdConverter)obj;

                if (!id.Equals(objBase.id)) return false;
                if (!name.Equals(objBase.name)) return false;
                // Channel equality is whatever TArray.Equals defines for the two arrays.
                if (!channelData.Equals(objBase.channelData)) return false;

                return true;
            }
            else
                return base.Equals(obj);
        }

        public static bool operator ==(AdConverter a, AdConverter b)
        {
            if (((object)a == null) && ((object)b == null))
                return true;
            if (((object)a == null) && ((object)b != null))
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(AdConverter a, AdConverter b)
        {
            return !(a == b);
        }
        #endregion

        #region DeviceValueType implementation

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                id.ToBinaryStream(writer);
                name.ToBinaryStream(writer);
                // The channel array is written last, after id and name, with each element in
                // AdChannelData field order.
                channelData.ToBinaryStream(writer);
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
                Globals.UnPack(reader, out id);
                Globals.UnPack(reader, out name);
                // The array is read after id and name, mirroring ToBinaryStream. Parsed becomes
                // All only if every nested channel record parses.
                Globals.UnPack(reader, out channelData);
                Parsed = ParsedStatus.All;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion

        #endregion

    }

#pragma warning restore 1591
}
