using System.IO;
using System;

namespace Brimeto.Sally.InstrumentManager
{
#pragma warning disable 1591
    
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System.ComponentModel;

    /// <summary>
    /// Start sending the instrument status event
    /// </summary>
    [Description( @"Start sending the instrument status event" )]
    [Request()]
    public class StartInstrumentStatus_Request : DeviceRequest< StartInstrumentStatus_Request >
    {
       /// <summary>
       /// The CALRIVO function identifier.
       /// </summary>
       /// <remarks>
       /// This identifier in combination with the <see cref="Func_InterfaceId"/> is unique for each CALRIVO function. The Brimeto.Types library use these two identifiers to create and parse request and response messages.
       /// </remarks>
       public const byte Id = 20;
       /// <summary>
       /// Variable that holds the value of the  InstrumentStatusMode Mode.
       /// </summary>
       private InstrumentStatusMode mode;
       
       /// <summary>
       /// Creates a new instance of the StartInstrumentStatus_Request class.
       /// </summary>
       public StartInstrumentStatus_Request() : base()
       {
          // The enum member with value 0 is the default, whether or not such a member is defined.
          this.mode = ((InstrumentStatusMode)(0));
       }
       
       /// <summary>
       /// Creates a new instance of the StartInstrumentStatus_Request class.
       /// </summary>
       public StartInstrumentStatus_Request( InstrumentStatusMode mode ) : base()
       {
          // Stored as passed; no range check is made on the enum value.
          this.mode = mode;
       }
       
       /// <summary>
       /// Mode
       /// </summary>
       [Description( null )]
       public InstrumentStatusMode Mode
       {
          get
          {
             return this.mode;
          }
          
          set
          {
             this.mode = value;
          }
       }
       
       
       /// <summary>
       /// This request can be sent over the external communication interface.
       /// </summary>
       [DefaultValue( false )]
       public override bool IsInternal
       {
          get
          {
             // Always false; may be sent externally.
             return false;
          }
       }
       
       /// <summary>
       /// The CALRIVO function identifier.
       /// </summary>
       /// <remarks>
       /// This identifier in combination with the <see cref="Func_InterfaceId"/> is unique for each CALRIVO function. The Brimeto.Types library use these two identifiers to create and parse request and response messages.
       /// </remarks>
       [Browsable(false)]
       public override byte Func_Id
       {
          get
          {
             // Must equal the Id constant and the matching response's Func_Id.
             return 20;
          }
       }
       
       /// <summary>
       /// The function name (the class name without the Request or Response tag).
       /// </summary>
       [Browsable(false)]
       public override string Func_Name
       {
          get
          {
             // Must match the class name without the _Request suffix.
             return "StartInstrumentStatus";
          }
       }
       
       /// <summary>
       /// The CALRIVO interface identifier, a combination of major and minor version.
       /// </summary>
       /// <remarks>
       ///     As a rule of thumb it is fully backwards compabible to add new CALRIVO functionality in a request/response assiciated to a new interface version, while it is not the case if modifying old interface requests/responses.
       /// </remarks>
       [Browsable(false)]
       public override byte Func_InterfaceId
       {
          get
          {
             // Interface 14; the lookup key is (Func_Id, Func_InterfaceId).
             return 14;
          }
       }
       
       /// <summary>
       /// The default (function and communication interface dependent) time, in seconds, the communication system will wait before a timeout event is received
       /// </summary>
       /// <remarks>
       ///     Functions that take a long time to execute need to have the default timeout time greater than the global timeout value.
       /// </remarks>
       [Browsable(false)]
       public override TU16 DefaultTimeOut
       {
          get
          {
             // Timeout in seconds.
             return new TU16( 0 );
          }
       }
       
       /// <summary>
       /// Writes class members to a binary stream.
       /// </summary>
       /// <param name="writer">Binary stream to write to</param>
       public override void ToBinaryStream( System.IO.BinaryWriter writer )
       {
          try
          {
             // The only payload field. Its encoded width is fixed by WriteEnum, so ReadEnum must
             // use the same type.
             CalrivoSerializeRoot.WriteEnum<InstrumentStatusMode>( this.mode , writer );
          }
          catch( Exception )
          {
             throw;
          }
       } // ToBinaryStream
       
       /// <summary>
       /// Parses class members from a binary stream.
       /// </summary>
       /// <param name="reader">Binary stream to parse from</param>
       /// <param name="count">Remaining package content size in bytes</param>
       public override void ParseBinaryStream( BinaryReader reader, int count )
       {
          try
          {
             // Reads back what line 601 writes, with the same generic type.
             this.mode = ((InstrumentStatusMode)(CalrivoSerializeRoot.ReadEnum<InstrumentStatusMode>( reader )));
             // Success is set only after the mode has been read.
             Parsed = Brimeto.Types.ParsedStatus.Success;
          }
          catch( Exception )
          {
             // Failure is recorded before rethrowing.
             Parsed = Brimeto.Types.ParsedStatus.Failure;
             throw;
          }
       } // ParseBinaryStream
    } // StartInstrumentStatus_Request
    
#pragma warning restore 1591
} // Brimeto.Sally.InstrumentManager
