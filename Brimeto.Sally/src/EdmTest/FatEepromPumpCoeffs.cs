using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// The FAT eeprom pump Coeffs Structure 
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [DataAttribute]
    public class FatEepromPumpCoeffs : DeviceValueType
    {
        #region Consts
        /// <summary>
        /// This class type identification is 5377.
        /// </summary>
        public new const ushort TypeId = 5377;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public FatEepromPumpCoeffs()
        {
            // A new object reports ChecksumCorrect until a parse or a setter changes it. That
            // status alone therefore does not show the coefficients came from an eeprom.
            checkSumStatus = FatEepromCheckSumStatus.ChecksumCorrect;
            // All coefficients start as fresh TD64 instances, so encoding and comparing a default
            // object needs no null checks.
            prePumpThresholdC0 = new TD64();
            prePumpThresholdC1 = new TD64();
            prePumpThresholdC2 = new TD64();
            prePumpSlopeC0 = new TD64();
            prePumpSlopeC1 = new TD64();
            prePumpSlopeC2 = new TD64();
            boostPumpThresholdC0 = new TD64();
            boostPumpThresholdC1 = new TD64();
            boostPumpThresholdC2 = new TD64();
            boostPumpSlopeC0 = new TD64();
            boostPumpSlopeC1 = new TD64();
            boostPumpSlopeC2 = new TD64();
            runtimeCounter = new TU32();
        }

        /// <summary>
        /// Create a new object with initial values
        /// </summary>
        /// <param name="checkSumStatus">
        /// Indicates if the checksum of mx35 eeprom is correct.
        /// </param>
        /// <param name="prePumpThresholdC0">
        /// The PRE pump threshold C0 coefficient from mx35 eeprom .
        /// </param>
        /// <param name="prePumpThresholdC1">
        /// The PRE laser pump threshold C1 coefficient from mx35 eeprom.
        /// </param>
        /// <param name="prePumpThresholdC2">
        /// The PRE laser pump threshold C2 coefficient from mx35 eeprom.
        /// </param>
        /// <param name="prePumpSlopeC0">
        /// The PRE laser pump slope C0 coefficient from mx35 eeprom.
        /// </param>
        /// <param name="prePumpSlopeC1">
        /// The PRE laser pump slope C1 coefficient from mx35 eeprom.
        /// </param>
        /// <param name="prePumpSlopeC2">
        /// The PRE laser pump slope C2 coefficient from mx35 eeprom
        /// </param>
        /// <param name="boostPumpThresholdC0">
        /// The BOOST laser pump threshold C0 coefficient from mx35 eeprom
        /// </param>
        /// <param name="boostPumpThresholdC1">
        /// The BOOST laser pump threshold C1 coefficient from mx35 eeprom
        /// </param>
        /// <param name="boostPumpThresholdC2">
        /// The BOOST laser pump threshold C2 coefficient from mx35 eeprom
        /// </param>
        /// <param name="boostPumpSlopeC0">
        /// The BOOST laser pump slope C0 coefficient from mx35 eeprom
        /// </param>
        /// <param name="boostPumpSlopeC1">
        /// The BOOST laser pump slope C1 coefficient from mx35 eeprom
        /// </param>
        /// <param name="boostPumpSlopeC2">
        ///  The BOOST laser pump slope C2 coefficient from mx35 eeprom
        /// </param>
        /// <param name="runtimeCounter">
        /// Number of minutes the pump laser in Mofa box has been running.
        /// </param>
        public FatEepromPumpCoeffs(FatEepromCheckSumStatus checkSumStatus, TD64 prePumpThresholdC0, TD64 prePumpThresholdC1, TD64 prePumpThresholdC2, TD64 prePumpSlopeC0, TD64 prePumpSlopeC1, TD64 prePumpSlopeC2, TD64 boostPumpThresholdC0, TD64 boostPumpThresholdC1, TD64 boostPumpThresholdC2, TD64 boostPumpSlopeC0, TD64 boostPumpSlopeC1, TD64 boostPumpSlopeC2, TU32 runtimeCounter)
        {
            // Arguments are stored as given, with no checks. They are listed in the same order as
            // the wire layout.
            this.checkSumStatus = checkSumStatus;
            this.prePumpThresholdC0 = prePumpThresholdC0;
            this.prePumpThresholdC1 = prePumpThresholdC1;
            this.prePumpThresholdC2 = prePumpThresholdC2;
            this.prePumpSlopeC0 = prePumpSlopeC0;
            this.prePumpSlopeC1 = prePumpSlopeC1;
            this.prePumpSlopeC2 = prePumpSlopeC2;
            this.boostPumpThresholdC0 = boostPumpThresholdC0;
            this.boostPumpThresholdC1 = boostPumpThresholdC1;
            this.boostPumpThresholdC2 = boostPumpThresholdC2;
            this.boostPumpSlopeC0 = boostPumpSlopeC0;
            this.boostPumpSlopeC1 = boostPumpSlopeC1;
            this.boostPumpSlopeC2 = boostPumpSlopeC2;
            this.runtimeCounter = runtimeCounter;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Indicates if the checksum of mx35 eeprom is correct.
        /// </summary>
        [System.ComponentModel.Description(null)]
        public FatEepromCheckSumStatus CheckSumStatus { get => checkSumStatus; set => checkSumStatus = value; }
        /// <summary>
        /// The PRE pump threshold C0 coefficient from mx35 eeprom .
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TD64 PrePumpThresholdC0 { get => prePumpThresholdC0; set => prePumpThresholdC0 = value; }
        /// <summary>
        /// The PRE laser pump threshold C1 coefficient from mx35 eeprom.
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TD64 PrePumpThresholdC1 { get => prePumpThresholdC1; set => prePumpThresholdC1 = value; }

        /// <summary>
        /// The PRE laser pump threshold C2 coefficient from mx35 eeprom.
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TD64 PrePumpThresholdC2 { get => prePumpThresholdC2; set => prePumpThresholdC2 = value; }
        /// <summary>
        /// The PRE laser pump slope C0 coefficient from mx35 eeprom.
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TD64 PrePumpSlopeC0 { get => prePumpSlopeC0; set => prePumpSlopeC0 = value; }
        /// <summary>
        /// The PRE laser pump slope C1 coefficient from mx35 eeprom.
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TD64 PrePumpSlopeC1 { get => prePumpSlopeC1; set => prePumpSlopeC1 = value; }
        /// <summary>
        /// The PRE laser pump slope C2 coefficient from mx35 eeprom
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TD64 PrePumpSlopeC2 { get => prePumpSlopeC2; set => prePumpSlopeC2 = value; }

        /// <summary>
        /// The BOOST laser pump threshold C0 coefficient from mx35 eeprom
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TD64 BoostPumpThresholdC0 { get => boostPumpThresholdC0; set => boostPumpThresholdC0 = value; }
        /// <summary>
        /// The BOOST laser pump threshold C1 coefficient from mx35 eeprom
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TD64 BoostPumpThresholdC1 { get => boostPumpThresholdC1; set => boostPumpThresholdC1 = value; }

        /// <summary>
        /// The BOOST laser pump threshold C2 coefficient from mx35 eeprom
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TD64 BoostPumpThresholdC2 { get => boostPumpThresholdC2; set => boostPumpThresholdC2 = value; }

        /// <summary>
        /// The BOOST laser pump slope C0 coefficient from mx35 eeprom
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TD64 BoostPumpSlopeC0 { get => boostPumpSlopeC0; set => boostPumpSlopeC0 = value; }
        /// <summary>
        /// The BOOST laser pump slope C1 coefficient from mx35 eeprom
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TD64 BoostPumpSlopeC1 { get => boostPumpSlopeC1; set => boostPumpSlopeC1 = value; }
        /// <summary>
        ///  The BOOST laser pump slope C2 coefficient from mx35 eeprom
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TD64 BoostPumpSlopeC2 { get => boostPumpSlopeC2; set => boostPumpSlopeC2 = value; }

        /// <summary>
        /// Number of minutes the pump laser in Mofa box has been running.
        /// </summary>
        [System.ComponentModel.Description(@"Number of minutes the pump laser in Mofa box has been running.")]
        public TU32 RuntimeCounter { get => runtimeCounter; set => runtimeCounter = value; }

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
            // Wire layout is the checksum status, six PRE coefficients (threshold C0 to C2, then
            // slope C0 to C2), six BOOST coefficients in the same pattern, then the runtime
            // counter. That makes fourteen fields, and ParseBinaryStream must read them in exactly
            // this order.
            try
            {
                // The status enum is written through CalrivoSerializeRoot, so the reader must use
                // ReadEnum with the same FatEepromCheckSumStatus type.
                CalrivoSerializeRoot.WriteEnum<FatEepromCheckSumStatus>(checkSumStatus, writer);
                prePumpThresholdC0.ToBinaryStream(writer);
                prePumpThresholdC1.ToBinaryStream(writer);
                prePumpThresholdC2.ToBinaryStream(writer);
                prePumpSlopeC0.ToBinaryStream(writer);
                prePumpSlopeC1.ToBinaryStream(writer);
                prePumpSlopeC2.ToBinaryStream(writer);
                // BOOST follows PRE in the same threshold-then-slope order. Both groups are TD64,
                // so swapping them in one direction only would still parse but fill the wrong
                // fields.
                boostPumpThresholdC0.ToBinaryStream(writer);
                boostPumpThresholdC1.ToBinaryStream(writer);
                boostPumpThresholdC2.ToBinaryStream(writer);
                boostPumpSlopeC0.ToBinaryStream(writer);
                boostPumpSlopeC1.ToBinaryStream(writer);
                boostPumpSlopeC2.ToBinaryStream(writer);
                // The counter comes last. Anything appended after it must also be appended to
                // ParseBinaryStream.
                runtimeCounter.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Exceptions reach the caller unchanged, and bytes already written are not undone
                // here.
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
            try
            {
                // Reads mirror ToBinaryStream field for field. The cast turns the ReadEnum result
                // back into the status type.
                checkSumStatus = (FatEepromCheckSumStatus)CalrivoSerializeRoot.ReadEnum<FatEepromCheckSumStatus>(reader);
                Globals.UnPack<TD64>(reader, out prePumpThresholdC0);
                Globals.UnPack<TD64>(reader, out prePumpThresholdC1);
                Globals.UnPack<TD64>(reader, out prePumpThresholdC2);
                Globals.UnPack<TD64>(reader, out prePumpSlopeC0);
                Globals.UnPack<TD64>(reader, out prePumpSlopeC1);
                Globals.UnPack<TD64>(reader, out prePumpSlopeC2);
                Globals.UnPack<TD64>(reader, out boostPumpThresholdC0);
                Globals.UnPack<TD64>(reader, out boostPumpThresholdC1);
                Globals.UnPack<TD64>(reader, out boostPumpThresholdC2);
                Globals.UnPack<TD64>(reader, out boostPumpSlopeC0);
                Globals.UnPack<TD64>(reader, out boostPumpSlopeC1);
                Globals.UnPack<TD64>(reader, out boostPumpSlopeC2);
                Globals.UnPack<TU32>(reader, out runtimeCounter);

                // Reached only after all fourteen fields were read, so a short stream never leaves
                // the object marked Parsed.
                Parsed = ParsedStatus.Parsed; // Successfully parsed
            }
            catch (Exception)
            {
                // The object is marked Error before rethrowing. Fields read before the failure
                // already hold new values while later ones keep old values, so the object can mix
                // both.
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
            // Constant for every instance. This agrees with Equals for any values and stays stable
            // when setters replace fields.
            return 0;
        }

        /// <summary>
        /// Compare two object of same type
        /// </summary>
        /// <param name="obj">Object to compare to</param>
        /// <returns>True is these two Fat Eeprom Pump Coeffs is equal, otherwise false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Only an exact FatEepromPumpCoeffs is compared field by field. A derived type or any
            // other object goes to the base Equals.
            if (obj.GetType() == typeof(FatEepromPumpCoeffs))
            {
                FatEepromPumpCoeffs s = (FatEepromPumpCoeffs)obj;

                // The checksum status takes part in equality, so identical coefficients with a
                // different status compare unequal. Each field's own Equals decides, and the first
                // mismatch returns false.
                if (!checkSumStatus.Equals(s.checkSumStatus)) return false;
                if (!prePumpThresholdC0.Equals(s.prePumpThresholdC0)) return false;
                if (!prePumpThresholdC1.Equals(s.prePumpThresholdC1)) return false;
                if (!prePumpThresholdC2.Equals(s.prePumpThresholdC2)) return false;
                if (!prePumpSlopeC0.Equals(s.prePumpSlopeC0)) return false;
                if (!prePumpSlopeC1.Equals(s.prePumpSlopeC1)) return false;
                if (!prePumpSlopeC2.Equals(s.prePumpSlopeC2)) return false;
                if (!boostPumpThresholdC0.Equals(s.boostPumpThresholdC0)) return false;
                if (!boostPumpThresholdC1.Equals(s.boostPumpThresholdC1)) return false;
                if (!boostPumpThresholdC2.Equals(s.boostPumpThresholdC2)) return false;
                if (!boostPumpSlopeC0.Equals(s.boostPumpSlopeC0)) return false;
                if (!boostPumpSlopeC1.Equals(s.boostPumpSlopeC1)) return false;
                if (!boostPumpSlopeC2.Equals(s.boostPumpSlopeC2)) return false;
                // Objects whose runtime counters differ compare unequal even when every
                // coefficient matches.
                if (!runtimeCounter.Equals(s.runtimeCounter)) return false;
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
        public static bool operator ==(FatEepromPumpCoeffs a, FatEepromPumpCoeffs b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                // True for the same instance or when both are null.
                return true;
            }

            // If one is null, but not both, return false.
            if (((object) a == null) )
            {
                // Here a is null and b is not.
                return false;
            }
            // Here a is non-null, so a null b fails the first check in Equals and gives false.
            return a.Equals(b);
        }

        /// <summary>
        /// Not equal "!=" operator overloader
        /// </summary>
        /// <param name="a">Left compare side</param>
        /// <param name="b">Right compare side</param>
        public static bool operator !=(FatEepromPumpCoeffs a, FatEepromPumpCoeffs b) => !(a == b);
        #endregion
        #endregion

        #region Members
        /// <summary>
        /// Fields are declared in wire order. Keep this list, the constructors, encode, parse and
        /// Equals in step when adding one.
        /// </summary>
        private FatEepromCheckSumStatus checkSumStatus;
        private TD64 prePumpThresholdC0;
        private TD64 prePumpThresholdC1;
        private TD64 prePumpThresholdC2;
        private TD64 prePumpSlopeC0;
        private TD64 prePumpSlopeC1;
        private TD64 prePumpSlopeC2;
        private TD64 boostPumpThresholdC0;
        private TD64 boostPumpThresholdC1;
        private TD64 boostPumpThresholdC2;
        private TD64 boostPumpSlopeC0;
        private TD64 boostPumpSlopeC1;
        private TD64 boostPumpSlopeC2;
        private TU32 runtimeCounter;
        #endregion
    }
}
