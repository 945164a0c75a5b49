/*
 * Records one image taken at a scan station toward a point. It holds the shot type, camera and
 * lens, a unique file name, image and source sizes, magnification and order terms, principal
 * distance, column and row, offset and angle vectors, tele offsets, three more reals and a flip
 * flag. Every column is declared not null and every property has a private setter, so in this code
 * only the 37-argument constructor fills them.
 */
namespace ProjectSally.DatabaseExtensions
{
  using Melvovex.Database;

  public class DbScanShot : DbTableBase
  {
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int ScanStationId { get; private set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int PointId { get; private set; }

    /// <summary>
    /// Stored with the Enum column kind. The constructor takes it as its first argument, although
    /// it is declared third.
    /// </summary>
    [DbColumn(Column=DbColumn.Enum, IsNotNull=true)]
    public ShotType ShotType { get; private set; }
    [DbColumn(Column=DbColumn.Text, IsNotNull=true)]
    public string Camera { get; private set; }

    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int CameraId { get; private set; }
    [DbColumn(Column=DbColumn.Text, IsNotNull=true)]
    public string LensModel { get; private set; }
    /// <summary>
    /// Declared unique as well as not null, so the schema expects each shot's file name to be
    /// distinct.
    /// </summary>
    [DbColumn(Column=DbColumn.Text, IsNotNull=true, IsUnique=true)]
    public string FileName { get; private set; }
    /// <summary>
    /// Width and Height, together with PixelSize and the four Source integers, arrive as adjacent
    /// constructor arguments. Because ints sit next to ints, a swapped pair compiles without error.
    /// </summary>
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int Width { get; private set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int Height { get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double PixelSize { get; private set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int SourceWidth { get; private set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int SourceHeight { get; private set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int SourceX { get; private set; }
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int SourceY { get; private set; }

    /// <summary>
    /// AngularMagnification and the six Order values form one run of seven doubles in the
    /// constructor, between sourceY and distance.
    /// </summary>
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double AngularMagnification { get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double Order3{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double Order5{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double Order7{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double Order9{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double OrderColumn{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double OrderRow{ get; private set; }

    /// <summary>
    /// These are filled from the constructor parameters named distance, column and row, not from
    /// parameters with a Principal prefix.
    /// </summary>
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double PrincipalDistance { get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double PrincipalColumn { get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double PrincipalRow { get; private set; }

    /// <summary>
    /// The offsets and then the angles, each in X, Y, Z order, are taken in the same order as they
    /// are declared here.
    /// </summary>
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double VectorOffsetX{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double VectorOffsetY{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double VectorOffsetZ{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double VectorAngleX{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double VectorAngleY{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double VectorAngleZ{ get; private set; }
    /// <summary>
    /// Filled from the constructor parameters x, y and z.
    /// </summary>
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double TeleOffsetX{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double TeleOffsetY{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double TeleOffsetZ{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double XX{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double YY{ get; private set; }
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double ZZ{ get; private set; }

    [DbColumn(Column=DbColumn.Boolean, IsNotNull=true)]
    public bool IsFlip{ get; private set; }

    /// <summary>
    /// Assigns nothing. Numbers stay zero, IsFlip stays false, strings stay null and ShotType holds
    /// its zero value.
    /// </summary>
    public DbScanShot()
    {
    }

    /// <summary>
    /// Each argument maps to exactly one property in a fixed order. Most neighbouring arguments
    /// share a type, so positional calls should be checked name by name or written with named
    /// arguments.
    /// </summary>
    public DbScanShot(
      ShotType shotType, 
      int scanStationId, 
      int pointId, 
      string camera,
      int cameraId,
      string lensModel,
      string fileName,
      int width,
      int height,
      double pixelSize,
      int sourceWidth,
      int sourceHeight,
      int sourceX,
      int sourceY,
      double angularMagnification,
      double order3,
      double order5,
      double order7,
      double order9,
      double orderColumn,
      double orderRow,
      double distance,
      double column,
      double row,
      double vectorOffsetX,
      double vectorOffsetY,
      double vectorOffsetZ,
      double vectorAngleX,
      double vectorAngleY,
      double vectorAngleZ,
      double x,
      double y,
      double z,
      double xx,
      double yy,
      double zz,
      bool isFlip
    )
    {
      this.ShotType = shotType;
      ScanStationId = scanStationId; 
      PointId = pointId;
      Camera = camera;
      CameraId = cameraId;
      LensModel = lensModel;
      FileName = fileName;
      Width = width;
      Height = height;
      PixelSize = pixelSize;
      SourceWidth = sourceWidth;
      SourceHeight = sourceHeight;
      SourceX = sourceX;
      SourceY = sourceY;
      AngularMagnification = angularMagnification;
      Order3 = order3;
      Order5 = order5;
      Order7 = order7;
      Order9 = order9;
      OrderColumn = orderColumn;
      OrderRow = orderRow;
      PrincipalDistance = distance;
      PrincipalColumn = column;
      PrincipalRow = row;
      VectorOffsetX = vectorOffsetX;
      VectorOffsetY = vectorOffsetY;
      VectorOffsetZ = vectorOffsetZ;
      VectorAngleX = vectorAngleX;
      VectorAngleY = vectorAngleY;
      VectorAngleZ = vectorAngleZ;
      TeleOffsetX = x;
      TeleOffsetY = y;
      TeleOffsetZ = z;
      XX = xx;
      YY = yy;
      ZZ = zz;
      IsFlip = isFlip;
    }
  }
}
