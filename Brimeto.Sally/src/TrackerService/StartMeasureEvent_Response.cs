/*
 * Represents the empty reply to StartMeasureEvent, with function id 15 and interface id 45 like
 * its request. Neither serialization method touches the stream; parsing just marks the message Ok.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region StartMeasureEvent_Response

    [Response]
    public class StartMeasureEvent_Response : DeviceResponse<StartMeasureEvent_Response>  
    {
        /// <summary>
        /// Must match Func_Id and StartMeasureEvent_Request.Id; the request and reply share id 15.
        /// </summary>
        public const byte Id = 15;
        public StartMeasureEvent_Response(){}
        /// <summary>
        /// DefaultValue(false) equals the constant getter, so designers treat IsInternal as being
        /// at its default and do not flag or serialize it.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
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

        /// <summary>
        /// The timeout is zero, as in the request; the code that reads DefaultTimeOut decides what
        /// zero means.
        /// </summary>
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
            // The reader and count are not consulted. Because the body is empty, Parsed becomes Ok
            // without any read, even if bytes remain in the stream.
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
