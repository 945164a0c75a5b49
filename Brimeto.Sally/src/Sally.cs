/*
 * Defines calibration variables for a deflection prism, an EDM beam and a tracker, plus three
 * events sent from the server, each as a record of one or more fields that can be written to and
 * read back from a binary stream. Each variable class derives from VariableType and reports a
 * variable id, a category and an interface id, and compares by value field by field. Each event
 * class derives from DeviceEventFromServer and reports an event id, a name and an interface id. In
 * every class ToBinaryStream writes the fields in a fixed order, and ParseBinaryStream reads them
 * back through Globals.UnPack in that same order. ParseBinaryStream then sets Parsed to OK, or
 * sets it to GeneralError and rethrows on failure, so writer and reader agree only through field
 * order.
 */
using System;
using System.Linq;
using Brimeto.Core.CommonTypes;
using Brimeto.Sally.InstrumentManager;
using Brimeto.Types;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;
namespace Brimeto.Sally
{
    namespace InstrumentManager
    {
        /// <summary>
        /// Eight facet calibration sets, one per prism facet, stored and serialized in facet order.
        /// The ranges in the property descriptions step by pi/4, so Facet1 through Facet8 span 0 to
        /// 8*pi/4 = 2*pi, a full turn.
        /// </summary>
        [Variable]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [System.ComponentModel.Description("Arrays that describe the deflection over all facets of the deflection prism.")]
        public class DeflectionCalibration: VariableType
        {
            /// <summary>
            /// Backing field for Facet1. Equals, ToBinaryStream and ParseBinaryStream use the
            /// fields directly rather than the properties.
            /// </summary>
            private DeflectionCalibrationData facet1;

            [Description("[0, pi/4]")]
            public DeflectionCalibrationData Facet1
            {
                get { return facet1; }
                set { facet1 = value; }
            }
            private DeflectionCalibrationData facet2;

            [Description("[pi/4, 2*pi/4]")]
            public DeflectionCalibrationData Facet2
            {
                get { return facet2; }
                set { facet2 = value; }
            }
            private DeflectionCalibrationData facet3;

            [Description("[2*pi/4, 3*pi/4]")]
            public DeflectionCalibrationData Facet3
            {
                get { return facet3; }
                set { facet3 = value; }
            }
            private DeflectionCalibrationData facet4;

            [Description("[3*pi/4, 4*pi/4]")]
            public DeflectionCalibrationData Facet4
            {
                get { return facet4; }
                set { facet4 = value; }
            }
            private DeflectionCalibrationData facet5;

            [Description("[4*pi/4, 5*pi/4]")]
            public DeflectionCalibrationData Facet5
            {
                get { return facet5; }
                set { facet5 = value; }
            }
            private DeflectionCalibrationData facet6;

            [Description("[5*pi/4, 6*pi/4]")]
            public DeflectionCalibrationData Facet6
            {
                get { return facet6; }
                set { facet6 = value; }
            }
            private DeflectionCalibrationData facet7;

            [Description("[6*pi/4, 7*pi/4]")]
            public DeflectionCalibrationData Facet7
            {
                get { return facet7; }
                set { facet7 = value; }
            }
            private DeflectionCalibrationData facet8;

            [Description("[7*pi/4, 8*pi/4]")]
            public DeflectionCalibrationData Facet8
            {
                get { return facet8; }
                set { facet8 = value; }
            }

			/// <summary>
			/// Returned through Variable_Id. Each variable class in this namespace has its own
			/// value: 3586 to 3592 for the calibration variables, and 3600 for
			/// TrackerCollimationError.
			/// </summary>
			public const UInt16 VariableId = 3586;

            public override UInt16 Variable_Id
            {
                get { return VariableId; }
            }

