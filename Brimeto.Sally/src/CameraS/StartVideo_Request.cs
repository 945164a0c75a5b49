/*
 * Carries a request to start video streaming from one camera with a zoom value. Only the camera id
 * and the zoom are sent: ToBinaryStream writes them and ParseBinaryStream reads them back, in that
 * order.
 */
using System;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;
using System.IO;

namespace Brimeto.Sally.CameraS
{
    [Description("Start h264 video streaming from camera.")]
    [Request()]
    [Obsolete]
    public class StartVideo_Request : DeviceRequest<StartVideo_Request>
    {
        /// <summary>
        /// Function number 2 in interface 27, between CaptureImageManual at 1 and the video frame
        /// events at 4 to 6.
        /// </summary>
        public const byte Id = 2;

		private CameraId cameraId;
        private TU32 zoom;

		public StartVideo_Request()
            : base()
        {
            // The camera starts as IllegalCameraId and the zoom as a new default value, so a
            // caller must set CameraId before the request refers to a real camera.
            cameraId = CameraId.IllegalCameraId;
            zoom = new Brimeto.Types.TU32();
        }

        public StartVideo_Request(CameraId cameraId, TU32 zoom)
        {
            this.cameraId = cameraId;
            this.zoom = zoom;
        }

        #region Paramaters

        [Description("Video can only be started with one camera at the time.")]
        public CameraId CameraId
        {
            get { return cameraId; }
            set { cameraId = value; }
        }

        [Description(null)]
        public TU32 Zoom
        {
            get { return zoom; }
            set { zoom = value; }
        }

        #endregion Paramaters

        #region DeviceFunction

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return (byte)Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StartVideo"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Allows 10 where CaptureImageManual allows 60, in whatever unit the base class
                // reads DefaultTimeOut in.
                return (TU16)10;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
                zoom.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// count is ignored. The camera enum is read before the zoom to match the write order, and
        /// Parsed becomes Error if either read throws.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out zoom);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion DeviceFunction

    }
}
