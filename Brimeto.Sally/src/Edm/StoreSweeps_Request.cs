/*
 * Carries a list of ScanSweepTime entries, one per sweep, that the device is to run when
 * StartScan_Request arrives, so according to its description this request comes before StartScan.
 * ToBinaryStream hands the list to the TArray's own encoding. ParseBinaryStream rebuilds the field
 * with Globals.UnPack of the same TArray type, so both directions rely on one layout.
 * StoreSweeps_Response shares Id 2 and returns no data.
 */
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
	[Request]
    /// <summary>
    /// Load a list with sweep information to executed by when the StartScan request is sent to EDM.
    /// </summary>
	[Description("Load a list with sweep information to executed by when the StartScan request is sent to EDM.")]
	public class StoreSweeps_Request : DeviceRequest<StoreSweeps_Request>
	{
		public const byte Id = 2;
		private TArray<ScanSweepTime> sweepTimes;
		#region ctor
		public StoreSweeps_Request() 
		{
			// Starts as an empty list rather than null, so a fresh request can be serialized as
			// is.
			this.sweepTimes = new TArray<ScanSweepTime>();
		}
		public StoreSweeps_Request(TArray<ScanSweepTime> sweepTimes) 
		{
			// Stored as given; passing null leaves ToBinaryStream to fail with a null reference.
			this.sweepTimes = sweepTimes;
		}
		#endregion ctor
		#region properties
		/// <summary>
        /// Every element in the list keeps necessary information for one sweep. See type Edm::ScanSweepTime.
        /// </summary>
		[Description("Every element in the list keeps necessary information for one sweep. See type Edm::ScanSweepTime.")]
		public Brimeto.Sally.Edm.ScanSweepTime[] SweepTimes
		{
			// Casts convert between TArray and a plain array; the field stays in TArray form for
			// serialization.
			get { return (Brimeto.Sally.Edm.ScanSweepTime[])sweepTimes; }
			set { sweepTimes = (TArray<ScanSweepTime>)value; }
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
				return "StoreSweeps";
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
				sweepTimes.ToBinaryStream(writer);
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
				// Replaces the whole list on success; sweeps set before parsing are not merged in.
				Brimeto.Types.Globals.UnPack<TArray<Brimeto.Sally.Edm.ScanSweepTime>>(reader, out sweepTimes);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception exc)
			{
				Parsed = ParsedStatus.FailedInParsing;
				throw;
			}
		}
		#endregion functions
	} // end class
} // end namespace

#pragma warning restore 1591
