/*
 * Builds and parses the StartTransmitter command, function id 20 on interface 45, whose body is
 * two TU32 values: pulse length followed by pulse rate. ToBinaryStream writes them in that order
 * and ParseBinaryStream reads them in the same order, so the two methods must be changed together.
 * StartTransmitter_Response carries the same id 20 and has no body.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.TrackerService
{
    #region StartTransmitter_Request

    [Request]
    public class StartTransmitter_Request : DeviceRequest<StartTransmitter_Request>  
    {
        /// <summary>
        /// Kept equal to Func_Id and StartTransmitter_Response.Id.
        /// </summary>
        public const byte Id = 20;
        public StartTransmitter_Request()
        {
            pulseLength = new TU32();
            pulseRate = new TU32();
        }
        /// <summary>
        /// Arguments are taken in wire order: length, then rate.
        /// </summary>
        public StartTransmitter_Request(
            TU32 pulseLength,
            TU32 pulseRate)
        {
            this.pulseLength = pulseLength;
            this.pulseRate = pulseRate;
        }
        private TU32 pulseLength;
        private TU32 pulseRate;
        /// <summary>
        /// Description(null) leaves PulseLength and PulseRate without help text in property grids.
        /// </summary>
        [Description(null)]    
        public TU32 PulseLength
        {
            get { return pulseLength; }
            set { pulseLength = value; }
        }
        [Description(null)]    
        public TU32 PulseRate
        {
            get { return pulseRate; }
            set { pulseRate = value; }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 20; ; }
        }
        [Browsable(false)]
        public override string Func_Name 
        {
            get { return "StartTransmitter"; }    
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
                // Order matters: pulseLength goes first, then pulseRate. If these lines were
                // swapped without also swapping the UnPack lines, a length of 10 and a rate of 500
                // would parse back as length 500 and rate 10.
                pulseLength.ToBinaryStream(writer);
                pulseRate.ToBinaryStream(writer);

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
                Globals.UnPack(reader, out pulseLength);
                Globals.UnPack(reader, out pulseRate);

                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Set before rethrowing so that a failure while unpacking either field shows in
                // Parsed. If the first UnPack succeeded and the second failed, pulseLength already
                // holds the new value.
                Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }

    }

    #endregion
}
