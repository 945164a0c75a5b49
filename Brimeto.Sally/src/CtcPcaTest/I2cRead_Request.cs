using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CtcPcaTest
{
	/// <summary>
	/// Reads a block of data from a device on the I2C bus.
	/// </summary>
	[Brimeto.Types.RequestAttribute]
    public class I2cRead_Request : DeviceRequest<I2cRead_Request>
    {
		/// <summary>
		/// The unique ID for this I2cRead_Request function.
		/// </summary>
        public const byte Id = 4;

        TBool switchPosition = new TBool();
        TU8 deviceAddress = new TU8();
        TU8 readAddress = new TU8();
        TU16 length = new TU16();

		/// <summary>
		/// Constructor that takes no arguments.
		/// </summary>
        public I2cRead_Request() : base() { }

		/// <summary>
		/// Constructor that takes all member variables as argument.
		/// </summary>
		/// <param name="switchPosition">Position of the I2C switch.</param>
		/// <param name="deviceAddress">Address of the device.</param>
		/// <param name="readAddress">Written to the device to set the read address.</param>
		/// <param name="length">Number of bytes to read.</param>
        public I2cRead_Request(TBool switchPosition, TU8 deviceAddress, TU8 readAddress, TU16 length)
            : base()
        {
            this.switchPosition = switchPosition;
            this.deviceAddress = deviceAddress;
            this.readAddress = readAddress;
            this.length = length;
        }

		/// <summary>
		/// Position of the I2C switch.
		/// </summary>
        [System.ComponentModel.Description("Position of the I2C switch.")]
        public TBool SwitchPosition
        {
            get { return switchPosition; }
            set { switchPosition = value; }
        }

		/// <summary>
		/// Address of the device.
		/// </summary>
        [System.ComponentModel.Description("Address of the device.")]
        public TU8 DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }

		/// <summary>
		/// Written to the device to set the read address.
		/// </summary>
        [System.ComponentModel.Description("Written to the device to set the read address.")]
        public TU8 ReadAddress
        {
            get { return readAddress; }
            set { readAddress = value; }
        }

		/// <summary>
		/// Number of bytes to read.
		/// </summary>
        [System.ComponentModel.Description("Number of bytes to read.")]
        public TU16 Length
        {
            get { return length; }
            set { length = value; }
        }

		/// <summary>
		/// Indicates if this is an internal function (not available on the Binary Interface) or an external
		/// function (available on the Binary Interface).
		/// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

		/// <summary>
		/// The ID of the function.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return 4; } }

		/// <summary>
		/// The name of the function.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "I2cRead"; } }

		/// <summary>
		/// The unit's unique ID.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 40; } }

		/// <summary>
		/// The default timeout.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Writes this object out onto a stream.
        /// </summary>
        /// <param name="writer">The stream writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The wire layout is switch position, device address, read address, then length.
                // The switch comes first here and in I2cScan but last in I2cWrite, so these
                // layouts cannot share one parser.
                switchPosition.ToBinaryStream(writer);
                deviceAddress.ToBinaryStream(writer);
                readAddress.ToBinaryStream(writer);
                length.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Reads this object in from a stream.
        /// </summary>
        /// <param name="reader">The stream reader.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Must follow the same order as ToBinaryStream. A mismatch would read an address
                // as the switch flag or as part of the length.
                Globals.UnPack(reader, out switchPosition);
                Globals.UnPack(reader, out deviceAddress);
                Globals.UnPack(reader, out readAddress);
                Globals.UnPack(reader, out length);
                // Success is set only after all four fields have been read.
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values, and the status marks the
                // object as not fully parsed.
                this.Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }
}
