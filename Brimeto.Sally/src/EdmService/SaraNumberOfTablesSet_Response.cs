/*
 * Models the reply to the table-count set command. It carries one SaraFpgaStatus, written by the
 * status type's own serializer and read back with UnPack. Parsing sets Parsed to Ok after the
 * status is read, or to incomplete before rethrowing any failure.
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
    [DescriptionAttribute(@"Set how memory shall be interpreted by Sara according to number of tables. This is the number of tables Sara will roll out before")]
    [ResponseAttribute()]
    public class SaraNumberOfTablesSet_Response
      : DeviceResponse<SaraNumberOfTablesSet_Response>
    {
        public const byte Id = 25;
    	/// <summary>
    	/// The sole payload field, and the same status type that the other Sara set replies in
    	/// these files return.
    	/// </summary>
    	private SaraFpgaStatus _status;
    
        public SaraNumberOfTablesSet_Response()
        {
            // A default status, so an unfilled response can still be written.
            _status = new SaraFpgaStatus();
        }
        
        public SaraNumberOfTablesSet_Response(SaraFpgaStatus status)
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
            // Repeats Id and the request's Func_Id of 25.
            get { return 25; }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "SaraNumberOfTablesSet"; }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            // The shared interface id of 44, as in the request.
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
                // The entire payload is the status block.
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
                // No other bytes follow the status in this message.
                Globals.UnPack<SaraFpgaStatus>(reader, out _status);
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Incomplete is recorded before the exception continues to the caller.
                base.Parsed = ParsedStatus.Error_Inclomplete;
                throw;
            }
        }
    }
    #endregion
}
