/*
 * Value objects for camera sensor data. They cover sensor size and zoom, register and data string
 * pairs, intrinsic parameters, a principal point, a sensor position, and a transform made of a
 * translation and a rotation. Each derives from DeviceValueType and reports its own numeric
 * TypeId. Every class follows one pattern: settable properties over private fields, a default
 * constructor that fills each field, a field-wise Equals with matching == and != operators, and
 * ToBinaryStream and ParseBinaryStream overrides that write and read the fields in one fixed
 * order. TransformParams nests Translation and Rotation and passes serialisation on to them, so
 * its binary layout is theirs, placed back to back. A reader must take fields in the same order
 * the writer produced them, and parsing records success or failure in Parsed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Describes some properties of a digital image sensor
    /// </summary>
    [Data]
    [Obsolete]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    public class ImageSensorConfiguration : DeviceValueType
    {
        /// <summary>
        /// TypeId is the unique identifier used to identify the class in the database and other
        /// places where the classname are replaced with a number in order to reduce storage
        /// and transmission requirements.
        /// </summary>
        public new const ushort TypeId = 6914 ;

        /// <summary>
        /// The four properties below pass straight through to private fields. Setters store
        /// whatever they receive, with no range check and null accepted where the type allows it.
        /// Equals and ToBinaryStream later call into each field, so a field left null fails there
        /// rather than here.
        /// </summary>
        [Description( "Number of horizontal pixels in image, Several physical pixel may correspond to a single logical pixel" )]
        public TU16 XPixels
        {
            get { return this.xPixels ; }
            set { xPixels = value ; }
        }

        [Description( "Number of vertical pixel rows in image, Several physical pixel may correspond to a single  logical pixel" )]
        public TU16 YPixels
        {
            get { return this.yPixels ; }
            set { yPixels = value ; }
        }

        /// <summary>
        /// Description(null) gives the property no help text in a property grid. There the
        /// ExpandableObjectConverter on the class lets the object be unfolded into these
        /// properties.
        /// </summary>
        [Description( null )]
        public TD32 DigitalZoomFactor
        {
            get { return this.digitalZoomFactor ; }
            set { digitalZoomFactor = value ; }
        }

        [Description( null )]
        public CameraId CameraId
        {
            get { return this.cameraId ; }
            set { cameraId = value ; }
        }

        public ImageSensorConfiguration( )
        {
#pragma warning disable 612,618
            this.xPixels = new TU16( ) ; 
            this.yPixels = new TU16( ) ; 
            this.digitalZoomFactor = new TD32( ) ; 
            // The camera field starts at the IllegalCameraId member rather than being left at
            // default(CameraId).
            this.cameraId = CameraId.IllegalCameraId ;
#pragma warning restore 612,618
        }

        /// <summary>
        /// Stores the arguments directly, without validation or conversion. An argument that is
        /// null where its type allows it is accepted here and only fails later, when Equals or
        /// ToBinaryStream calls into that field.
        /// </summary>
        public ImageSensorConfiguration ( TU16 xPixels, TU16 yPixels, TD32 digitalZoomFactor, CameraId cameraId )
        {
            this. xPixels = xPixels ;
            this. yPixels = yPixels ;
            this. digitalZoomFactor = digitalZoomFactor ;
            this. cameraId = cameraId ;
                
        }

        /// <summary>
        /// Returns this class's TypeId. TypeId is declared with new and so hides the base constant;
        /// reading it through a DeviceValueType reference would give the base value, and this
        /// virtual property gives code holding the base type the subclass number.
        /// </summary>
        override public ushort Type_Id
        {
            get
            {
                return ImageSensorConfiguration.TypeId;
            }
        }

        /// <summary>
        /// Every instance hashes to 0. Two instances that Equals treats as equal therefore always
        /// share a hash code, and changing a field through a setter never changes the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Equal only when obj has exactly this runtime type and all four fields match by their own
        /// Equals. Fields are checked in declaration order and the method returns false at the
        /// first mismatch. A subclass instance or any other type is handed to DeviceValueType's
        /// Equals instead.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj == null) {return false ;}
            if(obj.GetType() == typeof(ImageSensorConfiguration))
            {
                ImageSensorConfiguration x = (ImageSensorConfiguration) obj ;
                // Each check calls Equals on this instance's field, so that field must be non-null
                // when Equals runs.
                if  (!this.xPixels.Equals(x.xPixels)) {return false ;}
                if  (!this.yPixels.Equals(x.yPixels)) {return false ;}
                if  (!this.digitalZoomFactor.Equals(x.digitalZoomFactor)) {return false ;}
                if  (!this.cameraId.Equals(x.cameraId)) {return false ;}

                return true ;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Two nulls are equal, and a null left side against a non-null right side is unequal. A
        /// non-null left side defers to Equals, which returns false when b is null. The casts to
        /// object keep these null checks from calling this operator again.
        /// </summary>
        public static bool operator == (ImageSensorConfiguration a, ImageSensorConfiguration b)
        {
            if ((object)a == null && (object)b == null) {return true ;}
            if ((object)a == null) {return false ;}
            return a.Equals(b) ;
        }

        /// <summary>
        /// Defined as the exact negation of ==, so the null cases mirror it: null != null is false.
        /// </summary>
        public static bool operator != (ImageSensorConfiguration a, ImageSensorConfiguration b)
        {
            return !(a == b) ;
        }

        #region  Protobufs

        /// <summary>
        /// Writes XPixels, YPixels and DigitalZoomFactor through each value's own ToBinaryStream,
        /// then the camera through the shared enum writer. This is the order ParseBinaryStream
        /// reads them back in, so reordering either method alone breaks every stored or sent
        /// instance. No type marker is written; the TypeId travels separately, if at all.
        /// </summary>
        public override void ToBinaryStream ( System.IO.BinaryWriter writer )
        {
            try
            {

                //Serialize all elements, starting with the first superclass
                xPixels.ToBinaryStream(writer);
                yPixels.ToBinaryStream(writer);
                digitalZoomFactor.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<CameraS.CameraId>(cameraId, writer);
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged. A failure part-way may leave earlier
                // fields already written to the writer.
                throw ;
            }
        }

        /// <summary>
        /// Reads the four fields in the order ToBinaryStream wrote them, overwriting the current
        /// values. Parsed is set to Parsed only after the last read succeeds.
        /// </summary>
        public override void ParseBinaryStream ( System.IO.BinaryReader reader, int count)
        {
            try
            {
                //Extract the element of the first superclass

                Globals.UnPack(reader, out xPixels);
                // Each UnPack takes the field as an out argument, so on return the field holds
                // whatever UnPack produced, replacing the constructor's default.
                Globals.UnPack(reader, out yPixels);
                Globals.UnPack(reader, out digitalZoomFactor);
                // The camera is read with the enum reader that matches the WriteEnum call used on
                // output.
                cameraId = CalrivoSerializeRoot.ReadEnum<CameraId>(reader);

                //Parsing succeeded , mark the data as Parsed.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // On any failure Parsed becomes ParseError before the exception is rethrown, so a
                // caller that catches it can tell the object was not fully read. Fields read
                // before the failure may already hold new values.
                Parsed = ParsedStatus.ParseError;
                throw ;
            }
        }
        #endregion  Protobufs


        #region Data members

        /// <summary>
        /// Backing fields, each set by both constructors and then visited one by one by Equals,
        /// ToBinaryStream and ParseBinaryStream.
        /// </summary>
        private TU16  xPixels ;

        private TU16  yPixels ;

        private TD32  digitalZoomFactor ;

        private CameraId  cameraId ;
        #endregion  Data members
    }

    /// <summary>
    /// Pairs two TStringA values, Reg and Data, with the same equality and serialisation pattern as
    /// the other classes here. Unlike several of them, it carries no camera and is not marked
    /// Obsolete.
    /// </summary>
    [Data]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    public class DataRegisterPair : DeviceValueType
    {
        /// <summary>
        /// TypeId is the unique identifier used to identify the class in the database and other
        /// places where the classname are replaced with a number in order to reduce storage
        /// and transmission requirements.
        /// </summary>
        public new const ushort TypeId = 6915 ;

        /// <summary>
        /// Plain pass-through properties; Equals and serialisation later call into whatever value
        /// is stored here.
        /// </summary>
        [Description( null )]
        public TStringA Reg
        {
            get { return this.reg ; }
            set { reg = value ; }
        }

        [Description( null )]
        public TStringA Data
        {
            get { return this.data ; }
            set { data = value ; }
        }

        /// <summary>
        /// Creates two new TStringA values so that neither field is left unset before Equals or
        /// ToBinaryStream calls into it.
        /// </summary>
        public DataRegisterPair( ) { this.reg = new TStringA( ) ; this.data = new TStringA( ) ; }

        /// <summary>
        /// Stores both arguments as given; nothing checks them.
        /// </summary>
        public DataRegisterPair ( TStringA reg, TStringA data )
        {
            this. reg = reg ;
            this. data = data ;
                
        }

        /// <summary>
        /// Returns this class's hidden TypeId constant through the virtual property, so base-typed
        /// code gets the subclass number.
        /// </summary>
        override public ushort Type_Id
        {
            get
            {
                return DataRegisterPair.TypeId;
            }
        }

        /// <summary>
        /// Constant hash, consistent with Equals whatever the two strings hold.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Equal when obj is exactly DataRegisterPair and both fields match. For example, two pairs
        /// with equal reg values but different data values pass the first check and return false at
        /// the second.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj == null) {return false ;}
            if(obj.GetType() == typeof(DataRegisterPair))
            {
                DataRegisterPair x = (DataRegisterPair) obj ;
                if  (!this.reg.Equals(x.reg)) {return false ;}
                if  (!this.data.Equals(x.data)) {return false ;}

                return true ;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Same null handling as the other operators: both null is true, only a null left side is
        /// false, and otherwise Equals decides.
        /// </summary>
        public static bool operator == (DataRegisterPair a, DataRegisterPair b)
        {
            if ((object)a == null && (object)b == null) {return true ;}
            if ((object)a == null) {return false ;}
            return a.Equals(b) ;
        }

        /// <summary>
        /// Negation of ==.
        /// </summary>
        public static bool operator != (DataRegisterPair a, DataRegisterPair b)
        {
            return !(a == b) ;
        }

        #region  Protobufs

        /// <summary>
        /// Writes Reg then Data. ParseBinaryStream must read them in this same order, because
        /// swapping either side would load each string into the other field.
        /// </summary>
        public override void ToBinaryStream ( System.IO.BinaryWriter writer )
        {
            try
            {

                //Serialize all elements, starting with the first superclass
                reg.ToBinaryStream(writer);
                data.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows unchanged; nothing is rolled back.
                throw ;
            }
        }

        /// <summary>
        /// Reads Reg then Data through Globals.UnPack, and marks the object Parsed only once both
        /// are in.
        /// </summary>
        public override void ParseBinaryStream ( System.IO.BinaryReader reader, int count)
        {
            try
            {
                //Extract the element of the first superclass

                Globals.UnPack(reader, out reg);
                Globals.UnPack(reader, out data);

                //Parsing succeeded , mark the data as Parsed.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Marks the failure and rethrows. Reg may already have been replaced if the
                // failure came while reading Data.
                Parsed = ParsedStatus.ParseError;
                throw ;
            }
        }
        #endregion  Protobufs


        #region Data members

        /// <summary>
        /// Backing fields, in the same order used by Equals and by both stream methods.
        /// </summary>
        private TStringA  reg ;

        private TStringA  data ;
        #endregion  Data members
    }

    /// <summary>
    /// Holds an optical centre and a focal length, all described as pixel values, plus the camera
    /// they belong to. The class is marked Obsolete, so any use of it draws a compiler warning.
    /// </summary>
    [Data]
    [Obsolete]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    public class IntrinsicParameters : DeviceValueType
    {
        /// <summary>
        /// TypeId is the unique identifier used to identify the class in the database and other
        /// places where the classname are replaced with a number in order to reduce storage
        /// and transmission requirements.
        /// </summary>
        public new const ushort TypeId = 6916 ;

        /// <summary>
        /// Pass-through properties. A TD64 stored here is the one Equals and ToBinaryStream later
        /// use.
        /// </summary>
        [Description( "Expressed in pixels" )]
        public TD64 OpticalCenter_X
        {
            get { return this.opticalCenter_X ; }
            set { opticalCenter_X = value ; }
        }

        [Description( "Expressed in pixels" )]
        public TD64 OpticalCenter_Y
        {
            get { return this.opticalCenter_Y ; }
            set { opticalCenter_Y = value ; }
        }

        [Description( "Expressed in pixels" )]
        public TD64 FocalLength
        {
            get { return this.focalLength ; }
            set { focalLength = value ; }
        }

        [Description( null )]
        public CameraId CameraId
        {
            get { return this.cameraId ; }
            set { cameraId = value ; }
        }

        /// <summary>
        /// Unlike ImageSensorConfiguration, the numeric fields here are built with an explicit 0
        /// argument, and the camera again starts at IllegalCameraId.
        /// </summary>
        public IntrinsicParameters( )
        {
#pragma warning disable 612,618
            this.opticalCenter_X = new TD64( 0 ) ; 
            this.opticalCenter_Y = new TD64( 0 ) ; 
            this.focalLength = new TD64( 0 ) ; 
            this.cameraId = CameraId.IllegalCameraId ;
#pragma warning restore 612,618
        }

        /// <summary>
        /// Stores the given values without validation. Nothing ties the camera to the numbers, so
        /// any combination is accepted.
        /// </summary>
        public IntrinsicParameters ( TD64 opticalCenter_X, TD64 opticalCenter_Y, TD64 focalLength, CameraId cameraId )
        {
            this. opticalCenter_X = opticalCenter_X ;
            this. opticalCenter_Y = opticalCenter_Y ;
            this. focalLength = focalLength ;
            this. cameraId = cameraId ;
                
        }

        /// <summary>
        /// Returns this class's TypeId through the virtual property.
        /// </summary>
        override public ushort Type_Id
        {
            get
            {
                return IntrinsicParameters.TypeId;
            }
        }

        /// <summary>
        /// Constant hash, so equal instances always hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Exact-type match followed by a field-wise comparison of the optical centre X, optical
        /// centre Y, focal length and camera, stopping at the first difference. Any other runtime
        /// type goes to the base Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj == null) {return false ;}
            if(obj.GetType() == typeof(IntrinsicParameters))
            {
                IntrinsicParameters x = (IntrinsicParameters) obj ;
                if  (!this.opticalCenter_X.Equals(x.opticalCenter_X)) {return false ;}
                if  (!this.opticalCenter_Y.Equals(x.opticalCenter_Y)) {return false ;}
                if  (!this.focalLength.Equals(x.focalLength)) {return false ;}
                if  (!this.cameraId.Equals(x.cameraId)) {return false ;}

                return true ;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Null-safe equality; a non-null left side against a null right side ends in Equals(null),
        /// which returns false.
        /// </summary>
        public static bool operator == (IntrinsicParameters a, IntrinsicParameters b)
        {
            if ((object)a == null && (object)b == null) {return true ;}
            if ((object)a == null) {return false ;}
            return a.Equals(b) ;
        }

        /// <summary>
        /// Negation of ==.
        /// </summary>
        public static bool operator != (IntrinsicParameters a, IntrinsicParameters b)
        {
            return !(a == b) ;
        }

        #region  Protobufs

        /// <summary>
        /// Writes the three TD64 values and then the camera, in the order ParseBinaryStream
        /// expects.
        /// </summary>
        public override void ToBinaryStream ( System.IO.BinaryWriter writer )
        {
            try
            {

                //Serialize all elements, starting with the first superclass
                opticalCenter_X.ToBinaryStream(writer);
                opticalCenter_Y.ToBinaryStream(writer);
                focalLength.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<CameraS.CameraId>(cameraId, writer);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so the caller sees the writer's own exception.
                throw ;
            }
        }

        /// <summary>
        /// Reads back in write order, and sets Parsed only after the camera has been read.
        /// </summary>
        public override void ParseBinaryStream ( System.IO.BinaryReader reader, int count)
        {
            try
            {
                //Extract the element of the first superclass

                Globals.UnPack(reader, out opticalCenter_X);
                Globals.UnPack(reader, out opticalCenter_Y);
                Globals.UnPack(reader, out focalLength);
                // Reads the camera with the enum reader that pairs with WriteEnum.
                cameraId = CalrivoSerializeRoot.ReadEnum<CameraId>(reader);

                //Parsing succeeded , mark the data as Parsed.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Records ParseError before rethrowing. Values read before the failure may remain
                // in the fields.
                Parsed = ParsedStatus.ParseError;
                throw ;
            }
        }
        #endregion  Protobufs


        #region Data members

        /// <summary>
        /// Backing fields, set by both constructors and visited in this order by Equals and the
        /// stream methods.
        /// </summary>
        private TD64  opticalCenter_X ;

        private TD64  opticalCenter_Y ;

        private TD64  focalLength ;

        private CameraId  cameraId ;
        #endregion  Data members
    }

    /// <summary>
    /// Column, row and focal distance described as pixel values, for one camera. ToBinaryStream
    /// writes no type marker, and the payload has the same shape as IntrinsicParameters. Telling
    /// the two apart in stored data therefore rests on Type_Id.
    /// </summary>
    [Data]
    [Obsolete]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    public class PrincipalPoint : DeviceValueType
    {
        /// <summary>
        /// TypeId is the unique identifier used to identify the class in the database and other
        /// places where the classname are replaced with a number in order to reduce storage
        /// and transmission requirements.
        /// </summary>
        public new const ushort TypeId = 6917 ;

        /// <summary>
        /// Pass-through properties with no checks.
        /// </summary>
        [Description( "Expressed in pixels" )]
        public TD64 Column
        {
            get { return this.column ; }
            set { column = value ; }
        }

        [Description( "Expressed in pixels" )]
        public TD64 Row
        {
            get { return this.row ; }
            set { row = value ; }
        }

        [Description( "Focal distance, expressed in pixels" )]
        public TD64 Distance
        {
            get { return this.distance ; }
            set { distance = value ; }
        }

        [Description( null )]
        public CameraId CameraId
        {
            get { return this.cameraId ; }
            set { cameraId = value ; }
        }

        /// <summary>
        /// Defaults use the parameterless TD64 constructor rather than TD64(0), so each starting
        /// value is whatever that constructor produces. The camera starts at IllegalCameraId.
        /// </summary>
        public PrincipalPoint( )
        {
#pragma warning disable 612,618
            this.column = new TD64( ) ; 
            this.row = new TD64( ) ; 
            this.distance = new TD64( ) ; 
            this.cameraId = CameraId.IllegalCameraId ;
#pragma warning restore 612,618
        }

        /// <summary>
        /// Stores the arguments directly.
        /// </summary>
        public PrincipalPoint ( TD64 column, TD64 row, TD64 distance, CameraId cameraId )
        {
            this. column = column ;
            this. row = row ;
            this. distance = distance ;
            this. cameraId = cameraId ;
                
        }

        /// <summary>
        /// Returns this class's TypeId through the virtual property.
        /// </summary>
        override public ushort Type_Id
        {
            get
            {
                return PrincipalPoint.TypeId;
            }
        }

        /// <summary>
        /// Constant hash, consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Equal only for exactly PrincipalPoint with matching column, row, distance and camera.
        /// Subclasses and other types go to the base Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj == null) {return false ;}
            if(obj.GetType() == typeof(PrincipalPoint))
            {
                PrincipalPoint x = (PrincipalPoint) obj ;
                if  (!this.column.Equals(x.column)) {return false ;}
                if  (!this.row.Equals(x.row)) {return false ;}
                if  (!this.distance.Equals(x.distance)) {return false ;}
                if  (!this.cameraId.Equals(x.cameraId)) {return false ;}

                return true ;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Same null rules as the other operators in this file.
        /// </summary>
        public static bool operator == (PrincipalPoint a, PrincipalPoint b)
        {
            if ((object)a == null && (object)b == null) {return true ;}
            if ((object)a == null) {return false ;}
            return a.Equals(b) ;
        }

        /// <summary>
        /// Negation of ==.
        /// </summary>
        public static bool operator != (PrincipalPoint a, PrincipalPoint b)
        {
            return !(a == b) ;
        }

        #region  Protobufs

        /// <summary>
        /// Writes column, row and distance, then the camera; the parser reads them in this order.
        /// </summary>
        public override void ToBinaryStream ( System.IO.BinaryWriter writer )
        {
            try
            {

                //Serialize all elements, starting with the first superclass
                column.ToBinaryStream(writer);
                row.ToBinaryStream(writer);
                distance.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<CameraS.CameraId>(cameraId, writer);
            }
            catch (Exception)
            {
                // Rethrows unchanged.
                throw ;
            }
        }

        /// <summary>
        /// Reads the four values in write order, then marks the object Parsed.
        /// </summary>
        public override void ParseBinaryStream ( System.IO.BinaryReader reader, int count)
        {
            try
            {
                //Extract the element of the first superclass

                Globals.UnPack(reader, out column);
                Globals.UnPack(reader, out row);
                Globals.UnPack(reader, out distance);
                // Enum read that matches the WriteEnum on output.
                cameraId = CalrivoSerializeRoot.ReadEnum<CameraId>(reader);

                //Parsing succeeded , mark the data as Parsed.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Marks ParseError and rethrows. Some fields may already be overwritten.
                Parsed = ParsedStatus.ParseError;
                throw ;
            }
        }
        #endregion  Protobufs


        #region Data members

        /// <summary>
        /// Backing fields in serialisation order.
        /// </summary>
        private TD64  column ;

        private TD64  row ;

        private TD64  distance ;

        private CameraId  cameraId ;
        #endregion  Data members
    }

    /// <summary>
    /// Position of a camera along three axes, each relative to the camera holder's centre according
    /// to the property descriptions, plus the camera it refers to. The class is marked Obsolete.
    /// </summary>
    [Data]
    [Obsolete]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    public class SensorPosition : DeviceValueType
    {
        /// <summary>
        /// TypeId is the unique identifier used to identify the class in the database and other
        /// places where the classname are replaced with a number in order to reduce storage
        /// and transmission requirements.
        /// </summary>
        public new const ushort TypeId = 6918 ;

        /// <summary>
        /// Pass-through properties with no checks.
        /// </summary>
        [Description( "The camera position relative to camera holder center along X axis." )]
        public TD64 X
        {
            get { return this.x ; }
            set { x = value ; }
        }

        [Description( "The camera position relative to camera holder center along Y axis." )]
        public TD64 Y
        {
            get { return this.y ; }
            set { y = value ; }
        }

        [Description( "The camera position relative to camera holder center along Z axis." )]
        public TD64 Z
        {
            get { return this.z ; }
            set { z = value ; }
        }

        [Description( null )]
        public CameraId CameraId
        {
            get { return this.cameraId ; }
            set { cameraId = value ; }
        }

        /// <summary>
        /// Starts every axis at TD64(0) and the camera at IllegalCameraId.
        /// </summary>
        public SensorPosition( )
        {
#pragma warning disable 612,618
            this.x = new TD64( 0 ) ; 
            this.y = new TD64( 0 ) ; 
            this.z = new TD64( 0 ) ; 
            this.cameraId = CameraId.IllegalCameraId ;
#pragma warning restore 612,618
        }

        /// <summary>
        /// Stores the arguments directly, without validation.
        /// </summary>
        public SensorPosition ( TD64 x, TD64 y, TD64 z, CameraId cameraId )
        {
            this. x = x ;
            this. y = y ;
            this. z = z ;
            this. cameraId = cameraId ;
                
        }

        /// <summary>
        /// Returns this class's TypeId through the virtual property.
        /// </summary>
        override public ushort Type_Id
        {
            get
            {
                return SensorPosition.TypeId;
            }
        }

        /// <summary>
        /// Constant hash, consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Exact-type, field-wise comparison of x, y, z and the camera, returning false at the
        /// first mismatch.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj == null) {return false ;}
            if(obj.GetType() == typeof(SensorPosition))
            {
                // The local is named x like the field, so this.x is this instance's field and x.x
                // is the other object's.
                SensorPosition x = (SensorPosition) obj ;
                if  (!this.x.Equals(x.x)) {return false ;}
                if  (!this.y.Equals(x.y)) {return false ;}
                if  (!this.z.Equals(x.z)) {return false ;}
                if  (!this.cameraId.Equals(x.cameraId)) {return false ;}

                return true ;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Same null rules as the other operators in this file.
        /// </summary>
        public static bool operator == (SensorPosition a, SensorPosition b)
        {
            if ((object)a == null && (object)b == null) {return true ;}
            if ((object)a == null) {return false ;}
            return a.Equals(b) ;
        }

        /// <summary>
        /// Negation of ==.
        /// </summary>
        public static bool operator != (SensorPosition a, SensorPosition b)
        {
            return !(a == b) ;
        }

        #region  Protobufs

        /// <summary>
        /// Writes x, y and z, then the camera, in the order ParseBinaryStream reads them.
        /// </summary>
        public override void ToBinaryStream ( System.IO.BinaryWriter writer )
        {
            try
            {

                //Serialize all elements, starting with the first superclass
                x.ToBinaryStream(writer);
                y.ToBinaryStream(writer);
                z.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<CameraS.CameraId>(cameraId, writer);
            }
            catch (Exception)
            {
                // Rethrows unchanged.
                throw ;
            }
        }

        /// <summary>
        /// Reads in write order and sets Parsed only after the camera is read.
        /// </summary>
        public override void ParseBinaryStream ( System.IO.BinaryReader reader, int count)
        {
            try
            {
                //Extract the element of the first superclass

                Globals.UnPack(reader, out x);
                Globals.UnPack(reader, out y);
                Globals.UnPack(reader, out z);
                // Enum read that matches WriteEnum.
                cameraId = CalrivoSerializeRoot.ReadEnum<CameraId>(reader);

                //Parsing succeeded , mark the data as Parsed.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Marks ParseError and rethrows; earlier axes may already be replaced.
                Parsed = ParsedStatus.ParseError;
                throw ;
            }
        }
        #endregion  Protobufs


        #region Data members

        /// <summary>
        /// Backing fields in serialisation order.
        /// </summary>
        private TD64  x ;

        private TD64  y ;

        private TD64  z ;

        private CameraId  cameraId ;
        #endregion  Data members
    }
    
    /// <summary>
    /// Three TD64 components with no camera. The class is not Obsolete and serves as the
    /// translation part of TransformParams.
    /// </summary>
    [Data]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    public class Translation : DeviceValueType
    {
        /// <summary>
        /// TypeId is the unique identifier used to identify the class in the database and other
        /// places where the classname are replaced with a number in order to reduce storage
        /// and transmission requirements.
        /// </summary>
        public new const ushort TypeId = 6920 ;

        /// <summary>
        /// Pass-through properties. Changing one changes any TransformParams holding this instance.
        /// </summary>
        [Description( null )]
        public TD64 X
        {
            get { return this.x ; }
            set { x = value ; }
        }

        [Description( null )]
        public TD64 Y
        {
            get { return this.y ; }
            set { y = value ; }
        }

        [Description( null )]
        public TD64 Z
        {
            get { return this.z ; }
            set { z = value ; }
        }

        /// <summary>
        /// Starts every component at TD64(0).
        /// </summary>
        public Translation( )
        {
#pragma warning disable 612,618
            this.x = new TD64( 0 ) ; 
            this.y = new TD64( 0 ) ; 
            this.z = new TD64( 0 ) ; 
#pragma warning restore 612,618
        }

        /// <summary>
        /// Stores the given components directly.
        /// </summary>
        public Translation ( TD64 x, TD64 y, TD64 z )
        {
            this. x = x ;
            this. y = y ;
            this. z = z ;
                
        }

        /// <summary>
        /// Returns this class's TypeId through the virtual property.
        /// </summary>
        override public ushort Type_Id
        {
            get
            {
                return Translation.TypeId;
            }
        }

        /// <summary>
        /// Constant hash, consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Exact-type match with a component-wise comparison of x, y and z. TransformParams.Equals
        /// relies on this method for its translation half.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj == null) {return false ;}
            if(obj.GetType() == typeof(Translation))
            {
                // The local x shadows nothing here: this.x is the field and x.x is the other
                // object's field.
                Translation x = (Translation) obj ;
                if  (!this.x.Equals(x.x)) {return false ;}
                if  (!this.y.Equals(x.y)) {return false ;}
                if  (!this.z.Equals(x.z)) {return false ;}

                return true ;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Same null rules as the other operators.
        /// </summary>
        public static bool operator == (Translation a, Translation b)
        {
            if ((object)a == null && (object)b == null) {return true ;}
            if ((object)a == null) {return false ;}
            return a.Equals(b) ;
        }

        /// <summary>
        /// Negation of ==.
        /// </summary>
        public static bool operator != (Translation a, Translation b)
        {
            return !(a == b) ;
        }

        #region  Protobufs

        /// <summary>
        /// Writes x, y and z. TransformParams calls this method, so these three values form the
        /// first half of its layout.
        /// </summary>
        public override void ToBinaryStream ( System.IO.BinaryWriter writer )
        {
            try
            {

                //Serialize all elements, starting with the first superclass
                x.ToBinaryStream(writer);
                y.ToBinaryStream(writer);
                z.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows unchanged.
                throw ;
            }
        }

        /// <summary>
        /// Reads the three components in write order, then marks the object Parsed.
        /// </summary>
        public override void ParseBinaryStream ( System.IO.BinaryReader reader, int count)
        {
            try
            {
                //Extract the element of the first superclass

                Globals.UnPack(reader, out x);
                Globals.UnPack(reader, out y);
                Globals.UnPack(reader, out z);

                //Parsing succeeded , mark the data as Parsed.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Marks ParseError and rethrows.
                Parsed = ParsedStatus.ParseError;
                throw ;
            }
        }
        #endregion  Protobufs


        #region Data members

        /// <summary>
        /// Backing fields in serialisation order.
        /// </summary>
        private TD64  x ;

        private TD64  y ;

        private TD64  z ;
        #endregion  Data members
    }

    /// <summary>
    /// Three TD64 components, RotX, RotY and RotZ, with no camera. The class serves as the rotation
    /// part of TransformParams.
    /// </summary>
    [Data]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    public class Rotation : DeviceValueType
    {
        /// <summary>
        /// TypeId is the unique identifier used to identify the class in the database and other
        /// places where the classname are replaced with a number in order to reduce storage
        /// and transmission requirements.
        /// </summary>
        public new const ushort TypeId = 6921 ;

        /// <summary>
        /// Pass-through properties with no range check.
        /// </summary>
        [Description( null )]
        public TD64 RotX
        {
            get { return this.rotX ; }
            set { rotX = value ; }
        }

        [Description( null )]
        public TD64 RotY
        {
            get { return this.rotY ; }
            set { rotY = value ; }
        }

        [Description( null )]
        public TD64 RotZ
        {
            get { return this.rotZ ; }
            set { rotZ = value ; }
        }

        /// <summary>
        /// Uses the parameterless TD64 constructor for each component, unlike Translation's
        /// TD64(0).
        /// </summary>
        public Rotation( )
        {
#pragma warning disable 612,618
            this.rotX = new TD64( ) ; 
            this.rotY = new TD64( ) ; 
            this.rotZ = new TD64( ) ; 
#pragma warning restore 612,618
        }

        /// <summary>
        /// Stores the given components directly.
        /// </summary>
        public Rotation ( TD64 rotX, TD64 rotY, TD64 rotZ )
        {
            this. rotX = rotX ;
            this. rotY = rotY ;
            this. rotZ = rotZ ;
                
        }

        /// <summary>
        /// Returns this class's TypeId through the virtual property.
        /// </summary>
        override public ushort Type_Id
        {
            get
            {
                return Rotation.TypeId;
            }
        }

        /// <summary>
        /// Constant hash, consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Exact-type match with a component-wise comparison of RotX, RotY and RotZ.
        /// TransformParams.Equals relies on this method for its rotation half.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj == null) {return false ;}
            if(obj.GetType() == typeof(Rotation))
            {
                Rotation x = (Rotation) obj ;
                if  (!this.rotX.Equals(x.rotX)) {return false ;}
                if  (!this.rotY.Equals(x.rotY)) {return false ;}
                if  (!this.rotZ.Equals(x.rotZ)) {return false ;}

                return true ;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Same null rules as the other operators.
        /// </summary>
        public static bool operator == (Rotation a, Rotation b)
        {
            if ((object)a == null && (object)b == null) {return true ;}
            if ((object)a == null) {return false ;}
            return a.Equals(b) ;
        }

        /// <summary>
        /// Negation of ==.
        /// </summary>
        public static bool operator != (Rotation a, Rotation b)
        {
            return !(a == b) ;
        }

        #region  Protobufs

        /// <summary>
        /// Writes RotX, RotY and RotZ; these make up the second half of TransformParams' layout.
        /// </summary>
        public override void ToBinaryStream ( System.IO.BinaryWriter writer )
        {
            try
            {

                //Serialize all elements, starting with the first superclass
                rotX.ToBinaryStream(writer);
                rotY.ToBinaryStream(writer);
                rotZ.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows unchanged.
                throw ;
            }
        }

        /// <summary>
        /// Reads the three components in write order, then marks the object Parsed.
        /// </summary>
        public override void ParseBinaryStream ( System.IO.BinaryReader reader, int count)
        {
            try
            {
                //Extract the element of the first superclass

                Globals.UnPack(reader, out rotX);
                Globals.UnPack(reader, out rotY);
                Globals.UnPack(reader, out rotZ);

                //Parsing succeeded , mark the data as Parsed.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Marks ParseError and rethrows.
                Parsed = ParsedStatus.ParseError;
                throw ;
            }
        }
        #endregion  Protobufs


        #region Data members

        /// <summary>
        /// Backing fields in serialisation order.
        /// </summary>
        private TD64  rotX ;

        private TD64  rotY ;

        private TD64  rotZ ;
        #endregion  Data members
    }
        
    /// <summary>
    /// Combines one Translation and one Rotation. Equals, ToBinaryStream and parsing all work
    /// through these two nested objects rather than on values of their own.
    /// </summary>
    [Data]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    public class TransformParams : DeviceValueType
    {
        /// <summary>
        /// TypeId is the unique identifier used to identify the class in the database and other
        /// places where the classname are replaced with a number in order to reduce storage
        /// and transmission requirements.
        /// </summary>
        public new const ushort TypeId = 6919 ;

        /// <summary>
        /// Getters return the nested object itself. Setting Translation.X through the returned
        /// reference therefore changes this TransformParams, and its Equals result, too.
        /// </summary>
        [Description( "Translation in [m]" )]
        public Translation Translation
        {
            get { return this.translation ; }
            set { translation = value ; }
        }

        [Description( "Orientation as a [BiVector]" )]
        public Rotation Rotation
        {
            get { return this.rotation ; }
            set { rotation = value ; }
        }

        /// <summary>
        /// Creates fresh nested objects, so the translation components start at TD64(0) and the
        /// rotation components at parameterless TD64 values.
        /// </summary>
        public TransformParams( )
        {
#pragma warning disable 612,618
            this.translation = new Translation( ) ; 
            this.rotation = new Rotation( ) ; 
#pragma warning restore 612,618
        }

        /// <summary>
        /// Keeps the given objects by reference. Two transforms built from the same Translation
        /// instance share it, so a change made through one shows in both.
        /// </summary>
        public TransformParams ( Translation translation, Rotation rotation )
        {
            this. translation = translation ;
            this. rotation = rotation ;
                
        }

        /// <summary>
        /// Returns this class's TypeId through the virtual property.
        /// </summary>
        override public ushort Type_Id
        {
            get
            {
                return TransformParams.TypeId;
            }
        }

        /// <summary>
        /// Constant hash, consistent with the nested Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Equality is nested: translation.Equals compares X, Y and Z, and rotation.Equals compares
        /// RotX, RotY and RotZ. Two transforms are equal only if all six components match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj == null) {return false ;}
            if(obj.GetType() == typeof(TransformParams))
            {
                TransformParams x = (TransformParams) obj ;
                // This call requires translation to be non-null, and likewise rotation on the next
                // line. A null passed through the constructor or a setter fails here.
                if  (!this.translation.Equals(x.translation)) {return false ;}
                if  (!this.rotation.Equals(x.rotation)) {return false ;}

                return true ;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Same null rules as the other operators.
        /// </summary>
        public static bool operator == (TransformParams a, TransformParams b)
        {
            if ((object)a == null && (object)b == null) {return true ;}
            if ((object)a == null) {return false ;}
            return a.Equals(b) ;
        }

        /// <summary>
        /// Negation of ==.
        /// </summary>
        public static bool operator != (TransformParams a, TransformParams b)
        {
            return !(a == b) ;
        }

        #region  Protobufs

        /// <summary>
        /// Hands off to the nested objects, giving the layout X, Y, Z, RotX, RotY, RotZ. Nothing
        /// separates or counts the two halves, so a reader must take exactly the translation's
        /// values before starting on the rotation.
        /// </summary>
        public override void ToBinaryStream ( System.IO.BinaryWriter writer )
        {
            try
            {

                //Serialize all elements, starting with the first superclass
                translation.ToBinaryStream(writer);
                rotation.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows unchanged. The translation may already have been written if the
                // rotation fails.
                throw ;
            }
        }

        /// <summary>
        /// Globals.UnPack fills each nested field through its out argument, replacing the objects
        /// the constructor built. The translation is read first to match the write order.
        /// </summary>
        public override void ParseBinaryStream ( System.IO.BinaryReader reader, int count)
        {
            try
            {
                //Extract the element of the first superclass

                Globals.UnPack(reader, out translation);
                Globals.UnPack(reader, out rotation);

                //Parsing succeeded , mark the data as Parsed.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Marks ParseError and rethrows, even if the translation was already replaced
                // before the rotation failed.
                Parsed = ParsedStatus.ParseError;
                throw ;
            }
        }
        #endregion  Protobufs


        #region Data members

        /// <summary>
        /// Nested value objects, shared by reference with whoever supplied or read them.
        /// </summary>
        private Translation  translation ;

        private Rotation  rotation ;
        #endregion  Data members
    }
}
