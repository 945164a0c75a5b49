/*
 * Bundles the parameters for joining or hosting a wifi network into one serializable device
 * variable: SSID, network type, encryption, authentication mode, key and key type. The two strings
 * are serialized as TStringW, and the four settings are written as enums. ToBinaryStream and
 * ParseBinaryStream walk the six fields in the same fixed order, which is the wire format, and
 * parsing records the outcome in Parsed. Equality compares all six fields, the key included.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.WirelessNetworking
{
	[VariableAttribute]
	[Description("Wifi parameters")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public
	class Var_NetworkInfo : VariableType
	{
		#region members

		public
		const ushort VariableId =			64769;

		private TStringW ssid;
		private NetworkType netType;
		private EncryptionType encryption;
		private AuthenticationMode authentication;
		private TStringW key;
		/// <summary>
		/// Says how the key string is to be taken. It defaults to Text, while the other three enums
		/// default to Invalid.
		/// </summary>
		private KeyPhraseType keyType;

		#endregion

		#region constructors

		/// <summary>
		/// A fresh instance is deliberately unconfigured: empty SSID and key, and Invalid network
		/// type, encryption and authentication.
		/// </summary>
		public Var_NetworkInfo()
		{
			ssid = new TStringW( );
			netType = NetworkType.Invalid;
			encryption = EncryptionType.Invalid;
			authentication = AuthenticationMode.Invalid;
			key = new TStringW( );
			keyType = KeyPhraseType.Text;
		} // end Var_NetworkInfo()

		/// <summary>
		/// No validation takes place. Invalid enum values and null strings are stored exactly as
		/// passed.
		/// </summary>
		public Var_NetworkInfo( TStringW ssid, NetworkType netType, EncryptionType encryption, AuthenticationMode authentication, TStringW key, KeyPhraseType keyType )
		{
			this.ssid = ssid;
			this.netType = netType;
			this.encryption = encryption;
			this.authentication = authentication;
			this.key = key;
			this.keyType = keyType;
		} // end Var_NetworkInfo()

		#endregion

		#region properties

		[Description( "The wireless network id to connect to or broadcast" )]
    public TStringW Ssid { get { return ssid; } set { ssid = value; } }
    
		[Description( "Wireless network configuration type" )]
    public NetworkType NetType { get { return netType; } set { netType = value; } }
    
		[Description( "Wireless encryption" )]
    public EncryptionType Encryption { get { return encryption; } set { encryption = value; } }
    
		[Description( "Wireless authentication mode" )]
    public AuthenticationMode Authentication { get { return authentication; } set { authentication = value; } }
    
		[Description( "Key or challenge phrase for WiFi network (will not be returned by get functions)" )]
    public TStringW Key { get { return key; } set { key = value; } }
    
		[Description( null )]
    public KeyPhraseType KeyType { get { return keyType; } set { keyType = value; } }
    

    #endregion

    #region attributes

    public override ushort Variable_Id
      {get {return VariableId;}}
    public override ushort Category
      {get {return 16;}}
    public override byte Func_InterfaceId
      {get {return 0xfd;}}

    #endregion

    #region standard methods

    public override int GetHashCode()
    {
      return 0;
    } // end GetHashCode()

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (obj.GetType() == typeof(Var_NetworkInfo))
      {
        Var_NetworkInfo val = (Var_NetworkInfo)obj;
        if (!this.ssid.Equals(val.ssid))
          return false;
        if (!this.netType.Equals(val.netType))
          return false;
        if (!this.encryption.Equals(val.encryption))
          return false;
        if (!this.authentication.Equals(val.authentication))
          return false;
        // Two configurations that differ only in their key are unequal, because the key is
        // compared like every other field.
        if (!this.key.Equals(val.key))
          return false;
        if (!this.keyType.Equals(val.keyType))
          return false;

        return true;
      } // end if was correct type
      else
        return base.Equals(obj);
    } // end Equals()

    public static bool operator ==(Var_NetworkInfo a, Var_NetworkInfo b)
    {
      if ((object)a == null && (object)b == null)
        return true;
      if ((object)a == null)
        return false;
      return a.Equals(b);
    } // end operator ==()

    public static bool operator !=(Var_NetworkInfo a, Var_NetworkInfo b)
    {
      return !(a == b);
    } // end operator !=()

    #endregion

    #region methods for de-/serialization

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        ((DeviceValueType)this.ssid).ToBinaryStream(writer);
        // Order on the stream: ssid, netType, encryption, authentication, key, keyType. The enums
        // are interleaved with the strings, so any change here must be mirrored in
        // ParseBinaryStream.
        CalrivoSerializeRoot.WriteEnum<NetworkType>(this.netType,writer);
        CalrivoSerializeRoot.WriteEnum<EncryptionType>(this.encryption,writer);
        CalrivoSerializeRoot.WriteEnum<AuthenticationMode>(this.authentication,writer);
        ((DeviceValueType)this.key).ToBinaryStream(writer);
        CalrivoSerializeRoot.WriteEnum<KeyPhraseType>(this.keyType,writer);
      } // end try
      catch (Exception e)
      {
        throw;
      } // end catch
    } // end ToBinaryStream()

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        Globals.UnPack<TStringW>( reader, out this.ssid );
        // Each ReadEnum result is cast back to the enum type it was written as. Reading them out
        // of order would assign values to the wrong setting.
        this.netType = (NetworkType)CalrivoSerializeRoot.ReadEnum<NetworkType>( reader );
        this.encryption = (EncryptionType)CalrivoSerializeRoot.ReadEnum<EncryptionType>( reader );
        this.authentication = (AuthenticationMode)CalrivoSerializeRoot.ReadEnum<AuthenticationMode>( reader );
        // The key is unpacked after all three enums and before keyType, the same position it has
        // in ToBinaryStream.
        Globals.UnPack<TStringW>( reader, out this.key );
        this.keyType = (KeyPhraseType)CalrivoSerializeRoot.ReadEnum<KeyPhraseType>( reader );
        Parsed = ParsedStatus.OK;
      } // end try
      catch (Exception e)
      {
        // On failure the fields already read stay overwritten, and only Parsed signals that the
        // object is incomplete.
        Parsed = ParsedStatus.NOT_VALID;
        throw;
      } // end catch
    } // end ParseBinaryStream()
    #endregion
  }
}
