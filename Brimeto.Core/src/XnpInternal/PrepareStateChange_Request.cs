/*
 * Request for function 117 on interface 1, asking the device to get ready to move to a target
 * power state. Its payload is a 32-bit flags word followed by the target state enum, written and
 * read in that order. It shares id 117 and the name PrepareStateChange with its response type,
 * which carries no payload.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.XnpInternal {
	[Request()]
	public class PrepareStateChange_Request: DeviceRequest<PrepareStateChange_Request>{
	 public const byte Id = 117;
		/// <summary>
		/// Starts at zero, so a default request sends no flags.
		/// </summary>
		private TU32 flags = new TU32(0);
		/// <summary>
		/// Defaults to DevicePowerState.None until set by the constructor or property.
		/// </summary>
		private DevicePowerState targetStateId = DevicePowerState.None;

		public PrepareStateChange_Request(){}
		public PrepareStateChange_Request(TU32 flags, DevicePowerState targetStateId){
			this.flags = flags;
			this.targetStateId = targetStateId;
		}
		[Description("flags to modify how it works")]		
		public TU32 Flags{
			get{ return flags;}
			set{ flags = value;}
		}
		[Description(null)]		
		public DevicePowerState TargetStateId{
			get{ return targetStateId;}
			set{ targetStateId = value;}
		}		
		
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
		/// <summary>
		/// Thirty units, much longer than the two used by GetCapabilitiesV2.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut{get {return 30;}}
		public override void ToBinaryStream(BinaryWriter writer){
			try{
				flags.ToBinaryStream(writer);
				// The enum goes after the flags through the WriteEnum extension; ParseBinaryStream
				// reads it back with ReadEnum.
				targetStateId.WriteEnum<DevicePowerState>(writer);
			}catch(Exception){
				throw;
			}
		}
		public override void ParseBinaryStream(BinaryReader reader, int count){
			try{
				Globals.UnPack(reader, out flags);
				targetStateId = (DevicePowerState)reader.ReadEnum<DevicePowerState>();
				Parsed = ParsedStatus.IsParsed;
			}catch(Exception){
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
}
}
