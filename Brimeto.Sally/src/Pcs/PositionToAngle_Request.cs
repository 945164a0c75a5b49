/*
 * Carries the PositionToAngle request, function id 0xD on interface 0x3, with one AngleParam per
 * axis. The horizontal value goes on the wire before the vertical one, and the parser expects the
 * same order. The parameterless constructor creates default AngleParam objects so an empty request
 * can still be written, while the other constructor and the properties store whatever objects they
 * are given. The matching PositionToAngle_Response reports the same function and interface ids.
 */
using System;
using System.Linq;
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
    [RequestAttribute(), Description("Moves the instrument from the current angle to the desired angle. The instrument halts at the desired angle and the positioning is compleated. A PositionToAngleComplete event is sent after completion.")]
    public class PositionToAngle_Request 
        : DeviceRequest<PositionToAngle_Request>
    {
        /// <summary>
        /// Duplicates the Func_Id value, so the two must change together.
        /// </summary>
        public const Byte Id						= 0xD;
        AngleParam horizontalParam;
        AngleParam verticalParam;

        [Description(null)]
        public AngleParam HorizontalParam
        {
          get {return horizontalParam;}
          set {horizontalParam = value;}
        }

        [Description(null)]
        public AngleParam VerticalParam
        {
          get {return verticalParam;}
          set {verticalParam = value;}
        }

        /// <summary>
        /// Each axis starts as a new default AngleParam, which keeps ToBinaryStream from meeting an
        /// unset field.
        /// </summary>
        public PositionToAngle_Request()
        : base()
        {
            this.horizontalParam = new AngleParam();
            this.verticalParam = new AngleParam();
        }
        /// <summary>
        /// No validation is done here, so the objects passed in are exactly what gets serialised.
        /// </summary>
        public PositionToAngle_Request(AngleParam horizontalParam, AngleParam verticalParam)
        : base()
        {
            this.horizontalParam = horizontalParam;
            this.verticalParam = verticalParam;
        }


        [DefaultValue(false)]
        public override Boolean IsInternal {get{return false;}}

        [Browsable(false)]
        public override Byte Func_Id {get{return 0xD;}}

        [Browsable(false)]
        public override String Func_Name {get{return "PositionToAngle";}}

        [Browsable(false)]
        public override Byte Func_InterfaceId {get{return 0x3;}}

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; } 
        }

        /// <summary>
        /// The order horizontal then vertical is the wire layout, and it must match the read order
        /// in ParseBinaryStream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                /// HorizontalParam AngleParam
                this.horizontalParam.ToBinaryStream(writer);

                /// VerticalParam AngleParam
                this.verticalParam.ToBinaryStream(writer);

            }
            catch(Exception)
            {
                // The exception is passed on unchanged, and no field or status is touched on a
                // write failure.
                throw;
            }
        }

        /// <summary>
        /// Both axis fields are overwritten in wire order, and Parsed is set to OK only after the
        /// second read succeeds.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                /// HorizontalParam AngleParam
                Globals.UnPack<AngleParam>(reader,out this.horizontalParam);

                /// VerticalParam AngleParam
                Globals.UnPack<AngleParam>(reader,out this.verticalParam);

                Parsed = ParsedStatus.OK;
            }
            catch(Exception)
            {
                // If either read fails the status is FailedHard before the exception leaves, so
                // callers checking Parsed do not see a partial result as good.
                Parsed = ParsedStatus.FailedHard;
                throw;
            }

        }
    }

}
