using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonDiagnostics
{
    #region ALL TYPES GROUPED BY TYPE

	/// <summary>
	/// Container for data extracted from one AD channel
	/// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), Data]
    public class AdChannelData : DeviceValueType
    {
		/// <summary>
		/// Consecutive number as type identifier for type AdChannelData
		/// </summary>
        public const ushort TypeId = 4354;

        #region Properties

        // Members
        private TU16 hwCapability;
        private TU16 channel;
        private TStringA name;
        private TStringA unitLabel;
        /// <summary>
        /// alertedHigh and alertedLow are independent flags. Nothing here stops both from being
        /// set, or neither.
        /// </summary>
        private TBool alertedHigh;
        private TBool alertedLow;
        /// <summary>
        /// rawValue and value are both sent. Nothing in this class derives value from rawValue, so
        /// the two can disagree if set separately.
        /// </summary>
        private TU16 rawValue;
        private TD64 value;

		/// <summary>
		/// Construct a new empty Type typeof(AdChannelData)
		/// </summary>
        public AdChannelData()
        {
            // Every member starts as an empty instance, so a default-constructed AdChannelData can
            // be serialized or compared without null checks.
            hwCapability = new TU16();
            channel = new TU16();
            name = new TStringA();
            unitLabel = new TStringA();
            alertedHigh = new TBool();
            alertedLow = new TBool();
            rawValue = new TU16();
            value = new TD64();
        }

        // Additional Constructors
		/// <summary>
		/// Construct a new typeof(AdChannelData) with specified member data values
		/// </summary>
		/// <param name="hwCapability">The hw-capability measured</param>
		/// <param name="channel">From which channel this data is read.</param>
		/// <param name="name">A name for this AD-channel indicating source of, or type of, measurment.</param>
		/// <param name="unitLabel">A string with a nice unit label fitting the "Value" member.</param>
		/// <param name="alertedHigh">This channel has alerted for high level.</param>
		/// <param name="alertedLow">This channel has alerted for low level.</param>
		/// <param name="rawValue">The digital read value from channel.</param>
		/// <param name="value">The value converted to suitebale unit, i.e. mV, mA, C.</param>
        public AdChannelData(TU16 hwCapability, TU16 channel, TStringA name, TStringA unitLabel, TBool alertedHigh, TBool alertedLow, TU16 rawValue, TD64 value)
        {
            // The arguments are stored as passed, with no null check. A null member throws a
            // NullReferenceException once Equals or ToBinaryStream reaches it.
            this.hwCapability = hwCapability;
            this.channel = channel;
            this.name = name;
            this.unitLabel = unitLabel;
            this.alertedHigh = alertedHigh;
            this.alertedLow = alertedLow;
            this.rawValue = rawValue;
            this.value = value;
        }
        #endregion
        // Public Properties
        #region Properties
		/// <summary>
		/// The hwCapability member data. 
		/// The hw-capability measured
		/// </summary>
		[System.ComponentModel.Description("The hw-capability measured")]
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
		/// The channel member data. 
		/// From which channel this data is read.
		/// </summary>
		[System.ComponentModel.Description("From which channel this data is read.")]
        public TU16 Channel
        {
            get
            {
                return channel;
            }
            set
            {
                channel = value;
            }
        }

		/// <summary>
		/// The name member data. 
		/// A name for this AD-channel indicating source of, or type of, measurment.
		/// </summary>
		[System.ComponentModel.Description("A name for this AD-channel indicating source of, or type of, measurment.")]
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
		/// The unitLabel member data. 
		/// A string with a nice unit label fitting the "Value" member.
		/// </summary>
		[System.ComponentModel.Description("A string with a nice unit label fitting the \"Value\" member.")]
        public TStringA UnitLabel
        {
            get
            {
                return unitLabel;
            }
            set
            {
                unitLabel = value;
            }
        }

		/// <summary>
		/// The alertedHigh member data. 
		/// This channel has alerted for high level.
		/// </summary>
		[System.ComponentModel.Description("This channel has alerted for high level.")]
        public TBool AlertedHigh
        {
            get
            {
                return alertedHigh;
            }
            set
            {
                alertedHigh = value;
            }
        }

		/// <summary>
		/// The alertedLow member data. 
		/// This channel has alerted for low level.
		/// </summary>
		[System.ComponentModel.Description("This channel has alerted for low level.")]
        public TBool AlertedLow
        {
            get
            {
                return alertedLow;
            }
            set
            {
                alertedLow = value;
            }
        }

		/// <summary>
		/// The rawValue member data. 
		/// The digital read value from channel.
		/// </summary>
		[System.ComponentModel.Description("The digital read value from channel.")]
        public TU16 RawValue
        {
            get
            {
                return rawValue;
            }
            set
            {
                rawValue = value;
            }
        }

		/// <summary>
		/// The value member data. 
		/// The value converted to suitebale unit, i.e. mV, mA, C.
		/// </summary>
		[System.ComponentModel.Description("The value converted to suitebale unit, i.e. mV, mA, C.")]
        public TD64 Value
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
        /// The hash is a constant because all eight members can be replaced through setters. Equal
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
            // Only an exact AdChannelData is compared field by field. Any other type goes to
            // base.Equals.
            if (obj.GetType() == typeof(AdChannelData))
            {
                AdChannelData objBase = (AdChannelData)obj;

                // The comparison stops at the first member that differs. All eight members must
                // match for the result to be true.
                if (!hwCapability.Equals(objBase.hwCapability)) return false;
                if (!channel.Equals(objBase.channel)) return false;
                if (!name.Equals(objBase.name)) return false;
                if (!unitLabel.Equals(objBase.unitLabel)) return false;
                if (!alertedHigh.Equals(objBase.alertedHigh)) return false;
                if (!alertedLow.Equals(objBase.alertedLow)) return false;
                if (!rawValue.Equals(objBase.rawValue)) return false;
                if (!value.Equals(objBase.value)) return false;

                return true;
            }
            else
                return base.Equals(obj);
        }

        public static bool operator ==(AdChannelData a, AdChannelData b)
        {
            if (((object)a == null) && ((object)b == null))
                return true;
            // When a is not null, a null b reaches a.Equals, which returns false.
            if (((object)a == null) && ((object)b != null))
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(AdChannelData a, AdChannelData b)
        {
            return !(a == b);
        }
        #endregion

        #region DeviceValueType implementation

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The wire order is hwCapability, channel, name, unitLabel, alertedHigh,
                // alertedLow, rawValue, value. It is shared with ParseBinaryStream and the device,
                // and AdConverter embeds it once per channel.
                hwCapability.ToBinaryStream(writer);
                channel.ToBinaryStream(writer);
                name.ToBinaryStream(writer);
                unitLabel.ToBinaryStream(writer);
                alertedHigh.ToBinaryStream(writer);
                alertedLow.ToBinaryStream(writer);
                rawValue.ToBinaryStream(writer);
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
                // Each UnPack advances the reader past its field. Swapping two lines, for example
                // the two TBool flags, would silently exchange their meaning without any error.
                Globals.UnPack(reader, out hwCapability);
                Globals.UnPack(reader, out channel);
                Globals.UnPack(reader, out name);
                Globals.UnPack(reader, out unitLabel);
                Globals.UnPack(reader, out alertedHigh);
                Globals.UnPack(reader, out alertedLow);
                Globals.UnPack(reader, out rawValue);
                Globals.UnPack(reader, out value);
                // Parsed becomes All only after the final TD64 has been read.
                Parsed = ParsedStatus.All;
            }
            catch (Exception)
            {
                // Members read before the failure keep their new values. The status records the
                // failure and the exception still reaches the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion

        #endregion

    }

#pragma warning restore 1591
}
