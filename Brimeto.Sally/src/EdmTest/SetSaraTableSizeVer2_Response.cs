/*
 * Carries the reply to function 72 on interface 21, whose request sets a DAC's table length; the
 * reply holds only a SaraFpgaStatusVer2 status. ToBinaryStream has status write itself.
 * ParseBinaryStream reads it back with UnPack, setting Parsed to Ok on success, or to Error before
 * rethrowing.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    ///  
    ///  @param dac [in] Select DAC
    ///  @param size [in] Set how memory shall be interpreted by Sara according to table size.
    ///  
    /// </summary>
    [ResponseAttribute()]
    public class SetSaraTableSizeVer2_Response : DeviceResponse<SetSaraTableSizeVer2_Response>  // INTERFACE_NUM = 21, REQUEST_ID = 72
    {
        public const byte Id = 72; // Actual Response
	    #region Fields
	    /// <summary>
	    /// The sole payload; the requested size is not echoed in the reply.
	    /// </summary>
	    private SaraFpgaStatusVer2 status;
	    #endregion Fields
	    #region Constructors
		public SetSaraTableSizeVer2_Response()
			: base()
		{		
			// Gives status a value so a reply built with no arguments can be written.
			status = new SaraFpgaStatusVer2();
		}

        public SetSaraTableSizeVer2_Response(SaraFpgaStatusVer2 status)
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
        public override String Func_Name { get { return "SetSaraTableSizeVer2"; } }
		
		/// <summary>
		/// Interface 21 and id 72 match SetSaraTableSizeVer2_Request.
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
				// Only status goes into the stream, so the reply's layout is exactly the status's
				// own layout.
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
				// out replaces the whole status value rather than filling in the existing one.
				Globals.UnPack(reader, out status);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
		        // Error is recorded first, and then the same exception propagates to the caller.
		        this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
	    #endregion Methods
    }
}
