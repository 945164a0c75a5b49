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
    /// Describes the transition errors for a single DeviceHandler instance
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Data]
    public class DeviceTransitionErrors : DeviceValueType
    {

        /// <summary>
        /// Type identifier for DeviceTransitionErrors, see <see cref="DeviceValueType"/>
        /// </summary>
        public new const UInt16 TypeId = 68;

        #region Private  Properties
        /// <summary>
        /// One device followed by all of its transition errors. This is also the wire order.
        /// </summary>
        DeviceInstance deviceInstance;
        TArray<TransitionError> transitionErrors;
        #endregion


        #region Statically declared constructors
        /// <summary>
        /// Default constructor of class DeviceTransitionErrors.
        /// Base types are allocated
        /// </summary>
        public DeviceTransitionErrors() : base()
        {
            deviceInstance = new DeviceInstance();
            transitionErrors = new TArray<TransitionError>();
        }

        /// <summary>
        /// Constructor of class DeviceTransitionErrors.
        /// </summary>
        public DeviceTransitionErrors(DeviceInstance deviceInstance, TArray<TransitionError> transitionErrors)
        {
            // There is no null check. Both arguments are dereferenced later by Equals and
            // ToBinaryStream.
            this.deviceInstance = deviceInstance;
            this.transitionErrors = transitionErrors;
        }

        #endregion

         #region Structural Properties Declared
        [Description("The device that has transition errors")]
        public DeviceInstance DeviceInstance
        {
            get { return deviceInstance; }
            set { deviceInstance = value; }
        }

        [Description("An array of transition errors")]
        public TransitionError[] TransitionErrors
        {
            // The property exposes TransitionError[] while the field is TArray<TransitionError>,
            // so both accessors depend on an implicit conversion between the two.
            get { return transitionErrors; }
            set { transitionErrors = value; }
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
            // Id 68 selects DeviceTransitionErrors when reading, so it must stay unique among
            // DeviceValueType ids.
            get { return DeviceTransitionErrors.TypeId; }
        }
        #endregion

        /// <summary>
        /// Overridden together with Equals; returns the same value for every instance.
        /// </summary>
        /// <returns>Always 0</returns>
        public override int GetHashCode()
        {
            // A constant hash keeps equal instances together even though both fields are settable.
            // Lookups are decided by Equals.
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
            // Only an exact DeviceTransitionErrors is compared field by field. Derived types go to
            // base.Equals.
            if (obj.GetType() == typeof(DeviceTransitionErrors))
            {
                DeviceTransitionErrors c = (DeviceTransitionErrors)obj;
                // Device identity is checked before the error list, and both must match.
                if (!this.deviceInstance.Equals(c.deviceInstance))
                    return false;
                if (!this.transitionErrors.Equals(c.transitionErrors))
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
        public static bool operator ==(DeviceTransitionErrors a, DeviceTransitionErrors b)
        {
            // Two nulls are equal and a null left side alone is unequal. A null right side reaches
            // Equals and gives false.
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
        public static bool operator !=(DeviceTransitionErrors a, DeviceTransitionErrors b)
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
                // The nested DeviceInstance writes its own fields first and the error array
                // follows. ParseBinaryStream must read them in this order.
                this.deviceInstance.ToBinaryStream(writer);
                this.transitionErrors.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                // A bare throw preserves the stack trace. Bytes already written stay in the
                // writer.
                throw;
            }
        }

        /// <summary>
        /// This method converts all of the bytes in the input stream into the internal properties that
        /// DeviceTransitionErrors is made of. A try catch is used to catch any general exceptions.
        /// </summary>
        /// <param name="reader"> reader The incoming binary stream to parse the internal values of DeviceTransitionErrors from. </param>
        /// <param name="count">The total amount of bytes to read from the incoming binary stream and parse it's internal values from.</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out deviceInstance);
                Globals.UnPack(reader, out transitionErrors);
                // The record is marked parsed only after both the instance and the array have been
                // read.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // The reader may be left inside the record. The status is reset before rethrowing.
                Parsed = ParsedStatus.Unparsed;
                throw;
            }
        }
        #endregion

    }
}
