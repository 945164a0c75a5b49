/*
 * Message classes for the capability query: a response with Id 15 marked Obsolete, and a V2
 * request and response pair with Id 30. Each response holds two TArray fields, the detected
 * capability lists and the actual capabilities, and exposes them as plain arrays through
 * conversions. ToBinaryStream writes the detected array and then the actual array.
 * ParseBinaryStream unpacks them in that same order, so the two methods must always change
 * together. The V2 request has an empty body.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor 
{
	//GetCapabilities declarations
	[Response(), Obsolete]
	public class GetCapabilities_Response : DeviceResponse<GetCapabilities_Response> 
	{
		/// <summary>
		/// Same value as the Func_Id override below. Keep both equal so the constant and the
		/// instance property name the same function.
		/// </summary>
		public const byte Id = 15;
		
		/// <summary>
		/// Both constructors overwrite these null initial values. ToBinaryStream calls into both
		/// fields, so they must be non-null before the response is serialized.
		/// </summary>
		private TArray<Brimeto.Core.CommonTypes.CapabilityList> detectedCapabilities = null;
		private TArray<Brimeto.Core.CommonTypes.Capability> actualCapabilities = null;

		public GetCapabilities_Response()
		{
			// Starts with empty arrays, not null, so a new response can be serialized or read
			// through the properties at once.
			this.detectedCapabilities = new TArray<Brimeto.Core.CommonTypes.CapabilityList>();
			this.actualCapabilities = new TArray<Brimeto.Core.CommonTypes.Capability>();
		}

		public GetCapabilities_Response(TArray<Brimeto.Core.CommonTypes.CapabilityList> detectedCapabilities, TArray<Brimeto.Core.CommonTypes.Capability> actualCapabilities)
		{
			// Stores the arguments as given, with no copy and no check. A null here stays null
			// until a later set or parse replaces it.
			this.detectedCapabilities = detectedCapabilities;
			this.actualCapabilities = actualCapabilities;
		}


		/// <summary>
		/// A list of all detected capabilities grouped per device.
        ///Including capabiliies that have their error flag set or have un fulfilled dependencies.
		/// </summary>
		[Description("A list of all detected capabilities grouped per device.\nIncluding capabiliies that have their error flag set or have un fulfilled dependencies.")]
		public Brimeto.Core.CommonTypes.CapabilityList[] DetectedCapabilities
		{
			// The getter uses TArray's explicit conversion to a plain array. The setter relies on
			// an implicit conversion from an array back to TArray.
			get { return (Brimeto.Core.CommonTypes.CapabilityList[])this.detectedCapabilities; }
			set { this.detectedCapabilities = value; }
		}

		/// <summary>
		/// A list of all capabilities that are available in the instrument.
		/// </summary>
		[Description("A list of all capabilities that are available in the instrument.")]
		public Brimeto.Core.CommonTypes.Capability[] ActualCapabilities
		{
			// Same conversion pattern as DetectedCapabilities, applied to the flat list of
			// capabilities.
			get { return (Brimeto.Core.CommonTypes.Capability[])this.actualCapabilities; }
			set { this.actualCapabilities = value; }
		}






		#region DeviceResponse Members
		/// <summary>
		/// Fixed at false. DefaultValue(false) tells designers that false is the unchanged value.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		
		/// <summary>
		/// Browsable(false) hides these protocol constants from property grids, so only the payload
		/// properties appear there.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 15; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetCapabilities"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			// Returns 2, while the V2 pair below returns 3.
			get { return 2; }
		}
		#endregion

		#region DeviceValueType Members

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Detected lists go first and actual capabilities second. ParseBinaryStream must
				// read in exactly this order.
				this.detectedCapabilities.ToBinaryStream(writer);
				this.actualCapabilities.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;	
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Each UnPack replaces its field through the out parameter. If the second call
				// throws, the first field already holds the newly read data.
				Globals.UnPack(reader, out this.detectedCapabilities);
				Globals.UnPack(reader, out this.actualCapabilities);
				// Reached only after both arrays have unpacked without an exception.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Records the failure before rethrowing, so a caller that catches the exception
				// can still read Parsed.
				Parsed = ParsedStatus.Fail;
				throw;
			}
		}

		#endregion //DeviceValueType Members
	}


	/// <summary>
	/// Same Id, 30, as GetCapabilitiesV2_Response below. The request itself carries no fields.
	/// </summary>
	[Request()]
	[Description("Fetch an array with capabilities for the all devices in system")]
	public class GetCapabilitiesV2_Request : DeviceRequest<GetCapabilitiesV2_Request> 
	{
		public const byte Id = 30;
		
	
		public GetCapabilitiesV2_Request()
		{
		}
		






		#region DeviceRequest<GetCapabilitiesV2_Request> Members

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 30; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetCapabilitiesV2"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return 3; }
		}

		#endregion

		#region DeviceValueType Members
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
	
		/// <summary>
		/// Writes nothing, so the encoded request body is empty.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
	
			}
			catch (Exception)
			{
				throw;	
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
	
				// Reads no bytes and reports success whatever the reader or count holds.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Fail;
				throw;
			}
		}

		#endregion //DeviceValueType Members
	}

	/// <summary>
	/// Same layout and order as GetCapabilities_Response, but with CapabilityListV2 and
	/// CapabilityV2 elements and Id 30.
	/// </summary>
	[Response()]
	[Description("Fetch an array with capabilities for the all devices in system")]
	public class GetCapabilitiesV2_Response : DeviceResponse<GetCapabilitiesV2_Response> 
	{
		public const byte Id = 30;
		
		private TArray<Brimeto.Core.CommonTypes.CapabilityListV2> detectedCapabilities = null;
		private TArray<Brimeto.Core.CommonTypes.CapabilityV2> actualCapabilities = null;

		public GetCapabilitiesV2_Response()
		{
			// Starts with empty arrays so a default V2 response serializes without a null field.
			this.detectedCapabilities = new TArray<Brimeto.Core.CommonTypes.CapabilityListV2>();
			this.actualCapabilities = new TArray<Brimeto.Core.CommonTypes.CapabilityV2>();
		}

		public GetCapabilitiesV2_Response(TArray<Brimeto.Core.CommonTypes.CapabilityListV2> detectedCapabilities, TArray<Brimeto.Core.CommonTypes.CapabilityV2> actualCapabilities)
		{
			// Stores the arguments by reference as passed. Both must be non-null before
			// ToBinaryStream runs.
			this.detectedCapabilities = detectedCapabilities;
			this.actualCapabilities = actualCapabilities;
		}


		/// <summary>
		/// A list of all detected capabilities grouped per device.
        ///Including capabiliies that have their error flag set or have un fulfilled dependencies.
		/// </summary>
		[Description("A list of all detected capabilities grouped per device.\nIncluding capabiliies that have their error flag set or have un fulfilled dependencies.")]
		public Brimeto.Core.CommonTypes.CapabilityListV2[] DetectedCapabilities
		{
			// Explicit conversion out of TArray. The setter depends on TArray accepting a plain
			// CapabilityListV2 array implicitly.
			get { return (Brimeto.Core.CommonTypes.CapabilityListV2[])this.detectedCapabilities; }
			set { this.detectedCapabilities = value; }
		}

		/// <summary>
		/// A list of all capabilities that are available in the instrument.
		/// </summary>
		[Description("A list of all capabilities that are available in the instrument.")]
		public Brimeto.Core.CommonTypes.CapabilityV2[] ActualCapabilities
		{
			get { return (Brimeto.Core.CommonTypes.CapabilityV2[])this.actualCapabilities; }
			set { this.actualCapabilities = value; }
		}






		#region DeviceResponse Members
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 30; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetCapabilitiesV2"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return 3; }
		}
		#endregion

		#region DeviceValueType Members

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Detected lists are written before actual capabilities, matching the read order
				// in ParseBinaryStream.
				this.detectedCapabilities.ToBinaryStream(writer);
				this.actualCapabilities.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;	
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads the detected lists first, then the actual capabilities. A throw on the
				// second read leaves the first field already replaced.
				Globals.UnPack(reader, out this.detectedCapabilities);
				Globals.UnPack(reader, out this.actualCapabilities);
				// Set only when both arrays have been read.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Fail;
				throw;
			}
		}

		#endregion //DeviceValueType Members
	}


}
