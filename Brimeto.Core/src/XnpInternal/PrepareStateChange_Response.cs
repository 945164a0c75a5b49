/*
 * Response to PrepareStateChange, function 117 on interface 1, with an empty payload.
 * ToBinaryStream writes nothing, and ParseBinaryStream reads nothing and always marks the response
 * as parsed, so it acts only as an acknowledgement.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.XnpInternal {
	[Response()]
	public class PrepareStateChange_Response: DeviceResponse<PrepareStateChange_Response>{
	 public const byte Id = 117;

		public PrepareStateChange_Response(){}
		[ 
			DefaultValue(false)
		]
		public override bool IsInternal {get {return false;}}
		
		[Browsable(false)]
		public override byte Func_Id {get {return 117;}}
		[Browsable(false)]
		public override string Func_Name {get {return "PrepareStateChange";}}
		[Browsable(false)]
		public override byte Func_InterfaceId{get {return 1;}}
		[Browsable(false)]
		public override TU16 DefaultTimeOut{get {return 30;}}
		/// <summary>
		/// Writes no bytes; the response carries no fields.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer){
			try{
			}catch(Exception){
				throw;
			}
		}
		/// <summary>
		/// Nothing is read, so this always sets IsParsed regardless of the reader's contents.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count){
			try{
				Parsed = ParsedStatus.IsParsed;
			}catch(Exception){
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
}
}
