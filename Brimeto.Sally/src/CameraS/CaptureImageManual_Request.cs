/*
 * Carries a request that asks one camera, given by CameraId, to capture an image at a synchronized
 * time using manually supplied exposure, gain and white balance. ToBinaryStream writes the five
 * parameters to a BinaryWriter, and ParseBinaryStream reads them back in the same order, so the
 * two methods together define one positional wire layout and must change together. Func_Id,
 * Func_Name and Func_InterfaceId tell the base class which device function this is.
 * CaptureImageManual_Response carries the same Id, name and interface number, and that shared
 * identity is what pairs the two classes.
 */
using System;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;
using System.IO;

namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Request to capture image with indicated cameras.
    /// 
    /// Response sent when images have been captured.
    /// </summary>
    [Description("Request to capture image with indicated cameras. Response sent when images have been captured. Image captured with indicated settings.")]
    [Request()]
	[Obsolete]
    public class CaptureImageManual_Request : DeviceRequest<CaptureImageManual_Request>
    {
        /// <summary>
        /// Function number within interface 27. The matching response class uses the same value 1,
        /// so changing it here alone would break the pairing.
        /// </summary>
        public const byte Id = 1;

		private CameraId cameraId;
        private TSyncTime timeStamp;
        private TD32 exposure;
        private TU32 gain;
        private WhiteBalance whiteBalance;

		public CaptureImageManual_Request()
            : base()
        {
            // The defaults leave the camera unset as IllegalCameraId, with exposure at 1.0 and
            // gain at 100. A request built with this constructor therefore needs CameraId set
            // before it names a real camera.
            cameraId = CameraId.IllegalCameraId;
            timeStamp = new TSyncTime();
            exposure = new TD32(1.0f);
            gain = new TU32(100);
            whiteBalance = new WhiteBalance();
        }

        public CaptureImageManual_Request(CameraId cameraId, TSyncTime timeStamp, TD32 exposure, TU32 gain, WhiteBalance whiteBalance)
        {
            this.cameraId = cameraId;
            this.timeStamp = timeStamp;
            this.exposure = exposure;
            this.gain = gain;
            this.whiteBalance = whiteBalance;
        }

        #region Paramaters

        [Description("Camera identifier.")]
        public CameraId CameraId
        {
            get { return cameraId; }
            set { cameraId = value; }
        }

        [Description("Time stamp for when to capture the image.")]
        public TSyncTime TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        [Description("Exposure value for camera. Unit sec. ")]
        public TD32 Exposure
        {
            get { return exposure; }
            set { exposure = value; }
        }

        [Description("Gain value for camera. Unit ISO.")]
        public TU32 Gain
        {
            get { return gain; }
            set { gain = value; }
        }

        [Description("White balance value for camera. ")]
        public WhiteBalance WhiteBalance
        {
            get { return whiteBalance; }
            set { whiteBalance = value; }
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
            get { return "CaptureImageManual"; }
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
                return (TU16)60;
            }
        }

        /// <summary>
        /// Writes the camera id as an enum, then the time stamp, exposure, gain and white balance.
        /// No field carries a tag, so a receiver depends only on this order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
                timeStamp.ToBinaryStream(writer);
                exposure.ToBinaryStream(writer);
                gain.ToBinaryStream(writer);
                whiteBalance.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the fields in the same order ToBinaryStream writes them and does not use count.
        /// Parsed becomes OK only after the last field is read. On any exception it becomes Error
        /// and the exception is rethrown, and any fields read before the failure already hold their
        /// new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                Globals.UnPack<Brimeto.Core.CommonTypes.TSyncTime>(reader, out timeStamp);
                Globals.UnPack<Brimeto.Types.TD32>(reader, out exposure);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out gain);
                Globals.UnPack<Brimeto.Sally.CameraS.WhiteBalance>(reader, out whiteBalance);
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
