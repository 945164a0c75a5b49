namespace Brimeto.Core.Supervisor
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    
    /// <summary>
    /// Turn on the specified port(s).
    /// </summary> 
    [RequestAttribute()]
    [Description("Turn on the specified port(s).")]
    public class SetUsbPortsPower_Request : DeviceRequest<SetUsbPortsPower_Request>
    {
        /// <summary>
        /// Must equal Func_Id and the Id of SetUsbPortsPower_Response. The request and response are
        /// paired by this shared value of 21.
        /// </summary>
        public const System.Byte Id = 21;
        TU32 hubChain;
        TBool powerOn;

        /// <summary>
        /// Both fields start as fresh objects so that a default-built message can be serialized
        /// without a null field. Their values are whatever TU32 and TBool hold by default.
        /// </summary>
        public SetUsbPortsPower_Request()
        {
            this.hubChain = new TU32();
            this.powerOn = new TBool();
        }
        /// <summary>
        /// Stores the given objects as they are, with no copy and no check. A null argument is
        /// accepted here and only fails later, when ToBinaryStream calls a method on it.
        /// </summary>
        public SetUsbPortsPower_Request(TU32 hubChain, TBool powerOn)
        {
            this.hubChain = hubChain;
            this.powerOn = powerOn;
        }

        /// <summary>
        /// Value describes the chain of hubs to traverse to access the desired port. 
        /// Only 20 bytes used to describe 5 hub tiers, 4 bits for each tier.
        /// Any devices and hubs connected via the specified port will be affected by the request.
        /// 
        /// ex 0x71 is read backwards as: first hubtier port 1, second hub tier port 7.
        /// </summary> 
        [Description("Value describes the chain of hubs to traverse to access the desired port. Only 20 bytes used to describe 5 hub tiers, 4 bits for each tier. Any devices and hubs connected via the specified port will be affected by the request.\n\nex 0x71 is read backwards as: first hubtier port 1, second hub tier port 7.")]
        public TU32 HubChain
        {
            get { return hubChain; }
            set { this.hubChain = value; }
        }

        /// <summary>
        /// Bool indicates wether power should be turned on or shut off for the specified ports.
        /// </summary> 
        [Description("Bool indicates wether power should be turned on or shut off for the specified ports.")]
        public TBool PowerOn
        {
            get { return powerOn; }
            set { this.powerOn = value; }
        }

        /// <summary>
        /// Set this to true if this is a internal function.
        /// </summary> 		
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// An id to identify the rule that applies to the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 21; }
        }
        /// <summary>
        /// A name for the function that is used to identify the configuration.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "SetUsbPortsPower"; }
        }
        /// <summary>
        /// An id identifying the interface of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            // Every message in this file reports the same interface id, 0xff.
            get { return 0xff; }
        }
        /// <summary>
        /// An Default Timeout in seconds for the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            // Converted from an int literal to TU16. The value is the default number of seconds
            // for this call and is separate from any session timeout.
            get { return 3; }
        }
        
        
        /// <summary>
        /// Serialize the message into the specified BinaryWriter 
        /// </summary>
        /// <param name="writer">The BinarWriter to serialize the data into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The payload carries no tags, so the fields must be written in exactly the order
            // ParseBinaryStream reads them: hubChain first, then powerOn. Swapping the two lines
            // or adding a field in the middle shifts every later byte for the receiver.
            try 
            {
                this.hubChain.ToBinaryStream(writer);
                this.powerOn.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the message from the specific reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to de-serialize the data from.</param>	
        /// <param name="count">Number of bytes still to be read in the stream that is associated with the reader.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try 
            {
                // Reads back in the same order ToBinaryStream writes, hubChain before powerOn. The
                // reader is advanced by each UnPack, so a field read out of order takes its bytes
                // from its neighbour.
                Globals.UnPack(reader, out this.hubChain);
                Globals.UnPack(reader, out this.powerOn);
				// Set only after every field has been unpacked, so OK means the whole message was
				// read. An exception in either UnPack skips this line and lands in the catch.
				Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
				// Marks the message as failed before rethrowing. A caller that catches the
				// exception can still tell from Parsed that the fields may be partly filled.
				Parsed = ParsedStatus.Failed;
                // A bare throw keeps the original stack trace. It also leaves the reader wherever
                // the failing UnPack stopped, so the stream position is not restored.
                throw;
            }
        }
    }        
    
    /// <summary>
    /// Turn on the specified port(s).
    /// </summary> 
    [ResponseAttribute()]
    [Description("Turn on the specified port(s).")]
    public class SetUsbPortsPower_Response : DeviceResponse<SetUsbPortsPower_Response>
    {
        /// <summary>
        /// Shares the value 21 with SetUsbPortsPower_Request so that the reply is matched to its
        /// request.
        /// </summary>
        public const System.Byte Id = 21;

        /// <summary>
        /// This response carries no fields. A reply of id 21 is a bare acknowledgement with an
        /// empty payload.
        /// </summary>
        public SetUsbPortsPower_Response()
        {
        }

        /// <summary>
        /// Set this to true if this is a internal function.
        /// </summary> 		
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// An id to identify the rule that applies to the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 21; }
        }
        /// <summary>
        /// A name for the function that is used to identify the configuration.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "SetUsbPortsPower"; }
        }
        /// <summary>
        /// An id identifying the interface of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 0xff; }
        }
        /// <summary>
        /// An Default Timeout in seconds for the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }
        
        
        /// <summary>
        /// Serialize the message into the specified BinaryWriter 
        /// </summary>
        /// <param name="writer">The BinarWriter to serialize the data into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The body writes nothing, so the serialized payload is empty. The try block is kept
            // in the same shape as the messages that do have fields.
            try 
            {
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the message from the specific reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to de-serialize the data from.</param>	
        /// <param name="count">Number of bytes still to be read in the stream that is associated with the reader.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try 
            {
				// Nothing is read from the reader and count is ignored. Parsing therefore always
				// reports OK, even if bytes remain in the stream.
				Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
				// Reached only if assigning Parsed itself throws, since the try block reads no
				// data.
				Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }        
    
    /// <summary>
    /// Get hubchain number and instance number for all connected usb devices
    /// </summary> 
    [RequestAttribute()]
    [Description("Get hubchain number and instance number for all connected usb devices")]
    public class GetUsbPositions_Request : DeviceRequest<GetUsbPositions_Request>
    {
        public const System.Byte Id = 22;
        /// <summary>
        /// Holds the filter list sent to the supervisor. The wire form is whatever TArray writes,
        /// which has to match how the receiver reads the same type.
        /// </summary>
        TArray<DeviceInstance> filters;

        public GetUsbPositions_Request()
        {
            // Starts as an empty array. Per the property's description, an empty filter list asks
            // for every connected device.
            this.filters = new TArray<DeviceInstance>();
        }
        /// <summary>
        /// Keeps the caller's array object. Later changes the caller makes to that TArray therefore
        /// show up in this request.
        /// </summary>
        public GetUsbPositions_Request(TArray<DeviceInstance> filters)
        {
            this.filters = filters;
        }

        /// <summary>
        /// Empty is all, add a deviceinstance and only get that (use 0 in eather Type or Serial for wildcard)
        /// </summary> 
        [Description("Empty is all, add a deviceinstance and only get that (use 0 in eather Type or Serial for wildcard)")]
        public DeviceInstance[] Filters
        {
            // Returns the TArray field through the DeviceInstance[] property type, which relies on
            // a conversion between the two types. The caller gets the result of that conversion,
            // not the field itself.
            get { return this.filters; }
            // Assigning a plain DeviceInstance[] converts it into a TArray before it is stored.
            set { this.filters = value; }
        }

        /// <summary>
        /// Set this to true if this is a internal function.
        /// </summary> 		
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// An id to identify the rule that applies to the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 22; }
        }
        /// <summary>
        /// A name for the function that is used to identify the configuration.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "GetUsbPositions"; }
        }
        /// <summary>
        /// An id identifying the interface of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 0xff; }
        }
        /// <summary>
        /// An Default Timeout in seconds for the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            // This pair uses a default of 2 seconds, where the other messages in this file use 3.
            get { return 2; }
        }
        
        
        /// <summary>
        /// Serialize the message into the specified BinaryWriter 
        /// </summary>
        /// <param name="writer">The BinarWriter to serialize the data into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try 
            {
                // The array is the only field, so the whole payload is its serialized form.
                this.filters.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the message from the specific reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to de-serialize the data from.</param>	
        /// <param name="count">Number of bytes still to be read in the stream that is associated with the reader.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try 
            {
                // The type argument is given explicitly here, unlike the scalar fields in other
                // messages, where it is inferred from the out variable.
                Globals.UnPack<TArray<DeviceInstance>>(reader, out this.filters);
				// OK is set only once the array has been read in full.
				Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
				Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }        
    
    /// <summary>
    /// Get hubchain number and instance number for all connected usb devices
    /// </summary> 
    [Description("Get hubchain number and instance number for all connected usb devices")]
    [ResponseAttribute()]
    public class GetUsbPositions_Response : DeviceResponse<GetUsbPositions_Response>
    {
        public const System.Byte Id = 22;
        /// <summary>
        /// The device positions reported back for request id 22, one entry per device the filter
        /// matched.
        /// </summary>
        TArray<UsbPosition> positions;

        public GetUsbPositions_Response()
        {
            // Starts empty, so a response built by default serializes as an empty list, not as
            // null.
            this.positions = new TArray<UsbPosition>();
        }
        public GetUsbPositions_Response(TArray<UsbPosition> positions)
        {
            this.positions = positions;
        }

        /// <summary>
        /// This property has no description, unlike the other fields in this file.
        /// </summary>
        [Description(null)]
        public UsbPosition[] Positions
        {
            // Exposed as UsbPosition[] through a conversion from the TArray field, just like
            // Filters in the request.
            get { return this.positions; }
            set { this.positions = value; }
        }

        /// <summary>
        /// Set this to true if this is a internal function.
        /// </summary> 		
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// An id to identify the rule that applies to the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 22; }
        }
        /// <summary>
        /// A name for the function that is used to identify the configuration.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "GetUsbPositions"; }
        }
        /// <summary>
        /// An id identifying the interface of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 0xff; }
        }
        /// <summary>
        /// An Default Timeout in seconds for the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }
        
        
        /// <summary>
        /// Serialize the message into the specified BinaryWriter 
        /// </summary>
        /// <param name="writer">The BinarWriter to serialize the data into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try 
            {
                // The payload is the array alone. Its count and element layout come from TArray
                // and UsbPosition.
                this.positions.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the message from the specific reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to de-serialize the data from.</param>	
        /// <param name="count">Number of bytes still to be read in the stream that is associated with the reader.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try 
            {
                // Replaces the field with a newly unpacked array. Any array assigned before
                // parsing is discarded.
                Globals.UnPack<TArray<UsbPosition>>(reader, out this.positions);
				Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
				Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }        
    
    /// <summary>
    /// Asks for the state of one device, chosen by its 16-bit address. The request has no
    /// class-level description.
    /// </summary>
    [RequestAttribute()]
    public class GetDeviceState_Request : DeviceRequest<GetDeviceState_Request>
    {
        /// <summary>
        /// Must equal Func_Id and the Id of GetDeviceState_Response, which is 23.
        /// </summary>
        public const System.Byte Id = 23;
        TU16 deviceAddress;

        public GetDeviceState_Request()
        {
            this.deviceAddress = new TU16();
        }
        public GetDeviceState_Request(TU16 deviceAddress)
        {
            this.deviceAddress = deviceAddress;
        }

        /// <summary>
        /// The address of the device for which the state ID response is for.
        /// </summary> 
        [Description("The address of the device for which the state ID response is for.")]
        public TU16 DeviceAddress
        {
            get { return deviceAddress; }
            set { this.deviceAddress = value; }
        }

        /// <summary>
        /// Set this to true if this is a internal function.
        /// </summary> 		
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// An id to identify the rule that applies to the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 23; }
        }
        /// <summary>
        /// A name for the function that is used to identify the configuration.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "GetDeviceState"; }
        }
        /// <summary>
        /// An id identifying the interface of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 0xff; }
        }
        /// <summary>
        /// An Default Timeout in seconds for the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }
        
        
        /// <summary>
        /// Serialize the message into the specified BinaryWriter 
        /// </summary>
        /// <param name="writer">The BinarWriter to serialize the data into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try 
            {
                // The only field, so the payload is just the device address.
                this.deviceAddress.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the message from the specific reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to de-serialize the data from.</param>	
        /// <param name="count">Number of bytes still to be read in the stream that is associated with the reader.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try 
            {
                // The address is the only thing read. Any further bytes given by count are left in
                // the stream.
                Globals.UnPack(reader, out this.deviceAddress);
				Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
				Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }        
    
    /// <summary>
    /// Reports the state id together with the device's address, serial and type.
    /// </summary>
    [ResponseAttribute()]
    public class GetDeviceState_Response : DeviceResponse<GetDeviceState_Response>
    {
        public const System.Byte Id = 23;
        /// <summary>
        /// Widths differ from field to field (TU8, TU16, TU32, TU8), so reordering them changes
        /// both the offsets and how the receiver splits the bytes.
        /// </summary>
        TU8 stateId;
        TU16 deviceAddress;
        TU32 deviceSerial;
        TU8 deviceType;

        /// <summary>
        /// Every field starts with a fresh default object so that an empty response can be written
        /// out straight away.
        /// </summary>
        public GetDeviceState_Response()
        {
            this.stateId = new TU8();
            this.deviceAddress = new TU16();
            this.deviceSerial = new TU32();
            this.deviceType = new TU8();
        }
        /// <summary>
        /// The argument order matches the wire order. It keeps the given objects without copying
        /// them.
        /// </summary>
        public GetDeviceState_Response(TU8 stateId, TU16 deviceAddress, TU32 deviceSerial, TU8 deviceType)
        {
            this.stateId = stateId;
            this.deviceAddress = deviceAddress;
            this.deviceSerial = deviceSerial;
            this.deviceType = deviceType;
        }

        /// <summary>
        /// The state ID of the specified target
        /// </summary> 
        [Description("The state ID of the specified target")]
        public TU8 StateId
        {
            get { return stateId; }
            set { this.stateId = value; }
        }

        /// <summary>
        /// The address of the device for which the response is for
        /// </summary> 
        [Description("The address of the device for which the response is for")]
        public TU16 DeviceAddress
        {
            get { return deviceAddress; }
            set { this.deviceAddress = value; }
        }

        /// <summary>
        /// Serial number for the device that the response is for
        /// </summary> 
        [Description("Serial number for the device that the response is for")]
        public TU32 DeviceSerial
        {
            get { return deviceSerial; }
            set { this.deviceSerial = value; }
        }

        /// <summary>
        /// The type of the device that the response is for
        /// </summary> 
        [Description("The type of the device that the response is for")]
        public TU8 DeviceType
        {
            get { return deviceType; }
            set { this.deviceType = value; }
        }

        /// <summary>
        /// Set this to true if this is a internal function.
        /// </summary> 		
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// An id to identify the rule that applies to the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 23; }
        }
        /// <summary>
        /// A name for the function that is used to identify the configuration.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "GetDeviceState"; }
        }
        /// <summary>
        /// An id identifying the interface of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 0xff; }
        }
        /// <summary>
        /// An Default Timeout in seconds for the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }
        
        
        /// <summary>
        /// Serialize the message into the specified BinaryWriter 
        /// </summary>
        /// <param name="writer">The BinarWriter to serialize the data into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try 
            {
                // Written in the fixed order that ParseBinaryStream expects. The state id goes
                // first, ahead of the identifying fields.
                this.stateId.ToBinaryStream(writer);
                this.deviceAddress.ToBinaryStream(writer);
                this.deviceSerial.ToBinaryStream(writer);
                this.deviceType.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the message from the specific reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to de-serialize the data from.</param>	
        /// <param name="count">Number of bytes still to be read in the stream that is associated with the reader.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try 
            {
                // Reads back in the same order it was written. A failure part way through leaves
                // the earlier fields already replaced and the later ones unchanged.
                Globals.UnPack(reader, out this.stateId);
                Globals.UnPack(reader, out this.deviceAddress);
                Globals.UnPack(reader, out this.deviceSerial);
                Globals.UnPack(reader, out this.deviceType);
				// OK only after all four fields have been read.
				Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
				// Set before rethrowing, so Parsed records a partly read response.
				Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }        
    
    /// <summary>
    /// Retrieve firmware versions from all devices
    /// </summary> 
    [RequestAttribute()]
    [Description("Retrieve firmware versions from all devices")]
    public class GetDeviceFirmwareVersions_Request : DeviceRequest<GetDeviceFirmwareVersions_Request>
    {
        /// <summary>
        /// The id for this pair is 8, apart from the 21 to 26 range of the other messages here.
        /// Request and response must still share it with Func_Id.
        /// </summary>
        public const System.Byte Id = 8;

        /// <summary>
        /// The request has no fields. Asking for every device's firmware versions needs no
        /// parameters.
        /// </summary>
        public GetDeviceFirmwareVersions_Request()
        {
        }

        /// <summary>
        /// Set this to true if this is a internal function.
        /// </summary> 		
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// An id to identify the rule that applies to the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 8; }
        }
        /// <summary>
        /// A name for the function that is used to identify the configuration.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "GetDeviceFirmwareVersions"; }
        }
        /// <summary>
        /// An id identifying the interface of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 0xff; }
        }
        /// <summary>
        /// An Default Timeout in seconds for the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }
        
        
        /// <summary>
        /// Serialize the message into the specified BinaryWriter 
        /// </summary>
        /// <param name="writer">The BinarWriter to serialize the data into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Writes no bytes, so the request payload is empty.
            try 
            {
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the message from the specific reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to de-serialize the data from.</param>	
        /// <param name="count">Number of bytes still to be read in the stream that is associated with the reader.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try 
            {
				// Reads nothing and always reports OK. The count argument is not used.
				Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
				Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }        
    
    /// <summary>
    /// Retrieve firmware versions from all devices
    /// </summary> 
    [Description("Retrieve firmware versions from all devices")]
    [ResponseAttribute()]
    public class GetDeviceFirmwareVersions_Response : DeviceResponse<GetDeviceFirmwareVersions_Response>
    {
        public const System.Byte Id = 8;
        /// <summary>
        /// One entry per device. The layout of each element comes from DeviceFirmwareVersion.
        /// </summary>
        TArray<DeviceFirmwareVersion> deviceFirmwareVersions;

        public GetDeviceFirmwareVersions_Response()
        {
            // Empty by default, so a response with no devices still serializes as an empty array.
            this.deviceFirmwareVersions = new TArray<DeviceFirmwareVersion>();
        }
        public GetDeviceFirmwareVersions_Response(TArray<DeviceFirmwareVersion> deviceFirmwareVersions)
        {
            this.deviceFirmwareVersions = deviceFirmwareVersions;
        }

        /// <summary>
        /// Array with firmware versions for all devices
        /// </summary> 
        [Description("Array with firmware versions for all devices")]
        public DeviceFirmwareVersion[] DeviceFirmwareVersions
        {
            // Converted to the array type on the way out and converted back when a value is set,
            // the same way as the other array properties here.
            get { return this.deviceFirmwareVersions; }
            set { this.deviceFirmwareVersions = value; }
        }

        /// <summary>
        /// Set this to true if this is a internal function.
        /// </summary> 		
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// An id to identify the rule that applies to the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 8; }
        }
        /// <summary>
        /// A name for the function that is used to identify the configuration.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "GetDeviceFirmwareVersions"; }
        }
        /// <summary>
        /// An id identifying the interface of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 0xff; }
        }
        /// <summary>
        /// An Default Timeout in seconds for the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }
        
        
        /// <summary>
        /// Serialize the message into the specified BinaryWriter 
        /// </summary>
        /// <param name="writer">The BinarWriter to serialize the data into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try 
            {
                // The payload is the array alone.
                this.deviceFirmwareVersions.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the message from the specific reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to de-serialize the data from.</param>	
        /// <param name="count">Number of bytes still to be read in the stream that is associated with the reader.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try 
            {
                // Replaces the field with the unpacked array, giving the explicit type argument as
                // the other array fields do.
                Globals.UnPack<TArray<DeviceFirmwareVersion>>(reader, out this.deviceFirmwareVersions);
				Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
				Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }        
    
    /// <summary>
    /// Create a new session with a name and a specified timeout in seconds
    /// </summary> 
    [Description("Create a new session with a name and a specified timeout in seconds")]
    [RequestAttribute()]
    public class CreateSession_Request : DeviceRequest<CreateSession_Request>
    {
        public const System.Byte Id = 24;
        /// <summary>
        /// The description is written before the timeout. The receiver can only find the timeout
        /// once the whole string, in whatever form TStringA writes it, has been consumed.
        /// </summary>
        TStringA sessionDescription;
        /// <summary>
        /// The timeout is in seconds and is held by the session. It is separate from
        /// DefaultTimeOut, which applies to this single call.
        /// </summary>
        TU32 sessionTimeout;

        /// <summary>
        /// Both fields start as default objects, so the request can be serialized even if neither
        /// value has been set.
        /// </summary>
        public CreateSession_Request()
        {
            this.sessionDescription = new TStringA();
            this.sessionTimeout = new TU32();
        }
        /// <summary>
        /// Parameters follow wire order, the description before the timeout.
        /// </summary>
        public CreateSession_Request(TStringA sessionDescription, TU32 sessionTimeout)
        {
            this.sessionDescription = sessionDescription;
            this.sessionTimeout = sessionTimeout;
        }

        /// <summary>
        /// A Description of the session, displayed for the user when prompted with session information.
        /// </summary> 
        [Description("A Description of the session, displayed for the user when prompted with session information.")]
        public TStringA SessionDescription
        {
            get { return sessionDescription; }
            set { this.sessionDescription = value; }
        }

        /// <summary>
        /// The clients timeout time for this session in seconds
        /// </summary> 
        [Description("The clients timeout time for this session in seconds")]
        public TU32 SessionTimeout
        {
            get { return sessionTimeout; }
            set { this.sessionTimeout = value; }
        }

        /// <summary>
        /// Set this to true if this is a internal function.
        /// </summary> 		
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// An id to identify the rule that applies to the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 24; }
        }
        /// <summary>
        /// A name for the function that is used to identify the configuration.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "CreateSession"; }
        }
        /// <summary>
        /// An id identifying the interface of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 0xff; }
        }
        /// <summary>
        /// An Default Timeout in seconds for the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }
        
        
        /// <summary>
        /// Serialize the message into the specified BinaryWriter 
        /// </summary>
        /// <param name="writer">The BinarWriter to serialize the data into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try 
            {
                // The string has to go first because ParseBinaryStream unpacks sessionDescription
                // before sessionTimeout.
                this.sessionDescription.ToBinaryStream(writer);
                this.sessionTimeout.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the message from the specific reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to de-serialize the data from.</param>	
        /// <param name="count">Number of bytes still to be read in the stream that is associated with the reader.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try 
            {
                // Reading the string first moves the reader to where the timeout starts. Swapping
                // these two lines would read the timeout from string bytes.
                Globals.UnPack(reader, out this.sessionDescription);
                Globals.UnPack(reader, out this.sessionTimeout);
				// OK only after both the string and the timeout have been read.
				Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
				Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }        
    
    /// <summary>
    /// Create a new session with a name and a specified timeout in seconds
    /// </summary> 
    [Description("Create a new session with a name and a specified timeout in seconds")]
    [ResponseAttribute()]
    public class CreateSession_Response : DeviceResponse<CreateSession_Response>
    {
        public const System.Byte Id = 24;
        /// <summary>
        /// The session id returned by the supervisor. The same value goes into
        /// ResumeSession_Request and JoinSession_Request.
        /// </summary>
        TU32 sessionId;

        public CreateSession_Response()
        {
            // Starts as a default TU32 until the response is parsed or assigned.
            this.sessionId = new TU32();
        }
        public CreateSession_Response(TU32 sessionId)
        {
            this.sessionId = sessionId;
        }

        /// <summary>
        /// The identifier for the created session
        /// </summary> 
        [Description("The identifier for the created session")]
        public TU32 SessionId
        {
            get { return sessionId; }
            set { this.sessionId = value; }
        }

        /// <summary>
        /// Set this to true if this is a internal function.
        /// </summary> 		
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// An id to identify the rule that applies to the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 24; }
        }
        /// <summary>
        /// A name for the function that is used to identify the configuration.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "CreateSession"; }
        }
        /// <summary>
        /// An id identifying the interface of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 0xff; }
        }
        /// <summary>
        /// An Default Timeout in seconds for the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }
        
        
        /// <summary>
        /// Serialize the message into the specified BinaryWriter 
        /// </summary>
        /// <param name="writer">The BinarWriter to serialize the data into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try 
            {
                // The only field, so the payload is just the session id.
                this.sessionId.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the message from the specific reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to de-serialize the data from.</param>	
        /// <param name="count">Number of bytes still to be read in the stream that is associated with the reader.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try 
            {
                // Fills the id that the caller later passes to resume or join.
                Globals.UnPack(reader, out this.sessionId);
				Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
				Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }        
    
    /// <summary>
    /// Resume an existing session
    /// </summary> 
    [RequestAttribute()]
    [Description("Resume an existing session")]
    public class ResumeSession_Request : DeviceRequest<ResumeSession_Request>
    {
        public const System.Byte Id = 25;
        /// <summary>
        /// Must be an id obtained earlier, such as the one from CreateSession_Response.
        /// </summary>
        TU32 sessionId;

        public ResumeSession_Request()
        {
            this.sessionId = new TU32();
        }
        public ResumeSession_Request(TU32 sessionId)
        {
            // Keeps the given TU32 object as it is, without copying it.
            this.sessionId = sessionId;
        }

        /// <summary>
        /// The identifier for the session to resume
        /// </summary> 
        [Description("The identifier for the session to resume")]
        public TU32 SessionId
        {
            get { return sessionId; }
            set { this.sessionId = value; }
        }

        /// <summary>
        /// Set this to true if this is a internal function.
        /// </summary> 		
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// An id to identify the rule that applies to the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 25; }
        }
        /// <summary>
        /// A name for the function that is used to identify the configuration.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "ResumeSession"; }
        }
        /// <summary>
        /// An id identifying the interface of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 0xff; }
        }
        /// <summary>
        /// An Default Timeout in seconds for the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }
        
        
        /// <summary>
        /// Serialize the message into the specified BinaryWriter 
        /// </summary>
        /// <param name="writer">The BinarWriter to serialize the data into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try 
            {
                // The id is the whole payload. Unlike JoinSession_Request, no timeout is sent.
                this.sessionId.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the message from the specific reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to de-serialize the data from.</param>	
        /// <param name="count">Number of bytes still to be read in the stream that is associated with the reader.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try 
            {
                // Only the id is read. Any bytes beyond it are left in the stream.
                Globals.UnPack(reader, out this.sessionId);
				Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
				Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }        
    
    /// <summary>
    /// Resume an existing session
    /// </summary> 
    [ResponseAttribute()]
    [Description("Resume an existing session")]
    public class ResumeSession_Response : DeviceResponse<ResumeSession_Response>
    {
        public const System.Byte Id = 25;

        /// <summary>
        /// This reply has no fields, so a response of id 25 is a bare acknowledgement.
        /// </summary>
        public ResumeSession_Response()
        {
        }

        /// <summary>
        /// Set this to true if this is a internal function.
        /// </summary> 		
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// An id to identify the rule that applies to the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 25; }
        }
        /// <summary>
        /// A name for the function that is used to identify the configuration.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "ResumeSession"; }
        }
        /// <summary>
        /// An id identifying the interface of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 0xff; }
        }
        /// <summary>
        /// An Default Timeout in seconds for the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }
        
        
        /// <summary>
        /// Serialize the message into the specified BinaryWriter 
        /// </summary>
        /// <param name="writer">The BinarWriter to serialize the data into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Writes no bytes, so the payload is empty.
            try 
            {
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the message from the specific reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to de-serialize the data from.</param>	
        /// <param name="count">Number of bytes still to be read in the stream that is associated with the reader.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try 
            {
				// Reads nothing and always reports OK.
				Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
				Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }        
    
    /// <summary>
    /// Join an existing active session
    /// </summary> 
    [RequestAttribute()]
    [Description("Join an existing active session")]
    public class JoinSession_Request : DeviceRequest<JoinSession_Request>
    {
        public const System.Byte Id = 26;
        /// <summary>
        /// The wire order is sessionId, then sessionTimeout. Both are TU32, so swapping them would
        /// not fail when parsing; it would silently exchange the two values.
        /// </summary>
        TU32 sessionId;
        /// <summary>
        /// In seconds, set by the joining client for itself, as in CreateSession_Request.
        /// </summary>
        TU32 sessionTimeout;

        /// <summary>
        /// Both fields start as default objects so that an unset request can still be serialized.
        /// </summary>
        public JoinSession_Request()
        {
            this.sessionId = new TU32();
            this.sessionTimeout = new TU32();
        }
        /// <summary>
        /// Parameters follow wire order, the id before the timeout.
        /// </summary>
        public JoinSession_Request(TU32 sessionId, TU32 sessionTimeout)
        {
            this.sessionId = sessionId;
            this.sessionTimeout = sessionTimeout;
        }

        /// <summary>
        /// The identifier for the session to join
        /// </summary> 
        [Description("The identifier for the session to join")]
        public TU32 SessionId
        {
            get { return sessionId; }
            set { this.sessionId = value; }
        }

        /// <summary>
        /// The clients timeout time for this session in seconds
        /// </summary> 
        [Description("The clients timeout time for this session in seconds")]
        public TU32 SessionTimeout
        {
            get { return sessionTimeout; }
            set { this.sessionTimeout = value; }
        }

        /// <summary>
        /// Set this to true if this is a internal function.
        /// </summary> 		
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// An id to identify the rule that applies to the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 26; }
        }
        /// <summary>
        /// A name for the function that is used to identify the configuration.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "JoinSession"; }
        }
        /// <summary>
        /// An id identifying the interface of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 0xff; }
        }
        /// <summary>
        /// An Default Timeout in seconds for the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }
        
        
        /// <summary>
        /// Serialize the message into the specified BinaryWriter 
        /// </summary>
        /// <param name="writer">The BinarWriter to serialize the data into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try 
            {
                // The id must precede the timeout to match the read order in ParseBinaryStream.
                this.sessionId.ToBinaryStream(writer);
                this.sessionTimeout.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the message from the specific reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to de-serialize the data from.</param>	
        /// <param name="count">Number of bytes still to be read in the stream that is associated with the reader.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try 
            {
                // Read in the same order as written. Both fields are the same type, so a mismatch
                // in order would go unnoticed.
                Globals.UnPack(reader, out this.sessionId);
                Globals.UnPack(reader, out this.sessionTimeout);
				// OK only after both values have been read.
				Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
				Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }        
    
    /// <summary>
    /// Join an existing active session
    /// </summary> 
    [ResponseAttribute()]
    [Description("Join an existing active session")]
    public class JoinSession_Response : DeviceResponse<JoinSession_Response>
    {
        public const System.Byte Id = 26;

        /// <summary>
        /// This reply has no fields, so a response of id 26 only confirms the join.
        /// </summary>
        public JoinSession_Response()
        {
        }

        /// <summary>
        /// Set this to true if this is a internal function.
        /// </summary> 		
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// An id to identify the rule that applies to the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 26; }
        }
        /// <summary>
        /// A name for the function that is used to identify the configuration.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "JoinSession"; }
        }
        /// <summary>
        /// An id identifying the interface of the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 0xff; }
        }
        /// <summary>
        /// An Default Timeout in seconds for the function.
        /// </summary>
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }
        
        
        /// <summary>
        /// Serialize the message into the specified BinaryWriter 
        /// </summary>
        /// <param name="writer">The BinarWriter to serialize the data into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Writes no bytes, so the payload is empty.
            try 
            {
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the message from the specific reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to de-serialize the data from.</param>	
        /// <param name="count">Number of bytes still to be read in the stream that is associated with the reader.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try 
            {
				// Reads nothing and always reports OK, whatever count says remains.
				Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
				Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }        
}
