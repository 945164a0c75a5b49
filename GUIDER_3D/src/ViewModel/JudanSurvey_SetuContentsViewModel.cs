/*
 * Runs the setup-entry step of a longitudinal survey, where the user picks the instrument (total
 * station or level) and then enters the backsight for one setup. JudanSurveySettiSelViewModel
 * records the instrument kind through SetNewTpKnd and opens JudanSurveySettiInpViewModel. That
 * screen loads record slot 0 from the model, fills its fields from the stored record when
 * correcting or from defaults when entering new data, and checks and writes them back in DataPut
 * before moving to the observation screen. Both derive from JudanSurveyViewModel and pass state
 * between screens only through the model it supplies, such as the current setup index and the
 * popup selection values.
 */
using Melvovex.Calc;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using IconType = ProjectSally.View.IconType;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 経過標・対象物 設定値入力画面モデル
    /// </summary>
    public class JudanSurveySettiInpViewModel : JudanSurveyViewModel
    {

        /// <summary>
        /// Starts true; the only place that clears it is SetupData, for a loop survey whose Hoho is
        /// NIHEN.
        /// </summary>
        private bool _kndComboEnable = true;
        private J_KKND _mode;
        /// <summary>
        /// Index into KndList, which OnShown fills with Bm then OdanTp, so 0 selects the BM branch
        /// and 1 the TP branch in SetupData and DataPut.
        /// </summary>
        private int _knd;
        private List<string> _kndList;
        private string _kanKndName;
        private string _tpCnt;
        private string _bmName;
        private List<string> _tpNameList;
        private string _tpName;
        /// <summary>
        /// Distance for the BM case; NaN means not entered, and DataPut refuses to save a BM while
        /// it is NaN.
        /// </summary>
        private double _kyo;
        private List<double> _fsList;
        /// <summary>
        /// The numeric fields below use NaN as the empty marker; DataPut checks each required one
        /// with double.IsNaN.
        /// </summary>
        private double _fs;
        private double _ha;
        private double _va;
        private double _sd;
        private double _vd;
        /// <summary>
        /// Stn and Pls are always derived from Tui through TuiToSta, or set to NaN when Tui holds
        /// no value.
        /// </summary>
        private double _stn;
        private double _pls;
        private double _tui;
        private bool _bmVisibility;
        private bool _tpTuiVisibility;
        private bool _tpStaVisibility;
        private bool _TsVisibility;
        private bool _levelVisibility;

        /// <summary>
        /// Pairs each offered TP name with its index in the model, since TpNameList holds names
        /// only; lookups by name take the first match, so a repeated name always resolves to its
        /// earliest index.
        /// </summary>
        private List<(int Id, string Name)> _tpNameData = new List<(int Id, string Name)>();

        /// <summary>
        /// Working record; SetupData replaces it with the record read from slot 0, and DataPut
        /// edits it in place and writes it back.
        /// </summary>
        private JInput_Work _dat = new JInput_Work();
        private bool _stnInp;    // 距離入力タイプ（true = STN,false = 追加距離)
        private int _idx;        // 経過標位置/目印位置
        private bool _teiseiFlg; // 修正フラグ
        private bool _insFlg;    // 挿入フラグ
        /// <summary>
        /// Set by OnRecord when no distance has been measured yet, so that the next OnMeasure
        /// records and advances; OnMeasure clears it before acting.
        /// </summary>
        private bool _isRecord = false; // 自動距離記録フラグ

        public J_KKND Mode
        {
            get => _mode;
            set => Set(ref _mode, value);
        }
        /// <summary>
        /// Setting Knd also switches the BM and TP field visibility at once through OnChangeKnd.
        /// </summary>
        public int Knd
        {
            get => _knd;
            set
            {
                Set(ref _knd, value);
                OnChangeKnd();
            }
        }

        public List<string> KndList
        {
            get => _kndList;
            set => Set(ref _kndList, value);
        }

        public string KanKndName
        {
            get => _kanKndName;
            set => Set(ref _kanKndName, value);
        }

        public string TpCnt
        {
            get => _tpCnt;
            set => Set(ref _tpCnt, value);
        }
        public string BmName
        {
            get => _bmName;
            set => Set(ref _bmName, value);
        }

        public bool KndComboEnable
        {
            get => _kndComboEnable;
            set => Set(ref _kndComboEnable, value);
        }

        public List<string> TpNameList
        {
            get => _tpNameList;
            set => Set(ref _tpNameList, value);
        }
        public string TpName
        {
            get => _tpName;
            set => Set(ref _tpName, value);
        }

        public double Kyo
        {
            get => _kyo;
            set => Set(ref _kyo, value);
        }

        public List<double> FsList
        {
            get => _fsList;
            set => Set(ref _fsList, value);
        }
        public double Fs
        {
            get => _fs;
            set => Set(ref _fs, value);
        }
        public double Ha
        {
            get => _ha;
            set => Set(ref _ha, value);
        }
        public double Va
        {
            get => _va;
            set => Set(ref _va, value);
        }
        public double Sd
        {
            get => _sd;
            set => Set(ref _sd, value);
        }
        public double Vd
        {
            get => _vd;
            set => Set(ref _vd, value);
        }

        public double Stn
        {
            get => _stn;
            set => Set(ref _stn, value);
        }

        public double Pls
        {
            get => _pls;
            set => Set(ref _pls, value);
        }

        public double Tui
        {
            get => _tui;
            set => Set(ref _tui, value);
        }

        public bool BmVisibility
        {
            get => _bmVisibility;
            set => Set(ref _bmVisibility, value);
        }

        public bool TpTuiVisibility
        {
            get => _tpTuiVisibility;
            set => Set(ref _tpTuiVisibility, value);
        }

        public bool TpStaVisibility
        {
            get => _tpStaVisibility;
            set => Set(ref _tpStaVisibility, value);
        }

        public bool TsVisibility
        {
            get => _TsVisibility;
            set => Set(ref _TsVisibility, value);
        }

        public bool LevelVisibility
        {
            get => _levelVisibility;
            set => Set(ref _levelVisibility, value);
        }

        public SyncCommand ChangeTuiStnDispCommand { get; }

        public SyncCommand TpListCommand { get; }

        public SyncCommand SeekTpLenCommand { get; }

        public JudanSurveySettiInpViewModel()
        {
            ChangeTuiStnDispCommand = new SyncCommand(ChangeTuiStn);
            TpListCommand = new SyncCommand(TpList);
            SeekTpLenCommand = new SyncCommand(SeekTpLen);
        }

        /// <summary>
        /// Order matters: _stnInp is read before OnChangeKnd uses it, and the name list and
        /// _tpNameData are built before SetupData, which may pick TpNameList.Last() and look names
        /// up through OnChangeTp.
        /// </summary>
        public override void OnShown()
        {
            KndList = new List<string>() { Properties.Resources.Bm, Properties.Resources.OdanTp };

            _stnInp = _model.GetStnInp();
            OnChangeKnd();

            // 測点名のリストを作成
            var tpName = new List<string>();
            // Cleared first because the list is rebuilt every time the screen is shown.
            _tpNameData.Clear();

            var cnt = _model.CntTpName();
            for (int i = 0; i < cnt; i++)
            {
                var name = _model.GetTpName(i);
                // Keeps only names whose TpIdx is below the current setup index, so only earlier
                // points can be chosen.
                if (name.TpIdx < _model.GetTpIdx())
                {
                    tpName.Add(name.Sok_Name);
                    _tpNameData.Add((i, name.Sok_Name));
                }
            }

            TpNameList = tpName;
            FsList = _model.GetFsList();

            SetupData();
        }

        /// <summary>
        /// Fills every field for the setup at the model's current index; OnSearch and OnDel call it
        /// again to reload after the index or data changes.
        /// </summary>
        private void SetupData()
        {
            _idx = _model.GetTpIdx();

            // The data is loaded before KansokuRead reads slot 0 from it.
            _model.KansokuLoad();

            // A return of 0 from KansokuRead means a stored record exists, which puts the screen
            // in correction mode.
            _teiseiFlg = _model.KansokuRead(0, out _dat) == 0;

            var tp = _model.GetTpData(_idx);
            // A slot created by InsTpData is marked Ins_Dat, which switches the screen to its
            // insert-mode button set.
            _insFlg = (tp.Knd == JTbl_Knd.Ins_Dat);
            var j = _model.GetBM_Joho();               //対象物測量情報
            // In an out-and-back survey, or when Hoho is HUKUSIKI, the setup is on the start BM.
            // Otherwise it is on the end BM. DataPut picks the name with the same rule.
            if (_model.GetTpOuro() || j.Hoho == J_HOHO.HUKUSIKI)
            {//往復観測の場合
                BmName = j.Sbm_Name;
            }
            else
            {
                BmName = j.Ebm_Name;
            }

            // Fixes the BM/TP choice for a loop survey whose Hoho is NIHEN, matching the BM-branch
            // condition below that excludes that case.
            if (j.Hoho == J_HOHO.NIHEN && !_model.GetTpOuro())
            {
                // 網羅観測の場合、単／標は変更不可とする
                KndComboEnable = false;
            }

            // Blanks the point fields so values from a previous run of SetupData do not carry over
            // into a different setup.
            TpName = string.Empty;
            Tui = double.NaN;
            Stn = double.NaN;
            Pls = double.NaN;
            Kyo = double.NaN;

            // The BM branch is taken only when the stored record is a BM (Sok_Knd SBM), and only
            // when it is being corrected or this is the first setup (_idx == 0). For a loop survey
            // it is also taken only when Hoho is not NIHEN. Every other case falls through to the TP
            // branch, including a fresh setup past the first.
            if ((_dat.SettiJoho.Sok_Knd == (int)J_SKND.SBM) && ((_teiseiFlg) || (_idx == 0)) && (j.Hoho != J_HOHO.NIHEN || _model.GetTpOuro()))
            {
                Knd = 0;

                if (_teiseiFlg)
                {   // 修正
                    Kyo = _dat.SettiJoho.Tuika;
                }
                else if (!_model.GetTpOuro())
                {   // 入力
                    // Only a new BM entry on a loop survey gets a preset distance; on an
                    // out-and-back survey Kyo stays NaN until typed.
                    Kyo = _model.GetOuroEBMLen();
                }
            }
            else
            {
                Knd = 1;

                if (_teiseiFlg)
                {   // 修正
                    TpName = _dat.SettiJoho.Sok_Name;

                    // A stored null-marker distance shows as an empty field, and the station
                    // fields are cleared with it.
                    Tui = JudanSyubo.IsNull(_dat.SettiJoho.Tuika) ? double.NaN : _dat.SettiJoho.Tuika;
                    if (_dat.SettiJoho.Tuika < JudanSyubo.NULL_VAL)
                    {
                        int sta = 0;
                        double plus = 0;
                        _model.TuiToSta(_dat.SettiJoho.Tuika, ref sta, ref plus);
                        Stn = sta;
                        Pls = plus;
                    }
                    else
                    {
                        Stn = double.NaN;
                        Pls = double.NaN;
                    }
                }
                else
                {   // 入力
                    // New TP entry: proposes the last earlier point name and copies its distance
                    // through OnChangeTp.
                    if (TpNameList.Count > 0)
                    {
                        TpName = TpNameList.Last();
                        OnChangeTp();
                    }
                    else
                    {
                        // With no earlier points, the model supplies a default name and distance;
                        // a distance at or above NULL_VAL counts as none, so all three distance
                        // fields go empty.
                        _dat.SettiJoho.Sok_Knd = (int)J_SKND.TP;
                        string name = string.Empty;
                        var tui = 0.0;
                        _model.GetDefTpName(ref name, ref tui);
                        TpName = name;
                        if (tui < JudanSyubo.NULL_VAL)
                        {
                            int sta = 0;
                            double plus = 0;
                            _model.TuiToSta(tui, ref sta, ref plus);
                            Tui = tui;
                            Stn = sta;
                            Pls = plus;

                        }
                        else
                        {
                            Tui = double.NaN;
                            Stn = double.NaN;
                            Pls = double.NaN;
                        }
                    }
                }
            }
            // Called again because Knd may be assigned the same value, and the visibility must
            // still match the current _stnInp.
            OnChangeKnd();

            // The instrument kind comes from the loaded record, not from the screen, and decides
            // which measurement fields are shown.
            Mode = (J_KKND)_dat.SettiJoho.Kan_Knd;

            // Kinds other than TS and LV leave the previous visibility and values as they were.
            switch (Mode)
            {
                case J_KKND.TS:
                    TsVisibility = true;
                    LevelVisibility = false;
                    // New TS entries start with the model's common foresight height, while the
                    // angles and slope distance start empty.
                    Fs = _teiseiFlg ? _dat.SettiJoho.Fs : _model.GetComFs();
                    Ha = _teiseiFlg ? _dat.SettiJoho.Ha : double.NaN;
                    Va = _teiseiFlg ? _dat.SettiJoho.Va : double.NaN;
                    Sd = _teiseiFlg ? _dat.SettiJoho.Sd : double.NaN;
                    Vd = double.NaN;
                    break;
                case J_KKND.LV:
                    TsVisibility = false;
                    LevelVisibility = true;
                    Fs = double.NaN;
                    Ha = double.NaN;
                    Va = double.NaN;
                    Sd = double.NaN;
                    // A level record keeps its reading in the Fs field of the record, the same
                    // place DataPut writes Vd.
                    Vd = _teiseiFlg ? _dat.SettiJoho.Fs : double.NaN;
                    break;
            }

            // Button texts map to OnButton0 through OnButton5; an empty text hides the button, and
            // the handlers also check the mode themselves.
            if (_teiseiFlg)
            {   //修正
                SetButtonText(0, Properties.Resources.End);
                SetButtonText(1, Properties.Resources.Search);
                // Insert is offered only while the setup count is below JTP_MAX, the same limit
                // OnIns checks.
                SetButtonText(2, _model.GetTpCnt() < JudanSurveyModel.JTP_MAX ? Properties.Resources.Insert : string.Empty);
                SetButtonText(3, Properties.Resources.Delete);
                SetButtonText(4, string.Empty);
                SetButtonText(5, Properties.Resources.Next);
            }
            else
            {   // 入力
                if (_insFlg)
                {   // 挿入
                    SetButtonText(0, string.Empty);
                    SetButtonText(1, string.Empty);
                    SetButtonText(2, string.Empty);
                    SetButtonText(3, Properties.Resources.Release);
                    SetButtonText(4, Properties.Resources.Prev);
                    SetButtonText(5, Properties.Resources.Next);
                }
                else
                {   // 通常
                    SetButtonText(0, Properties.Resources.End);
                    SetButtonText(1, Properties.Resources.Search);
                    SetButtonText(2, string.Empty);
                    SetButtonText(3, string.Empty);
                    SetButtonText(4, Properties.Resources.Prev);
                    SetButtonText(5, Properties.Resources.Next);
                }
            }

            KanKndName = _model.GetTpOuro() ? Properties.Resources.OuroSurvey : Properties.Resources.FukuroSurvey;
            // Shows position and total, each right-aligned to three characters; for index 0 of 12
            // setups the text is "  1/ 12".
            TpCnt = string.Format($"{_idx + 1, 3}/{_model.GetTpCnt(),3}");
        }

        /// <summary>
        /// For a TP, only one distance field is shown: station plus offset when _stnInp is true,
        /// cumulative distance when it is false.
        /// </summary>
        private void OnChangeKnd()
        {
            // 縦断種別：0=BM,1=TP
            if (Knd == 0)
            {
                BmVisibility = true;
                TpTuiVisibility = false;
                TpStaVisibility = false;
            }
            else
            {
                BmVisibility = false;
                if (_stnInp)
                {
                    TpStaVisibility = true;
                    TpTuiVisibility = false;
                }
                else
                {
                    TpStaVisibility = false;
                    TpTuiVisibility = true;
                }
            }
        }
        /// <summary>
        /// Copies the distance of the point named in TpName; if the name is not in _tpNameData, the
        /// fields are left untouched.
        /// </summary>
        private void OnChangeTp()
        {
            int id = -1;
            foreach (var (Id, Name) in _tpNameData)
            {
                if (Name.Equals(TpName))
                {
                    id = Id;
                    break;
                }
            }

            if (id < 0)
            {
                return;
            }

            var data = _model.GetTpName(id);
            switch (data.Sok_Knd)
            {
                // Only these two point kinds carry a distance to copy; any other kind clears the
                // distance fields.
                case 11:
                case 12:
                    Tui = data.Tuika;
                    if (data.Tuika < JudanSyubo.NULL_VAL)
                    {
                        int sta = 0;
                        double plus = 0;
                        _model.TuiToSta(data.Tuika, ref sta, ref plus);
                        Stn = sta;
                        Pls = plus;
                    }
                    else
                    {
                        Stn = double.NaN;
                        Pls = double.NaN;
                    }
                    break;
                default:
                    Tui = double.NaN;
                    Stn = double.NaN;
                    Pls = double.NaN;
                    break;
            }
        }

        /// <summary>
        /// Not available for an inserted slot; after a confirmed pick, the screen reloads if the
        /// new index is still within the count, otherwise it goes back to the selection screen.
        /// </summary>
        private async void OnSearch()
        {
            if (!_insFlg)
            {
                var ret = await Popup.ShowAsync<bool>(PopupType.JudanSurveyTpLst);
                if (ret)
                {
                    if (_model.GetTpIdx() < _model.GetTpCnt())
                    {
                        SetupData();
                    }
                    else
                    {
                        await DirectJump(typeof(JudanSurveySettiSelViewModel));
                    }
                }
            }
        }

        /// <summary>
        /// Only in correction mode and below JTP_MAX; after confirmation it inserts a slot at the
        /// current index and opens the selection screen, where the new slot's instrument kind is
        /// chosen.
        /// </summary>
        private async void OnIns()
        {
            if (_teiseiFlg)
            {   // 修正
                if (_model.GetTpCnt() < JudanSurveyModel.JTP_MAX)
                {
                    var ret = await App.Confirm(
                        Properties.Resources.Confirm,
                        Properties.Resources.AlertInsertSetupData,
                        IconType.Confirm,
                        true);

                    if (ret)
                    {
                        _model.InsTpData(_idx);
                        await DirectJump(typeof(JudanSurveySettiSelViewModel));
                    }
                }
            }
        }

        /// <summary>
        /// In correction mode this deletes the current setup after confirmation and reloads, or
        /// leaves when no setup remains at the index. In insert mode it drops the inserted slot
        /// without asking and reloads the setup now at that index.
        /// </summary>
        private async void OnDel()
        {
            if (_teiseiFlg)
            {   // 修正
                var ret = await App.Confirm(
                    Properties.Resources.Confirm,
                    Properties.Resources.AlertDeleteSetupData,
                    IconType.Confirm,
                    true);

                if (ret)
                {
                    _model.DelTpData(_idx);
                    if (_model.GetTpIdx() < _model.GetTpCnt())
                    {
                        SetupData();
                    }
                    else
                    {
                        await DirectJump(typeof(JudanSurveySettiSelViewModel));
                    }
                }
            }
            else
            {
                if (_insFlg)
                {   // 挿入
                    _model.DelTpData(_idx);
                    SetupData();
                }
            }
        }

        /// <summary>
        /// Returns to the instrument selection only when entering new data; in correction mode the
        /// button is hidden and this does nothing.
        /// </summary>
        private async void OnPrev()
        {
            if (!_teiseiFlg)
            {   // 入力
                await DirectJump(typeof(JudanSurveySettiSelViewModel));
            }
        }

        /// <summary>
        /// データ入力
        /// </summary>
        /// <param name="showError">入力エラーダイアログ表示可否</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<bool> DataPut(bool showError = true)
        {
            // Checks the fields, copies them into the working record and writes it to slot 0. It
            // returns false at the first missing value without writing anything, and shows the
            // error dialog only when showError is true.
            _dat.Knd = JTbl_Knd.Setti;
            if (Knd == 0)
            {
                _dat.SettiJoho.Sok_Knd = (int)J_SKND.SBM;
                var j = _model.GetBM_Joho();
                if (_model.GetTpOuro() || j.Hoho == J_HOHO.HUKUSIKI)
                {
                    _dat.SettiJoho.Sok_Name = j.Sbm_Name;
                }
                else
                {
                    _dat.SettiJoho.Sok_Name = j.Ebm_Name;
                }

                // A BM setup cannot be saved without a distance, whereas a TP may be saved without
                // one.
                if (double.IsNaN(this.Kyo))
                {
                    if (showError)
                    {
                        await App.Error(
                            Properties.Resources.InputError,
                            Properties.Resources.AlertInputSingleDistance,
                            IconType.Error,
                            true
                            );
                    }
                    return false;
                }
                _dat.SettiJoho.Tuika = Kyo;
            }
            else
            {
                _dat.SettiJoho.Sok_Knd = (int)J_SKND.TP;
                if(string.IsNullOrEmpty(TpName))
                {
                    if (showError)
                    {
                        await App.Error(
                            Properties.Resources.InputError,
                            Properties.Resources.AlertInputBacksightName,
                            IconType.Error,
                            true
                            );
                    }
                    return false;
                }
                _dat.SettiJoho.Sok_Name = TpName;
                // An empty TP distance is stored as NULL_VAL, the marker SetupData and OnChangeTp
                // test against when reading back.
                _dat.SettiJoho.Tuika = double.IsNaN(this.Tui) ? JudanSyubo.NULL_VAL : Tui;
            }

            // Branches on the record's instrument kind rather than on Mode; any kind other than TS
            // is checked and stored as a level reading.
            if (_dat.SettiJoho.Kan_Knd == (int)J_KKND.TS)
            {
                // TS
                if (double.IsNaN(Fs))
                {
                    if (showError)
                    {
                        await App.Error(
                            Properties.Resources.InputError,
                            Properties.Resources.AlertInputForesightHeight,
                            IconType.Error,
                            true
                            );
                    }
                    return false;
                }
                if (double.IsNaN(Ha))
                {
                    if (showError)
                    {
                        await App.Error(
                            Properties.Resources.InputError,
                            Properties.Resources.AlertInputHorizontalAngle,
                            IconType.Error,
                            true
                            );
                    }
                    return false;
                }
                if (double.IsNaN(Va))
                {
                    if (showError)
                    {
                        await App.Error(
                            Properties.Resources.InputError,
                            Properties.Resources.AlertInputVerticalAngle,
                            IconType.Error,
                            true
                            );
                    }
                    return false;
                }
                if (double.IsNaN(Sd))
                {
                    if (showError)
                    {
                        await App.Error(
                            Properties.Resources.InputError,
                            Properties.Resources.AlertInputSlopeDistance,
                            IconType.Error,
                            true
                            );
                    }
                    return false;
                }
                _dat.SettiJoho.Fs = Fs;
                _dat.SettiJoho.Ha = Ha;
                _dat.SettiJoho.Va = Va;
                _dat.SettiJoho.Sd = Sd;
            }
            else
            {
                // LV
                if (double.IsNaN(Vd))
                {
                    if (showError)
                    {
                        await App.Error(
                            Properties.Resources.InputError,
                            Properties.Resources.AlertInputUpperPipeReading,
                            IconType.Error,
                            true
                            );
                    }
                    return false;
                }
                _dat.SettiJoho.Fs = Vd;
            }

            // フォーサイトリスト更新
            _model.SetFsToList(Fs);
            // Storing _stnInp here lets the next OnShown restore the user's choice of distance
            // input.
            _model.SetComFs(Fs);
            _model.SetStnInp(_stnInp);

            // Written only after every check has passed, so a failed DataPut leaves the stored
            // record unchanged.
            _model.KansokuWrite(0, _dat);

            // 福呂読みの場合で、使用した測点は、GotフラグをONにする　
            if (!_model.GetTpOuro())
            {
                var j = _model.GetBM_Joho();
                if (j.Hoho == J_HOHO.NIHEN)
                {
                    var fukuKei = _model.FukuSokCnt();
                    for (int fukuicnt = 0; fukuicnt < fukuKei; fukuicnt++)
                    {
                        var fo = _model.FukuSokuRead(fukuicnt);
                        if (fo.Sok_Name.Equals(TpName))
                        {
                            fo.Got = true;
                            _model.FukuSokuWrite(fukuicnt, fo);
                            break;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Moves to the observation screen only when DataPut succeeds; otherwise the user stays
        /// here with the error shown.
        /// </summary>
        private async void OnNext()
        {
            var ret = await this.DataPut();
            if (ret)
            {
                await DirectJump(typeof(JudanSurveyKansokuViewModel));
            }
        }

        /// <summary>
        /// The End button, which is hidden and ignored for an inserted slot, leads to the
        /// JudanSurveyOufukuViewModel screen without saving.
        /// </summary>
        public override async void OnButton0()
        {
            if (!_insFlg)
            {   // 通常
                await DirectJump(typeof(JudanSurveyOufukuViewModel));

            }
        }

        public override void OnButton1()
        {
            OnSearch();
        }

        public override void OnButton2()
        {
            OnIns();
        }

        public override void OnButton3()
        {
            OnDel();
        }

        public override void OnButton4()
        {
            OnPrev();
        }

        public override void OnButton5()
        {
            OnNext();
        }

        /// <summary>
        /// 距離/測点入力タイプ変更
        /// </summary>
        private void ChangeTuiStn()
        {
            // The toggle is stored in the model only by DataPut or SeekTpLen, so leaving the
            // screen another way loses it.
            _stnInp = !_stnInp;
            OnChangeKnd();
        }

        /// <summary>
        /// Preselects the current name in the picker, or passes -1 when TpName matches no earlier
        /// point.
        /// </summary>
        private async void TpList()
        {
            int id = -1;
            foreach (var entry in _tpNameData)
            {
                if (entry.Name.Equals(TpName))
                {
                    id = entry.Id;
                    break;
                }
            }

            _model.SeekTp_SelectedId = id;
            var ret = await Popup.ShowAsync<bool>(PopupType.JudanSurveySeekTp);
            if (ret)
            {
                var name = string.Empty;
                // Maps the picked index back to a name; if the index is not in _tpNameData, TpName
                // becomes empty and OnChangeTp leaves the distances as they were.
                for (int i = 0; i < _tpNameData.Count; i++)
                {
                    if (_tpNameData[i].Id == _model.SeekTp_SelectedId)
                    {
                        name = _tpNameData[i].Name;
                        break;
                    }
                }
                TpName = name;
                OnChangeTp();
            }
        }

        /// <summary>
        /// The input type is sent to the model before the popup opens, and on success the name and
        /// cumulative distance come back from the model with Stn and Pls derived from them.
        /// </summary>
        private async void SeekTpLen()
        {
            _model.SetStnInp(_stnInp);
            var ret = await Popup.ShowAsync<bool>(PopupType.JudanSurveySeekTpLen);
            if (ret)
            {
                TpName = _model.SeekTp_Sok_Name;
                Tui = _model.SeekTp_Tuika;
                int no = 0;
                double plus = 0;
                _model.TuiToSta(Tui, ref no, ref plus);
                Stn = no;
                Pls = plus;
            }
        }

        /// <summary>
        /// 自動観測(TS測定)
        /// 自動観測時に測定値を自動で反映したらそのまま観測モードに進む
        /// </summary>
        public override async void OnMeasure()
        {
            // While measuring in TS mode, every measurement updates Sd; the angles are taken and
            // recorded only once OnRecord has set _isRecord.
            if (_dat.SettiJoho.Kan_Knd == (int)J_KKND.TS)
            {
                Sd = MeasureData.SD;

                if (_isRecord)
                {
                    _isRecord = false;
                    await StopMeasure();
                    // Instrument angles arrive in radians and are converted with AngUtil.RadToDms
                    // before being shown.
                    Ha = Melvovex.Calc.AngUtil.RadToDms(MeasureData.HA);
                    var va = Melvovex.Calc.AngUtil.VerticalAngleOffset(MeasureData.VA);      // CS2向けの特別処理
                    Va = Melvovex.Calc.AngUtil.RadToDms(va);
                    await RecAndShot("縦断観測", null);
                    // The 100 ms pause runs on a worker thread so that the screen stays responsive
                    // before the sound plays.
                    await System.Threading.Tasks.Task.Run(() => System.Threading.Thread.Sleep(100));
                    SoundManager.Play(SoundType.RecData);
                    // Goes through DataPut like the Next button, so a missing value still stops
                    // the move.
                    OnNext();
                }
            }
        }

        /// <summary>
        /// 距離、水平角、鉛直角を自動記録
        /// </summary>
        public override async void OnRecord()
        {
            // Measuring is stopped first; with a distance already present it records at once,
            // otherwise it starts measuring and leaves the recording to the next OnMeasure.
            if (_dat.SettiJoho.Kan_Knd == (int)J_KKND.TS)
            {
                await StopMeasure();
                if (!double.IsNaN(Sd))
                {
                    Ha = Melvovex.Calc.AngUtil.RadToDms(MeasureData.HA);
                    var va = Melvovex.Calc.AngUtil.VerticalAngleOffset(MeasureData.VA);      // CS2向けの特別処理
                    Va = Melvovex.Calc.AngUtil.RadToDms(va);
                    await RecAndShot("縦断観測", null);
                    await System.Threading.Tasks.Task.Run(() => System.Threading.Thread.Sleep(100));
                    SoundManager.Play(SoundType.RecData);
                    OnNext();
                }
                else
                {
                    _isRecord = true;
                    await StartMeasure();
                }
            }
        }
    }

    /// <summary>
    /// 経過標・対象物 設定値入力選択画面
    /// </summary>
    public class JudanSurveySettiSelViewModel : JudanSurveyViewModel
    {
        /// <summary>
        /// TpCnt, _idx and _insFlg mirror the same fields of the input screen and are refreshed by
        /// DataSet each time the screen is shown.
        /// </summary>
        private string _tpCnt;
        private int _idx;
        private bool _insFlg;

        public SyncCommand SettiInpTSCommand { get; }
        public SyncCommand SettiInpLevelCommand { get; }

        public string TpCnt
        {
            get => _tpCnt;
            set => Set(ref _tpCnt, value);
        }
        public JudanSurveySettiSelViewModel()
        {
            SettiInpTSCommand = new SyncCommand(SettiInpTS);
            SettiInpLevelCommand = new SyncCommand(SettiInpLevel);
        }

        public override void OnShown()
        {
            DataSet();
        }

        private void DataSet()
        {
            _idx = _model.GetTpIdx();
            var tp = _model.GetTpData(_idx);
            // An inserted slot hides Search and Prev and offers only Release; normal entry offers
            // Search and Prev.
            _insFlg = (tp.Knd == JTbl_Knd.Ins_Dat);
            if (_insFlg)
            {
                SetButtonText(1, string.Empty);
                SetButtonText(3, Properties.Resources.Release);
                SetButtonText(4, string.Empty);
            }
            else
            {
                SetButtonText(1, Properties.Resources.Search);
                SetButtonText(3, string.Empty);
                SetButtonText(4, Properties.Resources.Prev);
            }

            TpCnt = string.Format($"{_idx + 1,3}/{_model.GetTpCnt(),3}");
        }

        /// <summary>
        /// After a confirmed pick from the point list, goes straight to the input screen for the
        /// setup now at the model's index.
        /// </summary>
        public override async void OnButton1()
        {
            if (!_insFlg)
            {
                var ret = await Popup.ShowAsync<bool>(PopupType.JudanSurveyTpLst);
                if (ret)
                {
                    await DirectJump(typeof(JudanSurveySettiInpViewModel));
                }
            }
        }
        /// <summary>
        /// Removes the inserted slot and opens the input screen, which loads the setup now at that
        /// index.
        /// </summary>
        public override async void OnButton3()
        {
            if (_insFlg)
            {   // 挿入
                _model.DelTpData(_idx);
                await DirectJump(typeof(JudanSurveySettiInpViewModel));
            }
        }

        public override async void OnButton4()
        {
            if (!_insFlg)
            {   // 入力
                await DirectJump(typeof(JudanSurveyOufukuViewModel));
            }
        }

        /// <summary>
        /// Public so the instrument kind can also be set without the button command; the input
        /// screen later reads it from the loaded record's Kan_Knd.
        /// </summary>
        public void SetModeTS()
        {
            _model.SetNewTpKnd(J_KKND.TS);
        }
        /// <summary>
        /// トータルステーション入力
        /// </summary>
        private async void SettiInpTS()
        {
            SetModeTS();
            await DirectJump(typeof(JudanSurveySettiInpViewModel));
        }

        public void SetModeLV()
        {
            _model.SetNewTpKnd(J_KKND.LV);
        }
        /// <summary>
        /// レベル計入力
        /// </summary>
        private async void SettiInpLevel()
        {
            // Before a level entry, when a vision container exists, the instrument is turned to
            // the vertical at 270 degrees if the image is flipped and to 90 degrees otherwise.
            SetModeLV();

            if (VisionManager.Container != null)
            {
                if (VisionManager.Container.IsImageFlipped)
                    ServoManager.TurnToVertical(DoubleExtensions.ToRadians(270d), null);
                else
                    ServoManager.TurnToVertical(DoubleExtensions.ToRadians(90d), null);
            }
            await DirectJump(typeof(JudanSurveySettiInpViewModel));
        }
    }

    /// <summary>
    /// 縦断測量画面基本モデル
    /// </summary>
    public class JudanSurveyViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// Each screen takes the model from JudanSurveyModel.Instance(), and the screens share the
        /// survey state through it, such as the current index and the popup selections.
        /// </summary>
        protected JudanSurveyModel _model = JudanSurveyModel.Instance();

        public JudanSurveyViewModel() : base(ProgramType.JudanSurvey)
        {

        }
    }

}
