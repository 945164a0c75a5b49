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
    /// Describes the transition errors found while transitioning between two states
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Data]
    public class TransitionError : DeviceValueType
    {

        /// <summary>
        /// Type identifier for TransitionError, see <see cref="DeviceValueType"/>
        /// </summary>
        public new const UInt16 TypeId = 67;

        #region Private  Properties
        /// <summary>
        /// Declaration, write and read order all agree: the error text first, then the two state
        /// ids.
        /// </summary>
        TStringA errorInfo;
        TU8 fromState;
        TU8 toState;
        #endregion


        #region Statically declared constructors
        /// <summary>
        /// Default constructor of class TransitionError.
        /// Base types are allocated
        /// </summary>
        public TransitionError() : base()
        {
            errorInfo = new TStringA();
            fromState = new TU8();
            toState = new TU8();
        }

        /// <summary>
        /// Constructor of class TransitionError.
        /// </summary>
        public TransitionError(TStringA errorInfo, TU8 fromState, TU8 toState)
        {
            // There is no null check. Equals and ToBinaryStream dereference each of these fields.
            this.errorInfo = errorInfo;
            this.fromState = fromState;
            this.toState = toState;
        }

        #endregion

         #region Structural Properties Declared
        [Description("Error information described")]
        public TStringA ErrorInfo
        {
            get { return errorInfo; }
            set { errorInfo = value; }
        }

        [Description("StateId representing state that transition started from")]
        public TU8 FromState
        {
            get { return fromState; }
            set { fromState = value; }
        }

        [Description("StateId representing state that transition should enter")]
        public TU8 ToState
        {
            get { return toState; }
            set { toState = value; }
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
            // Id 67 is what the reader uses to pick TransitionError, so it must stay unique among
            // DeviceValueType ids.
            get { return TransitionError.TypeId; }
        }
        #endregion

        /// <summary>
        /// Overridden together with Equals; returns the same value for every instance.
        /// </summary>
        /// <returns>Always 0</returns>
        public override int GetHashCode()
        {
            // A constant hash keeps equal instances in the same bucket although every field can be
            // reassigned. Lookups rely on Equals to tell them apart.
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
            // The match is on exact type. A derived instance is not compared field by field and
            // goes to base.Equals.
            if (obj.GetType() == typeof(TransitionError))
            {
                TransitionError c = (TransitionError)obj;
                // All three fields must match, so the same error text between different states is
                // a different value.
                if (!this.errorInfo.Equals(c.errorInfo))
                    return false;
                if (!this.fromState.Equals(c.fromState))
                    return false;
                if (!this.toState.Equals(c.toState))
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
        public static bool operator ==(TransitionError a, TransitionError b)
        {
            // Two nulls are equal and a null left side alone is unequal. A null right side reaches
            // Equals, which returns false.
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
        public static bool operator !=(TransitionError a, TransitionError b)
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
                // errorInfo is written first, so the state ids are reachable only after it has
                // been consumed. ParseBinaryStream must keep this order.
                this.errorInfo.ToBinaryStream(writer);
                this.fromState.ToBinaryStream(writer);
                this.toState.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                // A bare throw keeps the stack trace. Earlier fields remain written.
                throw;
            }
        }

        /// <summary>
        /// This method converts all of the bytes in the input stream into the internal properties that
        /// TransitionError is made of. A try catch is used to catch any general exceptions.
        /// </summary>
        /// <param name="reader"> reader The incoming binary stream to parse the internal values of TransitionError from. </param>
        /// <param name="count">The total amount of bytes to read from the incoming binary stream and parse it's internal values from.</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out errorInfo);
                Globals.UnPack(reader, out fromState);
                Globals.UnPack(reader, out toState);
                // This status is set only after both state ids have been read.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // The reader may have advanced into the record already. The status goes back to
                // Unparsed before rethrowing.
                Parsed = ParsedStatus.Unparsed;
                throw;
            }
        }
        #endregion

    }
}
