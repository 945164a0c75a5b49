using System;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Coordinate-collection station of a part: instrument and backsight points, instrument height and whether heights are calculated.
    /// </summary>
    public class DbCoordCollect : DbTableBase
    {
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int PartId { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int InstCoordNo { get; set; }
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int BackCoordNo { get; set; }
        [DbColumn(Column = DbColumn.Real, IsNotNull = true)]
        public double Hi { get; set; }
        [DbColumn(Column = DbColumn.Boolean, IsNotNull = true)]
        public bool Calc3D { get; set; }

        public DbCoordCollect() { }

        public DbCoordCollect(int id, int partId, int instCoordNo, int backCoordNo, double hi, bool calc3D)
        {
            SetId(id);
            PartId = partId;
            InstCoordNo = instCoordNo;
            BackCoordNo = backCoordNo;
            Hi = hi;
            Calc3D = calc3D;
        }
    }
}
