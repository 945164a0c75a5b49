using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Sally.Mx35Test;
using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Structure holding a full distance measurement raw data from pulses. Each GDI chip stores 3 pulses in an array.
    /// Pulse index 0 (Reference pulse) contains start time stamp as well.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [DataAttribute]
    public class RawDistanceData : DeviceValueType
    {
        #region Consts
        /// <summary>
        /// This class type identification is 34766
        /// </summary>
        public new const ushort TypeId = 34766;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public RawDistanceData()
        {
            // Every member starts as a fresh instance because ToBinaryStream and Equals call into
            // members without null checks. This lets a default-constructed object be encoded and
            // compared.
            referencePulse = new RawPulseData();
            firstTargetPulse = new RawPulseData();
            secondTargetPulse = new RawPulseData();
            timeStamp = new TSyncTime();
            // Although named notUsed, these nine TU32 members are written, read and compared like
            // the others, so they must be allocated here too.
            notUsed1 = new TU32();
            notUsed2 = new TU32();
            notUsed3 = new TU32();
            notUsed4 = new TU32();
            notUsed5 = new TU32();
            notUsed6 = new TU32();
            notUsed7 = new TU32();
            notUsed8 = new TU32();
            notUsed9 = new TU32();
        }

        /// <summary>
        /// Create a new object with initial values
        /// </summary>
        /// <param name="referencePulse">
        /// If the 12-bit value "Chunk_Count" differ from 0, this PulseData class includes valid data from reference pulse.
        /// </param>
        /// <param name="firstTargetPulse">
        /// If the 12-bit value "Chunk_Count" differ from 0, this PulseData class includes valid data the first target the laser pulse hit.
        /// </param>
        /// <param name="secondTargetPulse">
        /// If the 12-bit value "Chunk_Count" differ from 0, this PulseData class includes valid data of a second target the laser pulse hit.
        /// A target at a longer distance then the first pulse received (PulseB).
        /// </param>
        /// <param name="timeStamp">
        /// TSyncTime when pulse was sent from distance meter.
        /// </param>
        public RawDistanceData(RawPulseData referencePulse, RawPulseData firstTargetPulse, RawPulseData secondTargetPulse, TSyncTime timeStamp, TU32 notUsed1, TU32 notUsed2, TU32 notUsed3, TU32 notUsed4, TU32 notUsed5, TU32 notUsed6, TU32 notUsed7, TU32 notUsed8, TU32 notUsed9)
        {
            // Arguments are stored as given and nothing here checks them. Every member must be set
            // before encoding or comparing.
            this.referencePulse = referencePulse;
            this.firstTargetPulse = firstTargetPulse;
            this.secondTargetPulse = secondTargetPulse;
            this.timeStamp = timeStamp;
            this.notUsed1 = notUsed1;
            this.notUsed2 = notUsed2;
            this.notUsed3 = notUsed3;
            this.notUsed4 = notUsed4;
            this.notUsed5 = notUsed5;
            this.notUsed6 = notUsed6;
            this.notUsed7 = notUsed7;
            this.notUsed8 = notUsed8;
            this.notUsed9 = notUsed9;
        }
        #endregion

        #region Properties
        /// <summary>
        /// If the 12-bit value "Chunk_Count" differ from 0, this PulseData class includes valid data from reference pulse.
        /// </summary>
        [System.ComponentModel.Description(@"If the 12-bit value ""Chunk_Count"" differ from 0,
this PulseData class includes valid data from reference pulse.")]
        public RawPulseData ReferencePulse { get => referencePulse; set => referencePulse = value; }

        /// <summary>
        /// If the 12-bit value "Chunk_Count" differ from 0, this PulseData class includes valid data the first target the laser pulse hit.
        /// </summary>
        [System.ComponentModel.Description(@"If the 12-bit value ""Chunk_Count"" differ from 0,
this PulseData class includes valid data the first target the laser pulse hit.")]
        public RawPulseData FirstTargetPulse { get => firstTargetPulse; set => firstTargetPulse = value; }

        /// <summary>
        /// If the 12-bit value "Chunk_Count" differ from 0, this PulseData class includes valid data of a second target the laser pulse hit.  
        /// A target at a longer distance then the first pulse received (PulseB).
        /// </summary>
        [System.ComponentModel.Description(@"If the 12-bit value ""Chunk_Count"" differ from 0,
this PulseData class includes valid data of a second target the laser pulse hit.
A target at a longer distance then the first pulse received (PulseB).")]
        public RawPulseData SecondTargetPulse { get => secondTargetPulse; set => secondTargetPulse = value; }

        /// <summary>
        /// TSyncTime when pulse was sent from distance meter.
        /// </summary>
        [System.ComponentModel.Description(@"TSyncTime when pulse was sent from distance meter.")]
        public TSyncTime TimeStamp { get => timeStamp; set => timeStamp = value; }

        /// <summary>
        /// Description(null) leaves the notUsed properties without help text in the property grid.
        /// They still appear there and still take part in encoding and equality.
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TU32 NotUsed1 { get => notUsed1; set => notUsed1 = value; }

        [System.ComponentModel.Description(null)]
        public TU32 NotUsed2 { get => notUsed2; set => notUsed2 = value; }

        [System.ComponentModel.Description(null)]
        public TU32 NotUsed3 { get => notUsed3; set => notUsed3 = value; }

        [System.ComponentModel.Description(null)]
        public TU32 NotUsed4 { get => notUsed4; set => notUsed4 = value; }

        [System.ComponentModel.Description(null)]
        public TU32 NotUsed5 { get => notUsed5; set => notUsed5 = value; }

        [System.ComponentModel.Description(null)]
        public TU32 NotUsed6 { get => notUsed6; set => notUsed6 = value; }

        [System.ComponentModel.Description(null)]
        public TU32 NotUsed7 { get => notUsed7; set => notUsed7 = value; }

        [System.ComponentModel.Description(null)]
        public TU32 NotUsed8 { get => notUsed8; set => notUsed8 = value; }

        [System.ComponentModel.Description(null)]
        public TU32 NotUsed9 { get => notUsed9; set => notUsed9 = value; }

        /// <summary>
        /// Type identification of this class
        /// </summary>
        public override ushort Type_Id => TypeId;

        #endregion

        #region Methods
        #region Encode/Parse
        /// <summary>
        /// Encode this class as a byte Stream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Field order here is the wire layout and must match ParseBinaryStream exactly: three
            // pulses, the time stamp, then notUsed1 to notUsed9. Moving or dropping a field shifts
            // every later field on the reading side.
            try
            {
                // Reference pulse
                referencePulse.ToBinaryStream(writer);

                // First target hit
                firstTargetPulse.ToBinaryStream(writer);

                // Second target hit pulse
                secondTargetPulse.ToBinaryStream(writer);

                // Time when distance measurement was done (measure: ref, target 1 & target 2)
                timeStamp.ToBinaryStream(writer);
                // All nine are written because ParseBinaryStream reads all nine unconditionally.
                notUsed1.ToBinaryStream(writer);
                notUsed2.ToBinaryStream(writer);
                notUsed3.ToBinaryStream(writer);
                notUsed4.ToBinaryStream(writer);
                notUsed5.ToBinaryStream(writer);
                notUsed6.ToBinaryStream(writer);
                notUsed7.ToBinaryStream(writer);
                notUsed8.ToBinaryStream(writer);
                notUsed9.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Exceptions from any member's encoder reach the caller unchanged. Bytes already
                // written to the stream are not undone here.
                throw;
            }
        }

        /// <summary>
        /// Parse the binary stream and fill in the content
        /// </summary>
        /// <param name="reader">BinaryReader</param>
        /// <param name="count">Number of elements rterieved</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Reads in exactly the order ToBinaryStream writes.
            try
            {
                // Reference pulse
                Globals.UnPack<RawPulseData>(reader, out referencePulse);

                // First target hit pulse
                Globals.UnPack<RawPulseData>(reader, out firstTargetPulse);

                // Second target hit pulse
                Globals.UnPack<RawPulseData>(reader, out secondTargetPulse);

                // Time when distance measurement was done (measure: ref, target 1 & target 2)
                Globals.UnPack<TSyncTime>(reader, out timeStamp);
                Globals.UnPack<TU32>(reader, out notUsed1);
                Globals.UnPack<TU32>(reader, out notUsed2);
                Globals.UnPack<TU32>(reader, out notUsed3);
                Globals.UnPack<TU32>(reader, out notUsed4);
                Globals.UnPack<TU32>(reader, out notUsed5);
                Globals.UnPack<TU32>(reader, out notUsed6);
                Globals.UnPack<TU32>(reader, out notUsed7);
                Globals.UnPack<TU32>(reader, out notUsed8);
                Globals.UnPack<TU32>(reader, out notUsed9);

                // Set only after all thirteen members were read, so a stream that ends early never
                // leaves this object marked Parsed.
                Parsed = ParsedStatus.Parsed; // Successfully parsed
            }
            catch (Exception)
            {
                // The object is marked Error before the exception is rethrown. Members read before
                // the failure already hold their new values.
                Parsed = ParsedStatus.Error; // Parse error occured
                throw;
            }
        }

        #endregion

        #region Object methods
        /// <summary>
        /// Create a HashCode
        /// </summary>
        /// <returns>Current hash code</returns>
        public override int GetHashCode()
        {
            // A constant hash agrees with Equals whatever the field values. It also stays stable
            // when a setter replaces a member.
            return 0;
        }

        /// <summary>
        /// Compare two object of same type
        /// </summary>
        /// <param name="obj">Object to compare to</param>
        /// <returns>True is these two Distance Raw Data objects is equal, otherwise false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Only an exact RawDistanceData is compared member by member. A derived type or any
            // other object goes to the base class Equals.
            if (obj.GetType() == typeof(RawDistanceData))
            {
                RawDistanceData s = (RawDistanceData)obj;

                // Members of this instance are called without null checks. Each comparison uses
                // that member type's own Equals, and the first mismatch returns false.
                if (!referencePulse.Equals(s.referencePulse)) return false;
                if (!firstTargetPulse.Equals(s.firstTargetPulse)) return false;
                if (!secondTargetPulse.Equals(s.secondTargetPulse)) return false;
                if (!timeStamp.Equals(s.timeStamp)) return false;
                if (!notUsed1.Equals(s.notUsed1)) return false;
                if (!notUsed2.Equals(s.notUsed2)) return false;
                if (!notUsed3.Equals(s.notUsed3)) return false;
                if (!notUsed4.Equals(s.notUsed4)) return false;
                if (!notUsed5.Equals(s.notUsed5)) return false;
                if (!notUsed6.Equals(s.notUsed6)) return false;
                if (!notUsed7.Equals(s.notUsed7)) return false;
                if (!notUsed8.Equals(s.notUsed8)) return false;
                if (!notUsed9.Equals(s.notUsed9)) return false;
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Equal "==" operator 
        /// </summary>
        /// <param name="a">Left compare side</param>
        /// <param name="b">Right compare side</param>
        /// <returns>True if left and right right side are the same, otherwise false.</returns>
        public static bool operator ==(RawDistanceData a, RawDistanceData b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object) a == null) )
            {
                return false;
            }
            // Here a is non-null, so a null b reaches Equals and returns false at its first check.
            return a.Equals(b);
        }

        /// <summary>
        /// Not equal "!=" operator overloader
        /// </summary>
        /// <param name="a">Left compare side</param>
        /// <param name="b">Right compare side</param>
        public static bool operator !=(RawDistanceData a, RawDistanceData b) => !(a == b);
        #endregion
        #endregion

        #region Members

        /// <summary>
        /// Members are declared in wire order. Keep them matching the encode and parse sequences
        /// when adding fields.
        /// </summary>
        private RawPulseData referencePulse;

        private RawPulseData firstTargetPulse;

        private RawPulseData secondTargetPulse;

        private TSyncTime timeStamp;

        private TU32 notUsed1;

        private TU32 notUsed2;

        private TU32 notUsed3;

        private TU32 notUsed4;

        private TU32 notUsed5;

        private TU32 notUsed6;

        private TU32 notUsed7;

        private TU32 notUsed8;

        private TU32 notUsed9;
        #endregion
    }
}
