/*
 * Defines the request and response messages, plus one device variable, that belong to interface
 * 19: a flash write reply, a flash read, a stop for a flash read or write, a build revision query,
 * and the boot trace settings. Each class reports a fixed identity through overridden properties:
 * function id, name, interface id and a zero default timeout. ToBinaryStream writes the fields one
 * after another, and ParseBinaryStream reads them back in that same order, so the two methods of a
 * class must change together. A request and its response share the same Id and Func_Name.
 */
namespace Brimeto.Sally.Stm32
{
    using System;
    using System.IO;
	using System.ComponentModel;
	using Brimeto.Core.DeviceCommon;
    using Brimeto.Types;
	using Brimeto.Types.Devices;
	using Brimeto.Sally;
	using System.Security;
	using System.Security.Permissions;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
    /// <summary>
    /// Reply to function 6 on interface 19. It carries no fields, so the whole message is its
    /// identity.
    /// </summary>
    [Brimeto.Types.ResponseAttribute]
    public class WriteFlash_Response : Brimeto.Types.Devices.DeviceResponse<WriteFlash_Response>
    {
        
		/// <summary>
		/// Func_Id returns the literal 6 separately, so this constant and that getter must be kept
		/// equal by hand.
		/// </summary>
		public const byte Id = 6;
        
        public WriteFlash_Response()
        {
   		}
       
		/// <summary>
		/// Tells ComponentModel designers that false is the default value, so the property is not
		/// shown as changed; the getter always returns false, which matches.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
        public override System.Boolean IsInternal
        {
            get
            {
                return false;
            }
        }
		
