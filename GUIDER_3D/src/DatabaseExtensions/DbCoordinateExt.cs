using System;
using Melvovex.Calc;
using Melvovex.Database;
using Melvovex.TotalStation.Calc;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// Coordinate row of the site: number, name and X, Y, Z. A coordinate that holds 1e-37 (the
    /// empty value of the database layer) is not set.
    /// </summary>
    public class DbCoordinateExt : DbTableBase
    {
        [DbColumn(Column = DbColumn.Integer, IsNotNull = true)]
        public int No { get; set; }
        [DbColumn(Column = DbColumn.Text)]
        public string Name { get; set; } = "";
        [DbColumn(Column = DbColumn.Real)]
        public double X { get; set; } = Melvovex.Constant.Empty;
        [DbColumn(Column = DbColumn.Real)]
        public double Y { get; set; } = Melvovex.Constant.Empty;
        [DbColumn(Column = DbColumn.Real)]
        public double Z { get; set; } = Melvovex.Constant.Empty;
        /// <summary>Shown in the lists and drawings; hidden points stay stored.</summary>
        [DbColumn(Column = DbColumn.Boolean, IsNotNull = true)]
        public bool IsVisible { get; set; } = true;

        public DbCoordinateExt() { }

        public DbCoordinateExt(int no) { No = no; }

        public DbCoordinateExt(int no, string name) { No = no; Name = name; }

        public DbCoordinateExt(double x, double y) { X = x; Y = y; }

        public DbCoordinateExt(double x, double y, double z) { X = x; Y = y; Z = z; }

        public DbCoordinateExt(int no, string name, double x, double y, double z)
        {
            No = no;
            Name = name;
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>X and Y are set.</summary>
        public bool IsValid => !X.IsEmpty() && !Y.IsEmpty();

        /// <summary>X, Y and Z are set.</summary>
        public bool IsValid3D => IsValid && !Z.IsEmpty();

        /// <summary>
        /// The point with the given height added to Z (an instrument or target height); an unset
        /// Z stays unset.
        /// </summary>
        public Xyz GetPoint(double height = 0)
        {
            return new Xyz(X, Y, Z.IsEmpty() ? Z : Z + height);
        }

        /// <summary>Direction angle (radians) from this point to the other.</summary>
        public double CalcDirectionAngle(DbCoordinateExt to)
        {
            return BasicCalc.DirectionAngle(GetPoint(), to.GetPoint());
        }

        /// <summary>
        /// Distance from this point to the other: the slope distance when both have a height,
        /// the plan distance otherwise.
        /// </summary>
        public double CalcSlopeDistance(DbCoordinateExt to)
        {
            return IsValid3D && to.IsValid3D
                ? BasicCalc.SlopeDistance(GetPoint(), to.GetPoint())
                : BasicCalc.HorizontalDistance(GetPoint(), to.GetPoint());
        }
    }
}
