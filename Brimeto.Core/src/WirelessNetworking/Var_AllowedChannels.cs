/*
 * Holds the channel lists allowed in the 2.4 GHz and 5 GHz bands together with a regulatory
 * domain, as one serializable device variable. The properties expose each list as a plain TU16
 * array and convert it to and from the internal TArray with casts. ToBinaryStream writes the 2.4
 * GHz list, then the 5 GHz list, then the domain as an enum. ParseBinaryStream reads them back in
 * that same order and sets Parsed to match the outcome. Equality compares all three fields in
 * turn.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.WirelessNetworking
{
	[VariableAttribute]
	[Description("Which channels are allowed to be used. Typically set according to the region the instrument will be used in.")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public
	class Var_AllowedChannels : VariableType
	{
		#region members

		public
		const ushort VariableId =			64773;

		/// <summary>
		/// Kept as TArray so it can serialize itself; the public property only sees it through an
		/// array cast.
		/// </summary>
		private TArray<TU16> band24GHz;
		private TArray<TU16> band5GHz;
		private RegulatoryDomain regulatoryDomain;

		#endregion

		#region constructors

		public Var_AllowedChannels()
		{
			band24GHz = new TArray<TU16>( );
			band5GHz = new TArray<TU16>( );
			// A new instance starts with both channel lists empty and the domain set to WorldWide.
			regulatoryDomain = Brimeto.Core.WirelessNetworking.RegulatoryDomain.WorldWide;
		} // end Var_AllowedChannels()

		public Var_AllowedChannels( TArray<TU16> band24GHz, TArray<TU16> band5GHz, RegulatoryDomain regulatoryDomain )
		{
			this.band24GHz = band24GHz;
			this.band5GHz = band5GHz;
			this.regulatoryDomain = regulatoryDomain;
		} // end Var_AllowedChannels()

		#endregion

		#region properties

		[Description( "Which channels in the 2.4 GHz band are allowed to be used. Typically set according to the region the instrument will be used in." )]
    public TU16[] Band24GHz { get { return (TU16[])band24GHz; } set { band24GHz = (TArray<TU16>)value; } }
    
		[Description( "Which channels in the 5 GHz band are allowed to be used. Typically set according to the region the instrument will be used in." )]
    public TU16[] Band5GHz { get { return (TU16[])band5GHz; } set { band5GHz = (TArray<TU16>)value; } }
    
		[Description( null )]
    public RegulatoryDomain RegulatoryDomain { get { return regulatoryDomain; } set { regulatoryDomain = value; } }
    

    #endregion

    #region attributes

    public override ushort Variable_Id
      {get {return VariableId;}}
    /// <summary>
    /// Category 2 is shared with Var_ActiveAdapter and Var_CirronetAdapter, while the other
    /// wireless variables use 16.
    /// </summary>
    public override ushort Category
      {get {return 2;}}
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
      if (obj.GetType() == typeof(Var_AllowedChannels))
      {
        Var_AllowedChannels val = (Var_AllowedChannels)obj;
        // Checks the fields in declaration order and stops at the first mismatch. The two lists
        // are compared with TArray's own Equals.
        if (!this.band24GHz.Equals(val.band24GHz))
          return false;
        if (!this.band5GHz.Equals(val.band5GHz))
          return false;
        if (!this.regulatoryDomain.Equals(val.regulatoryDomain))
          return false;

        return true;
      } // end if was correct type
      else
        return base.Equals(obj);
    } // end Equals()

    public static bool operator ==(Var_AllowedChannels a, Var_AllowedChannels b)
    {
      if ((object)a == null && (object)b == null)
        return true;
      if ((object)a == null)
        return false;
      return a.Equals(b);
    } // end operator ==()

    public static bool operator !=(Var_AllowedChannels a, Var_AllowedChannels b)
    {
      return !(a == b);
    } // end operator !=()

    #endregion

    #region methods for de-/serialization

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        this.band24GHz.ToBinaryStream(writer);
        this.band5GHz.ToBinaryStream(writer);
        // The enum goes last. A reader must take both arrays off the stream before it reaches this
        // value.
        CalrivoSerializeRoot.WriteEnum<RegulatoryDomain>(this.regulatoryDomain,writer);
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
        // Reads in exactly the order ToBinaryStream writes. Swapping these lines would load the 5
        // GHz data into the 2.4 GHz field.
        Globals.UnPack<TArray<TU16>>( reader, out this.band24GHz );
        Globals.UnPack<TArray<TU16>>( reader, out this.band5GHz );
        // ReadEnum's result is cast back to RegulatoryDomain. It is paired with WriteEnum so the
        // value makes the round trip through the stream.
        this.regulatoryDomain = (RegulatoryDomain)CalrivoSerializeRoot.ReadEnum<RegulatoryDomain>( reader );
        Parsed = ParsedStatus.OK;
      } // end try
      catch (Exception e)
      {
        // If a later read fails, fields already read keep their new values, and Parsed marks the
        // whole object NOT_VALID.
        Parsed = ParsedStatus.NOT_VALID;
        throw;
      } // end catch
    } // end ParseBinaryStream()
    #endregion
  }
}
