/*
 * Carries the SetUserCorrectionOfPlummetRotationCenterVga exchange, which sends a signed 16-bit
 * column and row correction to a device. The request writes column then row, and ParseBinaryStream
 * reads them back in that same order, so the two sides must keep it. The response has no payload:
 * it writes nothing and parses to ParsedOk without reading. Both classes report function number
 * 28, equal to Id 0x1C, under interface 27, the same interface as the intrinsic-properties
 * exchange.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Get SetUserCorrectionOfPlummetRotationCenterVga Request
    /// </summary>
    [Request()]
    [Description("Set user correction of plummet rotation center")]
    public class SetUserCorrectionOfPlummetRotationCenterVga_Request : DeviceRequest<SetUserCorrectionOfPlummetRotationCenterVga_Request>
    {
        /// <summary>
        /// 0x1C is 28, the same number Func_Id returns.
        /// </summary>
        public new const byte Id = 0x1C;

        #region Methods
        #endregion

        #region Fields

        private TS16 column;
        private TS16 row;

        #endregion
        #region Constructors

        public SetUserCorrectionOfPlummetRotationCenterVga_Request() {
			// Both corrections start as default TS16 values until set through the constructor or
			// the properties.
			this.column = new TS16();
			this.row = new TS16();
        }

        public SetUserCorrectionOfPlummetRotationCenterVga_Request(TS16 column, TS16 row) {
			this.column = column;
			this.row = row;
        }

        #endregion
        #region Properties
		[Description("Column correction of plummet rotation center.")]
		public TS16 Column {
			get {
				return this.column;
			}
			set {
				this.column = value;
			}
		}
		[Description("Row correction of plummet rotation center.")]
		public TS16 Row {
			get {
				return this.row;
			}
			set {
				this.row = value;
			}
		}

        #region DeviceRequest<> Members
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        #endregion
        #region IDeviceFunction Members
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 28; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetUserCorrectionOfPlummetRotationCenterVga"; }
        }


        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // The interface number is 27 while the function number is 28; the two are separate
            // numbers, not copies of each other.
            get { return 27; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }
        #endregion
        #endregion

        #region Methods

        public override void ToBinaryStream(System.IO.BinaryWriter writer){
		    try {
				// The wire layout is column first, then row, and it must match the order in
				// ParseBinaryStream.
				this.column.ToBinaryStream(writer);
				this.row.ToBinaryStream(writer);
			}
			catch (System.Exception){ throw; }
        }

		public override void ParseBinaryStream(System.IO.BinaryReader reader,int count) {
			try {
				// If the row read throws after the column read succeeded, column already holds the
				// new value while Parsed ends as ParsedFailed.
				Globals.UnPack<TS16>(reader,out this.column);
				Globals.UnPack<TS16>(reader,out this.row);
                this.Parsed = ParsedStatus.ParsedOk;
			}
			catch (System.Exception){
				this.Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
        }
        #endregion
    }

    /// <summary>
    /// Get SetUserCorrectionOfPlummetRotationCenterVga Response
    /// </summary>
    [Response()]
    [Description("Set user correction of plummet rotation center")]
    public class SetUserCorrectionOfPlummetRotationCenterVga_Response : DeviceResponse<SetUserCorrectionOfPlummetRotationCenterVga_Response>
    {
        public new const byte Id = 0x1C;

        #region Methods
        #endregion

        #region Constructors

        /// <summary>
        /// The response has no fields; its arrival is all it conveys.
        /// </summary>
        public SetUserCorrectionOfPlummetRotationCenterVga_Response() {
        }

        #endregion
        #region Properties

        #region DeviceRequest<> Members
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false;}
        }
        #endregion
        #region IDeviceFunction Members
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 28; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetUserCorrectionOfPlummetRotationCenterVga"; }
        }


        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 27; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }
        #endregion
        #endregion

        #region Methods

        public override void ToBinaryStream(System.IO.BinaryWriter writer){
		    // The try block is empty, so the response adds no bytes to the stream.
		    try {
			}
			catch (System.Exception){ throw; }
        }

		public override void ParseBinaryStream(System.IO.BinaryReader reader,int count) {
			try {
                // ParseBinaryStream consumes nothing from the reader and always marks the response
                // ParsedOk.
                this.Parsed = ParsedStatus.ParsedOk;
			}
			catch (System.Exception){
				this.Parsed = ParsedStatus.ParsedFailed;
				throw;
			}
        }
        #endregion
    }
}
