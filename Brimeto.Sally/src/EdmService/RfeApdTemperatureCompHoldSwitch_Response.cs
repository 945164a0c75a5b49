/*
 * Reply to the APD temperature compensation hold switch request. It shares the request's function
 * id 41 and interface id 44 but carries no payload. Serialization writes nothing, and parsing
 * reads nothing before setting the Parsed status.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmService
{
    [Description("Make APD temperature compensation process stop sending new values and keep the latest written.")]
    [Response]
    public class RfeApdTemperatureCompHoldSwitch_Response : DeviceResponse<RfeApdTemperatureCompHoldSwitch_Response>
    {
        #region Constants, enums, static stuff
        public const byte Id = 41;
        #endregion

        #region Variables
        #endregion

  
        #region Constructors
        public RfeApdTemperatureCompHoldSwitch_Response()
        {
        }


        #endregion
        #region Properties


       /// <summary>
       /// Fixed to false for every instance, and the attribute repeats that value.
       /// </summary>
       [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Kept equal to the Id constant above and to the request class's Func_Id.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 41; } }

        [Browsable(false)]
        public override string Func_Name { get { return "RfeApdTemperatureCompHoldSwitch"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion

        #region Methods
        /// <summary>
        /// No fields exist, so the output stream is left unchanged.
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
        /// Sets Parsed without reading, so the reply is accepted whatever bytes follow it in the
        /// stream.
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
