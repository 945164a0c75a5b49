using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CtcPcaTest
{
	/// <summary>
	/// Scan I2C bus for I2C devices.
	/// </summary>
	[Brimeto.Types.RequestAttribute]
    public class I2cScan_Request : DeviceRequest<I2cScan_Request>
    {
		/// <summary>
		/// The unique ID for this I2cScan_Request function.
		/// </summary>
        public const byte Id = 3;

        /// <summary>
        /// The same boolean switch position field is also sent with the I2cRead and I2cWrite
        /// requests.
        /// </summary>
        TBool switchPosition = new TBool();

		/// <summary>
		/// Constructor that takes no arguments.
		/// </summary>
        public I2cScan_Request() : base() { }

		/// <summary>
		/// Constructor that takes all member variables as argument.
		/// </summary>
		/// <param name="switchPosition">Position of the I2C switch.</param>
        public I2cScan_Request(TBool switchPosition)
            : base()
        {
            this.switchPosition = switchPosition;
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
                // The whole payload is the serialized switch position.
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
                // Reads back the one field that ToBinaryStream writes.
                Globals.UnPack(reader, out switchPosition);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // The status is marked Fail before rethrowing, so the caller can see that the
                // switch position was not parsed.
                this.Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }
}
