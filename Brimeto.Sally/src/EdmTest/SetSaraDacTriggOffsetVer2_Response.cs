/*
 * Carries the reply to function 75 on interface 21, whose request sets a trigger offset; the reply
 * itself holds only a SaraFpgaStatusVer2. ToBinaryStream lets status write itself.
 * ParseBinaryStream reads it back with UnPack, setting Parsed to Ok, or to Error before the
 * exception is rethrown.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    ///  
    ///  @param offset [in] Set Offset time from DAC trigg pulse to start of first value written to DAC.
    ///     Unit is (ns), but resolution are in 10ns. E.g. 155 will be rounded to 160ns
    ///  
    /// </summary>
    [ResponseAttribute()]
    public class SetSaraDacTriggOffsetVer2_Response : DeviceResponse<SetSaraDacTriggOffsetVer2_Response>  // INTERFACE_NUM = 21, REQUEST_ID = 75
    {
        public const byte Id = 75; // Actual Response
	    #region Fields
	    /// <summary>
	    /// The sole payload; the offset sent in the request is not echoed back here.
	    /// </summary>
	    private SaraFpgaStatusVer2 status;
	    #endregion Fields
	    #region Constructors
		public SetSaraDacTriggOffsetVer2_Response()
			: base()
		{		
			// A starting value so a freshly built response can be serialized.
			status = new SaraFpgaStatusVer2();
		}

        public SetSaraDacTriggOffsetVer2_Response(SaraFpgaStatusVer2 status)
            : base()
        {
            this.status = status;
        }
        #endregion Constructors
        #region Properties
        [System.ComponentModel.Description(null)]
        public SaraFpgaStatusVer2 Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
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
		
		/// <summary>
		/// Interface 21 with id 75 is the same pair that SetSaraDacTriggOffsetVer2_Request reports.
		/// </summary>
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
				// No DeviceValueType cast is used; status serializes through its own method, and
				// nothing else is written.
				status.ToBinaryStream(writer);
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
				// Replaces status through out. Because this is the only field, a failed read
				// cannot leave other fields half updated.
				Globals.UnPack(reader, out status);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
		        // Recorded before rethrowing, so code that catches the exception can still inspect
		        // Parsed.
		        this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
	    #endregion Methods
    }
}
