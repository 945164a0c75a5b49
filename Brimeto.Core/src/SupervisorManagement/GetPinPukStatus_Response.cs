using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.Drawing.Design;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Brimeto.Core.SupervisorManagement {
    /// <summary>
    /// Response for the GetPinPukStatus Function.
    /// </summary>
    [Description(@"Gets the current PIN/PUK status of the instrument and the amount of PIN retries left.")]
    [Response]
    public class GetPinPukStatus_Response : DeviceResponse<GetPinPukStatus_Response> {
        /// <summary>
        /// Gets internal Function Id.
        /// </summary>
        public const byte Id = 2;

        #region Member Fields
        /// <summary>
        /// Backing storage member field for the property <see cref="Status"/>.
        /// </summary>
        private PinPukStatus status;

        /// <summary>
        /// Backing storage member field for the property <see cref="TriesRemaining"/>.
        /// </summary>
        private TU8 triesRemaining;
        
        #endregion

        #region Constructor region

        /// <summary>
        /// Creates a new response instance of type GetPinPukStatus_Response. This is th default constructor.
        /// </summary>
        public GetPinPukStatus_Response()
            : base() {
            //Create member fields...
            this.status = PinPukStatus.Invalid;
            // Paired with the Invalid status set just above, so a response that has never been
            // parsed does not report a real status or retry count.
            this.triesRemaining = new TU8();
        }

        /// <summary>
        /// Creates a new response instance of type GetPinPukStatus_Response.
        /// </summary>		
        public GetPinPukStatus_Response(PinPukStatus status, TU8 triesRemaining)
            : base() {
            //Set member fields...
            this.status = status;
            // Both arguments are stored as given. A null TriesRemaining makes ToBinaryStream throw
            // when it calls into it.
            this.triesRemaining = triesRemaining;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The status.
        /// </summary>
        [Description(@"Current PIN/PUK status.")]
        public PinPukStatus Status {
            get { return this.status; }
            set { this.status = value; }
        }

        /// <summary>
        /// The triesRemaining.
        /// </summary>
        [Description(@"The amount of PIN retries left")]
        public TU8 TriesRemaining {
            get { return this.triesRemaining; }
            set { this.triesRemaining = value; }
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
                return GetPinPukStatus_Response.Id;
            }
        }
        /// <summary>
        /// Gets the Name for this function.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "GetPinPukStatus";
            }
        }
        /// <summary>
        /// Gets the InterfaceId this function is located in.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 248;
            }
        }
        /// <summary>
        /// Gets the default timeout for the function in seconds.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            // Timeout in seconds, so 2 here means two seconds. The ushort is converted into a TU16
            // on return.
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
                // Wire order is status first, then retry count. ParseBinaryStream reads them in
                // this same order, so a new field must go in at the same place on both sides.
                CalrivoSerializeRoot.WriteEnum<PinPukStatus>(this.status, writer);
                this.triesRemaining.ToBinaryStream(writer);
            }
            catch (Exception) {
                // A bare throw keeps the original stack trace. Bytes written before the failure
                // stay in the writer.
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
                this.status = (PinPukStatus)CalrivoSerializeRoot.ReadEnum<PinPukStatus>(reader);
                // If this read fails, status already holds the value just read, while Parsed ends
                // up Failed.
                Globals.UnPack<TU8>(reader, out this.triesRemaining);
                //Update unpack status
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception) {
                //Something went wrong, so update unpack status
                this.Parsed = ParsedStatus.Failed;
                // Parsed is set to Failed before the exception reaches the caller.
                throw;
            }
        }

        #endregion
    }
}
