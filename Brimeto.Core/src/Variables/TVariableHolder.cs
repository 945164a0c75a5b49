using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.Drawing.Design;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Brimeto.Core.Variables {
    /// <summary>
    /// Holds the variable and a description of it.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Data]
    public class TVariableHolder : DeviceValueType {
        /// <summary>
        /// Holds the assigned global data type id for object of this type.
        /// </summary>
        public const ushort TypeId = 37;

        #region Member Fields
        /// <summary>
        /// Backing storage member field for the property <see cref="VarInfo"/>.
        /// </summary>
        private TVariableInfo varInfo;

        /// <summary>
        /// Backing storage member field for the property <see cref="Var"/>.
        /// </summary>
        private TVariable var;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new DataType instance of type TVariableHolder. This is the default constructor.
        /// </summary>
        public TVariableHolder()
            : base() {
            //Create member fields...
            this.varInfo = new TVariableInfo();
            // Fresh instances, because Equals and the serializers call into both fields without
            // null checks.
            this.var = new TVariable();
        }

        /// <summary>
        /// Creates a new DataType instance of type TVariableHolder. 
        /// </summary>
        public TVariableHolder(TVariableInfo varInfo, TVariable var)
            : base() {
            //Set member fields...
            this.varInfo = varInfo;
            // Stored as given. Neither may be null, or Equals and ToBinaryStream throw.
            this.var = var;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Variable info.
        /// </summary>
        [Description(@"Variable info.")]
        public TVariableInfo VarInfo {
            get { return this.varInfo; }
            set { this.varInfo = value; }
        }

        /// <summary>
        /// The variable itself.
        /// </summary>
        [Description(@"The variable itself.")]
        public TVariable Var {
            get { return this.var; }
            set { this.var = value; }
        }
        #endregion

        #region Overridden Members
        /// <summary>
        /// Gets the type ID of this data type.
        /// </summary>
        [Browsable(false)]
        public override ushort Type_Id {
            get {
                return TVariableHolder.TypeId;
            }
        }
        /// <summary>
        /// Gets a hash code based upon the field values.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode() {
            // Every instance hashes to 0, so Equals alone separates entries in hash-based
            // collections.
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
            else if (obj.GetType() == typeof(TVariableHolder)) {
                // Only an exact TVariableHolder reaches the field comparison. Derived types fall
                // through to base.Equals.
                TVariableHolder m = (TVariableHolder)obj;
                //First compare fields...
                if (!this.varInfo.Equals(m.varInfo)) {
                    // Delegates to TVariableInfo.Equals, so category, storage time and checksum
                    // must all match.
                    return false;
                }
                // Delegates to TVariable.Equals, so interface id, variable id and data must all
                // match.
                if (!this.var.Equals(m.var)) {
                    return false;
                }
                return true;
            }
            else return base.Equals(obj);
        }
        /// <summary>
        /// Compares two instances for equality based on the underlying field values.
        /// </summary>
        /// <param name="a">First TVariableHolder instance to compare</param>
        /// <param name="b">Second TVariableHolder instance to compare</param>
        /// <returns></returns>
        public static bool operator ==(TVariableHolder a, TVariableHolder b) {
            // The casts to object avoid calling this operator again. Two nulls are equal, and a
            // null left side equals only null.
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
        /// <param name="a">First TVariableHolder instance to compare</param>
        /// <param name="b">Second TVariableHolder instance to compare</param>
        /// <returns></returns>
        public static bool operator !=(TVariableHolder a, TVariableHolder b) {
            return !(a == b);
        }

        /// <summary>
        /// Packs this type to the provided writer in binary format.
        /// </summary>
        /// <param name="writer">The writer to write serialized content to.</param> 
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Info goes first, then the variable. On the wire that is category, storage time,
                // checksum, interface id, variable id, data, and ParseBinaryStream must read in
                // that same order.
                this.varInfo.ToBinaryStream(writer);
                this.var.ToBinaryStream(writer);
            }
            catch (Exception) {
                // A bare throw keeps the stack trace. Whatever the info block wrote stays in the
                // writer.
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
                Globals.UnPack<TVariableInfo>(reader, out this.varInfo);
                // If the variable read fails, varInfo already holds the value just read, while
                // Parsed is set to Failed.
                Globals.UnPack<TVariable>(reader, out this.var);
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
