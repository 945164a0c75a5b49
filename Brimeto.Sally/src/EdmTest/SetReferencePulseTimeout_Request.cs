/*
 * Builds the SetReferencePulseTimeout request, function id 45 on interface 21, whose whole payload
 * is one TU32 timeout. ToBinaryStream writes that value, and ParseBinaryStream reads it back with
 * Globals.UnPack before marking the request Copied. The reply, SetReferencePulseTimeout_Response,
 * carries no data.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{

    [Description("Set reference time out for Dafne FPGA. Unit is samples, but the resolution is for the moment one \"Chunk\", 20 samples.\nThe time out sets the maximum number of samples allowed to pass after laser trigg before Dafne defines the reference\npulse as missing.")]
    [RequestAttribute]
    public class SetReferencePulseTimeout_Request : DeviceRequest<SetReferencePulseTimeout_Request>
    {
        public const byte Id = 45;
        public SetReferencePulseTimeout_Request()
        {
            // Starts with a new TU32, so a request whose TimeOut was never set still has a value
            // to serialize.
            timeOut = new TU32();
        }

        public SetReferencePulseTimeout_Request(TU32 timeOut) { this.timeOut = timeOut; }

        #region Request properties
    
        /// <summary>
        /// The value is sent as given, and this class does no rounding to the 20-sample step the
        /// description mentions; a value of 45, for example, goes out as 45.
        /// </summary>
        private TU32 timeOut;
        [Description("Unit samples, but resolution chunk (20 samples)")]
        public TU32  TimeOut
        {
            get { return timeOut; }
            set { timeOut = value; }
        }
        #endregion

        #region Request Attributes

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetReferencePulseTimeout"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // This is unrelated to TimeOut above: it is the request's DefaultTimeOut and stays 0.
            get { return 0; }
        }

        #endregion

        #region Request Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            { 
                // This single value is the entire payload of the request.
                timeOut.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the single TU32 payload into timeOut. If the read fails, Parsed becomes
                // Exceeded.
                Globals.UnPack(reader, out timeOut);
            
                Parsed = ParsedStatus.Copied;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Exceeded;
                throw;
            }
        }

        #endregion
    }
}