		/// <summary>
		/// Browsable(false) keeps the protocol identity out of property grids, so only payload
		/// fields are shown there.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id
		{
            get
            {
                return 6;
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name
		{
            get
            {
                return "WriteFlash";
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId
		{
            get
            {
                // Every class in this file returns 19 here, which groups them under one interface.
                return 19;
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
            get
            {
                // The ushort 0 is converted to TU16 on return. Each message here reports the same
                // zero default.
                return (ushort)0;
            }
		}

        
        /// <summary>
        /// The try block is empty, so the payload written for this response is zero bytes. The
        /// catch only rethrows with throw, which keeps the original stack trace.
        /// </summary>
        public override void ToBinaryStream (System.IO.BinaryWriter writer)
        {
            try
            {
            
            }
            catch(System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Nothing is read, so count and the reader are not used. The object is marked Parsed as
        /// soon as the method is entered.
        /// </summary>
        public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
        {
            try
            {
            
                Parsed = Brimeto.Types.ParsedStatus.Parsed; 
            }
            catch(System.Exception)
            {
                // ParseError is stored before the rethrow, so the object's status shows the
                // failure even though the exception still reaches the caller.
                Parsed = Brimeto.Types.ParsedStatus.ParseError; 
                throw;
            }
        }
    }

    /// <summary>
    /// Asks the device for readLength bytes starting at baseAddress. It uses Id 7, the same as
    /// ReadFlash_Response.
    /// </summary>
    [Brimeto.Types.RequestAttribute]
    public class ReadFlash_Request : Brimeto.Types.Devices.DeviceRequest<ReadFlash_Request>
    {
		public const byte Id = 7;
        private TU32 baseAddress;
		private TU32 readLength;
        
        
        public ReadFlash_Request()
        {
            // Fresh field instances let a default-built request be serialized without a null field
            // being dereferenced in ToBinaryStream.
            baseAddress = new TU32();
			readLength = new TU32();
   		}
        
        /// <summary>
        /// Used to construct the complete function call
        /// </summary>
        /// <param name="baseAddress">The base address of the read operation.</param>
		/// <param name="readLength">The number of bytes of the read operation.</param>
		
        public ReadFlash_Request (Brimeto.Types.TU32 baseAddress, Brimeto.Types.TU32 readLength)
		{
		    this.baseAddress = baseAddress;
			this.readLength = readLength;
		}
        
        /// <summary>
        /// The base address of the read operation.
        /// </summary>
		[System.ComponentModel.Description("The base address of the read operation.")]
	    public Brimeto.Types.TU32 BaseAddress
		{
            get	            {
                return baseAddress;
            }
            set	            {
                baseAddress = value;
			 }
		}
        
        /// <summary>
        /// The number of bytes of the read operation.
        /// </summary>
		[System.ComponentModel.Description("The number of bytes of the read operation.")]
	    public Brimeto.Types.TU32 ReadLength
		{
            get	            {
                return readLength;
            }
            set	            {
                readLength = value;
			 }
		}
        
        
		[System.ComponentModel.DefaultValue(false)]
        public override System.Boolean IsInternal
        {
            get
            {
                return false;
            }
        }
		
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id
		{
            get
            {
                return 7;
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name
		{
            get
            {
                return "ReadFlash";
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId
		{
            get
            {
                return 19;
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
            get
            {
                return (ushort)0;
            }
		}

        
        public override void ToBinaryStream (System.IO.BinaryWriter writer)
        {
            try
            {
            
			
				// Wire order is baseAddress first, then readLength, each written by its own type's
				// ToBinaryStream.
				baseAddress.ToBinaryStream(writer);
				
				
				readLength.ToBinaryStream(writer);
                
			}
            catch(System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// count is never consulted: the bytes consumed are decided by the two field types alone,
        /// read in the same order ToBinaryStream wrote them.
        /// </summary>
        public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
        {
            try
            {
            
                Brimeto.Types.Globals.UnPack(reader, out baseAddress);
				
                // If this second UnPack throws, baseAddress already holds the newly read value, so
                // the object can be left half updated while marked ParseError.
                Brimeto.Types.Globals.UnPack(reader, out readLength);
				
				
				// Reached only after both fields were read, so Parsed means the whole payload was
				// consumed without an exception.
				Parsed = Brimeto.Types.ParsedStatus.Parsed; 
            }
            catch(System.Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.ParseError; 
                throw;
            }
        }
    }

    /// <summary>
    /// Device reply to ReadFlash_Request, holding the bytes read and a checksum. This class stores
    /// csum as received and never computes or checks it.
    /// </summary>
    [Brimeto.Types.ResponseAttribute]
    public class ReadFlash_Response : Brimeto.Types.Devices.DeviceResponse<ReadFlash_Response>
    {
        
		public const byte Id = 7;
        private TBlob data;
		private TU32 csum;
        
        
        public ReadFlash_Response()
        {
            // A default instance holds an empty TBlob and a fresh TU32, so serializing it before
            // any data is assigned still works.
            data = new TBlob();
			csum = new TU32();
   		}
        
        /// <summary>
        /// Used to construct the complete function call
        /// </summary>
        /// <param name="data">A packet of bytes read at address BaseAddress.</param>
		/// <param name="csum">The checksum of the Data sent.</param>
		
        public ReadFlash_Response (Brimeto.Types.TBlob data, Brimeto.Types.TU32 csum)
		{
		    this.data = data;
			this.csum = csum;
		}
        
        /// <summary>
        /// A packet of bytes read at address BaseAddress.
        /// </summary>
		[System.ComponentModel.Description("A packet of bytes read at address BaseAddress.")]
	    public Brimeto.Types.TBlob Data
		{
            get	            {
                return data;
            }
            set	            {
                data = value;
			 }
		}
        
        /// <summary>
        /// The checksum of the Data sent.
        /// </summary>
		[System.ComponentModel.Description("The checksum of the Data sent.")]
	    public Brimeto.Types.TU32 Csum
		{
            get	            {
                return csum;
            }
            set	            {
                csum = value;
			 }
		}
        
        
		[System.ComponentModel.DefaultValue(false)]
        public override System.Boolean IsInternal
        {
            get
            {
                return false;
            }
        }
		
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id
		{
            get
            {
                return 7;
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name
		{
            get
            {
                return "ReadFlash";
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId
		{
            get
            {
                return 19;
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
            get
            {
                return (ushort)0;
            }
		}

        
        public override void ToBinaryStream (System.IO.BinaryWriter writer)
        {
            try
            {
            
			
				// The blob is written before the checksum, so its own encoding has to mark where
				// it ends for the reader to find csum afterwards.
				data.ToBinaryStream(writer);
				
				
				csum.ToBinaryStream(writer);
                
			}
            catch(System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
        {
            try
            {
            
                // Because count is ignored, TBlob's UnPack alone decides how many bytes belong to
                // data; csum is read from whatever follows.
                Brimeto.Types.Globals.UnPack(reader, out data);
				
                Brimeto.Types.Globals.UnPack(reader, out csum);
				
				
				Parsed = Brimeto.Types.ParsedStatus.Parsed; 
            }
            catch(System.Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.ParseError; 
                throw;
            }
        }
    }

    /// <summary>
    /// Sent to notify device that the read or write operation is closed.
    /// </summary>
    [Brimeto.Types.RequestAttribute]
	[System.ComponentModel.Description("Sent to notify device that the read or write operation is closed.")]
    public class StopFlashRw_Request : Brimeto.Types.Devices.DeviceRequest<StopFlashRw_Request>
    {
		/// <summary>
		/// Shares Id 8 with StopFlashRw_Response. Neither side has fields, so both serialize to an
		/// empty payload.
		/// </summary>
		public const byte Id = 8;
        
        
        public StopFlashRw_Request()
        {
   		}
        
        
		[System.ComponentModel.DefaultValue(false)]
        public override System.Boolean IsInternal
        {
            get
            {
                return false;
            }
        }
		
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id
		{
            get
            {
                return 8;
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name
		{
            get
            {
                return "StopFlashRw";
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId
		{
            get
            {
                return 19;
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
            get
            {
                return (ushort)0;
            }
		}

        
        /// <summary>
        /// Nothing is written, so only the message identity is sent for this request.
        /// </summary>
        public override void ToBinaryStream (System.IO.BinaryWriter writer)
        {
            try
            {
            
			
            }
            catch(System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
        {
            try
            {
            	
				
				// The object is marked Parsed without touching the reader, since there are no
				// fields to read.
				Parsed = Brimeto.Types.ParsedStatus.Parsed; 
            }
            catch(System.Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.ParseError; 
                throw;
            }
        }
    }

    /// <summary>
    /// Sent to notify device that the read or write operation is closed.
    /// </summary>
    [Brimeto.Types.ResponseAttribute]
	[System.ComponentModel.Description("Sent to notify device that the read or write operation is closed.")]
    public class StopFlashRw_Response : Brimeto.Types.Devices.DeviceResponse<StopFlashRw_Response>
    {
        
		/// <summary>
		/// Must stay equal to StopFlashRw_Request.Id and to the Func_Id below so the reply pairs
		/// with its request.
		/// </summary>
		public const byte Id = 8;
        
        
        public StopFlashRw_Response()
        {
   		}
       
		[System.ComponentModel.DefaultValue(false)]
        public override System.Boolean IsInternal
        {
            get
            {
                return false;
            }
        }
		
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id
		{
            get
            {
                return 8;
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name
		{
            get
            {
                return "StopFlashRw";
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId
		{
            get
            {
                return 19;
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
            get
            {
                return (ushort)0;
            }
		}

        
        /// <summary>
        /// Writes nothing, matching ParseBinaryStream below, which reads nothing.
        /// </summary>
        public override void ToBinaryStream (System.IO.BinaryWriter writer)
        {
            try
            {
            
			
            }
            catch(System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
        {
            try
            {
            	
				
				Parsed = Brimeto.Types.ParsedStatus.Parsed; 
            }
            catch(System.Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.ParseError; 
                throw;
            }
        }
    }

    /// <summary>
    /// Returns the build revision of the specified flash area.
    /// </summary>
    [Brimeto.Types.RequestAttribute]
	[System.ComponentModel.Description("Returns the build revision of the specified flash area.")]
    public class GetRevision_Request : Brimeto.Types.Devices.DeviceRequest<GetRevision_Request>
    {
		/// <summary>
		/// Id 9 pairs this query with GetRevision_Response, whose only field is the revision
		/// number.
		/// </summary>
		public const byte Id = 9;
        private Stm32FlashArea flashArea;
        
        
        public GetRevision_Request()
        {
            // A default-built request asks about the BootLoader area until FlashArea is set to
            // something else.
            flashArea = Stm32FlashArea.BootLoader;
   		}
        
        /// <summary>
        /// Used to construct the complete function call
        /// </summary>
        /// <param name="flashArea">The flash area to get the revision for.</param>
		
        public GetRevision_Request (Stm32FlashArea flashArea)
		{
		    this.flashArea = flashArea;
		}
        
        /// <summary>
        /// The flash area to get the revision for.
        /// </summary>
		[System.ComponentModel.Description("The flash area to get the revision for.")]
	    public Stm32FlashArea FlashArea
		{
            get	            {
                return flashArea;
            }
            set	            {
                flashArea = value;
			 }
		}
        
        
		[System.ComponentModel.DefaultValue(false)]
        public override System.Boolean IsInternal
        {
            get
            {
                return false;
            }
        }
		
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id
		{
            get
            {
                return 9;
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name
		{
            get
            {
                return "GetRevision";
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId
		{
            get
            {
                return 19;
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
            get
            {
                return (ushort)0;
            }
		}

        
        public override void ToBinaryStream (System.IO.BinaryWriter writer)
        {
            try
            {
            
			
				// The enum goes through CalrivoSerializeRoot.WriteEnum instead of a Brimeto type's
				// ToBinaryStream. The read side has to use ReadEnum with the same type argument so
				// both sides agree on the encoding.
				CalrivoSerializeRoot.WriteEnum<Stm32FlashArea>(flashArea, writer);
                
			}
            catch(System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
        {
            try
            {
            
                // ReadEnum's result is cast back to Stm32FlashArea. Nothing here checks that the
                // value read is one of the declared members.
                flashArea = (Stm32FlashArea)CalrivoSerializeRoot.ReadEnum<Stm32FlashArea>(reader);
				
				
				Parsed = Brimeto.Types.ParsedStatus.Parsed; 
            }
            catch(System.Exception)
            {
                // The old flashArea value stays if ReadEnum throws, because the assignment happens
                // only after ReadEnum returns.
                Parsed = Brimeto.Types.ParsedStatus.ParseError; 
                throw;
            }
        }
    }

    /// <summary>
    /// Returns the build revision of the specified flash area.
    /// </summary>
    [Brimeto.Types.ResponseAttribute]
	[System.ComponentModel.Description("Returns the build revision of the specified flash area.")]
    public class GetRevision_Response : Brimeto.Types.Devices.DeviceResponse<GetRevision_Response>
    {
        
		/// <summary>
		/// Id 9, the same as GetRevision_Request; the response payload is the single revision
		/// field.
		/// </summary>
		public const byte Id = 9;
        private TU32 revision;
        
        
        public GetRevision_Response()
        {
            // Starts from a fresh TU32, so a response built with no arguments can still be
            // serialized.
            revision = new TU32();
   		}
        
        /// <summary>
        /// Used to construct the complete function call
        /// </summary>
        /// <param name="revision">The revision of this flash area.</param>
		
        public GetRevision_Response (Brimeto.Types.TU32 revision)
		{
		    this.revision = revision;
		}
        
        /// <summary>
        /// The revision of this flash area.
        /// </summary>
		[System.ComponentModel.Description("The revision of this flash area.")]
	    public Brimeto.Types.TU32 Revision
		{
            get	            {
                return revision;
            }
            set	            {
                revision = value;
			 }
		}
        
        
		[System.ComponentModel.DefaultValue(false)]
        public override System.Boolean IsInternal
        {
            get
            {
                return false;
            }
        }
		
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id
		{
            get
            {
                return 9;
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name
		{
            get
            {
                return "GetRevision";
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId
		{
            get
            {
                return 19;
            }
		}
		
		[System.ComponentModel.Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
            get
            {
                return (ushort)0;
            }
		}

        
        public override void ToBinaryStream (System.IO.BinaryWriter writer)
        {
            try
            {
            
			
				// The revision is the whole payload and is written by TU32's own ToBinaryStream.
				revision.ToBinaryStream(writer);
                
			}
            catch(System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
        {
            try
            {
            
                // Replaces revision with the value unpacked from the reader. Parsed is set only
                // after this call returns.
                Brimeto.Types.Globals.UnPack(reader, out revision);
				
				
				Parsed = Brimeto.Types.ParsedStatus.Parsed; 
            }
            catch(System.Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.ParseError; 
                throw;
            }
        }
    }

    /// <summary>
    /// This variable holds the trace settings at startup (early trace).
    /// </summary>
	[System.ComponentModel.Description("This variable holds the trace settings at startup (early trace).")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Brimeto.Types.VariableAttribute]
    public class BootTraceSettings : Brimeto.Types.Devices.VariableType
    {
		/// <summary>
		/// Variable_Id returns the same literal 4865 separately, so the two must be kept in step.
		/// </summary>
		public const ushort VariableId = 4865;
        /// <summary>
        /// Startup trace settings held as a TArray; the public property exposes them as a plain
        /// array through conversions.
        /// </summary>
        private TArray<TraceStoreStartSetting> traceSettingList;
        
        public BootTraceSettings()
        {
            // An empty TArray by default, so ToBinaryStream and Equals find a list to work on even
            // before any settings are assigned.
            traceSettingList = new TArray<TraceStoreStartSetting>();
   		}
        
        /// <summary>
        /// Used to construct the complete function call
        /// </summary>
        /// <param name="traceSettingList">The list of the trace settings to use at startup.</param>
		
        public BootTraceSettings (Brimeto.Types.TArray<TraceStoreStartSetting> traceSettingList)
		{
		    this.traceSettingList = traceSettingList;
		}
        
        /// <summary>
        /// The list of the trace settings to use at startup.
        /// </summary>
		[System.ComponentModel.Description("The list of the trace settings to use at startup.")]
	    public TraceStoreStartSetting[] TraceSettingList
		{
            get	            {
                // The getter converts the TArray to TraceStoreStartSetting[], and the setter
                // converts an array back, so callers never see the TArray type.
                return (TraceStoreStartSetting[])traceSettingList;
            }
            set	            {
                traceSettingList = (TArray<TraceStoreStartSetting>)value;
			 }
		}
		public override ushort Variable_Id
		{
			get
			{
				return 4865;
			}
		}
		public override ushort Category
		{
			get
			{
				// Category is fixed at 32 for this variable, alongside its id and interface 19.
				return 32;
			}
		}
		public override byte Func_InterfaceId
		{
			get
			{
				return 19;
			}
		}
		
		public override System.Int32 GetHashCode()
		{
			// Every instance hashes to 0, so equal objects always share a hash code whatever the
			// list holds. Hashed collections then have to tell instances apart through Equals
			// alone.
			return 0;
		}
		
		public override bool Equals(System.Object obj)
		{
			// If parameter is null return false.
            if (obj == null)
            {
                return false;
            }
            // The exact type is compared, so a subclass instance or any other type is handed to
            // base.Equals rather than compared field by field.
            if (obj.GetType() != typeof(BootTraceSettings))
            {
                return base.Equals(obj);
            }
	
            // Return true if the fields match:
			BootTraceSettings p = (BootTraceSettings)obj;
            // Equality rests on TArray.Equals for the list; this class adds no element comparison
            // of its own.
            if (!traceSettingList.Equals(p.traceSettingList))
			{		return false;
			}
            return true;
		}
		
		/// <summary>
		/// Both operands are cast to object before the null checks, so those checks do not call
		/// this operator again. For example, two null references return true from ReferenceEquals,
		/// and a null and a non-null return false.
		/// </summary>
		public static bool operator ==(BootTraceSettings a, BootTraceSettings b)
		{
		    // If both are null, or both are same instance, return true.
		    if (ReferenceEquals(a, b))
		    {
		        return true;
		    }
		
		    // If one is null, but not both, return false.
		    if (((object)a == null) || ((object)b == null))
		    {
		        return false;
		    }
		
		    // Both operands are non-null here, so the instance Equals can be called on a safely.
		    return a.Equals(b);
		}
		
		public static bool operator !=(BootTraceSettings a, BootTraceSettings b)
		{
		    // Defined as the negation of ==, so the two operators can never disagree.
		    return !(a == b);
		}
        
        public override void ToBinaryStream (System.IO.BinaryWriter writer)
        {
            try
            {
            
			
				// The whole list is written by TArray's own ToBinaryStream, so the element count
				// and per-element layout are decided there.
				traceSettingList.ToBinaryStream(writer);
                
			}
            catch(System.Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
        {
            try
            {
            
                // count is not passed on: the list is unpacked by the TArray type, which has to
                // know from the stream itself how many settings follow.
                Brimeto.Types.Globals.UnPack(reader, out traceSettingList);
				
				
				Parsed = Brimeto.Types.ParsedStatus.Parsed; 
            }
            catch(System.Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.ParseError; 
                // As in the message classes, ParseError is set first and the exception is then
                // rethrown unchanged.
                throw;
            }
        }
    }
}
