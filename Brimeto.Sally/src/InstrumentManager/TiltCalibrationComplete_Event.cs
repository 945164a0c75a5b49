using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{

    /// <summary>
    /// Carries the tilt offset calculated by a finished tilt calibration. The single TiltOffset
    /// block is the entire payload.
    /// </summary>
    [DeviceEventAttribute()]
    public class TiltCalibrationComplete_Event : DeviceEventFromServer<TiltCalibrationComplete_Event>
    {
        #region Constant class variables

        /// <summary>
        /// The ID of this event. Defined in ASCII, UART and GeoCom-Robotic.
        /// </summary>
        public const Byte Id = 11;

        #endregion

        #region Class variables

        /// <summary>
        /// The payload is one TiltOffset block. This event adds no fields of its own.
        /// </summary>
        private TiltOffset offset;

        #endregion

        #region Constructors and destructor

        /// <summary>
        /// The default constructor.
        /// </summary>
        public TiltCalibrationComplete_Event()
        {
            // Starts with an empty TiltOffset, so a default event can be written without a null.
            offset = new TiltOffset();
        }

        /// <summary>
        /// A constructor that initializes the class variables
        /// to the given values.
        /// </summary>
        /// <param name="offset">A class variable to initialize.</param>
        public TiltCalibrationComplete_Event(
            TiltOffset offset)
        {
            this.offset = offset;
        }

        #endregion

        /// <summary>
        /// The calculated offset
        /// </summary>
        [DescriptionAttribute("The calculated offset")]
        public TiltOffset Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        #region Overrided DeviceFuncEvent members

        /// <inheritdoc />
        [BrowsableAttribute(false)]
        public override Byte Func_Id
        {
            // 11 identifies this event among the interface-14 events in the device protocols named
            // above.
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
            get { return "TiltCalibrationComplete"; }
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
                // Rethrows unchanged. Bytes TiltOffset wrote before failing stay in the writer.
                offset.ToBinaryStream(writer);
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
                // count is not consulted. TiltOffset's own unpacking decides how much is read.
                Globals.UnPack(reader, out offset);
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
