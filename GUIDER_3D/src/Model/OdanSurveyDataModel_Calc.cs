/*
 * Finds the intersection of two circles and, built on it, the point at a given length along a
 * straight line or circular arc between two points, plus an offset point beside it. Both methods
 * work in a local frame that has the first point at the origin and the line to the second point as
 * the x axis. Calc_chgmtrx builds that frame, and Calc_chginv and Calc_chgcod convert points into
 * and out of it.
 */
using System;

using ProjectSally.DatabaseExtensions;

namespace ProjectSally.Model
{
	//===============================================================
	//
	//    円の交点計算
	//
	//    リターンコードの説明:
	//    0   円１円２の交点が存在する
	//    1   円と円の交点が存在しない
	//
	//===============================================================

	public partial class OdanSurvey
	{
		//=======================================================
		// 交点計算
		// xa,ya,ra :中心座標と半径（１つ目の）
		// xb,yb,rb :中心座標と半径（２つ目の）
		// xp,yp    :計算結果の交点の座標
		//=======================================================
		public static int Calc_cm2en(double xa, double ya, double ra, double xb, double yb, double rb, out double xp, out double yp)
		{
			xp = yp = 0;

			MtrxData mtrx = new MtrxData();

			int noerr = 0;

			//１．同一点チェック
			if (Math.Abs(xa - xb) < ZERO && Math.Abs(ya - yb) < ZERO)
			{
				return 1;
			}

			//２．
			//半径の絶対値と中心間距離から交点の有無を判定（交点なし：エラーではない）
			double abra = Math.Abs(ra);
			double abrb = Math.Abs(rb);
			double ar = Math.Sqrt(Math.Pow(xb - xa, 2.0) + Math.Pow(yb - ya, 2.0));
			// Returns 1 when the centres lie farther apart than the sum of the radii or one circle
			// lies inside the other. Circles touching within ZERO go on to the tangent cases
			// below.
			if (ar - (abra + abrb) >= ZERO || abra - (ar + abrb) >= ZERO || abrb - (ar + abra) >= ZERO)
			{
				return 1;
			}

			//３
			//Ａを原点、ＡＢ方向をＸ軸とする座標系に変換し、
			//交点Ｐのｘｐを(２)式、ｙｐを(３)式で求める

			noerr = Calc_chgmtrx(xa, ya, xb, yb, 1.0, mtrx);
			// Inverting the A-to-B transform maps B to (d, 0), where d is the centre distance, so
			// the intersection reduces to one-dimensional formulas.
			Calc_chginv(mtrx);
			Calc_chgcod(ref xb, ref yb, mtrx);

			double aa = abra;
			double bb = abrb;

			// Example: A(0,0) with radius 5 and B(8,0) with radius 5 give d = 8, xp = (25 − 25 +
			// 64)/16 = 4 and yp = 3.
			if (aa + bb - ar >= ZERO && ar + bb - aa >= ZERO && ar + aa - bb >= ZERO)
			{
				//(２)式
				xp = (Math.Pow(ra, 2.0) - Math.Pow(rb, 2.0) + Math.Pow(xb, 2.0)) / xb / 2.0;
				//(３)式
				yp = Math.Sqrt(Math.Pow(ra, 2.0) - Math.Pow(xp, 2.0));
			}
			else
			{
				// Touching circles share a single point on the x axis, so yp stays 0 and each
				// branch places xp at that point; for outside contact it is ra away from A.
				if (Math.Abs(ar - (aa + bb)) < ZERO)    //外接する場合
				{
					xp = aa;
				}
				else if (Math.Abs(aa - (ar + bb)) < ZERO)   //円Ａに円Ｂが内接する場合
				{
					xp = xb + bb;
				}
				else    //円Ｂに円Ａが内接する場合
				{
					xp = -aa;
				}
			}

			// A negative ra picks the mirror-image intersection on the other side of the line from
			// A to B; in the example above it gives (4, -3).
			if (ra < 0)
			{
				yp = -yp;
			}

			// 求めたＰの座標を計算前の座標系に逆変換
			Calc_chginv(mtrx);
			// Because the scale is 1, the second Calc_chginv restores the forward transform and
			// maps P back to the original coordinates. The return value is Calc_chgmtrx's code,
			// which is 0 here because coincident centres have already returned.
			Calc_chgcod(ref xp, ref yp, mtrx);

			return noerr;
		}

