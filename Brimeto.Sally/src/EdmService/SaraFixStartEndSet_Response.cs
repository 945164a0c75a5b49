/*
 * Carries the reply to the Sara fix/start/end set command as a single SaraFpgaStatus value. That
 * status object is the whole payload. ToBinaryStream delegates to the status object's own
 * serializer, and ParseBinaryStream rebuilds it with UnPack and then records the outcome in
 * Parsed.
 */
namespace Brimeto.Sally.EdmService
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Brimeto.Sally;
    
    #region Request & responses
    [DescriptionAttribute(@"This request mainly is used to set the fixed value used when Sara is working in the test mode
EdmService::SaraFpgaDacMode_Fixed.
But at the same time is the reqest used to set the Start/Stop values for the other test patterns. Triangle/Square.")]
    [ResponseAttribute()]
    public class SaraFixStartEndSet_Response
      : DeviceResponse<SaraFixStartEndSet_Response>
    {
        public const byte Id = 24;
    	/// <summary>
    	/// The only payload field, so the reply returns the FPGA settings rather than a bare
    	/// acknowledgement.
    	/// </summary>
    	private SaraFpgaStatus _status;
    
        public SaraFixStartEndSet_Response()
        {
            // A fresh SaraFpgaStatus lets the response be serialized before a real status is
            // assigned.
            _status = new SaraFpgaStatus();
        }
        
        /// <summary>
        /// Stores the given status unchecked.
        /// </summary>
        public SaraFixStartEndSet_Response(SaraFpgaStatus status)
        {
            this._status = status;
        }
        
        [DescriptionAttribute(@"A complete sum up of the latest settings in Sara FPGA.")]
        public SaraFpgaStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
        
        [DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            // Function id 24 appears both here and in Id.
            get { return 24; }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "SaraFixStartEndSet"; }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 44; }
        }
        
        [BrowsableAttribute(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return (TU16)(ushort)0; }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The status type writes its own fields, and this class adds nothing before or
                // after them.
                _status.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try	
            {
                // Reads one SaraFpgaStatus, and nothing follows it in this payload.
                Globals.UnPack<SaraFpgaStatus>(reader, out _status);
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // A failed read marks the response incomplete and passes the exception on.
                base.Parsed = ParsedStatus.Error_Inclomplete;
                throw;
            }
        }
    }
    #endregion
}
