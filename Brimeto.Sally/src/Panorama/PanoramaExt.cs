/*
 * Defines three panorama value types and one event on interface 49. PanoramaEstimation holds
 * capture counts and times, PanoramaUpdateInfo describes one stored image, PanoramaHeaderFile
 * holds an array of those, and PanoramaUpdate_Event carries an image description together with a
 * nested estimation. Each type writes its fields in declared order and parses them back in that
 * order; nested types are written through their own ToBinaryStream and read with Globals.UnPack,
 * while the FileArea enum goes through WriteEnum and ReadEnum. The three value types pair a TypeId
 * constant with a matching Type_Id override and share one pattern for Equals, the == and !=
 * operators and GetHashCode.
 */
namespace Brimeto.Sally.Panorama
{
    using System;
    using System.ComponentModel;
    
    
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand an estimation into its four fields,
    /// for example when it appears as PanoramaUpdate_Event.Estimation.
    /// </summary>
    [Brimeto.Types.DataAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PanoramaEstimation : Brimeto.Types.Devices.DeviceValueType
    {
      #region Protocol
      /// <summary>
      /// Must match the value returned by Type_Id, which is hard-coded separately.
      /// </summary>
      public const UInt16 TypeId = 0x3101;
      
      
      private Brimeto.Types.TU16 imagesCaptured;
      
      
      private Brimeto.Types.TU16 imagesTotal;
      
      
      private Brimeto.Types.TU32 timeElapsed;
      
      
      private Brimeto.Types.TU32 timePredicted;
      
      
      /// <summary>
      /// No params
      /// </summary>
      public PanoramaEstimation() : 
              this(new Brimeto.Types.TU16(), new Brimeto.Types.TU16(), new Brimeto.Types.TU32(), new Brimeto.Types.TU32())
      {
      }
      
      /// <summary>
      /// Define all fields
      /// </summary>
      public PanoramaEstimation(Brimeto.Types.TU16 imagesCaptured, Brimeto.Types.TU16 imagesTotal, Brimeto.Types.TU32 timeElapsed, Brimeto.Types.TU32 timePredicted)
      {
        // Stores the four arguments as given; the parameterless constructor passes new empty
        // instances so every field is set.
        this.imagesCaptured = imagesCaptured;
        this.imagesTotal = imagesTotal;
        this.timeElapsed = timeElapsed;
        this.timePredicted = timePredicted;
      }
      
      /// <summary>
      /// Number of images already captured
      /// </summary>
      [Description("Number of images already captured")]
      public Brimeto.Types.TU16 ImagesCaptured
      {
        get
        {
          return imagesCaptured;
        }
        set
        {
          imagesCaptured = value;
        }
      }
      
      /// <summary>
      /// Predicted number of instruments in the panorama
      /// </summary>
      [Description("Predicted number of instruments in the panorama")]
      public Brimeto.Types.TU16 ImagesTotal
      {
        get
        {
          return imagesTotal;
        }
        set
        {
          imagesTotal = value;
        }
      }
      
      /// <summary>
      /// Elapsed time in ms
      /// </summary>
      [Description("Elapsed time in ms")]
      public Brimeto.Types.TU32 TimeElapsed
      {
        get
        {
          return timeElapsed;
        }
        set
        {
          timeElapsed = value;
        }
      }
      
      /// <summary>
      /// Predicted time in ms
      /// </summary>
      [Description("Predicted time in ms")]
      public Brimeto.Types.TU32 TimePredicted
      {
        get
        {
          return timePredicted;
        }
        set
        {
          timePredicted = value;
        }
      }
      #endregion Protocol
      
      /// <summary>
      /// Returns the same number as TypeId; a change to one must be copied to the other.
      /// </summary>
      public override ushort Type_Id
      {
        get
        {
          return 0x3101;
        }
      }
      
      /// <summary>
      /// Every instance hashes to 0, so instances that Equals treats as equal always share a hash
      /// whatever their fields, but all of them fall into one bucket when used as hash table keys.
      /// </summary>
      public override int GetHashCode()
      {
        return 0;
      }
      
      /// <summary>
      /// Compares the four fields in order and stops at the first difference; two estimations that
      /// differ only in TimePredicted, say 5000 and 6000, pass three checks and return false at the
      /// fourth.
      /// </summary>
      public override bool Equals(object obj)
      {
        if ((obj == null))
        {
          return false;
        }
        // Any other runtime type, including a subclass, goes to base.Equals instead of the field
        // comparison.
        if ((obj.GetType() != typeof(PanoramaEstimation)))
        {
          return base.Equals(obj);
        }
        PanoramaEstimation val = ((PanoramaEstimation)(obj));
        if (!this.imagesCaptured.Equals(val.imagesCaptured))
        {
          return false;
        }
        if (!this.imagesTotal.Equals(val.imagesTotal))
        {
          return false;
        }
        if (!this.timeElapsed.Equals(val.timeElapsed))
        {
          return false;
        }
        if (!this.timePredicted.Equals(val.timePredicted))
        {
          return false;
        }
        return true;
      }
      
      /// <summary>
      /// Traced cases: both null gives true; a null with b set gives false; a set with b null calls
      /// a.Equals(null), which returns false at its first check.
      /// </summary>
      public static bool operator ==(PanoramaEstimation a, PanoramaEstimation b)
      {
        if (((((object)(a)) == null) 
                    && ((object)(b) == null)))
        {
          return true;
        }
        if ((((object)(a)) == null))
        {
          return false;
        }
        return a.Equals(b);
      }
      
      public static bool operator !=(PanoramaEstimation a, PanoramaEstimation b)
      {
        // Defined as the negation of ==, so the two operators cannot disagree.
        return (a == b) == false;
      }

    #region Serialization
      public override void ToBinaryStream(System.IO.BinaryWriter writer)
      {
        try
        {
          // With captured 3, total 10, elapsed 1500 and predicted 5000, the values are written in
          // exactly that order; ParseBinaryStream must read TU16, TU16, TU32, TU32 in the same
          // order.
          imagesCaptured.ToBinaryStream(writer);
          imagesTotal.ToBinaryStream(writer);
          timeElapsed.ToBinaryStream(writer);
          timePredicted.ToBinaryStream(writer);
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
          // Each UnPack continues where the previous one stopped, so a wrong type here shifts
          // every later field.
          Brimeto.Types.Globals.UnPack<Brimeto.Types.TU16>(reader, out imagesCaptured);
          Brimeto.Types.Globals.UnPack<Brimeto.Types.TU16>(reader, out imagesTotal);
          Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out timeElapsed);
          Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out timePredicted);
          Parsed = Brimeto.Types.ParsedStatus.Done;
        }
        catch (Exception)
        {
          Parsed = Brimeto.Types.ParsedStatus.ParseError;
          throw;
        }
      }
      #endregion Serialization
    }
    
    /// <summary>
    /// Describes one stored panorama image; it has the same first three wire fields as
    /// PanoramaUpdate_Event, then a TU16 image number.
    /// </summary>
    [Brimeto.Types.DataAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PanoramaUpdateInfo : Brimeto.Types.Devices.DeviceValueType
    {
      #region Protocol
      public const UInt16 TypeId = 0x3102;
      
      
      private Brimeto.Types.TStringA imageFileName;
      
      
      /// <summary>
      /// FileArea goes through CalrivoSerializeRoot's enum helpers, not ToBinaryStream. The
      /// parameterless constructor gives it its zero value, whether or not that value has a name.
      /// </summary>
      private Brimeto.Core.FileTransfer.FileArea fileArea;
      
      
      /// <summary>
      /// The nested ImgProperties2 is written through its own ToBinaryStream.
      /// </summary>
      private Brimeto.Sally.CameraS.ImgProperties2 imgProperties;
      
      
      private Brimeto.Types.TU16 imageNumber;
      
      
      /// <summary>
      /// No params
      /// </summary>
      public PanoramaUpdateInfo() : 
              this(new Brimeto.Types.TStringA(), default(Brimeto.Core.FileTransfer.FileArea), new Brimeto.Sally.CameraS.ImgProperties2(), new Brimeto.Types.TU16())
      {
      }
      
      /// <summary>
      /// Define all fields
      /// </summary>
      public PanoramaUpdateInfo(Brimeto.Types.TStringA imageFileName, Brimeto.Core.FileTransfer.FileArea fileArea, Brimeto.Sally.CameraS.ImgProperties2 imgProperties, Brimeto.Types.TU16 imageNumber)
      {
        // Stores the four arguments as given; the parameterless constructor supplies empty
        // instances and default(FileArea).
        this.imageFileName = imageFileName;
        this.fileArea = fileArea;
        this.imgProperties = imgProperties;
        this.imageNumber = imageNumber;
      }
      
      /// <summary>
      /// The image file name.
      /// </summary>
      [Description("The image file name.")]
      public Brimeto.Types.TStringA ImageFileName
      {
        get
        {
          return imageFileName;
        }
        set
        {
          imageFileName = value;
        }
      }
      
      /// <summary>
      /// File area on IM device where image is stored. 
      /// </summary>
      [Description("File area on IM device where image is stored. ")]
      public Brimeto.Core.FileTransfer.FileArea FileArea
      {
        get
        {
          return fileArea;
        }
        set
        {
          fileArea = value;
        }
      }
      
      /// <summary>
      /// The Image properties of the captured panorama image
      /// </summary>
      [Description("The Image properties of the captured panorama image")]
      public Brimeto.Sally.CameraS.ImgProperties2 ImgProperties
      {
        get
        {
          return imgProperties;
        }
        set
        {
          imgProperties = value;
        }
      }
      
      /// <summary>
      /// The number of the captured image
      /// </summary>
      [Description("The number of the captured image")]
      public Brimeto.Types.TU16 ImageNumber
      {
        get
        {
          return imageNumber;
        }
        set
        {
          imageNumber = value;
        }
      }
      #endregion Protocol
      
      public override ushort Type_Id
      {
        get
        {
          return 0x3102;
        }
      }
      
      /// <summary>
      /// Same constant hash as PanoramaEstimation, consistent with Equals whatever fields it
      /// compares.
      /// </summary>
      public override int GetHashCode()
      {
        return 0;
      }
      
      /// <summary>
      /// Checks file name, file area, image properties and image number in turn, returning false at
      /// the first mismatch.
      /// </summary>
      public override bool Equals(object obj)
      {
        if ((obj == null))
        {
          return false;
        }
        if ((obj.GetType() != typeof(PanoramaUpdateInfo)))
        {
          return base.Equals(obj);
        }
        PanoramaUpdateInfo val = ((PanoramaUpdateInfo)(obj));
        if (!this.imageFileName.Equals(val.imageFileName))
        {
          return false;
        }
        if (!this.fileArea.Equals(val.fileArea))
        {
          return false;
        }
        if (!this.imgProperties.Equals(val.imgProperties))
        {
          return false;
        }
        if (!this.imageNumber.Equals(val.imageNumber))
        {
          return false;
        }
        return true;
      }
      
      /// <summary>
      /// Null handling is the same as in PanoramaEstimation: two nulls are equal, and a null on
      /// only one side is not.
      /// </summary>
      public static bool operator ==(PanoramaUpdateInfo a, PanoramaUpdateInfo b)
      {
        if (((((object)(a)) == null) 
                    && ((object)(b) == null)))
        {
          return true;
        }
        if ((((object)(a)) == null))
        {
          return false;
        }
        return a.Equals(b);
      }
      
      public static bool operator !=(PanoramaUpdateInfo a, PanoramaUpdateInfo b)
      {
        return (a == b) == false;
      }

    #region Serialization
      public override void ToBinaryStream(System.IO.BinaryWriter writer)
      {
        try
        {
          imageFileName.ToBinaryStream(writer);
          // The enum sits between the file name and the image properties on the wire; ReadEnum in
          // ParseBinaryStream must stay at that same position.
          Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(fileArea, writer);
          imgProperties.ToBinaryStream(writer);
          imageNumber.ToBinaryStream(writer);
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
          Brimeto.Types.Globals.UnPack<Brimeto.Types.TStringA>(reader, out imageFileName);
          // ReadEnum's result is cast to FileArea, and the read leaves the stream at the start of
          // the image properties for the next UnPack.
          fileArea = ((Brimeto.Core.FileTransfer.FileArea)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader)));
          Brimeto.Types.Globals.UnPack<Brimeto.Sally.CameraS.ImgProperties2>(reader, out imgProperties);
          // The image number is last, matching ToBinaryStream.
          Brimeto.Types.Globals.UnPack<Brimeto.Types.TU16>(reader, out imageNumber);
          Parsed = Brimeto.Types.ParsedStatus.Done;
        }
        catch (Exception)
        {
          Parsed = Brimeto.Types.ParsedStatus.ParseError;
          throw;
        }
      }
      #endregion Serialization
    }
    
    /// <summary>
    /// Holds the update entries of a whole panorama; each element writes its own file name, area,
    /// properties and number.
    /// </summary>
    [Brimeto.Types.DataAttribute()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PanoramaHeaderFile : Brimeto.Types.Devices.DeviceValueType
    {
      #region Protocol
      public const UInt16 TypeId = 0x3103;
      
      
      private Brimeto.Types.TArray<PanoramaUpdateInfo> updateInfos;
      
      
      /// <summary>
      /// No params
      /// </summary>
      public PanoramaHeaderFile() : 
              this(new Brimeto.Types.TArray<PanoramaUpdateInfo>())
      {
      }
      
      /// <summary>
      /// Define all fields
      /// </summary>
      public PanoramaHeaderFile(Brimeto.Types.TArray<PanoramaUpdateInfo> updateInfos)
      {
        // Stores the given array as is; the parameterless constructor passes an empty TArray.
        this.updateInfos = updateInfos;
      }
      
      /// <summary>
      /// Contains all panorama update informations of the panorama
      /// </summary>
      [Description("Contains all panorama update informations of the panorama")]
      public PanoramaUpdateInfo[] UpdateInfos
      {
        // Returned as PanoramaUpdateInfo[] through the conversion from TArray; the setter converts
        // an assigned array back.
        get
        {
          return updateInfos;
        }
        set
        {
          updateInfos = value;
        }
      }
      #endregion Protocol
      
      public override ushort Type_Id
      {
        get
        {
          return 0x3103;
        }
      }
      
      public override int GetHashCode()
      {
        return 0;
      }
      
      public override bool Equals(object obj)
      {
        if ((obj == null))
        {
          return false;
        }
        if ((obj.GetType() != typeof(PanoramaHeaderFile)))
        {
          return base.Equals(obj);
        }
        PanoramaHeaderFile val = ((PanoramaHeaderFile)(obj));
        // Whether two entry lists count as equal, including element order, is decided by TArray's
        // Equals.
        if (!this.updateInfos.Equals(val.updateInfos))
        {
          return false;
        }
        return true;
      }
      
      public static bool operator ==(PanoramaHeaderFile a, PanoramaHeaderFile b)
      {
        if (((((object)(a)) == null) 
                    && ((object)(b) == null)))
        {
          return true;
        }
        if ((((object)(a)) == null))
        {
          return false;
        }
        return a.Equals(b);
      }
      
      public static bool operator !=(PanoramaHeaderFile a, PanoramaHeaderFile b)
      {
        return (a == b) == false;
      }

    #region Serialization
      public override void ToBinaryStream(System.IO.BinaryWriter writer)
      {
        try
        {
          // The array is the whole body of this type.
          updateInfos.ToBinaryStream(writer);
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
          // Elements are parsed as PanoramaUpdateInfo, so their layout must match that class's
          // ToBinaryStream.
          Brimeto.Types.Globals.UnPack<Brimeto.Types.TArray<PanoramaUpdateInfo>>(reader, out updateInfos);
          Parsed = Brimeto.Types.ParsedStatus.Done;
        }
        catch (Exception)
        {
          Parsed = Brimeto.Types.ParsedStatus.ParseError;
          throw;
        }
      }
      #endregion Serialization
    }
    
    /// <summary>
    /// Event with Id 1 on interface 49, derived from DeviceEventFromServer; unlike the request and
    /// response classes it has no DefaultTimeOut override.
    /// </summary>
    [Brimeto.Types.DeviceEventAttribute()]
    public class PanoramaUpdate_Event : Brimeto.Types.Devices.DeviceEventFromServer<PanoramaUpdate_Event>
    {
      #region Protocol
      /// <summary>Id = 1.
      /// </summary>
      public const byte Id = 1;
      private Brimeto.Types.TStringA imageFileName;
      private Brimeto.Core.FileTransfer.FileArea fileArea;
      private Brimeto.Sally.CameraS.ImgProperties2 imgProperties;
      /// <summary>
      /// Nested estimation, written and read as a whole PanoramaEstimation.
      /// </summary>
      private PanoramaEstimation estimation;
      /// <summary>
      /// No params
      /// </summary>
      public PanoramaUpdate_Event()
      {
        imageFileName = new Brimeto.Types.TStringA();
        // default gives the enum its zero value, as in PanoramaUpdateInfo's parameterless
        // constructor.
        fileArea = default(Brimeto.Core.FileTransfer.FileArea);
        imgProperties = new Brimeto.Sally.CameraS.ImgProperties2();
        // A fresh PanoramaEstimation has all four counters at their default values.
        estimation = new PanoramaEstimation();
      }
      
      
      /// <summary>
      /// Define all fields
      /// </summary>
      public PanoramaUpdate_Event(Brimeto.Types.TStringA imageFileName,Brimeto.Core.FileTransfer.FileArea fileArea, Brimeto.Sally.CameraS.ImgProperties2 imgProperties,PanoramaEstimation estimation)
      {
        this.imageFileName = imageFileName;
        this.fileArea = fileArea;
        this.imgProperties = imgProperties;
        this.estimation = estimation;
      }

      /// <summary>
      /// Image file name. 
      /// </summary>
      [Description("Image file name. ")]
      public Brimeto.Types.TStringA ImageFileName
      {
        get { return imageFileName; }
		    set { imageFileName = value; }
      }

      /// <summary>
      /// File area on IM device where image is stored. 
      /// </summary>
      [Description("File area on IM device where image is stored. ")]
      public Brimeto.Core.FileTransfer.FileArea FileArea
      {
        get { return fileArea; }
		    set { fileArea = value; }
      }

      /// <summary>
      /// The Image properties of the captured panorama image
      /// </summary>
      [Description("The Image properties of the captured panorama image")]
      public Brimeto.Sally.CameraS.ImgProperties2 ImgProperties
      {
        get { return imgProperties; }
		    set { imgProperties = value; }
      }

      /// <summary>
      /// The estimation of the ongoing Panorama
      /// </summary>
      [Description("The estimation of the ongoing Panorama")]
      public PanoramaEstimation Estimation
      {
        get { return estimation; }
		    set { estimation = value; }
      }
      #endregion
      #region Properties

      #region IEvent

      [Browsable(false)]
      public override byte Func_Id
      {
        // Must equal the Id constant of 1; the two are written separately.
        get { return 1; }
      }

      [DefaultValue(false)]
      public override bool IsInternal { get { return false; } }

      [Browsable(false)]
      public override string Func_Name
      {
        get { return "PanoramaUpdate"; }
      }

      [Browsable(false)]
      public override byte Func_InterfaceId
      {
        // Interface 49 here, not the 47 used by the Mx35Test requests and responses.
        get { return 49; }
      }

      #endregion

      #endregion Properties
    #region Serialization
      public override void ToBinaryStream(System.IO.BinaryWriter writer)
      {
        try
        {
          // Same leading layout as PanoramaUpdateInfo (name, enum, properties), but the fourth
          // item is a full PanoramaEstimation rather than a TU16 image number, so the two bodies
          // cannot be swapped.
          imageFileName.ToBinaryStream(writer);
          Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(fileArea, writer);
          imgProperties.ToBinaryStream(writer);
          estimation.ToBinaryStream(writer);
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
          Brimeto.Types.Globals.UnPack<Brimeto.Types.TStringA>(reader, out imageFileName);
          // The enum is read at the same position WriteEnum wrote it, between the file name and
          // the image properties.
          fileArea = ((Brimeto.Core.FileTransfer.FileArea)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader)));
          Brimeto.Types.Globals.UnPack<Brimeto.Sally.CameraS.ImgProperties2>(reader, out imgProperties);
          // The estimation is read last, matching ToBinaryStream; its fields come in its own
          // order: captured, total, elapsed, predicted.
          Brimeto.Types.Globals.UnPack<PanoramaEstimation>(reader, out estimation);
          Parsed = Brimeto.Types.ParsedStatus.Done;
        }
        catch (Exception)
        {
          // As in the other classes, the failure is recorded in Parsed before the exception is
          // rethrown.
          Parsed = Brimeto.Types.ParsedStatus.ParseError;
          throw;
        }
      }
      #endregion Serialization
    }
}
