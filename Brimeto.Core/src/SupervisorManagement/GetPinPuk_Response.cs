using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.Drawing.Design;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Brimeto.Core.SupervisorManagement {
    /// <summary>
    /// Response for the GetPinPuk Function.
    /// </summary>
    [Description(@"Get the instrument PIN and PUK codes.")]
    [Response]
    public class GetPinPuk_Response : DeviceResponse<GetPinPuk_Response> {
        /// <summary>
        /// Gets internal Function Id.
        /// </summary>
        public const byte Id = 3;

        #region Member Fields
        /// <summary>
        /// Backing storage member field for the property <see cref="Pin"/>.
        /// </summary>
        private TStringA pin;

        /// <summary>
        /// Backing storage member field for the property <see cref="Puk"/>.
        /// </summary>
        private TStringA puk;
        
        #endregion

        #region Constructor region

        /// <summary>
        /// Creates a new response instance of type GetPinPuk_Response. This is th default constructor.
        /// </summary>
        public GetPinPuk_Response()
            : base() {
            //Create member fields...
            this.pin = new TStringA();
            // Fresh instances let ToBinaryStream and ParseBinaryStream work before any value is
            // assigned.
            this.puk = new TStringA();
        }

        /// <summary>
        /// Creates a new response instance of type GetPinPuk_Response.
        /// </summary>		
        public GetPinPuk_Response(TStringA pin, TStringA puk)
            : base() {
            //Set member fields...
            this.pin = pin;
            // Stored as given. A null pin or puk makes ToBinaryStream throw when it reaches that
            // field.
            this.puk = puk;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The pin.
        /// </summary>
        [Description(@"The instrument PIN code, 4 decimal digits.")]
        public TStringA Pin {
            get { return this.pin; }
            // This class does not check the 4-digit length in the description. The value is kept
            // exactly as read or assigned.
            set { this.pin = value; }
        }

        /// <summary>
        /// The puk.
        /// </summary>
        [Description(@"The instrument PUK code, 10 decimal digits.")]
        public TStringA Puk {
            get { return this.puk; }
            // The same applies to the 10-digit PUK. Any TStringA content is accepted.
            set { this.puk = value; }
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
                // Equal to GetPinPuk_Request.Id, which ties this response to that request.
                return GetPinPuk_Response.Id;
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
                // Must match the interface id in GetPinPuk_Request.
                return 248;
            }
        }
        /// <summary>
        /// Gets the default timeout for the function in seconds.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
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
                // Wire order is PIN, then PUK. Both are TStringA, so swapping the order on only
                // one side gives no error and silently swaps the two codes.
                this.pin.ToBinaryStream(writer);
                this.puk.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Build the response from the provided reader in binary format.
        /// </summary>
        /// <param name="reader">The reader containing the buffer.</param>
        /// <param name="count">Length of data read excluding the headers.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                //Order dependant...
                Globals.UnPack<TStringA>(reader, out this.pin);
                // If the PUK read fails, pin keeps the value just read, while Parsed is set to
                // Failed.
                Globals.UnPack<TStringA>(reader, out this.puk);
                //Update unpack status
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception) {
                //Something went wrong, so update unpack status
                this.Parsed = ParsedStatus.Failed;
                // The exception is rethrown after Parsed is marked Failed.
                throw;
            }
        }

        #endregion
    }
}
