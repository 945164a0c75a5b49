/*
 * Reply to the reference pulse center-of-gravity start request. It uses the same function id 39
 * and interface id 44 and holds no fields. Encoding writes no bytes and decoding reads none, so
 * decoding only sets the Parsed status.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmService
{
    [Description("Will start a measurement af reference pulse position from frist ADC sample in a cycle to center of gravity of reference pulse.\nData can be delivered in according to 3 modes: Averaged during the time give by argument (AverageTimeMs) or\nsent as an array of single shoots measurments or traced as as an array of single shoots measurments.\nFor single shoots measurments has the argument (AverageTimeMs) no effect. If Dafne FPGA has any average level enabled will\na single shoot measurment be averaged accordingly.\nThe argument (NumberOfMeasurements) will set how many measurements will be done, if argument is set to 0 (zero) will\nmeasurements go on until Measure process is stopped, Edm::StopDataOutput.")]
    [Response]
    public class StartMeasureRefCg_Response : DeviceResponse<StartMeasureRefCg_Response>
    {
        #region Constants, enums, static stuff
        public const byte Id = 39;
        #endregion

        #region Variables
        #endregion

  
        #region Constructors
        public StartMeasureRefCg_Response()
        {
        }


        #endregion
        #region Properties


       /// <summary>
       /// Returns false for every instance, and the DefaultValue attribute records the same value.
       /// </summary>
       [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Same number as the Id constant here and the request's Func_Id; keep all three equal.
        /// </summary>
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
        /// No payload, so nothing is written to the writer.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Leaves the reader untouched and sets Parsed. Failed is set only if that assignment
        /// itself throws.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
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
