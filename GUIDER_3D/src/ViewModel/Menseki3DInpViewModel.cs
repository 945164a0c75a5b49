/*
 * Input screen for three-point area records held by the D3MenModel singleton. _idx selects one
 * record, and any _idx not below the record count stands for a blank new entry. Setting APt, BPt
 * or CPt recalculates Area, and PutData validates the three points, creates or renames the part
 * when needed, and stores the record. Records are filled in two ways: the Next command saves at
 * _idx and advances, while map clicks pick A, B and C in turn into _aptKakuzu, _bptKakuzu and
 * _cptKakuzu and then save through OnNext(false). Map drawing stays off until the draw-setting
 * popup succeeds, and after that it shows only the point numbers gathered in _drawablePoints.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melvovex.Database;
using ProjectSally.Commands;
using ProjectSally.Common;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using ProjectSally.Controls;

namespace ProjectSally.ViewModel
{
    public class Menseki3DInpViewModel : BaseProgramViewModel
    {
        private D3MenModel _model = D3MenModel.Instance();
        /// <summary>
        /// A value of 0 means no part exists yet, and PutData creates one on the first successful
        /// save.
        /// </summary>
        private int _partId = 0;
        /// <summary>
        /// Holds the part name as last stored; PutData compares it with PartName to decide whether
        /// a rename is needed.
        /// </summary>
        private string _partNameSaved;

        public SyncCommand PrevDataCommand { get; }
        public SyncCommand NextDataCommand { get; }

        private string _partName;
        public string PartName
        {
            get { return _partName; }
            set
            {
                Set(ref _partName, value);
            }
        }

        private int _currentTabIndex;
        public int CurrentTabIndex
        {
            get { return _currentTabIndex; }
            set
            {
                Set(ref _currentTabIndex, value);
                // Keeps the function-key labels in step with the tab on every change.
                SetupFnc();
            }
        }

        private int _no;
        public int No
        {
            get { return _no; }
            set { Set(ref _no, value); }
        }
        /// <summary>
        /// Index of the record being edited in the model's list. A value not below GetD3Cnt() means
        /// a new, blank record.
        /// </summary>
        int _idx = 0;

        /// <summary>
        /// These hold points picked on the map, filled in order A, B, C by OnMapPointClicked and
        /// cleared by SetData or by a failed save.
        /// </summary>
        private DbCoordinateExt _aptKakuzu = null;
        private DbCoordinateExt _apt;
        private DbCoordinateExt _bptKakuzu = null;
        private DbCoordinateExt _bpt;
        private DbCoordinateExt _cptKakuzu = null;
        private DbCoordinateExt _cpt;
        public DbCoordinateExt APt
        {
            get
            {
                return _apt;
            }
            set
            {
                Set(ref _apt, value);
                // Area only changes once all three points are set; see CalcData.
                CalcData();
            }
        }
        public DbCoordinateExt BPt
        {
            get
            {
                return _bpt;
            }
            set
            {
                Set(ref _bpt, value);
                CalcData();
            }
        }
        public DbCoordinateExt CPt
        {
            get
            {
                return _cpt;
            }
            set
            {
                Set(ref _cpt, value);
                CalcData();
            }
        }
        private string _area;
        public string Area
        {
            get
            {
                return _area;
            }
            set
            {
                Set(ref _area, value);
            }
        }
        private bool _prevBtnEnable;
        public bool PrevBtnEnable
        {
            get { return _prevBtnEnable; }
            set { Set(ref _prevBtnEnable, value); }
        }
        private bool _nextBtnEnable;
        public bool NextBtnEnable
        {
            get { return _nextBtnEnable; }
            set { Set(ref _nextBtnEnable, value); }
        }

        private MensekiMapParam _mapParam;
        public MensekiMapParam MapParam
        {
            get { return _mapParam; }
            set { Set(ref _mapParam, value); }
        }
        /// <summary>
        /// Gates map drawing: while this is false, KakuzuDraw sends an empty, reset map.
        /// </summary>
        bool _doKakuzuDraw = false;
        public SyncCommand<int> OnMapPointClickedCommand { get; }

        /// <summary>
        /// Holds the point numbers the map may draw. It is a HashSet, so repeated filter runs
        /// without Refresh add no duplicates.
        /// </summary>
        private HashSet<int> _drawablePoints = new HashSet<int>();

        public Menseki3DInpViewModel() : base(ProgramType.Menseki3D)
        {
            PrevDataCommand = new SyncCommand(OnPrev);
            // Wrapped in a lambda so OnNext runs with isPreviewNext true, which is the
            // save-and-advance path.
            NextDataCommand = new SyncCommand(() => OnNext());
            OnMapPointClickedCommand = new SyncCommand<int>(OnMapPointClicked);
        }

        public override void OnEnd()
        {
            // Going back to tab 0 also resets the key labels through SetupFnc. The draw filter
            // container is then replaced with a fresh RegMensekiKakuzu.
            CurrentTabIndex = 0;
            ProjectManager.SetContainer(new RegMensekiKakuzu(), false);
            base.OnEnd();
        }

        public override void OnShown()
        {
            _partId = GetPart()?.Id ?? 0;
            _model.OpenData(_partId);

            _partNameSaved = _model.PartName;
            PartName = _model.PartName;

            _doKakuzuDraw = false; //Window初回表示時には区画検索を設定しない
            _drawablePoints.Clear();
            SetButtonText(Button.F1, Resources.End);
            SetButtonText(Button.F2, Resources.CoordInput);
            SetButtonText(Button.F3, Resources.DrawSetting);
            SetButtonText(Button.F5, Resources.List);
            SetButtonText(Button.F6, Resources.Calculate);

            InitData();
        }

        public override void OnButton0()
        {
            BaseViewModel.Program.End();
        }

        public override async void OnButton1()
        {
            await Popup.ShowAsync<bool>(PopupType.InputCoord);
            KakuzuDraw(true); //座標登録ポップアップでの編集後は、Doresetを極力指定する
        }

        public override async void OnButton2()
        {
            if (CurrentTabIndex == 0)
            {
                // Deleting is offered only when _idx points at a stored record, not at the blank
                // new slot. SetData then reloads whatever now sits at _idx.
                if (_idx < _model.GetD3Cnt())
                {
                    var ret = await App.Confirm(Resources.Delete, Resources.AlertDeleteSelectionData, IconType.Confirm);
                    if (ret)
                    {
                        _model.DelD3(_idx);
                        SetData();
                        KakuzuDraw(true);
                    }
                }
            }
            else
            {
                var ret = await Popup.ShowAsync<bool>(PopupType.MensekiKakuset);
                if (ret)
                {
                    // A successful draw-setting popup turns drawing on and rebuilds the drawable
                    // point set before redrawing with a reset.
                    _doKakuzuDraw = true;
                    UpdateDrawablePoints();
                    KakuzuDraw(true);
                }
            }
        }

        public override async void OnButton4()
        {
            if (CurrentTabIndex == 0)
            {
                var ret = await Popup.ShowAsync<bool>(PopupType.Menseki3DList);
                if (ret)
                {
                    // Moves to the record picked in the list popup.
                    _idx = _model.SearchIndex;
                    SetData();
                }
            }
        }

        public override void OnButton5()
        {
                OnCal();
        }

        void InitData()
        {
            _idx = 0;
            SetData();
            KakuzuDraw(true);
        }
        void UpdateDrawablePoints()
        {
            var kakuzu = ProjectManager.GetContainer<RegMensekiKakuzu>();

            DbCoordinateExt cPt = null;

            // The radius centre is the point whose number is CNo, looked up once before the loop.
            if (kakuzu.Mode == 2)
            {
                cPt = _model.GetPnt((int)kakuzu.CNo);
            }

            //画面更新前に取得した表示中の座標情報はクリアする
            if (kakuzu.Refresh)
            {
                _drawablePoints.Clear();
            }

            var allPnt = Melvovex.Database.Database.Select<DbCoordinateExt>();

            // The bounds are put in ascending order, so SNo 20 with ENo 10 keeps points 10 through
            // 20, both ends included.
            double sNo = kakuzu.SNo;
            double eNo = kakuzu.ENo;
            if (kakuzu.ENo < kakuzu.SNo)
            {
                sNo = kakuzu.ENo;
                eNo = kakuzu.SNo;
            }

            foreach (var pnt in allPnt)
            {
                // Any mode other than 1 or 2 falls through and adds every point, as mode 0 does.
                switch (kakuzu.Mode)
                {
                    case 0:    //全データ表示
                        break;
                    case 1:    //区間表示
                        if (pnt.No < sNo || pnt.No > eNo)
                            continue;
                        break;
                    case 2:    //半径表示
                        // Without a valid centre point the radius test is skipped and every point
                        // is kept.
                        if (cPt != null && cPt.IsValid)
                        {
                            // This is a plain X-Y distance that ignores height. A point at (3, 4)
                            // with the centre at (0, 0) is 5 away and is kept when Radius is 5,
                            // since only a larger distance is excluded.
                            var lengthToCenter = System.Math.Sqrt(System.Math.Pow(pnt.X - cPt.X, 2) + System.Math.Pow(pnt.Y - cPt.Y, 2));
                            if (lengthToCenter > kakuzu.Radius)
                                continue;
                        }
                        break;
                }

                _drawablePoints.Add(pnt.No);
            }
        }
        void KakuzuDraw(bool DoReset = false)
        {
            if (_doKakuzuDraw)
            {
                // Highlights the picks made so far, and an unpicked point goes in as number 0.
                var testMenseki = new DbD3menData()
                {
                    ANo = _aptKakuzu?.No ?? 0,
                    BNo = _bptKakuzu?.No ?? 0,
                    CNo = _cptKakuzu?.No ?? 0
                };
                this.MapParam = new MensekiMapParam()
                {
                    VisualData = Menseki3DResultViewModel.GetMensekiVisualData(_model.GetD3List(), testMenseki, _drawablePoints.ToList()),
                    DoReset = DoReset
                };
            }
            else
            {
                // With drawing off, the map gets no data and is always reset.
                this.MapParam = new MensekiMapParam()
                {
                    VisualData = null,
                    DoReset = true
                };
            }
        }

        void SetData()
        {
            // Each setter below runs CalcData, so Area is computed as soon as all three points are
            // set.
            if (_idx < _model.GetD3Cnt())
            {
                DbD3menData dat = _model.GetD3(_idx);
                this.APt = _model.GetPnt(dat.ANo);
                this.BPt = _model.GetPnt(dat.BNo);
                this.CPt = _model.GetPnt(dat.CNo);
            }
            else
            {
                this.APt = null;
                this.BPt = null;
                this.CPt = null;
            }
            _aptKakuzu = null;
            _bptKakuzu = null;
            _cptKakuzu = null;
            // Cleared before the final CalcData so that a blank record, for which CalcData writes
            // nothing, shows no stale area.
            Area = string.Empty;

            CalcData();
            // Next stays enabled even on the blank slot, where it saves the new record. Previous
            // is enabled only when a record exists before this one.
            this.NextBtnEnable = true;
            this.PrevBtnEnable = _idx > 0;
            this.No = _idx + 1;

            // The counter is right-aligned to three places, so _idx 4 of 12 records gives "[  5/
            // 12]".
            string strIndex = "[" + string.Format("{0, 3}", (_idx + 1)) + "/" + string.Format("{0, 3}", _model.GetD3Cnt()) + "]";
            SubTitle = strIndex;
            UpdateSubtitle();
            SetupFnc();
            // Redraws without a reset, keeping the current map view.
            KakuzuDraw();
        }

        public async Task<bool> PutData()
        {
            var dat = new DbD3menData();
            // Checks run in order A, B, C for presence and then A, B, C for 3D validity. The first
            // failure shows its error and returns false.
            if (APt == null)
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertInformDirection, Resources.APoint), IconType.Error);
                return false;
            }
            if (BPt == null)
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertInformDirection, Resources.BPoint), IconType.Error);
                return false;
            }
            if (CPt == null)
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertInformDirection, Resources.CPoint), IconType.Error);
                return false;
            }
            if (!APt.IsValid3D)
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertRegist3DCoord, Resources.BoundaryA), IconType.Error);
                return false;
            }
            if (!BPt.IsValid3D)
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertRegist3DCoord, Resources.BoundaryB), IconType.Error);
                return false;
            }
            if (!CPt.IsValid3D)
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertRegist3DCoord, Resources.BoundaryC), IconType.Error);
                return false;
            }
            dat.ANo = APt.No;
            dat.BNo = BPt.No;
            dat.CNo = CPt.No;
            dat.Menseki = _model.CalcMenseki(APt.No, BPt.No, CPt.No);
            // A zero or negative area is rejected and nothing is stored.
            if (dat.Menseki > 0.0)
            {
                // The part is created only when a valid record is about to be saved, and the model
                // is reopened on it.
                if (_partId <= 0)
                {
                    _partId = base.NewPart(ProgramType.Menseki3D, "");
                    _model.OpenData(_partId);
                    _partNameSaved = _model.PartName;
                }

                //Partの名称を更新する必要がある場合
                if (_partNameSaved != PartName)
                {
                    _model.PartName = PartName;
                    base.UpdatePartName(GetPart(), PartName);
                    _partNameSaved = PartName;
                }


                // Tab 0 writes at the current index, and any other tab appends at the end.
                if (CurrentTabIndex == 0)
                    _model.PutD3(_idx, dat);
                else
                    _model.PutD3(_model.GetD3Cnt(), dat);

                return true;
            }
            else
            {
                await App.Error(Resources.AreaError, Resources.AlertCantCalculateBoundaryArea, IconType.Error);
            }
            return false;
        }

        void CalcData()
        {
            if (APt != null && BPt != null && CPt != null)
            {
                var menseki = _model.CalcMenseki(APt.No, BPt.No, CPt.No);
                Area = menseki.ToString(GeomCalc.RoundAreaFormat());
            }
        }
        private void OnPrev()
        {
            if (_idx > 0)
            {
                _idx--;
                SetData();
            }
        }
        private async void OnNext(bool isPreviewNext = true)
        {
            var ret = await PutData();
            if (ret)
            {
                // The Next path checks that the index after this one is below DAT_MAX. The map
                // path, which does not advance, checks the record count after the append. Reaching
                // the limit shows a warning and moves on to the result screen.
                if ((isPreviewNext ? _idx + 1 : _model.GetD3Cnt()) < D3MenModel.DAT_MAX)
                {
                    if (isPreviewNext)
                    {
                        _idx++;
                    }
                    // On the map path _idx stays put, so SetData reloads the current record and
                    // clears the picks for the next triangle.
                    SetData();
                }
                else
                {
                    await App.Warning(Resources.Confirm, Resources.AlertRegistMaxPointCount, IconType.Warning);
                    OnCal();
                }
            }
            else
            {
                // A failed save drops all three picks, so the next map click starts again at A.
                _aptKakuzu = null;
                _bptKakuzu = null;
                _cptKakuzu = null;
                KakuzuDraw(false);
            }
        }

        private async void OnCal()
        {
            // The result screen opens only when at least one record exists.
            if (_model.GetD3Cnt() > 0)
            {
                await DirectJump(typeof(Menseki3DResultViewModel));
            }
            else
            {
                await App.Error(Resources.CalculationError, Resources.AlertCantCalculateNoData, IconType.Error);
            }
        }

        void SetupFnc()
        {
            if (CurrentTabIndex == 0)
            {
                // Delete shows only when _idx is on a stored record, matching the test OnButton2
                // makes before deleting.
                SetButtonText(Button.F3, _idx < _model.GetD3Cnt() ? Resources.Delete : string.Empty);
                SetButtonText(Button.F5, Resources.List);
            }
            else
            {
                SetButtonText(Button.F3, Resources.DrawSetting);
                SetButtonText(Button.F5, string.Empty);
            }
        }

        private async void OnMapPointClicked(int pNo)
        {
            // Clicks fill A, then B, then C. B must differ from A, and C must differ from both; a
            // click that matches no branch is ignored.
            if (_aptKakuzu == null)
            {
                _aptKakuzu = CoordDataModel.GetPoint(pNo);
                // A pick without valid 3D data is reported and discarded, so the same slot is
                // filled by the next click.
                if (!_aptKakuzu.IsValid3D)
                {
                    await App.Error(Resources.InputError, string.Format(Resources.AlertRegist3DCoord, Resources.BoundaryA), IconType.Error);
                    _aptKakuzu = null;
                }

                KakuzuDraw();
            }
            else if (_bptKakuzu == null && _aptKakuzu.No != pNo)
            {
                _bptKakuzu = CoordDataModel.GetPoint(pNo);
                if (!_bptKakuzu.IsValid3D)
                {
                    await App.Error(Resources.InputError, string.Format(Resources.AlertRegist3DCoord, Resources.BoundaryB), IconType.Error);
                    _bptKakuzu = null;
                }
                KakuzuDraw();
            }
            else if (_cptKakuzu == null && _aptKakuzu.No != pNo && _bptKakuzu.No != pNo)
            {
                _cptKakuzu = CoordDataModel.GetPoint(pNo);
                if (_cptKakuzu != null)
                {
                    if (!_cptKakuzu.IsValid3D)
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertRegist3DCoord, Resources.BoundaryC), IconType.Error);
                        _cptKakuzu = null;
                        KakuzuDraw();
                    }
                    else
                    {
                        // Copying the picks into APt, BPt and CPt recalculates Area, and
                        // OnNext(false) then tries to save without advancing _idx. The call is not
                        // awaited, so this handler returns before the save finishes.
                        APt = _aptKakuzu;
                        BPt = _bptKakuzu;
                        CPt = _cptKakuzu;
                        OnNext(false);
                    }
                }
            }
        }
    }
}
