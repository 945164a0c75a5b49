using Melvovex.Database;
using Melvovex.Calc;
using ProjectSally.DatabaseExtensions;

namespace ProjectSally.Model
{
	public class DbCoordinateProvider : BaseModel
	{
		/// <summary>
		/// 点
		/// </summary>
		public DbCoordinateExt Coord { get; private set; }

		bool _isSelected = false;

		public bool IsSelected {
			get {
				return _isSelected;
			}
			set {
				Set(ref _isSelected, value);
			}
		}

		/// <summary>
		/// 座標番号
		/// </summary>
		public int No {
			get => Coord.No;
		}

		/// <summary>
		/// 点名
		/// </summary>
		public string Name {
			get => Coord.Name;
		}

		/// <summary>
		/// X座標
		/// </summary>
		public double X {
			get => Coord.X;
		}

		/// <summary>
		/// Y座標
		/// </summary>
		public double Y {
			get => Coord.Y;
		}

		/// <summary>
		/// X座標 位置一致丸め後
		/// </summary>
		public double XRounded {
			// All three coordinates go into the rounding together, so each rounded axis can depend
			// on the others.
			get => RoundUtility.Coordinate(new Xyz(Coord.X, Coord.Y, Coord.Z), RoundUtility.CoordinateDigit, RoundUtility.CoordinateRounding).X;
		}

		/// <summary>
		/// Y座標 位置一致丸め後
		/// </summary>
		public double YRounded {
			get => RoundUtility.Coordinate(new Xyz(Coord.X, Coord.Y, Coord.Z), RoundUtility.CoordinateDigit, RoundUtility.CoordinateRounding).Y;
		}

		/// <summary>
		/// Z座標 位置一致丸め後
		/// </summary>
		public double ZRounded {
			get => RoundUtility.Coordinate(new Xyz(Coord.X, Coord.Y, Coord.Z), RoundUtility.CoordinateDigit, RoundUtility.CoordinateRounding).Z;
		}

		/// <summary>
		/// ２次ﾌﾟﾛ有効 表示用
		/// </summary>
		public string ValidXY {
			get => Coord.IsValid ? "○" : "";
		}

		/// <summary>
		/// ３次ﾌﾟﾛ有効 表示用
		/// </summary>
		public string ValidZ {
			get => Coord.IsValid3D ? "○" : "";
		}

		/// <summary>
		/// ２次有効か
		/// </summary>
		public bool IsValidXY {
			get => Coord.IsValid;
		}

		/// <summary>
		/// ３次ﾌﾟﾛ有効か
		/// </summary>
		public bool IsValidZ {
			get => Coord.IsValid3D;
		}
		/// <summary>
		/// No,Name段（座標表示用）
		/// </summary>
		public string NoNmRow {
			// Fixed-width columns for the display: a No of up to 5 characters and a name padded to
			// 16; longer values are not cut, so they widen the row.
			get => "NO[" + No.ToString().PadLeft(5) + "][" + Name.PadRight(16) + "]";
		}

		/// <summary>
		/// X段（座標表示用）
		/// </summary>
		public string XRow {
			// Four decimals, right-aligned in 13 characters so the values line up in columns.
			get => " X[" + XRounded.ToString("F4").PadLeft(13) + "]";
		}

		/// <summary>
		/// Y段（座標表示用）
		/// </summary>
		public string YRow {
			get => " Y[" + YRounded.ToString("F4").PadLeft(13) + "]";
		}

		/// <summary>
		/// Z段（座標表示用）
		/// </summary>
		public string ZRow {
			get => " Z[" + ZRounded.ToString("F4").PadLeft(13) + "]";
		}

		/// <summary>
		/// ダイアログ表示用コンストラクタ
		/// </summary>
		/// <param name="coord"></param>
		public DbCoordinateProvider(DbCoordinateExt coord)
		{
			Coord = coord;
		}

	}
}
