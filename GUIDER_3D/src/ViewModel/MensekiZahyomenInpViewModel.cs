/*
 * Drives the boundary-point input screen for an area calculation. It loads a part's point list
 * into the ZahyoMenModel and mirrors that list as BoundaryPoints rows, adding one trailing empty
 * row while more points may be added. It keeps the selection, the subtitle counter and the button
 * labels in step with those rows. Grid input, map clicks, insert, delete and the popups all write
 * to the model first, then rebuild or extend the rows and redraw the map through KakuzuDraw. The
 * calculate button checks the points, creates or renames the part, saves, and jumps to
 * MensekiZahyomenResultViewModel, which reads the model from the same Instance() call.
 */
using HelixToolkit.Wpf.SharpDX.Model;
using Melvovex.Shared.Database;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ProjectSally.ViewModel
{
    public class MensekiZahyomenInpViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// Every edit on this screen goes into this model. Row indexes here are model positions as
        /// passed to PutZno, InsZno and DelZno.
        /// </summary>
        private ZahyoMenModel _model = ZahyoMenModel.Instance();

        /// <summary>
        /// Starts at -1 and is set by SetData and CreateInputRow to the row the view should scroll
        /// to.
        /// </summary>
        public int ScrollIndex { get; set; } = -1;

        public string PartName
        {
            get => _partName;
            set => Set(ref _partName, value);
        }
        /// <summary>
        /// A value of 0 or less means no part exists yet, and OnButton5 then creates one with
        /// NewPart.
        /// </summary>
        private int _partId;
        /// <summary>
        /// This is the name as loaded or last stored. OnButton5 compares it with PartName to decide
        /// whether a rename is needed.
        /// </summary>
        private string _partNameSaved;
        private string _partName;

        public int CurrentTabIndex
        {
            get => _currentTabIndex;
            set
            {
                // SetupFnc runs after the store so that the labels of buttons 2 to 4 follow the
                // new tab.
                Set(ref _currentTabIndex, value);

                SetupFnc();
            }
        }
        private int _currentTabIndex;

        // 座標地図クリック
        public SyncCommand<int> OnMapPointClickedCommand { get; }

        /// <summary>
        /// 座標リスト
        /// </summary>
        public List<DbCoordinateExt> CoordinateExtList
        {
            get => _coordinateExtList;
            set
            {
                Set(ref _coordinateExtList, value);
            }
        }
        private List<DbCoordinateExt> _coordinateExtList;

        /// <summary>
        /// 境界点
        /// </summary>
        public List<ZahyoInputData> BoundaryPoints
        {
            get => _boundaryPoints;
            set
            {
                Set(ref _boundaryPoints, value);
            }
        }
        private List<ZahyoInputData> _boundaryPoints;

        public int SelectedIdx
        {
            get => _selectedIdx;
            set
            {
                // The model receives the index before the property notification. DispCount and
                // SetupFnc then read the model for the counter and for the insert/delete labels at
                // this index.
                _model.SelectedIdx = value;
                Set(ref _selectedIdx, value);
                DispCount();
                SetupFnc();
            }
        }
        private int _selectedIdx;

        /// <summary>
        /// マップパラメータ
        /// </summary>
        public MensekiMapParam MapParam
        {
            get => _mapParam;
            set => Set(ref _mapParam, value);
        }
        private MensekiMapParam _mapParam;
        /// <summary>
        /// This stays false until the draw-setting popup is confirmed. While it is false,
        /// KakuzuDraw only clears the map.
        /// </summary>
        private bool _doKakuzuDraw = false;
        /// <summary>
        /// Holds the point numbers the map may show. UpdateDrawablePoints fills it, either
        /// accumulating or after a clear.
        /// </summary>
        private HashSet<int> _drawablePoints = new HashSet<int>();

        public MensekiZahyomenInpViewModel()
            : base(ProgramType.MensekiZahyo)
        {
            OnMapPointClickedCommand = new SyncCommand<int>(OnMapPointClicked);
        }

        public override void OnEnd()
        {
            // Resetting the tab through the property also relabels the buttons. The container is
            // then replaced so the next run starts with fresh draw conditions.
            CurrentTabIndex = 0;

            // 変数クリア
            ProjectManager.SetContainer(new RegMensekiKakuzu());

            base.OnEnd();
        }

        public override void OnShown()
        {
            // 表示前処理
            _partId = GetPart()?.Id ?? 0;
            // Loads the part's data into the model. A part id of 0 is used when GetPart() returns
            // null.
            _model.OpenData(_partId);
            _partNameSaved = _model.PartName;
            PartName = _model.PartName;

            // Drawing is switched off on every show, so the map stays empty until the draw-setting
            // popup is confirmed again.
            _doKakuzuDraw = false;
            _drawablePoints.Clear();

            // ボタン表示設定
            SetButtonText(0, Properties.Resources.End);
            SetButtonText(1, Properties.Resources.CoordInput);
            // SetupFnc overwrites this label when IniData sets SelectedIdx, so on tab 0 button 2
            // ends up showing ContinuousInstruction.
            SetButtonText(2, Properties.Resources.DrawSetting);
            SetButtonText(3, Properties.Resources.Insert);
            SetButtonText(4, Properties.Resources.Delete);
            SetButtonText(5, Properties.Resources.Calculate);

            IniData();
        }

        private void IniData()
        {
            SelectedIdx = 0;                  // 先頭
            // SetData rebuilds the rows and moves the selection from 0 to the last row.
            // KakuzuDraw(true) then clears the map, because drawing was just switched off.
            SetData();
            KakuzuDraw(true);
        }

        /// <summary>
        /// マップ表示される可能性がある点リストを更新
        /// </summary>
        private void UpdateDrawablePoints()
        {
            var condition = ProjectManager.GetContainer<RegMensekiKakuzu>();
            DbCoordinateExt currentPoint = null;
            // In mode 2 the centre is point CNo. If that point is missing or invalid, the radius
            // test below is skipped and every point passes.
            if (condition.Mode == 2)
            {
                // 現在座標
                currentPoint = _model.GetPnt((int)condition.CNo);
            }

            // Without Refresh, the new matches are added to the points already kept from earlier
            // settings.
            if (condition.Refresh)
            {
                _drawablePoints.Clear();
            }

            var points = Melvovex.Database.Database.Select<DbCoordinateExt>();
            double sNo = condition.SNo, eNo = condition.ENo;
            // A reversed range is swapped. For example, SNo 10 and ENo 5 keep the points numbered
            // 5 to 10 inclusive.
            if (condition.ENo < condition.SNo) { sNo = condition.ENo; eNo = condition.SNo; }

            foreach (var pt in points)
            {
                switch (condition.Mode)
                {
                    case 0: // 全ての座標
                        break;
                    case 1: // 点番で指定した範囲
                        if (pt.No < sNo || pt.No > eNo) continue;
                        break;
                    case 2: // 半径を指定した範囲
                        if (currentPoint != null && currentPoint.IsValid)
                        {
                            // This is the plane distance. A point (3,4) from a centre at (0,0) is
                            // 5 away, so with Radius 5 it is kept, because only distances greater
                            // than Radius are skipped.
                            var radius = Math.Sqrt((Math.Pow(pt.X - currentPoint.X, 2) + Math.Pow(pt.Y - currentPoint.Y, 2)));
                            if (radius > condition.Radius) continue;
                        }
                        break;
                }
                _drawablePoints.Add(pt.No);
            }
        }

        // 画面一杯に画鋲を表示する
        private void KakuzuDraw(bool DoReset = false)
        {
            // Rows without a coordinate are left out, and the remaining point numbers keep row
            // order so the outline follows the list. DoReset is true after reloads and popups and
            // false after single edits.
            if (_doKakuzuDraw) {
                var pNoList = new List<int>();
                foreach (var item in BoundaryPoints)
                {
                    if (item?.Coord != null)
                    {
                        pNoList.Add(item.Coord.No);
                    }
                }
                MapParam = new MensekiMapParam()
                {
                    VisualData = MensekiZahyomenResultViewModel.GetMensekiVisualData(pNoList, _drawablePoints.ToList()),
                    DoReset = DoReset
                };
            }
            else
            {
                // When drawing is off, the map receives no visual data and a reset.
                MapParam = new MensekiMapParam()
                {
                    VisualData = null,
                    DoReset = true
                };
            }
        }

        private void SetData(int insertedIdx = -1)
        {
            List<ZahyoInputData> inputList = new List<ZahyoInputData>();
            List<DbCoordinateExt> coordExtList = new List<DbCoordinateExt>();
            int cnt = _model.GetZnoCnt();
            for (int i = 0; i < cnt; i++)
            {
                // Positions for which GetZno returns false get no row. Each row's Index keeps the
                // model position i, not the row's place in the list.
                if (_model.GetZno(i, out var no))
                {
                    DbCoordinateExt coord = _model.GetPnt(no);
                    ZahyoInputData data = new ZahyoInputData();
                    data.Index = i;
                    if (coord != null)
                    {
                        data.Coord = coord;
                    }
                    else if (no != 0)
                    {
                        // The point number has no stored coordinate, so the row holds a
                        // DbCoordinateExt built from the number alone.
                        data.Coord = new DbCoordinateExt(no);
                    }
                    else
                    {
                        // A point number of 0 marks an empty slot, such as one made by insert.
                        data.Coord = null;
                    }
                    inputList.Add(data);
                    coordExtList.Add(coord);
                }
            }

            // 入力可能であれば入力エリアを追加する
            if (_model.CanAdd())
            {
                // The trailing input row takes the next model position. With 4 points and CanAdd
                // true there are 5 rows, and this one has Index 4.
                ZahyoInputData data = new ZahyoInputData();
                data.Index = cnt;
                data.Coord = null;
                inputList.Add(data);
            }

            // スクロール位置を更新
            if (insertedIdx >= 0)
            {
                // After an insert or delete, the view stays on the edited row. Otherwise it goes
                // to the last row, which in the example above is row 4, the empty input row.
                ScrollIndex = insertedIdx;
            }
            else
            {
                ScrollIndex = inputList.Count - 1;
            }

            // The rows are replaced before SelectedIdx is set, so the selection refers to the new
            // list.
            BoundaryPoints = inputList;
            SelectedIdx = ScrollIndex;
            // Raised again explicitly, whatever Set did, so the view reselects the row even when
            // the index value is unchanged.
            RaisePropertyChanged("SelectedIdx");
            SetupFnc();
            DispCount();
        }
        private void DispCount()
        {
            // Each number is right-aligned to width 3 and the index is shown one-based. Selecting
            // index 0 of 4 points gives "[  1/  4]", and selecting the input row at index 4 gives
            // "[  5/  4]".
            SubTitle = $"[{string.Format("{0, 3}", SelectedIdx + 1)}/{string.Format("{0, 3}", _model.GetZnoCnt())}]";
            UpdateSubtitle();
        }

        private void SetupFnc()
        {
            if (CurrentTabIndex == 0)
            {
                SetButtonText(2, Properties.Resources.ContinuousInstruction);
                // An empty label is set when inserting or deleting is not possible at the selected
                // index.
                SetButtonText(3, (_model.CanInsert(SelectedIdx)) ? Properties.Resources.Insert : "");
                SetButtonText(4, (_model.isDataExist(SelectedIdx)) ? Properties.Resources.Delete : "");
            }
            else
            {
                SetButtonText(2, Properties.Resources.DrawSetting);
                SetButtonText(3, "");
                SetButtonText(4, "");
            }
        }

        #region ボタンクリック処理

        /// <summary>
        /// 終了要求を発行
        /// </summary>
        public override async void OnButton0()
        {
            // A confirmation is asked only when the model reports unsaved changes. Answering no
            // leaves the screen open.
            if (_model.Modified())
            {
                // 入力内容がクリアされます。終了してよろしいですか。
                var ret = await App.Confirm(Properties.Resources.UnregisteredConfirm, Properties.Resources.AlertDontRegistData, IconType.Confirm);

                if (!ret) return;
            }
            BaseViewModel.Program.End();
        }

        /// <summary>
        /// 座標入力
        /// </summary>
        public async override void OnButton1()
        {
            // 座標入力画面表示
            var ret = await Popup.ShowAsync<bool>(PopupType.InputCoord);
            // The popup result is not used. The map is redrawn in every case because coordinates
            // may have changed.
            KakuzuDraw(true);
        }

        /// <summary>
        /// 連続指示、確区描画設定
        /// </summary>
        public override async void OnButton2()
        {
            if (CurrentTabIndex == 0)
            {
                // 連続指示
                var ret = await Popup.ShowAsync<bool>(PopupType.MensekiRenzoku);

                // Only a confirmed popup reloads the rows and the map.
                if (ret)
                {
                    SetData();
                    KakuzuDraw(true);
                }
            }
            else
            {
                // 確区描画設定
                bool ret = await Popup.ShowAsync<bool>(PopupType.MensekiKakuset);

                if (ret)
                {
                    // The point set is recomputed before drawing is enabled, so the first drawing
                    // already uses the new conditions.
                    UpdateDrawablePoints();
                    _doKakuzuDraw = true;
                    KakuzuDraw(true);
                }
            }
        }

        /// <summary>
        /// 挿入
        /// </summary>
        public override async void OnButton3()
        {
            if (CurrentTabIndex == 0)
            {
                if (SelectedIdx < 0)
                {
                    // 挿入する座標を指定して下さい。
                    await App.Error(Properties.Resources.Confirm, Properties.Resources.AlertDoNotSelectData, IconType.Error);
                }
                else
                {
                    if (_model.CanInsert(SelectedIdx))
                    {
                        // Inserts point number 0 at the selected position. SetData shows that as
                        // an empty row and keeps the selection on it.
                        _model.InsZno(SelectedIdx, 0);
                        SetData(SelectedIdx);
                        KakuzuDraw(false);
                    }
                }
            }
        }

        /// <summary>
        /// 削除
        /// </summary>
        public override async void OnButton4()
        {
            if (CurrentTabIndex == 0)
            {
                if (SelectedIdx < 0)
                {
                    // 消去する座標を指定して下さい。
                    await App.Error(Properties.Resources.Confirm, Properties.Resources.AlertDoNotSelectData, IconType.Error);
                }
                else
                {
                    int cnt = _model.GetZnoCnt();
                    // The trailing input row has index cnt, so selecting it deletes nothing.
                    if (SelectedIdx < cnt)
                    {
                        // The index is copied before deleting and passed to SetData. If the last
                        // of 4 points (index 3) is deleted, the rebuilt rows put the input row at
                        // index 3, and that row is selected.
                        var idx = SelectedIdx;
                        _model.DelZno(SelectedIdx);
                        SetData(idx);
                        KakuzuDraw(false);
                    }
                }
            }
        }

        /// <summary>
        /// 計算
        /// </summary>
        public override async void OnButton5()
        {
            // At least three boundary points are needed before any coordinate is checked.
            if (_model.GetZnoCnt() < 3)
            {
                await App.Error(Properties.Resources.CalculationError, Properties.Resources.AlertInput3BoundaryPoint, IconType.Error);
            }
            else
            {
                for (int i = 0; i < _model.GetZnoCnt(); i++)
                {
                    if (_model.GetZno(i, out var no))
                    {
                        DbCoordinateExt coord = _model.GetPnt(no);

                        // Every filled position must resolve to a valid coordinate. The first
                        // failure is reported with a one-based number (position 0 shows as 1) and
                        // stops the calculation.
                        if (coord == null || !coord.IsValid)
                        {
                            //計算エラー
                            //境界点{0}の座標を正しく登録してください
                            await App.Error(Properties.Resources.CalculationError, string.Format(Properties.Resources.AlertRegistBoundaryCoord, i + 1), IconType.Error);
                            return;
                        }
                    }
                }
                if (_partId <= 0)
                {
                    // The part is created before the rename step, which passes GetPart() to
                    // UpdatePartName. The saved name is cleared, so any non-empty PartName is then
                    // stored as a rename.
                    _partId = NewPart(ProgramType.MensekiZahyo, "");
                    _partNameSaved = string.Empty;
                    _model.SetPart(_partId, _partNameSaved);
                }
                // 部品名の変更、部品の登録
                if (_partNameSaved != PartName)
                {
                    _model.PartName = PartName;
                    UpdatePartName(GetPart(), PartName);
                }
                // The model is saved only when it has changes, and the result screen then reads
                // it.
                if (_model.Modified())
                {
                    _model.SaveData();
                }

                // 画面遷移
                await DirectJump(typeof(MensekiZahyomenResultViewModel));
            }
        }

        public void ZahyoInputed(ZahyoInputEventArgs e)
        {
            // The row is replaced at position e.Value.Index, and Coord must be non-null because
            // its number is written to the model.
            BoundaryPoints[e.Value.Index] = e.Value;
            _model.PutZno(e.Value.Index, e.Value.Coord.No);
            // Filling the last row, which is normally the input row, appends a new empty row.
            if (e.Value.Index == BoundaryPoints.Count - 1)
            {
                CreateInputRow();
            }
            KakuzuDraw(false);
        }

        public void ZahyoGotForcused(ZahyoInputEventArgs e)
        {
            // The setter is skipped when the index is unchanged, so focusing the selected row does
            // not repeat its side effects.
            if (SelectedIdx != e.Value.Index)
            {
                SelectedIdx = e.Value.Index;
            }
        }

        private void CreateInputRow()
        {
            if (_model.CanAdd())
            {
                // The new row takes the highest Index plus one. Rows with indexes 0 to 3 get a new
                // row with Index 4, and ScrollIndex and SelectedIdx become 4.
                int maxIdx = BoundaryPoints.Max(r => r.Index) + 1;
                // The rows are copied into a new list so that the property setter receives a
                // different list reference.
                List<ZahyoInputData> inputList = new List<ZahyoInputData>(BoundaryPoints);
                ZahyoInputData data = new ZahyoInputData();
                data.Index = maxIdx;
                data.Coord = null;
                inputList.Add(data);
                ScrollIndex = inputList.Count - 1;
                BoundaryPoints = inputList;
                SelectedIdx = ScrollIndex;
            }
        }

        //座標地図クリック
        private void OnMapPointClicked(int pNo)
        {
            // Clicks on point numbers that the lookup cannot find are ignored.
            var pnt = CoordDataModel.GetPoint(pNo);
            if (pnt != null)
            {
                // The clicked point fills the last row and the model position of that row, and
                // then a new input row is appended if more may be added.
                BoundaryPoints[BoundaryPoints.Count - 1].Coord = pnt;
                _model.PutZno(BoundaryPoints.Count - 1, pnt.No);
                CreateInputRow();
                KakuzuDraw(false);
            }
        }

        #endregion ボタンクリック処理
    }
}
