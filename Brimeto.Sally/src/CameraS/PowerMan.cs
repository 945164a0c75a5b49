using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Brimeto.Types.Devices;
using Brimeto.Types;
using Brimeto.Core;
using System.IO;
using Brimeto.Sally.InstrumentManager;

namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// This function sets the requested camera in panorama mode. In this mode the camera will provide full 
    /// resolution of partial images, which can then be stitched together off-line to make a single complete 
    /// image of a panorama picture. This function is available on DNA M-Product firmware v3.7.0. or later.
    /// </summary>
    [Description("Set the requested camera in panorama mode")]
    [Request()]
    public class SetPanoramaMode_Request : DeviceRequest<SetPanoramaMode_Request>
    {
        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="active">The state (On/Off)</param>
        /// <param name="cameraId">The camera which is to be set into panorama mode</param>
        public SetPanoramaMode_Request(TBool active, CameraId cameraId)
        {
            this.active = active;
            this.cameraId = cameraId;
        }
        public const byte Id = 16;

        /// <summary>
        /// The state (On/Off)
        /// </summary>
        [Description("The state (On/Off)")]
        public Brimeto.Types.TBool Active { get { return active; } set { active = value; } }
        Brimeto.Types.TBool active;

        /// <summary>
        /// The camera which is to be set into panorama mode
        /// </summary>
        [Description("The camera which is to be set into panorama mode")]
        public CameraId CameraId { get { return cameraId; } set { cameraId = value; } }
        CameraId cameraId;

        #region Constructors
        /// <summary>
        /// Constructor SetPanoramaMode_Request
        /// </summary>
        public SetPanoramaMode_Request()
        {
            // The default constructor gives the message usable field values, so it can be built
            // empty and then filled by ParseBinaryStream.
            active = new Brimeto.Types.TBool();
            // IllegalCameraId is the default, so a request sent without choosing a camera carries
            // that value rather than a real camera.
            cameraId = CameraId.IllegalCameraId;
        }
        #endregion
        #region Method
        /// <summary>
        /// Method for transferring data to memory streams
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The wire order is the active state first, then the camera id. ParseBinaryStream
                // reads in the same order, so any change here must be mirrored there or every
                // field after the change is misread.
                this.active.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<CameraId>( cameraId, writer);
            }
            catch (Exception)
            {
                // The bare throw rethrows the original exception with its stack trace intact.
                // Callers still see the real stream or serialization failure.
                throw;
            }
        }
        /// <summary>
        /// Method for parsing data into object
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <param name="count">Count</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads the fields in exactly the order ToBinaryStream writes them.
                Globals.UnPack(reader, out active);
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                // Parsed is set to OK only after every field has been read. If a read throws
                // partway, the fields already read keep their new values, but the status is
                // IsError.
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // The error status is recorded before the exception propagates, so code that
                // inspects the message later can tell that a parse was attempted and failed.
                this.Parsed = ParsedStatus.IsError;
                throw;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets if isInternal parameter is true or false
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Func_Id must stay equal to the Id constant above (0x10 is 16), and the request and its
        /// response must carry the same value, so that a reply can be paired with the request it
        /// answers.
        /// </summary>
        [ System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return (byte)0x10; } }

        [ System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "SetPanoramaMode"; } }

        /// <summary>
        /// Every message in this group shares interface 27. The function id is only unique within
        /// that interface, so both values together select the command.
        /// </summary>
        [ System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }

        /// <summary>
        /// A default timeout of 0 is used by all messages here except CaptureImageAuto2, which
        /// waits for the image to be captured before replying.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return (ushort)0; } }
        #endregion
        #region Methods Overrides
        #endregion
    }

    /// <summary>
    /// This function sets the requested camera in panorama mode. In this mode the camera will provide full 
    /// resolution of partial images, which can then be stitched together off-line to make a single complete 
    /// image of a panorama picture. This function is available on DNA M-Product firmware v3.7.0. or later.
    /// </summary>
    [Description("Set the requested camera in panorama mode")]
    [Response()]
    public class SetPanoramaMode_Response : DeviceResponse<SetPanoramaMode_Response>
    {
        #region Constructors
        /// <summary>
        /// Constructor SetPanoramaMode_Response
        /// </summary>
        public SetPanoramaMode_Response()
        {
        }
        #endregion

        /// <summary>
        /// Command ID
        /// </summary>
        public const byte Id = 16;
        #region Method
        /// <summary>
        /// Method for transferring data to memory streams
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // This response carries no payload, so nothing is written.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Method for parsing data into object
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <param name="count">Count</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // There are no fields to read. Parsing always succeeds and leaves the stream
                // position unchanged.
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.IsError;
                throw;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets if isInternal parameter is true or false
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return (byte)0x10; } }

        [ System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "SetPanoramaMode"; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }

        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return (ushort)0; } }
        #endregion
        #region Methods Overrides
        #endregion
    }

    /// <summary>
    /// This function returns the user collimation calibration.
    /// </summary>
    [Request()]
    [Description("Get the current camera user calibration")]
    public class GetCameraCollimationCalibration_Request : DeviceRequest<GetCameraCollimationCalibration_Request>
    {
        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="cameraId">The requested camera</param>
        public GetCameraCollimationCalibration_Request(CameraId cameraId)
        {
            // Only the camera id is sent. The calibration values come back in
            // GetCameraCollimationCalibration_Response.
            this.cameraId = cameraId;
        }

        public const byte Id = 15;

        /// <summary>
        /// The requested camera
        /// </summary>
        [Description("The requested camera")]
        public CameraId CameraId { get { return cameraId; } set { cameraId = value; } }
        CameraId cameraId;

        #region Constructors
        /// <summary>
        /// Constructor GetCameraCollimationCalibration_Request
        /// </summary>
        public GetCameraCollimationCalibration_Request()
        {
            cameraId = CameraId.IllegalCameraId;
        }
        #endregion
        #region Method
        /// <summary>
        /// Method for transferring data to memory streams
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The payload is the camera id alone.
                CalrivoSerializeRoot.WriteEnum<CameraId>( cameraId, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Method for parsing data into object
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <param name="count">Count</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads back the single field that ToBinaryStream writes.
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.IsError;
                throw;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets if isInternal parameter is true or false
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return (byte)0x0F; } }

        [ System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "GetCameraCollimationCalibration"; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }

        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return (ushort)0; } }
        #endregion
        #region Methods Overrides
        #endregion
    }

    /// <summary>
    /// This function returns the user collimation calibration.
    /// </summary>
    [Description("Get the current camera user calibration")]
    [Response()]
    public class GetCameraCollimationCalibration_Response : DeviceResponse<GetCameraCollimationCalibration_Response>
    {
        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="ha">stored horizontal collimation correction in [rad]</param>
        public GetCameraCollimationCalibration_Response(Brimeto.Types.TD64 ha, Brimeto.Types.TD64 va)
        {
            // Both angles are taken as given; the constructor does not validate them.
            this.ha = ha;
            this.va = va;
        }
        public const byte Id = 15;

        /// <summary>
        /// stored horizontal collimation correction in [rad]
        /// </summary>
        [Description("stored horizontal collimation correction in [rad]")]
        public Brimeto.Types.TD64 Ha { get { return ha; } set { ha = value; } }
        Brimeto.Types.TD64 ha;

        [Description(null)]
        public Brimeto.Types.TD64 Va { get { return va; } set { va = value; } }
        Brimeto.Types.TD64 va;

        #region Constructors
        /// <summary>
        /// Constructor GetCameraCollimationCalibration_Response
        /// </summary>
        public GetCameraCollimationCalibration_Response()
        {
            // An instance built without arguments reports 0.0 until ParseBinaryStream fills it
            // from the reply.
            ha = new Brimeto.Types.TD64(0.0);
            va = new Brimeto.Types.TD64();
        }
        #endregion
        #region Method
        /// <summary>
        /// Method for transferring data to memory streams
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Ha is written before Va. ParseBinaryStream reads them in that order, and the
                // device reply is expected in the same layout.
                this.ha.ToBinaryStream(writer);
                this.va.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Method for parsing data into object
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <param name="count">Count</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Ha is read first, then Va, matching ToBinaryStream.
                Globals.UnPack(reader, out ha);
                Globals.UnPack(reader, out va);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.IsError;
                throw;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets if isInternal parameter is true or false
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return (byte)0x0F; } }

        [ System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "GetCameraCollimationCalibration"; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }

        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return (ushort)0; } }
        #endregion
        #region Methods Overrides
        #endregion
    }

    /// <summary>
    /// This function calculates a new user calibration from the measured spherical angles and 
    /// sends this to the sensor for storage as the new user calibration.
    /// 
    /// This function must be called after a sighting of a target with “measurementF2” in face 2
    /// and then again in face 1 with “measurementF1”.
    /// </summary>
    [Description("Calculate and set the user calibration")]
    [Request()]
    public class UpdateCameraCollimationCalibration_Request : DeviceRequest<UpdateCameraCollimationCalibration_Request>
    {
        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="cameraId">The requested camera</param>
        /// <param name="measurementF1">Measured spherical angles in first face</param>
        /// <param name="measurementF2">Measured spherical angles in second face</param>
        public UpdateCameraCollimationCalibration_Request(CameraId cameraId, SphericalAngle measurementF1, SphericalAngle measurementF2)
        {
            // The measurements are stored as given. The two-face sighting order described above is
            // not enforced here and is up to the caller.
            this.cameraId = cameraId;
            this.measurementF1 = measurementF1;
            this.measurementF2 = measurementF2;
        }

        /// <summary>
        /// Id 17 is the command that both calculates and stores the calibration. Id 18 only
        /// calculates it.
        /// </summary>
        public const byte Id = 17;

        /// <summary>
        /// The requested camera
        /// </summary>
        [Description("The requested camera")]
        public CameraId CameraId { get { return cameraId; } set { cameraId = value; } }
        CameraId cameraId;

        /// <summary>
        /// Measured spherical angles in first face
        /// </summary>
        [Description("Measured spherical angles in first face")]
        public SphericalAngle MeasurementF1 { get { return measurementF1; } set { measurementF1 = value; } }
        SphericalAngle measurementF1;

        /// <summary>
        /// Measured spherical angles in second face
        /// </summary>
        [Description("Measured spherical angles in second face")]
        public SphericalAngle MeasurementF2 { get { return measurementF2; } set { measurementF2 = value; } }
        SphericalAngle measurementF2;

        #region Constructors
        /// <summary>
        /// Constructor UpdateCameraCollimationCalibration_Request
        /// </summary>
        public UpdateCameraCollimationCalibration_Request()
        {
            cameraId = CameraId.IllegalCameraId;
            // Both measurements start as fresh SphericalAngle instances, so ToBinaryStream has
            // something to write on a default-built request.
            measurementF1 = new SphericalAngle();
            measurementF2 = new SphericalAngle();
        }
        #endregion
        #region Method
        /// <summary>
        /// Method for transferring data to memory streams
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The wire order is camera id, then the face 1 angles, then the face 2 angles.
                // Face 1 goes first on the wire even though the sighting in face 2 is taken first.
                CalrivoSerializeRoot.WriteEnum<CameraId>( cameraId, writer);
                this.measurementF1.ToBinaryStream(writer);
                this.measurementF2.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Method for parsing data into object
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <param name="count">Count</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads camera id, F1 and F2 in the order they are written. Swapping the last two
                // would silently exchange the faces.
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                Globals.UnPack(reader, out measurementF1);
                Globals.UnPack(reader, out measurementF2);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.IsError;
                throw;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets if isInternal parameter is true or false
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return (byte)0x11; } }

        [ System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "UpdateCameraCollimationCalibration"; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }

        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return (ushort)0; } }
        #endregion
        #region Methods Overrides
        #endregion
    }

    /// <summary>
    /// This function calculates a new user calibration from the measured spherical angles and 
    /// sends this to the sensor for storage as the new user calibration.
    /// 
    /// This function must be called after a sighting of a target with “measurementF2” in face 2
    /// and then again in face 1 with “measurementF1”.
    /// </summary>
    [Description("Calculate and set the user calibration")]
    [Response()]
    public class UpdateCameraCollimationCalibration_Response : DeviceResponse<UpdateCameraCollimationCalibration_Response>
    {
        #region Constructors
        /// <summary>
        /// Constructor UpdateCameraCollimationCalibration_Response
        /// </summary>
        public UpdateCameraCollimationCalibration_Response()
        {
        }
        #endregion

        /// <summary>
        /// The reply only acknowledges the update. Use GetCameraCollimationCalibration to read the
        /// stored values afterwards.
        /// </summary>
        public const byte Id = 17;
        #region Method
        /// <summary>
        /// Method for transferring data to memory streams
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Method for parsing data into object
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <param name="count">Count</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // There is no payload, so parsing always succeeds.
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.IsError;
                throw;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets if isInternal parameter is true or false
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return (byte)0x11; } }

        [ System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "UpdateCameraCollimationCalibration"; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }

        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return (ushort)0; } }
        #endregion
        #region Methods Overrides
        #endregion
    }

    /// <summary>
    /// This function calculates a new user calibration from the measured spherical angles 
    /// without changing the current camera calibration.
    /// </summary>
    [Description("Calculate new user collimation calibration values from the measured angles")]
    [Request()]
    public class CalculateCameraCollimationCalibration_Request : DeviceRequest<CalculateCameraCollimationCalibration_Request>
    {
        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="measurementF1">Measured spherical angles in first face</param>
        /// <param name="measurementF2">Measured spherical angles in second face</param>
        public CalculateCameraCollimationCalibration_Request(CameraId cameraId, SphericalAngle measurementF1, SphericalAngle measurementF2)
        {
            // This request uses the same layout as UpdateCameraCollimationCalibration_Request.
            // Only the function id differs, and this one leaves the stored calibration unchanged.
            this.cameraId = cameraId;
            this.measurementF1 = measurementF1;
            this.measurementF2 = measurementF2;
        }
        public const byte Id = 18;

        [Description(null)]
        public CameraId CameraId { get { return cameraId; } set { cameraId = value; } }
        CameraId cameraId;

        /// <summary>
        /// Measured spherical angles in first face
        /// </summary>
        [Description("Measured spherical angles in first face")]
        public SphericalAngle MeasurementF1 { get { return measurementF1; } set { measurementF1 = value; } }
        SphericalAngle measurementF1;

        /// <summary>
        /// Measured spherical angles in second face
        /// </summary>
        [Description("Measured spherical angles in second face")]
        public SphericalAngle MeasurementF2 { get { return measurementF2; } set { measurementF2 = value; } }
        SphericalAngle measurementF2;

        #region Constructors
        /// <summary>
        /// Constructor CalculateCameraCollimationCalibration_Request
        /// </summary>
        public CalculateCameraCollimationCalibration_Request()
        {
            cameraId = CameraId.IllegalCameraId;
            measurementF1 = new SphericalAngle();
            measurementF2 = new SphericalAngle();
        }
        #endregion
        #region Method
        /// <summary>
        /// Method for transferring data to memory streams
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The layout is camera id, F1, F2, identical to the update request.
                CalrivoSerializeRoot.WriteEnum<CameraId>( cameraId, writer);
                this.measurementF1.ToBinaryStream(writer);
                this.measurementF2.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Method for parsing data into object
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <param name="count">Count</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads in the same order as ToBinaryStream.
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                Globals.UnPack(reader, out measurementF1);
                Globals.UnPack(reader, out measurementF2);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.IsError;
                throw;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets if isInternal parameter is true or false
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return (byte)0x12; } }

        [ System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "CalculateCameraCollimationCalibration"; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }

        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return (ushort)0; } }
        #endregion
        #region Methods Overrides
        #endregion
    }

    /// <summary>
    /// This function calculates a new user calibration from the measured spherical angles 
    /// without changing the current camera calibration.
    /// </summary>
    [Description("Calculate new user collimation calibration values from the measured angles")]
    [Response()]
    public class CalculateCameraCollimationCalibration_Response : DeviceResponse<CalculateCameraCollimationCalibration_Response>
    {
        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="newHa">Calculated horizontal collimation calibration</param>
        /// <param name="newVa">Calculated vertical collimation calibration</param>
        public CalculateCameraCollimationCalibration_Response(Brimeto.Types.TD64 newHa, Brimeto.Types.TD64 newVa)
        {
            // The calculated values are returned, not stored. They can be passed on to
            // SetCameraCollimationCalibration_Request to apply them.
            this.newHa = newHa;
            this.newVa = newVa;
        }
        public const byte Id = 18;

        /// <summary>
        /// Calculated horizontal collimation calibration
        /// </summary>
        [Description("Calculated horizontal collimation calibration")]
        public Brimeto.Types.TD64 NewHa { get { return newHa; } set { newHa = value; } }
        Brimeto.Types.TD64 newHa;

        [Description("Calculated vertical collimation calibration")]
        public Brimeto.Types.TD64 NewVa { get { return newVa; } set { newVa = value; } }
        Brimeto.Types.TD64 newVa;

        #region Constructors
        /// <summary>
        /// Constructor CalculateCameraCollimationCalibration_Response
        /// </summary>
        public CalculateCameraCollimationCalibration_Response()
        {
            newHa = new Brimeto.Types.TD64();
            newVa = new Brimeto.Types.TD64();
        }
        #endregion
        #region Method
        /// <summary>
        /// Method for transferring data to memory streams
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // NewHa is written before NewVa. This is the same two-value layout as
                // GetCameraCollimationCalibration_Response.
                this.newHa.ToBinaryStream(writer);
                this.newVa.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Method for parsing data into object
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <param name="count">Count</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads NewHa, then NewVa, matching ToBinaryStream.
                Globals.UnPack(reader, out newHa);
                Globals.UnPack(reader, out newVa);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.IsError;
                throw;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets if isInternal parameter is true or false
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return (byte)0x12; } }

        [ System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "CalculateCameraCollimationCalibration"; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }

        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return (ushort)0; } }
        #endregion
        #region Methods Overrides
        #endregion
    }

    /// <summary>
    /// This function applys the user calibration to the camera.
    /// </summary>
    [Description("Set the user collimation calibration")]
    [Request()]
    public class SetCameraCollimationCalibration_Request : DeviceRequest<SetCameraCollimationCalibration_Request>
    {
        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="newHa">Calculated horizontal collimation calibration</param>
        /// <param name="newVa">Calculated vertical collimation calibration</param>
        public SetCameraCollimationCalibration_Request(CameraId cameraId, Brimeto.Types.TD64 newHa, Brimeto.Types.TD64 newVa)
        {
            // The values are sent exactly as given, typically the NewHa and NewVa of a
            // CalculateCameraCollimationCalibration_Response.
            this.cameraId = cameraId;
            this.newHa = newHa;
            this.newVa = newVa;
        }
        public const byte Id = 19;

        [Description(null)]
        public CameraId CameraId { get { return cameraId; } set { cameraId = value; } }
        CameraId cameraId;

        /// <summary>
        /// Calculated horizontal collimation calibration
        /// </summary>
        [Description("Calculated horizontal collimation calibration")]
        public Brimeto.Types.TD64 NewHa { get { return newHa; } set { newHa = value; } }
        Brimeto.Types.TD64 newHa;

        /// <summary>
        /// Calculated vertical collimation calibration
        /// </summary>
        [Description("Calculated vertical collimation calibration")]
        public Brimeto.Types.TD64 NewVa { get { return newVa; } set { newVa = value; } }
        Brimeto.Types.TD64 newVa;

        #region Constructors
        /// <summary>
        /// Constructor SetCameraCollimationCalibration_Request
        /// </summary>
        public SetCameraCollimationCalibration_Request()
        {
            cameraId = CameraId.IllegalCameraId;
            newHa = new Brimeto.Types.TD64();
            newVa = new Brimeto.Types.TD64();
        }
        #endregion
        #region Method
        /// <summary>
        /// Method for transferring data to memory streams
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The layout is camera id, then NewHa, then NewVa. The two angles follow the same
                // order as in the calculate reply.
                CalrivoSerializeRoot.WriteEnum<CameraId>( cameraId, writer);
                this.newHa.ToBinaryStream(writer);
                this.newVa.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Method for parsing data into object
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <param name="count">Count</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads in the same order as ToBinaryStream.
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                Globals.UnPack(reader, out newHa);
                Globals.UnPack(reader, out newVa);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.IsError;
                throw;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets if isInternal parameter is true or false
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return (byte)0x13; } }

        [ System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "SetCameraCollimationCalibration"; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }

        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return (ushort)0; } }
        #endregion
        #region Methods Overrides
        #endregion
    }

    /// <summary>
    /// This function applys the user calibration to the camera.
    /// </summary>
    [Description("Set the user collimation calibration")]
    [Response()]
    public class SetCameraCollimationCalibration_Response : DeviceResponse<SetCameraCollimationCalibration_Response>
    {
        #region Constructors
        /// <summary>
        /// Constructor SetCameraCollimationCalibration_Response
        /// </summary>
        public SetCameraCollimationCalibration_Response()
        {
        }
        #endregion

        public const byte Id = 19;
        #region Method
        /// <summary>
        /// Method for transferring data to memory streams
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Method for parsing data into object
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <param name="count">Count</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The reply only acknowledges the change and carries no payload.
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.IsError;
                throw;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets if isInternal parameter is true or false
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return (byte)0x13; } }

        [ System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "SetCameraCollimationCalibration"; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }

        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return (ushort)0; } }
        #endregion
        #region Methods Overrides
        #endregion
    }

    /// <summary>
    /// Function not available on DNA7 or VX. Three axis camera level accelerometer is used for 3D camera images
    /// for camera orientation
    /// </summary>
    [Description("Set the image orientation mode.")]
    [Request()]
    public class SetImageOrientationMode_Request : DeviceRequest<SetImageOrientationMode_Request>
    {
        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="cameraId">Camera id to apply settings to</param>
        public SetImageOrientationMode_Request(CameraId cameraId, ImageOrientationMode mode)
        {
            this.cameraId = cameraId;
            this.mode = mode;
        }
        public const byte Id = 20;

        /// <summary>
        /// Camera id to apply settings to
        /// </summary>
        [Description("Camera id to apply settings to")]
        public CameraId CameraId { get { return cameraId; } set { cameraId = value; } }
        CameraId cameraId;

        [Description(null)]
        public ImageOrientationMode Mode { get { return mode; } set { mode = value; } }
        ImageOrientationMode mode;

        #region Constructors
        /// <summary>
        /// Constructor SetImageOrientationMode_Request
        /// </summary>
        public SetImageOrientationMode_Request()
        {
            cameraId = CameraId.IllegalCameraId;
            // A default-built request asks for Automatic mode on IllegalCameraId. The camera must
            // be set before sending.
            mode = ImageOrientationMode.Automatic;
        }
        #endregion
        #region Method
        /// <summary>
        /// Method for transferring data to memory streams
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Camera id is written before mode. Both are enums, written through the same
                // WriteEnum helper, so their encoded width comes from that helper.
                CalrivoSerializeRoot.WriteEnum<CameraId>( cameraId, writer);
                CalrivoSerializeRoot.WriteEnum<ImageOrientationMode>( mode, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Method for parsing data into object
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <param name="count">Count</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads camera id, then mode, mirroring ToBinaryStream.
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                mode = (ImageOrientationMode)CalrivoSerializeRoot.ReadEnum<ImageOrientationMode>(reader);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.IsError;
                throw;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets if isInternal parameter is true or false
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return (byte)0x14; } }

        [ System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "SetImageOrientationMode"; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }

        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return (ushort)0; } }
        #endregion
        #region Methods Overrides
        #endregion
    }

    /// <summary>
    /// Function not available on DNA7 or VX. Three axis camera level accelerometer is used for 3D camera images
    /// for camera orientation
    /// </summary>
    [Description("Set the image orientation mode.")]
    [Response()]
    public class SetImageOrientationMode_Response : DeviceResponse<SetImageOrientationMode_Response>
    {
        #region Constructors
        /// <summary>
        /// Constructor SetImageOrientationMode_Response
        /// </summary>
        public SetImageOrientationMode_Response()
        {
        }
        #endregion

        public const byte Id = 20;
        #region Method
        /// <summary>
        /// Method for transferring data to memory streams
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Method for parsing data into object
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <param name="count">Count</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // There is no payload, so parsing always succeeds.
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.IsError;
                throw;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets if isInternal parameter is true or false
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return (byte)0x14; } }

        [ System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "SetImageOrientationMode"; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }

        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return (ushort)0; } }
        #endregion
        #region Methods Overrides
        #endregion
    }

    /// <summary>
    /// Only for capturing images directly from Plummet/CCB. Capture image with autosettings. Response sent when image has been captured, no events generated.
    /// </summary>
    [Request()]
    [Description("Only for capturing images directly from Plummet/CCB. Capture image with autosettings. Response sent when image has been captured, no events generated.")]
    public class CaptureImageAuto2_Request : DeviceRequest<CaptureImageAuto2_Request>
    {
        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="cameraId">Camera Id to capture image from.</param>
        public CaptureImageAuto2_Request(CameraId cameraId)
        {
            this.cameraId = cameraId;
        }
        /// <summary>
        /// Id 21 maps to Func_Id 0x15.
        /// </summary>
        public const byte Id = 21;

        /// <summary>
        /// Camera Id to capture image from.
        /// </summary>
        [Description("Camera Id to capture image from.")]
        public CameraId CameraId { get { return cameraId; } set { cameraId = value; } }
        CameraId cameraId;

        #region Constructors
        /// <summary>
        /// Constructor CaptureImageAuto2_Request
        /// </summary>
        public CaptureImageAuto2_Request()
        {
            cameraId = CameraId.IllegalCameraId;
        }
        #endregion
        #region Method
        /// <summary>
        /// Method for transferring data to memory streams
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The payload is the camera id alone.
                CalrivoSerializeRoot.WriteEnum<CameraId>( cameraId, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Method for parsing data into object
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <param name="count">Count</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads back the single field that ToBinaryStream writes.
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.IsError;
                throw;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets if isInternal parameter is true or false
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return (byte)0x15; } }

        [ System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "CaptureImageAuto2"; } }

        [ System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }

        /// <summary>
        /// This is the only non-zero default timeout in this group, because the reply is held back
        /// until the image has been captured.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return (ushort)10; } }
        #endregion
        #region Methods Overrides
        #endregion
    }
}
