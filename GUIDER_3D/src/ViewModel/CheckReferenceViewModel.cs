/*
 * Drives a check-calculation screen where the user picks two or three stored coordinate points and
 * sees directions, distances, heights, slopes, an angle or a perpendicular result in a grid. A
 * combo box built in the constructor is bound to SelectedIndex. That setter chooses the check
 * type, clears all three points and recalculates. Each point setter refreshes its status text
 * through OnGuide and calls OnComp, which rebuilds CheckData from the model's CompZahyou,
 * CompNaikaku and CompSuiten results. OnShown restores the type and the continuous flag from the
 * RegCheck container, OnEnd writes them back, and F6 saves the points and clears the ones the next
 * check replaces.
 */
using System.Collections.Generic;
using ProjectSally.DatabaseExtensions;
using Melvovex.Calc;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Tab;
using Melvovex.Database;
using Brimeto.Ssi.Core;
using ProjectSally.View;
using Melvovex.Data;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 点検計算の画面モデル
    /// </summary>
    public class CheckReferenceViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// 画面ロジック
        /// </summary>
        private ProjectSally.Model.CheckCalcModel _model = CheckCalcModel.Instance();

        /// <summary>
        /// 2点指定、3点指定、垂線の長さ指定
        /// </summary>
        private CheckType _currentCheckType;
        /// <summary>
        /// Only selects which branch OnComp and OnButton5 take; setting it alone neither clears
        /// points nor recalculates, which is what the SelectedIndex setter adds.
        /// </summary>
        public CheckType CurrentCheckType
        {
            get
            {
                return this._currentCheckType;
            }
            set
            {
                this.Set(ref this._currentCheckType, value);
            }
        }

        /// <summary>
        /// 計算結果
        /// </summary>
        private List<CheckCalcGridRow> _checkData;
        /// <summary>
        /// Null whenever a required point is missing or invalid, because OnComp clears it before
        /// checking; otherwise it holds the rows built by the latest OnComp.
        /// </summary>
        public List<CheckCalcGridRow> CheckData
        {
            get
            {
                return this._checkData;
            }
            set
            {
                this.Set(ref this._checkData, value);
            }
        }

        /// <summary>
        /// コンボボックスで選択されている要素の取得・設定を行う。
        /// </summary>
        private int _selectedIndex;
        public int SelectedIndex
        {
            get
            {
                return this._selectedIndex;
            }
            set
            {
                this.Set(ref this._selectedIndex, value);
                // Indexes 0, 1 and 2 follow the combo item order Coord2Point, Coord3Point,
                // PerpendicularLength; any other value, such as -1 when nothing is selected,
                // leaves the current type unchanged.
                if (this.SelectedIndex == 0)
                {
                    this.CurrentCheckType = CheckType.Zahyo2;
                }
                else if (this.SelectedIndex == 1)
                {
                    this.CurrentCheckType = CheckType.Zahyo3;
                }
                else if (this.SelectedIndex == 2)
                {
                    this.CurrentCheckType = CheckType.Suiten;
                }
                // Pushed to the shared model so OnEnd saves the type chosen here.
                this._model.CurrentCheckType = this.CurrentCheckType;

                // Switching type discards all points. Each assignment already runs OnGuide and
                // OnComp through the point setter, so with all three null, CheckData ends up null.
                this.APoint = null;
                this.BPoint = null;
                this.CPoint = null;

                this.AGuide = OnGuide(this.APoint);
                this.BGuide = OnGuide(this.BPoint);
                this.CGuide = OnGuide(this.CPoint);

				OnComp();
			}
        }

        /// <summary>
        /// A点、B点、C点の入力状態
        /// </summary>
        private string _aGuide;
        public string AGuide
        {
            get
            {
                return this._aGuide;
            }
            set
            {
                this.Set(ref this._aGuide, value);
            }
        }
        private string _bGuide;
        public string BGuide
        {
            get
            {
                return this._bGuide;
            }
            set
            {
                this.Set(ref this._bGuide, value);
            }
        }
        private string _cGuide;
        public string CGuide
        {
            get
            {
                return this._cGuide;
            }
            set
            {
                this.Set(ref this._cGuide, value);
            }
        }
        /// <summary>
        /// Currently selected coordinates. A and B are used by every check type; C only by Zahyo3
        /// and Suiten.
        /// </summary>
        private DbCoordinateExt _aPoint;
        private DbCoordinateExt _bPoint;
        private DbCoordinateExt _cPoint;
        

        /// <summary>
        /// Each point setter stores the value, refreshes the matching guide text and recalculates,
        /// so assigning a single point immediately updates the grid.
        /// </summary>
        public DbCoordinateExt APoint
        {
            get { return this._aPoint; }
            set
            {
                this.Set(ref this._aPoint, value);
                this.AGuide = OnGuide(this._aPoint);
				OnComp();

            }
        }
        public DbCoordinateExt BPoint
        {
            get { return this._bPoint; }
            set
            {
                this.Set(ref this._bPoint, value);
                this.BGuide = OnGuide(this._bPoint);
				OnComp();

            }
        }
        public DbCoordinateExt CPoint
        {
            get { return this._cPoint; }
            set
            {
                this.Set(ref this._cPoint, value);
                this.CGuide = OnGuide(this._cPoint);
				OnComp();

            }
        }

        /// <summary>
        /// Continuous mode for two-point checks: when true, OnButton5 moves B into A so the next
        /// check starts from the last end point. It is restored and saved through RegCheck.
        /// </summary>
        private bool _isRenzoku;
        public bool IsRenzoku
        {
            get
            {
                return this._isRenzoku;
            }
            set
            {
                this.Set(ref this._isRenzoku, value);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CheckReferenceViewModel():base(ProgramType.CheckCalc)
        {
            // The type selector is built in code and handed to the base class as SubContent. Its
            // SelectedIndex is bound to this view model, and because Selector.SelectedIndex binds
            // two-way by default, picking an item runs the SelectedIndex setter.
            var combo = new System.Windows.Controls.ComboBox();
            {
                // Looks up the application's implicit ComboBox style by its type key; the as cast
                // leaves Style null if no such resource exists.
                combo.Style = System.Windows.Application.Current.Resources[typeof(System.Windows.Controls.ComboBox)] as System.Windows.Style;
                combo.Margin = new System.Windows.Thickness(1, 0, 1, 0);

                // The item order must stay aligned with the index-to-type mapping in the
                // SelectedIndex setter.
                combo.ItemsSource = new List<string>() { Resources.Coord2Point, Resources.Coord3Point, Resources.PerpendicularLength};
                var binding = new System.Windows.Data.Binding("SelectedIndex") { Source = this };
                combo.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedIndexProperty, binding);

            }
            this.SubContent = combo;
        }
        /// <summary>
        /// 表示時の処理
        /// </summary>
        public override void OnShown()
        {
            // Restores the last type from the RegCheck container. SelectedIndex is set from the
            // enum's numeric value, so the type round-trips only while Zahyo2, Zahyo3 and Suiten
            // have the values 0, 1 and 2 that the setter maps back. Setting SelectedIndex also
            // clears the points and recalculates.
            var reg = ProjectManager.GetContainer<RegCheck>();
            this._model.CurrentCheckType = (CheckType)reg.CheckType;
            this.CurrentCheckType = this._model.CurrentCheckType;
            this.SelectedIndex = (int)CurrentCheckType;
            this.IsRenzoku = reg.Renzoku;

            // Button 0 ends the program through OnButton0; button 5 runs OnButton5.
            this.SetButtonText(0, Resources.End);
            this.SetButtonText(5, Resources.Next);
        }
        /// <summary>
        /// 画面終了時処理
        /// </summary>
        public override void OnEnd()
        {
            // Clearing the points through their setters also resets the guides and recalculates
            // before CheckData is cleared and the settings are saved.
            this.APoint = null;
            this.BPoint = null;
            this.CPoint = null;
            this.CheckData = null;

            var reg = ProjectManager.GetContainer<RegCheck>();
            // The type is read from the model, which the SelectedIndex setter keeps in step with
            // CurrentCheckType.
            reg.CheckType = (int)this._model.CurrentCheckType;
            reg.Renzoku = this.IsRenzoku;
            ProjectManager.SetContainer(reg, false);
        }

        /// <summary>
        /// F1(終了)ボタン押下時のコマンドの実体
        /// </summary>
        public override void OnButton0()
        {
            BaseViewModel.Program.End();
        }

        /// <summary>
        /// F6 実行ボタン押下時のコマンドの実体
        /// </summary>
        public override void OnButton5()
        {
            // Stores the current points first, because the steps below may replace or clear them.
            Database.InsertOrUpdate(this.APoint);
            Database.InsertOrUpdate(this.BPoint);
            Database.InsertOrUpdate(this.CPoint);

            switch (this.CurrentCheckType)
            {
                case CheckType.Zahyo2:
                    // Acts only when the check was complete. In continuous mode B becomes the new
                    // A: after checking P1 to P2, the next check starts at P2 and waits for a new
                    // B.
                    if (this.APoint != null && this.BPoint != null)
                    {
                        if (this.IsRenzoku)
                        {
                            this.APoint = this.BPoint;
                            this.AGuide = OnGuide(this.APoint);
                        }
                        this.BPoint = null;
                        this.BGuide = OnGuide(this.BPoint);
                    }
                    break;
                case CheckType.Zahyo3:
                    // Three-point checks keep A and B and clear only C, so the next C is checked
                    // against the same pair.
                    if (this.APoint != null && this.BPoint != null && this.CPoint != null)
                    {
                        this.CPoint = null;
                        this.CGuide = OnGuide(this.CPoint);
                    }
                    break;
                case CheckType.Suiten:
                    // Perpendicular checks likewise keep A and B as the base line and clear only
                    // C.
                    if (this.APoint != null && this.BPoint != null && this.CPoint != null)
                    {
                        this.CPoint = null;
                        this.CGuide = OnGuide(this.CPoint);
                    }
                    break;
            }
            
            // Recalculates with the reduced point set; since a point was just cleared, CheckData
            // ends up null until the user supplies that point again.
            this.OnComp();
        }

        /// <summary>
        /// 計算を実行するメソッド
        /// </summary>
        private void OnComp()
        {
            // Clearing CheckData first means every early return below leaves the grid empty
            // instead of showing an earlier result.
            this.CheckData = null;
            var checkData = new List<CheckCalcGridRow>();
            switch (this.CurrentCheckType)
            {
                case CheckType.Zahyo2:
                    // Both points must exist and be valid; IsValid3D is checked separately below
                    // to decide whether the height rows get values.
                    if (this.APoint == null) return;
                    if (this.BPoint == null) return;
                    if (this.APoint.IsValid == false) return;
                    if (this.BPoint.IsValid == false) return;

                    double dx, dl, dh, ds;
                    // dir is passed by ref and starts at 0 for the single A-to-B call.
                    double dir = 0;

                    //座標計算
                    this._model.CompZahyou(this.APoint.No, this.BPoint.No, out dx, out dl, out dh, out ds, ref dir);
                    string str = RoundUtility.AngleDMSString(dir);
                    checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeDirection, Resources.AtoB), Result = str });
                    str = RoundUtility.DistanceString(dx);
                    checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeHorizontalDistance, Resources.AtoB), Result = str });
                    str = RoundUtility.DistanceString(dl);
                    checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeSlopeDistance, Resources.AtoB), Result = str });

                    // Height and slope need both ends to carry a height. Otherwise the same two
                    // rows are added with "---", so a pair always yields five rows.
                    if (this.APoint.IsValid3D && this.BPoint.IsValid3D)
                    {
                        str = RoundUtility.DistanceString(dh);
                        checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeRelativeHeight, Resources.AtoB), Result = str });
                        // The slope is rounded to two digits with the distance rounding rule, then
                        // printed with exactly two decimals by F2; for example, a rounded value of
                        // 1.5 shows as "1.50".
                        str = RoundUtility.Numeric(ds, Digit.Two, RoundUtility.DistanceRounding).ToString("F2");
                        checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeSlope, Resources.AtoB), Result = str });
                    }
                    else
                    {
                        str = "---";
                        checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeRelativeHeight, Resources.AtoB), Result = str });
                        str = "---";
                        checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeSlope, Resources.AtoB), Result = str });

                    }
                    this.CheckData = checkData;
                    break;
                case CheckType.Zahyo3:
                    // dir is reset to 0 before the A-to-B call; the later B-to-C and angle calls
                    // receive dir as the previous call left it.
                    dir = 0;
                    if (this.APoint == null) return;
                    if (this.BPoint == null) return;
                    if (this.CPoint == null) return;
                    if (this.APoint.IsValid == false) return;
                    if (this.BPoint.IsValid == false) return;
                    if (this.CPoint.IsValid == false) return;

                    //座標計算
                    this._model.CompZahyou(this.APoint.No, this.BPoint.No, out dx, out dl, out dh, out ds, ref dir);
                    str = RoundUtility.AngleDMSString(dir);
                    checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeDirection, Resources.AtoB), Result = str });
                    str = RoundUtility.DistanceString(dx);
                    checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeHorizontalDistance, Resources.AtoB), Result = str });
                    str = RoundUtility.DistanceString(dl);
                    checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeSlopeDistance, Resources.AtoB), Result = str });

                    if (this.APoint.IsValid3D && this.BPoint.IsValid3D)
                    {
                        str = RoundUtility.DistanceString(dh);
                        checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeRelativeHeight, Resources.AtoB), Result = str });
                        str = RoundUtility.Numeric(ds, Digit.Two, RoundUtility.DistanceRounding).ToString("F2");
                        checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeSlope, Resources.AtoB), Result = str });
                    }
                    else
                    {
                        str = "---";
                        checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeRelativeHeight, Resources.AtoB), Result = str });
                        str = "---";
                        checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeSlope, Resources.AtoB), Result = str });

                    }
                    //座標計算
                    this._model.CompZahyou(this.BPoint.No, this.CPoint.No, out dx, out dl, out dh, out ds, ref dir);
                    str = RoundUtility.AngleDMSString(dir);
                    checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeDirection, Resources.BtoC), Result = str });
                    str = RoundUtility.DistanceString(dx);
                    checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeHorizontalDistance, Resources.BtoC), Result = str });
                    str = RoundUtility.DistanceString(dl);
                    checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeSlopeDistance, Resources.BtoC), Result = str });
                    // The B-to-C height rows depend only on B and C having heights, independently
                    // of the A-to-B rows above.
                    if (this.BPoint.IsValid3D && this.CPoint.IsValid3D)
                    {
                        str = RoundUtility.DistanceString(dh);
                        checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeRelativeHeight, Resources.BtoC), Result = str });
                        str = RoundUtility.Numeric(ds, Digit.Two, RoundUtility.DistanceRounding).ToString("F2");
                        checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeSlope, Resources.BtoC), Result = str });
                    }
                    else
                    {
                        str = "---";
                        checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeRelativeHeight, Resources.BtoC), Result = str });
                        str = "---";
                        checkData.Add(new CheckCalcGridRow() { Item = string.Format(Resources.RangeSlope, Resources.BtoC), Result = str });

                    }
                    // The angle row from CompNaikaku over A, B and C ends the list, giving eleven
                    // rows: five for A to B, five for B to C, and this one.
                    this._model.CompNaikaku(this.APoint.No, this.BPoint.No, this.CPoint.No, ref dir);
                    str = RoundUtility.AngleDMSString(dir);
                    checkData.Add(new CheckCalcGridRow() { Item = Resources.AngleABC, Result = str });
                    this.CheckData = checkData;
                    break;
                case CheckType.Suiten:
                    if (this.APoint == null) return;
                    if (this.BPoint == null) return;
                    if (this.CPoint == null) return;
                    if (this.APoint.IsValid == false) return;
                    if (this.BPoint.IsValid == false) return;
                    if (this.CPoint.IsValid == false) return;
                    double kyori, kouji;
                    // CompSuiten signals success with 0. For any other code no rows are added, and
                    // CheckData becomes an empty list rather than null.
                    if (this._model.CompSuiten(this.APoint.No, this.BPoint.No, this.CPoint.No, out kyori, out kouji) == 0)
                    {

                        str = RoundUtility.DistanceString(kyori);
                        checkData.Add(new CheckCalcGridRow() { Item = Resources.IntersectionDistance, Result = str });

                        str = RoundUtility.DistanceString(kouji);
                        checkData.Add(new CheckCalcGridRow() { Item = Resources.BaselineWidening, Result = str });
                    }
                    this.CheckData = checkData;
                    break;

                default:
                    break;

            }



        }

        /// <summary>
        /// ガイドの文字列作成
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private string OnGuide(DbCoordinateExt point)
        {
            // Maps a point to a status index: 0 for no point, 1 for a point that is not valid, 2
            // for valid without height, 3 for valid with height. For example, a valid point whose
            // IsValid3D is false returns column[2].
            string[] column = new string[] { "", "無", "2D", "3D" };
            int kind = 0;
            if (point != null)
            {
                kind = 1;
                if (point.IsValid)
                {
                    kind = 2;
                    if (point.IsValid3D)
                    {
                        kind = 3;
                    }
                }
            }
            return column[kind];
        }
    }
}
