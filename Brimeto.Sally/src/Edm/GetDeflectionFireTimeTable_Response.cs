#pragma warning disable 1591
using System;
using System.Linq;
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
    /// Read out complete fire time table for one interleave level (160 values)
    /// </summary>
	[Description("Read out complete fire time table for one interleave level (160 values)")]
	public class GetDeflectionFireTimeTable_Response : DeviceResponse<GetDeflectionFireTimeTable_Response>
	{
		/// <summary>
		/// Must equal GetDeflectionFireTimeTable_Request.Id so the reply pairs with its query.
		/// </summary>
		public const byte Id = 5;
		private TArray<AddressData> values;
		#region ctor
		public GetDeflectionFireTimeTable_Response() 
		{
			// Stays empty until a reply is parsed, so Values has no entries before then.
			this.values = new TArray<AddressData>();
		}
		public GetDeflectionFireTimeTable_Response(TArray<AddressData> values) 
		{
			this.values = values;
		}
		#endregion ctor
		#region properties
		/// <summary>
        /// A list with fire time delays for requested interleave level.
        /// Address is position in fire time list (0-159). (0-19: Facet 1)...(140 - 159: Facet 8). Data is time to next shot e.g. value to address 0
        /// is delay from start shot to 2nd shot. Unit for delay is 10ns and valid range is (2500 - 5000). E.g. 3750 = 37.50us.
        /// </summary>
		[Description("A list with fire time delays for requested interleave level.\nAddress is position in fire time list (0-159). (0-19: Facet 1)...(140 - 159: Facet 8). Data is time to next shot e.g. value to address 0\nis delay from start shot to 2nd shot. Unit for delay is 10ns and valid range is (2500 - 5000). E.g. 3750 = 37.50us.")]
		public Brimeto.Sally.Edm.AddressData[] Values
		{
			// A full reply holds 160 entries, 8 facets times 20 addresses; entry 20 is the first
			// delay of facet 2. A value of 2500 counts of 10ns is 25us.
			get { return (Brimeto.Sally.Edm.AddressData[])values; }
			set { values = (TArray<AddressData>)value; }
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
				return "GetDeflectionFireTimeTable";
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
				// Uses the same TArray layout as the table in SetDeflectionFireTimeTable_Request,
				// so both share one format for the entry list.
				values.ToBinaryStream(writer);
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
				// The number of entries comes from the stream; 160 is not enforced here.
				Brimeto.Types.Globals.UnPack<TArray<Brimeto.Sally.Edm.AddressData>>(reader, out values);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception exc)
			{
				// If the table is cut short, the message is marked as failed and the exception is
				// passed on.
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
