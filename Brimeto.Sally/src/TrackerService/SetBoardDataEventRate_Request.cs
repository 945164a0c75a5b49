/*
 * Builds and parses the request that sets the board data event rate: a single TU16 period in
 * milliseconds, with function id 17 on interface 45. ToBinaryStream writes the period.
 * ParseBinaryStream reads it back from the same position and sets Parsed to Ok or ParseFailed. The
 * reply is SetBoardDataEventRate_Response, which has the same id and no body.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region SetBoardDataEventRate_Request

    [Description("Starts the BoardDataEvent output at the specified interval (ms). 0 = off.")]
    [Request]
    public class SetBoardDataEventRate_Request : DeviceRequest<SetBoardDataEventRate_Request>  
    {
        /// <summary>
        /// Kept equal to Func_Id and to SetBoardDataEventRate_Response.Id; change them together.
        /// </summary>
        public const byte Id = 17;
        /// <summary>
        /// A default-built request starts with a new TU16 period, which ParseBinaryStream later
        /// replaces.
        /// </summary>
        public SetBoardDataEventRate_Request(){period = new TU16();}
        public SetBoardDataEventRate_Request(TU16 period)
        {
            this.period = period;
        }
        private TU16 period;
        [Description("The period of the data event (ms).")]    
        public TU16 Period
        {
            get { return period; }
            set { period = value; }
        }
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
            try
            {
                // The period is the whole body, and ParseBinaryStream must read back exactly this
                // one TU16. For example, a Period of 250 written here is the value Globals.UnPack
                // puts back into period.
                period.ToBinaryStream(writer);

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
            try
            {
                Globals.UnPack(reader, out period);

                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Parsed is set to ParseFailed before rethrowing, so a caller that catches the
                // exception can still see that the parse failed.
                Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }

    }

    #endregion
}
