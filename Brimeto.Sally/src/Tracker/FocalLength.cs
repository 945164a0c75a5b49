/*
 * Holds the tracker's FOCAL_LENGTH setting as a single TD32 and converts it to and from the
 * device's binary message form. Callers fill it through either constructor or the Value setter.
 * ToBinaryStream then writes that one field, and ParseBinaryStream reads it back and records the
 * outcome in Parsed. Variable_Id, Category and Func_InterfaceId give the fixed identifiers that
 * tag the value as variable 1284 of the tracker interface. Equality compares the stored value, and
 * every instance hashes to the same code.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Sally.Tracker
{
    /// <summary>
    /// This class implements the Sally variable <see href="tc://sally/Sally/Sally_Messages/Interfaces/Tracker/Variables/FOCAL_LENGTH">FOCAL_LENGTH</see>. 
    /// </summary>
    /// <remarks>
    /// <para><b>Assembly:</b> Sally_API <br/><b>Namespace:</b> Brimeto.Sally.Tracker</para>
    /// <para><b>Variable:</b> FOCAL_LENGTH = 1284 [0x504]<br/>
    /// <para><b>Interface:</b> Interface_Tracker = 5 [0x5] (Sally/Sally_Messages/Interfaces/Tracker)</para>
    /// <para><b>Category:</b> Variable</para>
    /// <para>Implemented by the following firmware services.</para>
    /// <list type="bullet">
    /// <item><description><see href="tc://Sally/Sally_RevG/TrackerGen2/Firmware/Drivers/CTL_Driver">CTL_Driver</see></description></item>
    /// <item><description><see href="tc://Sally/Sally_RevG/TrackerGen2/Firmware/Drivers/FrameGrabber_Driver">FrameGrabber_Driver</see></description></item>
    /// <item><description><see href="tc://Sally/Sally_RevG/TrackerGen2/Firmware/Tasks/Distanceometer">Distanceometer</see></description></item>
    /// </list>
    /// <para><b>Producers:</b> (tools capable of setting this variable)</para>
    /// <list type="bullet">
    /// <item><description><see href="tc://Sally/Sally/Tools_General/TS_TrackerInterface">TS_TrackerInterface</see></description></item>
    /// <item><description><see href="tc://Sally/Sally/Tools_General/TrackerGen2DirectDriver">TrackerGen2DirectDriver</see></description></item>
    /// </list>
    /// <para><b>Consumers:</b> (tools capable of getting this variable)</para>
    /// <list type="bullet">
    /// <item><description><see href="tc://Sally/Sally/Tools_General/TS_TrackerInterface">TS_TrackerInterface</see></description></item>
    /// <item><description><see href="tc://Sally/Sally/Tools_General/TrackerGen2DirectDriver">TrackerGen2DirectDriver</see></description></item>
    /// </list>
    /// </remarks>
    [Variable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Used to set the focal length of the tracker")]
    public class FocalLength : VariableType
    {
        /// <summary>
        /// Public constant, so code can match a received variable id without creating an instance;
        /// Variable_Id returns this same number.
        /// </summary>
        public const ushort VariableId = 1284;


        #region member variables
        /// <summary>
        /// The only payload field, so its binary form is the whole binary form of this variable.
        /// </summary>
        private TD32 value;
        #endregion

        #region constructors

		/// <summary>
		/// Default Constructor of FocalLength
		/// </summary>
		public FocalLength()
        {
			this.value = new TD32();

        }

		/// <summary>
		/// Constructor of FocalLength
		/// </summary>
        public FocalLength(
            TD32 value
            )
        {
            // Stores the argument as given, with no range checks.
            this.value = value;
        }

        #endregion

        #region public properties

        [Description(null)]
        public TD32 Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public override ushort Variable_Id
        {
            // Returns the constant, so the id is the same for every instance and cannot be changed
            // by a setter.
            get { return FocalLength.VariableId; }
        }

        public override ushort Category
        {
            // The category enum member is cast to ushort because the base property is declared as
            // ushort.
            get { return (ushort)Enum_VariableCategory_Tracker.Variable; }
        }

        public override byte Func_InterfaceId
        {
            get { return (byte)Enum_InterfaceType.Interface_Tracker; }
        }

        #endregion

        #region public functions

        /// <summary>
        /// Every instance returns 0, so two instances that Equals reports equal always share a hash
        /// code, even after Value is changed.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            FocalLength value;

            if (null == obj)
                return false;
            // An object whose runtime type is not exactly FocalLength, a subclass included, is
            // judged by the base Equals instead of by comparing fields.
            if (obj.GetType() != typeof(FocalLength))
                return base.Equals(obj);

            value = (FocalLength)obj;
            // Equality rests on the TD32's own Equals; this is the only field compared.
            if (!this.value.Equals(value.value))
                return false;
            return true;
        }

        public static bool operator ==(FocalLength a, FocalLength b)
        {
            // Casting to object makes these null checks compare references instead of calling this
            // operator again, which would recurse without end.
            if ((null == (object)a) && (null == (object)b))
                return true;
            if ((null == (object)a) && (null != (object)b))
                return false;
            // Here a is non-null; if b is null, Equals returns false at its first check.
            return a.Equals(b);
        }

        public static bool operator !=(FocalLength a, FocalLength b)
        {
            // Defined through ==, so the two operators always give opposite answers.
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Writes the field through its own ToBinaryStream; ParseBinaryStream must read the
            // same type back, or the value is read wrongly.
            try
            {
                ((DeviceValueType)this.value).ToBinaryStream(writer);


            }
            catch (Exception)
            {
                // Rethrows the exception unchanged with its original stack trace; nothing is
                // logged or undone.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the value straight into the field, replacing the previous one.
                Globals.UnPack(reader, out this.value);

                // Set only after the read returns, so PARSED_OK means the whole payload was read.
                this.Parsed = ParsedStatus.PARSED_OK;
            }
            catch (Exception)
            {
                // The failure is recorded before rethrowing, so a caller that catches the
                // exception can still see from Parsed that the data was bad.
                this.Parsed = ParsedStatus.PARSED_FAILED_BAD_DATA;
                throw;
            }
        }

        #endregion

    }
}
