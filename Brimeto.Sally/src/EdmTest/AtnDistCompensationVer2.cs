/*
 * Holds one ATN distance-compensation record with two groups of settings of the same shape, one
 * for atn1 and one for atn2. Each group has the coefficients X2, X1 and X0, an upper and a lower
 * DAC limit, and an activation flag. ToBinaryStream writes the twelve values in a fixed sequence,
 * and ParseBinaryStream reads them back in that same sequence, so the two methods must always be
 * changed together. Equals compares the same twelve fields, and the == and != operators both go
 * through Equals.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /*
     * Version of Atn table. First version is called "AtnDistComp" has been obsoleted and all struct have been replaced by AtnDistCompensationVer2.
     * ID has been changed but number of coefficients same.
     */

    [Variable, TypeConverter(typeof(ExpandableObjectConverter)), Description("")]
    public class AtnDistCompensationVer2 : VariableType
    {
        /// <summary>
        /// Identity returned by Variable_Id. Each of the four records in this document has its own
        /// id, but they all share the same category and interface number.
        /// </summary>
        public const UInt16 VariableId = 5405;

        #region Struct parameters

        /// <summary>
        /// The fields are declared in the order they are serialized: the first six belong to atn1,
        /// and the last six repeat the same pattern for atn2.
        /// </summary>
        private TD64 atn1X2;
        private TD64 atn1X1;
        private TD64 atn1X0;
        private TU16 atn1UpperDacLimit;
        private TU16 atn1LowerDacLimit;
        private TBool atn1CompActivation;
        private TD64 atn2X2;
        private TD64 atn2X1;
        private TD64 atn2X0;
        private TU16 atn2UpperDacLimit;
        private TU16 atn2LowerDacLimit;
        private TBool atn2CompActivation;
        #endregion

        #region Constructors

        /// <summary>
        /// Gives every field a fresh default instance. Equals and ToBinaryStream call a method on
        /// each field, so this way they find an object in every one.
        /// </summary>
        public AtnDistCompensationVer2()
        {
            this.atn1X2 = new TD64();
            this.atn1X1 = new TD64();
            this.atn1X0 = new TD64();
            this.atn1UpperDacLimit = new TU16();
            this.atn1LowerDacLimit = new TU16();
            this.atn1CompActivation = new TBool();
            this.atn2X2 = new TD64();
            this.atn2X1 = new TD64();
            this.atn2X0 = new TD64();
            this.atn2UpperDacLimit = new TU16();
            this.atn2LowerDacLimit = new TU16();
            this.atn2CompActivation = new TBool();
        }

        /// <summary>
        /// Stores the twelve arguments as given, with no range checks, so a lower DAC limit above
        /// the upper one is accepted. The parameter order matches the order ToBinaryStream writes
        /// the values.
        /// </summary>
        public AtnDistCompensationVer2(TD64 atn1X2, TD64 atn1X1, TD64 atn1X0, TU16 atn1UpperDacLimit, TU16 atn1LowerDacLimit, TBool atn1CompActivation, 
            TD64 atn2X2, TD64 atn2X1, TD64 atn2X0, TU16 atn2UpperDacLimit, TU16 atn2LowerDacLimit, TBool atn2CompActivation)
        {
            this.atn1X2 = atn1X2;
            this.atn1X1 = atn1X1;
            this.atn1X0 = atn1X0;
            this.atn1UpperDacLimit = atn1UpperDacLimit;
            this.atn1LowerDacLimit = atn1LowerDacLimit;
            this.atn1CompActivation = atn1CompActivation;
            this.atn2X2 = atn2X2;
            this.atn2X1 = atn2X1;
            this.atn2X0 = atn2X0;
            this.atn2UpperDacLimit = atn2UpperDacLimit;
            this.atn2LowerDacLimit = atn2LowerDacLimit;
            this.atn2CompActivation = atn2CompActivation;
        }
        
        #endregion

        #region Struct properties
        
        /// <summary>
        /// Plain accessors over the backing fields. A value assigned here is what the next
        /// ToBinaryStream writes and what Equals compares.
        /// </summary>
        [Description("")]
        public TD64 Atn1X2
        {
            get { return this.atn1X2; }
            set { this.atn1X2 = value; }
        }	

        [Description("")]
        public TD64 Atn1X1
        {
            get { return this.atn1X1; }
            set { this.atn1X1 = value; }
        }	

        [Description("")]
        public TD64 Atn1X0
        {
            get { return this.atn1X0; }
            set { this.atn1X0 = value; }
        }	

        [Description("")]
        public TU16 Atn1UpperDacLimit
        {
            get { return this.atn1UpperDacLimit; }
            set { this.atn1UpperDacLimit = value; }
        }	

        [Description("")]
        public TU16 Atn1LowerDacLimit
        {
            get { return this.atn1LowerDacLimit; }
            set { this.atn1LowerDacLimit = value; }
        }	

        [Description("")]
        public TBool Atn1CompActivation
        {
            get { return this.atn1CompActivation; }
            set { this.atn1CompActivation = value; }
        }	

        [Description("")]
        public TD64 Atn2X2
        {
            get { return this.atn2X2; }
            set { this.atn2X2 = value; }
        }	

        [Description("")]
        public TD64 Atn2X1
        {
            get { return this.atn2X1; }
            set { this.atn2X1 = value; }
        }	

        [Description("")]
        public TD64 Atn2X0
        {
            get { return this.atn2X0; }
            set { this.atn2X0 = value; }
        }	

        [Description("")]
        public TU16 Atn2UpperDacLimit
        {
            get { return this.atn2UpperDacLimit; }
            set { this.atn2UpperDacLimit = value; }
        }	

        [Description("")]
        public TU16 Atn2LowerDacLimit
        {
            get { return this.atn2LowerDacLimit; }
            set { this.atn2LowerDacLimit = value; }
        }	

        [Description("")]
        public TBool Atn2CompActivation
        {
            get { return this.atn2CompActivation; }
            set { this.atn2CompActivation = value; }
        }	
        #endregion

        #region VariableType overriders

        /// <summary>
        /// These three values are constants for every instance. Category 1 and interface 21 are the
        /// same for all four records in this document; only the id differs.
        /// </summary>
        public override UInt16 Variable_Id
        {
            get { return VariableId; }
        }

        public override UInt16 Category
        {
            get { return 1; }
        }

        public override Byte Func_InterfaceId
        {
            get { return 21; }
        }

        #endregion

        #region Overrides GetHashCode Equals and ==

        //hash functions
        public override int GetHashCode()
        {
            // A constant hash keeps equal instances on equal hash codes, as Equals requires. As a
            // result, every instance lands in the same bucket, so hash lookups fall back on Equals
            // against each stored entry.
            return 0;
        }

        // Overrides Equals 
        public override bool Equals(object obj)
        {

            // A null argument is never equal. This check is also what makes a == null return false
            // when a is not null.
            if (obj == null)
                return (false);

            // Tests for the exact type, so an instance of a subclass is not compared field by
            // field; it falls through to base.Equals below.
            if (obj.GetType() == typeof(AtnDistCompensationVer2))
            {
                AtnDistCompensationVer2 temp = (AtnDistCompensationVer2)obj;

                // Fields are compared in declaration order, and the first mismatch returns false.
                // Each comparison uses the field type's own Equals, so TD64.Equals decides what
                // counts as an equal coefficient.
                if (!this.atn1X2.Equals(temp.atn1X2))
                    return (false);

                if (!this.atn1X1.Equals(temp.atn1X1))
                    return (false);

                if (!this.atn1X0.Equals(temp.atn1X0))
                    return (false);

                if (!this.atn1UpperDacLimit.Equals(temp.atn1UpperDacLimit))
                    return (false);

                if (!this.atn1LowerDacLimit.Equals(temp.atn1LowerDacLimit))
                    return (false);

                if (!this.atn1CompActivation.Equals(temp.atn1CompActivation))
                    return (false);

                if (!this.atn2X2.Equals(temp.atn2X2))
                    return (false);

                if (!this.atn2X1.Equals(temp.atn2X1))
                    return (false);

                if (!this.atn2X0.Equals(temp.atn2X0))
                    return (false);

                if (!this.atn2UpperDacLimit.Equals(temp.atn2UpperDacLimit))
                    return (false);

                if (!this.atn2LowerDacLimit.Equals(temp.atn2LowerDacLimit))
                    return (false);

                if (!this.atn2CompActivation.Equals(temp.atn2CompActivation))
                    return (false);

                return (true);
            }

            // Reached only when obj is not exactly this class; the result is whatever
            // VariableType.Equals decides.
            return (base.Equals(obj));
        }

        /// <summary>
        /// The casts to object force plain reference null checks instead of recursing into this
        /// operator. Trace: a null and b null gives true; a null and b set gives false; a set and b
        /// null reaches Equals, whose null check gives false.
        /// </summary>
        static public bool operator ==(AtnDistCompensationVer2 a, AtnDistCompensationVer2 b)
        {
            // If both are null, or both are same instance, return true.
            if (((object)a == null) && ((object)b == null))
                return true;
            // If one is null, but not both, return false.
            if ((object)a == null)
                return false;

            // Return true if the fields match:
            return a.Equals(b);

        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators can never disagree.
        /// </summary>
        static public bool operator !=(AtnDistCompensationVer2 a, AtnDistCompensationVer2 b)
        {
            return !(a == b);
        }

        #endregion

        #region Stream Methodes

        /// <summary>
        /// Writes the atn1 group and then the atn2 group, each as X2, X1, X0, upper limit, lower
        /// limit, activation. This is exactly the sequence ParseBinaryStream reads, so reordering
        /// either method breaks the round trip.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.Atn1X2.ToBinaryStream(writer);
                this.Atn1X1.ToBinaryStream(writer);
                this.Atn1X0.ToBinaryStream(writer);
                this.Atn1UpperDacLimit.ToBinaryStream(writer);
                this.Atn1LowerDacLimit.ToBinaryStream(writer);
                this.Atn1CompActivation.ToBinaryStream(writer);
                this.Atn2X2.ToBinaryStream(writer);
                this.Atn2X1.ToBinaryStream(writer);
                this.Atn2X0.ToBinaryStream(writer);
                this.Atn2UpperDacLimit.ToBinaryStream(writer);
                this.Atn2LowerDacLimit.ToBinaryStream(writer);
                this.Atn2CompActivation.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack trace intact. Any values already
                // written before the failure stay in the writer's stream.
                throw;
            }
        }

        /// <summary>
        /// Replaces every field with a value unpacked from reader, following the write order of
        /// ToBinaryStream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack writes straight into its field through out. If a later read throws,
                // the fields already read keep their new values and the rest keep their old ones.
                Globals.UnPack(reader, out this.atn1X2);
                Globals.UnPack(reader, out this.atn1X1);
                Globals.UnPack(reader, out this.atn1X0);
                Globals.UnPack(reader, out this.atn1UpperDacLimit);
                Globals.UnPack(reader, out this.atn1LowerDacLimit);
                Globals.UnPack(reader, out this.atn1CompActivation);
                Globals.UnPack(reader, out this.atn2X2);
                Globals.UnPack(reader, out this.atn2X1);
                Globals.UnPack(reader, out this.atn2X0);
                Globals.UnPack(reader, out this.atn2UpperDacLimit);
                Globals.UnPack(reader, out this.atn2LowerDacLimit);
                Globals.UnPack(reader, out this.atn2CompActivation);

                // Set only after all twelve reads have succeeded.
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Any failure marks the record as rejected and then lets the same exception
                // continue to the caller.
                this.Parsed = ParsedStatus.Reject;
                throw;
            }
        }
        
        #endregion
    }
}
