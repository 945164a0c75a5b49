/*
 * Represents the reply to the load-from-variable-area command and carries the resulting
 * SaraFpgaStatus. The status object serializes itself on write and is rebuilt with UnPack on read,
 * after which Parsed is set to Ok. A failure sets Parsed to incomplete and rethrows.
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
    [ResponseAttribute()]
    [DescriptionAttribute(@"Set all register in Sara according to settings in variable area.")]
    public class SetSaraToVaValues_Response
      : DeviceResponse<SetSaraToVaValues_Response>
    {
        public const byte Id = 27;
    	/// <summary>
    	/// The reply's only content, and the same status type that the other Sara replies here
    	/// return.
    	/// </summary>
    	private SaraFpgaStatus _status;
    
        public SetSaraToVaValues_Response()
        {
            // A default status keeps a freshly built response writable.
            _status = new SaraFpgaStatus();
        }
        
        /// <summary>
        /// Stores the status as given, without checks.
        /// </summary>
        public SetSaraToVaValues_Response(SaraFpgaStatus status)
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
            // Must stay equal to Id and to the request's Func_Id.
            get { return 27; }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "SetSaraToVaValues"; }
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
                // The whole payload is whatever the status type writes.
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
                // Reading stops after the status, and no further bytes are expected.
                Globals.UnPack<SaraFpgaStatus>(reader, out _status);
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Sets the status to incomplete, then rethrows with the original stack.
                base.Parsed = ParsedStatus.Error_Inclomplete;
                throw;
            }
        }
    }
    #endregion
}
