using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


///<Summary>
/// Common types: <br/>
/// Type for common support messages. This file also holds data types used by multiple applications:<br/>
/// <i>nroD_DeviceInstance</i> Replaces the oD_DeviceInstance struct, adding information about hub chain<br/>
/// <i>nrD_CapabilityCAN</i> A general structure of MRU CAN bus capability information
/// </Summary>
namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// One configured hardware entry, matched against 1-wire memory by part number, with optional
    /// interface and serial checks. Enabled switches the entry off without removing it.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MountedHw : DeviceValueType
    {

        /// <summary>
        /// Type identifier for MountedHw, see <see cref="DeviceValueType"/>
        /// </summary>
        public new const UInt16 TypeId = 70;

        #region Private  Properties
        /// <summary>
        /// Wire order follows declaration: enabled flag, name, part number, capability id,
        /// interface, then serial number.
        /// </summary>
        TBool enabled;
        TStringA name;
        TU32 partNumber;
        TU16 capabilityId;
        TU8 hardwareInterface;
        TU32 serialNumber;
        #endregion


        #region Statically declared constructors
        /// <summary>
        /// Default constructor of class MountedHw.
        /// Base types are allocated
        /// </summary>
        public MountedHw() : base()
        {
            enabled = new TBool();
            name = new TStringA();
            partNumber = new TU32();
            capabilityId = new TU16();
            hardwareInterface = new TU8();
            serialNumber = new TU32();
        }

        /// <summary>
        /// Constructor of class MountedHw.
        /// </summary>
        public MountedHw(TBool enabled, TStringA name, TU32 partNumber, TU16 capabilityId, TU8 hardwareInterface, TU32 serialNumber)
        {
            // There is no null check. Equals and ToBinaryStream dereference every one of these
            // fields.
            this.enabled = enabled;
            this.name = name;
            this.partNumber = partNumber;
            this.capabilityId = capabilityId;
            this.hardwareInterface = hardwareInterface;
            this.serialNumber = serialNumber;
        }

        #endregion

         #region Structural Properties Declared
        [Description("Indicates whether the MountedHW instance should be considered or not. Offers a simple “on/off” functionality without deleting the whole entry")]
        public TBool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        [Description("The name to be used when reporting the capability, should follow the naming convention for capabilities")]
        public TStringA Name
        {
            get { return name; }
            set { name = value; }
        }

        [Description("The part number as it is in the 1-wire memory (PNO)")]
        public TU32 PartNumber
        {
            get { return partNumber; }
            set { partNumber = value; }
        }

        [Description("The ID of the HW capability that will represent the mounted HW")]
        public TU16 CapabilityId
        {
            get { return capabilityId; }
            set { capabilityId = value; }
        }

        [Description("OPTIONAL, if not 0 the HWI value will be matched to that of the 1-wire")]
        public TU8 HardwareInterface
        {
            get { return hardwareInterface; }
            set { hardwareInterface = value; }
        }

        [Description("OPTIONAL, if not 0 the SNO will be matched to that of the 1-wire")]
        public TU32 SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }
        #endregion


         #region DeviceValueType Overrides
         /// <summary>
         /// Overrides for DeviceValueType which overrides the ValueType
         /// </summary>
         /// <see cref="DeviceValueType"/>
         #region Type_Id Property Override
         /// <summary>
         /// Type_Id Property Override. When writing/reading from a stream the type of the data field to be parsed
         /// is based on this unique id.
         /// </summary>
         /// <returns>The type id of this class. <see cref="TypeId"/></returns>
        public override UInt16 Type_Id
        {
            // Id 70 selects MountedHw when reading, so it must stay unique among DeviceValueType
            // ids.
            get { return MountedHw.TypeId; }
        }
        #endregion

        /// <summary>
        /// Overridden together with Equals; returns the same value for every instance.
        /// </summary>
        /// <returns>Always 0</returns>
        public override int GetHashCode()
        {
            // A constant hash keeps equal instances together while every field stays settable.
            // Hashed lookups rely on Equals to separate them.
            return 0;
        }

        /// <summary>
        /// Determines if an object is equal to this (all internal values must match)
        /// </summary>
        /// <param name="obj">The object to compare to</param>
        /// <returns>True if values of this and obj match</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an exact MountedHw is compared field by field. Derived types fall through to
            // base.Equals.
            if (obj.GetType() == typeof(MountedHw))
            {
                MountedHw c = (MountedHw)obj;
                // Enabled takes part, so an entry switched off does not equal the same entry
                // switched on.
                if (!this.enabled.Equals(c.enabled))
                    return false;
                if (!this.name.Equals(c.name))
                    return false;
                if (!this.partNumber.Equals(c.partNumber))
                    return false;
                if (!this.capabilityId.Equals(c.capabilityId))
                    return false;
                // Equals does not apply the "if not 0" matching rule. The two optional fields are
                // compared like all the others.
                if (!this.hardwareInterface.Equals(c.hardwareInterface))
                    return false;
                if (!this.serialNumber.Equals(c.serialNumber))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Operator == overload
        /// </summary>
        /// <param name="a">The first of two objects</param>
        /// <param name="b">The second of two objects</param>
        /// <returns>Whether all internal values are equal</returns>
        public static bool operator ==(MountedHw a, MountedHw b)
        {
            // Two nulls are equal and a null left side alone is unequal. A null right side reaches
            // Equals and yields false.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        /// <summary>
        /// Operator != overload
        /// </summary>
        /// <param name="a">The first of two objects</param>
        /// <param name="b">The second of two objects</param>
        /// <returns>Whether all internal values are not equal</returns>
        public static bool operator !=(MountedHw a, MountedHw b)
        {
            return !(a == b);
        }
         /// <summary>
         /// This method takes all of the internal properties and writes them to the stream 
         /// in the correct order. A try catch is used to catch any exceptions as they are all thrown.
         /// </summary>
         /// <param name="writer"> The outgoing message stream to append internal values to in a binary stream. </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The write sequence is the stream layout. ParseBinaryStream must unpack the same
                // six fields in the same order, or every field after a mismatch is misread.
                this.enabled.ToBinaryStream(writer);
                this.name.ToBinaryStream(writer);
                this.partNumber.ToBinaryStream(writer);
                this.capabilityId.ToBinaryStream(writer);
                this.hardwareInterface.ToBinaryStream(writer);
                this.serialNumber.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace. Fields written before the failure
                // stay in the writer.
                throw;
            }
        }

        /// <summary>
        /// This method converts all of the bytes in the input stream into the internal properties that
        /// MountedHw is made of. A try catch is used to catch any general exceptions.
        /// </summary>
        /// <param name="reader"> reader The incoming binary stream to parse the internal values of MountedHw from. </param>
        /// <param name="count">The total amount of bytes to read from the incoming binary stream and parse it's internal values from.</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out enabled);
                Globals.UnPack(reader, out name);
                Globals.UnPack(reader, out partNumber);
                Globals.UnPack(reader, out capabilityId);
                Globals.UnPack(reader, out hardwareInterface);
                Globals.UnPack(reader, out serialNumber);
                // The record is marked parsed only after the serial number, the last field, has
                // been read.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // The reader may have advanced into the record. The status is reset before
                // rethrowing.
                Parsed = ParsedStatus.Unparsed;
                throw;
            }
        }
        #endregion

    }
}
