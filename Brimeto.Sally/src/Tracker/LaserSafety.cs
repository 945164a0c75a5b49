/*
 * Carries the tracker's LASER_SAFETY settings and moves them to and from the device's binary
 * message form. These are a CTL one-wire id held in low and high parts, a minimum and a maximum
 * smd voltage, and a warm-up pulse count. ToBinaryStream writes the five fields and
 * ParseBinaryStream reads them in the same fixed order, so that order is the wire layout.
 * Variable_Id, Category and Func_InterfaceId tag the value as variable 1283 of the tracker
 * interface. Equality compares all five fields, and every instance hashes to the same code.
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
    /// This class implements the Sally variable <see href="tc://sally/Sally/Sally_Messages/Interfaces/Tracker/Variables/LASER_SAFETY">LASER_SAFETY</see>. 
    /// </summary>
    /// <remarks>
    /// <para><b>Assembly:</b> Sally_API <br/><b>Namespace:</b> Brimeto.Sally.Tracker</para>
    /// <para><b>Variable:</b> LASER_SAFETY = 1283 [0x503]<br/>
    /// <para><b>Interface:</b> Interface_Tracker = 5 [0x5] (Sally/Sally_Messages/Interfaces/Tracker)</para>
    /// <para><b>Category:</b> Variable</para>
    /// <para>Implemented by the following firmware services.</para>
    /// <list type="bullet">
    /// <item><description><see href="tc://Sally/Sally_RevG/TrackerGen2/Firmware/Drivers/AOM_Driver">AOM_Driver</see></description></item>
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
    [Description("Used to define the monitoring of laser safety.")]
    public class LaserSafety : VariableType
    {
        /// <summary>
        /// Returned by Variable_Id; a received id can be compared with it without creating an
        /// instance.
        /// </summary>
        public const ushort VariableId = 1283;


        #region member variables
        /// <summary>
        /// The low part is written and read before the high part, so swapping these two fields in
        /// either method changes the wire layout.
        /// </summary>
        private TU32 ctlOneWireIdLow;
        private TU32 ctlOneWireIdHigh;
        /// <summary>
        /// The Description attributes say the smd must stay above the minimum and below the maximum
        /// while safety is monitored; this class only stores and transfers the two limits.
        /// </summary>
        private TD32 smdMinVoltage;
        private TD32 smdMaxVoltage;
        /// <summary>
        /// Per its Description, the number of warm-up pulses during which the smd is not monitored.
        /// </summary>
        private TU32 ignoreWarmUpPulseCount;
        #endregion

        #region constructors

		/// <summary>
		/// Default Constructor of LaserSafety
		/// </summary>
		public LaserSafety()
        {
			// The casts select the TU32(uint) and TD32(float) constructors, so every field starts
			// at an explicit zero.
			this.ctlOneWireIdLow = new TU32((uint)0);
			this.ctlOneWireIdHigh = new TU32((uint)0);
			this.smdMinVoltage = new TD32((float)0);
			this.smdMaxVoltage = new TD32((float)0);
			this.ignoreWarmUpPulseCount = new TU32((uint)0);

        }

		/// <summary>
		/// Constructor of LaserSafety
		/// </summary>
        public LaserSafety(
            TU32 ctlOneWireIdLow,
            TU32 ctlOneWireIdHigh,
            TD32 smdMinVoltage,
            TD32 smdMaxVoltage,
            TU32 ignoreWarmUpPulseCount
            )
        {
            // Stores the five arguments as given; no range or ordering checks are made, so the
            // values reach the device exactly as passed.
            this.ctlOneWireIdLow = ctlOneWireIdLow;
            this.ctlOneWireIdHigh = ctlOneWireIdHigh;
            this.smdMinVoltage = smdMinVoltage;
            this.smdMaxVoltage = smdMaxVoltage;
            this.ignoreWarmUpPulseCount = ignoreWarmUpPulseCount;
        }

        #endregion

        #region public properties

        [Description("The onewire id of the CTL, low.")]
        public TU32 CtlOneWireIdLow
        {
            get { return this.ctlOneWireIdLow; }
            set { this.ctlOneWireIdLow = value; }
        }

        [Description("The onewire id of the CTL, high.")]
        public TU32 CtlOneWireIdHigh
        {
            get { return this.ctlOneWireIdHigh; }
            set { this.ctlOneWireIdHigh = value; }
        }

        [Description("When monitoring laser safety, the smd must be greater than this voltage.")]
        public TD32 SmdMinVoltage
        {
            get { return this.smdMinVoltage; }
            set { this.smdMinVoltage = value; }
        }

        [Description("When monitoring laser safety, the smd must be less than this voltage.")]
        public TD32 SmdMaxVoltage
        {
            get { return this.smdMaxVoltage; }
            set { this.smdMaxVoltage = value; }
        }

        /// <summary>
        /// The Description text contains a line break, so a property grid shows it on two lines.
        /// </summary>
        [Description("Before starting the tracker, a set of warmup pulses are triggered.\nTthe smd will not be monitored during the specified number of pulses.")]
        public TU32 IgnoreWarmUpPulseCount
        {
            get { return this.ignoreWarmUpPulseCount; }
            set { this.ignoreWarmUpPulseCount = value; }
        }

        public override ushort Variable_Id
        {
            // Returns the constant, so every instance reports the same id.
            get { return LaserSafety.VariableId; }
        }

        public override ushort Category
        {
            get { return (ushort)Enum_VariableCategory_Tracker.Variable; }
        }

        public override byte Func_InterfaceId
        {
            get { return (byte)Enum_InterfaceType.Interface_Tracker; }
        }

        #endregion

        #region public functions

        /// <summary>
        /// Every instance returns 0, so instances that Equals reports equal always share a hash
        /// code, even after a setter changes a field.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            LaserSafety value;

            if (null == obj)
                return false;
            // An object whose runtime type is not exactly LaserSafety, a subclass included, falls
            // back to the base Equals.
            if (obj.GetType() != typeof(LaserSafety))
                return base.Equals(obj);

            value = (LaserSafety)obj;
            // Fields are compared in declared order and the first mismatch returns false. For
            // example, two instances that differ only in IgnoreWarmUpPulseCount pass the first
            // four checks and fail at the fifth.
            if (!this.ctlOneWireIdLow.Equals(value.ctlOneWireIdLow))
                return false;
            if (!this.ctlOneWireIdHigh.Equals(value.ctlOneWireIdHigh))
                return false;
            if (!this.smdMinVoltage.Equals(value.smdMinVoltage))
                return false;
            if (!this.smdMaxVoltage.Equals(value.smdMaxVoltage))
                return false;
            if (!this.ignoreWarmUpPulseCount.Equals(value.ignoreWarmUpPulseCount))
                return false;
            return true;
        }

        public static bool operator ==(LaserSafety a, LaserSafety b)
        {
            // Casting to object keeps these checks from calling this operator again.
            if ((null == (object)a) && (null == (object)b))
                return true;
            if ((null == (object)a) && (null != (object)b))
                return false;
            // Here a is non-null; a null b makes Equals return false.
            return a.Equals(b);
        }

        public static bool operator !=(LaserSafety a, LaserSafety b)
        {
            // Defined through ==, so the two operators never disagree.
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Writes the low id, high id, minimum voltage, maximum voltage and pulse count;
            // ParseBinaryStream must read them in exactly this order.
            try
            {
                ((DeviceValueType)this.ctlOneWireIdLow).ToBinaryStream(writer);
                ((DeviceValueType)this.ctlOneWireIdHigh).ToBinaryStream(writer);
                ((DeviceValueType)this.smdMinVoltage).ToBinaryStream(writer);
                ((DeviceValueType)this.smdMaxVoltage).ToBinaryStream(writer);
                ((DeviceValueType)this.ignoreWarmUpPulseCount).ToBinaryStream(writer);


            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack advances the reader past one field, so reordering these lines would
                // shift every later value into the wrong field.
                Globals.UnPack(reader, out this.ctlOneWireIdLow);
                Globals.UnPack(reader, out this.ctlOneWireIdHigh);
                Globals.UnPack(reader, out this.smdMinVoltage);
                Globals.UnPack(reader, out this.smdMaxVoltage);
                Globals.UnPack(reader, out this.ignoreWarmUpPulseCount);

                // Reached only when all five reads succeed.
                this.Parsed = ParsedStatus.PARSED_OK;
            }
            catch (Exception)
            {
                // Fields read before the failing one keep their new values; Parsed records that
                // the data as a whole was bad.
                this.Parsed = ParsedStatus.PARSED_FAILED_BAD_DATA;
                throw;
            }
        }

        #endregion

    }
}
