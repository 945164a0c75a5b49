using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CtcPcaTest
{
	/// <summary>
	/// Returns the result of the previous test.
	/// </summary>
	[Brimeto.Types.RequestAttribute]
    [System.ComponentModel.Description("Returns the result of the previous test.")]
    public class SdramTestGetResult_Request : DeviceRequest<SdramTestGetResult_Request>
    {
		/// <summary>
		/// The unique ID for this SdramTestGetResult_Request function.
		/// </summary>
        public const byte Id = 1;

		/// <summary>
		/// Constructor that takes no arguments.
		/// </summary>
        public SdramTestGetResult_Request() : base() { }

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
        public override byte Func_Id { get { return 1; } }

		/// <summary>
		/// The name of the function.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "SdramTestGetResult"; } }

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
            // This request carries no payload, so nothing is written.
            try
            { }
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
                // There are no fields to read, so parsing succeeds without consuming any bytes
                // from the reader.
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
