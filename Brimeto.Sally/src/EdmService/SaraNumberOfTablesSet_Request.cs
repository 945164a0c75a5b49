/*
 * Builds the request that sets how many tables the device runs through for one Sara DAC channel.
 * The payload is the DAC channel written as an enum, followed by a 16-bit unsigned table count.
 * ParseBinaryStream reads them back in the same order. Its reply, with the same function id 25,
 * returns a SaraFpgaStatus.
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
    [RequestAttribute()]
    public class SaraNumberOfTablesSet_Request
      : DeviceRequest<SaraNumberOfTablesSet_Request>
    {
        public const byte Id = 25;
    	/// <summary>
    	/// Selects the DAC channel. It is serialized through WriteEnum rather than a TU type, so
    	/// both directions must use the matching enum helpers.
    	/// </summary>
    	private SaraDacId _dac;
    	/// <summary>
    	/// Table count as a 16-bit unsigned value. Zero or any upper value is passed through
    	/// without a check.
    	/// </summary>
    	private Brimeto.Types.TU16 _tables;
    
        public SaraNumberOfTablesSet_Request()
        {
            // Gives the channel the default SaraDacId value and the count a fresh TU16.
            _dac = new SaraDacId();
            _tables = new TU16();
        }
        
        public SaraNumberOfTablesSet_Request(SaraDacId dac, Brimeto.Types.TU16 tables)
        {
            this._dac = dac;
            this._tables = tables;
        }
        
        [DescriptionAttribute(@"Which DAC channel the settings shall address.")]
        public SaraDacId Dac
        {
            get { return _dac; }
            set { _dac = value; }
        }
        
        [DescriptionAttribute(@"Set how memory shall be interpreted by Sara according to number of tables. This is the number of tables Sara will roll out before
starting over again with the first table.")]
        public Brimeto.Types.TU16 Tables
        {
            get { return _tables; }
            set { _tables = value; }
        }
        
        [DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            // Must match Id and the response's Func_Id.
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
                // The channel goes first, then the count, and the reader in ParseBinaryStream
                // expects exactly this layout.
                CalrivoSerializeRoot.WriteEnum<SaraDacId>(_dac, writer);
                _tables.ToBinaryStream(writer);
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
                // The result of ReadEnum is cast back to SaraDacId before the count is unpacked.
                _dac = (SaraDacId)CalrivoSerializeRoot.ReadEnum<SaraDacId>(reader);
                Globals.UnPack<Brimeto.Types.TU16>(reader, out _tables);
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // On failure, the channel may already hold the newly read value.
                base.Parsed = ParsedStatus.Error_Inclomplete;
                throw;
            }
        }
    }
    #endregion
}
