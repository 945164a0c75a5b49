/*
 * Defines function 8 on interface 17, whose request carries a TU32 interval and whose response is
 * empty. The request serializes only the interval and parses it back the same way. The response
 * writes no bytes, and its parser only sets Parsed to OK. Both parsers set Parsed to Failed and
 * rethrow when reading throws.
 */
namespace Brimeto.Sally.Deflection
{
    using System;
    using System.ComponentModel;
    using Brimeto.Types.Devices;
    using Brimeto.Types;


    /// <summary>Starts to measure the static control quality at the specifed interval.</summary>
    [RequestAttribute()]
    [Description("Starts to measure the static control quality at the specifed interval.")]
    public class StartMeasureStaticControl_Request : DeviceRequest<StartMeasureStaticControl_Request>
    {
        /// <summary>
        /// Mirrors Func_Id; both literals must change together.
        /// </summary>
        public const byte Id = 8;
        private TU32 interval;

        public StartMeasureStaticControl_Request()
        {
            // Uses TU32's parameterless constructor, so a request built this way carries whatever
            // that default holds.
            this.interval = new TU32();
        }

        public StartMeasureStaticControl_Request( TU32 interval )
        {
            this.interval = interval;
        }

        /// <summary>Interval for events in milliseconds.</summary>
        [Description("Interval for events in milliseconds.")]
        public TU32 Interval {
            get { return interval; }
            // The setter stores the interval without checks, so a zero or very large interval is
            // sent as given.
            set { interval = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [Browsable(false)]
        public override byte Func_Id { get { return 8; } }
        [Browsable(false)]
        public override string Func_Name { get { return "StartMeasureStaticControl"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        public override void ToBinaryStream( System.IO.BinaryWriter writer )
        {
            try
            {
                // The interval is the entire request body.
                interval.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// count is ignored; exactly one TU32 is read.
        /// </summary>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
        {
            try
            {
                Globals.UnPack( reader, out interval );
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Failed is recorded before the rethrow so that Parsed reflects the outcome.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }


    /// <summary>Starts to measure the static control quality at the specifed interval.</summary>
    [ResponseAttribute()]
    [Description("Starts to measure the static control quality at the specifed interval.")]
    public class StartMeasureStaticControl_Response : DeviceResponse<StartMeasureStaticControl_Response>
    {
        public const byte Id = 8;

        public StartMeasureStaticControl_Response(){}

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [Browsable(false)]
        public override byte Func_Id { get { return 8; } }
        [Browsable(false)]
        public override string Func_Name { get { return "StartMeasureStaticControl"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        /// <summary>
        /// The response has no fields, so nothing is written.
        /// </summary>
        public override void ToBinaryStream( System.IO.BinaryWriter writer )
        {
            try
            {
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
        {
            try
            {
                // No bytes are consumed, so parsing succeeds whatever count is.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
