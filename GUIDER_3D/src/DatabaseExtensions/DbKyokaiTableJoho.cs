using System;
using Melvovex.Database;
using ProjectSally.Model;

namespace ProjectSally.DatabaseExtensions
{
    /// <summary>
    /// "ε  ζixΫθ
    /// </summary>
    public class DbKyokaiBaseJoho : DbTableBase
    {
        /// <summary>
        /// ξIDij
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int JokenId { set; get; }

        /// <summary>
        /// nAid|CgAj
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int ANo { set; get; }

        /// <summary>
        /// nBid|CgBj
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int BNo { set; get; }
    }

    /// <summary>
    /// \Ξιεζ\iDbPbgΈj
    /// </summary>
    public class DbKyokaiKyokakuJoho : DbKyokaiBaseJoho
    {
        /// <summary>
        /// Adds A-side and B-side angle and distance readings to the JokenId, ANo and BNo columns
        /// inherited from DbKyokaiBaseJoho.
        /// </summary>
        public DbKyokaiKyokakuJoho() : base() { }

        /// <summary>
        /// AΚK Ι‘Ei|»ΚjiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double AHa { set; get; }

        /// <summary>
        /// AΚK ~€pi|»ΚjiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double AVa { set; get; }

        /// <summary>
        /// AΚK ΙΈΥiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double ASd1 { set; get; }

        /// <summary>
        /// AΚK Ή³θlΙΈΥiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double ASd2 { set; get; }

        /// <summary>
        /// BΚK Ι‘Ei|»ΚjiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double BHa { set; get; }

        /// <summary>
        /// BΚK ~€pi|»ΚjiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double BVa { set; get; }

        /// <summary>
        /// BΚK ΙΈΥiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double BSd1 { set; get; }

        /// <summary>
        /// BΚK Ή³θlΙΈΥiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double BSd2 { set; get; }
    }

    /// <summary>
    /// ι\Ξιεζ\iDbPbgΈj
    /// </summary>
    public class DbKyokaiChokusetsuJoho : DbKyokaiBaseJoho
    {
        /// <summary>
        /// Declares only B-prefixed columns; the A-side readings of the sibling classes are absent
        /// here.
        /// </summary>
        public DbKyokaiChokusetsuJoho() : base() { }

        /// <summary>
        /// AξK Ι‘Ei|»ΚjiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double BHa { set; get; }

        /// <summary>
        /// AξK ~€pi|»ΚjiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double BVa { set; get; }

        /// <summary>
        /// BξK ΙΈΥiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double BSd1 { set; get; }

        /// <summary>
        /// BξK Ή³θlΙΈΥiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double BSd2 { set; get; }
    }

    /// <summary>
    /// Ι\Ξιεζ\iDbPbgΈj
    /// </summary>
    public class DbKyokaiHensinJoho : DbKyokaiBaseJoho
    {
        /// <summary>
        /// Carries A, B and H readings plus KHa; K has only the one angle column, with no vertical
        /// angle or distances.
        /// </summary>
        public DbKyokaiHensinJoho() : base() { }

        /// <summary>
        /// AΚK Ι‘Ei|»ΚjiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double AHa { set; get; }

        /// <summary>
        /// AΚK ~€pi|»ΚjiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double AVa { set; get; }

        /// <summary>
        /// AΚK ΙΈΥiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double ASd1 { set; get; }

        /// <summary>
        /// AΚK Ή³θlΙΈΥiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double ASd2 { set; get; }

        /// <summary>
        /// BξK Ι‘Ei|»ΚjiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double BHa { set; get; }

        /// <summary>
        /// BξK ~€pi|»ΚjiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double BVa { set; get; }

        /// <summary>
        /// BξK ΙΈΥiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double BSd1 { set; get; }

        /// <summary>
        /// BξK Ή³θlΙΈΥiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double BSd2 { set; get; }

        /// <summary>
        /// HtK Ι‘Ei|»ΚjiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double HHa { set; get; }

        /// <summary>
        /// HtK ~€pi|»ΚjiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double HVa { set; get; }

        /// <summary>
        /// HtK ΙΈΥiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double HSd1 { set; get; }

        /// <summary>
        /// HtK Ή³θlΙΈΥiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double HSd2 { set; get; }

        /// <summary>
        /// KexK Ι‘Ei|»ΚjiAοεΙ θθιj
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double KHa { set; get; }
    }

    /// <summary>
    /// Tape measurement row sharing JokenId, ANo and BNo with the other boundary classes.
    /// </summary>
    public class DbKyokaiTapeJoho : DbKyokaiBaseJoho
    {
        public DbKyokaiTapeJoho() : base()
        {
            // Temp starts at the model's invalid-temperature marker rather than 0, so a row whose
            // temperature was never entered can be told apart from a real reading of 0.
            Temp = KyokaiSurveyDataModel.INVALID_TEMPERATURE;
        }

        /// <summary>
        /// AΚK`BάΫΦΰ
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double AH { set; get; }

        /// <summary>
        /// Aθ¬°kαΖΜeΛBΞΗη―...B ͺΟιζΜθΖB ΘΘνC
        ///   θ³ΜόΜθ¬° ΨC
        ///   Ν BΚK`Aξ
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double BH { set; get; }

        /// <summary>
        /// Ήχΰ
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int Temp { set; get; }

        /// <summary>
        /// _B
        /// </summary>
        [DbColumn(Column = DbColumn.Double, IsNotNull = true)]
        public double Hd { set; get; }
    }
}
