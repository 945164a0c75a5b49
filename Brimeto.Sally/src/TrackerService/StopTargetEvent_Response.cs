/*
 * Represents the empty reply to StopTargetEvent, with function id 12 and interface id 45 matching
 * its request. Serialization leaves the stream untouched, and parsing marks the message Ok without
 * reading.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region StopTargetEvent_Response

    [Response]
    public class StopTargetEvent_Response : DeviceResponse<StopTargetEvent_Response>  
    {
        /// <summary>
        /// Must equal Func_Id and StopTargetEvent_Request.Id.
        /// </summary>
        public const byte Id = 12;
        public StopTargetEvent_Response(){}
        /// <summary>
        /// DefaultValue(false) matches the fixed getter, so designers do not mark IsInternal as
        /// changed.
        /// </summary>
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
        [Browsable(false)]
        public override string Func_Name 
        {
            get { return "StopTargetEvent"; }    
        }
        /// <summary>
        /// Browsable(false) hides this and the other fixed identifiers from property grids.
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
            // Empty body, so nothing is written.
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
            // count is ignored because no field is read; the only result is Parsed set to Ok.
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
