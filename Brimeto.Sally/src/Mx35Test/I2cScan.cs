/*
 * Defines the message pair that scans an I2C bus for devices. The request carries only the bus to
 * scan, written and read as an enum. The response carries one array of the device addresses found.
 * Both classes report function id 24 and interface id 47. Each class writes and reads a single
 * field, so no ordering rule applies beyond that field.
 */
namespace Brimeto.Sally.Mx35Test
{
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

    /// <summary>
    /// Scan an I2C bus for available devices
    /// </summary>
    [Description("Scan an I2C bus for available devices")]
    [Request]
    public class I2cScan_Request : DeviceRequest<I2cScan_Request>
    {
        /// <summary>
        /// Must stay equal to the value returned by Func_Id.
        /// </summary>
        public const byte Id = 24;
        I2cBus bus;


        public I2cScan_Request()
        {
            // A default scan targets the on-board bus.
            this.bus = I2cBus.I2cOnBoard;
        }

        public I2cScan_Request(I2cBus bus)
        {
            this.bus = bus;
        }

        [Description("Bus to scan for devices")]
        public I2cBus Bus
        {
            get { return this.bus; }
            set { this.bus = value; }
        }


        [DefaultValue(false)]
        public override bool IsInternal
        { 
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 24; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "I2cScan"; }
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
                // The bus enum is the only field in the request body.
                CalrivoSerializeRoot.WriteEnum<I2cBus>(this.bus, writer);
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
                // Read with the helper that matches WriteEnum on the write side. Parsed is set to
                // Complete only after it succeeds.
                this.bus = CalrivoSerializeRoot.ReadEnum<I2cBus>(reader);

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
    /// Scan an I2C bus for available devices
    /// </summary>
    [Description("Scan an I2C bus for available devices")]
    [Response]
    public class I2cScan_Response : DeviceResponse<I2cScan_Response>
    {
        /// <summary>
        /// Must stay equal to the value returned by Func_Id.
        /// </summary>
        public const byte Id = 24;
        /// <summary>
        /// Holds the addresses that answered the scan. An empty array is a valid result, and it is
        /// also the default.
        /// </summary>
        TArray<TU8> deviceAddressArray;


        public I2cScan_Response()
        {
            // Starts empty, so a default response serializes as a scan that found nothing.
            this.deviceAddressArray = new TArray<TU8>();
        }

        public I2cScan_Response(TArray<TU8> deviceAddressArray)
        {
            this.deviceAddressArray = deviceAddressArray;
        }

        /// <summary>
        /// Exposed as a plain array while stored as TArray&lt;TU8&gt;, which relies on conversions
        /// between the two types.
        /// </summary>
        [Description("Addresses of all devices found.")]
        public TU8[] DeviceAddressArray
        {
            get { return this.deviceAddressArray; }
            set { this.deviceAddressArray = value; }
        }


        [DefaultValue(false)]
        public override bool IsInternal
        { 
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 24; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "I2cScan"; }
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
                // The array is the whole response body.
                this.deviceAddressArray.ToBinaryStream(writer);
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
                // The array is the only field, so Parsed reaches Complete as soon as it unpacks
                // without throwing.
                Globals.UnPack(reader, out this.deviceAddressArray);

                Parsed = ParsedStatus.Complete;
            }

            catch (Exception)
            {
                // Marks the failure before rethrowing, so a caller that catches the exception can
                // still read Parsed.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }


        #endregion // Parse

    }


}
