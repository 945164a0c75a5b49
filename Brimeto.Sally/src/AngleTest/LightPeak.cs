/*
 * Describes one light peak by a position, an intence value and a reference-line flag, and moves it
 * to and from a binary stream. CoarsePeak holds arrays of this type. The three fields are filled
 * by a constructor or by ParseBinaryStream and compared by Equals. They are written and read in
 * one fixed order (position, intence, refLine), which both stream methods must share.
 */
using System;


using System.ComponentModel;

using System.Xml.Serialization;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.AngleTest
{
    /*
     * File: LightPeak.cs
     * Parser om lyspuk fra SM_DataStructure.
     */

    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class LightPeak : DeviceValueType
    {
        /// <summary>
        /// Returned by Type_Id. It differs from the numbers used by the other value classes here.
        /// </summary>
        public const ushort TypeId = 50877;
        //Feltvariable
        private TU16 position;
        private TU16 intence;
        private TBool refLine;



        public LightPeak()
        {
            // Fresh instances ensure no field is null on a new object.
            position = new TU16();
            intence = new TU16();
            refLine = new TBool();
        }

        public LightPeak(TU16 position, TU16 intence, TBool refLine)
        {

            // Stored without null checks. A null field throws later in Equals or ToBinaryStream.
            this.position = position;
            this.intence = intence;
            this.refLine = refLine;
        }

        //Visning i eigenskabsvinduet.
        [Description(null)]
        public TU16 Position
        { 
            get {return position; }
            set { position = value; }
        }

        [Description(null)]
        public TU16 Intence
        { 
            get {return intence; }
            set { intence = value; }
        }

        [Description(null)]
        public TBool RefLine
        { 
            get {return refLine; }
            set { refLine = value; }
        }



        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            // The constant hash stays consistent with Equals, which compares field values.
            return 0;
        }

        public override bool Equals(object obj)
        { 
            if (obj == null)
                return false;
            // Only an exact type match passes. A derived instance is judged by base.Equals.
            if (obj.GetType() == typeof(LightPeak))
                {
                    LightPeak tmpInstance = (LightPeak)obj;
                    // The first differing field returns false, so all three must match for a true
                    // result.
                    if (!position.Equals(tmpInstance.position))
                        return false;
                    if (!intence.Equals(tmpInstance.intence))
                        return false;
                    if (!refLine.Equals(tmpInstance.refLine))
                        return false;
                    return true;
                }
            return base.Equals(obj);
        }

        public static bool operator ==(LightPeak a, LightPeak b)
        {
            // Casting to object compares references and avoids recursion into this operator.
            if ((object)a == null && (object)b == null)
                return true;
            // A non-null a with a null b reaches Equals, which returns false.
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }
        public static bool operator !=(LightPeak a, LightPeak b)
        {
            return (!(a == b));
        }


        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The write order must match the read order in ParseBinaryStream.
                position.ToBinaryStream(writer);
                intence.ToBinaryStream(writer);
                refLine.ToBinaryStream(writer);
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
                // Reads back in the write order. Parsed is Yes only after the flag has been read.
                Globals.UnPack(reader, out position);
                Globals.UnPack(reader, out intence);
                Globals.UnPack(reader, out refLine);
                Parsed = ParsedStatus.Yes;
            }
            catch (Exception)
            {
                // Marks the failure and rethrows, so the caller still sees the exception.
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }
}
