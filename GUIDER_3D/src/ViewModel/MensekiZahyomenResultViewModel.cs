/*
 * Shows the result of the area calculation for the boundary points entered on
 * MensekiZahyomenInpViewModel. When shown, it reads the ordered points from ZahyoMenModel, passes
 * their coordinates to GeomCalc.MensekiZahyoList, and rounds and formats the doubled area and the
 * area for display. It also builds the map data for the closed outline with GetMensekiVisualData,
 * a static method the input screen calls as well, together with a list of extra points. Its
 * buttons end the program, return to the input screen, or restart the same program.
 */
using Melvovex.Calc;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Windows;

namespace ProjectSally.ViewModel
{
    public class MensekiZahyomenResultViewModel : BaseProgramViewModel
    {
        private ZahyoMenModel _model = ZahyoMenModel.Instance();

        // 倍面積
        public string BaiArea
        {
            get => _baiArea;
            set
            {
                Set(ref _baiArea, value);
            }
        }
        string _baiArea;

        // 面積
        public string Area
        {
            get => _area;
            set
            {
                Set(ref _area, value);
            }
        }
        string _area;

        /// <summary>
        /// マップパラメータ
        /// </summary>
        public MensekiMapParam MapParam
        {
            get => _mapParam;
            set => Set(ref _mapParam, value);
        }
        private MensekiMapParam _mapParam;


        public MensekiZahyomenResultViewModel()
            : base(ProgramType.MensekiZahyo)
        {
        }

        /// <summary>
        /// 面積計算
        ///     戻り値は計算結果ステータス
        /// </summary>
        /// <param name="baiArea">倍面積</param>
        /// <param name="area">面積(㎡)</param>
        /// <returns>計算結果ステータス</returns>
        private int Calc_Menseki(out double baiArea, out double area)
        {
            var xyList = new List<Xyz>();
            var pNoList = new List<int>();
            int cnt = _model.GetZnoCnt();
            for (int i = 0; i < cnt; i++)
            {
                if (_model.GetZno(i, out var no))
                {
                    // Positions whose point is not found are skipped, so the calculation and the
                    // outline use only the points that resolve, in list order.
                    DbCoordinateExt pnt = _model.GetPnt(no);
                    if (pnt != null)
                    {
                        xyList.Add(new Melvovex.Calc.Xyz(pnt.X, pnt.Y, pnt.Z));
                        pNoList.Add(pnt.No);
                    }
                }
            }

            // The raw values are rounded later in OnShown, not here.
            GeomCalc.MensekiZahyoList(xyList, out baiArea, out area);

            // Passing null for the drawable list means every boundary point is drawn.
            MapParam = new MensekiMapParam()
            {
                VisualData = GetMensekiVisualData(pNoList, null),
                DoReset = true
            };
            // The status is always 0, so OnShown always fills in the results.
            return 0;
        }

