using System.IO;
using System;

namespace Brimeto.Sally.InstrumentManager
{
#pragma warning disable 1591
    
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System.ComponentModel;

    /// <summary>
    /// Gets active Dr target. Returns an error if target is set to Prism.
    /// </summary>
    [Request()]
    [Description( @"Gets active Dr target. Returns an error if target is set to Prism." )]
    public class GetDrTarget_Request : DeviceRequest< GetDrTarget_Request >
    {
       /// <summary>
       /// The CALRIVO function identifier.
       /// </summary>
       /// <remarks>
       /// This identifier in combination with the <see cref="Func_InterfaceId"/> is unique for each CALRIVO function. The Brimeto.Types library use these two identifiers to create and parse request and response messages.
       /// </remarks>
       public const byte Id = 11;
       
       /// <summary>
       /// Creates a new instance of the GetDrTarget_Request class.
       /// </summary>
       public GetDrTarget_Request() : base()
       {
          
       }
       
       /// <summary>
       /// This request can be sent over the external communication interface.
       /// </summary>
       [DefaultValue( false )]
       public override bool IsInternal
       {
          // Always false, so this request may be sent over the external communication interface.
          get
          {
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
          // Must equal the Id constant and the Func_Id of GetDrTarget_Response, or the reply will
          // not pair with this request.
          get
          {
             return 11;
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
             return "GetDrTarget";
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
             // The same interface id as the matching response; the two ids together form the
             // lookup key.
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
             // Timeout in seconds. A value of 0 is set for the quick calls here.
             return new TU16( 0 );
          }
       }
       
       /// <summary>
       /// Writes class members to a binary stream.
       /// </summary>
       /// <param name="writer">Binary stream to write to</param>
       public override void ToBinaryStream( System.IO.BinaryWriter writer )
       {
          // The request carries no arguments, so the payload stays empty.
          try
          {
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
             // Nothing is read from the stream; count is left unused because no bytes are
             // expected.
             Parsed = Brimeto.Types.ParsedStatus.Success;
          }
          catch( Exception )
          {
             // Failure is recorded before rethrowing so that callers can inspect Parsed.
             Parsed = Brimeto.Types.ParsedStatus.Failure;
             throw;
          }
       } // ParseBinaryStream
    } // GetDrTarget_Request
    
#pragma warning restore 1591
} // Brimeto.Sally.InstrumentManager
