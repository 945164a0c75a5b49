/*
 * Defines the StopTargetEvent command, function id 12 on interface 45, which takes no arguments.
 * Serialization writes no body and parsing reads none before setting Parsed to Ok.
 * StopTargetEvent_Response carries the same id 12.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region StopTargetEvent_Request

    [Request]
    public class StopTargetEvent_Request : DeviceRequest<StopTargetEvent_Request>  
    {
        /// <summary>
        /// Mirrors Func_Id; both must be 12.
        /// </summary>
        public const byte Id = 12;
        public StopTargetEvent_Request(){}
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 12; ; }
        }
        /// <summary>
        /// Func_Name gives the function's text name alongside Func_Id.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name 
        {
            get { return "StopTargetEvent"; }    
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
           get { return 45; }
        }

        /// <summary>
        /// A zero timeout, as in StopTargetEvent_Response.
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
            // There are no fields, so the written body is empty.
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
            // The reader is not advanced and count is unused; Parsed goes directly to Ok.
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
