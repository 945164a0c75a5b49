/*
 * Declares the device variables of the EDM test interface. Each class wraps one or two typed
 * fields, or a PumpTemperatureCoeffs block, and reports a fixed variable id, a category and
 * interface id 21. Each class writes its fields to a binary stream and reads them back in
 * declaration order. A default constructor loads a starting value, and a second constructor takes
 * the fields as given. Equality compares the wrapped fields when both sides have exactly the same
 * type, the == and != operators route through Equals, and GetHashCode returns a constant. Parsing
 * sets Parsed to OK after every field is read, or to ERROR before rethrowing.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Test variable holding one TU32 with a default of 100. Its category is 32, unlike the
    /// category 1 that most variables here use. ExpandableObjectConverter lets a property grid
    /// expand an instance to show its field.
    /// </summary>
    [Variable]
    [TypeConverter( typeof(ExpandableObjectConverter) )]
    [Description( "" )]
    public class EdmTestVariable : VariableType
    {
        /// <summary>
        /// Each class in this file has a different id: 0x1501 through 0x1507, then 0x1509.
        /// Variable_Id returns this constant.
        /// </summary>
        public const UInt16 VariableId = 0x1501;
        private TU32 newValueField;

        public EdmTestVariable()
            : base()
        {
            // Starting value: a new instance sends 100 until NewValueField is changed.
            newValueField = new TU32( 100 );
        }

        /// <summary>
        /// Takes the field as given, without validation.
        /// </summary>
        public EdmTestVariable( TU32 newValueField )
        {
            this.newValueField = newValueField;
        }

        [Description( "" )]
        public TU32 NewValueField
        {
            get
            {
                return newValueField;
            }
            set
            {
                newValueField = value;
            }
        }

        #region VariableType Implementation
        public override UInt16 Variable_Id
        {
            get
            {
                return VariableId;
            }
        }

        public override UInt16 Category
        {
            get
            {
                // Category 32 is used only by this class in this file.
                return (UInt16)32;
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return (byte)21;
            }
        }
        #endregion

        /// <summary>
        /// A constant hash stays consistent with Equals, which compares a mutable field: instances
        /// that are equal always hash alike, however their values change.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Value equality on newValueField. Null gives false, and an object of any other exact
        /// type, including a subclass, is passed to base.Equals.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( null == obj )
                return false;

            // This is an exact type test rather than an is check, so a derived instance is not
            // compared field by field here.
            if ( obj.GetType() != typeof( EdmTestVariable ) )
                return base.Equals( obj );

            EdmTestVariable _obj = (EdmTestVariable)obj;

            if ( !newValueField.Equals( _obj.newValueField ) )
                return false;

            return true;

        }

        /// <summary>
        /// The casts to object force reference null checks; writing a == null directly would call
        /// this operator again and recurse. Two nulls are equal and a null left side alone is not.
        /// Otherwise Equals decides, and it returns false when the right side is null.
        /// </summary>
        public static bool operator ==( EdmTestVariable a, EdmTestVariable b )
        {
            if ((null == (object)a ) && (null == (object)b) )
                return true;

            if ( null == (object)a )
                return false;

            return a.Equals( b );
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators cannot disagree.
        /// </summary>
        public static bool operator !=( EdmTestVariable a, EdmTestVariable b )
        {
            return !( a == b );
        }

        #region DeviceVariable Implementation

        // Overrides:
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                // newValueField is the whole payload, and ParseBinaryStream reads it back from the
                // same position.
                newValueField.ToBinaryStream( writer );

            }
            catch ( Exception )
            {
                throw;
            }
        }

        // Overrides:
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                Globals.UnPack( reader, out newValueField );

                // Set only after the single field has been read.
                Parsed = ParsedStatus.OK;

            }
            catch ( Exception )
            {
                // The status is set before rethrowing, so a caller that catches the exception can
                // still see the failure.
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Wanted preamplifier pump power in mW, sent as one TU16 with a default of 50.
    /// </summary>
    [Variable]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    [Description( "This variable sets wanted power for preamplifier pump laser in transmitter.\nUnit is mW." )]
    public class PreAmpWantedPower : VariableType
    {
        public const UInt16 VariableId = 0x1502;
        private TU16 power;

        public PreAmpWantedPower()
            : base()
        {
            // The default of 50 mW is half the boost amplifier default of 100 mW.
            power = new TU16( 50 );
        }

        /// <summary>
        /// Stores the given power without a range check.
        /// </summary>
        public PreAmpWantedPower( TU16 power )
        {
            this.power = power;
        }

        [Description( "Wanted power in the unit mW." )]
        public TU16 Power
        {
            get
            {
                return power;
            }
            set
            {
                power = value;
            }
        }

        #region VariableType Implementation
        public override UInt16 Variable_Id
        {
            get
            {
                return VariableId;
            }
        }

        public override UInt16 Category
        {
            get
            {
                // Category 1 is shared with five other variables in this file.
                return (UInt16)1;
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return (byte)21;
            }
        }
        #endregion

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Same pattern as EdmTestVariable.Equals, comparing only power.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( null == obj )
                return false;

            if ( obj.GetType() != typeof( PreAmpWantedPower ) )
                return base.Equals( obj );

            PreAmpWantedPower _obj = (PreAmpWantedPower)obj;

            if ( !power.Equals( _obj.power ) )
                return false;

            return true;

        }

        /// <summary>
        /// Same null handling as the other operators: two nulls are equal, and a null left side
        /// alone is not.
        /// </summary>
        public static bool operator ==( PreAmpWantedPower a, PreAmpWantedPower b )
        {
            if ((null == (object)a ) && (null == (object)b) )
                return true;

            if ( null == (object)a )
                return false;

            return a.Equals( b );
        }

        public static bool operator !=( PreAmpWantedPower a, PreAmpWantedPower b )
        {
            return !( a == b );
        }

        #region DeviceVariable Implementation

        // Overrides:
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                // The TU16 power is the only payload.
                power.ToBinaryStream( writer );

            }
            catch ( Exception )
            {
                throw;
            }
        }

        // Overrides:
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                // Reads back the single TU16 that ToBinaryStream wrote.
                Globals.UnPack( reader, out power );

                Parsed = ParsedStatus.OK;

            }
            catch ( Exception )
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Boost amplifier counterpart of PreAmpWantedPower, with its own id and a 100 mW default. Its
    /// layout and equality match PreAmpWantedPower, but comparing it with a PreAmpWantedPower goes
    /// to base.Equals because of the exact-type check.
    /// </summary>
    [Variable]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    [Description( "This variable sets wanted power for boostamplifier pump laser in transmitter.\nUnit is mW." )]
    public class BoostAmpWantedPower : VariableType
    {
        public const UInt16 VariableId = 0x1503;
        private TU16 power;

        public BoostAmpWantedPower()
            : base()
        {
            // Default wanted power of 100 mW.
            power = new TU16( 100 );
        }

        public BoostAmpWantedPower( TU16 power )
        {
            this.power = power;
        }

        [Description( "Wanted power in the unit mW." )]
        public TU16 Power
        {
            get
            {
                return power;
            }
            set
            {
                power = value;
            }
        }

        #region VariableType Implementation
        public override UInt16 Variable_Id
        {
            get
            {
                return VariableId;
            }
        }

        public override UInt16 Category
        {
            get
            {
                return (UInt16)1;
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return (byte)21;
            }
        }
        #endregion

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals( object obj )
        {
            if ( null == obj )
                return false;

            if ( obj.GetType() != typeof( BoostAmpWantedPower ) )
                return base.Equals( obj );

            BoostAmpWantedPower _obj = (BoostAmpWantedPower)obj;

            // Equal only when both power values match under TU16.Equals.
            if ( !power.Equals( _obj.power ) )
                return false;

            return true;

        }

        public static bool operator ==( BoostAmpWantedPower a, BoostAmpWantedPower b )
        {
            if ((null == (object)a ) && (null == (object)b) )
                return true;

            if ( null == (object)a )
                return false;

            return a.Equals( b );
        }

        public static bool operator !=( BoostAmpWantedPower a, BoostAmpWantedPower b )
        {
            return !( a == b );
        }

        #region DeviceVariable Implementation

        // Overrides:
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                // Writes the single TU16, matching the read in ParseBinaryStream.
                power.ToBinaryStream( writer );

            }
            catch ( Exception )
            {
                throw;
            }
        }

        // Overrides:
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                Globals.UnPack( reader, out power );

                Parsed = ParsedStatus.OK;

            }
            catch ( Exception )
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Temperature coefficients for the preamplifier pump laser. The whole block is a
    /// PumpTemperatureCoeffs, and that type's own ToBinaryStream and Equals decide the wire layout
    /// and the comparison.
    /// </summary>
    [Variable]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    [Description( "Temperature coefficients for the preamplifier pump laser." )]
    public class PreAmpTemperatureCoeffs : VariableType
    {
        public const UInt16 VariableId = 0x1504;
        private PumpTemperatureCoeffs coeffs;

        public PreAmpTemperatureCoeffs()
            : base()
        {
            // A fresh PumpTemperatureCoeffs carries whatever defaults that type sets.
            coeffs = new PumpTemperatureCoeffs();
        }

        public PreAmpTemperatureCoeffs( PumpTemperatureCoeffs coeffs )
        {
            this.coeffs = coeffs;
        }

        [Description( "" )]
        public PumpTemperatureCoeffs Coeffs
        {
            get
            {
                return coeffs;
            }
            set
            {
                coeffs = value;
            }
        }

        #region VariableType Implementation
        public override UInt16 Variable_Id
        {
            get
            {
                return VariableId;
            }
        }

        public override UInt16 Category
        {
            get
            {
                return (UInt16)1;
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return (byte)21;
            }
        }
        #endregion

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals( object obj )
        {
            if ( null == obj )
                return false;

            if ( obj.GetType() != typeof( PreAmpTemperatureCoeffs ) )
                return base.Equals( obj );

            PreAmpTemperatureCoeffs _obj = (PreAmpTemperatureCoeffs)obj;

            // Delegates to PumpTemperatureCoeffs.Equals, so equality goes only as deep as that
            // type makes it.
            if ( !coeffs.Equals( _obj.coeffs ) )
                return false;

            return true;

        }

        public static bool operator ==( PreAmpTemperatureCoeffs a, PreAmpTemperatureCoeffs b )
        {
            if ((null == (object)a ) && (null == (object)b) )
                return true;

            if ( null == (object)a )
                return false;

            return a.Equals( b );
        }

        public static bool operator !=( PreAmpTemperatureCoeffs a, PreAmpTemperatureCoeffs b )
        {
            return !( a == b );
        }

        #region DeviceVariable Implementation

        // Overrides:
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                // The nested type writes the whole block, so the payload length is whatever that
                // type writes.
                coeffs.ToBinaryStream( writer );

            }
            catch ( Exception )
            {
                throw;
            }
        }

        // Overrides:
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                // UnPack for the nested type must read exactly the bytes that
                // coeffs.ToBinaryStream wrote, or the stream position will be off for anything
                // read after it.
                Globals.UnPack( reader, out coeffs );

                Parsed = ParsedStatus.OK;

            }
            catch ( Exception )
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Boost amplifier counterpart of PreAmpTemperatureCoeffs, with id 0x1505 and the same block
    /// layout.
    /// </summary>
    [Variable]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    [Description( "" )]
    public class BoostAmpTemperatureCoeffs : VariableType
    {
        public const UInt16 VariableId = 0x1505;
        private PumpTemperatureCoeffs coeffs;

        public BoostAmpTemperatureCoeffs()
            : base()
        {
            coeffs = new PumpTemperatureCoeffs();
        }

        public BoostAmpTemperatureCoeffs( PumpTemperatureCoeffs coeffs )
        {
            this.coeffs = coeffs;
        }

        [Description( "" )]
        public PumpTemperatureCoeffs Coeffs
        {
            get
            {
                return coeffs;
            }
            set
            {
                coeffs = value;
            }
        }

        #region VariableType Implementation
        public override UInt16 Variable_Id
        {
            get
            {
                return VariableId;
            }
        }

        public override UInt16 Category
        {
            get
            {
                return (UInt16)1;
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return (byte)21;
            }
        }
        #endregion

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals( object obj )
        {
            if ( null == obj )
                return false;

            if ( obj.GetType() != typeof( BoostAmpTemperatureCoeffs ) )
                return base.Equals( obj );

            BoostAmpTemperatureCoeffs _obj = (BoostAmpTemperatureCoeffs)obj;

            // Same delegation to PumpTemperatureCoeffs.Equals as the preamplifier version.
            if ( !coeffs.Equals( _obj.coeffs ) )
                return false;

            return true;

        }

        public static bool operator ==( BoostAmpTemperatureCoeffs a, BoostAmpTemperatureCoeffs b )
        {
            if ((null == (object)a ) && (null == (object)b) )
                return true;

            if ( null == (object)a )
                return false;

            return a.Equals( b );
        }

        public static bool operator !=( BoostAmpTemperatureCoeffs a, BoostAmpTemperatureCoeffs b )
        {
            return !( a == b );
        }

        #region DeviceVariable Implementation

        // Overrides:
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                // The nested coefficient block is the only payload.
                coeffs.ToBinaryStream( writer );

            }
            catch ( Exception )
            {
                throw;
            }
        }

        // Overrides:
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                Globals.UnPack( reader, out coeffs );

                Parsed = ParsedStatus.OK;

            }
            catch ( Exception )
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Distance offset in metres, stored as a TD64 with a default of 4.5. Its description says the
    /// value is subtracted from the measured distance, so with the default a raw 104.5 m reading
    /// becomes 100.0 m.
    /// </summary>
    [Variable]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    [Description( "" )]
    public class ZeroDistanceConstant : VariableType
    {
        public const UInt16 VariableId = 0x1506;
        private TD64 distanceOffset;

        public ZeroDistanceConstant()
            : base()
        {
            // Default offset of 4.5 m.
            distanceOffset = new TD64( 4.5 );
        }

        public ZeroDistanceConstant( TD64 distanceOffset )
        {
            this.distanceOffset = distanceOffset;
        }

        [Description( "Answers the question \"How much too long  the EDM measures?\" (this value in metres will be subtracted)" )]
        public TD64 DistanceOffset
        {
            get
            {
                return distanceOffset;
            }
            set
            {
                distanceOffset = value;
            }
        }

        #region VariableType Implementation
        public override UInt16 Variable_Id
        {
            get
            {
                return VariableId;
            }
        }

        public override UInt16 Category
        {
            get
            {
                return (UInt16)1;
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return (byte)21;
            }
        }
        #endregion

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals( object obj )
        {
            if ( null == obj )
                return false;

            if ( obj.GetType() != typeof( ZeroDistanceConstant ) )
                return base.Equals( obj );

            ZeroDistanceConstant _obj = (ZeroDistanceConstant)obj;

            // Compares with TD64.Equals, so equality of the floating-point offset follows that
            // type's rule; no tolerance is applied here.
            if ( !distanceOffset.Equals( _obj.distanceOffset ) )
                return false;

            return true;

        }

        public static bool operator ==( ZeroDistanceConstant a, ZeroDistanceConstant b )
        {
            if ((null == (object)a ) && (null == (object)b) )
                return true;

            if ( null == (object)a )
                return false;

            return a.Equals( b );
        }

        public static bool operator !=( ZeroDistanceConstant a, ZeroDistanceConstant b )
        {
            return !( a == b );
        }

        #region DeviceVariable Implementation

        // Overrides:
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                // A single TD64 forms the payload.
                distanceOffset.ToBinaryStream( writer );

            }
            catch ( Exception )
            {
                throw;
            }
        }

        // Overrides:
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                Globals.UnPack( reader, out distanceOffset );

                Parsed = ParsedStatus.OK;

            }
            catch ( Exception )
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Width of the block window that keeps the reference pulse and front reflex out of the FPGA
    /// peak detector. The description gives a resolution of 1 ns, or 2 samples, per unit, so the
    /// default of 100 covers 100 ns, or 200 samples.
    /// </summary>
    [Variable]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    [Description( "The SRX-Fpga delivers a peak value for, highest sample from one laser shot, used to regulate the GW.\nBut excluded from the peak detector are the reference pulse and front reflex, otherwise would GW only adjust to reference pulse amplitude.\nFor the Fpga to be able to exclude the reference pulse a block window for GW amplitude is started automaticly by the FPGA when the reference pulse is detected.\nBut the width of the block window, so it also includes the front reflex, need to be set on this variable. Resolution 1ns (2 samples)" )]
    public class RefBlockWidth : VariableType
    {
        public const UInt16 VariableId = 0x1507;
        private TU32 width;

        public RefBlockWidth()
            : base()
        {
            // Default width of 100 units, or 100 ns by the resolution in the class description.
            width = new TU32( 100 );
        }

        public RefBlockWidth( TU32 width )
        {
            this.width = width;
        }

        [Description( "Position from where measure pulse are searched for." )]
        public TU32 Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }

        #region VariableType Implementation
        public override UInt16 Variable_Id
        {
            get
            {
                return VariableId;
            }
        }

        public override UInt16 Category
        {
            get
            {
                return (UInt16)1;
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return (byte)21;
            }
        }
        #endregion

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals( object obj )
        {
            if ( null == obj )
                return false;

            if ( obj.GetType() != typeof( RefBlockWidth ) )
                return base.Equals( obj );

            RefBlockWidth _obj = (RefBlockWidth)obj;

            // Equal only when the widths match under TU32.Equals.
            if ( !width.Equals( _obj.width ) )
                return false;

            return true;

        }

        public static bool operator ==( RefBlockWidth a, RefBlockWidth b )
        {
            if ((null == (object)a ) && (null == (object)b) )
                return true;

            if ( null == (object)a )
                return false;

            return a.Equals( b );
        }

        public static bool operator !=( RefBlockWidth a, RefBlockWidth b )
        {
            return !( a == b );
        }

        #region DeviceVariable Implementation

        // Overrides:
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                // A single TU32 forms the payload.
                width.ToBinaryStream( writer );

            }
            catch ( Exception )
            {
                throw;
            }
        }

        // Overrides:
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                Globals.UnPack( reader, out width );

                Parsed = ParsedStatus.OK;

            }
            catch ( Exception )
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Noise level pair Low and High with defaults 150 and 600. Both are sent as TU32, low first,
    /// and the category is 64, used only by this class in this file.
    /// </summary>
    [Variable]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    [Description( "" )]
    public class NoiseLevel : VariableType
    {
        public const UInt16 VariableId = 0x1509;
        private TU32 low;
        private TU32 high;

        public NoiseLevel()
            : base()
        {
            low = new TU32( 150 );
            high = new TU32( 600 );
        }

        /// <summary>
        /// Nothing checks that low is at most high; both values are stored as given.
        /// </summary>
        public NoiseLevel( TU32 low, TU32 high )
        {
            this.low = low;
            this.high = high;
        }

        [Description( "" )]
        public TU32 Low
        {
            get
            {
                return low;
            }
            set
            {
                low = value;
            }
        }

        [Description( "" )]
        public TU32 High
        {
            get
            {
                return high;
            }
            set
            {
                high = value;
            }
        }

        #region VariableType Implementation
        public override UInt16 Variable_Id
        {
            get
            {
                return VariableId;
            }
        }

        public override UInt16 Category
        {
            get
            {
                // Category 64 is used only by NoiseLevel in this file.
                return (UInt16)64;
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return (byte)21;
            }
        }
        #endregion

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Both fields must match. Low is tested first, and a mismatch there returns false without
        /// checking high.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( null == obj )
                return false;

            if ( obj.GetType() != typeof( NoiseLevel ) )
                return base.Equals( obj );

            NoiseLevel _obj = (NoiseLevel)obj;

            if ( !low.Equals( _obj.low ) )
                return false;

            if ( !high.Equals( _obj.high ) )
                return false;

            return true;

        }

        public static bool operator ==( NoiseLevel a, NoiseLevel b )
        {
            if ((null == (object)a ) && (null == (object)b) )
                return true;

            if ( null == (object)a )
                return false;

            return a.Equals( b );
        }

        public static bool operator !=( NoiseLevel a, NoiseLevel b )
        {
            return !( a == b );
        }

        #region DeviceVariable Implementation

        // Overrides:
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                // Low comes before high, and ParseBinaryStream reads them in that order.
                low.ToBinaryStream( writer );
                high.ToBinaryStream( writer );

            }
            catch ( Exception )
            {
                throw;
            }
        }

        // Overrides:
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                Globals.UnPack( reader, out low );
                Globals.UnPack( reader, out high );

                // Reached only after both reads succeed.
                Parsed = ParsedStatus.OK;

            }
            catch ( Exception )
            {
                // If reading high fails, low already holds its newly read value when ERROR is set,
                // because out writes straight into the field.
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }

        #endregion
    }
}
