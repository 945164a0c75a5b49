/*
 * Represents the acknowledgement of the trig-level set command, which carries no data.
 * Serialization writes nothing, and parsing reads nothing before reporting success. It shares
 * function id 29, the function name and the interface id with the set request, and those literals
 * must stay in step with that class.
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
    [ResponseAttribute()]
    public class DafneTargetPulseTrigLevelsSet_Response
      : DeviceResponse<DafneTargetPulseTrigLevelsSet_Response>
    {
        /// <summary>
        /// Kept equal to the literal returned by Func_Id below.
        /// </summary>
        public const byte Id = 29;
    
        public DafneTargetPulseTrigLevelsSet_Response()
        {
        }
        
        [DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            // Always false for this message. DefaultValue(false) lets a property grid show it as
            // unchanged from the default.
            get { return false; }
        }
        
        [BrowsableAttribute(false)]
        public override byte Func_Id
        {
            // Returns 29 as a separate literal, so changing Id alone leaves this getter unchanged.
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
            // Interface id 44 is the same in every message class in these files.
            get { return 44; }
        }
        
        [BrowsableAttribute(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return (TU16)(ushort)0; }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // Nothing to write, because the acknowledgement has no fields.
            try
            {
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
                // The reader is left untouched, and success is recorded at once because there is
                // nothing to parse.
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Keeps the same failure handling as the messages that have a payload: mark
                // incomplete, then rethrow.
                base.Parsed = ParsedStatus.Error_Inclomplete;
                throw;
            }
        }
    }
    #endregion
}
