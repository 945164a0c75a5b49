/*
 * Defines the WriteMotorAdcSettings request and reply. The request holds thirteen settings: an
 * enable flag, sample rate and size, a delay, four channel flags and five mode enums. The reply
 * holds one TU32 value, codeToFpga. TU-typed fields are written with their own ToBinaryStream and
 * read with Globals.UnPack, while enum fields go through CalrivoSerializeRoot.WriteEnum and
 * ReadEnum. Both kinds are mixed in one fixed order that both methods share. Both classes report
 * Id 0x02, the name WriteMotorAdcSettings and interface id 15, and parsing records its outcome in
 * the inherited Parsed status.
 */
using System.ComponentModel;
using Brimeto.Sally;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsTest
{
    /// <summary>
    /// Function to write motor adc settings..
    /// </summary>
    [Request]
    public class WriteMotorAdcSettings_Request : DeviceRequest<WriteMotorAdcSettings_Request>
    {
        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 0x02;
        #region Attributes

        /// <summary>
        /// The thirteen settings, listed in wire order: enable, sample rate, sample size and delay,
        /// then four channel flags, then five mode enums.
        /// </summary>
        private TBool enable;
        /// <summary>
        /// Settings typed as Mad enums are not TU types, so they are serialized through the generic
        /// WriteEnum and ReadEnum helpers rather than through ToBinaryStream and UnPack.
        /// </summary>
        private MadSampleRate sampleRate;
        private MadSampleSize sampleSize;
        private TU8 sampleDelay;
        private TBool horVoltage;
        private TBool vertVoltage;
        private TBool horCurrent;
        private TBool vertCurrent;
        private MadRunMode runMode;
        private MadSource source;
        private MadScale autoScale;
        private MadBurstMode burstMode;
        private MadSwap swapCurrent;
        #endregion // Attributes
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public WriteMotorAdcSettings_Request()
        {
            // The flags and the delay start as default-constructed TU values, while each enum gets
            // a named default: SampleRate64, SampleSize1, CcdSynced, Debug, NoScale, BurstDisable
            // and NoSwap.
            enable = new TBool();
            sampleRate = MadSampleRate.SampleRate64;
            sampleSize = MadSampleSize.SampleSize1;
            sampleDelay = new TU8();
            horVoltage = new TBool();
            vertVoltage = new TBool();
            horCurrent = new TBool();
            vertCurrent = new TBool();
            runMode = MadRunMode.CcdSynced;
            source = MadSource.Debug;
            autoScale = MadScale.NoScale;
            burstMode = MadBurstMode.BurstDisable;
            swapCurrent = MadSwap.NoSwap;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public WriteMotorAdcSettings_Request(TBool enable, MadSampleRate sampleRate, MadSampleSize sampleSize, TU8 sampleDelay, TBool horVoltage, TBool vertVoltage, TBool horCurrent, TBool vertCurrent, MadRunMode runMode, MadSource source, MadScale autoScale, MadBurstMode burstMode, MadSwap swapCurrent)
        {

            // Stores each argument as given; the parameter list follows the same order as the wire
            // layout.
            this.enable = enable;
            this.sampleRate = sampleRate;
            this.sampleSize = sampleSize;
            this.sampleDelay = sampleDelay;
            this.horVoltage = horVoltage;
            this.vertVoltage = vertVoltage;
            this.horCurrent = horCurrent;
            this.vertCurrent = vertCurrent;
            this.runMode = runMode;
            this.source = source;
            this.autoScale = autoScale;
            this.burstMode = burstMode;
            this.swapCurrent = swapCurrent;
        }

        #endregion // Constructors
        #region Request Specific Properties

        [Description("Enable = true, disable = false")]
        public TBool Enable
        {
            get { return this.enable; }
            set { this.enable = value; }
        }

        /// <summary>
        /// Any MadSampleRate value can be assigned, and the chosen member is written as-is by
        /// WriteEnum.
        /// </summary>
        [Description("Samle rate for motor ADC.")]
        public MadSampleRate SampleRate
        {
            get { return this.sampleRate; }
            set { this.sampleRate = value; }
        }

        [Description("Sample size for motor ADC.")]
        public MadSampleSize SampleSize
        {
            get { return this.sampleSize; }
            set { this.sampleSize = value; }
        }

        /// <summary>
        /// A TU8, so it travels through TU8's own ToBinaryStream and UnPack, unlike the enum
        /// settings around it.
        /// </summary>
        [Description("Delay for motor ADC.")]
        public TU8 SampleDelay
        {
            get { return this.sampleDelay; }
            set { this.sampleDelay = value; }
        }

        /// <summary>
        /// The four channel flags map to channels 1 to 4 as horizontal voltage, vertical voltage,
        /// horizontal current and vertical current. They keep that order both here and on the wire.
        /// </summary>
        [Description("Channel 1")]
        public TBool HorVoltage
        {
            get { return this.horVoltage; }
            set { this.horVoltage = value; }
        }

        [Description("Channel 2")]
        public TBool VertVoltage
        {
            get { return this.vertVoltage; }
            set { this.vertVoltage = value; }
        }

        [Description("Channel 3")]
        public TBool HorCurrent
        {
            get { return this.horCurrent; }
            set { this.horCurrent = value; }
        }

        [Description("Channel 4")]
        public TBool VertCurrent
        {
            get { return this.vertCurrent; }
            set { this.vertCurrent = value; }
        }

        /// <summary>
        /// Defaults to CcdSynced in the parameterless constructor.
        /// </summary>
        [Description("Chose if we will have the motor ADC synced to the CCD.")]
        public MadRunMode RunMode
        {
            get { return this.runMode; }
            set { this.runMode = value; }
        }

        /// <summary>
        /// Defaults to Debug in the parameterless constructor.
        /// </summary>
        [Description("Source for incoming data.")]
        public MadSource Source
        {
            get { return this.source; }
            set { this.source = value; }
        }

        [Description("Enable/disble scaling.")]
        public MadScale AutoScale
        {
            get { return this.autoScale; }
            set { this.autoScale = value; }
        }

        [Description("Enable/Disable burst mode for MAC.")]
        public MadBurstMode BurstMode
        {
            get { return this.burstMode; }
            set { this.burstMode = value; }
        }

        /// <summary>
        /// The last setting written and read, so adding a new setting after it changes only the
        /// tail of the payload.
        /// </summary>
        [Description("Swap R/S phase current on/off")]
        public MadSwap SwapCurrent
        {
            get { return this.swapCurrent; }
            set { this.swapCurrent = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            // Always false, matching the DefaultValue attribute.
            get { return false; }
        }

        /// <summary>
        /// Command Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // Returns 0x02, which the matching WriteMotorAdcSettings_Response also reports.
            get { return Id; }
        }

        /// <summary>
        /// Command Name
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "WriteMotorAdcSettings"; }
        }

        /// <summary>
        /// Interface id
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 15; }
        }

        /// <summary>
        /// Default time out
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Returns zero, converted to TU16, as the default timeout.
            get { return 0x0000; }
        }

        #endregion // Request Specific Properties
        #region Methods

        /// <summary>
        /// Uses two encodings in one sequence. Each TU field writes itself, and each enum goes
        /// through WriteEnum with its own enum type as the generic argument, so that ReadEnum with
        /// the same type can read it back.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            enable.ToBinaryStream(writer);
                  // Rate and size follow the enable flag directly, ahead of the TU8 delay.
                  CalrivoSerializeRoot.WriteEnum<MadSampleRate>(sampleRate, writer);
                  CalrivoSerializeRoot.WriteEnum<MadSampleSize>(sampleSize, writer);
            sampleDelay.ToBinaryStream(writer);
            horVoltage.ToBinaryStream(writer);
            vertVoltage.ToBinaryStream(writer);
            horCurrent.ToBinaryStream(writer);
            vertCurrent.ToBinaryStream(writer);
                  // The five mode enums close the payload, in the order run mode, source, scale,
                  // burst and swap.
                  CalrivoSerializeRoot.WriteEnum<MadRunMode>(runMode, writer);
                  CalrivoSerializeRoot.WriteEnum<MadSource>(source, writer);
                  CalrivoSerializeRoot.WriteEnum<MadScale>(autoScale, writer);
                  CalrivoSerializeRoot.WriteEnum<MadBurstMode>(burstMode, writer);
                  CalrivoSerializeRoot.WriteEnum<MadSwap>(swapCurrent, writer);
            }
            catch (System.Exception)
            {
                // Rethrows unchanged, so any settings written before the failure remain in the
                // stream.
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
            // Reads the thirteen values back in the order ToBinaryStream wrote them; moving a
            // single line would shift every later value into the wrong field.
            Brimeto.Types.Globals.UnPack(reader, out enable);
                  // ReadEnum's result is cast to the field's enum type and assigned directly,
                  // unlike the TU fields, which UnPack fills through an out argument.
                  this.sampleRate = (MadSampleRate)CalrivoSerializeRoot.ReadEnum<MadSampleRate>(reader);
                  this.sampleSize = (MadSampleSize)CalrivoSerializeRoot.ReadEnum<MadSampleSize>(reader);
            Brimeto.Types.Globals.UnPack(reader, out sampleDelay);
            Brimeto.Types.Globals.UnPack(reader, out horVoltage);
            Brimeto.Types.Globals.UnPack(reader, out vertVoltage);
            Brimeto.Types.Globals.UnPack(reader, out horCurrent);
            Brimeto.Types.Globals.UnPack(reader, out vertCurrent);
                  // Reads the five mode enums in the same order they were written, ending with
                  // swapCurrent.
                  this.runMode = (MadRunMode)CalrivoSerializeRoot.ReadEnum<MadRunMode>(reader);
                  this.source = (MadSource)CalrivoSerializeRoot.ReadEnum<MadSource>(reader);
                  this.autoScale = (MadScale)CalrivoSerializeRoot.ReadEnum<MadScale>(reader);
                  this.burstMode = (MadBurstMode)CalrivoSerializeRoot.ReadEnum<MadBurstMode>(reader);
                  this.swapCurrent = (MadSwap)CalrivoSerializeRoot.ReadEnum<MadSwap>(reader);
                // Set only after the last enum is read, so Succeeded means all thirteen settings
                // were restored.
                Parsed = ParsedStatus.Succeeded;
            }
            catch (System.Exception)
            {
                // Marks the request as failed before rethrowing. Settings before the failing read
                // already hold new values, and those after it keep their previous ones.
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }

        #endregion // Methods

    } // END WriteMotorAdcSettings_Request Class

