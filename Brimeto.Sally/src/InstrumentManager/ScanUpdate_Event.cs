using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{

    /// <summary>
    /// This Event is emitted when the instrument starts recording a new 
    /// scanning file. Can be used to show the current recording scanning file.
    /// </summary>
    [DeviceEventAttribute()]
    public class ScanUpdate_Event : DeviceEventFromServer<ScanUpdate_Event>
    {
        #region Constant class variables

        /// <summary>
        /// The ID of this event. Defined in ASCII, UART and GeoCom-Robotic.
        /// </summary>
        public const Byte Id = 8;

        #endregion

        #region Class variables

        /// <summary>
        /// The wire order is fileNr, then estimation, then fileName. These fields are listed in
        /// that order.
        /// </summary>
        private TU32 fileNr;
        private ScanEstimation estimation;
        private TStringA fileName;

        #endregion

        #region Constructors and destructor

        /// <summary>
        /// The default constructor.
        /// </summary>
        public ScanUpdate_Event()
        {
            fileNr = new TU32();
            // All three fields start as fresh instances, so a default event can be written without
            // a null.
            estimation = new ScanEstimation();
            fileName = new TStringA();
        }

        /// <summary>
        /// A constructor that initializes the class variables
        /// to the given values.
        /// </summary>
        /// <param name="fileNr">A class variable to initialize.</param>
        /// <param name="estimation">A class variable to initialize.</param>
        /// <param name="fileName">A class variable to initialize.</param>
        public ScanUpdate_Event(
        TU32 fileNr,
        ScanEstimation estimation,
        TStringA fileName)
        {
            this.fileNr = fileNr;
            this.estimation = estimation;
            this.fileName = fileName;
        }

        #endregion


        /// <summary>
        /// The finished FileNr
        /// </summary>
        [DescriptionAttribute("The finished FileNr")]
        public TU32 FileNr
        {
            get { return fileNr; }
            set { fileNr = value; }
        }

        /// <summary>
        /// The scan estimation contains estimate and current status of points and time
        /// </summary>
        [DescriptionAttribute("The scan estimation contains estimate and current status of points and time")]
        public ScanEstimation Estimation
        {
            get { return estimation; }
            set { estimation = value; }
        }

        /// <summary>
        /// The name of the file with the output scan-data 
        /// </summary>
        [DescriptionAttribute("The name of the file with the output scan-data ")]
        public TStringA FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        #region Overrided DeviceFuncEvent members

        /// <inheritdoc />
        [BrowsableAttribute(false)]
        public override Byte Func_Id
        {
            // 8 identifies this event among the interface-14 events in the device protocols named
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
            get { return "ScanUpdate"; }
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
                fileNr.ToBinaryStream(writer);
                // The estimation block sits between the number and the name. Where the name starts
                // on the wire therefore depends on how many bytes ScanEstimation writes.
                estimation.ToBinaryStream(writer);
                fileName.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows unchanged. Parts written before the failure stay in the writer.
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
                // Must follow the same fileNr, estimation, fileName order as ToBinaryStream. count
                // is not consulted.
                Globals.UnPack(reader, out fileNr);
                Globals.UnPack(reader, out estimation);
                Globals.UnPack(reader, out fileName);
                // This is set only after all three parts are read.
                Parsed = ParsedStatus.Full;
            }
            catch (Exception)
            {
                // Parts unpacked before the failure keep their new values. Only the status marks
                // the event as incomplete.
                Parsed = ParsedStatus.UnParsed;
                throw;
            }
        }

        #endregion
    }
}
