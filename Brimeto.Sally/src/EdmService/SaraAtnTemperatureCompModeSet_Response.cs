/*
 * Reply to the compensation mode set request, sharing function id 37 and interface id 44 with it
 * and carrying no payload. Writing emits no bytes, and parsing reads none and only records
 * success.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmService
{
    [Response]
    [Description("To avoid conflict when production SW and internal calibration process are accessing\nSara FPGA at the same time this mode can change access behaviour.")]
    public class SaraAtnTemperatureCompModeSet_Response : DeviceResponse<SaraAtnTemperatureCompModeSet_Response>
    {
        #region Constants, enums, static stuff
        public const byte Id = 37;
        #endregion

        #region Variables
        #endregion

  
        #region Constructors
        public SaraAtnTemperatureCompModeSet_Response()
        {
        }


        #endregion
        #region Properties


       /// <summary>
       /// Fixed at false for all instances.
       /// </summary>
       [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Same literal as the Id constant and the request's Func_Id, so changing one alone would
        /// break that equality.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 37; } }

        [Browsable(false)]
        public override string Func_Name { get { return "SaraAtnTemperatureCompModeSet"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion

        #region Methods
        /// <summary>
        /// The payload is empty, so the stream is left untouched.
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
        /// Sets Parsed without reading. The catch only runs if that assignment throws, and then it
        /// sets the status to Failed before rethrowing.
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
