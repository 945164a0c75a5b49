/*
 * Sets a SaraAtnTemperatureCompMode value as function 37 on interface 44, carrying that single
 * enum. The value goes to the stream through the shared WriteEnum helper and comes back through
 * ReadEnum, so those helpers decide the enum's encoding, not this class.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmService
{
    [Request]
    [Description("To avoid conflict when production SW and internal calibration process are accessing\nSara FPGA at the same time this mode can change access behaviour.")]
    public class SaraAtnTemperatureCompModeSet_Request : DeviceRequest<SaraAtnTemperatureCompModeSet_Request>
    {
        #region Constants, enums, static stuff
        public const byte Id = 37;
        #endregion

        #region Variables
        /// <summary>
        /// The default constructor picks Sequential, so a request built without arguments and sent
        /// unchanged asks for that mode.
        /// </summary>
        private SaraAtnTemperatureCompMode mode;
        #endregion

  
        #region Constructors
        public SaraAtnTemperatureCompModeSet_Request()
        {
            mode = EdmService.SaraAtnTemperatureCompMode.Sequential;
        }

        public SaraAtnTemperatureCompModeSet_Request(SaraAtnTemperatureCompMode mode)
        {
            this.mode = mode;
        }

        #endregion
        #region Properties

        [Description("See type EdmService::SaraAtnTemperatureCompMode for closer desciption.")]
        public EdmService.SaraAtnTemperatureCompMode Mode { get { return mode; } set { mode = value; } }

       [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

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
        /// Goes through the shared enum writer instead of calling ToBinaryStream on the value,
        /// because the field is a plain enum rather than one of the wire types.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<EdmService.SaraAtnTemperatureCompMode>(mode, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the mode with the matching enum reader, so the bytes must be in the form
                // WriteEnum produces. Parsed is set only after a successful read.
                mode = (EdmService.SaraAtnTemperatureCompMode)CalrivoSerializeRoot.ReadEnum<EdmService.SaraAtnTemperatureCompMode>(reader);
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
