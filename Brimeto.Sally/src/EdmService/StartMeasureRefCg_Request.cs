/*
 * Starts a reference pulse center-of-gravity measurement as function 39 on interface 44, with
 * three arguments: an averaging time in milliseconds, an output mode and a measurement count. They
 * are written and read in the fixed order averaging time, output mode, count. The two numbers are
 * handled by their own wire types and the mode by the shared enum helpers. The paired response
 * carries nothing, so measurement data is not returned in that object.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmService
{
    [Description("Will start a measurement af reference pulse position from frist ADC sample in a cycle to center of gravity of reference pulse.\nData can be delivered in according to 3 modes: Averaged during the time give by argument (AverageTimeMs) or\nsent as an array of single shoots measurments or traced as as an array of single shoots measurments.\nFor single shoots measurments has the argument (AverageTimeMs) no effect. If Dafne FPGA has any average level enabled will\na single shoot measurment be averaged accordingly.\nThe argument (NumberOfMeasurements) will set how many measurements will be done, if argument is set to 0 (zero) will\nmeasurements go on until Measure process is stopped, Edm::StopDataOutput.")]
    [Request]
    public class StartMeasureRefCg_Request : DeviceRequest<StartMeasureRefCg_Request>
    {
        #region Constants, enums, static stuff
        public const byte Id = 39;
        #endregion

        #region Variables
        /// <summary>
        /// Milliseconds. For example, 1000 asks for averaging over one second when OutputMode is
        /// AveragedData. The type is signed, and nothing here rejects a negative value.
        /// </summary>
        private TS32 averageTimeMs;
        /// <summary>
        /// Defaults to AveragedData in the parameterless constructor.
        /// </summary>
        private RefCgOutputMode outputMode;
        /// <summary>
        /// Signed count where 0 keeps measuring until stopped; no check here blocks negative
        /// values.
        /// </summary>
        private TS32 numberOfMeasurements;
        #endregion

  
        #region Constructors
        public StartMeasureRefCg_Request()
        {
            averageTimeMs = new TS32();
            outputMode = RefCgOutputMode.AveragedData;
            numberOfMeasurements = new TS32();
        }

        /// <summary>
        /// Stores the three arguments unchanged. Choosing a single-shot mode does not clear
        /// averageTimeMs, which is still sent.
        /// </summary>
        public StartMeasureRefCg_Request(TS32 averageTimeMs, RefCgOutputMode outputMode, TS32 numberOfMeasurements)
        {
            this.averageTimeMs = averageTimeMs;
            this.outputMode = outputMode;
            this.numberOfMeasurements = numberOfMeasurements;
        }

        #endregion
        #region Properties

        [Description("See description for request.")]
        public TS32 AverageTimeMs { get { return averageTimeMs; } set { averageTimeMs = value; } }

        [Description("See description for request.")]
        public EdmService.RefCgOutputMode OutputMode { get { return outputMode; } set { outputMode = value; } }

        [Description("See description for request.")]
        public TS32 NumberOfMeasurements { get { return numberOfMeasurements; } set { numberOfMeasurements = value; } }

       [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 39; } }

        [Browsable(false)]
        public override string Func_Name { get { return "StartMeasureRefCg"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion

        #region Methods
        /// <summary>
        /// The enum sits between the two TS32 values, so the wire order is averaging time, output
        /// mode, count, and ParseBinaryStream must read them in the same sequence.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                averageTimeMs.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<EdmService.RefCgOutputMode>(outputMode, writer);
                numberOfMeasurements.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the fields in write order. If the mode or count read fails, the earlier fields
        /// keep what was read, and the status becomes Failed before the exception propagates.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TS32>(reader, out averageTimeMs);
                outputMode = (EdmService.RefCgOutputMode)CalrivoSerializeRoot.ReadEnum<EdmService.RefCgOutputMode>(reader);
                Globals.UnPack<TS32>(reader, out numberOfMeasurements);
                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
  
    }
}
