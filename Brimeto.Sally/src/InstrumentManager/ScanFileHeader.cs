using System;
using Brimeto.Types;
using System.IO;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.InstrumentManager
{
#pragma warning disable 0618
    /// <summary>
    /// Provides information about the scanSweep and SpatialResolution.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DataAttribute]
    [Obsolete]
    public class ScanFileHeader : DeviceValueType
	{
        /// <summary>
        /// TypeId for this data type.
        /// </summary>
        public const ushort TypeId = 0x0E04; // 3588

        /// <summary>
        /// Private field for ScanSweep.
        /// </summary>
        private TU32 scanSweep;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ScanFileHeader()
        {
            // The sweep value starts as a fresh instance because Equals and ToBinaryStream call
            // into it.
            scanSweep = new TU32();
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="scanSweep">Init value for ScanSweep.</param>
        public ScanFileHeader(TU32 scanSweep)
        {
            // Stored as given, with no null check.
            this.scanSweep = scanSweep;
        }

        /// <summary>
        /// Gets or sets the private member scanSweep.
        /// </summary>
        [Description(null)]
        public TU32 ScanSweep
        {
            get { return scanSweep; }
            set { scanSweep = value; }
        }

        /// <summary>
        /// Gets the type Id associated with this data type.
        /// </summary>
        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>Hash code, always zero.</returns>
        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals after ScanSweep is reassigned. Every
            // instance shares one hash bucket.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an exact ScanFileHeader is compared by sweep; other types go to base.Equals.
            if (obj.GetType() == typeof(ScanFileHeader))
            {
                ScanFileHeader comp = (ScanFileHeader)obj;
                if (!scanSweep.Equals(comp.scanSweep))
                    return false;
                else
                    return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="a">First object.</param>
        /// <param name="b">Second object.</param>
        /// <returns></returns>
        public static bool operator ==(ScanFileHeader a, ScanFileHeader b)
        {
            // Casting to object keeps these as reference checks instead of calls back into this
            // operator.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            // When b is null, Equals returns false.
            return a.Equals(b);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="a">First object.</param>
        /// <param name="b">Second object.</param>
        /// <returns></returns>
        public static bool operator !=(ScanFileHeader a, ScanFileHeader b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The record on the wire is the sweep value alone; ParseBinaryStream reads back exactly
        /// that one value.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                scanSweep.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out scanSweep);
                // PARSED is set only after the sweep value has been read.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception)
            {
                // FAILED is set before the exception is rethrown to the caller.
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
#pragma warning restore 0618
}
