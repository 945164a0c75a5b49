/*
 * Response to function 116 on interface 1, carrying a single array of CapabilityV2 entries, one
 * per capability the device reports. The array is the whole payload: ToBinaryStream writes it and
 * ParseBinaryStream reads it back, setting Parsed to IsParsed only after success.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.XnpInternal {
	[Response()]
	public class GetCapabilitiesV2_Response: DeviceResponse<GetCapabilitiesV2_Response>{
	 /// <summary>
	 /// Kept equal to the value Func_Id returns.
	 /// </summary>
	 public const byte Id = 116;
		private TArray<CapabilityV2> capabilityArray = new TArray<CapabilityV2>();

		public GetCapabilitiesV2_Response(){}
		public GetCapabilitiesV2_Response(TArray<CapabilityV2> capabilityArray){
			this.capabilityArray = capabilityArray;
		}
		[Description("All capabilities supported by the device, included those with error flags set.")]		
		public CapabilityV2[] CapabilityArray{
			// Converts through TArray's explicit conversions; the setter replaces the stored
			// TArray.
			get{ return (CapabilityV2[])capabilityArray;}
			set{ capabilityArray = (TArray<CapabilityV2>)value;}
		}		
		
		[ 
			DefaultValue(false)
		]
		public override bool IsInternal {get {return false;}}
		
		[Browsable(false)]
		public override byte Func_Id {get {return 116;}}
		[Browsable(false)]
		public override string Func_Name {get {return "GetCapabilitiesV2";}}
		[Browsable(false)]
		public override byte Func_InterfaceId{get {return 1;}}
		/// <summary>
		/// Two units, against 30 for PrepareStateChange; the unit is set by the caller of
		/// DefaultTimeOut.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{get {return 2;}}
		public override void ToBinaryStream(BinaryWriter writer){
			try{
				capabilityArray.ToBinaryStream(writer);
			}catch(Exception){
				throw;
			}
		}
		/// <summary>
		/// The count argument is not consulted; a failed read sets ParseFailed and rethrows.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count){
			try{
				Globals.UnPack(reader, out capabilityArray);
				Parsed = ParsedStatus.IsParsed;
			}catch(Exception){
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
}
}
