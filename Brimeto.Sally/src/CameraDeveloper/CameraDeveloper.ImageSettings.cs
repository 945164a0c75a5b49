/*
 * Defines the request and response messages for a camera's image settings: contrast, grey, crop
 * and scale, readout offset and sub-pixel fit algorithm, plus a SetLineStretch response. Each
 * request keeps its parameters in private fields. ToBinaryStream writes them in a fixed order, and
 * ParseBinaryStream reads them back in that same order and sets Parsed to Ok, or to ParseError
 * before rethrowing. Each response has no payload: it writes nothing and reports Ok without
 * reading. A request and its response share the same Id, Func_Name and Func_InterfaceId, which is
 * how the pair lines up.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.CameraS;

namespace Brimeto.Sally.CameraDeveloper {
	/// <summary>
	/// Response for function Id 9 (SetLineStretch). It has no fields, so its serialized body is
	/// empty in both directions.
	/// </summary>
	[Response]
	public class SetLineStretch_Response : DeviceResponse<SetLineStretch_Response>{
		/// <summary>
		/// The new modifier hides the inherited Id member, so Func_Id can report this class's own
		/// value of 9.
		/// </summary>
		public new const byte Id = 9;

		#region Constructors
		public SetLineStretch_Response() { }
		#endregion

		#region Interface Properties //
		/// <summary>
		/// The DefaultValue(false) attribute matches the value the getter returns, so
		/// designer-style property views treat the property as unchanged.
		/// </summary>
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false;}
		}

		/// <summary>
		/// Browsable(false) hides these identification properties from property-grid editors, so
		/// only payload properties such as CameraId or Contrast stay visible there.
		/// </summary>
		[Browsable(false)]
		public override Byte Func_Id {
			get { return Id; }
		}

		[Browsable(false)]
		public override String Func_Name {
			get { return "SetLineStretch"; }
		}

		[Browsable(false)]
		public override Byte Func_InterfaceId {
			// Every message class in this file returns this same interface number.
			get { return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 0;}
		}
		#endregion
		#region Interface Methods //
		/// <summary>
		/// Nothing is written, so the serialized body of this response is empty.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer){
 			try {
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Nothing is read from reader, and the message counts as parsed as soon as it arrives. The
		/// catch keeps the same contract as the requests: set ParseError, then rethrow.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
			try {
				this.Parsed = ParsedStatus.Ok;
			} catch (Exception) {
				this.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Request for function 10. The payload is the camera id enum, then the enable flag, then the
	/// contrast value.
	/// </summary>
	[Request]
	public class SetContrastSetting_Request : DeviceRequest<SetContrastSetting_Request> {
		public new const byte Id = 10;
		#region Local Properties //
		private CameraId cameraId;
		private TBool enable;
		private TS32 contrast;
		#endregion

		#region Constructors
		/// <summary>
		/// The defaults are IllegalCameraId, enabled, and contrast 0. A request built this way
		/// names no valid camera until CameraId is assigned.
		/// </summary>
		public SetContrastSetting_Request() {
			this.cameraId = CameraId.IllegalCameraId;
			this.enable = new TBool(true);
			this.contrast = new TS32(0);
		}
		/// <summary>
		/// The arguments are stored as given, with no range check. A contrast of 7 is kept and sent
		/// even though the Contrast description gives -4 to 4.
		/// </summary>
		public SetContrastSetting_Request(CameraId cameraId, TBool enable, TS32 contrast) {
			this.cameraId = cameraId;
			this.enable = enable;
			this.contrast = contrast;
		}
		#endregion

		#region Properties //
		[Description(null)]
		public CameraId CameraId {
			get { return cameraId; }
			set { cameraId = value; }
		}

		[Description("enable or disable contrast algorithm")]
		public TBool Enable {
			get { return enable; }
			set { enable = value; }
		}

		[Description("contrast value between -4 and 4")]
		public TS32 Contrast {
			get { return contrast; }
			set { contrast = value; }
		}

		#endregion

		#region Interface Properties //
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false;}
		}

		[Browsable(false)]
		public override Byte Func_Id {
			get { return Id; }
		}

		[Browsable(false)]
		public override String Func_Name {
			get { return "SetContrastSetting"; }
		}

		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get { return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 0; }
		}
		#endregion
		#region Interface Methods //
		/// <summary>
		/// This order is the wire layout and must match ParseBinaryStream. Swapping enable and
		/// contrast here would make the reader decode each field as the other.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer){
 			try {
				CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
				enable.ToBinaryStream(writer);
				contrast.ToBinaryStream(writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Reads fields in the order ToBinaryStream writes them. If a read throws, Parsed becomes
		/// ParseError and the exception propagates, and fields read before the failure keep their
		/// new values.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
			try {
				// The cast turns ReadEnum's result back into a CameraId.
				this.cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
				Globals.UnPack<TBool>(reader, out enable);
				Globals.UnPack<TS32>(reader, out contrast);

				this.Parsed = ParsedStatus.Ok;
			} catch (Exception) {
				this.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Payload-free response paired with SetContrastSetting_Request through the shared Id 10 and
	/// function name.
	/// </summary>
	[Response]
	public class SetContrastSetting_Response : DeviceResponse<SetContrastSetting_Response>{
		public new const byte Id = 10;

		#region Constructors
		public SetContrastSetting_Response() { }
		#endregion

		#region Interface Properties //
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false;}
		}

		[Browsable(false)]
		public override Byte Func_Id {
			get { return Id; }
		}

		[Browsable(false)]
		public override String Func_Name {
			get { return "SetContrastSetting"; }
		}

		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get { return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 0;}
		}
		#endregion
		#region Interface Methods //
		public override void ToBinaryStream(BinaryWriter writer){
 			try {
			} catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
			try {
				this.Parsed = ParsedStatus.Ok;
			} catch (Exception) {
				this.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Request for function 11. The payload is the camera id followed by a single TBool flag.
	/// </summary>
	[Request]
	public class SetGreySettings_Request : DeviceRequest<SetGreySettings_Request> {
		public new const byte Id = 11;
		#region Local Properties //
		private CameraId cameraId;
		private TBool enable;
		#endregion

		#region Constructors
		/// <summary>
		/// Unlike the contrast request, whose flag defaults to true, enable defaults to false here.
		/// </summary>
		public SetGreySettings_Request() {
			this.cameraId = CameraId.IllegalCameraId;
			this.enable = new TBool(false);
		}
		public SetGreySettings_Request(CameraId cameraId, TBool enable) {
			this.cameraId = cameraId;
			this.enable = enable;
		}
		#endregion

		#region Properties //
		[Description(null)]
		public CameraId CameraId {
			get { return cameraId; }
			set { cameraId = value; }
		}

		[Description(null)]
		public TBool Enable {
			get { return enable; }
			set { enable = value; }
		}
		#endregion

		#region Interface Properties //
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false;}
		}

		[Browsable(false)]
		public override Byte Func_Id {
			get { return Id; }
		}

		[Browsable(false)]
		public override String Func_Name {
			get { return "SetGreySettings"; }
		}

		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get { return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 0; }
		}
		#endregion
		#region Interface Methods //
		/// <summary>
		/// Camera id first, then the flag. ParseBinaryStream reads in the same order.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer){
 			try {
				CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
				enable.ToBinaryStream(writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Mirrors ToBinaryStream field for field. On any exception, Parsed is set to ParseError
		/// before rethrowing.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
			try {
				this.cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
				Globals.UnPack<TBool>(reader, out enable);

				this.Parsed = ParsedStatus.Ok;
			} catch (Exception) {
				this.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Payload-free response paired with SetGreySettings_Request through Id 11.
	/// </summary>
	[Response]
	public class SetGreySettings_Response : DeviceResponse<SetGreySettings_Response>{
		public new const byte Id = 11;

		#region Constructors
		public SetGreySettings_Response() { }
		#endregion

		#region Interface Properties //
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false;}
		}

		[Browsable(false)]
		public override Byte Func_Id {
			get { return Id; }
		}

		[Browsable(false)]
		public override String Func_Name {
			get { return "SetGreySettings"; }
		}

		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get { return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 0;}
		}
		#endregion
		#region Interface Methods //
		public override void ToBinaryStream(BinaryWriter writer){
 			try {
			} catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
			try {
				this.Parsed = ParsedStatus.Ok;
			} catch (Exception) {
				this.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Request for function 12. The payload is the camera id followed by six values, in the order
	/// enable, scale factor, crop start column, crop start row, crop width, crop height.
	/// </summary>
	[Request]
	public class SetCropAndScaleConfiguration_Request : DeviceRequest<SetCropAndScaleConfiguration_Request> {
		public new const byte Id = 12;
		#region Local Properties //
		private CameraId cameraId;
		/// <summary>
		/// This enable is a TS32, not a TBool, so it is written as that integer type. Its wire
		/// layout therefore differs from the enable flags of the contrast and grey requests.
		/// </summary>
		private TS32 enable;
		private TU64 scaleFactor;
		private TU64 cropStartColumn;
		private TU64 cropStartRow;
		private TU64 cropWidth;
		private TU64 cropHeight;
		#endregion

		#region Constructors
		/// <summary>
		/// The default crop window starts at column 0, row 0 and is 640 wide and 480 high. It
		/// covers columns 0 to 639 and rows 0 to 479, with scale factor 1 and enable 0.
		/// </summary>
		public SetCropAndScaleConfiguration_Request() {
			this.cameraId = CameraId.IllegalCameraId;
			this.enable = new TS32(0);
			this.scaleFactor = new TU64(1);
			this.cropStartColumn = new TU64(0);
			this.cropStartRow = new TU64(0);
			this.cropWidth = new TU64(640);
			this.cropHeight = new TU64(480);
		}
		/// <summary>
		/// No validation happens here. For example, a start column of 600 with width 640 is stored
		/// and sent unchanged.
		/// </summary>
		public SetCropAndScaleConfiguration_Request(CameraId cameraId, TS32 enable, TU64 scaleFactor, TU64 cropStartColumn, TU64 cropStartRow, TU64 cropWidth, TU64 cropHeight) {
			this.cameraId = cameraId;
			this.enable = enable;
			this.scaleFactor = scaleFactor;
			this.cropStartColumn = cropStartColumn;
			this.cropStartRow = cropStartRow;
			this.cropWidth = cropWidth;
			this.cropHeight = cropHeight;
		}
		#endregion

		#region Properties //
		[Description(null)]
		public CameraId CameraId {
			get { return cameraId; }
			set { cameraId = value; }
		}

		[Description(null)]
		public TS32 Enable {
			get { return enable; }
			set { enable = value; }
		}

		[Description(null)]
		public TU64 ScaleFactor {
			get { return scaleFactor; }
			set { scaleFactor = value; }
		}

		[Description(null)]
		public TU64 CropStartColumn {
			get { return cropStartColumn; }
			set { cropStartColumn = value; }
		}

		[Description(null)]
		public TU64 CropStartRow {
			get { return cropStartRow; }
			set { cropStartRow = value; }
		}

		[Description(null)]
		public TU64 CropWidth {
			get { return cropWidth; }
			set { cropWidth = value; }
		}

		[Description(null)]
		public TU64 CropHeight {
			get { return cropHeight; }
			set { cropHeight = value; }
		}

		#endregion

		#region Interface Properties //
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false;}
		}

		[Browsable(false)]
		public override Byte Func_Id {
			get { return Id; }
		}

		[Browsable(false)]
		public override String Func_Name {
			get { return "SetCropAndScaleConfiguration"; }
		}

		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get { return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 0; }
		}
		#endregion
		#region Interface Methods //

		/// <summary>
		/// These seven writes define the wire layout. Reordering the four crop values, for example
		/// row before column, would silently swap them on the receiving side.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer){
 			try {
				CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
				enable.ToBinaryStream(writer);
				scaleFactor.ToBinaryStream(writer);
				cropStartColumn.ToBinaryStream(writer);
				cropStartRow.ToBinaryStream(writer);
				cropWidth.ToBinaryStream(writer);
				cropHeight.ToBinaryStream(writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Unpacks in the same seven-step order as ToBinaryStream. A failure part-way leaves
		/// earlier fields updated and later ones unchanged, with Parsed set to ParseError.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
			try {
				this.cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
				Globals.UnPack<TS32>(reader, out enable);
				Globals.UnPack<TU64>(reader, out scaleFactor);
				Globals.UnPack<TU64>(reader, out cropStartColumn);
				Globals.UnPack<TU64>(reader, out cropStartRow);
				Globals.UnPack<TU64>(reader, out cropWidth);
				Globals.UnPack<TU64>(reader, out cropHeight);

				this.Parsed = ParsedStatus.Ok;
			} catch (Exception) {
				this.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Payload-free response paired with SetCropAndScaleConfiguration_Request through Id 12.
	/// </summary>
	[Response]
	public class SetCropAndScaleConfiguration_Response : DeviceResponse<SetCropAndScaleConfiguration_Response>{
		public new const byte Id = 12;

		#region Constructors
		public SetCropAndScaleConfiguration_Response() { }
		#endregion

		#region Interface Properties //
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false;}
		}

		[Browsable(false)]
		public override Byte Func_Id {
			get { return Id; }
		}

		[Browsable(false)]
		public override String Func_Name {
			get { return "SetCropAndScaleConfiguration"; }
		}

		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get { return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 0;}
		}
		#endregion
		#region Interface Methods //
		public override void ToBinaryStream(BinaryWriter writer){
 			try {
			} catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
			try {
				this.Parsed = ParsedStatus.Ok;
			} catch (Exception) {
				this.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Request for function 13. The payload is the camera id, then the column offset, then the row
	/// offset.
	/// </summary>
	[Request]
	public class SetReadoutOffset_Request : DeviceRequest<SetReadoutOffset_Request> {
		public new const byte Id = 13;
		#region Local Properties //
		private CameraId cameraId;
		/// <summary>
		/// The offsets are signed TS32 values, so negative shifts such as a column offset of -2 can
		/// be represented. Both default to 0.
		/// </summary>
		private TS32 columnOffset;
		private TS32 rowOffset;
		#endregion

		#region Constructors
		public SetReadoutOffset_Request() {
			this.cameraId = CameraId.IllegalCameraId;
			this.columnOffset = new TS32(0);
			this.rowOffset = new TS32(0);
		}
		public SetReadoutOffset_Request(CameraId cameraId, TS32 columnOffset, TS32 rowOffset) {
			this.cameraId = cameraId;
			this.columnOffset = columnOffset;
			this.rowOffset = rowOffset;
		}
		#endregion

		#region Properties //
		[Description(null)]
		public CameraId CameraId {
			get { return cameraId; }
			set { cameraId = value; }
		}

		[Description(null)]
		public TS32 ColumnOffset {
			get { return columnOffset; }
			set { columnOffset = value; }
		}

		[Description(null)]
		public TS32 RowOffset {
			get { return rowOffset; }
			set { rowOffset = value; }
		}

		#endregion

		#region Interface Properties //
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false;}
		}

		[Browsable(false)]
		public override Byte Func_Id {
			get { return Id; }
		}

		[Browsable(false)]
		public override String Func_Name {
			get { return "SetReadoutOffset"; }
		}

		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get { return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 0; }
		}
		#endregion
		#region Interface Methods //
		/// <summary>
		/// Column offset is written before row offset, and ParseBinaryStream relies on the same
		/// order.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer){
 			try {
				CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
				columnOffset.ToBinaryStream(writer);
				rowOffset.ToBinaryStream(writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Reads the camera id, column offset and row offset in write order. On failure it sets
		/// ParseError and rethrows.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
			try {
				this.cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
				Globals.UnPack<TS32>(reader, out columnOffset);
				Globals.UnPack<TS32>(reader, out rowOffset);

				this.Parsed = ParsedStatus.Ok;
			} catch (Exception) {
				this.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Payload-free response paired with SetReadoutOffset_Request through Id 13.
	/// </summary>
	[Response]
	public class SetReadoutOffset_Response : DeviceResponse<SetReadoutOffset_Response>{
		public new const byte Id = 13;

		#region Constructors
		public SetReadoutOffset_Response() { }
		#endregion

		#region Interface Properties //
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false;}
		}

		[Browsable(false)]
		public override Byte Func_Id {
			get { return Id; }
		}

		[Browsable(false)]
		public override String Func_Name {
			get { return "SetReadoutOffset"; }
		}

		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get { return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 0;}
		}
		#endregion
		#region Interface Methods //
		public override void ToBinaryStream(BinaryWriter writer){
 			try {
			} catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
			try {
				this.Parsed = ParsedStatus.Ok;
			} catch (Exception) {
				this.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Request for function 14. Unlike the other requests in this file it carries no CameraId, and
	/// its only payload is the SubPixelFitAlgorithm enum value.
	/// </summary>
	[Request]
	public class SetSubPixelAlgorithm_Request : DeviceRequest<SetSubPixelAlgorithm_Request> {
		public new const byte Id = 14;
		#region Local Properties //
		private SubPixelFitAlgorithm subPixelFitAlgorithm;
		#endregion

		#region Constructors
		/// <summary>
		/// A request built without arguments selects SubPixelFitAlgorithm.None.
		/// </summary>
		public SetSubPixelAlgorithm_Request() {
			this.subPixelFitAlgorithm = SubPixelFitAlgorithm.None;
		}
		public SetSubPixelAlgorithm_Request(SubPixelFitAlgorithm subPixelFitAlgorithm) {
			this.subPixelFitAlgorithm = subPixelFitAlgorithm;
		}
		#endregion

		#region Properties //
		[Description("Sub pixel fit algorithm to find sub pixel fit")]
		public SubPixelFitAlgorithm SubPixelFitAlgorithm {
			get { return subPixelFitAlgorithm; }
			set { subPixelFitAlgorithm = value; }
		}

		#endregion

		#region Interface Properties //
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false;}
		}

		[Browsable(false)]
		public override Byte Func_Id {
			get { return Id; }
		}

		[Browsable(false)]
		public override String Func_Name {
			get { return "SetSubPixelAlgorithm"; }
		}

		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get { return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 0; }
		}
		#endregion
		#region Interface Methods //
		/// <summary>
		/// The whole body is one enum value written through the same helper the other requests use
		/// for CameraId.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer){
 			try {
				CalrivoSerializeRoot.WriteEnum<SubPixelFitAlgorithm>(subPixelFitAlgorithm, writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Reads back the single enum value and casts it to SubPixelFitAlgorithm. If the read
		/// throws, Parsed becomes ParseError.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
			try {
				this.subPixelFitAlgorithm = (SubPixelFitAlgorithm)CalrivoSerializeRoot.ReadEnum<SubPixelFitAlgorithm>(reader);

				this.Parsed = ParsedStatus.Ok;
			} catch (Exception) {
				this.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
		#endregion
	}

	/// <summary>
	/// Payload-free response paired with SetSubPixelAlgorithm_Request through Id 14.
	/// </summary>
	[Response]
	public class SetSubPixelAlgorithm_Response : DeviceResponse<SetSubPixelAlgorithm_Response>{
		public new const byte Id = 14;

		#region Constructors
		public SetSubPixelAlgorithm_Response() { }
		#endregion

		#region Interface Properties //
		[DefaultValue(false)]
		public override Boolean IsInternal {
			get { return false;}
		}

		[Browsable(false)]
		public override Byte Func_Id {
			get { return Id; }
		}

		[Browsable(false)]
		public override String Func_Name {
			get { return "SetSubPixelAlgorithm"; }
		}

		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get { return 51; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get { return 0;}
		}
		#endregion
		#region Interface Methods //
		public override void ToBinaryStream(BinaryWriter writer){
 			try {
			} catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
			try {
				this.Parsed = ParsedStatus.Ok;
			} catch (Exception) {
				this.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
		#endregion
	}
} //namespace Brimeto.Sally.CameraDeveloper
