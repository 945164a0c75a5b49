/*
 * Defines request and response message classes for a camera device interface, one pair per
 * function, covering acentric zoom, exposure, white balance, capture start/stop, line stretch and
 * rectification. Each request keeps its parameters in private fields, and ToBinaryStream writes
 * them in a fixed order that ParseBinaryStream reads back in the same order. Each response carries
 * no payload, so both of its stream methods leave the stream untouched. A request and its response
 * report the same Id, Func_Id, Func_Name, Func_InterfaceId and DefaultTimeOut, and these must stay
 * equal within a pair. ParseBinaryStream sets Parsed to Success only after every field is read; on
 * any exception it sets Error and rethrows.
 */
using System;
using System.ComponentModel;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.CameraSTest
{
    /// <summary>
    /// Reply for function 4. It has no fields, so the only data it conveys is its identity through
    /// Func_Id, Func_Name and Func_InterfaceId.
    /// </summary>
    [DescriptionAttribute("Enable Acentric zooming. When in zoom level >1 the video will be translated to center around crosshair.")]
    [Response]
    public class EnableAcentricZoom_Response : DeviceResponse<EnableAcentricZoom_Response>
    {
        /// <summary>
        /// Holds the same number that Func_Id returns (4). Code that uses the constant and code
        /// that reads the property then agree, so change both together.
        /// </summary>
        public const byte Id = 4;

        public EnableAcentricZoom_Response()			
        {
            
        }

        /// <summary>
        /// The attribute's default matches what the getter returns, so a property browser shows the
        /// value as unchanged.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Browsable(false) keeps this protocol identifier out of property browsers; it is fixed
        /// per class and not meant to be edited.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x4; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "EnableAcentricZoom";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // Every class in this namespace returns 39 here. The value is shared by both
            // directions of every function, so it groups them rather than telling them apart.
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Must match the timeout of the paired request, which is also 2.
            get { return 2; }
        }

        /// <summary>
        /// The response body is empty, so nothing is written. The catch only rethrows, which leaves
        /// any exception unchanged for the caller.
        /// </summary>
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
        /// Consumes no bytes. With nothing to read, the try body cannot fail, and the method always
        /// ends by marking the message as parsed successfully.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream

#               endregion
                // Success is assigned last so that it is only reached once every read above it has
                // completed without throwing.
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Parsed is set to Error before rethrowing, so a caller that catches the exception
                // can still inspect the object and see that parsing failed. The bare throw keeps
                // the original stack trace.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }


    /// <summary>
    /// Request for function 5. Its payload is exactly one camera id, produced by
    /// CalrivoSerializeRoot.WriteEnum.
    /// </summary>
    [DescriptionAttribute("Disable Acentric zooming (zoom around sensor center)")]
    [Request]
    public class DisableAcentricZoom_Request : DeviceRequest<DisableAcentricZoom_Request>
    {
        public const byte Id = 5;

        /// <summary>
        /// Starts as IllegalCameraId. A request built with the parameterless constructor and never
        /// assigned will serialize that value.
        /// </summary>
        private CameraId cameraId = CameraId.IllegalCameraId;

        /// <summary>
        /// Leaves cameraId at IllegalCameraId until the CameraId setter or ParseBinaryStream
        /// assigns it.
        /// </summary>
        public DisableAcentricZoom_Request()			
        {
            
        }

        public DisableAcentricZoom_Request(CameraId cameraId)
        {
            this.cameraId = cameraId;				
        } 

        /// <summary>
        /// A null description means property browsers show no help text for this property.
        /// </summary>
        [DescriptionAttribute(null)]
        public CameraId CameraId
        {
            get { return cameraId; }
            set
            {
                cameraId = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            // 0x5 equals the Id constant; the paired response returns the same number.
            get { return 0x5; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "DisableAcentricZoom";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Same timeout as the response and as the other zoom, exposure and white balance
            // functions (2).
            get { return 2; }
        }

        /// <summary>
        /// The camera id is the whole payload. The number of bytes it takes depends on how
        /// CalrivoSerializeRoot.WriteEnum encodes CameraId.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
            }
            catch (Exception)
            {
                throw;
            }
  
        }

        
        /// <summary>
        /// Reads the single camera id that ToBinaryStream writes. Any change to the write side must
        /// be matched here.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream
                // The field is assigned only after ReadEnum returns. If the read throws, cameraId
                // keeps its earlier value and the catch marks Parsed as Error.
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);

#               endregion
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply for function 5. It carries no payload, like the other responses in this file.
    /// </summary>
    [DescriptionAttribute("Disable Acentric zooming (zoom around sensor center)")]
    [Response]
    public class DisableAcentricZoom_Response : DeviceResponse<DisableAcentricZoom_Response>
    {
        /// <summary>
        /// Must equal Func_Id (5) and the request's Id.
        /// </summary>
        public const byte Id = 5;

        public DisableAcentricZoom_Response()			
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x5; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "DisableAcentricZoom";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// Nothing to write for an empty reply; the catch only rethrows.
        /// </summary>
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
        /// Reads nothing and marks Success. There is no content to check against count.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream

#               endregion
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Request for function 6. Payload order is camera id, mode, exposure time, gain, and
    /// ParseBinaryStream depends on exactly that order.
    /// </summary>
    [DescriptionAttribute("Used to set the exposure settings of the requested camera. Can be used for locking the exposure in video or capture auto.")]
    [Request]
    public class SetExposureSettings_Request : DeviceRequest<SetExposureSettings_Request>
    {
        public const byte Id = 6;

        /// <summary>
        /// Defaults to IllegalCameraId, as in the other requests, until a constructor, setter or
        /// parse assigns it.
        /// </summary>
        private CameraId cameraId = CameraId.IllegalCameraId;
        /// <summary>
        /// Defaults to Auto. A request created without arguments and sent unchanged asks for
        /// automatic exposure.
        /// </summary>
        private ExposureMode mode = ExposureMode.Auto;
        /// <summary>
        /// Starts as a freshly constructed TD32, so there is a value to serialize even if the
        /// caller never sets one.
        /// </summary>
        private TD32 exposureTime = new TD32();
        /// <summary>
        /// Starts as a freshly constructed TU32 for the same reason: ToBinaryStream writes it
        /// unconditionally.
        /// </summary>
        private TU32 gain = new TU32();

        public SetExposureSettings_Request()			
        {
            
        }

        /// <summary>
        /// Sets all four payload fields at once, in the same order they go on the wire.
        /// </summary>
        public SetExposureSettings_Request(CameraId cameraId, ExposureMode mode, TD32 exposureTime, TU32 gain)
        {
            this.cameraId = cameraId;				
            this.mode = mode;				
            this.exposureTime = exposureTime;				
            this.gain = gain;				
        } 

        [DescriptionAttribute(null)]
        public CameraId CameraId
        {
            get { return cameraId; }
            set
            {
                cameraId = value;
            }
        }
        
        [DescriptionAttribute(null)]
        public ExposureMode Mode
        {
            get { return mode; }
            set
            {
                mode = value;
            }
        }
        
        /// <summary>
        /// Although the description limits its use to manual mode, ToBinaryStream writes this value
        /// in every mode. The receiver therefore always gets four fields, and in other modes it
        /// gets whatever value is held here.
        /// </summary>
        [DescriptionAttribute("Fixed exposure time, only used in manual mode")]
        public TD32 ExposureTime
        {
            get { return exposureTime; }
            set
            {
                exposureTime = value;
            }
        }
        
        /// <summary>
        /// Also written regardless of mode, so the payload layout does not change with Mode.
        /// </summary>
        [DescriptionAttribute("Iso gain value, used in manual mode")]
        public TU32 Gain
        {
            get { return gain; }
            set
            {
                gain = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            // 0x6 equals the Id constant and the response's Func_Id.
            get { return 0x6; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetExposureSettings";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// Writes the fields in a fixed order: the two enums through CalrivoSerializeRoot, then the
        /// two value types through their DeviceValueType serialization.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
                // Mode must follow the camera id and come before the exposure values. Reordering
                // these lines breaks ParseBinaryStream, which reads in this exact sequence.
                CalrivoSerializeRoot.WriteEnum<ExposureMode>(mode, writer);
                ((DeviceValueType)exposureTime).ToBinaryStream(writer);
                ((DeviceValueType)gain).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
  
        }

        
        /// <summary>
        /// Rebuilds all four fields from the stream in the order ToBinaryStream wrote them.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream
                // Each field is overwritten as soon as it is read, so a failure partway through
                // leaves a mix of new and old values.
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                mode = (ExposureMode)CalrivoSerializeRoot.ReadEnum<ExposureMode>(reader);
                // Worked case: if the camera id and mode read fine but reading exposureTime
                // throws, cameraId and mode already hold the new values, gain keeps its old one,
                // and Parsed ends as Error.
                Globals.UnPack(reader, out exposureTime);
                // Gain is the last field. Once it is read the whole payload has been consumed, and
                // Success follows.
                Globals.UnPack(reader, out gain);

#               endregion
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }


    /// <summary>
    /// Reply for function 6. It has no payload, so the caller learns nothing about the applied
    /// settings from this object's fields.
    /// </summary>
    [DescriptionAttribute("Used to set the exposure settings of the requested camera. Can be used for locking the exposure in video or capture auto.")]
    [Response]
    public class SetExposureSettings_Response : DeviceResponse<SetExposureSettings_Response>
    {
        /// <summary>
        /// Must equal Func_Id (6) and SetExposureSettings_Request.Id.
        /// </summary>
        public const byte Id = 6;

        public SetExposureSettings_Response()			
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x6; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetExposureSettings";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// Writes no bytes; the reply has an empty body.
        /// </summary>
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
        /// Reads no bytes and marks Success.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream

#               endregion
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Request for function 7. Payload order is camera id, white balance mode, gain, and the parse
    /// method reads them in that same order.
    /// </summary>
    [DescriptionAttribute("Used to set the white balance settings of the requested camera. Can be used for locking the white balance in video or capture auto.")]
    [Request]
    public class SetWhiteBalanceSettings_Request : DeviceRequest<SetWhiteBalanceSettings_Request>
    {
        public const byte Id = 7;

        /// <summary>
        /// Starts as IllegalCameraId until assigned.
        /// </summary>
        private CameraId cameraId = CameraId.IllegalCameraId;
        /// <summary>
        /// Defaults to AutoSimple, which is the mode sent when the caller does not choose one.
        /// </summary>
        private WhiteBalanceMode mode = WhiteBalanceMode.AutoSimple;
        /// <summary>
        /// Starts as a new WhiteBalanceGain, so ToBinaryStream always has an object to serialize
        /// when the constructor or setter was not used.
        /// </summary>
        private WhiteBalanceGain gain = new WhiteBalanceGain();

        public SetWhiteBalanceSettings_Request()			
        {
            
        }

        /// <summary>
        /// Fills all three payload fields in wire order.
        /// </summary>
        public SetWhiteBalanceSettings_Request(CameraId cameraId, WhiteBalanceMode mode, WhiteBalanceGain gain)
        {
            this.cameraId = cameraId;				
            this.mode = mode;				
            this.gain = gain;				
        } 

        [DescriptionAttribute(null)]
        public CameraId CameraId
        {
            get { return cameraId; }
            set
            {
                cameraId = value;
            }
        }
        
        [DescriptionAttribute(null)]
        public WhiteBalanceMode Mode
        {
            get { return mode; }
            set
            {
                mode = value;
            }
        }
        
        /// <summary>
        /// Like the exposure values, it is written in every mode, even though its description names
        /// manual mode only.
        /// </summary>
        [DescriptionAttribute("white balance gains, used in manual mode.")]
        public WhiteBalanceGain Gain
        {
            get { return gain; }
            set
            {
                gain = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            // 0x7 equals the Id constant and the response's Func_Id.
            get { return 0x7; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetWhiteBalanceSettings";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// Serializes the two enums and then the gain. The gain is written last, so its size does
        /// not shift where the enums sit in the stream.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
                CalrivoSerializeRoot.WriteEnum<WhiteBalanceMode>(mode, writer);
                // WhiteBalanceGain serializes itself with its own ToBinaryStream, unlike the TD32
                // and TU32 values above, which are written through DeviceValueType.
                gain.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
  
        }

        
        /// <summary>
        /// Reads back the same three fields in the same order as ToBinaryStream.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                mode = (WhiteBalanceMode)CalrivoSerializeRoot.ReadEnum<WhiteBalanceMode>(reader);
                // The out argument replaces gain with the unpacked value. It is the last read, so
                // by then camera id and mode are already updated.
                Globals.UnPack(reader, out gain);

#               endregion
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }


    /// <summary>
    /// Reply for function 7, with an empty payload.
    /// </summary>
    [DescriptionAttribute("Used to set the white balance settings of the requested camera. Can be used for locking the white balance in video or capture auto.")]
    [Response]
    public class SetWhiteBalanceSettings_Response : DeviceResponse<SetWhiteBalanceSettings_Response>
    {
        /// <summary>
        /// Must equal Func_Id (7) and the request's Id.
        /// </summary>
        public const byte Id = 7;

        public SetWhiteBalanceSettings_Response()			
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x7; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetWhiteBalanceSettings";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// Writes nothing for the empty reply.
        /// </summary>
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
        /// Reads nothing and marks Success.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream

#               endregion
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Request for function 8. Its only payload is the camera id.
    /// </summary>
    [DescriptionAttribute("Start capturing mode. This mode allows for fast capturing but is not compatible with streaming video")]
    [Request]
    public class StartCapturing_Request : DeviceRequest<StartCapturing_Request>
    {
        /// <summary>
        /// Must equal Func_Id (0x8).
        /// </summary>
        public const byte Id = 8;

        /// <summary>
        /// Starts as IllegalCameraId until assigned.
        /// </summary>
        private CameraId cameraId = CameraId.IllegalCameraId;

        public StartCapturing_Request()			
        {
            
        }

        /// <summary>
        /// Sets the one payload field.
        /// </summary>
        public StartCapturing_Request(CameraId cameraId)
        {
            this.cameraId = cameraId;				
        } 

        [DescriptionAttribute(null)]
        public CameraId CameraId
        {
            get { return cameraId; }
            set
            {
                cameraId = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x8; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StartCapturing";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Returns 0, unlike the value 2 used by functions 4 to 7. The response returns the
            // same value.
            get { return 0; }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The camera id is the complete payload for this function.
                CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
            }
            catch (Exception)
            {
                throw;
            }
  
        }

        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream
                // Mirrors the single write. A failed read leaves cameraId unchanged and Parsed set
                // to Error.
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);

#               endregion
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }


    /// <summary>
    /// Reply for function 8, with no payload.
    /// </summary>
    [DescriptionAttribute("Start capturing mode. This mode allows for fast capturing but is not compatible with streaming video")]
    [Response]
    public class StartCapturing_Response : DeviceResponse<StartCapturing_Response>
    {
        public const byte Id = 8;

        public StartCapturing_Response()			
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x8; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StartCapturing";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Kept equal to the request's timeout (0).
            get { return 0; }
        }

        /// <summary>
        /// Writes nothing.
        /// </summary>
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
        /// Reads nothing and marks Success.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream

#               endregion
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Request for function 9. Its payload layout is the same single camera id as
    /// StartCapturing_Request, so only Func_Id and Func_Name tell the two apart.
    /// </summary>
    [DescriptionAttribute("Stop capturing mode. This mode allows for fast capturing but is not compatible with streaming video")]
    [Request]
    public class StopCapturing_Request : DeviceRequest<StopCapturing_Request>
    {
        /// <summary>
        /// Must equal Func_Id (0x9).
        /// </summary>
        public const byte Id = 9;

        /// <summary>
        /// Starts as IllegalCameraId until assigned.
        /// </summary>
        private CameraId cameraId = CameraId.IllegalCameraId;

        public StopCapturing_Request()			
        {
            
        }

        public StopCapturing_Request(CameraId cameraId)
        {
            this.cameraId = cameraId;				
        } 

        [DescriptionAttribute(null)]
        public CameraId CameraId
        {
            get { return cameraId; }
            set
            {
                cameraId = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            // 9 sets this apart from StartCapturing (8), whose payload has the same layout.
            get { return 0x9; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StopCapturing";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Same timeout (0) as StartCapturing and the response.
            get { return 0; }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The camera id is the whole payload.
                CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
            }
            catch (Exception)
            {
                throw;
            }
  
        }

        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream
                // Reads the single camera id back. Parsed becomes Error if this throws.
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);

#               endregion
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }


    /// <summary>
    /// Reply for function 9, with an empty body.
    /// </summary>
    [DescriptionAttribute("Stop capturing mode. This mode allows for fast capturing but is not compatible with streaming video")]
    [Response]
    public class StopCapturing_Response : DeviceResponse<StopCapturing_Response>
    {
        /// <summary>
        /// Must equal Func_Id (9) and the request's Id.
        /// </summary>
        public const byte Id = 9;

        public StopCapturing_Response()			
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x9; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StopCapturing";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>
        /// Writes nothing.
        /// </summary>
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
        /// Reads nothing and marks Success.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream

#               endregion
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Request for function 10. Payload order is camera id, then the TBool flag.
    /// </summary>
    [DescriptionAttribute("Enable or disable line stretch")]
    [Request]
    public class SetLineStretchEnable_Request : DeviceRequest<SetLineStretchEnable_Request>
    {
        /// <summary>
        /// Equals 0xA from Func_Id.
        /// </summary>
        public const byte Id = 10;

        /// <summary>
        /// Starts as IllegalCameraId until assigned.
        /// </summary>
        private CameraId cameraId = CameraId.IllegalCameraId;
        /// <summary>
        /// A new TBool, so there is always a flag to serialize. Its default value is whatever
        /// TBool's constructor sets.
        /// </summary>
        private TBool enable = new TBool();

        public SetLineStretchEnable_Request()			
        {
            
        }

        /// <summary>
        /// Sets both payload fields in wire order.
        /// </summary>
        public SetLineStretchEnable_Request(CameraId cameraId, TBool enable)
        {
            this.cameraId = cameraId;				
            this.enable = enable;				
        } 

        [DescriptionAttribute("Camera to apply setting to")]
        public CameraId CameraId
        {
            get { return cameraId; }
            set
            {
                cameraId = value;
            }
        }
        
        [DescriptionAttribute("Enable or disable line stretch")]
        public TBool Enable
        {
            get { return enable; }
            set
            {
                enable = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            // 0xA is the hex form of the Id constant 10.
            get { return 0xA; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetLineStretchEnable";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Returns 0, matching the response.
            get { return 0; }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The camera id goes first and the flag follows through DeviceValueType
                // serialization. ParseBinaryStream relies on this order.
                CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
                ((DeviceValueType)enable).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
  
        }

        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream
                // Camera id is read first, matching the write order.
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                // The out argument replaces enable with the unpacked flag. If this read fails,
                // cameraId already holds the new value and Parsed becomes Error.
                Globals.UnPack(reader, out enable);

#               endregion
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }


    /// <summary>
    /// Reply for function 10, with no payload.
    /// </summary>
    [DescriptionAttribute("Enable or disable line stretch")]
    [Response]
    public class SetLineStretchEnable_Response : DeviceResponse<SetLineStretchEnable_Response>
    {
        /// <summary>
        /// Must equal Func_Id (0xA) and the request's Id.
        /// </summary>
        public const byte Id = 10;

        public SetLineStretchEnable_Response()			
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0xA; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetLineStretchEnable";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>
        /// Writes nothing.
        /// </summary>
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
        /// Reads nothing and marks Success.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream

#               endregion
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Request for function 11. Its payload has the same layout as SetLineStretchEnable_Request
    /// (camera id, then TBool), so the two requests can only be told apart by Func_Id and
    /// Func_Name, not by their bytes.
    /// </summary>
    [DescriptionAttribute("Enable or disable rectification")]
    [Request]
    public class SetRectificationEnable_Request : DeviceRequest<SetRectificationEnable_Request>
    {
        /// <summary>
        /// Equals 0xB from Func_Id.
        /// </summary>
        public const byte Id = 11;

        /// <summary>
        /// Starts as IllegalCameraId until assigned.
        /// </summary>
        private CameraId cameraId = CameraId.IllegalCameraId;
        /// <summary>
        /// A new TBool gives ToBinaryStream a flag to write even when no value was supplied.
        /// </summary>
        private TBool enable = new TBool();

        public SetRectificationEnable_Request()			
        {
            
        }

        /// <summary>
        /// Sets both payload fields in wire order.
        /// </summary>
        public SetRectificationEnable_Request(CameraId cameraId, TBool enable)
        {
            this.cameraId = cameraId;				
            this.enable = enable;				
        } 

        [DescriptionAttribute("Camera to apply setting to")]
        public CameraId CameraId
        {
            get { return cameraId; }
            set
            {
                cameraId = value;
            }
        }
        
        [DescriptionAttribute("Enable or disable line stretch")]
        public TBool Enable
        {
            get { return enable; }
            set
            {
                enable = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            // 0xB is the hex form of 11. It is the only field-level difference from the line
            // stretch request besides the name.
            get { return 0xB; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetRectificationEnable";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Returns 0, the same as the paired response.
            get { return 0; }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Camera id first, then the flag, the same order ParseBinaryStream expects.
                CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
                ((DeviceValueType)enable).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
  
        }

        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream
                // The read order mirrors ToBinaryStream.
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                // The last read. If it throws, cameraId is already updated while enable keeps its
                // previous value.
                Globals.UnPack(reader, out enable);

#               endregion
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }


    /// <summary>
    /// Reply for function 11, with an empty payload.
    /// </summary>
    [DescriptionAttribute("Enable or disable rectification")]
    [Response]
    public class SetRectificationEnable_Response : DeviceResponse<SetRectificationEnable_Response>
    {
        /// <summary>
        /// Must equal Func_Id (0xB) and the request's Id.
        /// </summary>
        public const byte Id = 11;

        public SetRectificationEnable_Response()			
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            // Kept equal to the request's function number, 11.
            get { return 0xB; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetRectificationEnable";}
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Kept equal to the request's timeout (0).
            get { return 0; }
        }

        /// <summary>
        /// Writes nothing for the empty reply.
        /// </summary>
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
        /// Reads nothing and marks Success. The Error branch is reached only if the try body
        /// throws.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
#               region Parse data from stream

#               endregion
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
