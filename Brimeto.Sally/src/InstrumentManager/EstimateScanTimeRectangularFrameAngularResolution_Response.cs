using System.IO;
using System;

namespace Brimeto.Sally.InstrumentManager
{
#pragma warning disable 1591
    
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System.ComponentModel;

    /// <summary>
    /// Returns an estimate of points and time for a given scan frame.
    /// </summary>
    [Description( @"Returns an estimate of points and time for a given scan frame." )]
    [Response()]
    public class EstimateScanTimeRectangularFrameAngularResolution_Response : DeviceResponse< EstimateScanTimeRectangularFrameAngularResolution_Response >
    {
       /// <summary>
       /// The CALRIVO function identifier.
       /// </summary>
       /// <remarks>
       /// This identifier in combination with the <see cref="Func_InterfaceId"/> is unique for each CALRIVO function. The Brimeto.Types library use these two identifiers to create and parse request and response messages.
       /// </remarks>
       public const byte Id = 14;
       /// <summary>
       /// Variable that holds the value of the  ScanEstimation Estimation.
       /// </summary>
       private ScanEstimation estimation;
       
       /// <summary>
       /// Creates a new instance of the EstimateScanTimeRectangularFrameAngularResolution_Response class.
       /// </summary>
       public EstimateScanTimeRectangularFrameAngularResolution_Response() : base()
       {
          // A non-null default for serialising an unfilled response.
          this.estimation = new ScanEstimation();
       }
       
       /// <summary>
       /// Creates a new instance of the EstimateScanTimeRectangularFrameAngularResolution_Response class.
       /// </summary>
       public EstimateScanTimeRectangularFrameAngularResolution_Response( ScanEstimation estimation ) : base()
       {
          // The estimation is stored by reference.
          this.estimation = estimation;
       }
       
       /// <summary>
       /// Estimation
       /// </summary>
       [Description( null )]
       public ScanEstimation Estimation
       {
          get
          {
             // Returns the stored object.
             return this.estimation;
          }
          
          set
          {
             this.estimation = value;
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
             // Must equal the Id constant and the estimate request's Func_Id.
             return 14;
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
             return "EstimateScanTimeRectangularFrameAngularResolution";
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
             // Timeout in seconds.
             return new TU16( 5 );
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
             // The payload is the estimation's own encoding; a null estimation throws here.
             this.estimation.ToBinaryStream( writer );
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
             // Must read the layout written at line 2209.
             Globals.UnPack<ScanEstimation>( reader, out this.estimation);
             // Success is set only after the unpack.
             Parsed = Brimeto.Types.ParsedStatus.Success;
          }
          catch( Exception )
          {
             // Failure is recorded before rethrowing.
             Parsed = Brimeto.Types.ParsedStatus.Failure;
             throw;
          }
       } // ParseBinaryStream
    } // EstimateScanTimeRectangularFrameAngularResolution_Response
    
#pragma warning restore 1591
} // Brimeto.Sally.InstrumentManager
