using System;
using System.ComponentModel;
using System.IO;
using System.Resources;

using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.Mx35Test;

namespace Brimeto.Sally.EdmTest
{
    #region RFE Specific

    /// <summary>
    /// Set the grey wedge to work with regulation of received target pulse amplitude or to only be controlled via "Set"
    /// command from external clients.
    /// </summary>
    [Request()]
    [Description("Set the grey wedge to work with regulation of received target pulse amplitude or to only be controlled via \"Set\"\ncommand from external clients.")]
    public class GwManual_Request : DeviceRequest<GwManual_Request>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 140;
        
        /// <summary>
        /// Only field sent on the wire for this request.
        /// </summary>
        private GwMode mode;

        /// <summary>
        /// This is the constructor of the class GwManual_Request.
        /// </summary>
        public GwManual_Request()  
        {
            // Defaults to external control, so a request built with no arguments asks for Set-only
            // control of the grey wedge rather than amplitude regulation.
            mode = GwMode.GwMode_External;
        }

        /// <summary>
        /// This is the constructor of the class GwManual_Request.
        /// </summary>
        public GwManual_Request(GwMode mode) 
        {
            this.mode = mode;
        }

        /// <summary>
        /// The description is empty, so a property browser shows no help text for Mode.
        /// </summary>
        [Description("")]
        public GwMode Mode
        {
            get { return mode; }
            set { this.mode = value;  }
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "GwManual"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 1; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                 // The payload is only the mode enum, written through CalrivoSerializeRoot so its
                 // width matches what ReadEnum expects in ParseBinaryStream; the two methods must
                 // change together.
                 CalrivoSerializeRoot.WriteEnum<GwMode>(this.mode, writer);
            }
            catch(System.Exception)
            {
                // The bare rethrow keeps the original stack trace; the block adds no handling of
                // its own.
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // Reads back exactly the one field ToBinaryStream writes, so a round trip
                 // restores the mode; the count argument is not used to check length.
                 this.mode = (GwMode)CalrivoSerializeRoot.ReadEnum<GwMode>(reader);

                 // Parsed is only set to Ok after every field was read, so a short stream leaves
                 // the request marked Error.
                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                // Marks the message as failed before rethrowing, so callers that catch the
                // exception still see Error rather than a stale Ok.
                Parsed = ParsedStatus.Error;
                // Rethrown unchanged so the caller gets the original exception and stack trace.
                throw;
            }
         }
    }


    /// <summary>
    /// Set the grey wedge to work with regulation of received target pulse amplitude or to only be controlled via "Set"
    /// command from external clients.
    /// </summary>
    [Response()]
    [Description("Set the grey wedge to work with regulation of received target pulse amplitude or to only be controlled via \"Set\"\ncommand from external clients.")]
    public class GwManual_Response : DeviceResponse<GwManual_Response>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 140;
        
        /// <summary>
        /// This is the constructor of the class GwManual_Response.
        /// </summary>
        public GwManual_Response() 
        {
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "GwManual"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 1; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The response has no payload, so nothing is written; the empty try keeps the same
            // shape as messages that do carry data.
            try
            {
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // An empty response always parses as Ok because no bytes are read.
                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                // Unreachable in practice since the try body cannot throw, but kept in step with
                // the other messages.
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    /// <summary>
    /// Set the grey wedge in a position between 0 - 315.
		/// OBS!
		/// This request will return Failed if the GW isn't set in manual mode with request $GwManual
    /// </summary>
    [Request()]
    [Description("Set the grey wedge in a position between 0 - 315.\nOBS!\nThis request will return Failed if the GW isn't set in manual mode with request \"GwManual\"")]
    public class SetGwPosition_Request : DeviceRequest<SetGwPosition_Request>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 141;
        
        /// <summary>
        /// Expected in the range 0 to 315; the class does not check the range, the receiver decides
        /// what to do with values outside it.
        /// </summary>
        private TU32 position;

        /// <summary>
        /// This is the constructor of the class SetGwPosition_Request.
        /// </summary>
        public SetGwPosition_Request()  
        {
            // A fresh TU32 is created so serialising a default request never meets a null field.
            this.position = new TU32();
        }

        /// <summary>
        /// This is the constructor of the class SetGwPosition_Request.
        /// </summary>
        public SetGwPosition_Request(TU32 position) 
        {
            // Stored as passed; a null position would fail only when ToBinaryStream runs.
            this.position = position;
        }

        /// <summary>
        /// Wanted position of the grey wedge, a value between 0 - 315.
        /// </summary>
        [Description("Wanted position of the grey wedge, a value between 0 - 315.")]
        public TU32 Position
        {
            get { return position; }
            set { this.position = value;  }
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "SetGwPosition"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 5; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                 // The position is the whole payload; ParseBinaryStream reads the same single TU32
                 // back.
                 this.position.ToBinaryStream(writer);
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // Must read fields in the same order and type as ToBinaryStream writes them, or
                 // the round trip breaks.
                 Globals.UnPack(reader, out this.position);

                 // Reached only after the position was unpacked without error.
                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                // Set before rethrowing so the failure is visible on the message object itself.
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    /// <summary>
    /// Set the grey wedge in a position between 0 - 315.
		/// OBS!
		/// This request will return Failed if the GW isn't set in manual mode with request $GwManual
    /// </summary>
    [Response()]
    [Description("Set the grey wedge in a position between 0 - 315.\nOBS!\nThis request will return Failed if the GW isn't set in manual mode with request \"GwManual\"")]
    public class SetGwPosition_Response : DeviceResponse<SetGwPosition_Response>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 141;
        
        /// <summary>
        /// This is the constructor of the class SetGwPosition_Response.
        /// </summary>
        public SetGwPosition_Response() 
        {
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "SetGwPosition"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 5; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The set response carries no data; any failure from the receiver is reported outside
            // this payload.
            try
            {
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // With no fields to read, parsing always succeeds.
                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    /// <summary>
    /// Read the actual position of the grey wedge. Will return a value between 0 -315.
    /// </summary>
    [Request()]
    [Description("Read the actual position of the grey wedge. Will return a value between 0 -315.")]
    public class GetGwPosition_Request : DeviceRequest<GetGwPosition_Request>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 142;
        
        /// <summary>
        /// This is the constructor of the class GetGwPosition_Request.
        /// </summary>
        public GetGwPosition_Request()  
        {
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "GetGwPosition"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 1; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The get request sends no payload; the response carries the position.
            try
            {
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // No fields, so parsing cannot fail here.
                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    /// <summary>
    /// Read the actual position of the grey wedge. Will return a value between 0 -315.
    /// </summary>
    [Response()]
    [Description("Read the actual position of the grey wedge. Will return a value between 0 -315.")]
    public class GetGwPosition_Response : DeviceResponse<GetGwPosition_Response>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 142;
        
        /// <summary>
        /// Holds the reported position, described as 0 to 315; nothing here enforces that range.
        /// </summary>
        private TU32 position;

        /// <summary>
        /// This is the constructor of the class GetGwPosition_Response.
        /// </summary>
        public GetGwPosition_Response()  
        {
            // Default position is a new TU32 so ToBinaryStream has a value to write before any
            // parse.
            this.position = new TU32();
        }

        /// <summary>
        /// This is the constructor of the class GetGwPosition_Response.
        /// </summary>
        public GetGwPosition_Response(TU32 position) 
        {
            this.position = position;
        }

        /// <summary>
        /// The positon of the grey wedge.
        /// </summary>
        [Description("The positon of the grey wedge.")]
        public TU32 Position
        {
            get { return position; }
            set { this.position = value;  }
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "GetGwPosition"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 1; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                 // Writes the same single TU32 that ParseBinaryStream unpacks.
                 this.position.ToBinaryStream(writer);
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // The one field of this response; its layout must match the receiver's reply.
                 Globals.UnPack(reader, out this.position);

                 // Set only after the TU32 was read completely.
                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                // A short or corrupt reply ends here and the message stays marked Error.
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    /// <summary>
    /// Increase the value of the grey wedge 1 step. If the grey wedge position already is 315, the request will return Success but no
    /// movment will appear.
    /// </summary>
    [Request()]
    [Description("Increase the value of the grey wedge 1 step. If the grey wedge position already is 315, the request will return Success but no\nmovment will appear.")]
    public class GwIncrease_Request : DeviceRequest<GwIncrease_Request>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 143;
        
        /// <summary>
        /// This is the constructor of the class GwIncrease_Request.
        /// </summary>
        public GwIncrease_Request()  
        {
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "GwIncrease"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 1; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Step requests carry no payload; the step size is fixed by the receiver.
            try
            {
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // Nothing to read, so Ok is always set.
                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    /// <summary>
    /// Increase the value of the grey wedge 1 step. If the grey wedge position already is 315, the request will return Success but no
    /// movment will appear.
    /// </summary>
    [Response()]
    [Description("Increase the value of the grey wedge 1 step. If the grey wedge position already is 315, the request will return Success but no\nmovment will appear.")]
    public class GwIncrease_Response : DeviceResponse<GwIncrease_Response>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 143;
        
        /// <summary>
        /// This is the constructor of the class GwIncrease_Response.
        /// </summary>
        public GwIncrease_Response() 
        {
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "GwIncrease"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 1; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // No data in the reply; reaching the upper limit still yields an empty success reply.
            try
            {
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // Parsing an empty reply always succeeds.
                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    /// <summary>
    /// Decrease the value of the grey wedge 1 step. If the grey wedge position already is 0, the request will return Success but no
    /// movment will appear.
    /// </summary>
    [Request()]
    [Description("Decrease the value of the grey wedge 1 step. If the grey wedge position already is 0, the request will return Success but no\nmovment will appear.")]
    public class GwDecrease_Request : DeviceRequest<GwDecrease_Request>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 144;
        
        /// <summary>
        /// This is the constructor of the class GwDecrease_Request.
        /// </summary>
        public GwDecrease_Request()  
        {
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "GwDecrease"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 1; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // No payload; the step direction is given by the function code alone.
            try
            {
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // Nothing to read, so Ok is always set.
                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    /// <summary>
    /// Decrease the value of the grey wedge 1 step. If the grey wedge position already is 0, the request will return Success but no
    /// movment will appear.
    /// </summary>
    [Response()]
    [Description("Decrease the value of the grey wedge 1 step. If the grey wedge position already is 0, the request will return Success but no\nmovment will appear.")]
    public class GwDecrease_Response : DeviceResponse<GwDecrease_Response>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 144;
        
        /// <summary>
        /// This is the constructor of the class GwDecrease_Response.
        /// </summary>
        public GwDecrease_Response() 
        {
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "GwDecrease"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 1; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The reply carries no data, also when the wedge is already at 0.
            try
            {
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // Empty reply, so parsing always succeeds.
                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    /// <summary>
    /// Sets the 8-bit mask (and the filter bit) in configuration register of AD7997 on Rfe board.
		/// Bit (0 - 7) corresponds to channel (Vin1 - Vin8).
		/// The channels that has their corresponding bit set will be converted and read when a call to
		/// RfeAdMonitorReadSequence is done.
    /// </summary>
    [Request()]
    [Description("Sets the 8-bit mask (and the filter bit) in configuration register of AD7997 on Rfe board.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nThe channels that has their corresponding bit set will be converted and read when a call to\nRfeAdMonitorReadSequence is done.")]
    public class RfeAdSetMonitorConfig_Request : DeviceRequest<RfeAdSetMonitorConfig_Request>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 145;
        
        /// <summary>
        /// Selects which converter the mask applies to; it is written first on the wire.
        /// </summary>
        private RfeAdId adc;
        /// <summary>
        /// Bit 0 selects Vin1 through bit 7 for Vin8; for example 0x05 selects Vin1 and Vin3.
        /// </summary>
        private TU8 readMask;
        /// <summary>
        /// Sent after the mask as the last field of the payload.
        /// </summary>
        private TBool i2cFilter;

        /// <summary>
        /// This is the constructor of the class RfeAdSetMonitorConfig_Request.
        /// </summary>
        public RfeAdSetMonitorConfig_Request()  
        {
            // Defaults to Adc1 with an empty mask and the filter off, so a default request
            // converts no channels.
            this.adc    = RfeAdId.Adc1;
            // A zero mask means the next sequence read has no channels to convert.
            this.readMask = new TU8(0);
            this.i2cFilter = new TBool(false);
        }

        /// <summary>
        /// This is the constructor of the class RfeAdSetMonitorConfig_Request.
        /// </summary>
        public RfeAdSetMonitorConfig_Request(RfeAdId adc, TU8 readMask, TBool i2cFilter) 
        {
            // Arguments are stored as given; null mask or filter fails only at serialisation.
            this.adc = adc;
            this.readMask = readMask;
            this.i2cFilter = i2cFilter;
        }

        /// <summary>
        /// Empty description, so no help text is shown for Adc.
        /// </summary>
        [Description("")]
        public RfeAdId Adc
        {
            get { return adc; }
            set { this.adc = value;  }
        }

        /// <summary>
        /// A mask there a "1" indicates that corresponding channel in A/D converter AD7997
		/// on RFE should be converterd at a sequence read.
		/// Bit (0 - 7) corresponds to channel (Vin1 - Vin8).
		/// A bit set will have that channel converted when the request RfeAdMonitorReadSequence is called.
        /// </summary>
        [Description("A mask there a \"1\" indicates that corresponding channel in A/D converter AD7997\non RFE should be converterd at a sequence read.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nA bit set will have that channel converted when the request RfeAdMonitorReadSequence is called.")]
        public TU8 ReadMask
        {
            get { return readMask; }
            set { this.readMask = value;  }
        }

        /// <summary>
        /// Turns on SDA and SCL filters.
        /// </summary>
        [Description("Turns on SDA and SCL filters.")]
        public TBool I2cFilter
        {
            get { return i2cFilter; }
            set { this.i2cFilter = value;  }
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "RfeAdSetMonitorConfig"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 1; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                 // Field order adc, mask, filter is the wire layout; ParseBinaryStream reads in
                 // the same order.
                 CalrivoSerializeRoot.WriteEnum<RfeAdId>(this.adc, writer);
                 this.readMask.ToBinaryStream(writer);
                 this.i2cFilter.ToBinaryStream(writer);
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // Reads the converter id first to mirror ToBinaryStream; reordering these lines
                 // breaks the round trip.
                 this.adc = (RfeAdId)CalrivoSerializeRoot.ReadEnum<RfeAdId>(reader);
                 Globals.UnPack(reader, out this.readMask);
                 // Last field of the payload; remaining bytes, if any, are left unread.
                 Globals.UnPack(reader, out this.i2cFilter);

                 // Reached only if all three fields were read.
                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                // Any partial read leaves the fields half updated, so Error marks them as
                // unreliable.
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    /// <summary>
    /// Sets the 8-bit mask (and the filter bit) in configuration register of AD7997 on Rfe board.
		/// Bit (0 - 7) corresponds to channel (Vin1 - Vin8).
		/// The channels that has their corresponding bit set will be converted and read when a call to
		/// RfeAdMonitorReadSequence is done.
    /// </summary>
    [Response()]
    [Description("Sets the 8-bit mask (and the filter bit) in configuration register of AD7997 on Rfe board.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nThe channels that has their corresponding bit set will be converted and read when a call to\nRfeAdMonitorReadSequence is done.")]
    public class RfeAdSetMonitorConfig_Response : DeviceResponse<RfeAdSetMonitorConfig_Response>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 145;
        
        /// <summary>
        /// This is the constructor of the class RfeAdSetMonitorConfig_Response.
        /// </summary>
        public RfeAdSetMonitorConfig_Response() 
        {
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "RfeAdSetMonitorConfig"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 1; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The config reply has no payload.
            try
            {
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // Empty reply always parses as Ok.
                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    /// <summary>
    /// Convert and read channels in A/D converter AD7997 on RFE board.
		/// The channels that has their corresponding bit in the configuration register of AD7997 set will be converted and read.
		/// The bits in configuration register is set with function SetRfeAdMonitorReadSequence request.
    /// </summary>
    [Request()]
    [Description("Convert and read channels in A/D converter AD7997 on RFE board.\nThe channels that has their corresponding bit in the configuration register of AD7997 set will be converted and read.\nThe bits in configuration register is set with function SetRfeAdMonitorReadSequence request.")]
    public class RfeAdReadMonitorSequence_Request : DeviceRequest<RfeAdReadMonitorSequence_Request>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 146;
        
        /// <summary>
        /// Selects which converter to read; the only field of this request.
        /// </summary>
        private RfeAdId adc;

        /// <summary>
        /// This is the constructor of the class RfeAdReadMonitorSequence_Request.
        /// </summary>
        public RfeAdReadMonitorSequence_Request()  
        {
            // Defaults to Adc1 so a request built with no arguments still names a converter.
            this.adc    = RfeAdId.Adc1;
        }

        /// <summary>
        /// This is the constructor of the class RfeAdReadMonitorSequence_Request.
        /// </summary>
        public RfeAdReadMonitorSequence_Request(RfeAdId adc) 
        {
            this.adc = adc;
        }

        [Description("")]
        public RfeAdId Adc
        {
            get { return adc; }
            set { this.adc = value;  }
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "RfeAdReadMonitorSequence"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 1; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                 // Writes just the converter id; the channel set comes from the mask set earlier
                 // on the device.
                 CalrivoSerializeRoot.WriteEnum<RfeAdId>(this.adc, writer);
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // Mirrors ToBinaryStream, reading the converter id as the only field.
                 this.adc = (RfeAdId)CalrivoSerializeRoot.ReadEnum<RfeAdId>(reader);

                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    /// <summary>
    /// Convert and read channels in A/D converter AD7997 on RFE board.
		/// The channels that has their corresponding bit in the configuration register of AD7997 set will be converted and read.
		/// The bits in configuration register is set with function SetRfeAdMonitorReadSequence request.
    /// </summary>
    [Response()]
    [Description("Convert and read channels in A/D converter AD7997 on RFE board.\nThe channels that has their corresponding bit in the configuration register of AD7997 set will be converted and read.\nThe bits in configuration register is set with function SetRfeAdMonitorReadSequence request.")]
    public class RfeAdReadMonitorSequence_Response : DeviceResponse<RfeAdReadMonitorSequence_Response>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 146;
        
        /// <summary>
        /// One entry per channel converted; the count follows the mask set with
        /// RfeAdSetMonitorConfig, so a zero mask gives an empty array.
        /// </summary>
        private TArray< Ad7997ChannelData > adData;

        /// <summary>
        /// This is the constructor of the class RfeAdReadMonitorSequence_Response.
        /// </summary>
        public RfeAdReadMonitorSequence_Response()  
        {
            // Starts empty so a default response serialises without a null field.
            this.adData = new TArray< Ad7997ChannelData >(); 
        }

        /// <summary>
        /// This is the constructor of the class RfeAdReadMonitorSequence_Response.
        /// </summary>
        public RfeAdReadMonitorSequence_Response(TArray< Ad7997ChannelData > adData) 
        {
            // Stored as given without copying the elements.
            this.adData = adData;
        }

        /// <summary>
        /// Empty description, so no help text is shown for AdData.
        /// </summary>
        [Description("")]
        public Ad7997ChannelData[] AdData
        {
            // Exposed as a plain array through the conversions of TArray, so callers do not depend
            // on TArray.
            get { return adData; }
            set { this.adData = value;  }
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "RfeAdReadMonitorSequence"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 1; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                 // The array writer defines the layout, including how the element count is
                 // encoded; UnPack must read it the same way.
                 this.adData.ToBinaryStream(writer);
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // Replaces the whole array with what the reply holds.
                 Globals.UnPack(reader, out this.adData);

                 // Set only after the whole array was read.
                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    /// <summary>
    /// Read the 8-bit mask in configuration register of AD7997 on RFE board.
		/// Bit (0 - 7) corresponds to channel (Vin1 - Vin8).
		/// The channels that has their corresponding bit set will be converted and read when a call to
		/// SrxAdMonitorReadSequence is done.
    /// </summary>
    [Request()]
    [Description("Read the 8-bit mask in configuration register of AD7997 on RFE board.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nThe channels that has their corresponding bit set will be converted and read when a call to\nSrxAdMonitorReadSequence is done.")]
    public class RfeAdGetMonitorConfig_Request : DeviceRequest<RfeAdGetMonitorConfig_Request>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 147;
        
        /// <summary>
        /// Selects whose mask is read back; the only field of this request.
        /// </summary>
        private RfeAdId adc;

        /// <summary>
        /// This is the constructor of the class RfeAdGetMonitorConfig_Request.
        /// </summary>
        public RfeAdGetMonitorConfig_Request()  
        {
            // Defaults to Adc1, matching the other monitor requests.
            this.adc    = RfeAdId.Adc1;
        }

        /// <summary>
        /// This is the constructor of the class RfeAdGetMonitorConfig_Request.
        /// </summary>
        public RfeAdGetMonitorConfig_Request(RfeAdId adc) 
        {
            this.adc = adc;
        }

        [Description("")]
        public RfeAdId Adc
        {
            get { return adc; }
            set { this.adc = value;  }
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "RfeAdGetMonitorConfig"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 1; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                 // Only the converter id is sent.
                 CalrivoSerializeRoot.WriteEnum<RfeAdId>(this.adc, writer);
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // Reads the converter id back in the same form WriteEnum wrote it.
                 this.adc = (RfeAdId)CalrivoSerializeRoot.ReadEnum<RfeAdId>(reader);

                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    /// <summary>
    /// Read the 8-bit mask in configuration register of AD7997 on RFE board.
		/// Bit (0 - 7) corresponds to channel (Vin1 - Vin8).
		/// The channels that has their corresponding bit set will be converted and read when a call to
		/// SrxAdMonitorReadSequence is done.
    /// </summary>
    [Response()]
    [Description("Read the 8-bit mask in configuration register of AD7997 on RFE board.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nThe channels that has their corresponding bit set will be converted and read when a call to\nSrxAdMonitorReadSequence is done.")]
    public class RfeAdGetMonitorConfig_Response : DeviceResponse<RfeAdGetMonitorConfig_Response>
    {
        
          /// <summary>
          /// Function Code
          /// </summary>
          public const byte Id = 147;
        
        /// <summary>
        /// Mask as reported by the converter, same bit layout as in the set request: bit 0 is Vin1,
        /// bit 7 is Vin8.
        /// </summary>
        private TU8 readMask;

        /// <summary>
        /// This is the constructor of the class RfeAdGetMonitorConfig_Response.
        /// </summary>
        public RfeAdGetMonitorConfig_Response()  
        {
            // Default mask is a new TU8 so the response can be serialised before any parse.
            this.readMask = new TU8();
        }

        /// <summary>
        /// This is the constructor of the class RfeAdGetMonitorConfig_Response.
        /// </summary>
        public RfeAdGetMonitorConfig_Response(TU8 readMask) 
        {
            this.readMask = readMask;
        }

        /// <summary>
        /// A mask there a "1" indicates that corresponding channel in A/D converter AD7997
		/// on RFE will be converterd at a sequence read.
		/// Bit (0 - 7) corresponds to channel (Vin1 - Vin8).
		/// A bit set indicates that corresponding channel will be converted when the request SrxAdMonitorReadSequence is called.
        /// </summary>
        [Description("A mask there a \"1\" indicates that corresponding channel in A/D converter AD7997\non RFE will be converterd at a sequence read.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nA bit set indicates that corresponding channel will be converted when the request SrxAdMonitorReadSequence is called.")]
        public TU8 ReadMask
        {
            get { return readMask; }
            set { this.readMask = value;  }
        }

        /// <summary>
        /// IsInternal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }


        /// <summary>
        /// Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// Path
        /// </summary>
        [Browsable(false)]
        public override string Func_Name { get { return "RfeAdGetMonitorConfig"; } }

        /// <summary>
        /// InterfaceId
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// DefaultTimeOut
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 1; } }



         /// <summary>
         /// Serialize the data of a type to the given stream.
         /// </summary>
         /// <param name="writer">A binary writer representing the stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                 // The mask is the entire payload.
                 this.readMask.ToBinaryStream(writer);
            }
            catch(System.Exception)
            {
                throw;
            }
        }

         /// <summary>
         /// Parse the binary stream.
         /// </summary>
         /// <param name="reader">A binary reader wrapped around a MemoryStream.</param>
         public override void ParseBinaryStream(BinaryReader reader, int count)
         {
            try
            {
                 // Reads the single TU8 mask written by ToBinaryStream.
                 Globals.UnPack(reader, out this.readMask);

                 // Set only after the mask was read.
                 Parsed = ParsedStatus.Ok;
            }
            catch(System.Exception)
            {
                // A missing byte leaves the mask marked as unreliable through Error.
                Parsed = ParsedStatus.Error;
                throw;
            }
         }
    }


    #endregion RFE Specific

}
