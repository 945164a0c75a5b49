/*
 * Carries one boolean argument that switches APD temperature compensation between holding values
 * and updating them, as function 41 on interface 44. ToBinaryStream writes the flag to the stream
 * and ParseBinaryStream reads it back from the same position. The paired response has no payload.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmService
{
    [Description("Make APD temperature compensation process stop sending new values and keep the latest written.")]
    [Request]
    public class RfeApdTemperatureCompHoldSwitch_Request : DeviceRequest<RfeApdTemperatureCompHoldSwitch_Request>
    {
        #region Constants, enums, static stuff
        public const byte Id = 41;
        #endregion

        #region Variables
        private TBool hold;
        #endregion

  
        #region Constructors
        public RfeApdTemperatureCompHoldSwitch_Request()
        {
            hold = new TBool();
        }

        /// <summary>
        /// Stores the given flag directly, with no validation.
        /// </summary>
        public RfeApdTemperatureCompHoldSwitch_Request(TBool hold)
        {
            this.hold = hold;
        }

        #endregion
        #region Properties

        [Description("True if compensation shall stop setting new values. False to make compensation set new values.")]
        public TBool Hold { get { return hold; } set { hold = value; } }

       [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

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
        /// The single flag is the whole payload, so the wire form is exactly one TBool, encoded
        /// however that type encodes itself.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                hold.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the flag back into the field. On success the object is marked Parsed; on any
        /// exception it is marked Failed and the exception propagates unchanged.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TBool>(reader, out hold);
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
