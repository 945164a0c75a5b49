using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.Drawing.Design;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Brimeto.Core.Variables {
    /// <summary>
    /// Variable holding the variable key and the variable content.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Data]
    public class TVariable : DeviceValueType {
        /// <summary>
        /// Holds the assigned global data type id for object of this type.
        /// </summary>
        public const ushort TypeId = 35;

        #region Member Fields
        /// <summary>
        /// Backing storage member field for the property <see cref="InterfaceId"/>.
        /// </summary>
        private TU8 interfaceId;

        /// <summary>
        /// Backing storage member field for the property <see cref="Id"/>.
        /// </summary>
        private TU16 id;

        /// <summary>
        /// Backing storage member field for the property <see cref="Data"/>.
        /// </summary>
        private TBlob data;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new DataType instance of type TVariable. This is the default constructor.
        /// </summary>
        public TVariable()
            : base() {
            //Create member fields...
            this.interfaceId = new TU8();
            this.id = new TU16();
            // Every field gets a fresh instance, because Equals and ToBinaryStream call into all
            // three without null checks.
            this.data = new TBlob();
        }

        /// <summary>
        /// Creates a new DataType instance of type TVariable. 
        /// </summary>
        public TVariable(TU8 interfaceId, TU16 id, TBlob data)
            : base() {
            //Set member fields...
            this.interfaceId = interfaceId;
            this.id = id;
            // Stored as given. None may be null, or Equals and ToBinaryStream throw on that field.
            this.data = data;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Interface hosting the variable.
        /// </summary>
        [Description(@"Interface hosting the variable.")]
        public TU8 InterfaceId {
            get { return this.interfaceId; }
            set { this.interfaceId = value; }
        }

        /// <summary>
        /// Variable ID used for parsing of data. Value is in global protocol scope.
        /// </summary>
        [Description(@"Variable ID used for parsing of data. Value is in global protocol scope.")]
        public TU16 Id {
            get { return this.id; }
            // Data is read according to this id, so Id and Data have to be changed together to
            // stay consistent.
            set { this.id = value; }
        }

        /// <summary>
        /// The specific variable type data.
        /// </summary>
        [Description(@"The specific variable type data.")]
        public TBlob Data {
            get { return this.data; }
            set { this.data = value; }
        }
        #endregion

        #region Overridden Members
        /// <summary>
        /// Gets the type ID of this data type.
        /// </summary>
        [Browsable(false)]
        public override ushort Type_Id {
            get {
                return TVariable.TypeId;
            }
        }
        /// <summary>
        /// Gets a hash code based upon the field values.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode() {
            // Every instance hashes to 0. Equal instances therefore always share a hash, even
            // after their fields change, and only Equals tells entries apart.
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
            else if (obj.GetType() == typeof(TVariable)) {
                // Reached only when obj is exactly a TVariable. A derived type skips this
                // comparison and falls through to base.Equals.
                TVariable m = (TVariable)obj;
                //First compare fields...
                if (!this.interfaceId.Equals(m.interfaceId)) {
                    return false;
                }
                if (!this.id.Equals(m.id)) {
                    return false;
                }
                // Content equality of the blob is whatever TBlob.Equals defines. The first field
                // that differs ends the check.
                if (!this.data.Equals(m.data)) {
                    return false;
                }
                return true;
            }
            else return base.Equals(obj);
        }
        /// <summary>
        /// Compares two instances for equality based on the underlying field values.
        /// </summary>
        /// <param name="a">First TVariable instance to compare</param>
        /// <param name="b">Second TVariable instance to compare</param>
        /// <returns></returns>
        public static bool operator ==(TVariable a, TVariable b) {
            // The casts to object keep these null tests from calling this operator again. Two
            // nulls are equal, and a null left side equals only null.
            if ((object)a == null && (object)b == null) {
                return true;
            }
            else if ((object)a == null) {
                return false;
            }
            else return a.Equals(b);
        }
        /// <summary>
        /// Compares two instances for equality based on the underlying field values.
        /// </summary>
        /// <param name="a">First TVariable instance to compare</param>
        /// <param name="b">Second TVariable instance to compare</param>
        /// <returns></returns>
        public static bool operator !=(TVariable a, TVariable b) {
            // Defined through ==, so the two operators can never disagree.
            return !(a == b);
        }

        /// <summary>
        /// Packs this type to the provided writer in binary format.
        /// </summary>
        /// <param name="writer">The writer to write serialized content to.</param> 
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Wire order is interface id, variable id, then data. ParseBinaryStream reads them
                // in the same order.
                this.interfaceId.ToBinaryStream(writer);
                this.id.ToBinaryStream(writer);
                this.data.ToBinaryStream(writer);
            }
            catch (Exception) {
                // A bare throw keeps the stack trace. Fields written before the failure stay in
                // the writer.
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
                Globals.UnPack<TU8>(reader, out this.interfaceId);
                Globals.UnPack<TU16>(reader, out this.id);
                // If the data read fails, interfaceId and id already hold the values just read,
                // while Parsed becomes Failed.
                Globals.UnPack<TBlob>(reader, out this.data);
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
