/*
 * Declares the plain record classes that hold editing state for the setting and instruction
 * screens, together with the shared plane-geometry helpers of OdanSurvey. Each record carries a
 * kind plus database IDs or indexes that start at -1. The helpers build and apply a
 * two-dimensional transform that rotates, scales and shifts points (Calc_chgmtrx, Calc_chgcod,
 * Calc_chginv). They also measure distance, direction and arc length between two points
 * (Calc_larecsub, Calc_larecall), and Calc_larecall relies on the circle intersection in the other
 * part of OdanSurvey to find an arc centre. Values that should be equal or zero are compared
 * within the tolerance ZERO.
 */
using System;

using ProjectSally.DatabaseExtensions;
using Melvovex.Calc;

namespace ProjectSally.Model
{
	//==================================================
	// 計算対象編集用クラスデータ
	// 観測編集
	// 点種別、点処理、計算保持
	//==================================================
	public class OInput_Work
	{
		public Otbl_Knd Knd { get; set; }           //種別
		public DbOdanSettiJoho Setti { get; set; }  //設定情報
		public DbOdanSijunJoho Sijun { get; set; }  //指示情報

		//---------------------------------------
		// コンストラクタ
		//---------------------------------------
		public OInput_Work()
		{
			// Starts with an undefined kind and empty, non-null Setti and Sijun objects, so
			// callers can set fields on them right away.
			Knd = Otbl_Knd.OMiteigi;
			Setti = new DbOdanSettiJoho();
			Sijun = new DbOdanSijunJoho();
		}
	}

	//=======================================================
	// 設置名保持クラスデータ
	//=======================================================
	public class OtpRec
	{
		public Otbl_Knd Knd { get; set; }      // 区分
		public string Tpnm { get; set; }       // 設置名

		public OtpRec()
		{
		}
	}

	//======================================================
	// 設置パラメータ保持構造体
	//======================================================
	public class TpRec
	{
		public Otbl_Knd Knd { get; set; }     // 区分
		public string Snm { get; set; }       // 名称
		public int Hoho { get; set; }         // 計算方法

		public int SettiId { get; set; }      // ODanに登録した設定のID
		public int SimTPIdx { get; set; }     // 未登録データはシミュレーション折れ点のインデックス

		public TpRec()
		{
			// -1 is the starting value until a stored setting ID or a simulation point index is
			// assigned.
			SettiId = -1;
			SimTPIdx = -1;
		}
	}

	//======================================================
	// 交会指示保持構造体
	//======================================================
	public class SijunRec
	{
		public Otbl_Knd Knd { get; set; }         // 区分
		public int TblId { get; set; }            // ODanに登録しているならその指示のID
		public int SettiOrderNo { get; set; }     // 選択中の設置リスト順序番号

		public SijunRec()
		{
			// Both start at -1 until a stored instruction ID and a list position are assigned.
			TblId = -1;
			SettiOrderNo = -1;
		}
	}
	//======================================================
	// 観測データ保持構造体
	//======================================================
	public class KichiRec
	{
		public Otbl_Knd Knd { get; set; }     // 区分
		public int TblId { get; set; }        // ODanに登録していればそのデータのＩＤ

		public KichiRec()
		{
			TblId = -1;
		}
	}
	//=======================================================
	// 計算結果保持構造体
	//=======================================================
	public class KsnRec
	{
		public Otbl_Knd Knd { get; set; }      // 区分
		public int TblId { get; set; }         // 計算結果ＩＤ

		public KsnRec()
		{
			TblId = -1;
		}
	}
	//=======================================================
	// 汎用クラス
	//=======================================================
	public partial class OdanSurvey
	{
		//---------------------------------------
		// 計算内でのみ利用
		//---------------------------------------
		public static readonly double ZERO = 1E-07;
		/// <summary>
		/// Calc_linmid compares ir1 only with IN_R; any other value, OUT_R included, takes the
		/// outer offset radius.
		/// </summary>
		public static readonly int IN_R = 1;
		public static readonly int OUT_R = 2;

		//---------------------------------------
		// コンボボックス項目
		//---------------------------------------
		public struct ComboboxItem
		{
			public int Id { get; set; }
			public string Name { get; set; }

			public ComboboxItem(int id, string name)
			{
				this.Id = id;
				this.Name = name;
			}
		}

		//---------------------------------------
		// 指示手段検索一覧対象データ
		//---------------------------------------
		public class TpSearchGridRow
		{
			public string Seq { get; set; }
			public string SettiHoho { get; set; }
			public string SettiKnm { get; set; }

