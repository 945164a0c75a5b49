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
    [Description( @"Gets active Dr target. Returns an error if target is set to Prism." )]
    [Response()]
    public class GetDrTarget_Response : DeviceResponse< GetDrTarget_Response >
    {
       /// <summary>
       /// The CALRIVO function identifier.
       /// </summary>
       /// <remarks>
       /// This identifier in combination with the <see cref="Func_InterfaceId"/> is unique for each CALRIVO function. The Brimeto.Types library use these two identifiers to create and parse request and response messages.
       /// </remarks>
       public const byte Id = 11;
       /// <summary>
       /// Variable that holds the value of the  DrTarget DrTarget.
       /// </summary>
       private DrTarget drTarget;
       
       /// <summary>
       /// Creates a new instance of the GetDrTarget_Response class.
       /// </summary>
       public GetDrTarget_Response() : base()
       {
          // A non-null default lets ToBinaryStream run on an instance built with the parameterless
          // constructor.
          drTarget = new DrTarget();
       }
       
       /// <summary>
       /// Creates a new instance of the GetDrTarget_Response class.
       /// </summary>
       public GetDrTarget_Response( DrTarget drTarget ) : base()
       {
          // The given object is stored by reference; later changes to it through the caller's
          // reference show up here.
          this.drTarget = drTarget;
       }
       
       /// <summary>
       /// DrTarget
       /// </summary>
       [Description( null )]
       public DrTarget DrTarget
       {
          get
          {
             // Returns the stored object itself, so a caller can change the message's content
             // through it.
             return this.drTarget;
          }
          
          set
          {
             this.drTarget = value;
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
             // Always false; the response may cross the external interface.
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
             // Must equal the Id constant and the Func_Id of GetDrTarget_Request.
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
             // Must match the class name without the _Response suffix.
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
             // Interface 14, shared by every message in this set.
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
             // Timeout in seconds, the same as the request's.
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
             // The whole payload is the target's own encoding. A null target set through the
             // property throws here.
             this.drTarget.ToBinaryStream( writer );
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
             // Replaces the field with a newly unpacked value and must read the same layout that
             // line 428 writes.
             Globals.UnPack<DrTarget>( reader, out this.drTarget);
             // Success is set only after the unpack has completed without throwing.
             Parsed = Brimeto.Types.ParsedStatus.Success;
          }
          catch( Exception )
          {
             // Marked as failed before rethrowing, so a partly read target is not treated as
             // valid.
             Parsed = Brimeto.Types.ParsedStatus.Failure;
             throw;
          }
       } // ParseBinaryStream
    } // GetDrTarget_Response
    
#pragma warning restore 1591
} // Brimeto.Sally.InstrumentManager
