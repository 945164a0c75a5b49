using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.Drawing.Design;
using System.ComponentModel;
using System.Xml.Serialization;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Variables {
    /// <summary>
    /// Contains meta data about the variable like when it was stored, its category and unique checksum of contents.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TVariableInfo : DeviceValueType {
        /// <summary>
        /// Holds the assigned global data type id for object of this type.
        /// </summary>
        public const ushort TypeId = 36;

        #region Member Fields
        /// <summary>
        /// Backing storage member field for the property <see cref="Category"/>.
        /// </summary>
        private TU16 category;

        /// <summary>
        /// Backing storage member field for the property <see cref="StorageTime"/>.
        /// </summary>
        private TSyncTime storageTime;

        /// <summary>
        /// Backing storage member field for the property <see cref="CheckSum"/>.
        /// </summary>
        private TU32 checkSum;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new DataType instance of type TVariableInfo. This is the default constructor.
        /// </summary>
        public TVariableInfo()
            : base() {
            //Create member fields...
            this.category = new TU16();
            this.storageTime = new TSyncTime();
            // The checksum starts explicitly at 0 until it is assigned or parsed.
            this.checkSum = new TU32(0);
        }

        /// <summary>
        /// Creates a new DataType instance of type TVariableInfo. 
        /// </summary>
        public TVariableInfo(TU16 category, TSyncTime storageTime, TU32 checkSum)
            : base() {
            //Set member fields...
            this.category = category;
            this.storageTime = storageTime;
            // Stored as given. Equals and ToBinaryStream call into all three fields, so none may
            // be null.
            this.checkSum = checkSum;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Variable classification.
        /// </summary>
        [Description(@"Variable classification.")]
        public TU16 Category {
            get { return this.category; }
            // Same TU16 type that PVarGetIdList_Request sends as its category filter.
            set { this.category = value; }
        }

        /// <summary>
        /// The storageTime.
        /// </summary>
        [Description(null)]
        public TSyncTime StorageTime {
            get { return this.storageTime; }
            set { this.storageTime = value; }
        }

        /// <summary>
        /// The checkSum.
        /// </summary>
        [Description(null)]
        public TU32 CheckSum {
            get { return this.checkSum; }
            set { this.checkSum = value; }
        }
        #endregion

        #region Overridden Members
        /// <summary>
        /// Gets the type ID of this data type.
        /// </summary>
        [Browsable(false)]
        public override ushort Type_Id {
            get {
                return TVariableInfo.TypeId;
            }
        }
        /// <summary>
        /// Gets a hash code based upon the field values.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode() {
            // Every instance hashes to 0, so equal instances always share a hash and Equals alone
            // separates them.
            return 0;
        }
        /// <summary>
        /// Compares this instance to objects of this type based upon the underlying field values.
        /// </summary>
        /// <param name="obj">The object to compare against</param>
        /// <returns>true if the values are the same.</returns>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            else if (obj.GetType() == typeof(TVariableInfo)) {
                // Only an exact TVariableInfo reaches the field comparison. Derived types fall
                // through to base.Equals.
                TVariableInfo m = (TVariableInfo)obj;
                //First compare fields...
                if (!this.category.Equals(m.category)) {
                    return false;
                }
                // Two infos with the same category and checksum but different storage times
                // compare unequal.
                if (!this.storageTime.Equals(m.storageTime)) {
                    return false;
                }
                if (!this.checkSum.Equals(m.checkSum)) {
                    return false;
                }
                return true;
            }
            else return base.Equals(obj);
        }
        /// <summary>
        /// Compares two instances for equality based on the underlying field values.
        /// </summary>
        /// <param name="a">First TVariableInfo instance to compare</param>
        /// <param name="b">Second TVariableInfo instance to compare</param>
        /// <returns></returns>
        public static bool operator ==(TVariableInfo a, TVariableInfo b) {
            // The casts to object avoid calling this operator again. Two nulls are equal, and a
            // null left side equals only null.
            if ((object)a == null && (object)b == null) {
                return true;
            }
            else if ((object)a == null) {
                // A non-null a against a null b goes to Equals(null), which returns false.
                return false;
            }
            else return a.Equals(b);
        }
        /// <summary>
        /// Compares two instances for equality based on the underlying field values.
        /// </summary>
        /// <param name="a">First TVariableInfo instance to compare</param>
        /// <param name="b">Second TVariableInfo instance to compare</param>
        /// <returns></returns>
        public static bool operator !=(TVariableInfo a, TVariableInfo b) {
            return !(a == b);
        }

        /// <summary>
        /// Packs this type to the provided writer in binary format.
        /// </summary>
        /// <param name="writer">The writer to write serialized content to.</param> 
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Wire order is category, storage time, checksum. ParseBinaryStream reads them in
                // the same order, and TVariableHolder puts this block ahead of the variable.
                this.category.ToBinaryStream(writer);
                this.storageTime.ToBinaryStream(writer);
                this.checkSum.ToBinaryStream(writer);
            }
            catch (Exception) {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Build the Data from the provided reader in binary format.
        /// </summary>
        /// <param name="reader">The reader containing the buffer.</param>
        /// <param name="count">Length of data read.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Globals.UnPack<TU16>(reader, out this.category);
                Globals.UnPack<TSyncTime>(reader, out this.storageTime);
                // If the checksum read fails, category and storageTime already hold the values
                // just read, while Parsed is Failed.
                Globals.UnPack<TU32>(reader, out this.checkSum);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

}
