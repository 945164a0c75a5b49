/*
 * Models the body-less reply to StartTargetEvent, function id 11 on interface 45. Writing adds no
 * bytes and parsing only records a successful parse, so an instance is fully described by its
 * fixed identifiers.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region StartTargetEvent_Response

    [Response]
    public class StartTargetEvent_Response : DeviceResponse<StartTargetEvent_Response>  
    {
        /// <summary>
        /// Id and Func_Id both return 11; change them together.
        /// </summary>
        public const byte Id = 11;
        public StartTargetEvent_Response(){}
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 11; ; }
        }
        /// <summary>
        /// Func_Name is the text form of the function and is returned alongside Func_Id 11.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name 
        {
            get { return "StartTargetEvent"; }    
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
            // Empty, because the response has no payload fields to write.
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
            // Parsing reads nothing, ignores count and sets Parsed to Ok, so a zero-length body
            // and a longer one are treated alike.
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
