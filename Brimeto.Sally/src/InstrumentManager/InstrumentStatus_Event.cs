using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{

    /// <summary>
    /// A callback that is called when 
    /// - a process of the measurement, scanning or sensing is finished or
    /// - the instrument moved to (and a measurement is done in) another face
    /// </summary>
    [DeviceEventAttribute()]
    public class InstrumentStatus_Event : DeviceEventFromServer<InstrumentStatus_Event>
    {
        #region Constant class variables

        /// <summary>
        /// The ID of this event. Defined in ASCII, UART and GeoCom-Robotic.
        /// </summary>
        public const Byte Id = 6;

        #endregion

        #region Class variables

        /// <summary>
        /// Raw device units with no conversion: tenths of a degree Celsius, signed so values below
        /// zero fit. For example, 235 means 23.5 °C and -50 means -5.0 °C.
        /// </summary>
        private TS16 temperature;
        /// <summary>
        /// Tenths of hPa, unsigned. For example, 10132 means 1013.2 hPa, and the 16-bit range tops
        /// out at 65535, which is 6553.5 hPa.
        /// </summary>
        private TU16 airPressure;

        #endregion

        #region Constructors and destructor

        /// <summary>
        /// The default constructor.
        /// </summary>
        public InstrumentStatus_Event()
        {
            temperature = new TS16();
            airPressure = new TU16();
        }

        /// <summary>
        /// A constructor that initializes the class variables
        /// to the given values.
        /// </summary>
        /// <param name="temperature">A class variable to initialize.</param>
        /// <param name="airPressure">A class variable to initialize.</param>
        public InstrumentStatus_Event(
        TS16 temperature,
        TU16 airPressure)
        {
            this.temperature = temperature;
            this.airPressure = airPressure;
        }

        #endregion


        /// <summary>
        /// [0.1:°C] 
        /// </summary>
        [DescriptionAttribute("[0.1:°C] ")]
        public TS16 Temperature
        {
            get { return temperature; }
            set { temperature = value; }
        }

        /// <summary>
        /// [0.1:hPa]
        /// </summary>
        [DescriptionAttribute("[0.1:hPa]")]
        public TU16 AirPressure
        {
            get { return airPressure; }
            set { airPressure = value; }
        }

        #region Overrided DeviceFuncEvent members

        /// <inheritdoc />
        [BrowsableAttribute(false)]
        public override Byte Func_Id
        {
            // 6 identifies this event among the interface-14 events in the device protocols named
            // above.
            get { return Id; }
        }

        /// <inheritdoc />
        [DefaultValueAttribute(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        /// <inheritdoc />
        [BrowsableAttribute(false)]
        public override String Func_Name
        {
            // A fixed literal, so renaming the class does not change it.
            get { return "InstrumentStatus"; }
        }

        /// <inheritdoc />
        [BrowsableAttribute(false)]
        public override Byte Func_InterfaceId
        {
            get { return 14; }
        }
        #endregion

        #region Public and overrided methods

        /// <summary>
        /// Writes a ekinox binary block of this value into the specified writer.
        /// </summary>
        /// <param name="writer">The writer to write on.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Temperature goes out before pressure. ParseBinaryStream reads them in the same
                // order.
                temperature.ToBinaryStream(writer);
                airPressure.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses a ekinox binary block from the specified reader.
        /// </summary>
        /// <param name="reader">The reader to read from.</param>
        /// <param name="count">The size in bytes that is available for reading.</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // count is not consulted. The two unpack calls alone decide how much is read.
                Globals.UnPack(reader, out temperature);
                Globals.UnPack(reader, out airPressure);
                Parsed = ParsedStatus.Full;
            }
            catch (Exception)
            {
                // If pressure fails, temperature may already hold the new value. The status marks
                // the event as incomplete.
                Parsed = ParsedStatus.UnParsed;
                throw;
            }
        }

        #endregion
    }
}
