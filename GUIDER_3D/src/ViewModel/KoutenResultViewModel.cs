/*
 * Shows the latest calculation result held in a shared KoutenModel and saves chosen result points
 * back through that model. OnShown copies the calculation kind from the model and calls one Disp
 * method. That method reads the typed result from Kekka and the typed input from TmpData, formats
 * the result coordinates as text, preselects point numbers stored in the input, and builds a VData
 * list of markers, lines and circles for the view. The rounded coordinates are kept in _xyz1,
 * _xyz2 and _nbun so OnAcceptAsync can save them under the numbers in Pt1 and Pt2, then write
 * those numbers back into the model's input object. The _doRefresh flag links the steps: a Shown
 * redraws only after an accept or a close.
 */
using HelixToolkit.Wpf.SharpDX;
using Melvovex.Database;
using Melvovex.NET.Extension.Model;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 交点結果の ViewModel を提供します。
    /// </summary>
    class KoutenResultViewModel : BasePopupViewModel
    {
        #region ## プロパティ ##

        /// <summary>
        /// Chooses which Disp method OnShown runs and which input object OnAcceptAsync writes point
        /// numbers into. It is copied from the model on every full redraw, so a value set from
        /// elsewhere lasts only until the next one.
        /// </summary>
        private KoutenType _currentKoutenType;
        /// <summary>
        /// 交点の種類を取得または設定します。
        /// </summary>
        public KoutenType CurrentKoutenType
        {
            get { return this._currentKoutenType; }
            set { Set(ref this._currentKoutenType, value); }
        }

        /// <summary>
        /// Target point for the first result. Only its No and Name are used when saving, and the
        /// coordinates written come from _xyz1. Null means the first result is not saved. For the
        /// Nbun kind it supplies the start number and name of the division points.
        /// </summary>
        private DbCoordinateExt _pt1;
        /// <summary>
        /// 交点の１つ目座標データを取得または設定します。
        /// </summary>
        public DbCoordinateExt Pt1
        {
            get { return this._pt1; }
            set { Set(ref this._pt1, value); }
        }

        /// <summary>
        /// Display text only. The saved values come from _xyz1, so editing this string does not
        /// change what OnAcceptAsync writes.
        /// </summary>
        private string _p1X;
        /// <summary>
        /// 交点の１つ目Xを取得または設定します。
        /// </summary>
        public string P1X
        {
            get { return this._p1X; }
            set { Set(ref this._p1X, value); }
        }

        private string _p1Y;
        /// <summary>
        /// 交点の１つ目Yを取得または設定します。
        /// </summary>
        public string P1Y
        {
            get { return this._p1Y; }
            set { Set(ref this._p1Y, value); }
        }

        /// <summary>
        /// Target point for the second result, paired with _xyz2 on save. Nbun, Ten2 and Ten4 never
        /// preselect it, and their accept cases do not store it in the input object.
        /// </summary>
        private DbCoordinateExt _pt2;
        /// <summary>
        /// 交点の２つ目座標データを取得または設定します。
        /// </summary>
        public DbCoordinateExt Pt2
        {
            get { return this._pt2; }
            set { Set(ref this._pt2, value); }
        }

        /// <summary>
        /// Formatted from _xyz2 by En2, Ensen and Sui only. Other kinds do not touch it, and
        /// OnShown does not clear it, so it keeps the text of an earlier result.
        /// </summary>
        private string _p2X;
        /// <summary>
        /// 交点の２つ目Xを取得または設定します。
        /// </summary>
        public string P2X
        {
            get { return this._p2X; }
            set { Set(ref this._p2X, value); }
        }

        private string _p2Y;
        /// <summary>
        /// 交点の２つ目Yを取得または設定します。
        /// </summary>
        public string P2Y
        {
            get { return this._p2Y; }
            set { Set(ref this._p2Y, value); }
        }

        /// <summary>
        /// Set only by DispEn2 and DispEnsen, true exactly when Cnt is 2. The other kinds leave the
        /// earlier value in place.
        /// </summary>
        private bool _enCross2Point;
        /// <summary>
        /// 円と直線/円の交点が２つなら true を取得または設定します。
        /// </summary>
        public bool EnCross2Point
        {
            get { return this._enCross2Point; }
            set { Set(ref this._enCross2Point, value); }
        }

        /// <summary>
        /// One text row per division point, built by DispNbun. No other method sets or clears it,
        /// so after another kind is shown it still holds the last Nbun rows.
        /// </summary>
        private List<string> _nbunList;
        /// <summary>
        /// Ｎ分割点座標の一覧を取得または設定します。
        /// </summary>
        public List<string> NbunList
        {
            get { return this._nbunList; }
            set { Set(ref this._nbunList, value); }
        }

        private bool _isP1Valid;
        /// <summary>
        /// Cleared together with Pt1 when the Sui result has Mov set and Ins not set. OnAcceptAsync
        /// does not read this flag; the null Pt1 is what skips the first save.
        /// </summary>
        public bool IsP1Valid
        {
            get { return this._isP1Valid; }
            set { Set(ref this._isP1Valid, value); }
        }

        private bool _isP2Valid;
        /// <summary>
        /// Cleared together with Pt2 when the Sui result has Ins set and Mov not set. As with
        /// IsP1Valid, saving depends on Pt2, not on this flag.
        /// </summary>
        public bool IsP2Valid
        {
            get { return this._isP2Valid; }
            set { Set(ref this._isP2Valid, value); }
        }

        #region ## 図示データ

        private List<KoutenVisualData> _vdata;
        /// <summary>
        /// Each Disp method assigns a new list rather than editing the old one. Each entry's Index
        /// equals its position, and LineIndex or RadiusIndex point at an earlier entry by that
        /// position, with -1 meaning none.
        /// </summary>
        public List<KoutenVisualData> VData
        {
            get { return this._vdata; }
            set { Set(ref this._vdata, value); }
        }
        #endregion

        #endregion

        #region ## メンバ ##
        /// <summary>
        /// 交点計算データ格納先を取得します( KoutenModel )。
        /// </summary>
        private KoutenModel _model = KoutenModel.Instance();
        /// <summary>
        /// 親ウィンドウから Shown イベント発生毎に最新計算結果を表示するためのフラグ
        /// </summary>
        private bool _doRefresh = true;

        /// <summary>
        /// Rounded first result for saving. It is null when the current kind has none, and then
        /// OnAcceptAsync skips Pt1's single-point save.
        /// </summary>
        private Melvovex.Calc.Xyz _xyz1;
        /// <summary>
        /// Rounded second result, set only by En2, Ensen and Sui; otherwise it stays null and Pt2
        /// is never saved.
        /// </summary>
        private Melvovex.Calc.Xyz _xyz2;
		/// <summary>
		/// Raw division points from the Nbun result, saved as one batch numbered from Pt1.
		/// </summary>
		private List<Melvovex.Calc.Xyz> _nbun;

		#endregion

		/// <summary>
		/// KoutenResultViewModel の新しいインスタンスを初期化します。
		/// </summary>
		public KoutenResultViewModel()
            : base(PopupType.KoutenResult)
        {
        }

        /// <summary>
        /// Shown イベントの実行時に動作する処理を記述して下さい。
        /// </summary>
        public override void OnShown()
        {
            // Shown は何度も発生するため、OK または閉じる操作の後の最初の Shown でのみ
            // 計算結果を表示し直す
            if (false == _doRefresh)
            {
                // Any Shown after the first since the last accept or close returns here, leaving
                // the user's current choices and the drawn figure unchanged.
                return;
            }

            // プロパティ－初期化
            Pt1 = null;
            // The Disp methods preselect a point only when a lookup finds one, so these nulls keep
            // a number chosen for the previous result from being carried over.
            Pt2 = null;
            // Both result rows start out valid. Only DispSui turns one off, when just one of its
            // two output points exists.
            IsP1Valid = true;
            IsP2Valid = true;

            // コンボ変換はされているが、念のため
            CurrentKoutenType = _model.CurrentKoutenType;

            // The fields for a previous result are cleared first. A kind that never sets one of
            // them (Nbun sets neither, Ten2 and Ten4 set only _xyz1) then leaves it null, and
            // OnAcceptAsync uses that null to skip saving the matching point.
            _xyz1 = null;
            _xyz2 = null;
			_nbun = null;
			// Each Disp method is reached only through this switch, and each casts _model.Kekka
			// and _model.TmpData to the result and input types of that kind with "as". If the
			// stored objects belong to another kind, the cast gives null and the first member
			// access throws. CurrentKoutenType must therefore be copied from the model before this
			// switch runs.
			switch (this.CurrentKoutenType)
            {
                // Only these six kinds are handled. Any other value leaves VData, the coordinate
                // texts and NbunList from the previous result, while _xyz1, _xyz2 and _nbun stay
                // null, so nothing is saved.
                case KoutenType.En2: DispEn2(); break;
                case KoutenType.Ensen: DispEnsen(); break;
                case KoutenType.Nbun: DispNbun(); break;
                case KoutenType.Sui: DispSui(); break;
                case KoutenType.Ten2: DispTen2(); break;
                case KoutenType.Ten4: DispTen4(); break;
            }

            // This is cleared only after a full redraw. It is set back to true only by
            // OnAcceptAsync or OnClose, so later Shown events keep whatever the user entered for
            // Pt1 and Pt2.
            _doRefresh = false;
        }

        #region ## 交点計算の結果をPopupに表示用
        //--- 円と円の交点の計算結果表示
        private void DispEn2()
        {
            var tmp = _model.Kekka as GeomCalc.KekkaEn2;
            // The count of intersections can be 0, 1 or 2. X2/Y2, and with no crossing also X1/Y1,
            // are still formatted below even though they are not drawn. Only EnCross2Point and the
            // Cnt checks tell the view which values are real.
            this.EnCross2Point = (tmp.Cnt == 2);
			// 交点座標は座標交点の丸めルールに合わせた算出値を使用する。
			this._xyz1 = RoundUtility.CoordinateWithRegCalc(tmp.X1, tmp.Y1);
            this._xyz2 = RoundUtility.CoordinateWithRegCalc(tmp.X2, tmp.Y2);
            // The texts are formatted from the rounded _xyz values rather than from tmp, so the
            // numbers shown come from the same values OnAcceptAsync saves, limited to the digits
            // of the format.
            P1X = this._xyz1.X.ToString(RoundUtility.GetCoordinateFormat());
            P1Y = this._xyz1.Y.ToString(RoundUtility.GetCoordinateFormat());
            P2X = this._xyz2.X.ToString(RoundUtility.GetCoordinateFormat());
            P2Y = this._xyz2.Y.ToString(RoundUtility.GetCoordinateFormat());

            # region ##円と円の図示
            // ind must equal each entry's position in vdata. LineIndex and RadiusIndex refer back
            // to earlier entries by this value, so every Add must be followed by ind++ in the same
            // order.
            int ind = 0;
            List<KoutenVisualData> vdata = new List<KoutenVisualData>();

            //(XaxisPlus=東方向/YaxisPlus=北方向)
            DbKoutenEn2Data tmpdata = _model.TmpData as DbKoutenEn2Data;
            // Every marker below passes a point's Y first and X second to DbCoordinateExt, so the
            // view's first axis receives the stored Y.
            DbCoordinateExt A = new DbCoordinateExt();
            // A is passed by ref, and its No, X and Y are read from whatever object the variable
            // holds after the call.
            this._model.GetPnt(tmpdata.ANo, ref A);      //円１の中心
            DbCoordinateExt B = new DbCoordinateExt();
            this._model.GetPnt(tmpdata.BNo, ref B);      //円２の中心

            // 登録済みの結果点
            DbCoordinateExt p1 = CoordDataModel.GetPoint(tmpdata.P1No);
            // Only a point that already exists in the database under the remembered number is
            // preselected. Otherwise Pt1 keeps the null set in OnShown, and nothing is saved for
            // it unless the user picks a number.
            if (null != p1)
            {
                Pt1 = p1;
            }
            // As for Pt1, a lookup that returns null leaves Pt2 at the null set in OnShown.
            DbCoordinateExt p2 = CoordDataModel.GetPoint(tmpdata.P2No);
            if (null != p2)
            {
                Pt2 = p2;
            }

            // ************** 中心AをViewに登録する ***************
            // Ｖ座標系はＸ軸は東が＋、Ｙ軸は北が＋ 
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = A.No.ToString(),
                Coordinate = new DbCoordinateExt(A.Y, A.X),
                Design = KoutenDesign.Rectangle_Fill_Blue,
                Line = KoutenConnect.Black_Solid,
                LineIndex = -1      // 線は引かない
            });
            ind++;

            // ************** 中心BをViewに登録 ***************
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = B.No.ToString(),
                Coordinate = new DbCoordinateExt(B.Y, B.X),
                Design = KoutenDesign.Rectangle_Fill_Blue,
                Line = KoutenConnect.Black_Solid,
                LineIndex = ind - 1      //１つ前の点と線で結ぶ
            });
            // Worked indices with Cnt = 2: A is 0, B is 1 linked to 0, the results are 2 and 3,
            // circle 1's hidden point is 4 and its ellipse 5 with RadiusIndex 4, and circle 2's
            // point is 6 and its ellipse 7 with RadiusIndex 6. With Cnt = 0 the results drop out
            // and the same four circle entries become 2 to 5, each ellipse still pointing at the
            // entry just before it.
            ind++;

            // **************交点座標1＆２データ(存在する場合のみ)***************
            if (1 <= tmp.Cnt)
            {
                // Green marks the first result and red the second, the same colours DispEnsen
                // uses.
                vdata.Add(new KoutenVisualData
                {
                    Index = ind,
                    Caption = string.Empty,
                    Coordinate = new DbCoordinateExt(_xyz1.Y, _xyz1.X),
                    Design = KoutenDesign.Circle_Fill_Green,
                    Line = KoutenConnect.Black_Solid,
                    LineIndex = -1       //線は引かない
                });
                ind++;
            }
            else
            {
                //円の交点が存在しない
                Pt1 = null;
            }
            // With Cnt 0 both branches clear their target. With Cnt 1 only Pt2 is cleared, even if
            // a stored P2No was found above.
            if (2 <= tmp.Cnt)
            {
                vdata.Add(new KoutenVisualData
                {
                    Index = ind,
                    Caption = string.Empty,
                    Coordinate = new DbCoordinateExt(_xyz2.Y, _xyz2.X),
                    Design = KoutenDesign.Circle_Fill_Red,
                    Line = KoutenConnect.Black_Solid,
                    LineIndex = -1       //線は引かない
                });
                ind++;
            }
            else
            {
                //円の交点に2点が存在しない
                Pt2 = null;
            }

            // ************** 円１の円周上の点（非表示） ***************
            // 中心から東へ半径だけ離れた点
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = string.Empty,
                Coordinate = new DbCoordinateExt(A.Y + tmpdata.ARadius, A.X),
                Design = KoutenDesign.Invisible,
                Line = KoutenConnect.Black_Solid
            });
            // Example: a centre stored as X=200, Y=100 with ARadius 5 gives a hidden point at view
            // (105, 200). The ellipse centred at (100, 200) reaches it, so its radius is 5.
            ind++;

            // ************** 円１ ***************
            //１つ前の円周上の点までを半径とする円を描く
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = string.Empty,
                Coordinate = new DbCoordinateExt(A.Y, A.X),
                Design = KoutenDesign.Ellipse_Empty_Black,
                Line = KoutenConnect.Black_Solid,
                RadiusIndex = ind - 1
            });
            ind++;

            // ************** 円２の円周上の点（非表示） ***************
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = string.Empty,
                Coordinate = new DbCoordinateExt(B.Y + tmpdata.BRadius, B.X),
                Design = KoutenDesign.Invisible,
                Line = KoutenConnect.Black_Solid
            });
            // Circle 2 follows the same two-step pattern with B and BRadius.
            ind++;

            // ************** 円２ ***************
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = string.Empty,
                Coordinate = new DbCoordinateExt(B.Y, B.X),
                Design = KoutenDesign.Ellipse_Empty_Black,
                Line = KoutenConnect.Black_Solid,
                RadiusIndex = ind - 1     //１つ前の円周上の点までを半径とする
            });
            ind++;

            //最終ビジュアル
            this.VData = vdata;
            #endregion
        }

        //--- 円と線の交点計算
        private void DispEnsen()
        {
            var tmp = _model.Kekka as GeomCalc.KekkaEnsen;
            this.EnCross2Point = (tmp.Cnt == 2);
            //交点座標を取り出す
            this._xyz1 = RoundUtility.CoordinateWithRegCalc(tmp.X1, tmp.Y1);
            this._xyz2 = RoundUtility.CoordinateWithRegCalc(tmp.X2, tmp.Y2);
            P1X = this._xyz1.X.ToString(RoundUtility.GetCoordinateFormat());
            P1Y = this._xyz1.Y.ToString(RoundUtility.GetCoordinateFormat());
            P2X = this._xyz2.X.ToString(RoundUtility.GetCoordinateFormat());
            P2Y = this._xyz2.Y.ToString(RoundUtility.GetCoordinateFormat());

            # region ##円と直線の図示

            // Unlike DispEn2, the circle is drawn first. Its hidden point is entry 0 and its
            // ellipse entry 1 with RadiusIndex 0, and the centre marker, the line ends A and B,
            // and the results follow from index 2.
            int ind = 0;
            List<KoutenVisualData> vdata = new List<KoutenVisualData>();

            //(XaxisPlus=東方向/YaxisPlus=北方向)
            DbKoutenEnsenData tmpdata = _model.TmpData as DbKoutenEnsenData;
            DbCoordinateExt C = new DbCoordinateExt();
            this._model.GetPnt(tmpdata.CNo, ref C);      //円の中心
            DbCoordinateExt A = new DbCoordinateExt();
            this._model.GetPnt(tmpdata.ANo, ref A);      //直線の始点
            DbCoordinateExt B = new DbCoordinateExt();
            this._model.GetPnt(tmpdata.BNo, ref B);      //直線の終点

            // 登録済みの結果点
            DbCoordinateExt p1 = CoordDataModel.GetPoint(tmpdata.P1No);
            if (null != p1)
            {
                Pt1 = p1;
            }
            DbCoordinateExt p2 = CoordDataModel.GetPoint(tmpdata.P2No);
            if (null != p2)
            {
                Pt2 = p2;
            }

            //円周上の点（非表示）
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = string.Empty,
                Coordinate = new DbCoordinateExt(C.Y + tmpdata.CRadius, C.X),
                Design = KoutenDesign.Invisible,
                Line = KoutenConnect.Black_Solid
            });
            ind++;

            //円
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = string.Empty,
                Coordinate = new DbCoordinateExt(C.Y, C.X),
                Design = KoutenDesign.Ellipse_Empty_Black,
                Line = KoutenConnect.Black_Solid,
                RadiusIndex = ind - 1
            });
            ind++;

            // ************** 中心点CをViewに登録する ***************
            // Ｖ座標系はＸ軸は東が＋、Ｙ軸は北が＋ 
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = C.No.ToString(),
                Coordinate = new DbCoordinateExt(C.Y, C.X),
                Design = KoutenDesign.Rectangle_Fill_Blue,
                Line = KoutenConnect.Black_Solid,
                RadiusIndex = -1    //円は描かない
            });
            // The centre is drawn again as a labelled blue square on the ellipse's centre. This
            // entry sets RadiusIndex -1, so it draws no second circle.
            ind++;

            // ************** 直線の始点の座標をViewに登録する ***************
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = A.No.ToString(),
                Coordinate = new DbCoordinateExt(A.Y, A.X),
                Design = KoutenDesign.Rectangle_Fill_Blue,
                Line = KoutenConnect.Black_Solid,
                LineIndex = -1
            });
            ind++;

            // ************** 直線の終点の座標をViewに登録する ***************
            // 前の始点と線で結ぶ
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = B.No.ToString(),
                Coordinate = new DbCoordinateExt(B.Y, B.X),
                Design = KoutenDesign.Rectangle_Fill_Blue,
                Line = KoutenConnect.Black_Solid,
                LineIndex = ind - 1
            });
            // Worked indices with Cnt = 1: C's hidden point 0, ellipse 1, centre 2, A 3, B 4
            // linked to 3, and the first result 5. The second branch then adds nothing and clears
            // Pt2.
            ind++;

            #region ##交点
            //交点は２つ、１つ、なしの３通りが存在する。
            //交点座標１
            if (1 <= tmp.Cnt)
            {
                vdata.Add(new KoutenVisualData
                {
                    Index = ind,
                    Caption = string.Empty,
                    Coordinate = new DbCoordinateExt(_xyz1.Y, _xyz1.X),
                    Design = KoutenDesign.Circle_Fill_Green,
                    Line = KoutenConnect.Black_Solid,
                    LineIndex = -1      //線は引かない
                });
                ind++;
            }
            else
            {
                //円と直線の交点が存在しない
                Pt1 = null;
            }

            //交点座標２
            if (2 <= tmp.Cnt)
            {
                vdata.Add(new KoutenVisualData
                {
                    Index = ind,
                    Caption = string.Empty,
                    Coordinate = new DbCoordinateExt(_xyz2.Y, _xyz2.X),
                    Design = KoutenDesign.Circle_Fill_Red,
                    Line = KoutenConnect.Black_Solid,
                    LineIndex = -1       //線は引かない
                });
                ind++;
            }
            else
            {
                //円と直線の交点に2点が存在しない
                Pt2 = null;
            }
            //最終ビジュアル
            this.VData = vdata;
            #endregion

            #endregion
        }

        //--- 断面座標から等分割計算
        private void DispNbun()
        {
            // Only this kind fills NbunList and _nbun. _xyz1 and _xyz2 stay null from OnShown, so
            // the single-point saves are skipped for it.
            var tmp = _model.Kekka as GeomCalc.KekkaNbun;

            List<string> list = new List<string>();
            // Each division point becomes one display row in the same X/Y format as the other
            // kinds. The row order matches tmp.NBun, which is also the order in which numbers are
            // given out when saving.
            foreach (var nb in tmp.NBun)
            {
                // An empty NBun gives an empty list and later no division save, since
                // OnAcceptAsync needs a Count above zero.
                string dis = "X=" + nb.X.ToString(RoundUtility.GetCoordinateFormat()) + " Y=" + nb.Y.ToString(RoundUtility.GetCoordinateFormat());
                list.Add(dis);
            }

            this.NbunList = list;
            // The raw results are kept for saving. Unlike the single-point kinds, they are not
            // passed through CoordinateWithRegCalc here.
            this._nbun = tmp.NBun;

            #region ##断面座標から等分割計算の図示

            // ind2 and vdata2 follow the same rule as ind and vdata in the other methods: each
            // entry's Index equals its list position.
            int ind2 = 0;
            List<KoutenVisualData> vdata2 = new List<KoutenVisualData>();

            //入力する点(XaxisPlus=東方向/YaxisPlus=北方向)
            DbKoutenNbunData tmpdata2 = _model.TmpData as DbKoutenNbunData;
            DbCoordinateExt A2 = new DbCoordinateExt();
            this._model.GetPnt(tmpdata2.ANo, ref A2);      //始点
            DbCoordinateExt B2 = new DbCoordinateExt();
            this._model.GetPnt(tmpdata2.BNo, ref B2);      //終点

            // 登録済みの分割点の開始点
            DbCoordinateExt s2 = CoordDataModel.GetPoint(tmpdata2.SNo);
            // Only the start point is looked up, so Pt2 stays null for this kind. The start number
            // and name are passed to GetNbunLabel on accept.
            if (null != s2)
            {
                Pt1 = s2;
            }

            // ************** 始点をVDataに登録する ***************
            vdata2.Add(new KoutenVisualData
            {
                Index = ind2,
                Caption = A2.No.ToString(),
                Coordinate = new DbCoordinateExt(A2.Y, A2.X),   //Ｖ座標系は Ｘ＝東＋、Ｙ＝北＋となる。
                Design = KoutenDesign.Rectangle_Fill_Blue,
                Line = KoutenConnect.Black_Solid,
                LineIndex = -1      //線は引かない
            });
            ind2++;

            // ************** 終点をVDataに登録する ***************
            vdata2.Add(new KoutenVisualData
            {
                Index = ind2,
                Caption = B2.No.ToString(),
                Coordinate = new DbCoordinateExt(B2.Y, B2.X),
                Design = KoutenDesign.Rectangle_Fill_Blue,
                Line = KoutenConnect.Black_Solid,
                LineIndex = ind2 - 1
            });
            // Example with three division points: start 0, end 1 linked to 0, then red markers 2,
            // 3 and 4 in NBun order, none linked.
            ind2++;

            // ************** Ｎ分割座標点をViewに登録する ***************
            # region ##Ｎ分割結果図示
            foreach (var nb in tmp.NBun)
            {
                // The markers use the raw NBun values, the same ones kept in _nbun for saving.
                vdata2.Add(new KoutenVisualData
                {
                    Index = ind2,
                    Caption = string.Empty,
                    Coordinate = new DbCoordinateExt(nb.Y, nb.X),
                    Design = KoutenDesign.Circle_Fill_Red,
                    Line = KoutenConnect.Black_Solid,
                    LineIndex = -1       //線は引かない
                });
                ind2++;
            }
            #endregion

            //最終ビジュアル
            this.VData = vdata2;
            #endregion
        }

        //--- 偏角射出(点１）計算
        private void DispSui()
        {
            // The result carries an inserted point IX/IY and a moved point MX/MY, drawn against
            // the input's origin A and end point B.
            var tmp = _model.Kekka as GeomCalc.KekkaSui;

            // Both the inserted and the moved point are always computed and formatted. The Ins and
            // Mov flags below decide which of them the user may save.
            this._xyz1 = RoundUtility.CoordinateWithRegCalc(tmp.IX, tmp.IY);
            this._xyz2 = RoundUtility.CoordinateWithRegCalc(tmp.MX, tmp.MY);
            P1X = this._xyz1.X.ToString(RoundUtility.GetCoordinateFormat());
            P1Y = this._xyz1.Y.ToString(RoundUtility.GetCoordinateFormat());
            P2X = this._xyz2.X.ToString(RoundUtility.GetCoordinateFormat());
            P2Y = this._xyz2.Y.ToString(RoundUtility.GetCoordinateFormat());

            # region ##偏角射出(点１）図示

            int ind = 0;
            List<KoutenVisualData> vdata = new List<KoutenVisualData>();

            //(XaxisPlus=東方向/YaxisPlus=北方向)
            DbKoutenSuiData tmpdata = _model.TmpData as DbKoutenSuiData;
            DbCoordinateExt A = new DbCoordinateExt();
            this._model.GetPnt(tmpdata.ANo, ref A);      //原点
            DbCoordinateExt B = new DbCoordinateExt();
            this._model.GetPnt(tmpdata.BNo, ref B);      //終点

            // 登録済みの結果点
            DbCoordinateExt p1 = CoordDataModel.GetPoint(tmpdata.INo);
            if (null != p1)
            {
                Pt1 = p1;
            }
            // INo and MNo are the stored numbers for the inserted and moved points. They fill Pt1
            // and Pt2, and the Ins or Mov branches below may clear one of them again.
            DbCoordinateExt p2 = CoordDataModel.GetPoint(tmpdata.MNo);
            if (null != p2)
            {
                Pt2 = p2;
            }

            // ************** 原点AをViewに登録する ***************
            // Ｖ座標系はＸ軸は東が＋、Ｙ軸は北が＋ 
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = A.No.ToString(),
                Coordinate = new DbCoordinateExt(A.Y, A.X),
                Design = KoutenDesign.Rectangle_Fill_Blue,
                Line = KoutenConnect.Black_Solid,
                LineIndex = -1      // 線は引かない
            });
            ind++;

            // ************** 終点BをViewに登録する ***************
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = B.No.ToString(),
                Coordinate = new DbCoordinateExt(B.Y, B.X),
                Design = KoutenDesign.Rectangle_Fill_Blue,
                Line = KoutenConnect.Black_Solid,
                LineIndex = ind - 1      //１つ前の点と線で結ぶ
            });
            // Worked cases after A (0) and B (1): with both flags the inserted point is 2 and the
            // moved point 3, linked to 2. With Ins only, the inserted point is 2 and nothing
            // links. With Mov only, an unlabelled copy of A is 2 and the moved point 3 links to
            // it, drawing a line from A. With neither, only A and B are drawn and both targets
            // stay as found.
            ind++;

            //「挿入」「移動」が共にチェックされている
            if (tmp.Ins == true && tmp.Mov == true)
            {
                // ************** 挿入点 ***************
                vdata.Add(new KoutenVisualData
                {
                    Index = ind,
                    Caption = string.Empty,
                    Coordinate = new DbCoordinateExt(_xyz1.Y, _xyz1.X),
                    Design = KoutenDesign.Circle_Fill_Green,
                    Line = KoutenConnect.Black_Solid,
                    LineIndex = -1       //線は引かない
                });
                ind++;

                // ************** 移動点 ***************
                vdata.Add(new KoutenVisualData
                {
                    Index = ind,
                    Caption = string.Empty,
                    Coordinate = new DbCoordinateExt(_xyz2.Y, _xyz2.X),
                    Design = KoutenDesign.Circle_Fill_Red,
                    Line = KoutenConnect.Black_Solid,
                    LineIndex = ind - 1
                });
                ind++;
            }
            //「挿入」のみチェックされている
            else if (tmp.Ins == true)
            {
                vdata.Add(new KoutenVisualData
                {
                    Index = ind,
                    Caption = string.Empty,
                    Coordinate = new DbCoordinateExt(_xyz1.Y, _xyz1.X),
                    Design = KoutenDesign.Circle_Fill_Green,
                    Line = KoutenConnect.Black_Solid,
                    LineIndex = -1       //線は引かない
                });
                ind++;

                // 交点座標２を無効にする
                IsP2Valid = false;
                // Clearing Pt2 also makes OnAcceptAsync skip saving _xyz2 and write 0 and an empty
                // name into MNo and MName.
                Pt2 = null;
            }
            //「移動」のみチェックされている
            else if (tmp.Mov == true)
            {
                // A is repeated without a caption so the moved point's line has an earlier entry
                // to point at.
                vdata.Add(new KoutenVisualData
                {
                    Index = ind,
                    Caption = string.Empty,
                    Coordinate = new DbCoordinateExt(A.Y,A.X),
                    Design = KoutenDesign.Rectangle_Fill_Blue,
                    Line = KoutenConnect.Black_Solid,
                    LineIndex = -1       //線は引かない
                });
                ind++;

                vdata.Add(new KoutenVisualData
                {
                    Index = ind,
                    Caption = string.Empty,
                    Coordinate = new DbCoordinateExt(_xyz2.Y, _xyz2.X),
                    Design = KoutenDesign.Circle_Fill_Red,
                    Line = KoutenConnect.Black_Solid,
                    LineIndex = ind - 1
                });
                ind++;

                // 交点座標１を無効にする
                IsP1Valid =false;
                // A null Pt1 likewise skips saving _xyz1 and resets INo and IName to 0 and empty
                // on accept.
                Pt1 = null;
            }
            // ************** 最終ビジュアル ***************
            this.VData = vdata;
            #endregion
        }

        //--- 回転点：１点計算
        private void DispTen2()
        {
            // This kind has one result point. _xyz2 stays null from OnShown, so Pt2 is never
            // saved.
            var tmp = _model.Kekka as GeomCalc.KekkaTen2;
            //交点座標１をセットする
            this._xyz1 = RoundUtility.CoordinateWithRegCalc(tmp.X, tmp.Y);
            P1X = this._xyz1.X.ToString(RoundUtility.GetCoordinateFormat());
            P1Y = this._xyz1.Y.ToString(RoundUtility.GetCoordinateFormat());

            #region 回転点：１点計算の図示

            int ind = 0;
            List<KoutenVisualData> vdata = new List<KoutenVisualData>();

            //(XaxisPlus=東方向/YaxisPlus=北方向)
            DbKoutenTen2Data tmpdata = _model.TmpData as DbKoutenTen2Data;
            DbCoordinateExt A = new DbCoordinateExt();
            this._model.GetPnt(tmpdata.ANo, ref A);      //原点
            DbCoordinateExt B = new DbCoordinateExt();
            this._model.GetPnt(tmpdata.BNo, ref B);      //終点

            // 登録済みの結果点
            DbCoordinateExt p1 = CoordDataModel.GetPoint(tmpdata.PNo);
            if (null != p1)
            {
                Pt1 = p1;
            }

            //原点⇒終点⇒Ｐのポイントを登録

            // ************** 原点AをViewに登録する ***************
            // Ｖ座標系はＸ軸は東が＋、Ｙ軸は北が＋ 
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = A.No.ToString(),
                Coordinate = new DbCoordinateExt(A.Y, A.X),
                Design = KoutenDesign.Rectangle_Fill_Blue,
                Line = KoutenConnect.Black_Solid,
                LineIndex = -1      // 線は引かない
            });
            ind++;

            // ************** 終点BをViewに登録する ***************
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = B.No.ToString(),
                Coordinate = new DbCoordinateExt(B.Y, B.X),
                Design = KoutenDesign.Rectangle_Fill_Blue,
                Line = KoutenConnect.Black_Solid,
                LineIndex = ind - 1      //１つ前の点と線で結ぶ
            });
            ind++;

            // ************** Ｐ座標をセットする（原点Aと赤点線で結ぶ） ***************
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = string.Empty,
                Coordinate = new DbCoordinateExt(_xyz1.Y, _xyz1.X),
                Design = KoutenDesign.Circle_Fill_Red,
                Line = KoutenConnect.Red_Dot,
                LineIndex = ind - 2
            });
            // The result is added twice at the same position so it can link to two earlier points,
            // each by ind - 2. Entry 2 links to index 0 (A) and entry 3 to index 1 (B), giving red
            // dotted lines from A and from B to the result.
            ind++;

            // ************** Ｐ座標をセットする（終点Bと赤点線で結ぶ） ***************
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = string.Empty,
                Coordinate = new DbCoordinateExt(_xyz1.Y, _xyz1.X),
                Design = KoutenDesign.Circle_Fill_Red,
                Line = KoutenConnect.Red_Dot,
                LineIndex = ind - 2
            });
            ind++;

            //最終ビジュアル
            this.VData = vdata;
            #endregion
        }

        //--- 回転点：２点計算
        private void DispTen4()
        {
            // As in DispTen2, only _xyz1 is set. The figure shows A–B and C–D as joined pairs,
            // their moved copies when the result flags say so, and the result point unlinked.
            var tmp = _model.Kekka as GeomCalc.KekkaTen4;
            //交点座標１をセットする
            this._xyz1 = RoundUtility.CoordinateWithRegCalc(tmp.X, tmp.Y);
            P1X = this._xyz1.X.ToString(RoundUtility.GetCoordinateFormat());
            P1Y = this._xyz1.Y.ToString(RoundUtility.GetCoordinateFormat());

            #region ##回転点：２点計算の図示

            int ind = 0;
            List<KoutenVisualData> vdata = new List<KoutenVisualData>();

            //(XaxisPlus=東方向/YaxisPlus=北方向)
            DbKoutenTen4Data tmpdata = _model.TmpData as DbKoutenTen4Data;
            DbCoordinateExt A = new DbCoordinateExt();
            this._model.GetPnt(tmpdata.ANo, ref A);      //原点
            DbCoordinateExt B = new DbCoordinateExt();
            this._model.GetPnt(tmpdata.BNo, ref B);      //終点
            DbCoordinateExt C = new DbCoordinateExt();
            this._model.GetPnt(tmpdata.CNo, ref C);      //第３の点
            DbCoordinateExt D = new DbCoordinateExt();
            this._model.GetPnt(tmpdata.DNo, ref D);      //第４の点

            // 登録済みの結果点
            DbCoordinateExt p1 = CoordDataModel.GetPoint(tmpdata.PNo);
            if (null != p1)
            {
                Pt1 = p1;
            }

            // ************** 原点AをViewに登録する ***************
            // Ｖ座標系はＸ軸は東が＋、Ｙ軸は北が＋ 
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = A.No.ToString(),
                Coordinate = new DbCoordinateExt(A.Y, A.X),
                Design = KoutenDesign.Rectangle_Fill_Blue,
                Line = KoutenConnect.Black_Solid,
                LineIndex = -1      // 線は引かない
            });
            ind++;

            // ************** 終点BをViewに登録する ***************
            //１つ前の点と線で結ぶ
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = B.No.ToString(),
                Coordinate = new DbCoordinateExt(B.Y, B.X),
                Design = KoutenDesign.Rectangle_Fill_Blue,
                Line = KoutenConnect.Black_Solid,
                LineIndex = ind - 1
            });
            ind++;

            //A,Bが移動された場合は移動後の点を赤点線で結ぶ
            if (true == tmp.ABMoved)
            {
                // Moved copies take their coordinates from the result's MoveA and MoveB values,
                // again Y first, and are captioned with the original number plus a prime mark.
                vdata.Add(new KoutenVisualData
                {
                    Index = ind,
                    Caption = A.No.ToString() + "'",
                    Coordinate = new DbCoordinateExt(tmp.MoveAY, tmp.MoveAX),
                    Design = KoutenDesign.Rectangle_Fill_Blue,
                    Line = KoutenConnect.Red_Dot,
                    LineIndex = -1
                });
                ind++;

                vdata.Add(new KoutenVisualData
                {
                    Index = ind,
                    Caption = B.No.ToString() + "'",
                    Coordinate = new DbCoordinateExt(tmp.MoveBY, tmp.MoveBX),
                    Design = KoutenDesign.Rectangle_Fill_Blue,
                    Line = KoutenConnect.Red_Dot,
                    LineIndex = ind - 1
                });
                // Worked indices with both pairs moved: A 0, B 1 linked to 0, A' 2, B' 3 linked to
                // 2, C 4, D 5 linked to 4, C' 6, D' 7 linked to 6, result 8. With neither moved, C
                // is 2, D is 3 linked to 2, and the result is 4; ind - 1 keeps each link right
                // either way.
                ind++;
            }

            // ************** 第３の点CをViewに登録する ***************
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = C.No.ToString(),
                Coordinate = new DbCoordinateExt(C.Y, C.X),
                Design = KoutenDesign.Rectangle_Fill_Blue,
                Line = KoutenConnect.Black_Solid,
                LineIndex = -1
            });
            ind++;

            // ************** 第４の点DをViewに登録する ***************
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = D.No.ToString(),
                Coordinate = new DbCoordinateExt(D.Y, D.X),
                Design = KoutenDesign.Rectangle_Fill_Blue,
                LineIndex = ind - 1  //１つ前の点と線で結ぶ
            });
            ind++;

            //C,Dが移動された場合は移動後の点を赤点線で結ぶ
            if (true == tmp.CDMoved)
            {
                vdata.Add(new KoutenVisualData
                {
                    Index = ind,
                    Caption = C.No.ToString() + "'",
                    Coordinate = new DbCoordinateExt(tmp.MoveCY, tmp.MoveCX),
                    Design = KoutenDesign.Rectangle_Fill_Blue,
                    Line = KoutenConnect.Red_Dot,
                    LineIndex = -1
                });
                ind++;

                vdata.Add(new KoutenVisualData
                {
                    Index = ind,
                    Caption = D.No.ToString() + "'",
                    Coordinate = new DbCoordinateExt(tmp.MoveDY, tmp.MoveDX),
                    Design = KoutenDesign.Rectangle_Fill_Blue,
                    Line = KoutenConnect.Red_Dot,
                    LineIndex = ind - 1
                });
                ind++;
            }

            //交点座標をセットする
            vdata.Add(new KoutenVisualData
            {
                Index = ind,
                Caption = string.Empty,
                Coordinate = new DbCoordinateExt(_xyz1.Y, _xyz1.X),
                Design = KoutenDesign.Circle_Fill_Red,
                Line = KoutenConnect.Black_Solid,
                LineIndex = -1  //線は引かない
            });
            ind++;

            //最終ビジュアル
            this.VData = vdata;
            #endregion
        }
        #endregion

        #region ## 操作ボタン ##
        /// <summary>
        /// 画面の結果座標を登録する
        /// </summary>
        /// <returns>成功すれば true を返す。</returns>
        public override async Task<bool> OnAcceptAsync()
        {
            // ポイント登録
            if (null != Pt1 && null != _xyz1)
            {
                // PutPnt writes the rounded coordinates under the chosen number and name. A false
                // result stops here, so the later saves, the input update, the popup result and
                // _doRefresh are all skipped, and the next Shown leaves the popup as it is.
                var ret = await _model.PutPnt(Pt1.No, Pt1.Name, _xyz1.X, _xyz1.Y);
                if (!ret) return false;
            }

            // _xyz2 is null for Nbun, Ten2 and Ten4, so this save runs only for En2, Ensen and
            // Sui.
            if (null != Pt2 && null != _xyz2)
            {
                var ret = await _model.PutPnt(Pt2.No, Pt2.Name, _xyz2.X, _xyz2.Y);
                if (!ret) return false;
            }

            // Division results are saved from Pt1's number and name as the start, giving one
            // number and name per point from GetNbunLabel. A failed save returns false here.
            if (null != _nbun && 0 < _nbun.Count)
            {
                // Without Pt1 there is no starting number, and the division points are not saved
                // at all.
                if (null != Pt1)
                {
                    int pno = Pt1.No;
                    string pname = Pt1.Name;

                    //分割点のＮＯ，名前作成
                    List<int> pnos;
                    List<string> names;
                    // Example: Pt1.No 101 with three division points passes 101, Pt1.Name and 3.
                    // The two lists it returns go with _nbun to one PutPnt call.
                    KoutenModel.GetNbunLabel(pno, pname, _nbun.Count, out pnos, out names);

                    //分割されたポイントを登録
                    var ret = await _model.PutPnt(pnos, names, _nbun);
                    if (!ret) return false;
                }
            }

            // タイル＆Popupウィンドウ保存用の構造体を更新する
            switch (CurrentKoutenType)
            {
                case KoutenType.En2:
                    // DispEn2 looks up the numbers stored here to preselect Pt1 and Pt2 the next
                    // time. A null target is stored as number 0 with an empty name.
                    var en2 = _model.TmpData as DbKoutenEn2Data;
                    if (null != en2)
                    {
                        if (null != Pt1)
                        {
                            en2.P1No = Pt1.No;
                            en2.P1Name = Pt1.Name;
                        }
                        else
                        {
                            en2.P1No = 0;
                            en2.P1Name = string.Empty;
                        }

                        if (null != Pt2)
                        {
                            en2.P2No = Pt2.No;
                            en2.P2Name = Pt2.Name;
                        }
                        else
                        {
                            en2.P2No = 0;
                            en2.P2Name = string.Empty;
                        }

                        // The same object, changed in place, is assigned back to TmpData.
                        _model.TmpData = en2;
                    }
                    break;
                case KoutenType.Ensen:
                    var ensen = _model.TmpData as DbKoutenEnsenData;
                    if (null != ensen)
                    {
                        if (null != Pt1)
                        {
                            ensen.P1No = Pt1.No;
                            ensen.P1Name = Pt1.Name;
                        }
                        else
                        {
                            ensen.P1No = 0;
                            ensen.P1Name = string.Empty;
                        }

                        if (null != Pt2)
                        {
                            ensen.P2No = Pt2.No;
                            ensen.P2Name = Pt2.Name;
                        }
                        else
                        {
                            ensen.P2No = 0;
                            ensen.P2Name = string.Empty;
                        }

                        _model.TmpData = ensen;
                    }
                    break;
                case KoutenType.Nbun:
                    var nbun = _model.TmpData as DbKoutenNbunData;
                    if (null != nbun)
                    {
                        // Unlike En2 and Ensen, a null Pt1 here leaves SNo and SName unchanged
                        // instead of resetting them.
                        if (null != Pt1)
                        {
                            nbun.SNo = Pt1.No;
                            nbun.SName = Pt1.Name;
                        }

                        _model.TmpData = nbun;
                    }
                    break;
                case KoutenType.Sui:
                    var sui = _model.TmpData as DbKoutenSuiData;
                    if (null != sui)
                    {
                        // INo and MNo pair with Pt1 and Pt2 as in DispSui, so a target cleared by
                        // the Ins or Mov check is stored as 0.
                        if (null != Pt1)
                        {
                            sui.INo = Pt1.No;
                            sui.IName = Pt1.Name;
                        }
                        else
                        {
                            sui.INo = 0;
                            sui.IName = string.Empty;
                        }

                        if (null != Pt2)
                        {
                            sui.MNo = Pt2.No;
                            sui.MName = Pt2.Name;
                        }
                        else
                        {
                            sui.MNo = 0;
                            sui.MName = string.Empty;
                        }

                        _model.TmpData = sui;
                    }
                    break;
                case KoutenType.Ten2:
                    var ten2 = _model.TmpData as DbKoutenTen2Data;
                    if (null != ten2)
                    {
                        // Ten2 and Ten4 change the input object in place without assigning it back
                        // to TmpData, and a null Pt1 leaves PNo and PName unchanged.
                        if (null != Pt1)
                        {
                            ten2.PNo = Pt1.No;
                            ten2.PName = Pt1.Name;
                        }
                    }
                    break;
                case KoutenType.Ten4:
                    var ten4 = _model.TmpData as DbKoutenTen4Data;
                    if (null != ten4)
                    {
                        if (null != Pt1)
                        {
                            ten4.PNo = Pt1.No;
                            ten4.PName = Pt1.Name;
                        }
                    }
                    break;
            }

            // The result and the refresh flag are set only after every save above has succeeded.
            // The next Shown then redraws from new model data.
            BaseViewModel.Popup.SetPopupResult(true);

            _doRefresh = true;

            return base.OnAccept();
        }

        /// <summary>
        /// 画面の結果座標を登録しないで閉じるイベント
        /// </summary>
        /// <returns>成功すれば true を返す。</returns>
        public override bool OnClose()
        {
            // Closing without saving still sets the refresh flag, so any edits to Pt1 or Pt2 are
            // thrown away on the next Shown.
            BaseViewModel.Popup.SetPopupResult(false);
            _doRefresh = true;
            // Nothing in the model is changed here. _xyz1, _xyz2 and _nbun keep their values until
            // the next Shown clears them.
            return base.OnClose();
        }
        #endregion
    }
}
