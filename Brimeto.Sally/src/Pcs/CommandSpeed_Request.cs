/*
 * Carries the CommandSpeed request, function id 0x13 on interface 0x3, whose body is two
 * SpeedParam values. ToBinaryStream writes them horizontal first and then vertical, and
 * ParseBinaryStream reads them back in that same order. The properties and the two-argument
 * constructor hold or replace those two objects. The parameterless constructor gives each axis a
 * fresh default instance, so a request that was never filled in can still be written. The
 * overridden identity members tell the DeviceRequest base which function this message is, and
 * CommandSpeed_Response uses the same function and interface ids.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;
using Brimeto.Core.Args;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.Pcs
{
    /// <summary>
    /// C# version of the xml interface
    /// </summary>
    [RequestAttribute(), Description("The command makes the instrument accelerate to the desired constant speed. Several CommandSpeed commands can be issued after each other whithout sending StopCommandSpeed. When issueing this command, PCS is busy except for CommandSpeed.")]
    public class CommandSpeed_Request 
        : DeviceRequest<CommandSpeed_Request>
    {
        /// <summary>
        /// Holds the same value as Func_Id below, so a change to one must be made to the other.
        /// </summary>
        public const Byte Id						= 0x13;
        SpeedParam horizontalParam;
        SpeedParam verticalParam;

        [Description(null)]
        public SpeedParam HorizontalParam
        {
          get {return horizontalParam;}
          set {horizontalParam = value;}
        }

        [Description(null)]
        public SpeedParam VerticalParam
        {
          get {return verticalParam;}
          set {verticalParam = value;}
        }

        /// <summary>
        /// Default instances here mean ToBinaryStream always has an object to write for each axis,
        /// even before any property is set.
        /// </summary>
        public CommandSpeed_Request()
        : base()
        {
            this.horizontalParam = new SpeedParam();
            this.verticalParam = new SpeedParam();
        }
        /// <summary>
        /// The arguments are stored as given, with no check, and become the objects written by
        /// ToBinaryStream.
        /// </summary>
        public CommandSpeed_Request(SpeedParam horizontalParam, SpeedParam verticalParam)
        : base()
        {
            this.horizontalParam = horizontalParam;
            this.verticalParam = verticalParam;
        }


        [DefaultValue(false)]
        public override Boolean IsInternal {get{return false;}}

        [Browsable(false)]
        public override Byte Func_Id {get{return 0x13;}}

        [Browsable(false)]
        public override String Func_Name {get{return "CommandSpeed";}}

        [Browsable(false)]
        public override Byte Func_InterfaceId {get{return 0x3;}}

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; } 
        }

        /// <summary>
        /// Horizontal is written before vertical, and ParseBinaryStream reads in that order;
        /// reordering only one of the two methods would swap the axes on the wire.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                /// HorizontalParam SpeedParam
                this.horizontalParam.ToBinaryStream(writer);

                /// VerticalParam SpeedParam
                this.verticalParam.ToBinaryStream(writer);

            }
            catch(Exception)
            {
                // A bare throw keeps the original stack trace, and a write failure changes no
                // state on this object.
                throw;
            }
        }

        /// <summary>
        /// Both fields are replaced from the reader in write order, and Parsed becomes OK only
        /// after both reads have finished.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                /// HorizontalParam SpeedParam
                Globals.UnPack<SpeedParam>(reader,out this.horizontalParam);

                /// VerticalParam SpeedParam
                Globals.UnPack<SpeedParam>(reader,out this.verticalParam);

                Parsed = ParsedStatus.OK;
            }
            catch(Exception)
            {
                // A failure in either read sets FailedHard and still passes the exception on, so a
                // half-read request is never marked OK.
                Parsed = ParsedStatus.FailedHard;
                throw;
            }

        }
    }

}
