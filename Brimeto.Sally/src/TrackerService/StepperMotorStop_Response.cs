/*
 * Represents the empty reply to StepperMotorStop, sharing function id 19 and interface id 45 with
 * its request. Both serialization methods ignore the stream, and parsing just marks the message
 * Ok.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region StepperMotorStop_Response

    [Response]
    public class StepperMotorStop_Response : DeviceResponse<StepperMotorStop_Response>  
    {
        /// <summary>
        /// Must stay equal to Func_Id and StepperMotorStop_Request.Id.
        /// </summary>
        public const byte Id = 19;
        public StepperMotorStop_Response(){}
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 19; ; }
        }
        /// <summary>
        /// The Func_Name text pairs with Func_Id 19.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name 
        {
            get { return "StepperMotorStop"; }    
        }
        /// <summary>
        /// Interface 45, the same value the StepperMotorStart messages return.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
           get { return 45; }
        }

        /// <summary>
        /// A zero timeout, matching the request.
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
            // There is no payload to write.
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
            // The reader is not touched, so bytes after this message stay unread in the stream.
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
