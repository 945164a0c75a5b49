using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{

    /// <summary>
    /// Is emitted by after a device CHANGE FACE movement was finished.
    /// </summary>
    [DeviceEventAttribute()]
    public class ChangeFaceComplete_Event : DeviceEventFromServer<ChangeFaceComplete_Event>
    {
        #region Constant class variables

        /// <summary>
        /// The ID of this event. Defined in ASCII, UART and GeoCom-Robotic.
        /// </summary>
        public const Byte Id = 5;

        #endregion

        #region Constructors and destructor

        /// <summary>
        /// The default constructor.
        /// </summary>
        public ChangeFaceComplete_Event()
        {
            // body intentionally left empty
        }

        #endregion


        #region Overrided DeviceFuncEvent members

        /// <inheritdoc />
        [BrowsableAttribute(false)]
        public override Byte Func_Id
        {
            // The event has no payload, so its Id and name are all it carries.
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
            get { return "ChangeFaceComplete"; }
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
            // Writes zero bytes, and ParseBinaryStream likewise reads none.
            try
            {
                // body intentionally left empty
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
                // Marks the event Full without reading, whatever count says. Any bytes present are
                // left in the reader.
                Parsed = ParsedStatus.Full;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.UnParsed;
                throw;
            }
        }

        #endregion
    }
}
