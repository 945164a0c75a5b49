/*
 * Records a captured time, its sync status and a short text describing the unit, as a serializable
 * data value rather than a numbered variable. It derives from DeviceValueType and is identified
 * only by Type_Id 257, with no category or interface id. ToBinaryStream writes the time, then the
 * status as an enum, then the description. ParseBinaryStream reads them back in that order and
 * sets Parsed. Equality compares all three fields when the types match exactly.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.XnpInternal
{
	[DataAttribute] 
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public
	class UnitSyncTime : DeviceValueType
	{
		#region members

		public
		const ushort TypeId =			257;

		/// <summary>
		/// The property description gives this field the layout of Windows file time: a 64-bit
		/// count of 100 ns ticks. For example, 10,000,000 ticks make one second.
		/// </summary>
		private TSyncTime time;
		/// <summary>
		/// Defaults to Off in the parameterless constructor.
		/// </summary>
		private SyncStatus status;
		/// <summary>
		/// A narrow TStringA, unlike the TStringW used by the wireless variables, so it is
		/// serialized through a different string type.
		/// </summary>
		private TStringA unitDescription;

		#endregion

		#region constructors

		public UnitSyncTime()
		{
			time = new TSyncTime( );
			status = SyncStatus.Off;
			unitDescription = new TStringA( );
		} // end UnitSyncTime()

		public UnitSyncTime( TSyncTime time, SyncStatus status, TStringA unitDescription )
		{
			this.time = time;
			this.status = status;
			this.unitDescription = unitDescription;
		} // end UnitSyncTime()

		#endregion

		#region properties

		[Description( "The captured time. Same type and format as \"Windows file time\". 64-bit counter, 100ns resolution." )]
    public TSyncTime Time { get { return time; } set { time = value; } }
    
		[Description( "Status for reported time (degree of trustworthiness)." )]
    public SyncStatus Status { get { return status; } set { status = value; } }
    
		[Description( "A short one-liner describing the unit. i.e.:\n\"EDM X35 internal time\" or\n\"EDM FPGA time\"" )]
    public TStringA UnitDescription { get { return unitDescription; } set { unitDescription = value; } }
    

    #endregion

    #region attributes

    /// <summary>
    /// The only identity this data type reports, in place of the Variable_Id, Category and
    /// Func_InterfaceId of the variable types.
    /// </summary>
    public override ushort Type_Id
      {get {return TypeId;}}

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
      if (obj.GetType() == typeof(UnitSyncTime))
      {
        UnitSyncTime val = (UnitSyncTime)obj;
        // Time is compared first, then status, then description. Two captures at the same tick
        // with different statuses are unequal.
        if (!this.time.Equals(val.time))
          return false;
        if (!this.status.Equals(val.status))
          return false;
        if (!this.unitDescription.Equals(val.unitDescription))
          return false;

        return true;
      } // end if was correct type
      else
        return base.Equals(obj);
    } // end Equals()

    public static bool operator ==(UnitSyncTime a, UnitSyncTime b)
    {
      if ((object)a == null && (object)b == null)
        return true;
      if ((object)a == null)
        return false;
      return a.Equals(b);
    } // end operator ==()

    public static bool operator !=(UnitSyncTime a, UnitSyncTime b)
    {
      return !(a == b);
    } // end operator !=()

    #endregion

    #region methods for de-/serialization

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        this.time.ToBinaryStream(writer);
        // The status sits between the time and the description on the stream, and
        // ParseBinaryStream reads it at the same position.
        CalrivoSerializeRoot.WriteEnum<SyncStatus>(this.status,writer);
        ((DeviceValueType)this.unitDescription).ToBinaryStream(writer);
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
        // TSyncTime is unpacked through the generic helper, even though ToBinaryStream writes it
        // with the value's own method.
        Globals.UnPack<TSyncTime>( reader, out this.time );
        this.status = (SyncStatus)CalrivoSerializeRoot.ReadEnum<SyncStatus>( reader );
        Globals.UnPack<TStringA>( reader, out this.unitDescription );
        Parsed = ParsedStatus.OK;
      } // end try
      catch (Exception e)
      {
        // Parsed turns NOT_VALID before the rethrow, so a caller that catches the exception can
        // still see that parsing failed.
        Parsed = ParsedStatus.NOT_VALID;
        throw;
      } // end catch
    } // end ParseBinaryStream()
    #endregion
  }
}
