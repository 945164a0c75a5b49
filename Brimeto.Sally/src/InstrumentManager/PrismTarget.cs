using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.SurveyingCommon;
using System.ComponentModel;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Contains the return type for the PrismCreateTarget command.
    /// </summary>
    [DataAttribute]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PrismTarget : DeviceValueType
    {
        /// <summary>
        /// TypeId for this data type.
        /// </summary>
        public const ushort TypeId = 0xE008; // 57352

        /// <summary>
        /// Private field for LockMode.
        /// </summary>
        private LockMode lockMode;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PrismTarget()
        {
            // A locally built target starts with autolock Off; parsing replaces this value.
            lockMode = LockMode.Off;
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="lockMode">Init value for LockMode.</param>
        public PrismTarget(LockMode lockMode)
        {
            // The value is stored as given and is not checked against the defined LockMode values.
            this.lockMode = lockMode;
        }

        /// <summary>
        /// Gets or sets the private member lockMode.
        /// Autolock on or off
        /// </summary>
        [Description("Autolock on or off")]
        public LockMode LockMode
        {
            get { return lockMode; }
            set { lockMode = value; }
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
            // A constant hash keeps hashing consistent with the value-based Equals even when
            // LockMode is changed later. All instances share one bucket in hashed collections.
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
            // Only an exact PrismTarget is compared by lock mode; a subclass or any other type
            // goes to base.Equals.
            if (obj.GetType() == typeof(PrismTarget))
            {
                PrismTarget comp = (PrismTarget)obj;
                if (!lockMode.Equals(comp.lockMode))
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
        public static bool operator ==(PrismTarget a, PrismTarget b)
        {
            // Casting to object makes these reference checks and avoids recursing into this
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
        public static bool operator !=(PrismTarget a, PrismTarget b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The whole record is one enum value written by WriteEnum and read back by ReadEnum in
        /// ParseBinaryStream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<LockMode>(lockMode, writer);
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
                lockMode = (LockMode)CalrivoSerializeRoot.ReadEnum<LockMode>(reader);
                // PARSED is set only once the enum has been read.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception)
            {
                // The status is set to FAILED before the exception is rethrown, so callers can
                // check Parsed after catching.
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
