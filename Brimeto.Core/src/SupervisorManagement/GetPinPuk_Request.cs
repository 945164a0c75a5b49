using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.Drawing.Design;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Brimeto.Core.SupervisorManagement {
    /// <summary>
    /// Request for the GetPinPuk Function.
    /// </summary>
    [Description(@"Get the instrument PIN and PUK codes.")]
    [Request]
    public class GetPinPuk_Request : DeviceRequest<GetPinPuk_Request> {
        /// <summary>
        /// Gets internal Function Id.
        /// </summary>
        public const byte Id = 3;

        #region Constructor region

        /// <summary>
        /// Creates a new response instance of type GetPinPuk_Request. This is th default constructor.
        /// </summary>
        public GetPinPuk_Request()
            : base() {
        }

        #endregion

        #region Overridden Members
        /// <summary>
        /// Is this function internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Gets the ID for this function.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Same id as GetPinPuk_Response, so a request and its response report the same
                // function id.
                return GetPinPuk_Request.Id;
            }
        }
        /// <summary>
        /// Gets the Name for this function.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "GetPinPuk";
            }
        }
        /// <summary>
        /// Gets the InterfaceId this function is located in.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // Must stay equal to the interface id in GetPinPuk_Response, the other half of
                // this function.
                return 248;
            }
        }
        /// <summary>
        /// Gets the default timeout for the function in seconds.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // Two seconds, the same timeout the response reports.
                return (ushort)2;
            }
        }

        /// <summary>
        /// Packs this function to the provided writer in binary format.
        /// </summary>
        /// <param name="writer">The writer to write serialized content to.</param> 
        public override void ToBinaryStream(BinaryWriter writer) {
            //Serialize member fields in order...
            try {
            }
            catch (Exception) {
                // The request has no fields, so nothing is written to the writer.
                throw;
            }
        }

        /// <summary>
        /// Build the response from the provided reader in binary format.
        /// </summary>
        /// <param name="reader">The reader containing the buffer.</param>
        /// <param name="count">Length of data read excluding the headers.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            // There is nothing to read, so parsing cannot fail here and always marks the request
            // Success.
            try {
                //Update unpack status
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception) {
                //Something went wrong, so update unpack status
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
}