        /// <summary>
        /// 面積図の表示データを作成
        /// </summary>
        /// <param name="pNoList">境界点の点番リスト</param>
        /// <param name="drawablePoints">表示可能な点番リスト(nullの場合は全て表示)</param>
        /// <returns>表示データ</returns>
        public static List<MensekiVisualData> GetMensekiVisualData(List<int> pNoList, List<int> drawablePoints)
        {
            var visualList = new List<MensekiVisualData>();
            int index = 0;

            // 表示対象の座標
            if (drawablePoints != null)
            {
                // The extra points come first, as unconnected markers with LineIndex -1. Their
                // Index values start at 0, and the boundary entries continue the same numbering.
                foreach (var pNo in drawablePoints)
                {
                    DbCoordinateExt pnt = CoordDataModel.GetPoint(pNo);
                    if (pnt != null)
                    {
                        MensekiVisualData data = new MensekiVisualData();
                        data.PNo = pnt.No;
                        data.Index = index;
                        data.Caption = pnt.No.ToString();
                        // Y is passed as the first constructor argument and X as the second.
                        data.Coordinate = new DbCoordinateExt(pnt.Y, pnt.X);
                        data.Design = MensekiDesign.Circle_Empty_Black;
                        data.Line = MensekiConnect.Black_Solid;
                        data.LineIndex = -1;
                        visualList.Add(data);
                        index++;
                    }
                }
            }

            // 境界点
            if (pNoList.Count > 1)
            {
                // With fewer than two boundary points nothing is drawn for the outline. Each drawn
                // boundary point links to the previously drawn one through LineIndex, which holds
                // that entry's Index.
                DbCoordinateExt first = CoordDataModel.GetPoint(pNoList[0]);
                int lineIndex = -1;
                if (CanDrawPoint(first, drawablePoints))
                {
                    visualList.Add(new MensekiVisualData()
                    {
                        Index = index,
                        PNo = first.No,
                        Caption = first.No.ToString(),
                        Coordinate = new DbCoordinateExt(first.Y, first.X),
                        Design = MensekiDesign.Circle_Empty_Black,
                        LineIndex = -1
                    });
                    lineIndex = index++;
                }
                else
                {
                    lineIndex = -1;
                }

                // For points 5, 7 and 9 with no filter, the entries get Index 0 to 2 with
                // LineIndex -1, 0 and 1. The closing entry follows with Index 3 and LineIndex 2.
                for (int i = 1; i < pNoList.Count; i++)
                {
                    DbCoordinateExt pnt = CoordDataModel.GetPoint(pNoList[i]);
                    if (CanDrawPoint(pnt, drawablePoints))
                    {
                        visualList.Add(new MensekiVisualData()
                        {
                            Index = index,
                            PNo = pnt.No,
                            Caption = pnt.No.ToString(),
                            Coordinate = new DbCoordinateExt(pnt.Y, pnt.X),
                            Design = MensekiDesign.Circle_Empty_Black,
                            LineIndex = lineIndex
                        });
                        lineIndex = index++;
                    }
                    else
                    {
                        // A point that cannot be drawn breaks the chain. If 7 is skipped in the
                        // example, 9 gets LineIndex -1, and the closing entry (Index 2) links back
                        // to 9 (Index 1).
                        lineIndex = -1;
                    }
                }

                // 始点に戻って閉じる
                if (CanDrawPoint(first, drawablePoints))
                {
                    // The closing entry repeats the first point without a caption, so only the
                    // line back to the start is added and the label is not shown twice.
                    visualList.Add(new MensekiVisualData()
                    {
                        Index = index,
                        PNo = first.No,
                        Caption = string.Empty,
                        Coordinate = new DbCoordinateExt(first.Y, first.X),
                        Design = MensekiDesign.Circle_Empty_Black,
                        LineIndex = lineIndex
                    });
                }
            }
            return visualList;
        }

        /// <summary>
        /// 表示可能な座標か判定
        /// </summary>
        private static bool CanDrawPoint(DbCoordinateExt coord, List<int> drawablePoints)
        {
            // A missing coordinate is never drawn, and a null list lets every found point through.
            if (coord != null)
            {
                if (drawablePoints == null || drawablePoints.Contains(coord.No))
                {
                    return true;
                }
            }
            return false;
        }

        public override void OnShown()
        {
            //ボタン表示設定
            SetButtonText(0, Properties.Resources.End);
            SetButtonText(4, Properties.Resources.Prev);
            SetButtonText(5, Properties.Resources.RepeatInput);

            // The doubled area and the area are each rounded with their own GeomCalc rule before
            // formatting.
            int stat = Calc_Menseki(out var baiArea, out var area);
            if (stat == 0)
            {
                baiArea = GeomCalc.RoundDoubleArea(baiArea);
                area = GeomCalc.RoundArea(area);
                // The format string comes from the parameterless GeomCalc.RoundDoubleArea()
                // overload.
                BaiArea = baiArea.ToString(GeomCalc.RoundDoubleArea());
                Area = area.ToString(GeomCalc.RoundAreaFormat());
            }
        }

        #region ボタンクリック処理

        /// <summary>
        /// 終了ボタン
        /// </summary>
        public override void OnButton0()
        {
            // 終了
            BaseViewModel.Program.End();
        }

        /// <summary>
        /// 戻るボタン
        /// </summary>
        public override async void OnButton4()
        {
            // 座標入力画面に戻る
            await DirectJump(typeof(MensekiZahyomenInpViewModel));
        }

        /// <summary>
        /// 再入力ボタン
        /// </summary>
        public override void OnButton5()
        {
            // The program is ended and started again as the same type with a null argument, which
            // begins a new input run.
            BaseViewModel.Program.End();
            BaseViewModel.Program.Start(ProgramType.MensekiZahyo, null);
        }

        #endregion ボタンクリック処理
    }
}
