using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CtcPcaTest
{
	/// <summary>
	/// Reads a block of data from a device on the I2C bus.
	/// </summary>
	[Brimeto.Types.ResponseAttribute]
    public class I2cRead_Response : DeviceResponse<I2cRead_Response>
    {
		/// <summary>
		/// The unique ID for this I2cRead_Response function.
		/// </summary>
        public const byte Id = 4;

        /// <summary>
        /// Starts as a default TBlob, so the response can be written before any data is set.
        /// </summary>
        TBlob data = new TBlob();

		/// <summary>
		/// Constructor that takes no arguments.
		/// </summary>
        public I2cRead_Response() : base() { }

		/// <summary>
		/// Constructor that takes all member variables as argument.
		/// </summary>
		/// <param name="data">The data.</param>
        public I2cRead_Response(TBlob data)
            : base()
        {
            this.data = data;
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
                // The payload is only the blob. The request's Length is not repeated, so the byte
                // count comes from the blob's own encoding.
                data.ToBinaryStream(writer);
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
                // Replaces the blob with the newly unpacked one.
                Globals.UnPack(reader, out data);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // The status is marked Fail before rethrowing, so a caller can tell that Data was
                // not parsed.
                this.Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }
}