			public TpSearchGridRow()
			{
			}
		}

		//---------------------------------------
		// 観測データ検索一覧対象データ
		//---------------------------------------
		public class SearchGridRow
		{
			public string Seq { get; set; }
			public string Hoho { get; set; }
			public string Knm { get; set; }
			public string Sayu { get; set; }

			public SearchGridRow()
			{
			}
		}

		//---------------------------------------
		// 結線一覧対象データ
		//---------------------------------------
		public class KessenGridRow
		{
			public string Seq { get; set; }
			public string Knm { get; set; }
			public string Kyori { get; set; }
			public string Hyoko { get; set; }
			public string KHyoko { get; set; }
			public string LineType { get; set; }
			public string Kbn { get; set; }

			public KessenGridRow()
			{
			}
		}

		//---------------------------------------
		// 座標変換に必要なパラメータ
		//---------------------------------------
		public class MtrxData
		{
			/// <summary>
			/// Describes p' = Scale·R·p + (Xb, Yb), where R is the rotation with cosine CCos and
			/// sine CSin. Calc_chgmtrx fills it and Calc_chgcod applies it.
			/// </summary>
			public double Xb { get; set; }
			public double Yb { get; set; }
			public double CSin { get; set; }
			public double CCos { get; set; }
			public double Scale { get; set; }

			public MtrxData()
			{
			}
		}


		//=======================================================
		// 座標変換の逆変換
		// mtrx:変換パラメータ（逆変換のパラメータに置き換える）
		//=======================================================
		public static void Calc_chginv(MtrxData mtrx)
		{
			//変換行列
			mtrx.CSin = -mtrx.CSin;
			// Negating the sine reverses the rotation, the rotated and scaled translation is
			// negated, and the scale becomes its reciprocal. With Scale 1, as Calc_cm2en uses,
			// this is the exact inverse, and a second call restores the original transform.
			double work_x = -(mtrx.Xb * mtrx.CCos - mtrx.Yb * mtrx.CSin) * mtrx.Scale;		//逆変換の座標→Xb
			double work_y = -(mtrx.Xb * mtrx.CSin + mtrx.Yb * mtrx.CCos) * mtrx.Scale;		//逆変換の座標→Yb
			mtrx.Xb = work_x;
			mtrx.Yb = work_y;
			mtrx.Scale = 1.0 / mtrx.Scale;
		}

		//=======================================================
		// 座標変換平行移動回転・縮尺変換
		// x, y     :変換する座標値
		// mtrx:変換に使われる行列
		//=======================================================
		public static void Calc_chgcod(ref double x, ref double y, MtrxData mtrx)
		{
			// Rotates (x, y) by the stored angle, multiplies by Scale and adds the translation,
			// overwriting the inputs. Example: CSin 1, CCos 0, Scale 1 and translation (1, 0) map
			// (2, 0) to (1, 2).
			double rx = (x * mtrx.CCos - y * mtrx.CSin) * mtrx.Scale + mtrx.Xb;
			double ry = (x * mtrx.CSin + y * mtrx.CCos) * mtrx.Scale + mtrx.Yb;
			x = rx;
			y = ry;
		}
		//=======================================================
		// ２点間の距離と方向角
		// l0ab:２点間の水平距離 a0ab:２点間の水平方向角
		//=======================================================
		public static void Calc_larecsub(double xa, double ya, double xb, double yb, out double l0ab, out double a0ab)
		{
			double dx = xb - xa;
			double dy = yb - ya;
			l0ab = Math.Sqrt(Math.Pow(dx, 2.0) + Math.Pow(dy, 2.0));
			// The direction is Atan2(dy, dx), measured from the x axis toward y, between -π and π;
			// A(0,0) and B(3,4) give length 5 and direction about 0.9273. Points within ZERO of
			// each other on both axes get direction 0.
			a0ab = Math.Atan2(dy, dx);

			if (Math.Abs(dx) < ZERO && Math.Abs(dy) < ZERO)
			{
				a0ab = 0;
			}
		}

