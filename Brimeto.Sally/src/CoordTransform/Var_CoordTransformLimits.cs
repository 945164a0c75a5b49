using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CoordTransform
{
	/// <summary>
	/// Limits used to validate distance data included in video events.
	/// </summary>
	[VariableAttribute()]
    [System.ComponentModel.Description("Limits used to validate distance data included in video events. Changed value applies when entering run state")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class Var_CoordTransformLimits : VariableType
    {
		/// <summary>
		/// The unique ID for this Var_CoordTransformLimits variable.
		/// </summary>
        public const ushort VariableId = 9729; // 0x2601

        /// <summary>
        /// Defaults are in meters. The beam may move 0.0001 m (0.1 mm) at target distance before
        /// movement is detected, and 0.007 m (7 mm) before the distance stops being valid, so the
        /// validity limit is 70 times the movement limit.
        /// </summary>
        TD64 isMovingLimit = new TD64(0.0001);
        TD64 isDistanceValidLimit = new TD64(0.007);
        /// <summary>
        /// By default the limits are applied only for target distances from 1 m to 100 m. The
        /// Description attribute says a changed value applies when entering run state.
        /// </summary>
        TD64 maxDistance = new TD64(100);
        TD64 minDistance = new TD64(1);

		/// <summary>
		/// Constructor that takes no arguments.
		/// </summary>
        public Var_CoordTransformLimits()
            : base()
        {
        }

		/// <summary>
		/// Constructor that takes all member variables as argument.
		/// </summary>
		/// <param name="isMovingLimit">Distance when beam is considered moving.</param>
		/// <param name="isDistanceValidLimit">Limit when distance couple to current measurement is considered valid.</param>
		/// <param name="maxDistance">Maximum distance when limit checking is performed.</param>
		/// <param name="minDistance">Minimum distance when limit checking is performed.</param>
        public Var_CoordTransformLimits(TD64 isMovingLimit, TD64 isDistanceValidLimit, TD64 maxDistance, TD64 minDistance)
            : base()
        {
            this.isMovingLimit = isMovingLimit;
            this.isDistanceValidLimit = isDistanceValidLimit;
            this.maxDistance = maxDistance;
            this.minDistance = minDistance;
        }
		/// <summary>
		/// Distance when beam is considered moving.
		/// </summary>
		[System.ComponentModel.Description("Limit where ccb detects movement, meters the edm beam is allowed to move at target distance.")]
        public TD64 IsMovingLimit
        {
            get { return isMovingLimit; }
            set { isMovingLimit = value; }
        }


		/// <summary>
		/// Limit when distance couple to current measurement is considered valid.
		/// </summary>
        [System.ComponentModel.Description("Limit where distance reamins valid, meters the edm beam is allowed to move at target distance.")]
        public TD64 IsDistanceValidLimit
        {
            get { return isDistanceValidLimit; }
            set { isDistanceValidLimit = value; }
        }

		/// <summary>
		/// Maximum distance when limit checking is performed.
		/// </summary>
        [System.ComponentModel.Description("Max target distance to use when applying limits. unit is meters.")]
        public TD64 MaxDistance
        {
            get { return maxDistance; }
            set { maxDistance = value; }
        }

		/// <summary>
		/// Minimum distance when limit checking is performed.
		/// </summary>
        [System.ComponentModel.Description("Min target distance to use when applying limits. unit is meters.")]
        public TD64 MinDistance
        {
            get { return minDistance; }
            set { minDistance = value; }
        }

		/// <summary>
		/// The unique variable ID.
		/// </summary>
        public override ushort Variable_Id { get { return Var_CoordTransformLimits.VariableId; } }

		/// <summary>
		/// The variable's category.
		/// </summary>
        public override ushort Category { get { return 0x40; } }

		/// <summary>
		/// The unit's unique ID.
		/// </summary>
        public override byte Func_InterfaceId { get { return 38; } }

        /// <summary>
        /// Overrides GetHashCode.
        /// </summary>
        /// <returns>Always zero.</returns>
        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals, which compares fields that setters can
            // change at any time. Every instance falls in the same hash bucket.
            return 0;
        }

        /// <summary>
        /// Overrides Equals.
        /// </summary>
        /// <param name="obj">The other object to compare with.</param>
        /// <returns>True if the objects are the same.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (obj.GetType() == typeof(Var_CoordTransformLimits))
            {
                // Reached only when obj is exactly this type; a derived instance falls through to
                // base.Equals instead of the field comparison.
                Var_CoordTransformLimits a = (Var_CoordTransformLimits)obj;

                // All four limits must match, and they are compared in the same order as they are
                // serialized.
                if (!isMovingLimit.Equals(a.isMovingLimit))
                    return false;
                else if (!isDistanceValidLimit.Equals(a.isDistanceValidLimit))
                    return false;
                else if (!maxDistance.Equals(a.maxDistance))
                    return false;
                else if (!minDistance.Equals(a.minDistance))
                    return false;
                else
                    return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Overrides ==.
        /// </summary>
        /// <param name="a">Instance of this class.</param>
        /// <param name="b">Another instance of this class to compare with.</param>
        /// <returns>True if the objects are the same.</returns>
        public static bool operator ==(Var_CoordTransformLimits a, Var_CoordTransformLimits b)
        {
            // Casting to object gives a reference comparison and avoids recursing into this
            // operator. Two nulls are equal, and a null left side against a non-null right side is
            // unequal. A non-null left side delegates to Equals, which returns false for a null
            // right side.
            if ((object)a == null && (object)b == null)
                return true;
            else if ((object)a == null)
                return false;
            else
                return a.Equals(b);
        }

        /// <summary>
        /// Overrides !=.
        /// </summary>
        /// <param name="a">Instance of this class.</param>
        /// <param name="b">Another instance of this class to compare with.</param>
        /// <returns>True if the objects are not the same.</returns>
        public static bool operator !=(Var_CoordTransformLimits a, Var_CoordTransformLimits b)
        {
            // Defined through == so both operators share the same null handling.
            return !(a == b);
        }

        /// <summary>
        /// Writes this object out onto a stream.
        /// </summary>
        /// <param name="writer">The stream writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The wire layout is four TD64 values in this order. ParseBinaryStream reads them
                // back in the same order, so reordering either side shifts every value into the
                // wrong limit.
                isMovingLimit.ToBinaryStream(writer);
                isDistanceValidLimit.ToBinaryStream(writer);
                maxDistance.ToBinaryStream(writer);
                minDistance.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Reads this object in from a stream.
        /// </summary>
        /// <param name="reader">The stream reader.</param>
        /// <param name="count">ULC containing 4 bytes. First 2 is variable data, the rest is variable operation (see VariableAttributes class).</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Fields are replaced one at a time, so a failure partway leaves the earlier
                // limits updated and the later ones at their old values.
                Globals.UnPack(reader, out isMovingLimit);
                Globals.UnPack(reader, out isDistanceValidLimit);
                Globals.UnPack(reader, out maxDistance);
                Globals.UnPack(reader, out minDistance);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // The status is marked Fail before rethrowing, so the object records that it holds
                // a partial parse.
                this.Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }
}
