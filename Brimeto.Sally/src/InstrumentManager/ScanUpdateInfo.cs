using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// The updated information for a single scan-file. File will be updated during scanning.
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter)),
    DataAttribute()]
    public class ScanUpdateInfo : DeviceValueType
    {
        #region Constant class variables

        /// <summary>
        /// The ID of this type. Defined in ASCII, UART and GeoCom-Robotic.
        /// </summary>
        public const UInt16 TypeId = 3600;

        #endregion

        #region Class variables

        /// <summary>
        /// The number comes before the name in both ToBinaryStream and ParseBinaryStream, and the
        /// wire layout depends on that order.
        /// </summary>
        private TU32 fileNr;
        private TStringA fileName;

        #endregion

        #region Constructors and destructor

        /// <summary>
        /// The default constructor.
        /// </summary>
        public ScanUpdateInfo()
        {
            // Both fields start as fresh instances, so a default-constructed value can be written
            // or compared without further setup.
            fileNr = new TU32();
            fileName = new TStringA();
        }

        /// <summary>
        /// A constructor that initializes the class variables
        /// to the given values.
        /// </summary>
        /// <param name="fileNr">A class variable to initialize.</param>
        /// <param name="fileName">A class variable to initialize.</param>
        public ScanUpdateInfo(
            TU32 fileNr,
            TStringA fileName)
        {
            this.fileNr = fileNr;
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
        /// The name of the file with the output scan-data 
        /// </summary>
        [DescriptionAttribute("The name of the file with the output scan-data ")]
        public TStringA FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        #region Overrided DeviceValueType members

        /// <inheritdoc />
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        #endregion

        /// <summary>
        /// Returns the "hash value" for this instance. "Hash value" is
        /// a value that is calculated from any member variables that
        /// <see cref="Equals"/> method uses. The information here can
        /// be used in different containers (Dictionary, for example)
        /// to optimize search for values.
        /// </summary>
        /// <returns>
        /// 32-bit signed integer hash value. It's up to the implementor
        /// what that hash value is calculated from.
        /// </returns>
        public override Int32 GetHashCode()
        {
            // Every instance gets the same hash. This stays consistent with Equals even when the
            // setters change the compared fields while the object sits in a hash container.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object">Object</see>
        /// is equal to the current object.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> to compare 
        /// with the current <c>Object</c>.</param>
        /// <returns><c>true</c> if the specified Object is equal to the 
        /// current <c>Object</c>; otherwise, <c>false</c>.</returns>
        public override Boolean Equals(Object obj)
        {
            if (obj == null)
                return false;

            // Only an exact ScanUpdateInfo is compared field by field. A subclass instance falls
            // through to the base comparison.
            if (obj.GetType() == typeof(ScanUpdateInfo))
            {
                ScanUpdateInfo o = (ScanUpdateInfo)obj;
                if (!fileNr.Equals(o.fileNr))
                    return false;
                if (!fileName.Equals(o.fileName))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// The equality operator.
        /// </summary>
        /// <param name="a">The first operand.</param>
        /// <param name="b">The second operand.</param>
        /// <returns><c>true</c> if the operands are equal; 
        /// otherwise, <c>false</c>.</returns>
        public static Boolean operator ==(ScanUpdateInfo a, ScanUpdateInfo b)
        {
            // The casts to Object keep these null checks from calling this operator again.
            if ((Object)a == null && (Object)b == null)
                return true;

            if ((Object)a == null)
                return false;

            // A non-null a with a null b reaches Equals, which returns false.
            return a.Equals(b);
        }

        /// <summary>
        /// The inequality operator.
        /// </summary>
        /// <param name="a">The first operand.</param>
        /// <param name="b">The second operand.</param>
        /// <returns><c>true</c> if the operands are inequal; 
        /// otherwise, <c>false</c>.</returns>
        public static Boolean operator !=(ScanUpdateInfo a, ScanUpdateInfo b)
        {
            return !(a == b);
        }

        #region Public and overrided methods

        /// <summary>
        /// Writes a ekinox binary block of this value into the specified writer.
        /// </summary>
        /// <param name="writer">The writer to write on.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The number is written before the name. ParseBinaryStream must read in the same
                // order, or the two fields swap meaning.
                fileNr.ToBinaryStream(writer);
                fileName.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace. Bytes already written stay in the
                // writer.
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
                // count is not checked here. How many bytes are consumed depends only on the two
                // unpack calls.
                Globals.UnPack(reader, out fileNr);
                Globals.UnPack(reader, out fileName);
                // This is set only after both fields are unpacked, so Full means the whole block
                // was read.
                Parsed = ParsedStatus.Full;
            }
            catch (Exception)
            {
                // fileNr may already hold the newly read value when the name fails. Only this
                // status shows that the block is incomplete.
                Parsed = ParsedStatus.UnParsed;
                throw;
            }
        }

        #endregion
    }
}
