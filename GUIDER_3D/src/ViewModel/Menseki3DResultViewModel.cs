/*
 * Shows the result of the 3D area program: when shown, it totals the stored area of every triangle
 * held by the shared D3MenModel, shows the registered count and the rounded total, and hands the
 * map a drawing list. The static GetMensekiVisualData and Draw3DMenseki turn triangles into an
 * ordered list of MensekiVisualData entries. Each entry can point back to an earlier entry by its
 * index, and that link is how a line between two vertices is expressed. Both methods are public
 * and static and take an optional highlighted triangle and point filter, which OnShown leaves
 * null.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Controls;

using Melvovex.Windows.Controls;

using Res = ProjectSally.Properties.Resources;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// ３Ｄ面積・体積・結果
    /// </summary>
    public class Menseki3DResultViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// Singleton shared with every other caller of D3MenModel.Instance(), so the triangles read
        /// here are the ones stored there.
        /// </summary>
        private D3MenModel _model = D3MenModel.Instance();

        /// <summary>
        /// 合計面積
        /// </summary>
        private string _totalArea;
        /// <summary>
        /// Total area as already rounded, formatted text for binding.
        /// </summary>
        public string TotalArea
        {
            get { return _totalArea; }
            set { Set(ref _totalArea, value); }
        }

        private MensekiMapParam _mapParam;
        /// <summary>
        /// Drawing request for the map; each instance built in this file sets DoReset to true, and
        /// assigning through Set raises change notification.
        /// </summary>
        public MensekiMapParam MapParam
        {
            get => _mapParam;
            set { Set(ref _mapParam, value); }
        }
 
        public Menseki3DResultViewModel() : base(ProgramType.Menseki3D)
        {
        }

        public override void OnShown()
        {
            // The raw Menseki values are summed first and only the total is rounded, so 1.24 +
            // 1.24 gives 2.48 before rounding rather than a sum of two rounded values.
            int cnt = _model.GetD3Cnt();
            double totalArea = 0;

            for (int i = 0; i < cnt; i++)
            {
                DbD3menData men3Data = _model.GetD3(i);
                totalArea += men3Data.Menseki;
            }

            // The {0, 3} format right-aligns the count in three characters, so 7 becomes "  7".
            string status = Res.RegistCount + " : " + string.Format("{0, 3}", cnt);

            SubTitle = status;
            UpdateSubtitle();

            // 面積を四捨五入します。
            totalArea = GeomCalc.RoundArea(totalArea);

            TotalArea = totalArea.ToString(GeomCalc.RoundAreaFormat());

            SetButtonText(0, Res.End);
            SetButtonText(4, Res.Prev);
            SetButtonText(5, Res.RepeatInput);

            // Passing null for both the selection and the filter draws every triangle in black
            // with no highlight.
            this.MapParam = new MensekiMapParam
            {
                VisualData = GetMensekiVisualData(this._model.GetD3List(), null,null),
                DoReset = true
            };
        }

        /// <summary>
        /// Builds the list in three stages that share one running index idx: optional standalone
        /// markers for the filtered points, then every triangle in black, then the selected
        /// triangle in blue. Index values run 0, 1, 2 in the order entries are added, and LineIndex
        /// refers to those values.
        /// </summary>
        public static List<MensekiVisualData> GetMensekiVisualData(List<DbD3menData> men3DataList, DbD3menData men3DataSelected,List<int> drawablePoints)
        {
            List<MensekiVisualData> visualData = new List<MensekiVisualData>();
            int idx = 0;
            // With a filter, each listed point that resolves to a coordinate gets one marker with
            // LineIndex -1, so no line leads to it; points whose lookup returns null are skipped
            // without using up an index.
            if (drawablePoints != null)
            {
                foreach (int p in drawablePoints)
                {
                    DbCoordinateExt coord = CoordDataModel.GetPoint(p);
                    if (coord != null)
                    {
                        visualData.Add(new MensekiVisualData {Index = idx, PNo = coord.No, Caption = coord.No.ToString(), Coordinate = new DbCoordinateExt(coord.Y, coord.X), Design = MensekiDesign.Circle_Empty_Black, Line = MensekiConnect.Black_Solid, LineIndex = -1 });
                        idx++;
                    }
                }
            }
            // A vertex whose lookup returns null is left out by CanDrawPoint rather than failing
            // here.
            for (int i = 0; i < men3DataList.Count; i++)
            {
                // 座標を取る: 
                DbCoordinateExt aPt = CoordDataModel.GetPoint(men3DataList[i].ANo);
                DbCoordinateExt bPt = CoordDataModel.GetPoint(men3DataList[i].BNo);
                DbCoordinateExt cPt = CoordDataModel.GetPoint(men3DataList[i].CNo);

                idx = Draw3DMenseki(visualData,drawablePoints, aPt, bPt, cPt, idx, MensekiDesign.Circle_Empty_Black, MensekiConnect.Black_Solid);
            }

            // The selected triangle is added after all the others, so its blue entries come last
            // in the list.
            if (men3DataSelected != null)
            {
                // 座標を取る: 
                DbCoordinateExt aPt = CoordDataModel.GetPoint(men3DataSelected.ANo);
                DbCoordinateExt bPt = CoordDataModel.GetPoint(men3DataSelected.BNo);
                DbCoordinateExt cPt = CoordDataModel.GetPoint(men3DataSelected.CNo);

                idx = Draw3DMenseki(visualData,drawablePoints, aPt, bPt, cPt, idx, MensekiDesign.Circle_Empty_Blue, MensekiConnect.Blue_Solid);
            }

            return visualData;
        }

        /// <summary>
        /// Appends up to four entries, A, B, C and A again, and returns the next free index. Each
        /// entry's LineIndex is the index of the entry added just before it, or -1 when that vertex
        /// was skipped. Example with idx 5 and all vertices drawable: A=5(-1), B=6(5), C=7(6),
        /// A=8(7), returns 9. If B is filtered out: A=5(-1), C=6(-1), A=7(6), returns 8, so only
        /// the C–A side is drawn.
        /// </summary>
        public static int Draw3DMenseki(List<MensekiVisualData> vd, List<int> drawablePoints, DbCoordinateExt apt, DbCoordinateExt bpt, DbCoordinateExt cpt, int idx, MensekiDesign design = MensekiDesign.Circle_Empty_Black, MensekiConnect connect = MensekiConnect.Black_Solid)
        {
            int stIdx = -1;

            stIdx = -1;
            if (CanDrawPoint(apt, drawablePoints))
            {
                vd.Add(new MensekiVisualData
                {
                    Index = idx,
                    PNo = apt.No,
                    Caption = apt.No.ToString(),
                    Coordinate = new DbCoordinateExt(apt.Y, apt.X),
                    Design = design,
                    Line = connect,
                    LineIndex = stIdx
                });
                stIdx = idx;
                idx++;
            }
            else
            {
                // Resetting to -1 breaks the chain so the next vertex does not link across the
                // skipped one.
                stIdx = -1;
            }

            if (CanDrawPoint(bpt, drawablePoints))
            {
                vd.Add(new MensekiVisualData
                {
                    Index = idx,
                    PNo = bpt.No,
                    Caption = bpt.No.ToString(),
                    Coordinate = new DbCoordinateExt(bpt.Y, bpt.X),
                    Design = design,
                    Line = connect,
                    LineIndex = stIdx  //線を引くのは、ＡとＢ間で。
                });
                stIdx = idx;
                idx++;
            }
            else
            {
                stIdx = -1;
            }

            if (CanDrawPoint(cpt, drawablePoints))
            {
                vd.Add(new MensekiVisualData
                {
                    Index = idx,
                    PNo = cpt.No,
                    Caption = cpt.No.ToString(),
                    Coordinate = new DbCoordinateExt(cpt.Y, cpt.X),
                    Design = design,
                    Line = connect,
                    LineIndex = stIdx //線を引くのは、BとC間で。
                });
                stIdx = idx;
                idx++;
            }
            else
            {
                stIdx = -1;
            }

            // The closing repeat of A has an empty caption so its number is not labelled twice.
            if (CanDrawPoint(apt, drawablePoints))
            {
                vd.Add(new MensekiVisualData
                {
                    Index = idx,
                    PNo = apt.No,
                    Caption = string.Empty,
                    Coordinate = new DbCoordinateExt(apt.Y, apt.X),
                    Design = design,
                    Line = connect,
                    LineIndex = stIdx //線を引くのは、CとAで。
                });
                stIdx = idx;
                idx++;
            }
            else
            {
                stIdx = -1;
            }


            return idx;
        }

        /// <summary>
        /// True only for a non-null coordinate whose point number passes the filter; a null filter
        /// admits every point.
        /// </summary>
        private static bool CanDrawPoint(DbCoordinateExt coord, List<int> drawablePoints)
        {
            if (coord != null)
            {
                if (drawablePoints == null || drawablePoints.Contains(coord.No))
                {
                    return true;
                }
            }
            return false;
        }

        public override void OnButton0()     // 終了（野帳へ戻る）
        {
            Program.End();
        }

        public override async void OnButton4()     // 戻る
        {
            // Jumps straight back to the 3D area input screen.
            await DirectJump(typeof(Menseki3DInpViewModel));
        }

        /// <summary>
        /// やり直し(Ctrl+r)
        /// </summary>
        public override void OnButton5()
        {
            // Ends the current program before starting a fresh Menseki3D run with a null start
            // argument.
            Program.End();
            Program.Start(ProgramType.Menseki3D,null);
        }
    }
}
