#pragma warning disable 1591
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;
using Brimeto.Sally.Edm;

namespace Brimeto.Sally.Edm
{
    /// <summary>
    /// Start executing loaded sweeps.
    /// </summary>
	[Request, Description("Start executing loaded sweeps.")]
	public class StartScan_Request : DeviceRequest<StartScan_Request>
	{
		/// <summary>
		/// Must equal StartScan_Response.Id so the reply is matched to this request.
		/// </summary>
		public const byte Id = 1;
		private Brimeto.Core.CommonTypes.TSyncTime startTime;
		#region ctor
		public StartScan_Request() 
		{
			// A default TSyncTime is sent if the caller never sets StartTime.
			this.startTime = new Brimeto.Core.CommonTypes.TSyncTime();
		}
		public StartScan_Request(Brimeto.Core.CommonTypes.TSyncTime startTime) 
		{
			this.startTime = startTime;
		}
		#endregion ctor
		#region properties
		/// <summary>
        /// EDM needs to recalculates the sweep start-times by adding this time offset to all sweeps. Will result in that the first scan point in
        /// the first sweep will start at the time given in this argument. Only true is the first sweep has time offset 0, but that is common practice.
        /// </summary>
		[Description("EDM needs to recalculates the sweep start-times by adding this time offset to all sweeps. Will result in that the first scan point in\nthe first sweep will start at the time given in this argument. Only true is the first sweep has time offset 0, but that is common practice.")]
		public Brimeto.Core.CommonTypes.TSyncTime StartTime
		{
			get { return startTime; }
			set { startTime = value; }
		}
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		#endregion properties
		#region DeviceRequest<> override properties
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StartScan";
			}
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 11;
			}
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)0;
			}
		}
		#endregion DeviceRequest<> override properties
		#region functions
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)startTime).ToBinaryStream(writer);
			}
			catch (System.Exception exc)
			{
				throw;
			}
		}
		public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
		{
			try
			{
				// This read must mirror the single write in ToBinaryStream; adding a field means
				// adding it in the same order on both sides.
				Brimeto.Types.Globals.UnPack<Brimeto.Core.CommonTypes.TSyncTime>(reader, out startTime);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception exc)
			{
				// Marks the message as failed before rethrowing, so a partly read start time is
				// not taken as valid.
				Parsed = ParsedStatus.FailedInParsing;
				throw;
			}
		}
		#endregion functions
	} // end class
} // end namespace

#pragma warning restore 1591