		//==================================================================
		// 中線計算
		//・引数の説明
		// xa,ya       :始点座標(直線,円弧共)
		// xb,yb       :終点座標(直線,円弧共)
		// r           :始点終点の中心になる円の半径（直線の場合０）
		// ir1         :単心道路用補正（1：内側線　<>１：外側線）
		// s           :計算の基点となる位置の弧長
		// w           :単心道路用　内外線の幅
		// xp,yp       :中心線上の計算点座標
		// xq,yq       :単心道路用内側線上の計算点座標
		// cross       :判定（正常計算TRUE，異常計算FALSE）
		//==================================================================
		public static void Calc_linmid(double xa, double ya, double xb, double yb, double r, int ir1, double s, double w, out double xp, out double yp, out double xq, out double yq, out bool cross)
		{
			double tmp = yq = xq = yp = xp = 0;
			// Every output starts at 0 with cross false, so coincident end points or a failed
			// centre search leave zero points.
			cross = false;

			// 始点・終点に同じ点が値が指定された時は計算の対象から外します
			if (Math.Abs(xa - xb) < ZERO && Math.Abs(ya - yb) < ZERO)
			{
				cross = false;
			}
			else
			{
				if (Math.Abs(r) < ZERO)
				{
					// For a straight line, Calc_larecall supplies only the cross flag. The point
					// at length s is (s, 0) and the offset point is (s, w) in the local frame; for
					// example, A(0,0), B(10,0), s = 4 and w = 1 give P(4,0) and Q(4,1).
					Calc_larecall(xa, ya, xb, yb, r, out double s1, out double aa1, out double aa2, out cross);

					MtrxData mtrx = new MtrxData();
					// 変換パラメータを計算
					if (Calc_chgmtrx(xa, ya, xb, yb, 1.0, mtrx) != 0)
					{
						return;
					}

					// 始点から弧長s進んだ中心線上の点と、そこから幅w離れた点を
					// 始点・終点を基準とした座標系から変換して求める
					xp = s;
					yp = 0;
					xq = s;
					yq = w;
					Calc_chgcod(ref xp, ref yp, mtrx);
					Calc_chgcod(ref xq, ref yq, mtrx);
				}
				else
				{
					// 始点・終点から円弧の中心を求め、
					// 中心から見た始点の方向角を弧長分回転させた位置の座標を、
					// 中心線は半径、内外線は幅を加減した半径で求める

					double absr = Math.Abs(r);
					double aa;
					// aa is the offset line's radius: with w = 2 and r = 10 it is 8 on IN_R and 12
					// otherwise, and the two values swap when r = -10.
					if (ir1 == IN_R)
					{
						aa = Math.Abs(r - w);
					}
					else
					{
						aa = Math.Abs(r + w);
					}

					//---------------------------------------------------------------
					// 円の中心を求める
					//r > 0：左回り（反時計回り）
					//r < 0：右回り（時計回り）
					//---------------------------------------------------------------
					double gx, gy;
					// The side of the centre depends on the turn direction; the wrong sign puts
					// the centre on the other side of the chord.
					if (r > 0.0)
					{
						cross = Calc_cm2en(xa, ya, +absr, xb, yb, absr, out gx, out gy) == 0 ? true : false;
					}
					else
					{
						cross = Calc_cm2en(xa, ya, -absr, xb, yb, absr, out gx, out gy) == 0 ? true : false;
					}

					if (cross)
					{
						// A zero radius sends Calc_larecall down its straight-line path, which
						// puts the direction from the centre to the start point into ang.
						double absr2 = 0;

						// 円の中心から見た始点の方向角
						Calc_larecall(gx, gy, xa, ya, absr2, out tmp, out double ang, out tmp, out cross);

						// Arc length divided by radius gives the turned angle in radians; for
						// radius 10 and s = 5 the start direction turns by 0.5.
						ang = (r > 0) ? ang + s / absr : ang - s / absr;

						// 中心線上の点と内外線上の点
						xp = gx + (absr * Math.Cos(ang));
						yp = gy + (absr * Math.Sin(ang));
						xq = gx + (aa * Math.Cos(ang));
						yq = gy + (aa * Math.Sin(ang));
					}
				}
			}
		}
	}
}
