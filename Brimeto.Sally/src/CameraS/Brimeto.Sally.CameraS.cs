using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;




namespace Brimeto.Sally.CameraS
{
    #region ValueTypes

    /// <summary>
    /// At hardware level Camera ID is defined as enum CameraID, data communication wise it is defined
    /// as TU8 along with IllegalCameraId defined using it.
    /// </summary>
#if OBSOLETE_CAMERA_ID // repeat of CameraId in CameraId.cs, which is built instead
    [Obsolete]
    public enum CameraId
    {
        /// <summary>
        /// IllegalCameraId is 255, the largest value a byte holds. The Mount,
        /// IntrinsicCamProperties and ExtrinsicCamProperties default constructors use it to mean
        /// that no camera has been assigned yet.
        /// </summary>
        CLeft = 0, CRight = CLeft + 1, CTele = CRight + 1, CMax, IllegalCameraId = byte.MaxValue,
    }
#endif

    /// <summary>
    /// Pairs an upside-down flag with the camera it applies to. It is kept only for existing data,
    /// since both the type and CameraId are marked obsolete.
    /// </summary>
    [DataAttribute]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Obsolete]
    public class Mount : DeviceValueType
    {
        /// <summary>
        /// Exposed through Type_Id. Each class in this file has a distinct value: 6922 to 6925,
        /// 6913 and 6929.
        /// </summary>
        public const ushort TypeId = 6922;

        TBool _isUpsideDown;
        CameraId _cameraId;

        public Mount()
        {
            this._isUpsideDown = new TBool();
            // A new Mount starts with the default TBool and no camera. Assign a real CameraId
            // before the values are used.
            this._cameraId = CameraId.IllegalCameraId;
        }

        public Mount(TBool isUpsideDown, CameraId cameraId) 
        {
            this._isUpsideDown = isUpsideDown;
            this._cameraId = cameraId;
        }

        [Description("Tells how camera is mounted with respect to telecam")]
        public TBool IsUpsideDown { get { return _isUpsideDown; } set { _isUpsideDown = value; } }

        [Description("Defines to which camera these camera mount values are valid")]
        public CameraId CameraId { get { return _cameraId; } set { _cameraId = value; } }

        public override ushort Type_Id { get { return TypeId; } }
        /// <summary>
        /// The hash is constant because Equals compares mutable fields. A fixed value keeps equal
        /// objects hashing alike even after a field changes. The cost is that every instance shares
        /// one hash bucket.
        /// </summary>
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            // Only an exact Mount is compared field by field. A derived type falls through to the
            // base comparison.
            if (obj.GetType() == typeof(Mount))
            {
                Mount o = (Mount)obj;

                if (!_isUpsideDown.Equals(o._isUpsideDown)) return false;
                if (!_cameraId.Equals(o._cameraId)) return false;

                return true;
            }

            return base.Equals(obj);
        }

        /** == equal check */
        public static bool operator ==(Mount a, Mount b)
        {
            // Two null references are equal, and a null left side never equals an instance. A null
            // right side reaches Equals, which returns false.
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null) return false;

            return a.Equals(b);
        }
        /** != not equal check */
        public static bool operator !=(Mount a, Mount b) { return !(a == b); }


        #region IS2Serialize implementation
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The binary layout is positional, with no field tags. ParseBinaryStream must read
                // the same fields in this order: flag first, then camera id.
                _isUpsideDown.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<CameraId>(_cameraId, writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Parses serialized byte array and sets current Payload data member.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Parsed becomes OK only after every field has been read.
                reader.UnPack(out _isUpsideDown);
                _cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values, because nothing is rolled
                // back. The status marks the object invalid, and the exception still reaches the
                // caller.
                Parsed = ParsedStatus.DataItemNotValidF;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Lens distortion coefficients: four radial terms of odd power (3, 5, 7, 9) and two tangential
    /// terms. Their units are those given in each property's description.
    /// </summary>
    [DataAttribute]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class LensDistorsion : DeviceValueType
    {
        public const ushort TypeId = 6923;

        TD64 _symmetric3;
        TD64 _symmetric5;
        TD64 _symmetric7;
        TD64 _symmetric9;
        TD64 _asymmetricRow;
        TD64 _asymmetricCol;

        public LensDistorsion()
        {
            // All coefficients start at zero, so a default instance carries no distortion terms.
            this._symmetric3 = new TD64(0d);
            this._symmetric5 = new TD64(0d);
            this._symmetric7 = new TD64(0d);
            this._symmetric9 = new TD64(0d);
            this._asymmetricRow = new TD64(0d);
            this._asymmetricCol = new TD64(0d);
        }

        public LensDistorsion(TD64 symmetric3, TD64 symmetric5, TD64 symmetric7, TD64 symmetric9, TD64 asymmetricRow, TD64 asymmetricCol) 
        {
            this._symmetric3 = symmetric3;
            this._symmetric5 = symmetric5;
            this._symmetric7 = symmetric7;
            this._symmetric9 = symmetric9;
            this._asymmetricRow = asymmetricRow;
            this._asymmetricCol = asymmetricCol;
        }

        [Description("Radial distorsion of   3rd power in meters/meter3")]
        public TD64 Symmetric3 { get { return _symmetric3; } set { _symmetric3 = value; } }

        [Description("Radial distorsion of   5th power in meters/meter5")]
        public TD64 Symmetric5 { get { return _symmetric5; } set { _symmetric5 = value; } }

        [Description("Radial distorsion of   7th power in meters/meter7")]
        public TD64 Symmetric7 { get { return _symmetric7; } set { _symmetric7 = value; } }

        [Description("Radial distorsion of   9th power in meters/meter9")]
        public TD64 Symmetric9 { get { return _symmetric9; } set { _symmetric9 = value; } }

        [Description("Tangential distorsion in row direction within pixel array in meters/meter2")]
        public TD64 AsymmetricRow { get { return _asymmetricRow; } set { _asymmetricRow = value; } }

        [Description("Tangential distorsion in column direction within pixel array in meters/meter2")]
        public TD64 AsymmetricCol { get { return _asymmetricCol; } set { _asymmetricCol = value; } }

        public override ushort Type_Id { get { return TypeId; } }
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            if (obj.GetType() == typeof(LensDistorsion))
            {
                LensDistorsion o = (LensDistorsion)obj;

                if (!_symmetric3.Equals(o._symmetric3)) return false;
                if (!_symmetric5.Equals(o._symmetric5)) return false;
                if (!_symmetric7.Equals(o._symmetric7)) return false;
                if (!_symmetric9.Equals(o._symmetric9)) return false;
                if (!_asymmetricRow.Equals(o._asymmetricRow)) return false;
                if (!_asymmetricCol.Equals(o._asymmetricCol)) return false;

                return true;
            }

            return base.Equals(obj);
        }

        /** == equal check */
        public static bool operator ==(LensDistorsion a, LensDistorsion b)
        {
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null) return false;

            return a.Equals(b);
        }
        /** != not equal check */
        public static bool operator !=(LensDistorsion a, LensDistorsion b) { return !(a == b); }


        #region IS2Serialize implementation
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order is fixed: radial 3, 5, 7, 9, then row, then column.
                // IntrinsicCamProperties embeds this block as is, so reordering here also changes
                // that type's layout.
                _symmetric3.ToBinaryStream(writer);
                _symmetric5.ToBinaryStream(writer);
                _symmetric7.ToBinaryStream(writer);
                _symmetric9.ToBinaryStream(writer);
                _asymmetricRow.ToBinaryStream(writer);
                _asymmetricCol.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Parses serialized byte array and sets current Payload data member.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // This must mirror the order in ToBinaryStream exactly.
                reader.UnPack(out _symmetric3);
                reader.UnPack(out _symmetric5);
                reader.UnPack(out _symmetric7);
                reader.UnPack(out _symmetric9);
                reader.UnPack(out _asymmetricRow);
                reader.UnPack(out _asymmetricCol);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.DataItemNotValidF;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Sensor and lens description of one camera: resolution, principal point, principal distance,
    /// distortion, pixel size, lens type and angular magnification.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DataAttribute]
    public class IntrinsicCamProperties : DeviceValueType
    {
        public const ushort TypeId = 6924;

        CameraId _cameraId;
        TU32 _widthPixels;
        TU32 _heightPixels;
        TD64 _principalPointColumnInPixels;
        TD64 _principalPointRowInPixels;
        TD64 _principalDistanceInPixels;
        LensDistorsion _lensDistorsion;
        TD64 _pixelSize;
        LensType _lensType;
        TD64 _angularMagnification;

        public IntrinsicCamProperties()
        {
            this._cameraId = CameraId.IllegalCameraId;
            // The default sensor is 2592 x 1944 pixels. With 1.4e-6 m pixels that is about 3.63 mm
            // x 2.72 mm.
            this._widthPixels = new TU32(2592);
            this._heightPixels = new TU32(1944);
            // The default principal point is half the default resolution: 2592 / 2 = 1296 and 1944
            // / 2 = 972. Change these together with the width and height.
            this._principalPointColumnInPixels = new TD64(1296);
            this._principalPointRowInPixels = new TD64(972);                               
            this._principalDistanceInPixels = new TD64();
            this._lensDistorsion = new LensDistorsion();
            // The pixel size is in meters, so 1.4e-6 means 1.4 micrometers.
            this._pixelSize = new TD64(1.4e-6);
            this._lensType = LensType.RectiLinearLens;
            this._angularMagnification = new TD64(1.0);
        }

        public IntrinsicCamProperties(CameraId cameraId, TU32 widthPixels, TU32 heightPixels, TD64 principalPointColumnInPixels, TD64 principalPointRowInPixels, TD64 principalDistanceInPixels, LensDistorsion lensDistorsion, TD64 pixelSize, LensType lensType, TD64 angularMagnification) 
        {
            this._cameraId = cameraId;
            this._widthPixels = widthPixels;
            this._heightPixels = heightPixels;
            this._principalPointColumnInPixels = principalPointColumnInPixels;
            this._principalPointRowInPixels = principalPointRowInPixels;
            this._principalDistanceInPixels = principalDistanceInPixels;
            // The LensDistorsion reference is stored, not copied. Later changes through the
            // caller's object show up here.
            this._lensDistorsion = lensDistorsion;
            this._pixelSize = pixelSize;
            this._lensType = lensType;
            this._angularMagnification = angularMagnification;
        }

        [Description("Unique identifier for camera")]
        public CameraId CameraId { get { return _cameraId; } set { _cameraId = value; } }

        [Description("Sensor resolution width in pixels.")]
        public TU32 WidthPixels { get { return _widthPixels; } set { _widthPixels = value; } }

        [Description("Sensor resolutions height in pixels")]
        public TU32 HeightPixels { get { return _heightPixels; } set { _heightPixels = value; } }

        [Description("Principal point location in the pixel array coordinte system. Center of first pixel is (0.0,0.0).")]
        public TD64 PrincipalPointColumnInPixels { get { return _principalPointColumnInPixels; } set { _principalPointColumnInPixels = value; } }

        [Description("Principal point location in the pixel array coordinte system. Center of first pixel is (0.0,0.0).")]
        public TD64 PrincipalPointRowInPixels { get { return _principalPointRowInPixels; } set { _principalPointRowInPixels = value; } }

        [Description("")]
        public TD64 PrincipalDistanceInPixels { get { return _principalDistanceInPixels; } set { _principalDistanceInPixels = value; } }

        [Description("Distorsion properties of the lens")]
        public LensDistorsion LensDistorsion { get { return _lensDistorsion; } set { _lensDistorsion = value; } }

        [Description("physical size of a pixel [m]")]
        public TD64 PixelSize { get { return _pixelSize; } set { _pixelSize = value; } }

        [Description("Type of lens")]
        public LensType LensType { get { return _lensType; } set { _lensType = value; } }

        [Description("")]
        public TD64 AngularMagnification { get { return _angularMagnification; } set { _angularMagnification = value; } }


        public override ushort Type_Id { get { return TypeId; } }
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            if (obj.GetType() == typeof(IntrinsicCamProperties))
            {
                IntrinsicCamProperties o = (IntrinsicCamProperties)obj;

                if (!_cameraId.Equals(o._cameraId)) return false;
                if (!_widthPixels.Equals(o._widthPixels)) return false;
                if (!_heightPixels.Equals(o._heightPixels)) return false;
                if (!_principalPointColumnInPixels.Equals(o._principalPointColumnInPixels)) return false;
                if (!_principalPointRowInPixels.Equals(o._principalPointRowInPixels)) return false;
                if (!_principalDistanceInPixels.Equals(o._principalDistanceInPixels)) return false;
                // Equals calls Equals on each field, so a null LensDistorsion in this object
                // throws. The parameterized constructor and the setter both accept null.
                if (!_lensDistorsion.Equals(o._lensDistorsion)) return false;
                if (!_pixelSize.Equals(o._pixelSize)) return false;
                if (!_lensType.Equals(o._lensType)) return false;
                if (!_angularMagnification.Equals(o._angularMagnification)) return false;

                return true;
            }

            return base.Equals(obj);
        }

        /** == equal check */
        public static bool operator ==(IntrinsicCamProperties a, IntrinsicCamProperties b)
        {
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null) return false;

            return a.Equals(b);
        }
        /** != not equal check */
        public static bool operator !=(IntrinsicCamProperties a, IntrinsicCamProperties b) { return !(a == b); }


        #region IS2Serialize implementation
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The camera id goes first, then width and height. The nested LensDistorsion block
                // sits between principal distance and pixel size.
                CalrivoSerializeRoot.WriteEnum<CameraId>(_cameraId, writer);
                _widthPixels.ToBinaryStream(writer);
                _heightPixels.ToBinaryStream(writer);
                _principalPointColumnInPixels.ToBinaryStream(writer);
                _principalPointRowInPixels.ToBinaryStream(writer);
                _principalDistanceInPixels.ToBinaryStream(writer);
                // The nested block writes its own six values inline, with nothing around it.
                _lensDistorsion.ToBinaryStream(writer);
                _pixelSize.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<LensType>(_lensType, writer);
                _angularMagnification.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Parses serialized byte array and sets current Payload data member.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                _cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                reader.UnPack(out _widthPixels);
                reader.UnPack(out _heightPixels);
                reader.UnPack(out _principalPointColumnInPixels);
                reader.UnPack(out _principalPointRowInPixels);
                reader.UnPack(out _principalDistanceInPixels);
                // Reads the six-value LensDistorsion block at the same position that
                // ToBinaryStream wrote it.
                reader.UnPack(out _lensDistorsion);
                reader.UnPack(out _pixelSize);
                _lensType = (LensType)CalrivoSerializeRoot.ReadEnum<LensType>(reader);
                reader.UnPack(out _angularMagnification);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.DataItemNotValidF;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Places one camera relative to the instrument: a zoom factor plus two TransformParams. These
    /// are the camera-to-telescope and the telescope-to-alidade transforms.
    /// </summary>
    [DataAttribute]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ExtrinsicCamProperties : DeviceValueType
    {
        public const ushort TypeId = 6925;

        CameraId _cameraId;
        TU8 _zoomFactor;
        TransformParams _cameraToTelescope;
        TransformParams _telescopeToAlidade;


        public ExtrinsicCamProperties()
        {
            this._cameraId = CameraId.IllegalCameraId;
            // The zoom factor defaults to 1. Each transform starts as a default TransformParams.
            this._zoomFactor = new TU8(1);
            this._cameraToTelescope = new TransformParams();
            this._telescopeToAlidade = new TransformParams();
        }
        public ExtrinsicCamProperties(CameraId cameraId, TU8 zoomFactor, TransformParams cameraToTelescope, TransformParams telescopeToAlidade) 
        {
            this._cameraId = cameraId;
            this._zoomFactor = zoomFactor;
            // Both TransformParams references are stored as given, not copied.
            this._cameraToTelescope = cameraToTelescope;
            this._telescopeToAlidade = telescopeToAlidade;
        }

        [Description("Unique identifier for camera")]
        public CameraId CameraId { get { return _cameraId; } set { _cameraId = value; } }

        [Description("")]
        public TU8 ZoomFactor { get { return _zoomFactor; } set { _zoomFactor = value; } }

        [Description("BiVector describing the camera orientation relative to the telescope frame")]
        public TransformParams CameraToTelescope { get { return _cameraToTelescope; } set { _cameraToTelescope = value; } }

        [Description("Vector descibing the translation of the camera relative to the telescope frame [m]")]
        public TransformParams TelescopeToAlidade { get { return _telescopeToAlidade; } set { _telescopeToAlidade = value; } }

        public override ushort Type_Id { get { return TypeId; } }
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            if (obj.GetType() == typeof(ExtrinsicCamProperties))
            {
                ExtrinsicCamProperties o = (ExtrinsicCamProperties)obj;

                if (!_cameraId.Equals(o._cameraId)) return false;
                if (!_zoomFactor.Equals(o._zoomFactor)) return false;
                // A null transform field makes this comparison throw.
                if (!_cameraToTelescope.Equals(o._cameraToTelescope)) return false;
                if (!_telescopeToAlidade.Equals(o._telescopeToAlidade)) return false;

                return true;
            }

            return base.Equals(obj);
        }

        /** == equal check */
        public static bool operator ==(ExtrinsicCamProperties a, ExtrinsicCamProperties b)
        {
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null) return false;

            return a.Equals(b);
        }
        /** != not equal check */
        public static bool operator !=(ExtrinsicCamProperties a, ExtrinsicCamProperties b) { return !(a == b); }


        #region IS2Serialize implementation
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<CameraId>(_cameraId, writer);
                _zoomFactor.ToBinaryStream(writer);
                _cameraToTelescope.ToBinaryStream(writer);
                _telescopeToAlidade.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Parses serialized byte array and sets current Payload data member.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Layout: camera id, zoom factor, camera-to-telescope, then telescope-to-alidade.
                // It must match ToBinaryStream.
                _cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                reader.UnPack(out _zoomFactor);
                reader.UnPack(out _cameraToTelescope);
                reader.UnPack(out _telescopeToAlidade);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.DataItemNotValidF;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Combines the intrinsic and extrinsic description of one camera into a single value.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DataAttribute]
    public class CameraProperties : DeviceValueType
    {
        public const ushort TypeId = 6913;

        IntrinsicCamProperties _intrinsic;
        ExtrinsicCamProperties _extrinsic;


        public CameraProperties()
        {
            // Both parts start with IllegalCameraId and their own defaults.
            this._intrinsic = new IntrinsicCamProperties();
            this._extrinsic = new ExtrinsicCamProperties();
        }

        public CameraProperties(IntrinsicCamProperties intrinsic, ExtrinsicCamProperties extrinsic) 
        {
            // The intrinsic and extrinsic objects are shared with the caller. Changing them
            // through either reference affects this object.
            this._intrinsic = intrinsic;
            this._extrinsic = extrinsic;
        }

        [Description("")]
        public IntrinsicCamProperties Intrinsic { get { return _intrinsic; } set { _intrinsic = value; } }

        [Description("")]
        public ExtrinsicCamProperties Extrinsic { get { return _extrinsic; } set { _extrinsic = value; } }

        public override ushort Type_Id { get { return TypeId; } }
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            if (obj.GetType() == typeof(CameraProperties))
            {
                CameraProperties o = (CameraProperties)obj;

                // A null Intrinsic or Extrinsic makes Equals throw. The setters accept null.
                if (!_intrinsic.Equals(o._intrinsic)) return false;
                if (!_extrinsic.Equals(o._extrinsic)) return false;

                return true;
            }

            return base.Equals(obj);
        }

        /** == equal check */
        public static bool operator ==(CameraProperties a, CameraProperties b)
        {
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null) return false;

            return a.Equals(b);
        }
        /** != not equal check */
        public static bool operator !=(CameraProperties a, CameraProperties b) { return !(a == b); }


        #region IS2Serialize implementation
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Each part writes its own CameraId, so the id appears twice in the stream.
                // Nothing here requires the two values to agree.
                _intrinsic.ToBinaryStream(writer);
                _extrinsic.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Parses serialized byte array and sets current Payload data member.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The intrinsic part must be read before the extrinsic part, matching the write
                // order.
                reader.UnPack(out _intrinsic);
                reader.UnPack(out _extrinsic);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.DataItemNotValidF;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds the distance-meter to telescope transform as a single TransformParams.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DataAttribute]
    public class EdmProperties : DeviceValueType
    {
        public const ushort TypeId = 6929;

        TransformParams _edmToTelescope;

        public EdmProperties() 
        {
            // Starts from a default TransformParams.
            this._edmToTelescope = new TransformParams();
        }

        public EdmProperties(TransformParams edmToTelescope) 
        {
            // The transform reference is stored, not copied.
            this._edmToTelescope = edmToTelescope;
        }

        [Description("Describes the EDM to Telescope transform")]
        public TransformParams EdmToTelescope { get { return _edmToTelescope; } set { _edmToTelescope = value; } }

        public override ushort Type_Id { get { return TypeId; } }
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            if (obj.GetType() == typeof(EdmProperties))
            {
                EdmProperties o = (EdmProperties)obj;

                // A null transform makes this comparison throw.
                if (!_edmToTelescope.Equals(o._edmToTelescope)) return false;

                return true;
            }

            return base.Equals(obj);
        }

        /** == equal check */
        public static bool operator ==(EdmProperties a, EdmProperties b)
        {
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null) return false;

            return a.Equals(b);
        }
        /** != not equal check */
        public static bool operator !=(EdmProperties a, EdmProperties b) { return !(a == b); }


        #region IS2Serialize implementation
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The whole payload is the one transform, so the layout is exactly that of
                // TransformParams.
                _edmToTelescope.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Parses serialized byte array and sets current Payload data member.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                reader.UnPack(out _edmToTelescope);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.DataItemNotValidF;
                throw;
            }
        }
        #endregion
    }
    #endregion
}
