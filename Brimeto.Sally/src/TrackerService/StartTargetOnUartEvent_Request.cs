/*
 * Defines the parameterless StartTargetOnUartEvent command, function id 13 on interface 45. Its
 * binary body is empty: ToBinaryStream writes nothing and ParseBinaryStream reads nothing before
 * setting Parsed to Ok. StartTargetOnUartEvent_Response carries the same id 13.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region StartTargetOnUartEvent_Request

    [Request]
    public class StartTargetOnUartEvent_Request : DeviceRequest<StartTargetOnUartEvent_Request>  
    {
        /// <summary>
        /// Same value as Func_Id; update both if the id changes.
        /// </summary>
        public const byte Id = 13;
        public StartTargetOnUartEvent_Request(){}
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
        [Browsable(false)]
        public override string Func_Name 
        {
            get { return "StartTargetOnUartEvent"; }    
        }
        /// <summary>
        /// Interface id 45, the same value the StopTargetOnUartEvent messages return.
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
            // There is nothing to serialize, so a written request contributes zero body bytes.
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
            // No bytes are consumed, so the reader's position is left where it was.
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
