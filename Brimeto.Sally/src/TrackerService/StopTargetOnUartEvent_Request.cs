/*
 * Defines the parameterless StopTargetOnUartEvent command, function id 14 on interface 45. It has
 * no body, so writing emits nothing and parsing reads nothing before setting Parsed to Ok.
 * StopTargetOnUartEvent_Response uses the same id.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region StopTargetOnUartEvent_Request

    [Request]
    public class StopTargetOnUartEvent_Request : DeviceRequest<StopTargetOnUartEvent_Request>  
    {
        /// <summary>
        /// Equal to Func_Id and StopTargetOnUartEvent_Response.Id; change them together.
        /// </summary>
        public const byte Id = 14;
        public StopTargetOnUartEvent_Request(){}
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
        [Browsable(false)]
        public override string Func_Name 
        {
            get { return "StopTargetOnUartEvent"; }    
        }
        /// <summary>
        /// Interface id 45, also returned by the StartTargetOnUartEvent messages.
        /// </summary>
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
            // There are no fields to serialize, so zero body bytes are written.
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
            // No reads happen, so a stream that is shorter or longer than expected still parses as
            // Ok.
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
