using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally
{
  namespace CameraSInternal 
  {
    /// <summary> GetRegionOfInterestSizeInternal returns the region of interest size (width and height) 
  /// @return width
  /// the width of the region of interest.
  /// @return height
  /// the height of the region of interest
 /// </summary>
    [Response]
    public class GetRegionOfInterestSizeInternal_Response : DeviceResponse<GetRegionOfInterestSizeInternal_Response> {
      /// <summary>
      /// The request and response of one function share this id, Func_InterfaceId and Func_Name.
      /// Changing one of these on only one side breaks the pairing.
      /// </summary>
      public const byte Id = 3;

      #region Members

      TU16 width;

      TU16 height;
      #endregion

      #region Constructors
      public GetRegionOfInterestSizeInternal_Response() {
        width = new TU16();
        height = new TU16();

    
      }
      /// <summary>
      /// The given values are stored without any range or id check.
      /// </summary>
      public GetRegionOfInterestSizeInternal_Response(TU16 width, TU16 height) {
        this.width = width;
        this.height = height;

      }
      #endregion

      #region Parameters
      /// <summary>The width of the region of interest.</summary>
      [Description ("The width of the region of interest.")]
      public TU16 Width {
        get { return width; }
        set { width = value; }
      }

      /// <summary>The height of the region of interest.</summary>
      [Description ("The height of the region of interest.")]
      public TU16 Height {
        get { return height; }
        set { height = value; }
      }

      /// <summary>Determines whether this response is internal.</summary>    
      [DefaultValue (false)]
      public override bool IsInternal {
        get {
          return false;
        }
      }

      /// <summary>The numeric identifier of this function.</summary>
      /// <value>The func_ id.</value>
      [Browsable(false)]
      public override byte Func_Id {
        get {
          return Id;
        }
      }
      /// <summary>The name of this method/response pair.</summary>
      /// <value>The name of the func_.</value>
      [Browsable(false)]
      public override string Func_Name {
        get {
          return "GetRegionOfInterestSizeInternal";
        }
      }

      /// <summary>Specifies the interface identifier.</summary>
      /// <value>The func_ interface id.</value>
      [Browsable(false)]
      public override byte Func_InterfaceId {
        get {
          // Interface 53 groups the messages in this namespace, and the test messages below use
          // 39. Function ids repeat across the two interfaces (3 and 4 appear in both), so a
          // message is identified by interface id and Func_Id together, never by Func_Id alone.
          return 53;
        }
      }

      /// <summary>Returns the value that is to be considered the default value for the timeout.</summary>
      /// <value>The default time out.</value>
      [Browsable(false)]
      public override TU16 DefaultTimeOut {
        get {
          return (TU16) 0;
        }
      }
      #endregion
      #region Serializer

      /// <summary>This method should define how to write a C# representation of the instance to a serial
      /// binary stream.</summary>
      public override void ToBinaryStream(BinaryWriter writer) {
        try {

          // Wire order is width then height, each as TU16. ParseBinaryStream reads them back in
          // this same order.
          width.ToBinaryStream(writer);
          height.ToBinaryStream(writer);
    
        } catch (Exception) {
          throw;
        }
      }

      /// <summary>Attempts to parse the content of the response from the incoming binary stream.</summary>
      /// <remarks>Call this function when a binary message is received intended for this response. The
      /// implementation should assume that the reader is directly at the start of the parameter section
      /// in the input binary stream.</remarks>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
        try {

          // Fields are read in the same order ToBinaryStream writes them, width then height.
          // Swapping the order on one side only makes the two ends exchange the values without any
          // error. If the height read throws, width has already been overwritten, so the instance
          // is left half updated and marked Invalid.
          Globals.UnPack<TU16> (reader, out width);
          Globals.UnPack<TU16> (reader, out height);
    
          // Valid is set only after every field has been read. Any failure sets Invalid and the
          // exception still reaches the caller, so callers must handle both the exception and the
          // status.
          Parsed = ParsedStatus.Valid;
        } catch (Exception) {
          Parsed = ParsedStatus.Invalid;
          throw;
        }
      }
      #endregion

  
    }

    /// <summary> Capture a template for image matching in user camera calibration. The purpose of the template is to be able to do image matching in the camera calibration process without having an absolute orientation of the target. Image matching in tilted images is not supported. The template is only saved in the R6 firmware until it is replaved.
  /// @param cameraId
  /// the identifier of the camera.
 /// </summary>
    [Request]
    [Description ("Capture a template for image matching in user camera calibration.")]
    public class CaptureImageMatchingTemplate2_Request : DeviceRequest<CaptureImageMatchingTemplate2_Request> {
      public const byte Id = 4;

      #region Members

      CameraS.CameraId cameraId;
      #endregion

      #region Constructors
      public CaptureImageMatchingTemplate2_Request() {
        // IllegalCameraId is the starting value. A request built with this constructor and sent
        // unchanged carries IllegalCameraId on the wire, so set CameraId first.
        cameraId = CameraS.CameraId.IllegalCameraId;

    
      }
      public CaptureImageMatchingTemplate2_Request(CameraS.CameraId cameraId) {
        this.cameraId = cameraId;

      }
      #endregion

      #region Parameters
      /// <summary>Camera Id to use</summary>
      [Description ("Camera Id to use")]
      public CameraS.CameraId CameraId {
        get { return cameraId; }
        set { cameraId = value; }
      }

      /// <summary>Determines whether this response is internal.</summary>    
      [DefaultValue (false)]
      public override bool IsInternal {
        get {
          return false;
        }
      }

      /// <summary>The numeric identifier of this function.</summary>
      /// <value>The func_ id.</value>
      [Browsable(false)]
      public override byte Func_Id {
        get {
          return Id;
        }
      }
      /// <summary>The name of this method/response pair.</summary>
      /// <value>The name of the func_.</value>
      [Browsable(false)]
      public override string Func_Name {
        get {
          return "CaptureImageMatchingTemplate2";
        }
      }

      /// <summary>Specifies the interface identifier.</summary>
      /// <value>The func_ interface id.</value>
      [Browsable(false)]
      public override byte Func_InterfaceId {
        get {
          return 53;
        }
      }

      /// <summary>Returns the value that is to be considered the default value for the timeout.</summary>
      /// <value>The default time out.</value>
      [Browsable(false)]
      public override TU16 DefaultTimeOut {
        get {
          // The request and response of this function both use 10, while the other messages in
          // this interface use 0.
          return (TU16) 10;
        }
      }
      #endregion
      #region Serializer

      /// <summary>This method should define how to write a C# representation of the instance to a serial
      /// binary stream.</summary>
      public override void ToBinaryStream(BinaryWriter writer) {
        try {

          // The request body is only the camera id.
          CalrivoSerializeRoot.WriteEnum<CameraS.CameraId> (cameraId, writer);
    
        } catch (Exception) {
          throw;
        }
      }

      /// <summary>Attempts to parse the content of the response from the incoming binary stream.</summary>
      /// <remarks>Call this function when a binary message is received intended for this response. The
      /// implementation should assume that the reader is directly at the start of the parameter section
      /// in the input binary stream.</remarks>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
        try {

          cameraId = (CameraS.CameraId) CalrivoSerializeRoot.ReadEnum<CameraS.CameraId> (reader);
    
          Parsed = ParsedStatus.Valid;
        } catch (Exception) {
          Parsed = ParsedStatus.Invalid;
          throw;
        }
      }
      #endregion

  
    }


    /// <summary> Capture a template for image matching in user camera calibration. The purpose of the template is to be able to do image matching in the camera calibration process without having an absolute orientation of the target. Image matching in tilted images is not supported. The template is only saved in the R6 firmware until it is replaved.
  /// @param cameraId
  /// the identifier of the camera.
 /// </summary>
    [Response]
    [Description ("Capture a template for image matching in user camera calibration.")]
    public class CaptureImageMatchingTemplate2_Response : DeviceResponse<CaptureImageMatchingTemplate2_Response> {
      public const byte Id = 4;

      #region Members

      #endregion

      #region Constructors
      /// <summary>
      /// This response carries no parameters. ToBinaryStream writes nothing, and ParseBinaryStream
      /// reads nothing.
      /// </summary>
      public CaptureImageMatchingTemplate2_Response() {

      }
      #endregion

      #region Parameters

      /// <summary>Determines whether this response is internal.</summary>    
      [DefaultValue (false)]
      public override bool IsInternal {
        get {
          return false;
        }
      }

      /// <summary>The numeric identifier of this function.</summary>
      /// <value>The func_ id.</value>
      [Browsable(false)]
      public override byte Func_Id {
        get {
          return Id;
        }
      }
      /// <summary>The name of this method/response pair.</summary>
      /// <value>The name of the func_.</value>
      [Browsable(false)]
      public override string Func_Name {
        get {
          return "CaptureImageMatchingTemplate2";
        }
      }

      /// <summary>Specifies the interface identifier.</summary>
      /// <value>The func_ interface id.</value>
      [Browsable(false)]
      public override byte Func_InterfaceId {
        get {
          return 53;
        }
      }

      /// <summary>Returns the value that is to be considered the default value for the timeout.</summary>
      /// <value>The default time out.</value>
      [Browsable(false)]
      public override TU16 DefaultTimeOut {
        get {
          return (TU16) 10;
        }
      }
      #endregion
      #region Serializer

      /// <summary>This method should define how to write a C# representation of the instance to a serial
      /// binary stream.</summary>
      public override void ToBinaryStream(BinaryWriter writer) {
        try {

    
        } catch (Exception) {
          throw;
        }
      }

      /// <summary>Attempts to parse the content of the response from the incoming binary stream.</summary>
      /// <remarks>Call this function when a binary message is received intended for this response. The
      /// implementation should assume that the reader is directly at the start of the parameter section
      /// in the input binary stream.</remarks>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
        try {

          // Nothing is read, so this parse always ends Valid and leaves the reader position
          // unchanged.
          Parsed = ParsedStatus.Valid;
        } catch (Exception) {
          Parsed = ParsedStatus.Invalid;
          throw;
        }
      }
      #endregion

  
    }


    /// <summary> This command will return the angels for the face 1 or face 2 in the saved image matching template (created by the CaptureImageMatchingTemplate2 command). 
  /// @param noSamples
  /// Numer of samples
  /// @param cameraId
  /// the identifier of the camera.
  /// @param face1OrFace2
  /// First face or second face.
 /// </summary>
    [Request]
    public class GetImageMatchingTemplateAngles2_Request : DeviceRequest<GetImageMatchingTemplateAngles2_Request> {
      public const byte Id = 5;

      #region Members

      TU32 noSamples;

      CameraS.CameraId cameraId;

      Face face1OrFace2;
      #endregion

      #region Constructors
      public GetImageMatchingTemplateAngles2_Request() {
        noSamples = new TU32();
        cameraId = CameraS.CameraId.IllegalCameraId;
        // Face1 is the default face. CameraId starts as IllegalCameraId and must be set before
        // sending.
        face1OrFace2 = Face.Face1;

    
      }
      /// <summary>
      /// The given values are stored as passed, without validation.
      /// </summary>
      public GetImageMatchingTemplateAngles2_Request(TU32 noSamples, CameraS.CameraId cameraId, Face face1OrFace2) {
        this.noSamples = noSamples;
        this.cameraId = cameraId;
        this.face1OrFace2 = face1OrFace2;

      }
      #endregion

      #region Parameters
      /// <summary>Number of samples</summary>
      [Description ("Number of samples")]
      public TU32 NoSamples {
        get { return noSamples; }
        set { noSamples = value; }
      }

      /// <summary>Camera Id to use</summary>
      [Description ("Camera Id to use")]
      public CameraS.CameraId CameraId {
        get { return cameraId; }
        set { cameraId = value; }
      }

      /// <summary>First face or second face.</summary>
      [Description ("First face or second face.")]
      public Face Face1OrFace2 {
        get { return face1OrFace2; }
        set { face1OrFace2 = value; }
      }

      /// <summary>Determines whether this response is internal.</summary>    
      [DefaultValue (false)]
      public override bool IsInternal {
        get {
          return false;
        }
      }

      /// <summary>The numeric identifier of this function.</summary>
      /// <value>The func_ id.</value>
      [Browsable(false)]
      public override byte Func_Id {
        get {
          return Id;
        }
      }
      /// <summary>The name of this method/response pair.</summary>
      /// <value>The name of the func_.</value>
      [Browsable(false)]
      public override string Func_Name {
        get {
          return "GetImageMatchingTemplateAngles2";
        }
      }

      /// <summary>Specifies the interface identifier.</summary>
      /// <value>The func_ interface id.</value>
      [Browsable(false)]
      public override byte Func_InterfaceId {
        get {
          return 53;
        }
      }

      /// <summary>Returns the value that is to be considered the default value for the timeout.</summary>
      /// <value>The default time out.</value>
      [Browsable(false)]
      public override TU16 DefaultTimeOut {
        get {
          return (TU16) 0;
        }
      }
      #endregion
      #region Serializer

      /// <summary>This method should define how to write a C# representation of the instance to a serial
      /// binary stream.</summary>
      public override void ToBinaryStream(BinaryWriter writer) {
        try {

          // Wire order is noSamples (TU32), cameraId, then face. ParseBinaryStream reads them back
          // in the same order.
          noSamples.ToBinaryStream (writer);
          CalrivoSerializeRoot.WriteEnum<CameraS.CameraId> (cameraId, writer);

          CalrivoSerializeRoot.WriteEnum<Face> (face1OrFace2, writer);
    
        } catch (Exception) {
          throw;
        }
      }

      /// <summary>Attempts to parse the content of the response from the incoming binary stream.</summary>
      /// <remarks>Call this function when a binary message is received intended for this response. The
      /// implementation should assume that the reader is directly at the start of the parameter section
      /// in the input binary stream.</remarks>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
        try {

          // If a later enum read throws, the fields already read keep their new values while the
          // message is marked Invalid.
          Globals.UnPack<TU32> (reader, out noSamples);
          cameraId = (CameraS.CameraId) CalrivoSerializeRoot.ReadEnum<CameraS.CameraId> (reader);

          face1OrFace2 = (Face) CalrivoSerializeRoot.ReadEnum<Face> (reader);
    
          Parsed = ParsedStatus.Valid;
        } catch (Exception) {
          Parsed = ParsedStatus.Invalid;
          throw;
        }
      }
      #endregion

  
    }


    /// <summary> This command will return the angels for the face 1 or face 2 in the saved image matching template (created by the CaptureImageMatchingTemplate2 command). 
  /// @param noSamples
  /// Numer of samples
  /// @param cameraId
  /// the identifier of the camera.
  /// @param face1OrFace2
  /// First face or second face.
 /// </summary>
    [Response]
    public class GetImageMatchingTemplateAngles2_Response : DeviceResponse<GetImageMatchingTemplateAngles2_Response> {
      public const byte Id = 5;

      #region Members

      #endregion

      #region Constructors
      /// <summary>
      /// This response has no fields. Both serializer methods leave the stream untouched, and
      /// parsing always ends Valid.
      /// </summary>
      public GetImageMatchingTemplateAngles2_Response() {

      }
      #endregion

      #region Parameters

      /// <summary>Determines whether this response is internal.</summary>    
      [DefaultValue (false)]
      public override bool IsInternal {
        get {
          return false;
        }
      }

      /// <summary>The numeric identifier of this function.</summary>
      /// <value>The func_ id.</value>
      [Browsable(false)]
      public override byte Func_Id {
        get {
          return Id;
        }
      }
      /// <summary>The name of this method/response pair.</summary>
      /// <value>The name of the func_.</value>
      [Browsable(false)]
      public override string Func_Name {
        get {
          return "GetImageMatchingTemplateAngles2";
        }
      }

      /// <summary>Specifies the interface identifier.</summary>
      /// <value>The func_ interface id.</value>
      [Browsable(false)]
      public override byte Func_InterfaceId {
        get {
          return 53;
        }
      }

      /// <summary>Returns the value that is to be considered the default value for the timeout.</summary>
      /// <value>The default time out.</value>
      [Browsable(false)]
      public override TU16 DefaultTimeOut {
        get {
          return (TU16) 0;
        }
      }
      #endregion
      #region Serializer

      /// <summary>This method should define how to write a C# representation of the instance to a serial
      /// binary stream.</summary>
      public override void ToBinaryStream(BinaryWriter writer) {
        try {

    
        } catch (Exception) {
          throw;
        }
      }

      /// <summary>Attempts to parse the content of the response from the incoming binary stream.</summary>
      /// <remarks>Call this function when a binary message is received intended for this response. The
      /// implementation should assume that the reader is directly at the start of the parameter section
      /// in the input binary stream.</remarks>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
        try {

          Parsed = ParsedStatus.Valid;
        } catch (Exception) {
          Parsed = ParsedStatus.Invalid;
          throw;
        }
      }
      #endregion

  
    }


  }
  namespace CameraSTest 
  {
    /// <summary> This is the value type representing the ExposureSetting helper class.
 /// </summary>
    [Data]
    [TypeConverter (typeof (ExpandableObjectConverter))]
    public class ExposureSetting : DeviceValueType {
      /// <summary>
      /// Type_Id returns this value to tell this value type apart from other DeviceValueType kinds,
      /// so it must stay unique among them. ExpandableObjectConverter lets a property grid unfold
      /// the setting into its four fields.
      /// </summary>
      public const ushort TypeId = 9985; 
      #region Members

      TBool used;

      TD32 exposureTime;

      TD32 gain;

      CameraS.WhiteBalance whiteBalance;
      #endregion

      #region Constructors
      /// <summary>
      /// Used starts as false. The other fields start as freshly constructed values.
      /// </summary>
      public ExposureSetting() {
        used = new TBool (false);
        exposureTime = new TD32 ();
        gain = new TD32 ();
        whiteBalance = new CameraS.WhiteBalance ();

      }
      public ExposureSetting(TBool used, TD32 exposureTime, TD32 gain, CameraS.WhiteBalance whiteBalance) {
        this.used = used;
        this.exposureTime = exposureTime;
        this.gain = gain;
        this.whiteBalance = whiteBalance;
      }
      #endregion 
      #region Parameters
      /// <summary>
      /// A null description leaves the property grid help text empty for this field.
      /// </summary>
      [Description (null)]
      public TBool Used {
        get { return used; }
        set { used = value; }
      }

      [Description (null)]
      public TD32 ExposureTime {
        get { return exposureTime; }
        set { exposureTime = value; }
      }

      [Description (null)]
      public TD32 Gain {
        get { return gain; }
        set { gain = value; }
      }

      [Description (null)]
      public CameraS.WhiteBalance WhiteBalance {
        get { return whiteBalance; }
        set { whiteBalance = value; }
      }
      #endregion

      /// <summary>Value types identifier that uniquely distinguishes this value type.</summary>
      public override ushort Type_Id {
          get {
            return TypeId;
            }
      }

      #region Overrides for helpfunctions 

      /// <summary>
      /// A constant hash keeps equal instances hashing alike even after their mutable fields
      /// change. It also puts every instance into the same hash bucket.
      /// </summary>
      public override int GetHashCode () {
        return 0;
      }

      /// <summary>Overrides the default generic equality function such to compare against to other instances.</summary>
      /// <returns>The result of a componentwise incstance comparison.</returns>
      /// <param name="obj">The other input instance.</param>
      public override bool Equals(object obj) {
        if (obj == null) {
          return false;
        }
        // Only an exact ExposureSetting is compared field by field here. A derived type or any
        // other object falls through to base.Equals.
        if (obj.GetType() == typeof(ExposureSetting)) {
          ExposureSetting other = (ExposureSetting) obj;

          // Fields are compared in wire order, and the first mismatch returns false.
          if (!(used.Equals (other.used))) {
            return false;
          }

          if (!(exposureTime.Equals (other.exposureTime))) {
            return false;
          }

          if (!(gain.Equals (other.gain))) {
            return false;
          }

          if (!(whiteBalance.Equals (other.whiteBalance))) {
            return false;
          }

          return true;
        } else {
          return base.Equals (obj);
        }
      }

      public static bool operator == (ExposureSetting a, ExposureSetting b) {
        // The casts to System.Object make these null tests compare references. Without them, the
        // overloaded == would call itself and recurse without end.
        if ((System.Object) a == null && (System.Object) b == null) {
          return true;
        }
        // When a is not null and b is null, the comparison falls to a.Equals(null), which returns
        // false.
        if ((System.Object) a == null) {
          return false;
        }

        return a.Equals (b);
      }

      public static bool operator != (ExposureSetting a, ExposureSetting b) {
        // Defined through ==, so the two operators always give opposite answers for the same pair.
        return !(a == b);
      }
      #endregion

      public override void ToBinaryStream (BinaryWriter writer) {
        try {

          // Wire order is used, exposureTime, gain, whiteBalance. ParseBinaryStream and every
          // message that embeds this type after its own fields depend on this order.
          used.ToBinaryStream (writer);
          exposureTime.ToBinaryStream (writer);
          gain.ToBinaryStream (writer);
          whiteBalance.ToBinaryStream (writer);
    
        } catch (Exception) {
          throw;
        }
      }

      public override void ParseBinaryStream (BinaryReader reader, int count) {
        try {

          // Fields are read in the same order as ToBinaryStream. A failure part way leaves the
          // earlier fields overwritten and the setting marked Invalid.
          Globals.UnPack<TBool> (reader, out used);
          Globals.UnPack<TD32> (reader, out exposureTime);
          Globals.UnPack<TD32> (reader, out gain);
          Globals.UnPack<CameraS.WhiteBalance> (reader, out whiteBalance);
    
          Parsed = ParsedStatus.Valid;
        } catch (Exception) {
          Parsed = ParsedStatus.Invalid;
          throw;
        }
      }
    
    }


    /// <summary> This function will test the syncpulse input to the camera. The test will indicate if the camera is getting syncpulses and the frequecy of those is correct. 
  /// @param cameraId
  /// the identifier of the camera.
  /// @param numberOfSyncPulsesToTry
  /// Ask camera to retrieve a number of syncpulses 
  /// @param exposureSettings
  /// this/these paramter(s) indicates how to setup the R3 camera during the test.
 /// </summary>
    [Obsolete]
    [Request]
    public class SyncTest_Request : DeviceRequest<SyncTest_Request> {
      /// <summary>
      /// Marked obsolete, so every use compiles with a warning. The request and response share id 1
      /// under interface 39.
      /// </summary>
      public const byte Id = 1;

      #region Members

      CameraS.CameraId cameraId;

      TU32 numberOfSyncPulsesToTry;

      CameraSTest.ExposureSetting exposureSettings;
      #endregion

      #region Constructors
      public SyncTest_Request() {
        cameraId = CameraS.CameraId.IllegalCameraId;
        // Ten pulses are requested unless another count is given.
        numberOfSyncPulsesToTry = new TU32 (10);
        exposureSettings = new CameraSTest.ExposureSetting ();

    
      }
      public SyncTest_Request(CameraS.CameraId cameraId, TU32 numberOfSyncPulsesToTry, CameraSTest.ExposureSetting exposureSettings) {
        this.cameraId = cameraId;
        this.numberOfSyncPulsesToTry = numberOfSyncPulsesToTry;
        this.exposureSettings = exposureSettings;

      }
      #endregion

      #region Parameters
      [Description (null)]
      public CameraS.CameraId CameraId {
        get { return cameraId; }
        set { cameraId = value; }
      }

      /// <summary>Ask camera to retrieve a number of syncpulses</summary>
      [Description ("Ask camera to retrieve a number of syncpulses")]
      public TU32 NumberOfSyncPulsesToTry {
        get { return numberOfSyncPulsesToTry; }
        set { numberOfSyncPulsesToTry = value; }
      }

      [Description (null)]
      public CameraSTest.ExposureSetting ExposureSettings {
        get { return exposureSettings; }
        set { exposureSettings = value; }
      }

      /// <summary>Determines whether this response is internal.</summary>    
      [DefaultValue (false)]
      public override bool IsInternal {
        get {
          return false;
        }
      }

      /// <summary>The numeric identifier of this function.</summary>
      /// <value>The func_ id.</value>
      [Browsable(false)]
      public override byte Func_Id {
        get {
          return Id;
        }
      }
      /// <summary>The name of this method/response pair.</summary>
      /// <value>The name of the func_.</value>
      [Browsable(false)]
      public override string Func_Name {
        get {
          return "SyncTest";
        }
      }

      /// <summary>Specifies the interface identifier.</summary>
      /// <value>The func_ interface id.</value>
      [Browsable(false)]
      public override byte Func_InterfaceId {
        get {
          return 39;
        }
      }

      /// <summary>Returns the value that is to be considered the default value for the timeout.</summary>
      /// <value>The default time out.</value>
      [Browsable(false)]
      public override TU16 DefaultTimeOut {
        get {
          return (TU16) 0;
        }
      }
      #endregion
      #region Serializer

      /// <summary>This method should define how to write a C# representation of the instance to a serial
      /// binary stream.</summary>
      public override void ToBinaryStream(BinaryWriter writer) {
        try {

          // Wire order is cameraId, pulse count, then the embedded exposure settings with their
          // own field order. ParseBinaryStream reads in the same sequence.
          CalrivoSerializeRoot.WriteEnum<CameraS.CameraId> (cameraId, writer);
          numberOfSyncPulsesToTry.ToBinaryStream (writer);
          // exposureSettings is an ExposureSetting class instance and is dereferenced directly, so
          // a null value throws NullReferenceException here. The default constructor always
          // supplies an instance, but the other constructor and the setter store whatever they are
          // given.
          exposureSettings.ToBinaryStream (writer);
    
        } catch (Exception) {
          throw;
        }
      }

      /// <summary>Attempts to parse the content of the response from the incoming binary stream.</summary>
      /// <remarks>Call this function when a binary message is received intended for this response. The
      /// implementation should assume that the reader is directly at the start of the parameter section
      /// in the input binary stream.</remarks>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
        try {

          // The reads mirror ToBinaryStream. A failure in the embedded setting leaves cameraId and
          // the pulse count already replaced.
          cameraId = (CameraS.CameraId) CalrivoSerializeRoot.ReadEnum<CameraS.CameraId> (reader);
          Globals.UnPack<TU32> (reader, out numberOfSyncPulsesToTry);
          Globals.UnPack<CameraSTest.ExposureSetting> (reader, out exposureSettings);
    
          Parsed = ParsedStatus.Valid;
        } catch (Exception) {
          Parsed = ParsedStatus.Invalid;
          throw;
        }
      }
      #endregion

  
    }


    /// <summary> This function will test the syncpulse input to the camera. The test will indicate if the camera is getting syncpulses and the frequecy of those is correct. 
  /// @param cameraId
  /// the identifier of the camera.
  /// @param numberOfSyncPulsesToTry
  /// Ask camera to retrieve a number of syncpulses 
  /// @param exposureSettings
  /// this/these paramter(s) indicates how to setup the R3 camera during the test.
 /// </summary>
    [Obsolete]
    [Response]
    public class SyncTest_Response : DeviceResponse<SyncTest_Response> {
      public const byte Id = 1;

      #region Members

      /// <summary>
      /// The response body is a single TU32 count.
      /// </summary>
      TU32 numberOfSuccessfulSyncPulses;
      #endregion

      #region Constructors
      public SyncTest_Response() {
        numberOfSuccessfulSyncPulses = new TU32 ();

    
      }
      public SyncTest_Response(TU32 numberOfSuccessfulSyncPulses) {
        this.numberOfSuccessfulSyncPulses = numberOfSuccessfulSyncPulses;

      }
      #endregion

      #region Parameters
      [Description (null)]
      public TU32 NumberOfSuccessfulSyncPulses {
        get { return numberOfSuccessfulSyncPulses; }
        set { numberOfSuccessfulSyncPulses = value; }
      }

      /// <summary>Determines whether this response is internal.</summary>    
      [DefaultValue (false)]
      public override bool IsInternal {
        get {
          return false;
        }
      }

      /// <summary>The numeric identifier of this function.</summary>
      /// <value>The func_ id.</value>
      [Browsable(false)]
      public override byte Func_Id {
        get {
          return Id;
        }
      }
      /// <summary>The name of this method/response pair.</summary>
      /// <value>The name of the func_.</value>
      [Browsable(false)]
      public override string Func_Name {
        get {
          return "SyncTest";
        }
      }

      /// <summary>Specifies the interface identifier.</summary>
      /// <value>The func_ interface id.</value>
      [Browsable(false)]
      public override byte Func_InterfaceId {
        get {
          return 39;
        }
      }

      /// <summary>Returns the value that is to be considered the default value for the timeout.</summary>
      /// <value>The default time out.</value>
      [Browsable(false)]
      public override TU16 DefaultTimeOut {
        get {
          return (TU16) 0;
        }
      }
      #endregion
      #region Serializer

      /// <summary>This method should define how to write a C# representation of the instance to a serial
      /// binary stream.</summary>
      public override void ToBinaryStream(BinaryWriter writer) {
        try {

          numberOfSuccessfulSyncPulses.ToBinaryStream (writer);
    
        } catch (Exception) {
          throw;
        }
      }

      /// <summary>Attempts to parse the content of the response from the incoming binary stream.</summary>
      /// <remarks>Call this function when a binary message is received intended for this response. The
      /// implementation should assume that the reader is directly at the start of the parameter section
      /// in the input binary stream.</remarks>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
        try {

          Globals.UnPack<TU32> (reader, out numberOfSuccessfulSyncPulses);
    
          Parsed = ParsedStatus.Valid;
        } catch (Exception) {
          Parsed = ParsedStatus.Invalid;
          throw;
        }
      }
      #endregion

  
    }


    /// <summary> The command writes a set of exposure parameters to the camera. The camera will not change teh settings until the manual start command.
  /// @param cameraId
  /// the identifier of the camera.
  /// @param exposureSettings
  /// this/these paramter(s) indicates how to setup the R3 camera during the test.
 /// </summary>
    [Obsolete]
    [Request]
    public class SetExposure_Request : DeviceRequest<SetExposure_Request> {
      /// <summary>
      /// The body is the camera id followed by the embedded exposure settings.
      /// </summary>
      public const byte Id = 2;

      #region Members

      CameraS.CameraId cameraId;

      CameraSTest.ExposureSetting exposureSettings;
      #endregion

      #region Constructors
      public SetExposure_Request() {
        cameraId = CameraS.CameraId.IllegalCameraId;
        exposureSettings = new CameraSTest.ExposureSetting ();

    
      }
      public SetExposure_Request(CameraS.CameraId cameraId, CameraSTest.ExposureSetting exposureSettings) {
        this.cameraId = cameraId;
        this.exposureSettings = exposureSettings;

      }
      #endregion

      #region Parameters
      [Description (null)]
      public CameraS.CameraId CameraId {
        get { return cameraId; }
        set { cameraId = value; }
      }

      [Description (null)]
      public CameraSTest.ExposureSetting ExposureSettings {
        get { return exposureSettings; }
        set { exposureSettings = value; }
      }

      /// <summary>Determines whether this response is internal.</summary>    
      [DefaultValue (false)]
      public override bool IsInternal {
        get {
          return false;
        }
      }

      /// <summary>The numeric identifier of this function.</summary>
      /// <value>The func_ id.</value>
      [Browsable(false)]
      public override byte Func_Id {
        get {
          return Id;
        }
      }
      /// <summary>The name of this method/response pair.</summary>
      /// <value>The name of the func_.</value>
      [Browsable(false)]
      public override string Func_Name {
        get {
          return "SetExposure";
        }
      }

      /// <summary>Specifies the interface identifier.</summary>
      /// <value>The func_ interface id.</value>
      [Browsable(false)]
      public override byte Func_InterfaceId {
        get {
          return 39;
        }
      }

      /// <summary>Returns the value that is to be considered the default value for the timeout.</summary>
      /// <value>The default time out.</value>
      [Browsable(false)]
      public override TU16 DefaultTimeOut {
        get {
          return (TU16) 0;
        }
      }
      #endregion
      #region Serializer

      /// <summary>This method should define how to write a C# representation of the instance to a serial
      /// binary stream.</summary>
      public override void ToBinaryStream(BinaryWriter writer) {
        try {

          CalrivoSerializeRoot.WriteEnum<CameraS.CameraId> (cameraId, writer);
          // Same precondition as in SyncTest: exposureSettings must not be null when this is
          // written. It follows the camera id on the wire.
          exposureSettings.ToBinaryStream (writer);
    
        } catch (Exception) {
          throw;
        }
      }

      /// <summary>Attempts to parse the content of the response from the incoming binary stream.</summary>
      /// <remarks>Call this function when a binary message is received intended for this response. The
      /// implementation should assume that the reader is directly at the start of the parameter section
      /// in the input binary stream.</remarks>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
        try {

          // Same order as ToBinaryStream: camera id first, then the embedded setting.
          cameraId = (CameraS.CameraId) CalrivoSerializeRoot.ReadEnum<CameraS.CameraId> (reader);
          Globals.UnPack<CameraSTest.ExposureSetting> (reader, out exposureSettings);
    
          Parsed = ParsedStatus.Valid;
        } catch (Exception) {
          Parsed = ParsedStatus.Invalid;
          throw;
        }
      }
      #endregion

  
    }


    /// <summary> The command writes a set of exposure parameters to the camera. The camera will not change teh settings until the manual start command.
  /// @param cameraId
  /// the identifier of the camera.
  /// @param exposureSettings
  /// this/these paramter(s) indicates how to setup the R3 camera during the test.
 /// </summary>
    [Obsolete]
    [Response]
    public class SetExposure_Response : DeviceResponse<SetExposure_Response> {
      public const byte Id = 2;

      #region Members

      #endregion

      #region Constructors
      /// <summary>
      /// No parameters are carried, and parsing always ends Valid.
      /// </summary>
      public SetExposure_Response() {

      }
      #endregion

      #region Parameters

      /// <summary>Determines whether this response is internal.</summary>    
      [DefaultValue (false)]
      public override bool IsInternal {
        get {
          return false;
        }
      }

      /// <summary>The numeric identifier of this function.</summary>
      /// <value>The func_ id.</value>
      [Browsable(false)]
      public override byte Func_Id {
        get {
          return Id;
        }
      }
      /// <summary>The name of this method/response pair.</summary>
      /// <value>The name of the func_.</value>
      [Browsable(false)]
      public override string Func_Name {
        get {
          return "SetExposure";
        }
      }

      /// <summary>Specifies the interface identifier.</summary>
      /// <value>The func_ interface id.</value>
      [Browsable(false)]
      public override byte Func_InterfaceId {
        get {
          return 39;
        }
      }

      /// <summary>Returns the value that is to be considered the default value for the timeout.</summary>
      /// <value>The default time out.</value>
      [Browsable(false)]
      public override TU16 DefaultTimeOut {
        get {
          return (TU16) 0;
        }
      }
      #endregion
      #region Serializer

      /// <summary>This method should define how to write a C# representation of the instance to a serial
      /// binary stream.</summary>
      public override void ToBinaryStream(BinaryWriter writer) {
        try {

    
        } catch (Exception) {
          throw;
        }
      }

      /// <summary>Attempts to parse the content of the response from the incoming binary stream.</summary>
      /// <remarks>Call this function when a binary message is received intended for this response. The
      /// implementation should assume that the reader is directly at the start of the parameter section
      /// in the input binary stream.</remarks>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
        try {

          Parsed = ParsedStatus.Valid;
        } catch (Exception) {
          Parsed = ParsedStatus.Invalid;
          throw;
        }
      }
      #endregion

  
    }


    /// <summary> This command is used to read the set of current. This command should be used during initialization of the factory testapplication to get the defauklt values. The parameters are returned in the response.
  /// @param cameraId
  /// the identifier of the camera.
  /// @param exposureSettings
  /// this/these paramter(s) indicates how to setup the R3 camera during the test.
 /// </summary>
    [Request]
    [Obsolete]
    public class GetExposure_Request : DeviceRequest<GetExposure_Request> {
      /// <summary>
      /// The request sends only the camera id. The settings come back in GetExposure_Response.
      /// </summary>
      public const byte Id = 3;

      #region Members

      CameraS.CameraId cameraId;
      #endregion

      #region Constructors
      public GetExposure_Request() {
        cameraId = CameraS.CameraId.IllegalCameraId;

    
      }
      public GetExposure_Request(CameraS.CameraId cameraId) {
        this.cameraId = cameraId;

      }
      #endregion

      #region Parameters
      [Description (null)]
      public CameraS.CameraId CameraId {
        get { return cameraId; }
        set { cameraId = value; }
      }

      /// <summary>Determines whether this response is internal.</summary>    
      [DefaultValue (false)]
      public override bool IsInternal {
        get {
          return false;
        }
      }

      /// <summary>The numeric identifier of this function.</summary>
      /// <value>The func_ id.</value>
      [Browsable(false)]
      public override byte Func_Id {
        get {
          return Id;
        }
      }
      /// <summary>The name of this method/response pair.</summary>
      /// <value>The name of the func_.</value>
      [Browsable(false)]
      public override string Func_Name {
        get {
          return "GetExposure";
        }
      }

      /// <summary>Specifies the interface identifier.</summary>
      /// <value>The func_ interface id.</value>
      [Browsable(false)]
      public override byte Func_InterfaceId {
        get {
          return 39;
        }
      }

      /// <summary>Returns the value that is to be considered the default value for the timeout.</summary>
      /// <value>The default time out.</value>
      [Browsable(false)]
      public override TU16 DefaultTimeOut {
        get {
          return (TU16) 0;
        }
      }
      #endregion
      #region Serializer

      /// <summary>This method should define how to write a C# representation of the instance to a serial
      /// binary stream.</summary>
      public override void ToBinaryStream(BinaryWriter writer) {
        try {

          CalrivoSerializeRoot.WriteEnum<CameraS.CameraId> (cameraId, writer);
    
        } catch (Exception) {
          throw;
        }
      }

      /// <summary>Attempts to parse the content of the response from the incoming binary stream.</summary>
      /// <remarks>Call this function when a binary message is received intended for this response. The
      /// implementation should assume that the reader is directly at the start of the parameter section
      /// in the input binary stream.</remarks>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
        try {

          cameraId = (CameraS.CameraId) CalrivoSerializeRoot.ReadEnum<CameraS.CameraId> (reader);
    
          Parsed = ParsedStatus.Valid;
        } catch (Exception) {
          Parsed = ParsedStatus.Invalid;
          throw;
        }
      }
      #endregion

  
    }


    /// <summary> This command is used to read the set of current. This command should be used during initialization of the factory testapplication to get the defauklt values. The parameters are returned in the response.
  /// @param cameraId
  /// the identifier of the camera.
  /// @param exposureSettings
  /// this/these paramter(s) indicates how to setup the R3 camera during the test.
 /// </summary>
    [Response]
    [Obsolete]
    public class GetExposure_Response : DeviceResponse<GetExposure_Response> {
      /// <summary>
      /// The body is one embedded ExposureSetting, read and written in that type's field order.
      /// </summary>
      public const byte Id = 3;

      #region Members

      CameraSTest.ExposureSetting exposureSettings;
      #endregion

      #region Constructors
      public GetExposure_Response() {
        exposureSettings = new CameraSTest.ExposureSetting ();

    
      }
      public GetExposure_Response(CameraSTest.ExposureSetting exposureSettings) {
        this.exposureSettings = exposureSettings;

      }
      #endregion

      #region Parameters
      [Description (null)]
      public CameraSTest.ExposureSetting ExposureSettings {
        get { return exposureSettings; }
        set { exposureSettings = value; }
      }

      /// <summary>Determines whether this response is internal.</summary>    
      [DefaultValue (false)]
      public override bool IsInternal {
        get {
          return false;
        }
      }

      /// <summary>The numeric identifier of this function.</summary>
      /// <value>The func_ id.</value>
      [Browsable(false)]
      public override byte Func_Id {
        get {
          return Id;
        }
      }
      /// <summary>The name of this method/response pair.</summary>
      /// <value>The name of the func_.</value>
      [Browsable(false)]
      public override string Func_Name {
        get {
          return "GetExposure";
        }
      }

      /// <summary>Specifies the interface identifier.</summary>
      /// <value>The func_ interface id.</value>
      [Browsable(false)]
      public override byte Func_InterfaceId {
        get {
          return 39;
        }
      }

      /// <summary>Returns the value that is to be considered the default value for the timeout.</summary>
      /// <value>The default time out.</value>
      [Browsable(false)]
      public override TU16 DefaultTimeOut {
        get {
          return (TU16) 0;
        }
      }
      #endregion
      #region Serializer

      /// <summary>This method should define how to write a C# representation of the instance to a serial
      /// binary stream.</summary>
      public override void ToBinaryStream(BinaryWriter writer) {
        try {

          // The body is the embedded ExposureSetting alone, so it must not be null before writing.
          exposureSettings.ToBinaryStream (writer);
    
        } catch (Exception) {
          throw;
        }
      }

      /// <summary>Attempts to parse the content of the response from the incoming binary stream.</summary>
      /// <remarks>Call this function when a binary message is received intended for this response. The
      /// implementation should assume that the reader is directly at the start of the parameter section
      /// in the input binary stream.</remarks>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
        try {

          Globals.UnPack<CameraSTest.ExposureSetting> (reader, out exposureSettings);
    
          Parsed = ParsedStatus.Valid;
        } catch (Exception) {
          Parsed = ParsedStatus.Invalid;
          throw;
        }
      }
      #endregion

  
    }


    /// <summary> Enable Acentric zooming. When in zoom level &gt;1 the video will be translated to center around crosshair.
  /// @param cameraId
  /// the identifier of the camera.
 /// </summary>
    [Description ("Enable Acentric zooming. When in zoom level >1 the video will be translated to center around crosshair.")]
    [Request]
    public class EnableAcentricZoom_Request : DeviceRequest<EnableAcentricZoom_Request> {
      /// <summary>
      /// Unlike the other messages in this interface, this request is not marked obsolete. Its body
      /// is only the camera id.
      /// </summary>
      public const byte Id = 4;

      #region Members

      CameraS.CameraId cameraId;
      #endregion

      #region Constructors
      public EnableAcentricZoom_Request() {
        cameraId = CameraS.CameraId.IllegalCameraId;

    
      }
      public EnableAcentricZoom_Request(CameraS.CameraId cameraId) {
        this.cameraId = cameraId;

      }
      #endregion

      #region Parameters
      [Description (null)]
      public CameraS.CameraId CameraId {
        get { return cameraId; }
        set { cameraId = value; }
      }

      /// <summary>Determines whether this response is internal.</summary>    
      [DefaultValue (false)]
      public override bool IsInternal {
        get {
          return false;
        }
      }

      /// <summary>The numeric identifier of this function.</summary>
      /// <value>The func_ id.</value>
      [Browsable(false)]
      public override byte Func_Id {
        get {
          return Id;
        }
      }
      /// <summary>The name of this method/response pair.</summary>
      /// <value>The name of the func_.</value>
      [Browsable(false)]
      public override string Func_Name {
        get {
          return "EnableAcentricZoom";
        }
      }

      /// <summary>Specifies the interface identifier.</summary>
      /// <value>The func_ interface id.</value>
      [Browsable(false)]
      public override byte Func_InterfaceId {
        get {
          // The interface is 39, as for the other test messages. Id 4 here is also used by
          // CaptureImageMatchingTemplate2 under interface 53, so only the interface id tells the
          // two apart.
          return 39;
        }
      }

      /// <summary>Returns the value that is to be considered the default value for the timeout.</summary>
      /// <value>The default time out.</value>
      [Browsable(false)]
      public override TU16 DefaultTimeOut {
        get {
          // 2, where the obsolete test messages in this interface use 0.
          return (TU16) 2;
        }
      }
      #endregion
      #region Serializer

      /// <summary>This method should define how to write a C# representation of the instance to a serial
      /// binary stream.</summary>
      public override void ToBinaryStream(BinaryWriter writer) {
        try {

          CalrivoSerializeRoot.WriteEnum<CameraS.CameraId> (cameraId, writer);
    
        } catch (Exception) {
          throw;
        }
      }

      /// <summary>Attempts to parse the content of the response from the incoming binary stream.</summary>
      /// <remarks>Call this function when a binary message is received intended for this response. The
      /// implementation should assume that the reader is directly at the start of the parameter section
      /// in the input binary stream.</remarks>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
        try {

          // Mirrors ToBinaryStream: the camera id is the only field.
          cameraId = (CameraS.CameraId) CalrivoSerializeRoot.ReadEnum<CameraS.CameraId> (reader);
    
          Parsed = ParsedStatus.Valid;
        } catch (Exception) {
          Parsed = ParsedStatus.Invalid;
          throw;
        }
      }
      #endregion

  
    }


  }
}