		//=======================================================
		// ２点間の距離および始点・終点から見た円及び線の中心点からの水平方向角
		// xa, ya   :始点座標
		// xb, yb   :終点座標
		// r        :円の半径(定数)
		// s        :始点座標から終点座標までの　　弧長（弧が存在しない場合は０）
		// al1      :始点座標から見た　　　　　　　方向角（始点と中心点を含む円が存在しない場合は０）
		// al2      :終点座標から見た　　　　　　　方向角（終点座標と中心点を含む円が存在しない場合は０）
		//=======================================================
		public static void Calc_larecall(double xa, double ya, double xb, double yb, double r, out double s, out double al1, out double al2, out bool cross)
		{
			// Every output starts at 0 with cross true, so coincident points or a failed centre
			// search return zeros with cross false.
			cross = true;
			al1 = 0;
			al2 = 0;
			s = 0;

			// 始点と終点とが重なっている場合は計算の対象から外します
			if (Math.Abs(xa - xb) < ZERO && Math.Abs(ya - yb) < ZERO)
			{
				cross = false;
				return;
			}

			// 直線の場合
			double ar = Math.Abs(r);
			// A radius smaller than ZERO in size means a straight line: s is the chord length and
			// both directions equal the start-to-end direction.
			if (ar < ZERO)
			{
				Calc_larecsub(xa, ya, xb, yb, out s, out al1);
				al2 = al1;
			}
			else
			{
				SayuType sa = r > 0 ? SayuType.L : SayuType.R;	//左回り＝＋，右回り＝－
				double al;

				// 始点・終点を中心とする半径の円の交点（円弧の中心）を求める
				cross = Calc_cm2en(xa, ya, r, xb, yb, ar, out double xp, out double yp) == 0;
				// The signed r is passed as the first radius, so its sign decides which side of
				// the chord holds the centre. No intersection means no arc of that radius passes
				// through both points.
				if (!cross)
				{
					return;
				}

				// 始点・終点から見た円弧の中心の方向角
				Calc_larecsub(xa, ya, xp, yp, out s, out al1);
				// These two calls write the distances to the centre into s only as a side effect;
				// the arc length below replaces them.
				Calc_larecsub(xb, yb, xp, yp, out s, out al2);

				// アウトパラ
				// al  …扇型の中心角
				// s   …弧の長さ
				al = r > 0 ? al2 - al1 : al1 - al2;
				// Example: A(0,0), B(2,0) and r = √2 put the centre at (1,1), so al1 = π/4, al2 =
				// 3π/4, the central angle is π/2 and s ≈ 2.221. The quarter turns below then make
				// al1 3π/4 and al2 5π/4.
				al = AngUtil.Normalize(al);

				s = al * ar;

				// アウトパラ
				// al1 …始点から見た円中心：左回り＝＋π／２，右回り＝－π／２
				// al2 …終点から見た円中心：左回り＝＋π／２，右回り＝－π／２
				if (sa == SayuType.L)
				{
					al1 += 0.5 * Math.PI;
					al2 += 0.5 * Math.PI;
				}
				else
				{
					al1 -= 0.5 * Math.PI;
					al2 -= 0.5 * Math.PI;
				}
			}

			// 方向を'0-2π'で確保
			al1 = AngUtil.Normalize(al1);
			al2 = AngUtil.Normalize(al2);
		}


		//=======================================================
		// 変換パラメータ計算（戻り値 0:正常 1:異常）
		// xb,yb,xe,ye :変換対象の２点（測点Ａ測点Ｂ）
		// scale       :縮尺率
		// mtrx:計算した変換パラメータ
		//=======================================================
		public static int Calc_chgmtrx(double xb, double yb, double xe, double ye, double scale, MtrxData mtrx)
		{
			int noerr = 0;

			// 始点・終点に同じ点が指定された場合
			// 不正な縮尺が指定された場合
			if (Math.Abs(xb - xe) < ZERO && Math.Abs(yb - ye) < ZERO || Math.Abs(scale) < ZERO)
			{
				noerr = 1;
			}
			else
			{
				// 角度
				Calc_larecsub(xb, yb, xe, ye, out double ll, out double aa);

				mtrx.Xb = xb;
				mtrx.Yb = yb;

				// An exact π/2 direction gets sine 1 and a cosine of exactly 0, instead of the
				// small residue Math.Cos returns.
				if (aa == 0.5 * Math.PI)
				{
					mtrx.CSin = 1.0;
					mtrx.CCos = 0.0;
				}
				else if (aa == 1.5 * Math.PI)
				{
					mtrx.CSin = -1.0;
					mtrx.CCos = 0.0;
				}
				else
				{
					mtrx.CSin = Math.Sin(aa);
					mtrx.CCos = Math.Cos(aa);
				}

				//変換行列
				mtrx.Scale = scale;
			}
			return noerr;
		}
	}
}
