/*
 * Forms the request that picks which loaded table runs in single mode for one Sara DAC channel.
 * Its payload is the channel, written with the enum helper, followed by a zero-based 16-bit table
 * index. The reply for function id 26 returns a SaraFpgaStatus. Serialize and parse handle the two
 * fields in one fixed order.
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
    [RequestAttribute()]
    public class SaraSingleTableIndexSet_Request
      : DeviceRequest<SaraSingleTableIndexSet_Request>
    {
        public const byte Id = 26;
    	private SaraDacId _dac;
    	/// <summary>
    	/// The index is zero-based, so to select the third table, set 2. No check against the table
    	/// count is made here.
    	/// </summary>
    	private Brimeto.Types.TU16 _index;
    
        public SaraSingleTableIndexSet_Request()
        {
            // A default channel value and a fresh TU16, so the request can be written without
            // setting either property.
            _dac = new SaraDacId();
            _index = new TU16();
        }
        
        /// <summary>
        /// Stores the channel and index unchecked, in wire order.
        /// </summary>
        public SaraSingleTableIndexSet_Request(SaraDacId dac, Brimeto.Types.TU16 index)
        {
            this._dac = dac;
            this._index = index;
        }
        
        [DescriptionAttribute(@"Which DAC channel the settings shall address.")]
        public SaraDacId Dac
        {
            get { return _dac; }
            set { _dac = value; }
        }
        
        [DescriptionAttribute(@"Chose which of the loaded table shall be run during \""single\"" mode.
Obs, this is a index. Index 0 gives the first table.")]
        public Brimeto.Types.TU16 Index
        {
            get { return _index; }
            set { _index = value; }
        }
        
        [DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            // Kept equal to Id and to the response's Func_Id.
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
                // The channel is written before the index, and reversing these needs the same
                // change in ParseBinaryStream.
                CalrivoSerializeRoot.WriteEnum<SaraDacId>(_dac, writer);
                _index.ToBinaryStream(writer);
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
                // The cast restores the enum type from the result of ReadEnum before the index is
                // unpacked.
                _dac = (SaraDacId)CalrivoSerializeRoot.ReadEnum<SaraDacId>(reader);
                Globals.UnPack<Brimeto.Types.TU16>(reader, out _index);
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // If unpacking the index fails, the channel has already been replaced by the value
                // just read.
                base.Parsed = ParsedStatus.Error_Inclomplete;
                throw;
            }
        }
    }
    #endregion
}