            /// <summary>
            /// Category 1 is returned by every variable class here except TrackerCollimationError,
            /// which returns 8.
            /// </summary>
            public override UInt16 Category
            {
                get { return 1; }
            }
            /// <summary>
            /// All eight variable classes in this namespace return interface id 14; the three
            /// events below return 48.
            /// </summary>
            public override byte Func_InterfaceId
            {
                get { return 14; }
            }
            /// <summary>
            /// Gives each facet a fresh DeflectionCalibrationData, so Equals and ToBinaryStream
            /// have an instance to call on for every facet.
            /// </summary>
            public DeflectionCalibration()
            {
                facet1 = new DeflectionCalibrationData();
              facet2 = new DeflectionCalibrationData();
              facet3 = new DeflectionCalibrationData();
              facet4 = new DeflectionCalibrationData();
              facet5 = new DeflectionCalibrationData();
              facet6 = new DeflectionCalibrationData();
              facet7 = new DeflectionCalibrationData();
              facet8 = new DeflectionCalibrationData();
            }
            /// <summary>
            /// Stores the eight arguments in facet order as given, with no checks. Equals and
            /// ToBinaryStream call a member on each facet, so each argument must be usable there.
            /// </summary>
            public DeflectionCalibration(DeflectionCalibrationData facet1, DeflectionCalibrationData facet2, DeflectionCalibrationData facet3, DeflectionCalibrationData facet4, DeflectionCalibrationData facet5, DeflectionCalibrationData facet6, DeflectionCalibrationData facet7, DeflectionCalibrationData facet8)
            {
              this.facet1 = facet1;
              this.facet2 = facet2;
              this.facet3 = facet3;
              this.facet4 = facet4;
              this.facet5 = facet5;
              this.facet6 = facet6;
              this.facet7 = facet7;
              this.facet8 = facet8;
            }
            /// <summary>
            /// Every instance returns the same value, so any two instances that Equals treats as
            /// equal also hash equally, whatever their mutable facet values are.
            /// </summary>
            public override int GetHashCode()
            {
            return 0;
            }
            /// <summary>
            /// Returns true only when obj is exactly this type and facets 1 to 8 all compare equal,
            /// checked in order and stopping at the first mismatch.
            /// </summary>
            public override bool Equals(object obj)
            {
            if (obj == null)
            {
            return false; 
            }
            // Uses an exact runtime-type test rather than "is". An instance of a derived type
            // skips the facet comparison and falls through to base.Equals.
            if (obj.GetType() == typeof(DeflectionCalibration))
            {
            DeflectionCalibration other = (DeflectionCalibration)obj;
            
              // Equals is called on this instance's facet, so this side's facet must be non-null
              // for the comparison to run.
              if (!facet1.Equals(other.facet1))
              {
              return false;
              }
              if (!facet2.Equals(other.facet2))
              {
              return false;
              }
              if (!facet3.Equals(other.facet3))
              {
              return false;
              }
              if (!facet4.Equals(other.facet4))
              {
              return false;
              }
              if (!facet5.Equals(other.facet5))
              {
              return false;
              }
              if (!facet6.Equals(other.facet6))
              {
              return false;
              }
              if (!facet7.Equals(other.facet7))
              {
              return false;
              }
              if (!facet8.Equals(other.facet8))
              {
              return false;
              }
              return true;
              }
            // Reached for any non-null obj of a different runtime type; the result is whatever
            // VariableType.Equals returns.
            return base.Equals(obj);
            }
            /// <summary>
            /// Settles null operands before delegating: both null gives true, exactly one null
            /// gives false, and otherwise Equals decides. A null operand is therefore never
            /// dereferenced here.
            /// </summary>
            public static bool operator ==(DeflectionCalibration a, DeflectionCalibration b)
            {
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
            {
            return true;
            }
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
            return false;
            }
            return a.Equals(b);
            }
            /// <summary>
            /// Defined as the negation of ==, so the two operators always give opposite results,
            /// including for null operands.
            /// </summary>
            public static bool operator !=(DeflectionCalibration a, DeflectionCalibration b)
            {
            return !(a == b);
            }
            /// <summary>
            /// Writes facet1 through facet8 back to back, with no count or separator, so the byte
            /// layout is defined purely by this order.
            /// </summary>
            public override void ToBinaryStream(BinaryWriter writer)
            {
            try
            {
              facet1.ToBinaryStream(writer);
              facet2.ToBinaryStream(writer);
              facet3.ToBinaryStream(writer);
              facet4.ToBinaryStream(writer);
              facet5.ToBinaryStream(writer);
              facet6.ToBinaryStream(writer);
              facet7.ToBinaryStream(writer);
              facet8.ToBinaryStream(writer);
            }
            catch (Exception)
            {
            // A bare throw rethrows the original exception with its stack trace, so callers see
            // the failure as if there were no try block.
            throw;
            }
            }
            /// <summary>
            /// Must read the facets in exactly the order ToBinaryStream writes them. Each UnPack
            /// call assigns the field directly through its out parameter.
            /// </summary>
            public override void ParseBinaryStream(BinaryReader reader, int count)
            {
            try
            {
              // If an UnPack call throws partway through, facets read before it already hold the
              // new values and later facets keep their previous values.
              Globals.UnPack(reader, out facet1);
              Globals.UnPack(reader, out facet2);
              Globals.UnPack(reader, out facet3);
              Globals.UnPack(reader, out facet4);
              Globals.UnPack(reader, out facet5);
              Globals.UnPack(reader, out facet6);
              Globals.UnPack(reader, out facet7);
              Globals.UnPack(reader, out facet8);

            // Set only after all eight facets have been read, so OK means the whole record was
            // decoded.
            Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
            // Records the failure before rethrowing, so a caller that catches the exception can
            // still see GeneralError on this object.
            Parsed = ParsedStatus.GeneralError;
            throw;
            }
            }
        }
        /// <summary>
        /// Pairs a static angle in radians with a dynamic time in 100 ns units, both measured from
        /// the index pulse, and serializes them angle first.
        /// </summary>
        [Variable]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [System.ComponentModel.Description("Angle and time from the index pulse to the position at the same facet at which the collimation error of the EDM beam is zero")]
        public class DeflectionZeroPosition: VariableType
        {
            private TD64 staticMeasurePosition;

