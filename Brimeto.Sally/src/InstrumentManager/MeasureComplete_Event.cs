using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{

    /// <summary>
    /// A callback that is called when the measurement is finished
    /// </summary>
    [DeviceEventAttribute()]
    public class MeasureComplete_Event : DeviceEventFromServer<MeasureComplete_Event>
    {
        #region Constant class variables

        /// <summary>
        /// The ID of this event. Defined in ASCII, UART and GeoCom-Robotic.
        /// </summary>
        public const Byte Id = 2;

        #endregion

        #region Class variables

        /// <summary>
        /// The whole payload is one MeasureData block. This event adds no fields of its own.
        /// </summary>
        private MeasureData measureData;

        #endregion

        #region Constructors and destructor

        /// <summary>
        /// The default constructor.
        /// </summary>
        public MeasureComplete_Event()
        {
            // Starts with an empty MeasureData, so a default-constructed event can be written.
            measureData = new MeasureData();
        }

        /// <summary>
        /// A constructor that initializes the class variables
        /// to the given values.
        /// </summary>
        /// <param name="measureData">A class variable to initialize.</param>
        public MeasureComplete_Event(
            MeasureData measureData)
        {
            this.measureData = measureData;
        }

        #endregion

        /// <summary>
        /// Contains measured data, standard deviations and status of the measurement
        /// </summary>
        [DescriptionAttribute("Contains measured data, standard deviations and status of the measurement")]
        public MeasureData MeasureData
        {
            get { return measureData; }
            set { measureData = value; }
        }

        #region Overrided DeviceFuncEvent members

        /// <inheritdoc />
        [BrowsableAttribute(false)]
        public override Byte Func_Id
        {
            // MeasureUpdate_Event carries the same MeasureData layout. Func_Id and Func_Name are
            // the members that set the two events apart.
            get { return Id; }
        }

        /// <inheritdoc />
        [DefaultValueAttribute(false)]
        public override Boolean IsInternal
        {
            // Matches DefaultValueAttribute(false), so a property grid shows the value as
            // unchanged.
            get { return false; }
        }

        /// <inheritdoc />
        [BrowsableAttribute(false)]
        public override String Func_Name
        {
            // A fixed literal, not derived from the class name, so renaming the class leaves it as
            // is.
            get { return "MeasureComplete"; }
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
                // Rethrows unchanged. Any bytes MeasureData wrote before failing stay in the
                // writer.
                measureData.ToBinaryStream(writer);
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
                // count is not consulted. MeasureData's own unpacking decides how much is read.
                Globals.UnPack(reader, out measureData);
                Parsed = ParsedStatus.Full;
            }
            catch (Exception)
            {
                // Marks the event as unread before passing the failure on.
                Parsed = ParsedStatus.UnParsed;
                throw;
            }
        }

        #endregion
    }
}
