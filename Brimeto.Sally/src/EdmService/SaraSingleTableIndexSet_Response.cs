/*
 * Holds the reply to the single-table index command as one SaraFpgaStatus. ToBinaryStream hands
 * the writing to the status object, and ParseBinaryStream fills it with UnPack and then marks the
 * message parsed. Its function id, name and interface id repeat the request's.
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
    [DescriptionAttribute(@"Chose which of the loaded table shall be run during \""single\"" mode.")]
    [ResponseAttribute()]
    public class SaraSingleTableIndexSet_Response
      : DeviceResponse<SaraSingleTableIndexSet_Response>
    {
        public const byte Id = 26;
    	/// <summary>
    	/// The only field, so the reply returns the FPGA settings status instead of a plain
    	/// acknowledgement.
    	/// </summary>
    	private SaraFpgaStatus _status;
    
        public SaraSingleTableIndexSet_Response()
        {
            // A fresh default status, so a response built without arguments can still be
            // serialized.
            _status = new SaraFpgaStatus();
        }
        
        public SaraSingleTableIndexSet_Response(SaraFpgaStatus status)
        {
            this._status = status;
        }
        
        [DescriptionAttribute(@"A complete sum up of the latest settings in Sara FPGA.")]
        public SaraFpgaStatus Status
        {
            get { return _status; }
            // The setter replaces the status object outright, and that object is what
            // ToBinaryStream writes.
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
            // Same literal as Id, so both need editing together.
            get { return 26; }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "SaraSingleTableIndexSet"; }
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
                // Delegates the whole payload to the status type.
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
                // Ok is set only after this read returns.
                Globals.UnPack<SaraFpgaStatus>(reader, out _status);
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Incomplete is recorded, then the original exception is rethrown.
                base.Parsed = ParsedStatus.Error_Inclomplete;
                throw;
            }
        }
    }
    #endregion
}
