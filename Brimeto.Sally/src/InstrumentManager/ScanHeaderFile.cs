using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// This structure is used for holding scan header file
    /// infomation related to the Change of scan-output-file
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter)),
    DataAttribute()]
    public class ScanHeaderFile : DeviceValueType
    {
        #region Constant class variables

        /// <summary>
        /// The ID of this type. Defined in ASCII, UART and GeoCom-Robotic.
        /// </summary>
        public const UInt16 TypeId = 3601;

        #endregion

        #region Class variables

        /// <summary>
        /// The list is held as a TArray so it is written and parsed as one block. The property
        /// exposes it as a plain array.
        /// </summary>
        private TArray<ScanUpdateInfo> updateInfos;

        #endregion

        #region Constructors and destructor

        /// <summary>
        /// The default constructor.
        /// </summary>
        public ScanHeaderFile()
        {
            // The list starts empty rather than null, so a default instance can be written and
            // compared straight away.
            updateInfos = new TArray<ScanUpdateInfo>();
        }

        /// <summary>
        /// A constructor that initializes the class variables
        /// to the given values.
        /// </summary>
        /// <param name="updateInfos">A class variable to initialize.</param>
        public ScanHeaderFile(
            TArray<ScanUpdateInfo> updateInfos)
        {
            this.updateInfos = updateInfos;
        }

        #endregion

        /// <summary>
        /// Contains all scan update informations of the scan
        /// </summary>
        [DescriptionAttribute("Contains all scan update informations of the scan")]
        public ScanUpdateInfo[] UpdateInfos
        {
            // Every get and set converts between the array and TArray. Callers receive an array
            // object, never the stored TArray itself.
            get { return (ScanUpdateInfo[])updateInfos; }
            set { updateInfos = (TArray<ScanUpdateInfo>)value; }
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
            // Every instance gets the same hash, which keeps it consistent with Equals however the
            // list changes.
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

            // Only an exact ScanHeaderFile is compared by its list. A subclass goes to the base
            // comparison.
            if (obj.GetType() == typeof(ScanHeaderFile))
            {
                ScanHeaderFile o = (ScanHeaderFile)obj;
                // Equality rests entirely on TArray's own Equals for the list.
                if (!updateInfos.Equals(o.updateInfos))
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
        public static Boolean operator ==(ScanHeaderFile a, ScanHeaderFile b)
        {
            // The casts to Object keep these null checks from recursing into this operator.
            if ((Object)a == null && (Object)b == null)
                return true;

            if ((Object)a == null)
                return false;

            return a.Equals(b);
        }

        /// <summary>
        /// The inequality operator.
        /// </summary>
        /// <param name="a">The first operand.</param>
        /// <param name="b">The second operand.</param>
        /// <returns><c>true</c> if the operands are inequal; 
        /// otherwise, <c>false</c>.</returns>
        public static Boolean operator !=(ScanHeaderFile a, ScanHeaderFile b)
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
                // The whole list goes out as a single TArray block. Element count and order are
                // whatever TArray writes.
                updateInfos.ToBinaryStream(writer);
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
                // The list is read back as one TArray. count is not used to bound it.
                Globals.UnPack(reader, out updateInfos);
                Parsed = ParsedStatus.Full;
            }
            catch (Exception)
            {
                // Marks the header as unread before passing the failure on.
                Parsed = ParsedStatus.UnParsed;
                throw;
            }
        }

        #endregion
    }
}
