/*
 * Carries the command that sets the two target-pulse trig levels and the position where the device
 * switches between them. The three unsigned 32-bit values are serialized in the order first level,
 * second level, change position. ParseBinaryStream reads them back in the same order, so the two
 * methods must change together. The request shares its function id and name with a response class
 * that has no payload, and parsing updates the base class Parsed status.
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
Dafne use a certain trig level when detection of a target pulse is done. Minimum 3 samples in a row must be above
the trig level for Dafne to flag position as a pulse. Actually Dafne switch between two levels. A start level (first) that are switch
to a second level (second) at a given position (ChangePosition). This feature makes it possible to use a higher trig level to closer
targets, where the crosstalk are influencing the recived signal and then switch to a lower trig level to find weaker targets.
The two level can also be used to mask away targets at closer range by setting the fist trig level at maximum (1023).
The change position are in the unit samples and are counted from the reference pulse. After a change position above 120
samples the resolution are increased to 20 samples (a chunk) since Dafne can't handle a better resolution above that number.
Please not that the detection of pulses are done in Dafne with the FIR filtered data, not the raw samples.")]
    [RequestAttribute()]
    public class DafneTargetPulseTrigLevelsSet_Request
      : DeviceRequest<DafneTargetPulseTrigLevelsSet_Request>
    {
        public const byte Id = 29;
    	/// <summary>
    	/// All three fields are sent as they are. This class does no range check, so the 1023 level
    	/// maximum and the coarser change-position resolution named in the description are not
    	/// enforced here.
    	/// </summary>
    	private Brimeto.Types.TU32 _firstLevel;
    	private Brimeto.Types.TU32 _secondLevel;
    	private Brimeto.Types.TU32 _changePosition;
    
        /// <summary>
        /// Fresh default TU32 values let the request be serialized even when the caller sets none
        /// of the properties.
        /// </summary>
        public DafneTargetPulseTrigLevelsSet_Request()
        {
            _firstLevel = new TU32();
            _secondLevel = new TU32();
            _changePosition = new TU32();
        }
        
        /// <summary>
        /// Takes the values in wire order and stores the arguments unchecked.
        /// </summary>
        public DafneTargetPulseTrigLevelsSet_Request(Brimeto.Types.TU32 firstLevel, Brimeto.Types.TU32 secondLevel, Brimeto.Types.TU32 changePosition)
        {
            this._firstLevel = firstLevel;
            this._secondLevel = secondLevel;
            this._changePosition = changePosition;
        }
        
        [DescriptionAttribute(@"This level is used from position after BlockWidth is active (reference position + BlockWidth) and to the position given by
ChangePosition + reference pulse position.")]
        public Brimeto.Types.TU32 FirstLevel
        {
            get { return _firstLevel; }
            set { _firstLevel = value; }
        }
        
        [DescriptionAttribute(@"This level is used after the position is given by ChangePosition + reference pulse position.")]
        public Brimeto.Types.TU32 SecondLevel
        {
            get { return _secondLevel; }
            set { _secondLevel = value; }
        }
        
        [DescriptionAttribute(@"This position, counting from reference pulse position, are where Dafne change from using the FirstLevel to the SecondLevel.
Please note that the resolution for ChangePosition goes from sample to chunk (20 sample) after a value above 120
on this argument.")]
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
            // Must equal Id and the Func_Id of the matching response, which repeats the literal
            // 29.
            get { return 29; }
        }
        
        [BrowsableAttribute(false)]
        public override string Func_Name
        {
            get { return "DafneTargetPulseTrigLevelsSet"; }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get { return 44; }
        }
        
        [BrowsableAttribute(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            // The timeout is a fixed value, the same in every message class in these files, and is
            // not set per request.
            get { return (TU16)(ushort)0; }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Write order is the wire layout: first level, second level, change position.
                // Swapping two lines here without the same swap in ParseBinaryStream would
                // exchange the values on the receiving side.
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
                // Reads in the same order that ToBinaryStream writes. Each value goes straight
                // into its field, so a failure part way through leaves the earlier fields updated.
                Globals.UnPack<Brimeto.Types.TU32>(reader, out _firstLevel);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out _secondLevel);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out _changePosition);
                // Set only after all three reads succeed.
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Marks the message incomplete and rethrows the original exception unchanged.
                base.Parsed = ParsedStatus.Error_Inclomplete;
                throw;
            }
        }
    }
    #endregion
}
