/*
 * Describes the reply to SetBoardDataEventRate: an empty message that carries the same function id
 * 17, interface id 45 and name as its request. Its binary form has no body, so writing emits
 * nothing and parsing reads nothing before marking the message parsed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region SetBoardDataEventRate_Response

    [Description("Starts the BoardDataEvent output at the specified interval (ms). 0 = off.")]
    [Response]
    public class SetBoardDataEventRate_Response : DeviceResponse<SetBoardDataEventRate_Response>  
    {
        /// <summary>
        /// Same value as Func_Id and SetBoardDataEventRate_Request.Id; change all three together.
        /// </summary>
        public const byte Id = 17;
        public SetBoardDataEventRate_Response(){}
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 17; ; }
        }
        [Browsable(false)]
        public override string Func_Name 
        {
            get { return "SetBoardDataEventRate"; }    
        }
        /// <summary>
        /// Browsable(false) keeps these fixed protocol identifiers out of property grids.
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
            // There are no fields, so the serialized body is empty.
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
            // The reader and count are not used. An empty body needs no bytes, so the message is
            // marked Ok even if the stream still holds data.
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
