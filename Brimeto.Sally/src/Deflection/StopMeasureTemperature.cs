/*
 * Defines function 7 on interface 17 as a request and response pair with no payload in either
 * direction. Neither serializer writes any bytes, and neither parser reads any. Each parser sets
 * Parsed to OK, or to Failed before rethrowing if an exception occurs.
 */
namespace Brimeto.Sally.Deflection
{
    using System;
    using System.ComponentModel;
    using Brimeto.Types.Devices;
    using Brimeto.Types;


    /// <summary>Stop temperature measurements on the sensor/module.</summary>
    [RequestAttribute()]
    public class StopMeasureTemperature_Request : DeviceRequest<StopMeasureTemperature_Request>
    {
        /// <summary>
        /// Mirrors Func_Id; the two literals must stay equal.
        /// </summary>
        public const byte Id = 7;

        public StopMeasureTemperature_Request(){}

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [Browsable(false)]
        public override byte Func_Id { get { return 7; } }
        [Browsable(false)]
        public override string Func_Name { get { return "StopMeasureTemperature"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        /// <summary>
        /// There are no fields, so nothing is written; the catch only rethrows.
        /// </summary>
        public override void ToBinaryStream( System.IO.BinaryWriter writer )
        {
            try
            {
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Consumes nothing from reader and ignores count.
        /// </summary>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Failed precedes the rethrow so that Parsed shows the parse did not complete.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }


    /// <summary>Stop temperature measurements on the sensor/module.</summary>
    [ResponseAttribute()]
    public class StopMeasureTemperature_Response : DeviceResponse<StopMeasureTemperature_Response>
    {
        /// <summary>
        /// Uses the same id as the request, pairing the response with function 7.
        /// </summary>
        public const byte Id = 7;

        public StopMeasureTemperature_Response(){}

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [Browsable(false)]
        public override byte Func_Id { get { return 7; } }
        [Browsable(false)]
        public override string Func_Name { get { return "StopMeasureTemperature"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        /// <summary>
        /// The body is empty, as it is for the request.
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
                // Success is recorded without reading, so any trailing bytes remain in the reader.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Failed precedes the rethrow so that Parsed reflects the outcome.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
