/*
 * Input screen for triangle areas given by three side lengths, with the area computed by
 * GeomCalc.MensekiHeron. A cursor _idx walks the rows held by the shared HeronMenModel: values
 * below GetTriCnt() edit a stored row, and a value equal to the count means a new entry. Each side
 * setter recalculates the area, the running sum and a preview triangle. Next saves through
 * PutData, which creates the part on the first save and writes a changed part name, and then
 * advances. _total caches the sum of stored areas and is rebuilt by CalcTotal after anything that
 * changes the stored rows.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Melvovex;
using Melvovex.Windows.Controls;

using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Controls;
using ProjectSally.Algorithm;

using Res = ProjectSally.Properties.Resources;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 三辺測量面積・入力
    /// </summary>
    public class MensekiHeronInpViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// Singleton shared with every other caller of HeronMenModel.Instance().
        /// </summary>
        private HeronMenModel _model = HeronMenModel.Instance();
        private int _partId;
        /// <summary>
        /// Part name as last opened or written; PutData compares PartName with it so the name is
        /// only written when it has changed.
        /// </summary>
        private string _partNameSaved;
        private string _partName;
        private int _no;
        private double _henA;
        private double _henB;
        private double _henC;
        private string _area;
        private string _sumArea;
        private bool _prevBtnEnable;
        private bool _nextBtnEnable;

        /// <summary>
        /// Row cursor: 0 to GetTriCnt()-1 edits a stored row, and GetTriCnt() means a new row.
        /// </summary>
        private int _idx = 0;
        /// <summary>
        /// Sum of the stored Menseki values of all rows.
        /// </summary>
        private double _total = 0;

        private MensekiMapParam _mapParam;
        public MensekiMapParam MapParam
        {
            get => _mapParam;
            set { Set(ref _mapParam, value); }
        }

        public SyncCommand PrevBtnCommand { get; }

        public SyncCommand NextBtnCommand { get; }

        public string PartName
        {
            get { return _partName; }
            set { Set(ref _partName, value); }
        }

        public int No
        {
            get { return _no; }
            set { Set(ref _no, value); }
        }

        /// <summary>
        /// Each side setter runs CalcData at once, so assigning the three sides in turn
        /// recalculates three times with partly updated sides.
        /// </summary>
        public double HenA
        {
            get { return _henA; }
            set { Set(ref _henA, value); CalcData(); }
        }
        public double HenB
        {
            get { return _henB; }
            set { Set(ref _henB, value); CalcData(); }
        }
        public double HenC
        {
            get { return _henC; }
            set { Set(ref _henC, value); CalcData(); }
        }

        public string Area
        {
            get { return _area; }
            set { Set(ref _area, value); }
        }

        public string SumArea
        {
            get { return _sumArea; }
            set { Set(ref _sumArea, value); }
        }

        public bool PrevBtnEnable
        {
            get { return _prevBtnEnable; }
            set { Set(ref _prevBtnEnable, value); }
        }

        public bool NextBtnEnable
        {
            get { return _nextBtnEnable; }
            set { Set(ref _nextBtnEnable, value); }
        }

        public MensekiHeronInpViewModel() : base(ProgramType.MensekiHeron)
        {
            this.PrevBtnCommand = new SyncCommand(OnPrev);
            this.NextBtnCommand = new SyncCommand(OnNext);
        }

        public override void OnShown()
        {
            // 0 when no part is selected; PutData treats any id not above 0 as a signal to create
            // a part first.
            _partId = GetPart()?.Id ?? 0;

            _model.OpenData(_partId);
            _partNameSaved = _model.PartName;

            InitData();

            SetButtonText(0, Res.End);
            SetButtonText(4, Res.List);
            SetButtonText(5, Res.RepeatInput);
        }

        private void InitData()
        {
           
            _idx = 0;
            PartName = _model.PartName;
            ClearKakuzu();   // クリアイベントで計画線が消えるがしかたない。
            CalcTotal();
            SetData();
        }

        private void CalcTotal()
        {
            _total = 0;
            int cnt = _model.GetTriCnt();
            for (int i = 0; i < cnt; i++)
            {
                DbHeronMenData hr = _model.GetHeron(i);
                _total += hr.Menseki;
            }
        }

        /// <summary>
        /// Only when all three sides are numbers are Area and the preview updated; otherwise both
        /// keep their previous content and men stays 0 for the sum.
        /// </summary>
        private void CalcData()
        {
            double men = 0;
            double rnd = 0;
            double sumMen;

            if (!double.IsNaN(HenA) && !double.IsNaN(HenB) && !double.IsNaN(HenC))
            {
                men = GeomCalc.MensekiHeron(HenA, HenB, HenC);
                // A NaN result counts as zero area.
                if (double.IsNaN(men))
                {
                    men = 0;
                }

                rnd = GeomCalc.RoundArea(men);
                Area = rnd.ToString(GeomCalc.RoundAreaFormat());

                GeomCalc.KekkaEn2 xy;

                // When KoutenEn2 reports success, its first point (X1, Y1) supplies the third
                // vertex; when it fails, Area is still updated but the map keeps its last picture.
                if (GeomCalc.KoutenEn2(0, HenA, HenB, 0, 0, HenC, out xy))
                {
                    int idx = 0;
                    // Four entries, each linked to the one before, run from the origin to the
                    // computed vertex, to the point built from HenA and 0, and back to the origin,
                    // which closes the triangle.
                    List<MensekiVisualData> visualData = new List<MensekiVisualData>();
                    // A-B間の線
                    visualData.Add(new MensekiVisualData { Index = idx, Caption = string.Empty, Coordinate = new DbCoordinateExt(0, 0), Design = MensekiDesign.Empty, Line = MensekiConnect.Blue_Solid, LineIndex = -1 });
                    idx++;

                    visualData.Add(new MensekiVisualData { Index = idx, Caption = string.Empty, Coordinate = new DbCoordinateExt(xy.Y1, xy.X1), Design = MensekiDesign.Empty, Line = MensekiConnect.Blue_Solid, LineIndex = idx - 1 });
                    idx++;

                    visualData.Add(new MensekiVisualData { Index = idx, Caption = string.Empty, Coordinate = new DbCoordinateExt(HenA, 0), Design = MensekiDesign.Empty, Line = MensekiConnect.Blue_Solid, LineIndex = idx - 1 });
                    idx++;

                    visualData.Add(new MensekiVisualData { Index = idx, Caption = string.Empty, Coordinate = new DbCoordinateExt(0, 0), Design = MensekiDesign.Empty, Line = MensekiConnect.Blue_Solid, LineIndex = idx - 1 });

                    MapParam = new MensekiMapParam
                    {
                        VisualData = visualData,
                        DoReset = true
                    };
                }
            }

            // Shows the total as if the current input replaced the stored row: with stored areas
            // 10 and 20 (total 30), _idx 1 and a computed 25, the sum is 30 + 25 - 20 = 35. For a
            // new entry nothing is subtracted.
            sumMen = _total + men;
            if (_idx < _model.GetTriCnt())
            {
                DbHeronMenData datTemp = _model.GetHeron(_idx);
                sumMen -= datTemp.Menseki;
            }

            SumArea = sumMen.ToString(GeomCalc.RoundAreaFormat());
        }

        private void SetData()
        {
            if (_idx < _model.GetTriCnt())
            {
                DbHeronMenData dat = _model.GetHeron(_idx);

                HenA = dat.HenA;
                HenB = dat.HenB;
                HenC = dat.HenC;
            }
            else
            {
                // NaN marks an empty side; both CalcData and PutData test for it.
                HenA = double.NaN;
                HenB = double.NaN;
                HenC = double.NaN;
            }

            // Area is cleared after the setters because CalcData leaves it untouched when a side
            // is NaN, so a new entry would otherwise still show the previous row's area. The final
            // CalcData then runs once with all three sides in place.
            Area = string.Empty;   // 更新クリアを最後に

            CalcData();            // 更新クリアを最後に

            NextBtnEnable = (true);
            PrevBtnEnable = (_idx > 0);

            // 新規入力の時は表示しない
            if(_idx < _model.GetTriCnt())
            {
                SetButtonText(2, Res.Delete);
            }
            else
            {
                SetButtonText(2, string.Empty);
            }

            No = _idx + 1;
            // With 2 stored rows and _idx 2, No is 3 and the subtitle reads "[  3/  2]", marking a
            // new entry.
            SubTitle = "[" + string.Format("{0, 3}", No) + "/" + string.Format("{0, 3}", _model.GetTriCnt()) + "]";
            UpdateSubtitle();
        }

        public override void OnButton0()     // 終了
        {
            Program.End();
        }

        public override async void OnButton2()     // 削除
        {
            // Deleting only applies to stored rows; on a new entry the button has no text and
            // nothing happens.
            if (_idx < _model.GetTriCnt())
            {
                bool ret = await App.Confirm(Res.Delete, Res.AlertDeleteSelectionData);
                if (ret)
                {
                    _model.DelHeron(_idx);

                    // After the delete, the map is cleared and _total is rebuilt before SetData
                    // reloads whatever row now sits at _idx.
                    ClearKakuzu();
                    CalcTotal();
                    SetData();
                }
            }
        }

        public override async void OnButton4()     // 一覧
        {
            // When the popup returns true, the cursor is taken from the model's SearchIndex;
            // _total is not rebuilt because no stored row changed.
            bool ret = await Popup.ShowAsync<bool>(PopupType.MensekiHeronList);
            if (ret)
            {
                _idx = _model.SearchIndex;

                ClearKakuzu();
                SetData();
            }
        }
        /// <summary>
        /// やり直し(Ctrl+r)
        /// </summary>
        public override void OnButton5()     // やり直し
        {
            // With stored rows the whole program restarts; with none, only the unsaved input
            // exists, so the three sides are just emptied.
            if (_model.GetTriCnt() > 0)
            {
                Program.End();
                Program.Start(ProgramType.MensekiHeron, null);
            }
            else
            {
                HenA = double.NaN;
                HenB = double.NaN;
                HenC = double.NaN;
            }
        }

        #region 処理

        /// <summary>
        /// Checks the sides in the order A, B, C and reports only the first empty one. The stored
        /// area is the rounded value, and only a result above zero is saved; any other result shows
        /// the area error and returns false.
        /// </summary>
        private async Task<bool> PutData()
        {
            // 入力チェック
            if (double.IsNaN(HenA))
            {
                await App.Error(Res.InputError, string.Format(Res.AlertInformInput, Res.SideLengthA));
                return false;
            }

            if (double.IsNaN(HenB))
            {
                await App.Error(Res.InputError, string.Format(Res.AlertInformInput, Res.SideLengthB));
                return false;
            }

            if (double.IsNaN(HenC))
            {
                await App.Error(Res.InputError, string.Format(Res.AlertInformInput, Res.SideLengthC));
                return false;
            }

            DbHeronMenData row = new DbHeronMenData();

            row.HenA = HenA;
            row.HenB = HenB;
            row.HenC = HenC;

            double men = GeomCalc.MensekiHeron(HenA, HenB, HenC);
            row.Menseki = GeomCalc.RoundArea(men);

            if (row.Menseki > 0)
            {
                // The part is created and the model is reopened on it before PutHeron writes the
                // row.
                if (!(_partId > 0))
                {
                    // 図形を新規作成します。
                    _partId = NewPart(ProgramType.MensekiHeron);
                    _model.OpenData( _partId);
                    _partNameSaved = _model.PartName;
                }

                if (_partNameSaved != PartName)
                {
                    // 図形名称を更新します。
                    _model.PartName = PartName;
                    UpdatePartName(GetPart(), PartName);
                    _partNameSaved = PartName;
                }

                // Returns PutHeron's own success flag; OnNext only moves on when it is true.
                return _model.PutHeron(_idx, row);
            }

            await App.Error(Res.AreaError, Res.AlertErrorCalculateBoundary);
            return false;
        }

        #endregion

        #region Event Control

        private void OnPrev()
        {
            // Moving back does not save the current input; only Next calls PutData.
            if (_idx > 0)
            {
                _idx--;
                SetData();
            }
        }

        private async void OnNext()
        {
            bool ret = await PutData();
            if (ret)
            {
                ClearKakuzu();
                CalcTotal();

                // Advances unless the next index would reach HeronMenModel.DAT_MAX. At the last
                // allowed index it reloads the same row and warns that the limit has been reached.
                if ((_idx + 1) < HeronMenModel.DAT_MAX)
                {
                    _idx++;
                    SetData();
                }
                else
                {
                    SetData();
                    await App.Warning(Res.Confirm, Res.AlertRegistMaxPointCount);
                }
            }
        }

        #endregion

        #region その他

        /// <summary>
        /// 画面の確定の図形をクリアする
        /// </summary>
        private void ClearKakuzu()
        {
            // A fresh empty list with DoReset true clears the map. It runs before reloading, after
            // a delete and after a save, so no old preview stays on screen.
            MapParam = new MensekiMapParam
            {
                VisualData = new List<MensekiVisualData>(),
                DoReset=true
            };
        }
        #endregion
    }
}
