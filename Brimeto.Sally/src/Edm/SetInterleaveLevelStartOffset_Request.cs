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
    /// Set start time offset for every interleave level, Level 1 probably shall have an offset of 0, but it isn't nececcary.
    /// Unit is (ns) and valid range is 0 - 3750 (0 - 37.50us)
    /// </summary>
	[Description("Set start time offset for every interleave level, Level 1 probably shall have an offset of 0, but it isn't nececcary.\nUnit is (ns) and valid range is 0 - 3750 (0 - 37.50us)")]
	public class SetInterleaveLevelStartOffset_Request : DeviceRequest<SetInterleaveLevelStartOffset_Request>
	{
		/// <summary>
		/// Must equal SetInterleaveLevelStartOffset_Response.Id so the reply pairs with its
		/// request.
		/// </summary>
		public const byte Id = 6;
		private TArray<AddressData> startOffsets;
		#region ctor
		public SetInterleaveLevelStartOffset_Request() 
		{
			// An empty list is the default, which sends no offsets.
			this.startOffsets = new TArray<AddressData>();
		}
		public SetInterleaveLevelStartOffset_Request(TArray<AddressData> startOffsets) 
		{
			this.startOffsets = startOffsets;
		}
		#endregion ctor
		#region properties
		/// <summary>
        /// Address is interleave level (1 - 8). Data is start offset in the unit (10ns). Valid offset values are 0 - 3750 (0us - 37.5us).
        /// </summary>
		[Description("Address is interleave level (1 - 8). Data is start offset in the unit (10ns). Valid offset values are 0 - 3750 (0us - 37.5us).")]
		public Brimeto.Sally.Edm.AddressData[] StartOffsets
		{
			// Address is the level, 1-8, not a zero-based index. Data is in 10ns counts, so 3750
			// gives 37.5us and 100 gives 1us.
			get { return (Brimeto.Sally.Edm.AddressData[])startOffsets; }
			set { startOffsets = (TArray<AddressData>)value; }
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
				return "SetInterleaveLevelStartOffset";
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
				// The list is the whole payload and is written without checking the 0-3750 range
				// or for duplicate levels.
				startOffsets.ToBinaryStream(writer);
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
				// Reads the list in the same TArray form that ToBinaryStream writes.
				Brimeto.Types.Globals.UnPack<TArray<Brimeto.Sally.Edm.AddressData>>(reader, out startOffsets);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception exc)
			{
				// The failure is flagged before the rethrow.
				Parsed = ParsedStatus.FailedInParsing;
				throw;
			}
		}
		#endregion functions
	} // end class
} // end namespace

#pragma warning restore 1591
