/*
 * Holds two fine angle readings and two incremented angles, as their property descriptions say,
 * and writes them to and reads them from a binary stream. The four fields are the shared state:
 * constructors and ParseBinaryStream fill them, and Equals compares them in turn. ToBinaryStream
 * and ParseBinaryStream use the same order (fineAngle1, fineAngle2, angle1, angle2), which is the
 * binary layout both sides must keep.
 */
using System;


using System.ComponentModel;

using System.Xml.Serialization;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.AngleTest
{
    /*
     * File: FineAngles.cs
     * Parser om fine vinkler for alle fire sensorer fra  SM_DataStructure.
     */
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FineAngles : DeviceValueType
    {
        /// <summary>
        /// Returned by Type_Id. It is distinct from the numbers used by the other value classes
        /// here.
        /// </summary>
        public const ushort TypeId = 47049;
        //Feltvariable
        private TU32 fineAngle1;
        private TU32 fineAngle2;
        private TU32 angle1;
        private TU32 angle2;


        public FineAngles()
        {
            // Every field starts as a fresh instance, so nothing is null on a new object.
            fineAngle1 = new TU32();
            fineAngle2 = new TU32();
            angle1 = new TU32();
            angle2 = new TU32();
        }

        public FineAngles(TU32 fineAngle1, TU32 fineAngle2, TU32 angle1, TU32 angle2)
        {

            // Stored without null checks. A null field later throws in Equals or ToBinaryStream.
            this.fineAngle1 = fineAngle1;
            this.fineAngle2 = fineAngle2;
            this.angle1 = angle1;
            this.angle2 = angle2;
        }

        //Visning i eigenskabsvinduet.
        [Description("Fine angle from sensor 1.  One turn has 2808 periods.")]
        public TU32 FineAngle1
        { 
            get {return fineAngle1; }
            set { fineAngle1 = value; }
        }

        [Description("Fine angle fronm sensor 2.")]
        public TU32 FineAngle2
        { 
            get {return fineAngle2; }
            set { fineAngle2 = value; }
        }

        [Description("Incremented fine angle for sensor 1.")]
        public TU32 Angle1
        { 
            get {return angle1; }
            set { angle1 = value; }
        }

        [Description("Incremented fine angle for sensor 2.")]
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
            // The constant hash stays consistent with Equals for any field values.
            return 0;
        }

        public override bool Equals(object obj)
        { 
            if (obj == null)
                return false;
            // Only an exact type match passes. A subclass instance is judged by base.Equals.
            if (obj.GetType() == typeof(FineAngles))
                {
                    FineAngles tmpInstance = (FineAngles)obj;
                    // Compares field by field and returns false at the first difference.
                    if (!fineAngle1.Equals(tmpInstance.fineAngle1))
                        return false;
                    if (!fineAngle2.Equals(tmpInstance.fineAngle2))
                        return false;
                    if (!angle1.Equals(tmpInstance.angle1))
                        return false;
                    if (!angle2.Equals(tmpInstance.angle2))
                        return false;
                    return true;
                }
            return base.Equals(obj);
        }

        public static bool operator ==(FineAngles a, FineAngles b)
        {
            // Casting to object compares references and keeps this operator from calling itself.
            if ((object)a == null && (object)b == null)
                return true;
            // A non-null a with a null b goes to Equals, which returns false.
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }
        public static bool operator !=(FineAngles a, FineAngles b)
        {
            // Defined as the negation of ==, so both operators always agree.
            return (!(a == b));
        }


        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Uses the same field order as ParseBinaryStream. Change both together.
                fineAngle1.ToBinaryStream(writer);
                fineAngle2.ToBinaryStream(writer);
                angle1.ToBinaryStream(writer);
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
                // Reads in the write order. Parsed turns Yes only after the fourth read succeeds.
                Globals.UnPack(reader, out fineAngle1);
                Globals.UnPack(reader, out fineAngle2);
                Globals.UnPack(reader, out angle1);
                Globals.UnPack(reader, out angle2);
                Parsed = ParsedStatus.Yes;
            }
            catch (Exception)
            {
                // Records the failure and rethrows the original exception.
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }
}
