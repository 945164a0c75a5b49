using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{

    /// <summary>
    /// A callback that delivers updated measurement data
    /// </summary>
    [DeviceEventAttribute()]
    public class MeasureUpdate_Event : DeviceEventFromServer<MeasureUpdate_Event>
    {
        #region Constant class variables

        /// <summary>
        /// The ID of this event. Defined in ASCII, UART and GeoCom-Robotic.
        /// </summary>
        public const Byte Id = 3;

        #endregion

        #region Class variables

        /// <summary>
        /// The payload layout is the same MeasureData block that MeasureComplete_Event carries.
        /// </summary>
        private MeasureData measureData;

        #endregion

        #region Constructors and destructor

        /// <summary>
        /// The default constructor.
        /// </summary>
        public MeasureUpdate_Event()
        {
            // Starts with an empty MeasureData, so a default event can be written.
            measureData = new MeasureData();
        }

        /// <summary>
        /// A constructor that initializes the class variables
        /// to the given values.
        /// </summary>
        /// <param name="measureData">A class variable to initialize.</param>
        public MeasureUpdate_Event(
            MeasureData measureData)
        {
            this.measureData = measureData;
        }

        #endregion

        /// <summary>
        /// With a null description, the property grid shows no help text for this property.
        /// </summary>
        [DescriptionAttribute(null)]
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
            // With the payload identical to MeasureComplete_Event, Func_Id and Func_Name are what
            // distinguish an update from a completion.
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
            // A fixed literal, so renaming the class does not change it.
            get { return "MeasureUpdate"; }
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
                // Rethrows unchanged. Bytes MeasureData wrote before failing stay in the writer.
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
