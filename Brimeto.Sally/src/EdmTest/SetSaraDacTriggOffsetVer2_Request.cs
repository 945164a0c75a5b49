using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Set trigg offset (used when arming stdrtup DAC)
    /// </summary>
    [RequestAttribute()]
    public class SetSaraDacTriggOffsetVer2_Request : DeviceRequest<SetSaraDacTriggOffsetVer2_Request>  // INTERFACE_NUM = 21, REQUEST_ID = 75
    {
        /// <summary>
        /// Id 75 on interface 21 is shared with SetSaraDacTriggOffsetVer2_Response. Change both
        /// together.
        /// </summary>
        public const byte Id = 75; // Actual Request


	    #region Fields
	    /// <summary>
	    /// Set Offset time from DAC trigg pulse to start of first value written to DAC.
	    /// Unit is (ns), but resolution are in 10ns. E.g. 155 will be rounded to 160ns
	    /// </summary>
	    private TU16 offset;
	    #endregion Fields
	    #region Constructors
		public SetSaraDacTriggOffsetVer2_Request()
			: base()
		{		
			// Unlike the other requests here, this one has no dac field. The offset is therefore
			// not tied to a chosen DAC within this message.
			offset = new TU16();
		}

        /// <summary>
        /// Per the field description, only multiples of 10 ns are kept exactly. For example, 1000
        /// stays 1000 ns; other values are rounded as the description shows.
        /// </summary>
        public SetSaraDacTriggOffsetVer2_Request(TU16 offset)
            : base()
        {
            this.offset = offset;
        }
        #endregion Constructors
        #region Properties
        [System.ComponentModel.Description("Set Offset time from DAC trigg pulse to start of first value written to DAC.\nUnit is (ns), but resolution are in 10ns. E.g. 155 will be rounded to 160ns")]
        public TU16 Offset
        {
            get
            {
                return offset;
            }
            set
            {
                offset = value;
            }
        }

        #endregion Properties NOT INCLUDING INTERFACE/FUNCTION PROPERTIES
        #region Interface/Function Properties
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
		
		[System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
		
		[System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "SetSaraDacTriggOffsetVer2"; } }
		
		[System.ComponentModel.Browsable(false)]
		public override Byte Func_InterfaceId { get { return 21; } }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #endregion Interface/Function Properties
        #region Methods
        /// <summary>
        /// Write to binary stream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				((DeviceValueType)offset).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse from binary stream
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
				// The single offset value is the whole request body, so no read order can go wrong
				// here.
				Globals.UnPack(reader, out offset);
                // Ok is set once offset has been read.
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
		        // Parsed becomes Error and the exception is rethrown to the caller.
		        this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
	    #endregion Methods
    }
}
