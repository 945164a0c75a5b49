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
    [Request()]
    public class EstimateScanTimeRectangularFrameAngularResolution_Request : DeviceRequest< EstimateScanTimeRectangularFrameAngularResolution_Request >
    {
       /// <summary>
       /// The CALRIVO function identifier.
       /// </summary>
       /// <remarks>
       /// This identifier in combination with the <see cref="Func_InterfaceId"/> is unique for each CALRIVO function. The Brimeto.Types library use these two identifiers to create and parse request and response messages.
       /// </remarks>
       public const byte Id = 14;
       /// <summary>
       /// Variable that holds the value of the  AngularScanResolution Resolution.
       /// </summary>
       private AngularScanResolution resolution;
       /// <summary>
       /// Variable that holds the value of the  ScanPointFormat PointFormat.
       /// </summary>
       private ScanPointFormat pointFormat;
       /// <summary>
       /// Variable that holds the value of the  SphericalAngle UpperLeftCorner.
       /// </summary>
       private SphericalAngle upperLeftCorner;
       /// <summary>
       /// Variable that holds the value of the  SphericalAngle LowerRightCorner.
       /// </summary>
       private SphericalAngle lowerRightCorner;
       
       /// <summary>
       /// Creates a new instance of the EstimateScanTimeRectangularFrameAngularResolution_Request class.
       /// </summary>
       public EstimateScanTimeRectangularFrameAngularResolution_Request() : base()
       {
          // Same defaults as the start-scan request: zero enums and default corner angles.
          this.resolution = ((AngularScanResolution)(0));
          this.pointFormat = ((ScanPointFormat)(0));
          this.upperLeftCorner = new SphericalAngle();
          this.lowerRightCorner = new SphericalAngle();
       }
       
       /// <summary>
       /// Creates a new instance of the EstimateScanTimeRectangularFrameAngularResolution_Request class.
       /// </summary>
       public EstimateScanTimeRectangularFrameAngularResolution_Request( AngularScanResolution resolution, ScanPointFormat pointFormat, SphericalAngle upperLeftCorner, SphericalAngle lowerRightCorner ) : base()
       {
          // Stored by reference without copies or checks, so a frame whose corners are swapped
          // passes through unchanged.
          this.resolution = resolution;
          this.pointFormat = pointFormat;
          this.upperLeftCorner = upperLeftCorner;
          this.lowerRightCorner = lowerRightCorner;
       }
       
       /// <summary>
       /// Resolution
       /// </summary>
       [Description( "Angular spacing between the scan points" )]
       public AngularScanResolution Resolution
       {
          get
          {
             // Returns the stored value.
             return this.resolution;
          }
          
          set
          {
             this.resolution = value;
          }
       }
       
       /// <summary>
       /// PointFormat
       /// </summary>
       [Description( "Format of the points in the output files (ignored in Sally 1.0)" )]
       public ScanPointFormat PointFormat
       {
          get
          {
             // Still carried on the wire, so that the layout matches the start-scan request.
             return this.pointFormat;
          }
          
          set
          {
             this.pointFormat = value;
          }
       }
       
       /// <summary>
       /// UpperLeftCorner
       /// </summary>
       [Description( "The upper left corner of the rectangular frame to scan" )]
       public SphericalAngle UpperLeftCorner
       {
          get
          {
             // Returns the stored object.
             return this.upperLeftCorner;
          }
          
          set
          {
             this.upperLeftCorner = value;
          }
       }
       
       /// <summary>
       /// LowerRightCorner
       /// </summary>
       [Description( "The lower right corner of the rectangular frame to scan" )]
       public SphericalAngle LowerRightCorner
       {
          get
          {
             // Returns the stored object.
             return this.lowerRightCorner;
          }
          
          set
          {
             this.lowerRightCorner = value;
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
             // 14 here is the function id; it happens to equal Func_InterfaceId.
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
             // Must match the class name without the _Request suffix.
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
             // The interface id, also 14. It is a separate value from the function id above.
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
             // The same field order as StartScanRectangularFrameAngularResolution_Request, so one
             // frame description encodes identically for both.
             CalrivoSerializeRoot.WriteEnum<AngularScanResolution>( this.resolution , writer );
             CalrivoSerializeRoot.WriteEnum<ScanPointFormat>( this.pointFormat , writer );
             // A null corner throws here.
             this.upperLeftCorner.ToBinaryStream( writer );
             this.lowerRightCorner.ToBinaryStream( writer );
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
             // The read order mirrors lines 2030 to 2033.
             this.resolution = ((AngularScanResolution)(CalrivoSerializeRoot.ReadEnum<AngularScanResolution>( reader )));
             this.pointFormat = ((ScanPointFormat)(CalrivoSerializeRoot.ReadEnum<ScanPointFormat>( reader )));
             // Replaces the corner references with new unpacked objects.
             Globals.UnPack<SphericalAngle>( reader, out this.upperLeftCorner);
             Globals.UnPack<SphericalAngle>( reader, out this.lowerRightCorner);
             // Success is set only after all fields have been read.
             Parsed = Brimeto.Types.ParsedStatus.Success;
          }
          catch( Exception )
          {
             // Failure is recorded before rethrowing; fields read earlier are not rolled back.
             Parsed = Brimeto.Types.ParsedStatus.Failure;
             throw;
          }
       } // ParseBinaryStream
    } // EstimateScanTimeRectangularFrameAngularResolution_Request
    
#pragma warning restore 1591
} // Brimeto.Sally.InstrumentManager
