/*
 * Groups a network number and a lockout key into one serializable device variable. The network
 * number is a TS8 and the key a TU8. ToBinaryStream writes the network number and then the key.
 * ParseBinaryStream unpacks them in the same order and sets Parsed to match the outcome. Equality
 * checks both fields once the exact type matches.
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
	class Var_CirronetNetwork : VariableType
	{
		#region members

		public
		const ushort VariableId =			64774;

		/// <summary>
		/// The property descriptions below give this value two other names in two other contexts,
		/// "Network Number"/"Hop Pattern" and "Channel". The code treats it as one plain value.
		/// </summary>
		private TS8 networkNumber;
		/// <summary>
		/// The descriptions also give this value two other names, "Lockout Key" and "Network ID".
		/// The code keeps it as a single TU8.
		/// </summary>
		private TU8 lockoutKey;

		#endregion

		#region constructors

		/// <summary>
		/// Both fields start as default-constructed instances, never null.
		/// </summary>
		public Var_CirronetNetwork()
		{
			networkNumber = new TS8( );
			lockoutKey = new TU8( );
		} // end Var_CirronetNetwork()

		public Var_CirronetNetwork( TS8 networkNumber, TU8 lockoutKey )
		{
			this.networkNumber = networkNumber;
			this.lockoutKey = lockoutKey;
		} // end Var_CirronetNetwork()

		#endregion

		#region properties

		[Description( "In Cirronet documentation known as Network Number or Hop Pattern. In Brimeto Access known as Channel." )]
    public TS8 NetworkNumber { get { return networkNumber; } set { networkNumber = value; } }
    
		[Description( "In Cirronet documentation known as Lockout Key. In Brimeto Access known as Network ID." )]
    public TU8 LockoutKey { get { return lockoutKey; } set { lockoutKey = value; } }
    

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
      if (obj.GetType() == typeof(Var_CirronetNetwork))
      {
        Var_CirronetNetwork val = (Var_CirronetNetwork)obj;
        // The network number is checked before the key. The first difference returns false without
        // looking further.
        if (!this.networkNumber.Equals(val.networkNumber))
          return false;
        if (!this.lockoutKey.Equals(val.lockoutKey))
          return false;

        return true;
      } // end if was correct type
      else
        return base.Equals(obj);
    } // end Equals()

    public static bool operator ==(Var_CirronetNetwork a, Var_CirronetNetwork b)
    {
      if ((object)a == null && (object)b == null)
        return true;
      if ((object)a == null)
        return false;
      return a.Equals(b);
    } // end operator ==()

    public static bool operator !=(Var_CirronetNetwork a, Var_CirronetNetwork b)
    {
      return !(a == b);
    } // end operator !=()

    #endregion

    #region methods for de-/serialization

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        ((DeviceValueType)this.networkNumber).ToBinaryStream(writer);
        ((DeviceValueType)this.lockoutKey).ToBinaryStream(writer);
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
        // Field order on the stream is fixed: network number first, key second, matching
        // ToBinaryStream. Each value is read with its own type, TS8 then TU8, so reading them in
        // the wrong order would misparse the stream.
        Globals.UnPack<TS8>( reader, out this.networkNumber );
        Globals.UnPack<TU8>( reader, out this.lockoutKey );
        Parsed = ParsedStatus.OK;
      } // end try
      catch (Exception e)
      {
        // A failure after the first UnPack still marks the whole variable NOT_VALID, even though
        // networkNumber may already hold the new value.
        Parsed = ParsedStatus.NOT_VALID;
        throw;
      } // end catch
    } // end ParseBinaryStream()
    #endregion
  }
}
