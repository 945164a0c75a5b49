/*
 * Holds the device's answer to GetInterleaveLevelStartOffset_Request: a list of AddressData pairs,
 * which the property text describes as interleave level and start offset in 10 ns units.
 * ToBinaryStream hands the list to the TArray's own ToBinaryStream. ParseBinaryStream replaces the
 * field with what Globals.UnPack reads for the same TArray type, so both directions depend on one
 * encoding. StartOffsets exposes the list as a plain array through casts both ways.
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
	[Response]
    /// <summary>
    /// Read out the now set start time offsets for every interleave level.
    /// </summary>
	[Description("Read out the now set start time offsets for every interleave level.")]
	public class GetInterleaveLevelStartOffset_Response : DeviceResponse<GetInterleaveLevelStartOffset_Response>
	{
		public const byte Id = 7;
		private TArray<AddressData> startOffsets;
		#region ctor
		public GetInterleaveLevelStartOffset_Response() 
		{
			// An empty list by default, so a fresh response can be serialized without hitting a
			// null field.
			this.startOffsets = new TArray<AddressData>();
		}
		public GetInterleaveLevelStartOffset_Response(TArray<AddressData> startOffsets) 
		{
			// Stored as given; a null argument leaves ToBinaryStream to fail with a null
			// reference.
			this.startOffsets = startOffsets;
		}
		#endregion ctor
		#region properties
		/// <summary>
        /// Address is interleave level (1 - 8). Data is start offset in the unit (10ns).
        /// </summary>
		[Description("Address is interleave level (1 - 8). Data is start offset in the unit (10ns).")]
		public Brimeto.Sally.Edm.AddressData[] StartOffsets
		{
			// The field stays in TArray form, which is what ToBinaryStream and UnPack operate on.
			get { return (Brimeto.Sally.Edm.AddressData[])startOffsets; }
			set { startOffsets = (TArray<AddressData>)value; }
		}
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		#endregion properties
		#region DeviceResponse<> override properties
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
				return "GetInterleaveLevelStartOffset";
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
		#endregion DeviceResponse<> override properties
		#region functions
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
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
				// The out argument replaces the whole list, so offsets assigned before parsing are
				// not kept on success.
				Brimeto.Types.Globals.UnPack<TArray<Brimeto.Sally.Edm.AddressData>>(reader, out startOffsets);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception exc)
			{
				Parsed = ParsedStatus.FailedInParsing;
				throw;
			}
		}
		#endregion functions
		#region DeviceResponse<>.implementation Static Implementing IDevTester<>
		#endregion DeviceResponse<>.implementation Static implementing DeviceResponse
	} // end class
} // end namespace

#pragma warning restore 1591
