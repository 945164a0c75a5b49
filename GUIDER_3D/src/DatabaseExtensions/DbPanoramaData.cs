/*
 * A DbTableBase record for one panorama image. It holds a ScanDataId, a FileName column marked
 * unique and not null, camera and lens identifiers, image and source-region sizes, numeric
 * coefficients, a principal point, vector and tele offsets and angles, XX/YY/ZZ, two angles and a
 * flip flag. The long constructor copies each argument once into its property, with no computation
 * or checks. Every property except ScanDataId has a private setter, so after construction
 * ScanDataId is the only value callers can change.
 */
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    public class DbPanoramaData : DbTableBase
    {
        /// <summary>
        /// Leaves every column at its default: numbers 0, FileName and LensModel null, IsFlip
        /// false.
        /// </summary>
        public DbPanoramaData() : base()
        {
        }

        /// <summary>
        /// The parameters follow the property order below, so positional calls must keep that
        /// order. Many neighbours share a type, for example the int run width, height, sourceWidth
        /// through sourceY, and the long double runs. A swapped pair therefore compiles without
        /// error and silently lands in the wrong column.
        /// </summary>
        public DbPanoramaData(int scanDataId, string fileName, int cameraId, string lensModel,
             int width, int height, double pixelSize, int sourceWidth, int sourceHeight, int sourceX, int sourceY,
             double angularMagnification, double order3, double order5, double order7, double order9,
             double orderColumn, double orderRow, double distance, double column, double row,
             double vectorOffsetX, double vectorOffsetY, double vectorOffsetZ, double vectorAngleX, double vectorAngleY, double vectorAngleZ,
             double x, double y, double z, double xx, double yy, double zz, double ha, double va, bool isFlip)
        {
            ScanDataId = scanDataId;
            FileName = fileName;
            CameraId = cameraId;
            LensModel = lensModel;
            // Width and Height are stored separately from SourceWidth, SourceHeight, SourceX and
            // SourceY. The constructor stores all six as given without comparing them.
            Width = width;
            Height = height;
            PixelSize = pixelSize;
            SourceWidth = sourceWidth;
            SourceHeight = sourceHeight;
            SourceX = sourceX;
            SourceY = sourceY;
            // AngularMagnification and the Order3, Order5, Order7, Order9, OrderColumn and
            // OrderRow values are copied verbatim; no scaling or range check is applied to any
            // argument.
            AngularMagnification = angularMagnification;
            Order3 = order3;
            Order5 = order5;
            Order7 = order7;
            Order9 = order9;
            OrderColumn = orderColumn;
            OrderRow = orderRow;
            // The parameters distance, column and row land in PrincipalDistance, PrincipalColumn
            // and PrincipalRow, not in properties with those bare names.
            PrincipalDistance = distance;
            PrincipalColumn = column;
            PrincipalRow = row;
            // The three vectorOffset and three vectorAngle arguments map one to one by axis onto
            // the matching Vector properties.
            VectorOffsetX = vectorOffsetX;
            VectorOffsetY = vectorOffsetY;
            VectorOffsetZ = vectorOffsetZ;
            VectorAngleX = vectorAngleX;
            VectorAngleY = vectorAngleY;
            VectorAngleZ = vectorAngleZ;
            // x, y and z go to TeleOffsetX, TeleOffsetY and TeleOffsetZ, while xx, yy and zz go to
            // XX, YY and ZZ. These are two distinct triples, so keep them apart in calls.
            TeleOffsetX = x;
            TeleOffsetY = y;
            TeleOffsetZ = z;
            XX = xx;
            YY = yy;
            ZZ = zz;
            // ha and va become HorizontalAngle and VerticalAngle.
            HorizontalAngle = ha;
            VerticalAngle = va;
            IsFlip = isFlip;
        }
        /// <summary>
        /// The only public setter in this class, so ScanDataId can be reassigned after the object
        /// exists, unlike every other column.
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int ScanDataId { get; set; }
        /// <summary>
        /// FileName is the only column in this class marked IsUnique, on top of Text and not null.
        /// </summary>
        [DbColumn(Column = DbColumn.Text, IsNotNull = true, IsUnique = true)]
        public string FileName { get; private set; }
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int CameraId { get; private set; }
        [DbColumn(Column = DbColumn.Text, IsNotNull = true)]
        public string LensModel { get; private set; }
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int Width { get; private set; }
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int Height { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double PixelSize { get; private set; }
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int SourceWidth { get; private set; }
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int SourceHeight { get; private set; }
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int SourceX { get; private set; }
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int SourceY { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double AngularMagnification { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Order3 { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Order5 { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Order7 { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Order9 { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double OrderColumn { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double OrderRow { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double PrincipalDistance { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double PrincipalColumn { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double PrincipalRow { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double VectorOffsetX { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double VectorOffsetY { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double VectorOffsetZ { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double VectorAngleX { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double VectorAngleY { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double VectorAngleZ { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double TeleOffsetX { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double TeleOffsetY { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double TeleOffsetZ { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double XX { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double YY { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double ZZ { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double HorizontalAngle { get; private set; }
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double VerticalAngle { get; private set; }
        /// <summary>
        /// IsFlip is the only Boolean column here and comes last in both the constructor and the
        /// property list.
        /// </summary>
        [DbColumn(Column = DbColumn.Boolean, IsNotNull = true)]
        public bool IsFlip { get; private set; }
    }
}
