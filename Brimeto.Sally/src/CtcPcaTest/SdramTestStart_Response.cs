using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CtcPcaTest
{
	/// <summary>
	/// Starts a test.
	/// </summary>
	[Brimeto.Types.ResponseAttribute]
    public class SdramTestStart_Response : DeviceResponse<SdramTestStart_Response>
    {
		/// <summary>
		/// The unique ID for this SdramTestStart_Response function.
		/// </summary>
        public const byte Id = 2;

		/// <summary>
		/// Constructor that takes no arguments.
		/// </summary>
        public SdramTestStart_Response() : base() { }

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
        public override byte Func_Id { get { return 2; } }

		/// <summary>
		/// The name of the function.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "SdramTestStart"; } }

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
            // Nothing is written because this response has no fields.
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
                // Nothing is read, so Parsed is always Success and the reader position is
                // unchanged.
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
