using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.ComponentModel;

namespace Brimeto.Sally.PcsService
{
    /// <summary>
    /// Limit values for function DirtTestFine.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    [Description("Limit values for function DirtTestFine.")]
    public class SignalLimits : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Numeric identity of this record. The sensor offset limits use 9217.
        /// </summary>
        public const ushort VariableId = 9218;
        // Parameters/data fields:
        TU32 minHorSignal;
        TU32 maxHorStd;
        TU32 minVertSignal;
        TU32 maxVertStd;

        /// <summary>
        /// Creates default instance of the object.
        /// </summary>
        public SignalLimits()
        {
            // The default mean signal limit is 1800. With Signal = sqrt(cos² + sin²) / 1000, cos =
            // 1080000 and sin = 1440000 give a root of 1800000 and a signal of exactly 1800.
            minHorSignal = new TU32(1800u);
            // The default standard deviation limit is 45, the same for both axes.
            maxHorStd = new TU32(45u);
            // The vertical defaults equal the horizontal ones.
            minVertSignal = new TU32(1800u);
            maxVertStd = new TU32(45u);
        }

        /// <summary>
        /// Creates new instance of the object with the given parameter values.
        /// </summary>
        /// <param name="minHorSignal">Limit for mean horizontal signal. Signal = sqr( cos^2 + sin^2 )/1000.(Default value = 1800)[0 - 1400000]</param>
        /// <param name="maxHorStd">Limits for horizontal Stadard dev.(Default value = 45)[0 - 1400000]</param>
        /// <param name="minVertSignal">Limit for vertical mean signal.(Default value = 1800)[0 - 1400000]</param>
        /// <param name="maxVertStd">Limits for vertical Standard dev.(Default value = 45)[0 - 1400000]</param>
        public SignalLimits(TU32 minHorSignal, TU32 maxHorStd, TU32 minVertSignal, TU32 maxVertStd)
        {
            // The documented range 0 to 1400000 is not checked by this constructor or by the
            // setters.
            this.minHorSignal = minHorSignal;
            this.maxHorStd = maxHorStd;
            this.minVertSignal = minVertSignal;
            this.maxVertStd = maxVertStd;
        }

        /// <summary>
        /// Limit for mean horizontal signal. Signal = sqr( cos^2 + sin^2 )/1000.
        /// </summary>
        [Description("Limit for mean horizontal signal. Signal = sqr( cos^2 + sin^2 )/1000.")]
        public TU32 MinHorSignal
        {
            get { return minHorSignal; }
            set { minHorSignal = value; }
        }

        /// <summary>
        /// Limits for horizontal Stadard dev.
        /// </summary>
        [Description("Limits for horizontal Stadard dev.")]
        public TU32 MaxHorStd
        {
            get { return maxHorStd; }
            set { maxHorStd = value; }
        }

        /// <summary>
        /// Limit for vertical mean signal.
        /// </summary>
        [Description("Limit for vertical mean signal.")]
        public TU32 MinVertSignal
        {
            get { return minVertSignal; }
            set { minVertSignal = value; }
        }

        /// <summary>
        /// Limits for vertical Standard dev.
        /// </summary>
        [Description("Limits for vertical Standard dev.")]
        public TU32 MaxVertStd
        {
            get { return maxVertStd; }
            set { maxVertStd = value; }
        }


        #region "VariableType members"

        /// <summary>
        /// Device variable id
        /// </summary>
        public override ushort Variable_Id
        {
            get { return SignalLimits.VariableId; }
        }

        /// <summary>
        /// Device variable category
        /// </summary>
        public override ushort Category
        {
            // Category 32 is shared with LimitsCheckSensorOffset. The calibration records use 1.
            get { return 32; }
        }

        /// <summary>
        /// Device function interface id
        /// </summary>
        public override byte Func_InterfaceId
        {
            // Interface id 36 is shared by every record of this service.
            get { return 36; }
        }
        #endregion

        #region "Object methods and operators overrides"

        /// <summary>
        /// Returns a hash code of the object.
        /// </summary>
        /// <returns>A hash key</returns>
        public override int GetHashCode()
        {
            // A constant hash keeps equal records hashing alike while all four limits stay
            // mutable.
            return 0;
        }

        /// <summary>
        /// Tests if the given object is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to test for equallity with.</param>
        /// <returns>True if the objects are equal.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // An exact type check. A subclass instance goes to the base class instead of being
            // compared field by field.
            if (obj.GetType() != typeof(SignalLimits))
            {
                return base.Equals(obj);
            }
            SignalLimits objSignalLimits = (SignalLimits)obj;

            // Fields are compared in declaration order, and the first difference returns false.
            if (!minHorSignal.Equals(objSignalLimits.minHorSignal))
            {
                return false;
            }

            if (!maxHorStd.Equals(objSignalLimits.maxHorStd))
            {
                return false;
            }

            if (!minVertSignal.Equals(objSignalLimits.minVertSignal))
            {
                return false;
            }

            if (!maxVertStd.Equals(objSignalLimits.maxVertStd))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tests if all the properties of object a is equal to object b.
        /// </summary>
        /// <param name="a">The first object</param>
        /// <param name="b">The second object</param>
        /// <returns>True if the properties of object a is the same as the properties of object b.</returns>
        public static bool operator ==(SignalLimits a, SignalLimits b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }

            if ((object)a == null)
            {
                return false;
            }
            // a is non-null here. A null b gives false from Equals.
            return a.Equals(b);
        }

        /// <summary>
        /// Tests if any on the properties of object a is 
        /// different from the same property on  in object b.
        /// </summary>
        /// <param name="a">The first object</param>
        /// <param name="b">The second object</param>
        /// <returns>True if any properties is different in the two object.</returns>
        public static bool operator !=(SignalLimits a, SignalLimits b)
        {
            // Defined through == so the two operators never disagree.
            return !(a == b);
        }
        #endregion

        #region "Data handling utility functions"

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Write order is hor signal, hor std, vert signal, vert std. ParseBinaryStream
                // reads in the same order, so a swap on one side only exchanges limits on the
                // device.
                minHorSignal.ToBinaryStream(writer);
                maxHorStd.ToBinaryStream(writer);
                minVertSignal.ToBinaryStream(writer);
                maxVertStd.ToBinaryStream(writer);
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
                // Reads in exactly the write order of ToBinaryStream.
                Globals.UnPack(reader, out this.minHorSignal);
                Globals.UnPack(reader, out this.maxHorStd);
                Globals.UnPack(reader, out this.minVertSignal);
                Globals.UnPack(reader, out this.maxVertStd);
                // Set only after all four values were read.
                this.Parsed = ParsedStatus.ParsedOK;
            }
            catch (Exception)
            {
                // Fields unpacked before the failure may already hold new values while the rest
                // keep old ones. The record is marked failed and the exception passes on.
                this.Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }

        #endregion
    }
}
