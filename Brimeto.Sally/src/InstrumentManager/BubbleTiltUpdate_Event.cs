using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{

    /// <summary>
    /// This event contains the bubble-tilt values and are used for levelling the instrument with the Leica Zero Method (LZM).
    /// </summary>
    [DeviceEventAttribute()]
    public class BubbleTiltUpdate_Event : DeviceEventFromServer<BubbleTiltUpdate_Event>
    {
        #region Constant class variables

        /// <summary>
        /// The ID of this event. Defined in ASCII, UART and GeoCom-Robotic.
        /// </summary>
        public const Byte Id = 10;

        #endregion

        #region Class variables

        /// <summary>
        /// The whole payload is one TiltData block. This event adds no fields of its own.
        /// </summary>
        private TiltData bubbleTilt;

        #endregion

        #region Constructors and destructor

        /// <summary>
        /// The default constructor.
        /// </summary>
        public BubbleTiltUpdate_Event()
        {
            // Starts with an empty TiltData, so a default event can be written without a null.
            bubbleTilt = new TiltData();
        }

        /// <summary>
        /// A constructor that initializes the class variables
        /// to the given values.
        /// </summary>
        /// <param name="bubbleTilt">A class variable to initialize.</param>
        public BubbleTiltUpdate_Event(
        TiltData bubbleTilt)
        {
            this.bubbleTilt = bubbleTilt;
        }

        #endregion


        /// <summary>
        /// With a null description, the property grid shows no help text for this property.
        /// </summary>
        [DescriptionAttribute(null)]
        public TiltData BubbleTilt
        {
            get { return bubbleTilt; }
            set { bubbleTilt = value; }
        }

        #region Overrided DeviceFuncEvent members

        /// <inheritdoc />
        [BrowsableAttribute(false)]
        public override Byte Func_Id
        {
            // 10 identifies this event among the interface-14 events in the device protocols named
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
            get { return "BubbleTiltUpdate"; }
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
                // Rethrows unchanged. Bytes TiltData wrote before failing stay in the writer.
                bubbleTilt.ToBinaryStream(writer);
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
                // count is not consulted. TiltData's own unpacking decides how much is read.
                Globals.UnPack(reader, out bubbleTilt);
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
