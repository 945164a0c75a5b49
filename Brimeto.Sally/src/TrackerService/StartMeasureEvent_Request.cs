/*
 * Defines the StartMeasureEvent command, function id 15 on interface 45, which carries no
 * parameters. Serialization writes an empty body and parsing consumes nothing, so the message
 * consists only of its identifiers. Its reply is StartMeasureEvent_Response, which has the same
 * id.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region StartMeasureEvent_Request

    [Request]
    public class StartMeasureEvent_Request : DeviceRequest<StartMeasureEvent_Request>  
    {
        /// <summary>
        /// Duplicated by Func_Id below; both must stay 15.
        /// </summary>
        public const byte Id = 15;
        public StartMeasureEvent_Request(){}
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        /// <summary>
        /// Browsable(false) hides these fixed identifiers from property grids.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 15; ; }
        }
        [Browsable(false)]
        public override string Func_Name 
        {
            get { return "StartMeasureEvent"; }    
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
           get { return 45; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }
        /// <summary>
        /// Write the packet contents to the writer in binary format
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // There are no fields, so a request of this type adds no body bytes to the writer.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Extract the instance variables from the supplied stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(
            BinaryReader reader,
            int count)
        {
            try
            {

                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }

    }

    #endregion
}
