using System.IO;
using System;

namespace Brimeto.Sally.InstrumentManager
{
#pragma warning disable 1591
    
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System.ComponentModel;

    /// <summary>
    /// Starts a scan with a rectangular frame in spherical coordinates. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.
    /// Once the scan is done a ScanComplete event will be sent.
    /// </summary>
    [Description( "Starts a scan with a rectangular frame in spherical coordinates. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.\nOnce the scan is done a ScanComplete event will be sent." )]
    [Response()]
    public class StartScanRectangularFrameAngularResolution_Response : DeviceResponse< StartScanRectangularFrameAngularResolution_Response >
    {
       /// <summary>
       /// The CALRIVO function identifier.
       /// </summary>
       /// <remarks>
       /// This identifier in combination with the <see cref="Func_InterfaceId"/> is unique for each CALRIVO function. The Brimeto.Types library use these two identifiers to create and parse request and response messages.
       /// </remarks>
       public const byte Id = 5;
       /// <summary>
       /// Variable that holds the value of the  TStringA ScanHeaderFileName.
       /// </summary>
       private TStringA scanHeaderFileName;
       
       /// <summary>
       /// Creates a new instance of the StartScanRectangularFrameAngularResolution_Response class.
       /// </summary>
       public StartScanRectangularFrameAngularResolution_Response() : base()
       {
          // A non-null default keeps ToBinaryStream from meeting a null field.
          this.scanHeaderFileName = new TStringA();
       }
       
       /// <summary>
       /// Creates a new instance of the StartScanRectangularFrameAngularResolution_Response class.
       /// </summary>
       public StartScanRectangularFrameAngularResolution_Response( TStringA scanHeaderFileName ) : base()
       {
          // The string object is stored by reference.
          this.scanHeaderFileName = scanHeaderFileName;
       }
       
       /// <summary>
       /// ScanHeaderFileName
       /// </summary>
       [Description( "The name of the ScanHeaderFile" )]
       public TStringA ScanHeaderFileName
       {
          get
          {
             // Returns the stored object.
             return this.scanHeaderFileName;
          }
          
          set
          {
             this.scanHeaderFileName = value;
          }
       }
       
       
       /// <summary>
       /// This response can be sent over the external communication interface.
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
             // Must equal the Id constant and the matching request's Func_Id.
             return 5;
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
             // Must match the class name without the _Response suffix.
             return "StartScanRectangularFrameAngularResolution";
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
             // Interface 14.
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
             // Timeout in seconds, matching the request.
             return new TU16( 5 );
          }
       }
       
       /// <summary>
       /// Writes class members to a binary stream.
       /// </summary>
       /// <param name="writer">Binary stream to write to</param>
       public override void ToBinaryStream( System.IO.BinaryWriter writer )
       {
          // The only field is the header file name; its length handling belongs to TStringA.
          try
          {
             ((DeviceValueType)(this.scanHeaderFileName)).ToBinaryStream( writer );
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
             // Reads the name written by ToBinaryStream; how many bytes it takes is decided by
             // TStringA, not by count.
             Globals.UnPack<TStringA>( reader, out this.scanHeaderFileName);
             // Success is set only after the name has been read.
             Parsed = Brimeto.Types.ParsedStatus.Success;
          }
          catch( Exception )
          {
             // Failure is recorded before rethrowing.
             Parsed = Brimeto.Types.ParsedStatus.Failure;
             throw;
          }
       } // ParseBinaryStream
    } // StartScanRectangularFrameAngularResolution_Response
    
#pragma warning restore 1591
} // Brimeto.Sally.InstrumentManager
