using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CtcPcaTest
{
	/// <summary>
	/// Writes a block of data to a device on the I2C bus.
	/// </summary>
	[Brimeto.Types.RequestAttribute]
    public class I2cWrite_Request : DeviceRequest<I2cWrite_Request>
    {
		/// <summary>
		/// The unique ID for this I2cWrite_Request function.
		/// </summary>
        public const byte Id = 5;

        /// <summary>
        /// Length and Data are separate fields, and this class does not check that Length matches
        /// the size of Data.
        /// </summary>
        TU8 deviceAddress = new TU8();
        TU8 writeAddress = new TU8();
        TU16 length = new TU16();
        TBlob data = new TBlob();
        /// <summary>
        /// The switch position is the last field here, unlike in I2cScan and I2cRead where it comes
        /// first.
        /// </summary>
        TBool switchPosition = new TBool();

		/// <summary>
		/// Constructor that takes no arguments.
		/// </summary>
        public I2cWrite_Request() : base() { }

		/// <summary>
		/// Constructor that takes all member variables as argument.
		/// </summary>
		/// <param name="deviceAddress">Address of the device.</param>
		/// <param name="writeAddress">Written to the device to set the write address.</param>
		/// <param name="length">Number of bytes to write.</param>
		/// <param name="data">The data.</param>
		/// <param name="switchPosition">Position of the I2C switch.</param>
        public I2cWrite_Request(TU8 deviceAddress, TU8 writeAddress, TU16 length, TBlob data, TBool switchPosition)
            : base()
        {
            this.deviceAddress = deviceAddress;
            this.writeAddress = writeAddress;
            this.length = length;
            this.data = data;
            this.switchPosition = switchPosition;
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
		/// Written to the device to set the write address.
		/// </summary>
        [System.ComponentModel.Description("Written to the device to set the write address.")]
        public TU8 WriteAddress
        {
            get { return writeAddress; }
            set { writeAddress = value; }
        }

		/// <summary>
		/// Number of bytes to write.
		/// </summary>
        [System.ComponentModel.Description("Number of bytes to write.")]
        public TU16 Length
        {
            get { return length; }
            set { length = value; }
        }

		/// <summary>
		/// The data.
		/// </summary>
        [System.ComponentModel.Description("The data.")]
        public TBlob Data
        {
            get { return data; }
            set { data = value; }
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
		/// Indicates if this is an internal function (not available on the Binary Interface) or an external
		/// function (available on the Binary Interface).
		/// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

		/// <summary>
		/// The ID of the function.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return 5; } }

		/// <summary>
		/// The name of the function.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "I2cWrite"; } }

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
                // The wire layout is device address, write address, length, data blob, then switch
                // position. Length travels as its own field ahead of the blob.
                deviceAddress.ToBinaryStream(writer);
                writeAddress.ToBinaryStream(writer);
                length.ToBinaryStream(writer);
                data.ToBinaryStream(writer);
                switchPosition.ToBinaryStream(writer);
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
                // Must mirror ToBinaryStream. The blob is read before the switch flag, so if
                // reading the blob throws, SwitchPosition keeps its old value.
                Globals.UnPack(reader, out deviceAddress);
                Globals.UnPack(reader, out writeAddress);
                Globals.UnPack(reader, out length);
                Globals.UnPack(reader, out data);
                Globals.UnPack(reader, out switchPosition);
                // Success is set only after the trailing switch position has been read.
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // The status is marked Fail before rethrowing, so the partly overwritten fields
                // are flagged as an incomplete parse.
                this.Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }
}
