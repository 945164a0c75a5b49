/*
 * Describes one network as a device data value with type id 64769: a wide-string SSID, a TU32
 * signal strength and two enums for authentication and encryption. ToBinaryStream writes these
 * four in declaration order, the enums through CalrivoSerializeRoot.WriteEnum, and
 * ParseBinaryStream reads them back in the same order. Equals compares the same four fields.
 * WirelessScan_Response carries an array of these entries.
 */
namespace Brimeto.Core.WirelessNetworking
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Data()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class WirelessNetworkId : DeviceValueType
    {
        public const UInt16 TypeId = 64769;

        TStringW ssid;
        TU32 signalStrength;
        AuthenticationMode authentication;
        EncryptionType encryption;


        /// <summary>
        /// Sets both enums to their Invalid member and builds the string and strength with their
        /// parameterless constructors, so every field is non-null before serialization.
        /// </summary>
        public WirelessNetworkId()
        {
            this.ssid = new TStringW();
            this.signalStrength = new TU32();
            this.authentication = AuthenticationMode.Invalid;
            this.encryption = EncryptionType.Invalid;
        }

        public WirelessNetworkId(TStringW ssid, TU32 signalStrength, AuthenticationMode authentication, EncryptionType encryption)
        {
            this.ssid = ssid;
            this.signalStrength = signalStrength;
            this.authentication = authentication;
            this.encryption = encryption;
        }

        [Description("")]
        public TStringW Ssid { get { return this.ssid; } set { ssid = value; } }
        /// <summary>
        /// The 0 to 100 range in the description is not enforced here. Both the setter and
        /// ParseBinaryStream store any TU32 value.
        /// </summary>
        [Description("Value between 0 and 100 indicating signal strength of the network.")]
        public TU32 SignalStrength { get { return this.signalStrength; } set { signalStrength = value; } }
        [Description("")]
        public AuthenticationMode Authentication { get { return this.authentication; } set { authentication = value; } }
        [Description("")]
        public EncryptionType Encryption { get { return this.encryption; } set { encryption = value; } }



        /// <summary>
        /// Returns 64769 as a literal, which must match the TypeId constant above.
        /// </summary>
        public override UInt16 Type_Id
        {
            get { return 64769; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Only an object of exactly this type is compared field by field. For example, two entries
        /// with the same SSID and enums but strengths 40 and 41 are unequal. The enum fields are
        /// compared with Enum's Equals.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(WirelessNetworkId))
            {
                WirelessNetworkId cObj = (WirelessNetworkId)obj;
                if (!(this.ssid.Equals(cObj.ssid)))
                    return false;
                if (!(this.signalStrength.Equals(cObj.signalStrength)))
                    return false;
                if (!(this.authentication.Equals(cObj.authentication)))
                    return false;
                if (!(this.encryption.Equals(cObj.encryption)))
                    return false;
                return true;
            }
            else return base.Equals(obj);
        }

        public static bool operator ==(WirelessNetworkId a, WirelessNetworkId b)
        {
            if (((object)a == null) && ((object)b == null))
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(WirelessNetworkId a, WirelessNetworkId b)
        {
            return !(a == b);
        }


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.ssid.ToBinaryStream(writer);
                this.signalStrength.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<AuthenticationMode>(this.authentication, writer);
                CalrivoSerializeRoot.WriteEnum<EncryptionType>(this.encryption, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Each read must follow the write order in ToBinaryStream; reading an enum before the
        /// strength would shift every later field. If a read throws after the SSID read, ssid is
        /// already updated and Parsed is INVALID.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack<TStringW>(reader, out this.ssid);
                Globals.UnPack<TU32>(reader, out this.signalStrength);
                this.authentication = (AuthenticationMode)CalrivoSerializeRoot.ReadEnum<AuthenticationMode>(reader);
                this.encryption = (EncryptionType)CalrivoSerializeRoot.ReadEnum<EncryptionType>(reader);
                Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.INVALID;
                throw;
            }
        }

    }
}
