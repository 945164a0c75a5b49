using System.IO;
using System;

namespace Brimeto.Sally.InstrumentManager
{
#pragma warning disable 1591
    
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System.ComponentModel;

    /// <summary>
    /// Use the joystick to start turning in any direction, it keeps moving until a stop is sent. Replaced by JoystickTurnRadPerSec.
    /// </summary>
    [Description( @"Use the joystick to start turning in any direction, it keeps moving until a stop is sent. Replaced by JoystickTurnRadPerSec." )]
    [Request()]
    [System.Obsolete]
    public class JoystickTurn_Request : DeviceRequest< JoystickTurn_Request >
    {
       /// <summary>
       /// The CALRIVO function identifier.
       /// </summary>
       /// <remarks>
       /// This identifier in combination with the <see cref="Func_InterfaceId"/> is unique for each CALRIVO function. The Brimeto.Types library use these two identifiers to create and parse request and response messages.
       /// </remarks>
       public const byte Id = 22;
       /// <summary>
       /// Variable that holds the value of the  TS8 HSpeed.
       /// </summary>
       private TS8 hSpeed;
       /// <summary>
       /// Variable that holds the value of the  TS8 VSpeed.
       /// </summary>
       private TS8 vSpeed;
       
       /// <summary>
       /// Creates a new instance of the JoystickTurn_Request class.
       /// </summary>
       public JoystickTurn_Request() : base()
       {
          // Both speeds start from a default TS8 so that serialising never meets a null field.
          this.hSpeed = new TS8();
          this.vSpeed = new TS8();
       }
       
       /// <summary>
       /// Creates a new instance of the JoystickTurn_Request class.
       /// </summary>
       public JoystickTurn_Request( TS8 hSpeed, TS8 vSpeed ) : base()
       {
          // Stored as given; the shown code does not enforce the -100 to +100 range from the
          // Description.
          this.hSpeed = hSpeed;
          this.vSpeed = vSpeed;
       }
       
       /// <summary>
       /// HSpeed
       /// </summary>
       [Description( "-100 to +100" )]
       public TS8 HSpeed
       {
          get
          {
             // Returns the stored value unchanged.
             return this.hSpeed;
          }
          
          set
          {
             // No range check is made on assignment.
             this.hSpeed = value;
          }
       }
       
       /// <summary>
       /// VSpeed
       /// </summary>
       [Description( "-100 to +100" )]
       public TS8 VSpeed
       {
          get
          {
             return this.vSpeed;
          }
          
          set
          {
             this.vSpeed = value;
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
             // Must equal the Id constant and JoystickTurn_Response's Func_Id.
             return 22;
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
             return "JoystickTurn";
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
             return new TU16( 0 );
          }
       }
       
       /// <summary>
       /// Writes class members to a binary stream.
       /// </summary>
       /// <param name="writer">Binary stream to write to</param>
       public override void ToBinaryStream( System.IO.BinaryWriter writer )
       {
          // The wire order is HSpeed then VSpeed; parsing must read them in the same order.
          try
          {
             ((DeviceValueType)(this.hSpeed)).ToBinaryStream( writer );
             ((DeviceValueType)(this.vSpeed)).ToBinaryStream( writer );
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
             // The horizontal speed comes first, matching the write order.
             Globals.UnPack<TS8>( reader, out this.hSpeed);
             // The vertical speed comes second; swapping these lines would exchange the axes.
             Globals.UnPack<TS8>( reader, out this.vSpeed);
             // Success is set only after both values have been read.
             Parsed = Brimeto.Types.ParsedStatus.Success;
          }
          catch( Exception )
          {
             // Failure is recorded before rethrowing; hSpeed may already have been overwritten.
             Parsed = Brimeto.Types.ParsedStatus.Failure;
             throw;
          }
       } // ParseBinaryStream
    } // JoystickTurn_Request
    
#pragma warning restore 1591
} // Brimeto.Sally.InstrumentManager
