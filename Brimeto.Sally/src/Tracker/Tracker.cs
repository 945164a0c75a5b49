/*
 * Defines the messages of device interface 5: an empty LaserError event, an empty StartMeasure
 * request/response pair, and a SetTargetMode pair whose request carries a single TargetMode value.
 * Each type reports its Id and interface number through Func_Id and Func_InterfaceId, and a
 * request and its response share the same Id. ParseBinaryStream marks Parsed OK only after reading
 * all payload, or RX_ERROR before rethrowing; types with no fields write nothing and read nothing.
 * Warning 109 is disabled for the new Id constants.
 */
#pragma warning disable 109
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.Tracker
{
    /// <summary>
    /// An event with no fields: ToBinaryStream writes nothing and ParseBinaryStream reads nothing,
    /// so the arrival of this type is all it conveys.
    /// </summary>
    [DeviceEvent]
    public class LaserError_Event : DeviceEventFromServer<LaserError_Event>
    {
        /// <summary>
        /// Same value as StartMeasure's Id; the two differ in base type, event versus request and
        /// response.
        /// </summary>
        public new const byte Id = 1;
        public LaserError_Event() {
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "LaserError"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // Every type in this file returns 5, keeping them apart from the Tilt messages on
            // interface 4.
            get { return 5; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty request; it carries no mode, so it relies on whatever target mode the tracker already
    /// has.
    /// </summary>
    [Description("Start the tracker operation according to current mode. ")]
    [Request]
    public class StartMeasure_Request : DeviceRequest<StartMeasure_Request>
    {
        public new const byte Id = 1;
        public StartMeasure_Request() {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StartMeasure"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 5; }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// Matched to StartMeasure_Request by Id 1 and interface 5; it returns no data.
    /// </summary>
    [Response]
    [Description("Start the tracker operation according to current mode. ")]
    public class StartMeasure_Response : DeviceResponse<StartMeasure_Response>
    {
        public new const byte Id = 1;

        public StartMeasure_Response() {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StartMeasure"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 5; }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// The only type in this file with a payload, a single TargetMode value.
    /// </summary>
    [Description("Sets the target mode in the tracker. This command controls the fliparm. The fliparm is up in case of DR, down otherwise.")]
    [Request]
    public class SetTargetMode_Request : DeviceRequest<SetTargetMode_Request>
    {
        public new const byte Id = 2;
        private TargetMode targetMode;

        public SetTargetMode_Request() {
            // A request built without arguments sends Dr unless TargetMode is set before
            // serializing.
            this.targetMode = TargetMode.Dr;
        }
        public SetTargetMode_Request(TargetMode targetMode) {
            this.targetMode = targetMode;
        }
        [Description("Please look at description for enum type Target Mode")]
        public TargetMode TargetMode
        {
            get { return targetMode; }
            set { targetMode = value; }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetTargetMode"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 5; }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
                // CalrivoSerializeRoot fixes how wide the enum is on the wire. ReadEnum in
                // ParseBinaryStream must use the same type so the widths match.
                CalrivoSerializeRoot.WriteEnum<TargetMode>(this.targetMode, writer);
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                // Reads exactly one enum of the width WriteEnum used, then casts it back to
                // TargetMode; a short stream throws here and Parsed becomes RX_ERROR.
                this.targetMode = (TargetMode)CalrivoSerializeRoot.ReadEnum<TargetMode>(reader);
                // Set only after the mode has been read successfully.
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// Matched to SetTargetMode_Request by Id 2; it does not echo the mode back.
    /// </summary>
    [Response]
    [Description("Sets the target mode in the tracker. This command controls the fliparm. The fliparm is up in case of DR, down otherwise.")]
    public class SetTargetMode_Response : DeviceResponse<SetTargetMode_Response>
    {
        public new const byte Id = 2;

        public SetTargetMode_Response() {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetTargetMode"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 5; }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>
        /// Writes no bytes, matching ParseBinaryStream, which reads none.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }
}
