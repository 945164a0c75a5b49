using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CtcPcaTest
{
	/// <summary>
	/// Scan I2C bus for I2C devices.
	/// </summary>
	[Brimeto.Types.ResponseAttribute]
    public class I2cScan_Response : DeviceResponse<I2cScan_Response>
    {
		/// <summary>
		/// The unique ID for this I2cScan_Response function.
		/// </summary>
        public const byte Id = 3;

        /// <summary>
        /// Starts as a new array, so a response that was never filled lists no devices.
        /// </summary>
        TArray<TU8> deviceAddressArray = new TArray<TU8>();

		/// <summary>
		/// Constructor that takes no arguments.
		/// </summary>
        public I2cScan_Response() : base() { }

		/// <summary>
		/// Constructor that takes all member variables as argument.
		/// </summary>
		/// <param name="deviceAddressArray">Addresses of all devices found.</param>
        public I2cScan_Response(TArray<TU8> deviceAddressArray)
            : base()
        {
            this.deviceAddressArray = deviceAddressArray;
        }

		/// <summary>
		/// Addresses of all devices found.
		/// </summary>
        [System.ComponentModel.Description("Addresses of all devices found.")]
        public TU8[] DeviceAddressArray
        {
            // The property is typed as TU8[] while the field is TArray<TU8>. Both get and set rely
            // on the conversion between the two types.
            get { return deviceAddressArray; }
            set { deviceAddressArray = value; }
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
        public override byte Func_Id { get { return 3; } }

		/// <summary>
		/// The name of the function.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "I2cScan"; } }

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
                // The array is the whole payload, and its wire encoding is left to TArray.
                deviceAddressArray.ToBinaryStream(writer);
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
                // Replaces the field with a newly unpacked array instead of filling the existing
                // one.
                Globals.UnPack(reader, out deviceAddressArray);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }
}
