/*
 * Represents the body-less reply to StopTargetOnUartEvent, function id 14 on interface 45. Its
 * serialization methods do not touch the stream, and parsing only sets Parsed to Ok.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region StopTargetOnUartEvent_Response

    [Response]
    public class StopTargetOnUartEvent_Response : DeviceResponse<StopTargetOnUartEvent_Response>  
    {
        /// <summary>
        /// Kept equal to Func_Id and StopTargetOnUartEvent_Request.Id.
        /// </summary>
        public const byte Id = 14;
        public StopTargetOnUartEvent_Response(){}
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 14; ; }
        }
        /// <summary>
        /// Same Func_Name text as the request, so both halves of the exchange report one function.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name 
        {
            get { return "StopTargetOnUartEvent"; }    
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
           get { return 45; }
        }

        /// <summary>
        /// The timeout is zero here, as in the request; whatever reads DefaultTimeOut decides what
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
            // There is no payload, so nothing is written.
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
            // count and the reader are unused; Parsed is set to Ok straight away.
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
