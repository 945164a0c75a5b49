using System;
using Brimeto.Types;
using System.IO;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Contains the return type for the DRCreateTarget command.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DataAttribute]
    public class DrTarget : DeviceValueType
	{
        /// <summary>
        /// TypeId for this data type.
        /// </summary>
        public const ushort TypeId = 0x14E6; // 5326

        /// <summary>
        /// Private field for LaserPointer.
        /// </summary>
        private LaserPointer laserPointer;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DrTarget()
        {
            // A locally built target starts with the laser pointer Off; ParseBinaryStream replaces
            // this value.
            laserPointer = LaserPointer.Off;
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="laserPointer">Init value for LaserPointer.</param>
        public DrTarget(LaserPointer laserPointer)
        {
            // The value is stored as given and is not checked against the defined LaserPointer
            // values.
            this.laserPointer = laserPointer;
        }

        /// <summary>
        /// Gets or sets the private member laserPointer.
        /// Laser pointer is on or off
        /// </summary>
        [Description("Laser pointer is on or off")]
        public LaserPointer LaserPointer
        {
            get { return laserPointer; }
            set { laserPointer = value; }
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
            // A constant hash stays consistent with Equals after LaserPointer is set again. All
            // instances collide in hashed collections.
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
            // Field comparison applies only to exactly DrTarget; subclasses and other types go to
            // base.Equals.
            if (obj.GetType() == typeof(DrTarget))
            {
                DrTarget comp = (DrTarget)obj;
                if (!laserPointer.Equals(comp.laserPointer))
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
        public static bool operator ==(DrTarget a, DrTarget b)
        {
            // The object casts keep these null tests as reference checks rather than calls back
            // into this operator.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            // A null b gives false through Equals.
            return a.Equals(b);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="a">First object.</param>
        /// <param name="b">Second object.</param>
        /// <returns></returns>
        public static bool operator !=(DrTarget a, DrTarget b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The record on the wire is just the laser pointer enum, written with WriteEnum to match
        /// ReadEnum on the parse side.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<LaserPointer>(laserPointer, writer);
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
                laserPointer = (LaserPointer)CalrivoSerializeRoot.ReadEnum<LaserPointer>(reader);
                // Reached only if ReadEnum did not throw.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception)
            {
                // The status is set to FAILED before rethrowing, so the failure stays visible on
                // the instance.
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
