/*
 * Defines the message pair that reads the board's temperature sensor. The request has no payload,
 * and both of its binary methods do nothing beyond marking the parse complete. The response wraps
 * one I2cTemperatureData value and hands its serialization and parsing to that type and to the
 * matching UnPack overload. Both classes report function id 21 and interface id 47.
 */
namespace Brimeto.Sally.Mx35Test
{
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

    /// <summary>
    /// Method for reading Mx35 board temperature.
    /// </summary>
    [Description("Method for reading Mx35 board temperature.")]
    [Request]
    public class GetTemperature_Request : DeviceRequest<GetTemperature_Request>
    {
        /// <summary>
        /// Must stay equal to the value returned by Func_Id.
        /// </summary>
        public const byte Id = 21;
        public GetTemperature_Request()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal
        { 
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 21; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetTemperature"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 47; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        #region Serialize

        /// <summary>
        /// Write the object to a binary stream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // The request body is empty, so nothing is written.
            try
            {
            }

            catch (Exception)
            {
                throw;
            }
        }
        #endregion // Serialize

        #region Parse

        /// <summary>
        /// Parses a binary stream.
        /// </summary>
        /// <remarks>Throws an exception on error</remarks>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Nothing is read, so the empty request always parses as Complete.
                Parsed = ParsedStatus.Complete;
            }

            catch (Exception)
            {
                // Records the failure before the bare rethrow, which keeps the stack trace.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }


        #endregion // Parse

    }

    /// <summary>
    /// Method for reading Mx35 board temperature.
    /// </summary>
    [Description("Method for reading Mx35 board temperature.")]
    [Response]
    public class GetTemperature_Response : DeviceResponse<GetTemperature_Response>
    {
        /// <summary>
        /// Must stay equal to the value returned by Func_Id.
        /// </summary>
        public const byte Id = 21;
        /// <summary>
        /// Holds the whole sensor reading as one value, so the byte layout of this response is the
        /// layout of I2cTemperatureData.
        /// </summary>
        I2cTemperatureData temperatureData;


        public GetTemperature_Response()
        {
            // A fresh data object gives ToBinaryStream a value to write before any parse.
            this.temperatureData = new I2cTemperatureData();
        }

        public GetTemperature_Response(I2cTemperatureData temperatureData)
        {
            this.temperatureData = temperatureData;
        }

        [Description("Data from sensor at Mx35 board.")]
        public I2cTemperatureData TemperatureData
        {
            get { return this.temperatureData; }
            set { this.temperatureData = value; }
        }


        [DefaultValue(false)]
        public override bool IsInternal
        { 
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 21; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetTemperature"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 47; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        #region Serialize

        /// <summary>
        /// Write the object to a binary stream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Delegates the whole body to the nested data object; any change to the layout
                // belongs in I2cTemperatureData, not here.
                this.temperatureData.ToBinaryStream(writer);
            }

            catch (Exception)
            {
                throw;
            }
        }
        #endregion // Serialize

        #region Parse

        /// <summary>
        /// Parses a binary stream.
        /// </summary>
        /// <remarks>Throws an exception on error</remarks>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Replaces the data object with the unpacked one. Parsed turns Complete only if
                // this read does not throw.
                Globals.UnPack(reader, out this.temperatureData);

                Parsed = ParsedStatus.Complete;
            }

            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }


        #endregion // Parse

    }


}