/////////////////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Function to write motor adc settings..
    /// </summary>
    [Response]
    public class WriteMotorAdcSettings_Response : DeviceResponse<WriteMotorAdcSettings_Response>
    {
        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 0x02;
        #region Attributes

        /// <summary>
        /// The reply's only payload value; this class just stores and serializes it.
        /// </summary>
        private TU32 codeToFpga;
        #endregion // Attributes
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public WriteMotorAdcSettings_Response()
        {
            // Default-constructs the value so an empty reply can be written before any parse.
            codeToFpga = new TU32();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public WriteMotorAdcSettings_Response(TU32 codeToFpga)
        {

            // Stores the value exactly as passed.
            this.codeToFpga = codeToFpga;
        }

        #endregion // Constructors

        #region Response Specific Properties

        [Description(null)]
        public TU32 CodeToFpga
        {
            // Reads and writes the field directly, with no conversion.
            get { return this.codeToFpga; }
            set { this.codeToFpga = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Command Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // Returns 0x02, the same Id the request uses.
            get { return Id; }
        }

        /// <summary>
        /// Command Name
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "WriteMotorAdcSettings"; }
        }

        /// <summary>
        /// Interface id
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 15; }
        }

        /// <summary>
        /// Default time out
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Returns zero, converted to TU16, as the default timeout.
            get { return 0x0000; }
        }

        #endregion // Response Specific Properties
        #region Methods

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            // The whole reply payload is this one TU32, so the layout is just TU32's own encoding.
            codeToFpga.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
            // Reads the single value and then marks the reply Succeeded.
            Brimeto.Types.Globals.UnPack(reader, out codeToFpga);
                Parsed = ParsedStatus.Succeeded;
            }
            catch (System.Exception)
            {
                // Records Exception before rethrowing whatever UnPack raised.
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }

        #endregion // Methods

    } // END WriteMotorAdcSettings_Response Class

} // END Namespace Brimeto.Sally.PcsTest
