using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{

    /// <summary>
    /// A callback that is called when scanning is completed
    /// </summary>
    [DeviceEventAttribute()]
    public class ScanComplete_Event : DeviceEventFromServer<ScanComplete_Event>
    {
        #region Constant class variables

        /// <summary>
        /// The ID of this event. Defined in ASCII, UART and GeoCom-Robotic.
        /// </summary>
        public const Byte Id = 9;

        #endregion

        #region Class variables

        /// <summary>
        /// An unsigned 32-bit count of files created during the scan. Zero is a possible value; a
        /// negative one is not.
        /// </summary>
        private TU32 fileCount;

        #endregion

        #region Constructors and destructor

        /// <summary>
        /// The default constructor.
        /// </summary>
        public ScanComplete_Event()
        {
            // Starts as a fresh TU32, so a default event can be written.
            fileCount = new TU32();
        }

        /// <summary>
        /// A constructor that initializes the class variables
        /// to the given values.
        /// </summary>
        /// <param name="fileCount">A class variable to initialize.</param>
        public ScanComplete_Event(
        TU32 fileCount)
        {
            this.fileCount = fileCount;
        }

        #endregion


        /// <summary>
        /// Number of created files during scan
        /// </summary>
        [DescriptionAttribute("Number of created files during scan")]
        public TU32 FileCount
        {
            get { return fileCount; }
            set { fileCount = value; }
        }

        #region Overrided DeviceFuncEvent members

        /// <inheritdoc />
        [BrowsableAttribute(false)]
        public override Byte Func_Id
        {
            // 9 identifies this event among the interface-14 events in the device protocols named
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
            get { return "ScanComplete"; }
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
                // The single count is the entire payload.
                fileCount.ToBinaryStream(writer);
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
                // count is not consulted. The TU32 unpack alone decides how much is read.
                Globals.UnPack(reader, out fileCount);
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
