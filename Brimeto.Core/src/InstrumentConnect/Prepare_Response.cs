namespace Brimeto.Core.InstrumentConnect {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Reply to Prepare_Request, carrying the longest time the prepare may take. Its function id,
    /// interface id and timeout must match the request's.
    /// </summary>
    [ResponseAttribute()]
    public class Prepare_Response : DeviceResponse<Prepare_Response> {
        
        public const byte Id = 1;
        
        private TU32 maxPrepareDuration = new TU32();

        /// <summary>
        ///  Initializes a new instance of the Prepare_Response class.
        /// </summary>
        public Prepare_Response()
        {
        }

        /// <summary>
        /// The longest time in ms the supervisor needs before it sends PrepareComplete_Event.
        /// </summary>
        [Description("The longest time in ms the supervisor needs before it sends PrepareComplete_Event.")]
        public TU32 MaxPrepareDuration {
            get { return this.maxPrepareDuration; }
            set { this.maxPrepareDuration = value; }
        }
        
        [DefaultValueAttribute(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_Id {
            get {
                return 1;
            }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name {
            get {
                return "Prepare";
            }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId {
            get {
                return 252;
            }
        }
        
        [BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 3;
            }
        }
        
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                this.maxPrepareDuration.ToBinaryStream(writer);
            } catch (Exception) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out this.maxPrepareDuration);
                // Ok
                this.Parsed = ParsedStatus.Ok;
            } catch (Exception) {
                // Error
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
