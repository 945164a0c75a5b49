using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.ComponentModel;

namespace Brimeto.Sally.PcsService
{
    /// <summary>
    /// The positions of the end stops
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    [Description("The positions of the end stops")]
    public class VerticalEndStop : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Numeric identity of this record on the device.
        /// </summary>
        public const ushort VariableId = 9219;
        // Parameters/data fields:
        TBool on;
        TD64 face1;
        TD64 face2;

        /// <summary>
        /// Creates default instance of the object.
        /// </summary>
        public VerticalEndStop()
        {
            // End stops are enabled by default, matching the documented default 1.
            on = new TBool(true);
            // The defaults are 2.82 for face 1 and 4 for face 2. Each face has its own documented
            // range, 0 to 149025 for face 1 and -51473 to 145950 for face 2. Neither range is
            // checked here, in the other constructor or in the setters.
            face1 = new TD64(2.82);
            face2 = new TD64(4d);
        }

        /// <summary>
        /// Creates new instance of the object with the given parameter values.
        /// </summary>
        /// <param name="on">Enable/disable of the firmware controlled end stops(Default value = 1)</param>
        /// <param name="face1">Position of the face 1 end stop(Default value = 2.82)[0 - 149025]</param>
        /// <param name="face2">Position of the face 2 end stop(Default value = 4)[-51473 - 145950]</param>
        public VerticalEndStop(TBool on, TD64 face1, TD64 face2)
        {
            this.on = on;
            this.face1 = face1;
            this.face2 = face2;
        }

        /// <summary>
        /// Enable/disable of the firmware controlled end stops
        /// </summary>
        [Description("Enable/disable of the firmware controlled end stops")]
        public TBool On
        {
            get { return on; }
            set { on = value; }
        }

        /// <summary>
        /// Position of the face 1 end stop
        /// </summary>
        [Description("Position of the face 1 end stop")]
        public TD64 Face1
        {
            get { return face1; }
            set { face1 = value; }
        }

        /// <summary>
        /// Position of the face 2 end stop
        /// </summary>
        [Description("Position of the face 2 end stop")]
        public TD64 Face2
        {
            get { return face2; }
            set { face2 = value; }
        }


        #region "VariableType members"

        /// <summary>
        /// Device variable id
        /// </summary>
        public override ushort Variable_Id
        {
            get { return VerticalEndStop.VariableId; }
        }

        /// <summary>
        /// Device variable category
        /// </summary>
        public override ushort Category
        {
            // Category 2, unlike the 1 and 32 of the other records of this service.
            get { return 2; }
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
            // A constant hash keeps equal records hashing alike while the flag and both positions
            // stay settable.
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
            // Only an exact VerticalEndStop is compared field by field. Other types go to the base
            // class.
            if (obj.GetType() != typeof(VerticalEndStop))
            {
                return base.Equals(obj);
            }
            VerticalEndStop objVerticalEndStop = (VerticalEndStop)obj;

            // The enable flag is compared too, so equal positions with different flags are
            // unequal.
            if (!on.Equals(objVerticalEndStop.on))
            {
                return false;
            }

            if (!face1.Equals(objVerticalEndStop.face1))
            {
                return false;
            }

            if (!face2.Equals(objVerticalEndStop.face2))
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
        public static bool operator ==(VerticalEndStop a, VerticalEndStop b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }

            if ((object)a == null)
            {
                return false;
            }
            // a is non-null here, and Equals returns false for a null b.
            return a.Equals(b);
        }

        /// <summary>
        /// Tests if any on the properties of object a is 
        /// different from the same property on  in object b.
        /// </summary>
        /// <param name="a">The first object</param>
        /// <param name="b">The second object</param>
        /// <returns>True if any properties is different in the two object.</returns>
        public static bool operator !=(VerticalEndStop a, VerticalEndStop b)
        {
            // Negating == keeps both operators consistent.
            return !(a == b);
        }
        #endregion

        #region "Data handling utility functions"

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The layout is flag, face 1, face 2. ParseBinaryStream must read in the same
                // order.
                on.ToBinaryStream(writer);
                face1.ToBinaryStream(writer);
                face2.ToBinaryStream(writer);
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
                // Reads in the write order of ToBinaryStream.
                Globals.UnPack(reader, out this.on);
                Globals.UnPack(reader, out this.face1);
                Globals.UnPack(reader, out this.face2);
                // Set only after the flag and both positions were read.
                this.Parsed = ParsedStatus.ParsedOK;
            }
            catch (Exception)
            {
                // Fields read before the failure may already hold new values. The record is marked
                // failed and the exception passes on.
                this.Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }

        #endregion
    }
}
