/*
 * Holds the reply to the trig-level read command: three unsigned 32-bit values, a first level, a
 * second level and a change position. They are written to and read from a binary stream in that
 * fixed order. ToBinaryStream and ParseBinaryStream must keep the same field order, because the
 * stream has no tags and a swap would silently put one value in another field. Parsing records its
 * outcome in the base class Parsed status and sets Ok only after all three values are read.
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
    [DescriptionAttribute(@"This reqest need Dafne to be powered up, SRX board in a power state equal to or above FpgaRun.
Reads the now active trig levels in Dafen FPGA.")]
    [ResponseAttribute()]
    public class DafneTargetPulseTrigLevelsGet_Response
      : DeviceResponse<DafneTargetPulseTrigLevelsGet_Response>
    {
        public const byte Id = 30;
    	private Brimeto.Types.TU32 _firstLevel;
    	private Brimeto.Types.TU32 _secondLevel;
    	private Brimeto.Types.TU32 _changePosition;
    
        /// <summary>
        /// Starts each field with a fresh default TU32, so the object can be serialized before any
        /// value is assigned.
        /// </summary>
        public DafneTargetPulseTrigLevelsGet_Response()
        {
            _firstLevel = new TU32();
            _secondLevel = new TU32();
            _changePosition = new TU32();
        }
        
        /// <summary>
        /// Stores the three values as given, with no range or null check.
        /// </summary>
        public DafneTargetPulseTrigLevelsGet_Response(Brimeto.Types.TU32 firstLevel, Brimeto.Types.TU32 secondLevel, Brimeto.Types.TU32 changePosition)
        {
            this._firstLevel = firstLevel;
            this._secondLevel = secondLevel;
            this._changePosition = changePosition;
        }
        
        [DescriptionAttribute(null)]
        public Brimeto.Types.TU32 FirstLevel
        {
            get { return _firstLevel; }
            set { _firstLevel = value; }
        }
        
        [DescriptionAttribute(null)]
        public Brimeto.Types.TU32 SecondLevel
        {
            get { return _secondLevel; }
            set { _secondLevel = value; }
        }
        
        [DescriptionAttribute(null)]
        public Brimeto.Types.TU32 ChangePosition
        {
            get { return _changePosition; }
            set { _changePosition = value; }
        }
        
        [DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get { return 30; }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "DafneTargetPulseTrigLevelsGet"; }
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
                // The field order here is the wire order, and it mirrors the three UnPack calls in
                // ParseBinaryStream.
                _firstLevel.ToBinaryStream(writer);
                _secondLevel.ToBinaryStream(writer);
                _changePosition.ToBinaryStream(writer);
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
                // Each UnPack fills its field directly through out, so if a later read fails,
                // fields read earlier keep their new values.
                Globals.UnPack<Brimeto.Types.TU32>(reader, out _firstLevel);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out _secondLevel);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out _changePosition);
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Any read failure marks the message incomplete. The bare throw then rethrows with
                // the original stack, so the caller still sees the cause.
                base.Parsed = ParsedStatus.Error_Inclomplete;
                throw;
            }
        }
    }
    #endregion
}
