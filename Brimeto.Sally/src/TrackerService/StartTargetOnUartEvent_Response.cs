/*
 * Represents the empty reply to StartTargetOnUartEvent, sharing function id 13 and interface id 45
 * with its request. Both serialization methods leave the stream untouched, and parsing ends by
 * setting Parsed to Ok.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region StartTargetOnUartEvent_Response

    [Response]
    public class StartTargetOnUartEvent_Response : DeviceResponse<StartTargetOnUartEvent_Response>  
    {
        /// <summary>
        /// Must stay equal to Func_Id and to StartTargetOnUartEvent_Request.Id.
        /// </summary>
        public const byte Id = 13;
        public StartTargetOnUartEvent_Response(){}
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 13; ; }
        }
        /// <summary>
        /// Func_Name returns the same text as the request, so both halves of the exchange report
        /// one function name.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name 
        {
            get { return "StartTargetOnUartEvent"; }    
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
           get { return 45; }
        }

        /// <summary>
        /// A zero timeout, the same value the request returns.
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
            // The reply carries no data, so nothing is written.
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
            // count is not used; with an empty body, Parsed goes straight to Ok.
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
