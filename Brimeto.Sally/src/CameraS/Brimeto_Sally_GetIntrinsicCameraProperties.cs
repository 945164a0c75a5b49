/*
 * Carries the GetIntrinsicCameraProperties exchange with a device. The request carries one camera
 * id, and the response carries one IntrinsicCamProperties value. Both classes report the same
 * function number, 27, which matches their Id constant 0x1B, and the same interface number, 27. To
 * send, ToBinaryStream writes the payload to a BinaryWriter. ParseBinaryStream reads it back in
 * the same order and records the outcome in Parsed. A parse failure both sets ParsedFailed and
 * rethrows, so the caller sees the exception and the flag.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Get GetIntrinsicCameraProperties Request
    /// </summary>
    [Request()]
    [Description("Returns a copy of the variable Intrinsic properties")]
    public class GetIntrinsicCameraProperties_Request : DeviceRequest<GetIntrinsicCameraProperties_Request>
    {
        /// <summary>
        /// 0x1B is 27, the same number Func_Id returns; `new` hides the base class's Id.
        /// </summary>
        public new const byte Id = 0x1B;
        #region Fields

        /// <summary>
        /// This is the only payload field, written by ToBinaryStream and replaced by
        /// ParseBinaryStream.
        /// </summary>
        private CameraId cameraId;

        #endregion
        #region Constructors

        public GetIntrinsicCameraProperties_Request() {
			// A request built this way carries IllegalCameraId until CameraId is set.
			this.cameraId = CameraId.IllegalCameraId;
        }

        public GetIntrinsicCameraProperties_Request(CameraId cameraId) {
			this.cameraId = cameraId;
        }

        #endregion
        #region Properties
		[Description("")]
		public CameraId CameraId {
			get {
				return this.cameraId;
			}
			set {
				this.cameraId = value;
			}
		}

        #region DeviceRequest<> Members
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        #endregion
        #region IDeviceFunction Members
        /// <summary>
        /// Browsable(false) keeps these protocol numbers out of property-grid editors.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 27; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetIntrinsicCameraProperties"; }
        }


        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 27; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }
        #endregion
        #endregion

        #region Methods

        public override void ToBinaryStream(System.IO.BinaryWriter writer){
		    try {
				// The payload is just the camera id, written as an enum by the shared serializer;
				// ParseBinaryStream must read it with the matching ReadEnum.
				CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
			}
			catch (System.Exception){ throw; }
        }

		public override void ParseBinaryStream(System.IO.BinaryReader reader,int count) {
			try {
				this.cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                // Parsed becomes ParsedOk only after the read returns without throwing.
                this.Parsed = ParsedStatus.ParsedOk;
			}
			catch (System.Exception){
				// The flag is set before rethrowing, so an object whose parse failed is marked as
				// such even if the exception is caught higher up.
				this.Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
        }
        #endregion
    }

    /// <summary>
    /// Get GetIntrinsicCameraProperties Response
    /// </summary>
    [Response()]
    [Description("Returns a copy of the variable Intrinsic properties")]
    public class GetIntrinsicCameraProperties_Response : DeviceResponse<GetIntrinsicCameraProperties_Response>
    {
        public new const byte Id = 0x1B;

        #region Methods
        #endregion

        #region Fields

        private IntrinsicCamProperties intrinsicCamProperties;

        #endregion
        #region Constructors

        public GetIntrinsicCameraProperties_Response() {
			// The default constructor starts with an empty properties object, so ToBinaryStream on
			// a fresh response has something to write.
			this.intrinsicCamProperties = new IntrinsicCamProperties();
        }

        public GetIntrinsicCameraProperties_Response(IntrinsicCamProperties intrinsicCamProperties) {
			this.intrinsicCamProperties = intrinsicCamProperties;
        }

        #endregion
        #region Properties
		[Description("IntrinsicCamProperties for specified camera")]
		public IntrinsicCamProperties IntrinsicCamProperties {
			get {
				return this.intrinsicCamProperties;
			}
			set {
				this.intrinsicCamProperties = value;
			}
		}

        #region DeviceRequest<> Members
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        #endregion
        #region IDeviceFunction Members
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 27; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetIntrinsicCameraProperties"; }
        }


        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 27; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }
        #endregion
        #endregion

        #region Methods

        public override void ToBinaryStream(System.IO.BinaryWriter writer){
		    try {
				// The whole payload is whatever IntrinsicCamProperties writes for itself.
				this.intrinsicCamProperties.ToBinaryStream(writer);
			}
			catch (System.Exception){ throw; }
        }

		public override void ParseBinaryStream(System.IO.BinaryReader reader,int count) {
			try {
				// UnPack assigns the field through `out`, replacing the object the constructor
				// created rather than filling it in.
				Globals.UnPack<IntrinsicCamProperties>(reader,out this.intrinsicCamProperties);
                this.Parsed = ParsedStatus.ParsedOk;
			}
			catch (System.Exception){
				this.Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
        }
        #endregion
    }
}
