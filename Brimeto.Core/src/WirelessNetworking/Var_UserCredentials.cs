/*
 * Holds a user name and a password as a serializable device variable. The name is a wide string
 * and the password a TBlob. ToBinaryStream writes the name and then the password.
 * ParseBinaryStream reads them back in that order and marks Parsed. Equality compares both fields
 * once the exact type matches.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.WirelessNetworking
{
	[VariableAttribute]
	[Description( null )]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public
	class Var_UserCredentials : VariableType
	{
		#region members

		public
		const ushort VariableId =			64771;

		private TStringW name;
		/// <summary>
		/// Stored as a TBlob rather than a string, so the password is serialized and compared as
		/// that type, not as text.
		/// </summary>
		private TBlob password;

		#endregion

		#region constructors

		public Var_UserCredentials()
		{
			name = new TStringW( );
			// Both fields start as empty instances, so a default object can be serialized without
			// setting anything.
			password = new TBlob( );
		} // end Var_UserCredentials()

		/// <summary>
		/// Keeps the given references without copying or checking them.
		/// </summary>
		public Var_UserCredentials( TStringW name, TBlob password )
		{
			this.name = name;
			this.password = password;
		} // end Var_UserCredentials()

		#endregion

		#region properties

		[Description( "user name for joining a wifi-network that requier it" )]
    public TStringW Name { get { return name; } set { name = value; } }
    
		[Description( "applicable to wifi-network connection, this field will not be returned by get" )]
    public TBlob Password { get { return password; } set { password = value; } }
    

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
      if (obj.GetType() == typeof(Var_UserCredentials))
      {
        Var_UserCredentials val = (Var_UserCredentials)obj;
        if (!this.name.Equals(val.name))
          return false;
        // Instances with the same name but different password blobs are unequal.
        if (!this.password.Equals(val.password))
          return false;

        return true;
      } // end if was correct type
      else
        return base.Equals(obj);
    } // end Equals()

    public static bool operator ==(Var_UserCredentials a, Var_UserCredentials b)
    {
      if ((object)a == null && (object)b == null)
        return true;
      if ((object)a == null)
        return false;
      return a.Equals(b);
    } // end operator ==()

    public static bool operator !=(Var_UserCredentials a, Var_UserCredentials b)
    {
      return !(a == b);
    } // end operator !=()

    #endregion

    #region methods for de-/serialization

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        ((DeviceValueType)this.name).ToBinaryStream(writer);
        ((DeviceValueType)this.password).ToBinaryStream(writer);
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
        Globals.UnPack<TStringW>( reader, out this.name );
        // Must follow the name read, matching the write order. UnPack reads the password as TBlob,
        // the same type it was written as.
        Globals.UnPack<TBlob>( reader, out this.password );
        Parsed = ParsedStatus.OK;
      } // end try
      catch (Exception e)
      {
        // A failure in either read leaves Parsed NOT_VALID and passes the exception up.
        Parsed = ParsedStatus.NOT_VALID;
        throw;
      } // end catch
    } // end ParseBinaryStream()
    #endregion
  }
}
