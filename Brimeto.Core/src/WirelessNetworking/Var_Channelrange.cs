/*
 * Describes which radio frequency and channels a wifi radio may use, plus a single server channel,
 * as a serializable device variable. On the stream the frequency is written first as an enum, then
 * the channel array, then the server channel. Parsing reads the same sequence back and sets Parsed
 * to OK or NOT_VALID. Equality requires the same exact type and equal values in all three fields.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.WirelessNetworking
{
	[VariableAttribute]
	[Description("Tells wifi chip which channels to use")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public
	class Var_ChannelRange : VariableType
	{
		#region members

		public
		const ushort VariableId =			64770;

		private RadioFrequency frequency;
		private TArray<TU16> channels;
		private TU16 serverChannel;

		#endregion

		#region constructors

		public Var_ChannelRange()
		{
			// A new instance starts with the frequency Invalid, an empty channel list and a
			// default-constructed server channel.
			frequency = RadioFrequency.Invalid;
			channels = new TArray<TU16>( );
			serverChannel = new TU16( );
		} // end Var_ChannelRange()

		/// <summary>
		/// Stores the given references as they are, so the caller must supply a non-null channel
		/// array and server channel.
		/// </summary>
		public Var_ChannelRange( RadioFrequency frequency, TArray<TU16> channels, TU16 serverChannel )
		{
			this.frequency = frequency;
			this.channels = channels;
			this.serverChannel = serverChannel;
		} // end Var_ChannelRange()

		#endregion

		#region properties

		[Description( null )]
    public RadioFrequency Frequency { get { return frequency; } set { frequency = value; } }
    
		[Description( "Channels to allow wifi radio to connect broadcast on" )]
    public TU16[] Channels { get { return (TU16[])channels; } set { channels = (TArray<TU16>)value; } }
    
		[Description( null )]
    public TU16 ServerChannel { get { return serverChannel; } set { serverChannel = value; } }
    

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
      if (obj.GetType() == typeof(Var_ChannelRange))
      {
        Var_ChannelRange val = (Var_ChannelRange)obj;
        // Frequency is compared first, so two ranges on different frequencies are unequal whatever
        // their channels are.
        if (!this.frequency.Equals(val.frequency))
          return false;
        if (!this.channels.Equals(val.channels))
          return false;
        if (!this.serverChannel.Equals(val.serverChannel))
          return false;

        return true;
      } // end if was correct type
      else
        return base.Equals(obj);
    } // end Equals()

    public static bool operator ==(Var_ChannelRange a, Var_ChannelRange b)
    {
      if ((object)a == null && (object)b == null)
        return true;
      if ((object)a == null)
        return false;
      return a.Equals(b);
    } // end operator ==()

    public static bool operator !=(Var_ChannelRange a, Var_ChannelRange b)
    {
      return !(a == b);
    } // end operator !=()

    #endregion

    #region methods for de-/serialization

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // Write order is frequency, channels, server channel. ParseBinaryStream relies on this
        // sequence exactly.
        CalrivoSerializeRoot.WriteEnum<RadioFrequency>(this.frequency,writer);
        this.channels.ToBinaryStream(writer);
        ((DeviceValueType)this.serverChannel).ToBinaryStream(writer);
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
        // The enum has to be read before UnPack runs, because it sits first on the stream.
        this.frequency = (RadioFrequency)CalrivoSerializeRoot.ReadEnum<RadioFrequency>( reader );
        Globals.UnPack<TArray<TU16>>( reader, out this.channels );
        // Reads the server channel last. A stream that ends after the array throws here and leaves
        // Parsed NOT_VALID.
        Globals.UnPack<TU16>( reader, out this.serverChannel );
        Parsed = ParsedStatus.OK;
      } // end try
      catch (Exception e)
      {
        Parsed = ParsedStatus.NOT_VALID;
        throw;
      } // end catch
    } // end ParseBinaryStream()
    #endregion
  }
}
