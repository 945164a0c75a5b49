/*
 * Lets the user build the ordered point list that the shared TrvCalcModel instance uses for a
 * traverse calculation, and enter field-book readings for it. Each TrvSokDataItem is one display
 * row with a point number, a name and a Yacho marker. The marker is "〇" when CheckAVD succeeds for
 * the instrument, backsight and station triple that GetPnoList derives for the row; otherwise it
 * is Resources.None2. Every edit changes the model first, then copies SokItems into a new list,
 * patches the affected rows and assigns the list back, so the binding sees a new collection.
 * _insertMode makes the add paths insert at SelectedSokIdx instead of appending, and it is
 * switched off again after an insert completes.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// One row of the point list. PNo is fixed at construction, and PName changes only through
    /// UpdatePointInfo. Yacho is overwritten in place by the view model when neighbouring rows
    /// change; it has no change notification, so such edits appear only when SokItems is replaced.
    /// </summary>
    public class TrvSokDataItem : BaseModel
    {
        private bool _isSelected;
        /// <summary>
        /// 選択	
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                this.Set<bool>(ref this._isSelected, value);
            }
        }
        /// <summary>
        /// 点番号
        /// </summary>
        public int PNo { get; private set; }
        /// <summary>
        /// 点名
        /// </summary>
        public string PName { get; private set; }
        /// <summary>
        /// 野帳
        /// </summary>
        public string Yacho { get; set; }

        public TrvSokDataItem(int pno, string pname, string yacho)
        {
            PNo = pno;
            PName = pname;
            Yacho = yacho;
        }

        /// <summary>
        /// Looks the coordinate up again by PNo in CoordDataModel; if no point is found, the
        /// previous name is kept.
        /// </summary>
        public void  UpdatePointInfo()
        {
            var pt = CoordDataModel.GetPoint(PNo);
            if (pt != null )
            {
                PName = pt.Name;
            }
        }
    }
    class TrvCalcInputViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// Shared singleton: TrvCalcMainViewModel sets CurrentTrvCalcType on this same instance
        /// before navigating, and this screen reads and edits its point list.
        /// </summary>
        TrvCalcModel _model = TrvCalcModel.Instance();

        /// <summary> InsertModel </summary>
        bool _insertMode = false;
        private bool _singleInput;
        private bool _multiInput;
        /// <summary> 単点・複点 </summary>
        public bool SingleInput
        {
            get { return _singleInput; }
            // Setting SingleInput always forces MultiInput to the opposite value, while the
            // MultiInput setter does not touch SingleInput, so modes should be switched through
            // SingleInput.
            set
            {
                Set(ref _singleInput, value);
                MultiInput = !SingleInput;
            }
        }
        public bool MultiInput
        {
            get { return _multiInput; }
            set { Set(ref _multiInput, value); }
        }

        /// <summary>
        /// Point chosen for a single add; Add clears it after each call.
        /// </summary>
        private DbCoordinateExt _spt = null;

        /// <summary>
        /// 器械点
        /// </summary>
        public DbCoordinateExt SPt
        {
            get { return _spt; }
            set { Set(ref _spt, value); }
        }

        /// <summary>
        /// Held as double so NaN can mean "not entered"; AddFukuPno rejects NaN and truncates the
        /// value to int.
        /// </summary>
        private double _sNo;
        /// <summary>
        /// 始点番号
        /// </summary>
        public double SNo
        {
            get { return _sNo; }
            set { Set(ref _sNo, value); }
        }

        private double _eNo;
        /// <summary>
        /// 終点番号
        /// </summary>
        public double ENo
        {
            get { return _eNo; }
            set { Set(ref _eNo, value); }
        }
        /// <summary>
        /// Negative means no row is selected. The same index serves as the insert position, the
        /// delete target and the row for field-book entry.
        /// </summary>
        private int _selectedSokIdx;

        /// <summary>
        /// 選択測点番号
        /// </summary>
        public int SelectedSokIdx
        {
            get { return _selectedSokIdx; }
            set { Set(ref _selectedSokIdx, value); }
        }

        private IEnumerable<TrvSokDataItem> _sokItems;
        /// <summary>
        /// 測点リスト
        /// </summary>
        public IEnumerable<TrvSokDataItem> SokItems
        {
            get { return _sokItems; }
            set { Set(ref _sokItems, value); }
        }
        private string _addBtnText;
        /// <summary>
        /// 追加ボタンテキスト
        /// </summary>
        public string AddBtnText
        {
            get { return _addBtnText; }
            set { Set(ref _addBtnText, value); }
        }

        /// <summary>
        /// OnShown points this at OnInputPointLostForces.
        /// </summary>
        private Action<object, EventArgs> _onInpuLostForcus = null;
        /// <summary>
        /// OnInpuLostForcus
        /// </summary>
        public Action<object, EventArgs> OnInpuLostForcus
        {
            get { return _onInpuLostForcus; }
            set { Set(ref _onInpuLostForcus, value); }
        }

        public TrvCalcInputViewModel() : base(ProgramType.Traverse)
        {
            AddCommand = new SyncCommand(Add);
            ListDblClickCommand = new SyncCommand(ListDblClick);
        }

        /// <summary>
        /// Resets the screen to single-point mode with no range and no selected point, rebuilds the
        /// rows from the model, sets the subtitle from CurrentTrvCalcType and leaves insert mode
        /// off.
        /// </summary>
        public override void OnShown()
        {
            OnInpuLostForcus = OnInputPointLostForces;

            SetButtonText(0, Resources.End);
            SetButtonText(1, Resources.Insert);
            SetButtonText(2, Resources.Delete);
            SetButtonText(3, Resources.Auto);
            SetButtonText(4, Resources.Prev);
            SetButtonText(5, Resources.Calculate);

            SingleInput = true;
            // NaN marks the range as empty until the user enters both ends.
            SNo = Double.NaN;
            ENo = Double.NaN;
            SPt = null;
            SetSokData();
            AddBtnText = Resources.Regist;

            // A calculation type outside these four cases leaves SubTitle unchanged.
            switch (_model.CurrentTrvCalcType)
            {
                case TrvCalcType.Heigo:
                    SubTitle = Resources.ClosingTraverse;
                    break;
                case TrvCalcType.Housha:
                    SubTitle = Resources.RadialTraverse;
                    break;
                case TrvCalcType.Kaiho:
                    SubTitle = Resources.OpenTraverse;
                    break;
                case TrvCalcType.Ketugo:
                    SubTitle = Resources.JointTraverse;
                    break;
            }
            UpdateSubtitle();

            // Assigned directly rather than through OnBtnIns, which toggles, so insert mode ends
            // up off whatever its previous state was.
            _insertMode = false;
            SetButtonText(1, Resources.Insert);
            AddBtnText = Resources.Add;
            UpdateSubtitle();
        }
        /// <summary>
        /// Rebuilds every row from the model. For each model index it reads the point number,
        /// resolves the coordinate with GetPnt and derives the marker. An index whose point GetPnt
        /// cannot resolve gets no row.
        /// </summary>
        private void SetSokData()
        {
            var items = new List<TrvSokDataItem>();
            var cnt = _model.GetPnoCnt();
            for (int i = 0; i < cnt; i++)
            {
                _model.GetPno(i, out int pno);
                var pt = new DbCoordinateExt();
                if (_model.GetPnt(pno, ref pt))
                {
                    var pname = pt.Name;
                    var msg = string.Empty;

                    // 策点の野帳情報を取得して、存在しているかを確認する。
                    var ret = _model.GetPnoList(i, out int kno, out int bno, out int sno);
                    // A nonzero GetPnoList result means no triple exists for this index; it is
                    // shown the same way as missing field-book data.
                    if (ret != 0) msg = Resources.None2;
                    else if (_model.CheckAVD(kno, bno, sno)) msg = "〇";
                    else msg = Resources.None2;
                    
                    items.Add(new TrvSokDataItem(pno, pname, msg));
                }
            }

            SokItems = items;
        }
        public override void OnButton0()
        {
            Program.End();
        }

        public override void OnButton1()
        {
            OnBtnIns();
        }

        public override async void OnButton2()
        {
            await OnBtnDel();
        }

        public override void OnButton3()
        {
            OnBtnAuto();
        }

        public override async void OnButton4()
        {
            await DirectJump(typeof(TrvCalcReferenceViewModel));
        }

        public override async void OnButton5()
        {
            // The result popup opens only if the field-book check passes, the user confirms and
            // CalcTrv returns true.
            if (await OnBtnCal())
            {
                Popup.Show(PopupType.TrvCalcResult);
            }
        }
        public SyncCommand AddCommand { get; }

        /// <summary>
        /// AddTanPno and AddFukuPno are async void, so each returns to this method at its first
        /// await. AddTanPno has already copied SPt's number and name by then, so clearing SPt here
        /// does not affect the add in progress.
        /// </summary>
        private void Add()
        {
            if (SingleInput)
            {
                AddTanPno();
            }
            else
            {
                AddFukuPno();
            }
            SPt = null;
        }

        public SyncCommand ListDblClickCommand { get; }

        /// <summary>
        /// A double-click opens field-book entry for the selected row, but only outside insert
        /// mode.
        /// </summary>
        private async void ListDblClick()
        {
            if (!_insertMode)
            {
                if (SelectedSokIdx >= 0)
                {
                    await OnBtnAvd();
                }
            }
        }

        /// <summary>
        /// Adds the point in SPt to the model and then to the list. If the new row has no
        /// field-book data, it offers entry right away, and in insert mode it refreshes the markers
        /// of the following rows.
        /// </summary>
        private async void AddTanPno()
        {
            if (SPt == null)
            {
                await App.Error(Resources.InputError, Resources.AlertSelectSurveyPoint2);
                return;
            }

            var pno = SPt.No;
            var pname = SPt.Name;

            // Outside insert mode the position is the current count. For example, with 3 points
            // the new one takes index 3, which List.Insert below treats as an append.
            var idx = _insertMode ? SelectedSokIdx : _model.GetPnoCnt();
            if (idx < 0)
            {
                await App.Error(Resources.Insert, Resources.AlertSelectInsertPosition);
                return;
            }
            // Return codes: -1 and -2 abort after an error message. A result of 1 is reported, but
            // the point was still added and processing continues.
            var ret = _insertMode ? _model.InsPno(idx, pno) : _model.AddPno(pno);
            switch (ret)
            {
                case -1:
                    await App.Error(Resources.AddError, Resources.AlertErrorAddSurveyPoint);
                    break;
                case -2:
                    await App.Error(Resources.AddError, Resources.AlertRegistedSurveyPoint);
                    break;
                case 1:
                    await App.Error(Resources.AddConfirm, Resources.AlertHasMaxPointCount);
                    break;
            }

            if (ret < 0)
                return;


            var msg = string.Empty;
            // 策点の野帳情報を取得して、存在しているかを確認する。
            ret = _model.GetPnoList(idx, out int kno, out int bno, out int sno);
            if (ret != 0)
            {
                msg = Resources.None2;
            }
            else if (_model.CheckAVD(kno, bno, sno))
            {
                msg = "〇";
            }
            else
            {
                // 既存の野帳値があれば、初期値として表示する。
                double[] attr = null;
                // Existing readings preload the popup; otherwise attr stays null.
                if (_model.GetYacho(kno, bno, sno, out double ha, out double va, out double sd))
                {
                    attr = new double[] { ha, va, sd };
                }

                // For the first two rows, indexes 0 and 1, the user is first shown the derived
                // instrument, backsight and station numbers and names and must confirm. Declining
                // skips entry, but the marker is still recomputed below.
                if (idx <= 1)
                {
                    var kpt = new DbCoordinateExt();
                    var bpt = new DbCoordinateExt();
                    var spt = new DbCoordinateExt();

                    var kname = string.Empty;
                    if (_model.GetPnt(kno, ref kpt)) kname = kpt.Name;
                    var bname = string.Empty;
                    if (_model.GetPnt(bno, ref bpt)) bname = bpt.Name;
                    var sname = string.Empty;
                    if (_model.GetPnt(sno, ref spt)) sname = spt.Name;

                    // Numbers are padded to 4 characters and names to 12 so the three lines line
                    // up.
                    var message = "器械点[" + (kno.ToString()).PadLeft(4) + ":" + (kname).PadLeft(12) + "]" + Environment.NewLine +
                                  "後視点[" + (bno.ToString()).PadLeft(4) + ":" + (bname).PadLeft(12) + "]" + Environment.NewLine +
                                  "測点[" + (sno.ToString()).PadLeft(4) + ":" + (sname).PadLeft(12) + "]" + Environment.NewLine +
                                  "の野帳入力を行ないます。";
                    var res = await App.Confirm(Resources.FieldBookInput, message);

                    if (res)
                    {
                        // 野帳入力ポップアップ
                        var yacho = await Popup.ShowAsync<double[]>(PopupType.TrvCalcInputFieldBook, attr);

                        // The popup returns ha, va and sd in the same order as attr, and they are
                        // stored for this triple.
                        ha = yacho[0];
                        va = yacho[1];
                        sd = yacho[2];
                        _model.PutYacho(kno, bno, sno, ha, va, sd);
                    }
                }
                else
                {
                    // 野帳入力ポップアップ
                    var yacho = await Popup.ShowAsync<double[]>(PopupType.TrvCalcInputFieldBook, attr);

                    ha = yacho[0];
                    va = yacho[1];
                    sd = yacho[2];
                    _model.PutYacho(kno, bno, sno, ha, va, sd);
                }
                // The check is repeated because PutYacho may have just supplied the missing data.
                if (_model.CheckAVD(kno, bno, sno))
                {
                    msg = "〇";
                }
                else
                {
                    msg = Resources.None2;
                }
            }
            var items = new List<TrvSokDataItem>(SokItems);
            var newItem = new TrvSokDataItem(pno, pname, msg);
            items.Insert(idx, newItem);

            // 挿入モードの場合
            if (_insertMode)
            {
                // After an insert, the two rows following the new point may have different
                // triples, so their markers are recomputed. A row is skipped once GetPno reports
                // no point at that index.
                for (int i = 0; i < 2; i++)
                {
                    if (_model.GetPno(idx + i + 1, out sno) == 0)
                    {
                        ret = _model.GetPnoList(idx + i + 1, out kno, out bno, out sno);
                        if (ret != 0)
                        {
                            msg = Resources.None2;
                        }
                        else if (_model.CheckAVD(kno, bno, sno))
                        {
                            msg = "〇";
                        }
                        else
                        {
                            msg = Resources.None2;
                        }
                        items[idx + i + 1].Yacho = msg;
                    }
                }
                // _insertMode is true here, so this toggle turns insert mode off and restores the
                // button texts.
                OnBtnIns();
            }
            // リストを更新
            SokItems = items;
        }

        /// <summary>
        /// Adds every point number from SNo to ENo inclusive, counting up or down. For example, SNo
        /// 5 and ENo 3 try 5, 4 and 3. In insert mode the block starts at SelectedSokIdx, and each
        /// accepted point goes at idx+pcnt so the range keeps its order.
        /// </summary>
        private async void AddFukuPno()
        {
            // 測点（始点番号）の入力チェックは、1 始点に、0以外の数値が設定されているかどうか
            // を確認します。
            if (Double.IsNaN(SNo))
            {
                await App.Error(Resources.InputError, Resources.AlertSelectBeginSurveyPoint);
                return;
            }
            // 測点（終点番号）の入力チェックは、1 終点に、0以外の数値が設定されているかどうか
            // を確認します。
            if (Double.IsNaN(ENo))
            {
                await App.Error(Resources.InputError, Resources.AlertSelectEndSurveyPoint);
                return;
            }

            // The casts truncate, so 2.9 becomes 2.
            var stno = (int)SNo;
            var edno = (int)ENo;
            var pno = stno;
            var pcnt = 0;
            var idx = _insertMode ? SelectedSokIdx : _model.GetPnoCnt();
            if (idx < 0)
            {
                await App.Error(Resources.Insert, Resources.AlertSelectInsertPosition);
                return;
            }

            var loop = true;
            var sumi = false;
            var maxp = false;
            do
            {
                var ret = _insertMode ? _model.InsPno(idx + pcnt, pno) : _model.AddPno(pno);
                // Codes 0 and 1 count as accepted. Here -1 ends the loop and is reported as
                // reaching the point limit, while -2 only flags an already registered number and
                // the loop moves on.
                if (ret == 0 || ret == 1)
                {
                    pcnt++;
                }
                else if (ret == -1)
                {
                    maxp = true;
                    loop = false;
                }
                else if (ret == -2)
                {
                    sumi = true;
                }

                // When stno equals edno the else branch runs: pno drops below edno and the loop
                // stops after one try, so exactly one point is attempted.
                if (stno < edno)
                {
                    pno++;
                    if (pno > edno) loop = false;
                }
                else
                {
                    pno--;
                    if (pno < edno) loop = false;
                }
            } while (loop);

            // Each problem is reported once after the loop, however many numbers hit it.
            if (sumi)
            {
                await App.Error(Resources.AddConfirm, Resources.AlertRegistedSurveyPoint);
            }
            if (maxp)
            {
                await App.Error(Resources.AddConfirm, Resources.AlertHasMaxPointCount);
            }

            var items = new List<TrvSokDataItem>(SokItems);

            var msg = string.Empty;
            // Rows are built from the model's own entries at idx to idx+pcnt-1, so rejected
            // numbers get no rows.
            for (int i = 0; i < pcnt; i++)
            {
                // 策点の野帳情報を取得して、存在しているかを確認する。
                var ret = _model.GetPnoList(idx + i, out int kno, out int bno, out int sno);
                if (ret != 0) msg = Resources.None2;
                else if (_model.CheckAVD(kno, bno, sno)) msg = "〇";
                else msg = Resources.None2;
                _model.GetPno(idx + i, out pno);
                var pname = string.Empty;
                var ppt = new DbCoordinateExt();
                if (_model.GetPnt(pno, ref ppt))
                {
                    pname = ppt.Name;
                }

                var newItem = new TrvSokDataItem(pno, pname, msg);
                var cnt = items.Count;
                // Positions inside the list are inserted, and positions past its end are appended.
                if (idx + i < cnt)
                    items.Insert(idx + i, newItem);
                else
                    items.Add(newItem);
            }

            // 挿入モードの場合
            if (_insertMode)
            {
                // The two rows after the inserted block may now have different triples, so their
                // markers are refreshed while GetPno still finds a point.
                for (int a = 0; a < 2; a++)
                {
                    if (_model.GetPno(idx + a + pcnt, out int sno) == 0)
                    {
                        var ret = _model.GetPnoList(idx + a + pcnt, out int kno, out int bno, out sno);
                        if (ret != 0) msg = Resources.None2;
                        else if (_model.CheckAVD(kno, bno, sno)) msg = "〇";
                        else msg = Resources.None2;
                        items[idx + a + pcnt].Yacho = msg;
                    }
                }
                OnBtnIns();
            }
            // リストを更新
            SokItems = items;
        }

        /// <summary>
        /// コマンド(削除)
        /// </summary>
        /// <returns>Task</returns>
        private async Task<bool> OnBtnDel()
        {
            if (SelectedSokIdx < 0)
            {
                await App.Error(Resources.Delete, Resources.AlertSelectDeleteSurveyPoint);
                return false;
            }

            // 削除確認メッセージを表示し 
            var ret = await App.Confirm(Resources.Delete, Resources.AlertConfirmDeleteSurveyPoint);
            // '削除します'ボタンが押下されていなければ、処理を終了します。
            if (!ret)
                return false;

            // 経路図から、点番号の指定位置の点を削除し、以降の点を前に詰めます。
            _model.DelPno(SelectedSokIdx);

            // データを削除
            var newSokItems = new List<TrvSokDataItem>(SokItems);
            // Removed at the same index as in the model, so rows and model entries stay aligned.
            newSokItems.RemoveAt(SelectedSokIdx);

            // Count after the deletion, used below for the closing-traverse case.
            var cnt = _model.GetPnoCnt();

            // 削除した後のカウントをチェックして 回線図で指定した直前と直後の野帳識別を更新する
            var ret2 = _model.GetPno(SelectedSokIdx, out int sno);
            // Rows SelectedSokIdx and SelectedSokIdx+1 are refreshed only if a point has moved
            // into the deleted index.
            if (ret2 == 0)
            {
                // 測定点の情報をリフレッシュする
                for (int i = 0; i < 2; i++)
                {
                    if (_model.GetPno(SelectedSokIdx + i, out sno) == 0)
                    {
                        var msg = string.Empty;
                        // 策点の野帳情報を取得して、存在しているかを確認する。
                        var res = _model.GetPnoList(SelectedSokIdx + i, out int kno, out int bno, out sno);
                        if (res != 0) msg = Resources.None2;
                        else if (_model.CheckAVD(kno, bno, sno)) msg = "〇";
                        else msg = Resources.None2;
                        newSokItems[SelectedSokIdx + i].Yacho = msg;
                    }
                }
            }

            // 閉合トラバースの特殊対応
            if (_model.CurrentTrvCalcType == TrvCalcType.Heigo)
            {
                // 閉合トラバースの場合のみ
                if (cnt > 0 && cnt == SelectedSokIdx)
                {
                    // 最初の点の野帳の有無を判定して変更する
                    var msg = string.Empty;
                    // 測点の情報と、野帳の有無を確認して識別を更新する
                    var res = _model.GetPnoList(0, out int kno, out int bno, out sno);
                    if (res != 0) msg = Resources.None2;
                    else if (_model.CheckAVD(kno, bno, sno)) msg = "〇";
                    else msg = Resources.None2;
                    newSokItems[0].Yacho = msg;
                }
            }
            SokItems = newSokItems;
            return true;
        }

        /// <summary>
        /// コマンド(野帳)
        /// </summary>
        /// <returns>Task</returns>
        private async Task<bool> OnBtnAvd()
        {
            // 一覧が選択されていない場合、処理を終了する。
            if (SelectedSokIdx < 0)
            {
                await App.Error(Resources.Regist, Resources.AlertSelectSurveyPointAddFiedlBook);
                return false;
            }

            // 点番号と行番号の関係から、器械点、後視点、測点を求める。
            var ret = _model.GetPnoList(SelectedSokIdx, out int kno, out int bno, out int sno);
            if (ret != 0)
            {
                await App.Error(Resources.FieldBookInput, Resources.AlertUnknownTargetFieldBook);
                return false;
            }

            var msg = string.Empty;
            // As in AddTanPno, the first two rows need an explicit confirmation showing the
            // derived points before entry.
            if (SelectedSokIdx <= 1)
            {
                var kpt = new DbCoordinateExt();
                var bpt = new DbCoordinateExt();
                var spt = new DbCoordinateExt();

                var kname = string.Empty;
                if (_model.GetPnt(kno, ref kpt)) kname = kpt.Name;
                var bname = string.Empty;
                if (_model.GetPnt(bno, ref bpt)) bname = bpt.Name;
                var sname = string.Empty;
                if (_model.GetPnt(sno, ref spt)) sname = spt.Name;
                // 野帳へ登録するかを問い合わせる
                msg = "器械点[" + (kno.ToString()).PadLeft(4) + ":" + (kname).PadLeft(12) + "]" + Environment.NewLine +
                      "後視点[" + (bno.ToString()).PadLeft(4) + ":" + (bname).PadLeft(12) + "]" + Environment.NewLine +
                      "測点[" + (sno.ToString()).PadLeft(4) + ":" + (sname).PadLeft(12) + "]" + Environment.NewLine +
                      "の野帳入力を行ないます。";
                var res = await App.Confirm(Resources.FieldBookInput, msg);

                // はいキーでなければ 終了
                if (!res)
                {
                    return false;
                }
            }

            // 既存の野帳値があれば、初期値として表示する。
            double[] attr = null;
            if (_model.GetYacho(kno, bno, sno, out double ha, out double va, out double sd))
            {
                attr = new double[] { ha, va, sd };
            }
            // 野帳入力ポップアップ
            var yacho = await Popup.ShowAsync<double[]>(PopupType.TrvCalcInputFieldBook, attr);

            ha = yacho[0];
            va = yacho[1];
            sd = yacho[2];
            _model.PutYacho(kno, bno, sno, ha, va, sd);

            // 測定点の情報と、野帳の有無を確認して識別を更新する
            msg = string.Empty;
            // The marker is recomputed after PutYacho.
            if (_model.CheckAVD(kno, bno, sno)) msg = "〇";
            else msg = Resources.None2;
            var items = new List<TrvSokDataItem>(SokItems);
            items[SelectedSokIdx].Yacho = msg;
            SokItems = items;
            return true;
        }
        /// <summary>
        /// コマンド(挿入)
        /// </summary>
        private void OnBtnIns()
        {
            _insertMode = !_insertMode;
            if (_insertMode)
            {
                SetButtonText(1, Resources.Cancel_Jap2);
                AddBtnText = Resources.Regist;
            }
            else
            {
                SetButtonText(1, Resources.Insert);
                AddBtnText = Resources.Add;
            }
        }

        /// <summary>
        /// コマンド(計算)
        /// </summary>
        /// <returns>Task</returns>
        private async Task<bool> OnBtnCal()
        {
            // 野帳検査
            var ret = await _model.CheckYacho();
            // 「はい」ボタン下がされていない場合
            if (!ret)
                return false;

            // 計算メッセージ 計算を開始しますか？
            ret = await App.Confirm(Resources.CalculateConfirm, Resources.AlertStartCalculating);
            if (!ret)
                return false;

            // トラバース計算 
            return await _model.CalcTrv();
        }

        /// <summary>
        /// コマンド(自動)
        /// </summary>
        private async void OnBtnAuto()
        {
            // 自動登録メッセージ *自動登録しますか？
            var ret = await App.Confirm(Resources.AutoRegist, Resources.AlertStartAutoRegist);
            if (!ret)
                return;

            // 自動登録 野帳から自動登録します。
            if (!_model.AutoCalcPno())
            {
                await App.Error(Resources.InputError, Resources.AlertNotExistYachoList);
                return;
            }

            SetSokData();
        }
        /// <summary>
        /// Reloads every row's name from the coordinate data, then replaces SokItems, because PName
        /// has no change notification of its own.
        /// </summary>
        public void OnInputPointLostForces(object obj, EventArgs args)
        {
            foreach (var item in SokItems)
            {
                item.UpdatePointInfo();
            }
            SokItems = new List<TrvSokDataItem>(SokItems);
        }
    }
}
