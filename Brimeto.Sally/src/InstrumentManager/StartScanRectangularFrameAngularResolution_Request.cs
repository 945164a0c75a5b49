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
    [Request()]
    public class StartScanRectangularFrameAngularResolution_Request : DeviceRequest< StartScanRectangularFrameAngularResolution_Request >
    {
       /// <summary>
       /// The CALRIVO function identifier.
       /// </summary>
       /// <remarks>
       /// This identifier in combination with the <see cref="Func_InterfaceId"/> is unique for each CALRIVO function. The Brimeto.Types library use these two identifiers to create and parse request and response messages.
       /// </remarks>
       public const byte Id = 5;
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
       /// Creates a new instance of the StartScanRectangularFrameAngularResolution_Request class.
       /// </summary>
       public StartScanRectangularFrameAngularResolution_Request() : base()
       {
          // Enum defaults are value 0 and the corners are default angles, so serialising never
          // meets a null field.
          this.resolution = ((AngularScanResolution)(0));
          this.pointFormat = ((ScanPointFormat)(0));
          this.upperLeftCorner = new SphericalAngle();
          this.lowerRightCorner = new SphericalAngle();
       }
       
       /// <summary>
       /// Creates a new instance of the StartScanRectangularFrameAngularResolution_Request class.
       /// </summary>
       public StartScanRectangularFrameAngularResolution_Request( AngularScanResolution resolution, ScanPointFormat pointFormat, SphericalAngle upperLeftCorner, SphericalAngle lowerRightCorner ) : base()
       {
          // The corner objects are stored by reference, not copied.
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
             // Kept on the wire even where the Description says the value is ignored, because the
             // layout must stay fixed.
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
             // Returns the stored object, which callers can change.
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
             // Returns the stored object, which callers can change.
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
             // Must equal the Id constant and the response's Func_Id. It is 5, which is distinct
             // from the other ids in this set.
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
             // Must match the class name without the _Request suffix.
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
             // 5 seconds. This covers only the reply; the scan itself reports through later
             // events.
             return new TU16( 5 );
          }
       }
       
       /// <summary>
       /// Writes class members to a binary stream.
       /// </summary>
       /// <param name="writer">Binary stream to write to</param>
       public override void ToBinaryStream( System.IO.BinaryWriter writer )
       {
          // The wire order is resolution, point format, upper-left corner, lower-right corner.
          try
          {
             // Each enum is written through WriteEnum with its own type, so that each keeps its
             // width.
             CalrivoSerializeRoot.WriteEnum<AngularScanResolution>( this.resolution , writer );
             CalrivoSerializeRoot.WriteEnum<ScanPointFormat>( this.pointFormat , writer );
             // A null corner set through the property throws here.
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
             // The read order must mirror lines 1608 to 1611 exactly.
             this.resolution = ((AngularScanResolution)(CalrivoSerializeRoot.ReadEnum<AngularScanResolution>( reader )));
             this.pointFormat = ((ScanPointFormat)(CalrivoSerializeRoot.ReadEnum<ScanPointFormat>( reader )));
             // The corners are unpacked into new objects, replacing any references held before.
             Globals.UnPack<SphericalAngle>( reader, out this.upperLeftCorner);
             Globals.UnPack<SphericalAngle>( reader, out this.lowerRightCorner);
             // Success is set only after all four fields have been read.
             Parsed = Brimeto.Types.ParsedStatus.Success;
          }
          catch( Exception )
          {
             // Failure is recorded before rethrowing; fields read before the error keep their new
             // values.
             Parsed = Brimeto.Types.ParsedStatus.Failure;
             throw;
          }
       } // ParseBinaryStream
    } // StartScanRectangularFrameAngularResolution_Request
    
#pragma warning restore 1591
} // Brimeto.Sally.InstrumentManager
