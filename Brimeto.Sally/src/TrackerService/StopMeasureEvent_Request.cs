/*
 * Defines the parameterless StopMeasureEvent command, function id 16 on interface 45, one above
 * StartMeasureEvent's 15. ToBinaryStream writes no body and ParseBinaryStream reads none before
 * marking the message Ok. The reply, StopMeasureEvent_Response, uses the same id.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region StopMeasureEvent_Request

    [Request]
    public class StopMeasureEvent_Request : DeviceRequest<StopMeasureEvent_Request>  
    {
        /// <summary>
        /// Equal to Func_Id and StopMeasureEvent_Response.Id.
        /// </summary>
        public const byte Id = 16;
        public StopMeasureEvent_Request(){}
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 16; ; }
        }
        /// <summary>
        /// Browsable(false) keeps the function name and the other identifiers out of property
        /// grids.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name 
        {
            get { return "StopMeasureEvent"; }    
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
           get { return 45; }
        }

        /// <summary>
        /// A timeout of zero; its meaning is set by whatever code reads DefaultTimeOut.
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
            // Empty body, so there is nothing to serialize.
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
            // Neither argument is used; Parsed becomes Ok without reading any bytes.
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
