/*
 * Holds two sector-and-angle pairs and moves them to and from a binary stream. The four fields are
 * filled by a constructor or by ParseBinaryStream, shown for editing through the properties, and
 * compared by Equals. ToBinaryStream and ParseBinaryStream share one field order (sektor1, angle1,
 * sektor2, angle2), and that order is the binary layout.
 */
using System;


using System.ComponentModel;

using System.Xml.Serialization;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.AngleTest
{
    /*
     * File: CoarseAngles.cs
     * Parser om grove vinkler for alle fire sensorer fra SM_DataStructure.
     */

    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CoarseAngles : DeviceValueType
    {
        /// <summary>
        /// Reported by Type_Id. It differs from the numbers used by the other value classes here.
        /// </summary>
        public const ushort TypeId = 43911;
        //Feltvariable
        private TU32 sektor1;
        private TU32 angle1;
        private TU32 sektor2;
        private TU32 angle2;



        public CoarseAngles()
        {
            // Fresh instances keep every field non-null, so Equals and ToBinaryStream work on a
            // newly built object.
            sektor1 = new TU32();
            angle1 = new TU32();
            sektor2 = new TU32();
            angle2 = new TU32();
        }

        public CoarseAngles(TU32 sektor1, TU32 angle1, TU32 sektor2, TU32 angle2)
        {

            // Arguments are stored without a null check. A null field makes Equals or
            // ToBinaryStream throw when they call into it.
            this.sektor1 = sektor1;
            this.angle1 = angle1;
            this.sektor2 = sektor2;
            this.angle2 = angle2;
        }

        //Visning i eigenskabsvinduet.
        [Description(null)]
        public TU32 Sektor1
        { 
            get {return sektor1; }
            set { sektor1 = value; }
        }

        [Description(null)]
        public TU32 Angle1
        { 
            get {return angle1; }
            set { angle1 = value; }
        }

        [Description(null)]
        public TU32 Sektor2
        { 
            get {return sektor2; }
            set { sektor2 = value; }
        }

        [Description(null)]
        public TU32 Angle2
        { 
            get {return angle2; }
            set { angle2 = value; }
        }



        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            // The constant hash is consistent with Equals, because equal objects trivially share
            // it.
            return 0;
        }

        public override bool Equals(object obj)
        { 
            if (obj == null)
                return false;
            // Only an exact CoarseAngles passes. Derived types go to base.Equals.
            if (obj.GetType() == typeof(CoarseAngles))
                {
                    CoarseAngles tmpInstance = (CoarseAngles)obj;
                    // The first differing field returns false, so all four must match for a true
                    // result.
                    if (!sektor1.Equals(tmpInstance.sektor1))
                        return false;
                    if (!angle1.Equals(tmpInstance.angle1))
                        return false;
                    if (!sektor2.Equals(tmpInstance.sektor2))
                        return false;
                    if (!angle2.Equals(tmpInstance.angle2))
                        return false;
                    return true;
                }
            return base.Equals(obj);
        }

        public static bool operator ==(CoarseAngles a, CoarseAngles b)
        {
            // The object casts compare references and avoid re-entering this operator.
            if ((object)a == null && (object)b == null)
                return true;
            // A non-null a with a null b reaches Equals, which returns false.
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }
        public static bool operator !=(CoarseAngles a, CoarseAngles b)
        {
            return (!(a == b));
        }


        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The write order must mirror the read order in ParseBinaryStream below.
                sektor1.ToBinaryStream(writer);
                angle1.ToBinaryStream(writer);
                sektor2.ToBinaryStream(writer);
                angle2.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads the pairs back in write order. Parsed is set to Yes only after the last
                // read succeeds.
                Globals.UnPack(reader, out sektor1);
                Globals.UnPack(reader, out angle1);
                Globals.UnPack(reader, out sektor2);
                Globals.UnPack(reader, out angle2);
                Parsed = ParsedStatus.Yes;
            }
            catch (Exception)
            {
                // On any read failure Parsed becomes Fail and the exception is rethrown to the
                // caller.
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }
}
