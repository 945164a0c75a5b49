using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// StatusBeam the type of beam to the laser
    /// </summary>
    [DataAttribute()]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class BeamTranslation : DeviceValueType
    {
        #region Constant class variables

        /// <summary>
        /// The ID of this type. Defined in ASCII, UART and GeoCom-Robotic.
        /// </summary>
        public const UInt16 TypeId = 3602;

        #endregion

        #region Class variables

        /// <summary>
        /// x is written and read before z. Swapping the order in either stream method swaps the
        /// axes on the wire.
        /// </summary>
        private TD64 x;
        private TD64 z;

        #endregion

        #region Constructors and destructor

        /// <summary>
        /// The default constructor.
        /// </summary>
        public BeamTranslation()
        {
            // By default there is no offset on either axis: 0.0 m along x and 0.0 m along z.
            x = new TD64(0.0);
            z = new TD64(0.0);
        }

        /// <summary>
        /// A constructor that initializes the class variables
        /// to the given values.
        /// </summary>
        /// <param name="x">A class variable to initialize.</param>
        /// <param name="z">A class variable to initialize.</param>
        public BeamTranslation(
            TD64 x,
            TD64 z)
        {
            this.x = x;
            this.z = z;
        }

        #endregion


        /// <summary>
        /// Translation along x-axis [m]
        /// </summary>
        [DescriptionAttribute("Translation along x-axis [m]")]
        public TD64 X
        {
            get { return x; }
            set { x = value; }
        }

        /// <summary>
        /// Translation along z-axis [m]
        /// </summary>
        [DescriptionAttribute("Translation along z-axis [m]")]
        public TD64 Z
        {
            get { return z; }
            set { z = value; }
        }

        #region Overrided DeviceValueType members

        /// <inheritdoc />
        public override UInt16 Type_Id
        {
            // 3602 identifies this block in the device protocols named above, so it cannot change
            // on this side alone.
            get { return TypeId; }
        }

        #endregion

        /// <summary>
        /// Returns the "hash value" for this instance. "Hash value" is
        /// a value that is calculated from any member variables that
        /// <see cref="Equals"/> method uses. The information here can
        /// be used in different containers (Dictionary, for example)
        /// to optimize search for values.
        /// </summary>
        /// <returns>
        /// 32-bit signed integer hash value. It's up to the implementor
        /// what that hash value is calculated from.
        /// </returns>
        public override Int32 GetHashCode()
        {
            // Every instance gets the same hash, which stays consistent with Equals even after X
            // or Z is changed.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object">Object</see>
        /// is equal to the current object.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> to compare 
        /// with the current <c>Object</c>.</param>
        /// <returns><c>true</c> if the specified Object is equal to the 
        /// current <c>Object</c>; otherwise, <c>false</c>.</returns>
        public override Boolean Equals(Object obj)
        {
            if (obj == null)
                return false;

            // Only an exact BeamTranslation is compared by axis. A subclass goes to the base
            // comparison.
            if (obj.GetType() == typeof(BeamTranslation))
            {
                BeamTranslation o = (BeamTranslation)obj;
                if (!x.Equals(o.x))
                    return false;
                if (!z.Equals(o.z))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// The equality operator.
        /// </summary>
        /// <param name="a">The first operand.</param>
        /// <param name="b">The second operand.</param>
        /// <returns><c>true</c> if the operands are equal; 
        /// otherwise, <c>false</c>.</returns>
        public static Boolean operator ==(BeamTranslation a, BeamTranslation b)
        {
            // The casts to Object keep these null checks from recursing into this operator.
            if ((Object)a == null && (Object)b == null)
                return true;

            if ((Object)a == null)
                return false;

            return a.Equals(b);
        }

        /// <summary>
        /// The inequality operator.
        /// </summary>
        /// <param name="a">The first operand.</param>
        /// <param name="b">The second operand.</param>
        /// <returns><c>true</c> if the operands are inequal; 
        /// otherwise, <c>false</c>.</returns>
        public static Boolean operator !=(BeamTranslation a, BeamTranslation b)
        {
            return !(a == b);
        }

        #region Public and overrided methods

        /// <summary>
        /// Writes a ekinox binary block of this value into the specified writer.
        /// </summary>
        /// <param name="writer">The writer to write on.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // x goes out before z. ParseBinaryStream relies on this order.
                x.ToBinaryStream(writer);
                z.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace. A failure on z leaves x already in the
                // writer.
                throw;
            }
        }

        /// <summary>
        /// Parses a ekinox binary block from the specified reader.
        /// </summary>
        /// <param name="reader">The reader to read from.</param>
        /// <param name="count">The size in bytes that is available for reading.</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Must unpack in the same x-then-z order that ToBinaryStream writes.
                Globals.UnPack(reader, out x);
                Globals.UnPack(reader, out z);
                // This is set only once both axes are read.
                Parsed = ParsedStatus.Full;
            }
            catch (Exception)
            {
                // If z fails, x may already hold the new value. The status is what marks the block
                // as incomplete.
                Parsed = ParsedStatus.UnParsed;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// StatusTiltAngles contains the measured tilt angles (measurement at Hz = Vz = 0). Offset corrections are already applied.
    /// </summary>
    [DataAttribute()]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class TiltAngles : DeviceValueType
    {
        #region Constant class variables

        /// <summary>
        /// The ID of this type. Defined in ASCII, UART and GeoCom-Robotic.
        /// </summary>
        public const UInt16 TypeId = 3603;

        #endregion

        #region Class variables

        /// <summary>
        /// Both angles are in radians, as the property descriptions state. This type stores and
        /// transmits them without any conversion.
        /// </summary>
        private TD64 trunnion;
        private TD64 sighting;

        #endregion

        #region Constructors and destructor

        /// <summary>
        /// The default constructor.
        /// </summary>
        public TiltAngles()
        {
            // Unlike BeamTranslation, the defaults use TD64's parameterless constructor rather
            // than an explicit 0.0.
            trunnion = new TD64();
            sighting = new TD64();
        }

        /// <summary>
        /// A constructor that initializes the class variables
        /// to the given values.
        /// </summary>
        /// <param name="trunnion">A class variable to initialize.</param>
        /// <param name="sighting">A class variable to initialize.</param>
        public TiltAngles(
            TD64 trunnion,
            TD64 sighting)
        {
            this.trunnion = trunnion;
            this.sighting = sighting;
        }

        #endregion


        /// <summary>
        /// [rad]
        /// </summary>
        [DescriptionAttribute("[rad]")]
        public TD64 Trunnion
        {
            get { return trunnion; }
            set { trunnion = value; }
        }

        /// <summary>
        /// [rad]
        /// </summary>
        [DescriptionAttribute("[rad]")]
        public TD64 Sighting
        {
            get { return sighting; }
            set { sighting = value; }
        }

        #region Overrided DeviceValueType members

        /// <inheritdoc />
        public override UInt16 Type_Id
        {
            // 3603 identifies this block in the device protocols named above, so it cannot change
            // on this side alone.
            get { return TypeId; }
        }

        #endregion

        /// <summary>
        /// Returns the "hash value" for this instance. "Hash value" is
        /// a value that is calculated from any member variables that
        /// <see cref="Equals"/> method uses. The information here can
        /// be used in different containers (Dictionary, for example)
        /// to optimize search for values.
        /// </summary>
        /// <returns>
        /// 32-bit signed integer hash value. It's up to the implementor
        /// what that hash value is calculated from.
        /// </returns>
        public override Int32 GetHashCode()
        {
            // Every instance gets the same hash, which stays consistent with Equals after the
            // angles change.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object">Object</see>
        /// is equal to the current object.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> to compare 
        /// with the current <c>Object</c>.</param>
        /// <returns><c>true</c> if the specified Object is equal to the 
        /// current <c>Object</c>; otherwise, <c>false</c>.</returns>
        public override Boolean Equals(Object obj)
        {
            if (obj == null)
                return false;

            // Only an exact TiltAngles is compared angle by angle. A subclass goes to the base
            // comparison.
            if (obj.GetType() == typeof(TiltAngles))
            {
                TiltAngles o = (TiltAngles)obj;
                if (!trunnion.Equals(o.trunnion))
                    return false;
                if (!sighting.Equals(o.sighting))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// The equality operator.
        /// </summary>
        /// <param name="a">The first operand.</param>
        /// <param name="b">The second operand.</param>
        /// <returns><c>true</c> if the operands are equal; 
        /// otherwise, <c>false</c>.</returns>
        public static Boolean operator ==(TiltAngles a, TiltAngles b)
        {
            // The casts to Object keep these null checks from recursing into this operator.
            if ((Object)a == null && (Object)b == null)
                return true;

            if ((Object)a == null)
                return false;

            return a.Equals(b);
        }

        /// <summary>
        /// The inequality operator.
        /// </summary>
        /// <param name="a">The first operand.</param>
        /// <param name="b">The second operand.</param>
        /// <returns><c>true</c> if the operands are inequal; 
        /// otherwise, <c>false</c>.</returns>
        public static Boolean operator !=(TiltAngles a, TiltAngles b)
        {
            return !(a == b);
        }

        #region Public and overrided methods

        /// <summary>
        /// Writes a ekinox binary block of this value into the specified writer.
        /// </summary>
        /// <param name="writer">The writer to write on.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Trunnion goes out before sighting. ParseBinaryStream must read in the same
                // order.
                trunnion.ToBinaryStream(writer);
                sighting.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses a ekinox binary block from the specified reader.
        /// </summary>
        /// <param name="reader">The reader to read from.</param>
        /// <param name="count">The size in bytes that is available for reading.</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Same trunnion-then-sighting order as ToBinaryStream.
                Globals.UnPack(reader, out trunnion);
                Globals.UnPack(reader, out sighting);
                Parsed = ParsedStatus.Full;
            }
            catch (Exception)
            {
                // If sighting fails, trunnion may already hold the new value. Only this status
                // marks the block as incomplete.
                Parsed = ParsedStatus.UnParsed;
                throw;
            }
        }

        #endregion
    }
}