            [Description("Angle from index to the position that gives zero horizontal collimation for the EDM beam [rad]")]
            public TD64 StaticMeasurePosition
            {
                get { return staticMeasurePosition; }
                set { staticMeasurePosition = value; }
            }
            private TSyncTime dynamicMeasurePosition;

            [Description("Time from index to the edge of the facet where the first shot should be measured during scan [100 ns]")]
            public TSyncTime DynamicMeasurePosition
            {
                get { return dynamicMeasurePosition; }
                set { dynamicMeasurePosition = value; }
            }

			/// <summary>
			/// The next id after DeflectionCalibration's 3586, with the same category and interface
			/// id.
			/// </summary>
			public const UInt16 VariableId = 3587;

            public override UInt16 Variable_Id
            {
                get { return VariableId; }
            }

            public override UInt16 Category
            {
                get { return 1; }
            }
            public override byte Func_InterfaceId
            {
                get { return 14; }
            }
            /// <summary>
            /// The angle starts at 0.0 rad; the time starts at whatever TSyncTime's parameterless
            /// constructor produces.
            /// </summary>
            public DeflectionZeroPosition()
            {
                staticMeasurePosition = new TD64(0.0);
              dynamicMeasurePosition = new TSyncTime();
            }
            /// <summary>
            /// Stores both values as given; Equals and ToBinaryStream later call members on each of
            /// them.
            /// </summary>
            public DeflectionZeroPosition(TD64 staticMeasurePosition, TSyncTime dynamicMeasurePosition)
            {
              this.staticMeasurePosition = staticMeasurePosition;
              this.dynamicMeasurePosition = dynamicMeasurePosition;
            }
            /// <summary>
            /// Returns a constant, which keeps hashing consistent with the field-by-field Equals
            /// below.
            /// </summary>
            public override int GetHashCode()
            {
            return 0;
            }
            public override bool Equals(object obj)
            {
            if (obj == null)
            {
            return false; 
            }
            // Exact-type test. Both fields must match, with the angle compared before the time.
            if (obj.GetType() == typeof(DeflectionZeroPosition))
            {
            DeflectionZeroPosition other = (DeflectionZeroPosition)obj;
            
              if (!staticMeasurePosition.Equals(other.staticMeasurePosition))
              {
              return false;
              }
              if (!dynamicMeasurePosition.Equals(other.dynamicMeasurePosition))
              {
              return false;
              }
              return true;
              }
            return base.Equals(obj);
            }
            /// <summary>
            /// Both null gives true, one null gives false, and otherwise Equals compares the two
            /// fields.
            /// </summary>
            public static bool operator ==(DeflectionZeroPosition a, DeflectionZeroPosition b)
            {
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
            {
            return true;
            }
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
            return false;
            }
            return a.Equals(b);
            }
            public static bool operator !=(DeflectionZeroPosition a, DeflectionZeroPosition b)
            {
            return !(a == b);
            }
            /// <summary>
            /// Writes the angle, then the time. Swapping the order here or in ParseBinaryStream
            /// would misalign the two fields on the wire.
            /// </summary>
            public override void ToBinaryStream(BinaryWriter writer)
            {
            try
            {
              this.staticMeasurePosition.ToBinaryStream(writer);
              this.dynamicMeasurePosition.ToBinaryStream(writer);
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
              // Reads in the same angle-then-time order as ToBinaryStream. If the second call
              // throws, the angle already holds the newly read value.
              Globals.UnPack(reader, out staticMeasurePosition);
              Globals.UnPack(reader, out dynamicMeasurePosition);

            // Reached only after both fields are read.
            Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
            // Marks the object as failed, then rethrows the original exception.
            Parsed = ParsedStatus.GeneralError;
            throw;
            }
            }
        }
        /// <summary>
        /// Holds two coefficient sets for temperature-driven EDM beam movement: horizontal (ha)
        /// first, then vertical (va). That order is kept in both serialization methods.
        /// </summary>
        [Variable]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [System.ComponentModel.Description("Describes the movement of the Edm beam due to temperature change")]
        public class EdmTemperatureCorrection: VariableType
        {
            private CorrectionCoefficients ha;

            [Description("Horizontal movement of Edm")]
            public CorrectionCoefficients Ha
            {
                get { return ha; }
                set { ha = value; }
            }
            private CorrectionCoefficients va;

            [Description("Vertical movement of Edm")]
            public CorrectionCoefficients Va
            {
                get { return va; }
                set { va = value; }
            }

			/// <summary>
			/// Variable id 3588, in category 1 on interface 14 like the other calibration
			/// variables.
			/// </summary>
			public const UInt16 VariableId = 3588;

            public override UInt16 Variable_Id
            {
                get { return VariableId; }
            }

            public override UInt16 Category
            {
                get { return 1; }
            }
            public override byte Func_InterfaceId
            {
                get { return 14; }
            }
            /// <summary>
            /// Both coefficient sets start as fresh CorrectionCoefficients, so Equals and
            /// ToBinaryStream have an instance for each.
            /// </summary>
            public EdmTemperatureCorrection()
            {
                ha = new CorrectionCoefficients();
              va = new CorrectionCoefficients();
            }
            /// <summary>
            /// Stores ha and va as given; the argument order matches the field and wire order.
            /// </summary>
            public EdmTemperatureCorrection(CorrectionCoefficients ha, CorrectionCoefficients va)
            {
              this.ha = ha;
              this.va = va;
            }
            /// <summary>
            /// Constant hash, consistent with the field comparison in Equals.
            /// </summary>
            public override int GetHashCode()
            {
            return 0;
            }
            public override bool Equals(object obj)
            {
            if (obj == null)
            {
            return false; 
            }
            // Exact-type test; ha is compared first, and a mismatch there skips the va comparison.
            if (obj.GetType() == typeof(EdmTemperatureCorrection))
            {
            EdmTemperatureCorrection other = (EdmTemperatureCorrection)obj;
            
              if (!ha.Equals(other.ha))
              {
              return false;
              }
              if (!va.Equals(other.va))
              {
              return false;
              }
              return true;
              }
            return base.Equals(obj);
            }
            /// <summary>
            /// Resolves null operands before calling Equals.
            /// </summary>
            public static bool operator ==(EdmTemperatureCorrection a, EdmTemperatureCorrection b)
            {
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
            {
            return true;
            }
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
            return false;
            }
            return a.Equals(b);
            }
            public static bool operator !=(EdmTemperatureCorrection a, EdmTemperatureCorrection b)
            {
            return !(a == b);
            }
            public override void ToBinaryStream(BinaryWriter writer)
            {
            try
            {
              // The horizontal set is written before the vertical one; ParseBinaryStream relies on
              // this order.
              this.ha.ToBinaryStream(writer);
              this.va.ToBinaryStream(writer);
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
              // Unpacks ha, then va, mirroring ToBinaryStream; a failure on va leaves the new ha
              // in place.
              Globals.UnPack(reader, out ha);
              Globals.UnPack(reader, out va);

            Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
            // Sets GeneralError before rethrowing, so the failure stays visible on the object.
            Parsed = ParsedStatus.GeneralError;
            throw;
            }
            }
        }
        /// <summary>
        /// A single TD64 angle in radians, describing rotation about the y-axis; it is the only
        /// field written to or read from the stream.
        /// </summary>
        [Variable]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [System.ComponentModel.Description("Rotation around the y-axis caused by misalignment of the trunnion axis")]
        public class TrunnionAxisError: VariableType
        {
            private TD64 angle;

            [Description("Angle of rotation around the y-axis [rad]")]
            public TD64 Angle
            {
                get { return angle; }
                set { angle = value; }
            }

			/// <summary>
			/// Variable id 3589, in category 1 on interface 14.
			/// </summary>
			public const UInt16 VariableId = 3589;

            public override UInt16 Variable_Id
            {
                get { return VariableId; }
            }

            public override UInt16 Category
            {
                get { return 1; }
            }
            public override byte Func_InterfaceId
            {
                get { return 14; }
            }
            /// <summary>
            /// Defaults the angle to 0.0 rad.
            /// </summary>
            public TrunnionAxisError()
            {
                angle = new TD64(0.0);
            }
            public TrunnionAxisError(TD64 angle)
            {
              this.angle = angle;
            }
            /// <summary>
            /// Constant hash, consistent with the single-field Equals.
            /// </summary>
            public override int GetHashCode()
            {
            return 0;
            }
            public override bool Equals(object obj)
            {
            if (obj == null)
            {
            return false; 
            }
            // Equal only for the exact same type with an equal angle.
            if (obj.GetType() == typeof(TrunnionAxisError))
            {
            TrunnionAxisError other = (TrunnionAxisError)obj;
            
              if (!angle.Equals(other.angle))
              {
              return false;
              }
              return true;
              }
            return base.Equals(obj);
            }
            /// <summary>
            /// Null-safe equality: both null is true, one null is false, and otherwise the angles
            /// are compared.
            /// </summary>
            public static bool operator ==(TrunnionAxisError a, TrunnionAxisError b)
            {
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
            {
            return true;
            }
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
            return false;
            }
            return a.Equals(b);
            }
            public static bool operator !=(TrunnionAxisError a, TrunnionAxisError b)
            {
            return !(a == b);
            }
            public override void ToBinaryStream(BinaryWriter writer)
            {
            try
            {
              // The whole stream representation is this one angle.
              this.angle.ToBinaryStream(writer);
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
              // Reads the single angle; Parsed changes only after this returns.
              Globals.UnPack(reader, out angle);

            Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
            // Marks the failure before rethrowing the original exception.
            Parsed = ParsedStatus.GeneralError;
            throw;
            }
            }
        }
        /// <summary>
        /// Wraps one CollimationError. It is the only variable here with category 8 and id 3600;
        /// the others are category 1 with ids 3586 to 3592.
        /// </summary>
        [Variable]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [System.ComponentModel.Description("Collimation errors of the Tracker")]
        public class TrackerCollimationError: VariableType
        {
            private CollimationError error;

            [Description("Collimation errors of the Tracker")]
            public CollimationError Error
            {
                get { return error; }
                set { error = value; }
            }

			/// <summary>
			/// Id 3600 stands apart from the consecutive run 3586 to 3592 used by the other
			/// variables in this namespace.
			/// </summary>
			public const UInt16 VariableId = 3600;

            public override UInt16 Variable_Id
            {
                get { return VariableId; }
            }

            public override UInt16 Category
            {
                // The only category other than 1 in this namespace.
                get { return 8; }
            }
            public override byte Func_InterfaceId
            {
                get { return 14; }
            }
            /// <summary>
            /// Starts with a fresh CollimationError so the serialization methods have an instance
            /// to use.
            /// </summary>
            public TrackerCollimationError()
            {
                error = new CollimationError();
            }
            public TrackerCollimationError(CollimationError error)
            {
              this.error = error;
            }
            /// <summary>
            /// Constant hash, consistent with Equals.
            /// </summary>
            public override int GetHashCode()
            {
            return 0;
            }
            public override bool Equals(object obj)
            {
            if (obj == null)
            {
            return false; 
            }
            // Exact-type test, then the single error field is compared.
            if (obj.GetType() == typeof(TrackerCollimationError))
            {
            TrackerCollimationError other = (TrackerCollimationError)obj;
            
              if (!error.Equals(other.error))
              {
              return false;
              }
              return true;
              }
            return base.Equals(obj);
            }
            /// <summary>
            /// Resolves null operands first, then defers to Equals.
            /// </summary>
            public static bool operator ==(TrackerCollimationError a, TrackerCollimationError b)
            {
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
            {
            return true;
            }
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
            return false;
            }
            return a.Equals(b);
            }
            public static bool operator !=(TrackerCollimationError a, TrackerCollimationError b)
            {
            return !(a == b);
            }
            public override void ToBinaryStream(BinaryWriter writer)
            {
            try
            {
              // Writes only the wrapped error; its layout is defined by CollimationError itself.
              error.ToBinaryStream(writer);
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
              // Reads the error back with the same single-field layout that ToBinaryStream writes.
              Globals.UnPack(reader, out error);

            Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
            // Sets GeneralError, then rethrows the original exception.
            Parsed = ParsedStatus.GeneralError;
            throw;
            }
            }
        }
        /// <summary>
        /// Stores the single TD32 temperature recorded at deflection calibration time; it is the
        /// only field serialized.
        /// </summary>
        [Variable]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [System.ComponentModel.Description("Temperature when deflection was calibrated. Used to calculate temperature compensation for scanning.")]
        public class DeflectionCalibrationTemperature: VariableType
        {
            private TD32 temperature;

            [Description("Temperature when deflection was calibrated")]
            public TD32 Temperature
            {
                get { return temperature; }
                set { temperature = value; }
            }

			/// <summary>
			/// Variable id 3590, in category 1 on interface 14.
			/// </summary>
			public const UInt16 VariableId = 3590;

            public override UInt16 Variable_Id
            {
                get { return VariableId; }
            }

            public override UInt16 Category
            {
                get { return 1; }
            }
            public override byte Func_InterfaceId
            {
                get { return 14; }
            }
            /// <summary>
            /// The default temperature is 30.0 as a single-precision TD32 value; the code states no
            /// unit for it.
            /// </summary>
            public DeflectionCalibrationTemperature()
            {
                temperature = new TD32(30.0f);
            }
            public DeflectionCalibrationTemperature(TD32 temperature)
            {
              this.temperature = temperature;
            }
            /// <summary>
            /// Constant hash, consistent with Equals.
            /// </summary>
            public override int GetHashCode()
            {
            return 0;
            }
            public override bool Equals(object obj)
            {
            if (obj == null)
            {
            return false; 
            }
            // Exact-type test, then the temperature is compared through TD32's own Equals.
            if (obj.GetType() == typeof(DeflectionCalibrationTemperature))
            {
            DeflectionCalibrationTemperature other = (DeflectionCalibrationTemperature)obj;
            
              if (!temperature.Equals(other.temperature))
              {
              return false;
              }
              return true;
              }
            return base.Equals(obj);
            }
            /// <summary>
            /// Handles null operands before comparing temperatures.
            /// </summary>
            public static bool operator ==(DeflectionCalibrationTemperature a, DeflectionCalibrationTemperature b)
            {
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
            {
            return true;
            }
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
            return false;
            }
            return a.Equals(b);
            }
            public static bool operator !=(DeflectionCalibrationTemperature a, DeflectionCalibrationTemperature b)
            {
            return !(a == b);
            }
            public override void ToBinaryStream(BinaryWriter writer)
            {
            try
            {
              // Writes the temperature alone.
              this.temperature.ToBinaryStream(writer);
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
              // Reads the temperature; Parsed is set to OK only after this succeeds.
              Globals.UnPack(reader, out temperature);

            Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
            // Records the failure, then rethrows it.
            Parsed = ParsedStatus.GeneralError;
            throw;
            }
            }
        }
        /// <summary>
        /// Wraps one BeamTranslation that holds the x and z offsets of the EDM beam; it is written
        /// and read as a single field.
        /// </summary>
        [Variable]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [System.ComponentModel.Description("Used in scanning to compensate if the Edm beam is offset from the center.")]
        public class EdmTranslation: VariableType
        {
            private BeamTranslation translation;

            [Description("Translation along x and z axis")]
            public BeamTranslation Translation
            {
                get { return translation; }
                set { translation = value; }
            }

			/// <summary>
			/// Variable id 3591, in category 1 on interface 14.
			/// </summary>
			public const UInt16 VariableId = 3591;

            public override UInt16 Variable_Id
            {
                get { return VariableId; }
            }

            public override UInt16 Category
            {
                get { return 1; }
            }
            public override byte Func_InterfaceId
            {
                get { return 14; }
            }
            /// <summary>
            /// Starts with a fresh BeamTranslation so Equals and ToBinaryStream have an instance to
            /// call on.
            /// </summary>
            public EdmTranslation()
            {
                translation = new BeamTranslation();
            }
            public EdmTranslation(BeamTranslation translation)
            {
              this.translation = translation;
            }
            /// <summary>
            /// Constant hash, consistent with Equals.
            /// </summary>
            public override int GetHashCode()
            {
            return 0;
            }
            public override bool Equals(object obj)
            {
            if (obj == null)
            {
            return false; 
            }
            // Exact-type test, then the translation is compared.
            if (obj.GetType() == typeof(EdmTranslation))
            {
            EdmTranslation other = (EdmTranslation)obj;
            
              if (!translation.Equals(other.translation))
              {
              return false;
              }
              return true;
              }
            return base.Equals(obj);
            }
            /// <summary>
            /// Handles null operands before comparing translations.
            /// </summary>
            public static bool operator ==(EdmTranslation a, EdmTranslation b)
            {
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
            {
            return true;
            }
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
            return false;
            }
            return a.Equals(b);
            }
            public static bool operator !=(EdmTranslation a, EdmTranslation b)
            {
            return !(a == b);
            }
            public override void ToBinaryStream(BinaryWriter writer)
            {
            try
            {
              // Writes only the translation; its internal x/z layout comes from BeamTranslation.
              this.translation.ToBinaryStream(writer);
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
              // Reads the translation back using the single-field layout.
              Globals.UnPack(reader, out translation);

            Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
            // Sets GeneralError before rethrowing.
            Parsed = ParsedStatus.GeneralError;
            throw;
            }
            }
        }
        /// <summary>
        /// A single servo start delay used during scanning, held in 0.1 us units.
        /// </summary>
        [Variable]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [System.ComponentModel.Description("Time delay before starting servo during scan. Used to fix unexplained synchronization problem.")]
        public class ScanServoDelay: VariableType
        {
            private TS32 delay;

            [Description("Time delay [0.1 us]")]
            public TS32 Delay
            {
                get { return delay; }
                set { delay = value; }
            }

			/// <summary>
			/// 3592 is the last of the consecutive ids 3586 to 3592 in this namespace.
			/// </summary>
			public const UInt16 VariableId = 3592;

            public override UInt16 Variable_Id
            {
                get { return VariableId; }
            }

            public override UInt16 Category
            {
                get { return 1; }
            }
            public override byte Func_InterfaceId
            {
                get { return 14; }
            }
            /// <summary>
            /// Default 220 in units of 0.1 us: 220 × 0.1 us = 22 us, which equals 220 of the 100 ns
            /// units used by DeflectionZeroPosition.
            /// </summary>
            public ScanServoDelay()
            {
                delay = new TS32(220);
            }
            public ScanServoDelay(TS32 delay)
            {
              this.delay = delay;
            }
            /// <summary>
            /// Constant hash, consistent with Equals.
            /// </summary>
            public override int GetHashCode()
            {
            return 0;
            }
            public override bool Equals(object obj)
            {
            if (obj == null)
            {
            return false; 
            }
            // Exact-type test, then the delay is compared.
            if (obj.GetType() == typeof(ScanServoDelay))
            {
            ScanServoDelay other = (ScanServoDelay)obj;
            
              if (!delay.Equals(other.delay))
              {
              return false;
              }
              return true;
              }
            return base.Equals(obj);
            }
            /// <summary>
            /// Handles null operands before comparing delays.
            /// </summary>
            public static bool operator ==(ScanServoDelay a, ScanServoDelay b)
            {
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
            {
            return true;
            }
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
            return false;
            }
            return a.Equals(b);
            }
            public static bool operator !=(ScanServoDelay a, ScanServoDelay b)
            {
            return !(a == b);
            }
            public override void ToBinaryStream(BinaryWriter writer)
            {
            try
            {
              // Writes the delay alone.
              this.delay.ToBinaryStream(writer);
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
              // Reads the delay; a failure here leaves Parsed unchanged until the catch sets
              // GeneralError.
              Globals.UnPack(reader, out delay);

            Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
            // Marks the failure, then rethrows the original exception.
            Parsed = ParsedStatus.GeneralError;
            throw;
            }
            }
        }
    }
}
namespace Brimeto.Sally.InstrumentManagerService
{
    /// <summary>
    /// An event carrying one MeasureData payload. Unlike the variable classes, the events define no
    /// Equals, hash or equality operators, so comparison is left to the base classes.
    /// </summary>
    [DeviceEvent] public class MeasureComplete_Event: DeviceEventFromServer<MeasureComplete_Event>
    {
        private MeasureData measureData;

        [Description("Contains measured data, standard deviations and status of the measurement")]
        public MeasureData MeasureData
        {
            get { return measureData; }
            set { measureData = value; }
        }

		/// <summary>
		/// The event ids in this namespace are Tracking 1, MeasureComplete 2 and MeasureUpdate 3,
		/// all on interface 48.
		/// </summary>
		public const byte Id = 2;

        /// <summary>
        /// Browsable(false) hides this property from property grids; the same attribute is used on
        /// the name and interface id.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        /// <summary>
        /// DefaultValue(false) matches the constant returned, so a property grid shows the value as
        /// unchanged.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            // This name is reported alongside Func_Id 2.
            get { return "MeasureComplete"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // All three events share interface id 48, so Func_Id and Func_Name are what tell them
            // apart.
            get { return 48; }
        }
        /// <summary>
        /// Creates an empty MeasureData so ToBinaryStream has a payload to write.
        /// </summary>
        public MeasureComplete_Event()
        {
            measureData = new MeasureData();
        }
        public MeasureComplete_Event(MeasureData measureData)
        {
          this.measureData = measureData;
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
        try
        {
          // The payload is only the MeasureData; no event id is written by this method.
          this.measureData.ToBinaryStream(writer);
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
          // Reads the MeasureData back; its layout is defined by MeasureData itself.
          Globals.UnPack(reader, out measureData);

        Parsed = ParsedStatus.OK;
        }
        catch (Exception)
        {
        // Sets GeneralError, then rethrows so the caller still sees the failure.
        Parsed = ParsedStatus.GeneralError;
        throw;
        }
        }
    }
    /// <summary>
    /// An event carrying one TrackingData payload, identified by Func_Id 1 on interface 48.
    /// </summary>
    [DeviceEvent] public class Tracking_Event: DeviceEventFromServer<Tracking_Event>
    {
        private TrackingData data;

        /// <summary>
        /// A null description gives property grids no help text for this property.
        /// </summary>
        [Description(null)]
        public TrackingData Data
        {
            get { return data; }
            set { data = value; }
        }

		/// <summary>
		/// The lowest event id of the three in this namespace.
		/// </summary>
		public const byte Id = 1;

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "Tracking"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 48; }
        }
        /// <summary>
        /// Creates a fresh TrackingData so the event always has a payload to write.
        /// </summary>
        public Tracking_Event()
        {
            data = new TrackingData();
        }
        public Tracking_Event(TrackingData data)
        {
          this.data = data;
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
        try
        {
          // Writes only the tracking payload.
          this.data.ToBinaryStream(writer);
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
          // Reads the tracking payload; Parsed becomes OK only after it succeeds.
          Globals.UnPack(reader, out data);

        Parsed = ParsedStatus.OK;
        }
        catch (Exception)
        {
        // Records the failure before rethrowing it.
        Parsed = ParsedStatus.GeneralError;
        throw;
        }
        }
    }
    /// <summary>
    /// Has the same MeasureData payload as MeasureComplete_Event, so the serialized bodies share a
    /// layout; only Func_Id 3 and Func_Name distinguish the two.
    /// </summary>
    [DeviceEvent] public class MeasureUpdate_Event: DeviceEventFromServer<MeasureUpdate_Event>
    {
        private MeasureData measureData;

        [Description(null)]
        public MeasureData MeasureData
        {
            get { return measureData; }
            set { measureData = value; }
        }

		/// <summary>
		/// Must differ from MeasureComplete's 2, since the payloads are otherwise
		/// indistinguishable.
		/// </summary>
		public const byte Id = 3;

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "MeasureUpdate"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 48; }
        }
        /// <summary>
        /// Creates an empty MeasureData, as MeasureComplete_Event does.
        /// </summary>
        public MeasureUpdate_Event()
        {
            measureData = new MeasureData();
        }
        public MeasureUpdate_Event(MeasureData measureData)
        {
          this.measureData = measureData;
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
        try
        {
          // Writes the same payload shape as MeasureComplete_Event.ToBinaryStream.
          this.measureData.ToBinaryStream(writer);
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
          // Reads the MeasureData payload with the same layout used by MeasureComplete_Event.
          Globals.UnPack(reader, out measureData);

        Parsed = ParsedStatus.OK;
        }
        catch (Exception)
        {
        // Marks the failure, then rethrows the original exception.
        Parsed = ParsedStatus.GeneralError;
        throw;
        }
        }
    }
}
