/*
 * Drives the observation screen of a cross-section survey. It loads one record at a time by index
 * into bindable properties, lets the user type or measure values, checks them, writes them back
 * through _model and then moves to the next index. DataSet fills the properties for the index in
 * _Idx and sets _Teisei and _InsFlg, which FncSet then reads to label and enable the six footer
 * buttons. _Fnc switches those buttons between a recording layout and an editing layout. OnRecord
 * and OnMeasure feed instrument readings into the same properties and end in OnNext, which stores
 * the record and loads the next one, while OnHabaChk checks distances against left and right
 * limits after each write.
 */
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Melvovex.Calc;
using ProjectSally.Common;
using ProjectSally.DatabaseExtensions;

namespace ProjectSally.ViewModel
{
    internal class OdanSurveyKansokuViewModel : OdanSurveyViewModel
    {
        /// <summary>
        /// Record loaded by the last DataSet call. It is kept whether or not the read succeeded.
        /// </summary>
        OInput_Work _Data;
        /// <summary>
        /// Footer layout: 0 shows the recording buttons and 1 shows the editing buttons. OnButton0
        /// flips it with XOR, so only these two values occur.
        /// </summary>
        int _Fnc = 0;
        /// <summary>
        /// Current index, starting at 1. OnFront keeps it from going below 1, and OnNext stops once
        /// it reaches SIJUNTEN_MAX.
        /// </summary>
        int _Idx;
        /// <summary>
        /// True when the record at the current index was read with ErrorTypes.Normal (an existing
        /// record), false for an index that has no record yet.
        /// </summary>
        bool _Teisei;
        /// <summary>
        /// True when the loaded record is of kind Oins_Dat, the kind left by KansokuIns. OnNext
        /// turns it into a normal record by writing kind OsijunD.
        /// </summary>
        bool _InsFlg;
        /// <summary>
        /// Last alert bits from OnHabaChk: 0x01 for a negative distance beyond _LimitL, 0x02 for a
        /// positive distance beyond _LimitR, 3 for both.
        /// </summary>
        int _BytChk;
        /// <summary>
        /// _FlgChk and the two limits below are reloaded from RegOdan only when OnHabaChk runs with
        /// init set. A limit of zero or less turns off the check on that side.
        /// </summary>
        bool _FlgChk;
        double _LimitL;
        double _LimitR;
        /// <summary>
        /// Bound command that passes its string argument to MemoSize.
        /// </summary>
        public SyncCommand<string> MemoSizeCommand { get; private set; }
        public OdanSurveyKansokuViewModel()
        {
            MemoSizeCommand = new SyncCommand<string>(MemoSize);
        }

        ~OdanSurveyKansokuViewModel()
        {
        }

        #region --- プロパティ ---
        string _count;
        /// <summary>
        /// Position text built by DataSet, for example "005 / 011".
        /// </summary>
        public string Count
        {
            get { return _count; }
            set { Set<string>(ref _count, value, "Count"); }
        }
        bool _ksn;
        public bool Ksn
        {
            get { return _ksn; }
            // Ksn and Hojo exclude each other. Turning Ksn on clears and disables Hojo, and
            // turning it off re-enables Hojo. Setting Hojo to false from here runs Hojo's setter,
            // which only re-enables KsnEnable and does not touch Ksn, so the two setters never
            // call each other in a loop.
            set
            { if (value == true) { Hojo = false; HojoEnable = false; } else { HojoEnable = true; } Set<bool>(ref _ksn, value, "Ksn"); }
        }
        bool _ksnEnable;
        public bool KsnEnable
        {
            get { return _ksnEnable; }
            set { Set<bool>(ref _ksnEnable, value, "KsnEnable"); }
        }
        bool _hojo;
        public bool Hojo
        {
            get { return _hojo; }
            // Mirror of Ksn: turning Hojo on clears and disables Ksn, and turning it off
            // re-enables Ksn.
            set
            { if (value == true) { Ksn = false; KsnEnable = false; } else { KsnEnable = true; } Set<bool>(ref _hojo, value, "Hojo"); }
        }
        bool _hojoEnable;
        public bool HojoEnable
        {
            get { return _hojoEnable; }
            set { Set<bool>(ref _hojoEnable, value, "HojoEnable"); }
        }
        bool _ren;
        public bool Ren
        {
            get { return _ren; }
            set { Set<bool>(ref _ren, value, "Ren"); }
        }
        string _memo;
        public string Memo
        {
            get { return _memo; }
            set { Set<string>(ref _memo, value, "Memo"); }
        }
        bool _tp;
        public bool Tp
        {
            get { return _tp; }
            // Switching Tp off also clears TpName. OnNext writes a name only when Tp is on and
            // TpName is not empty.
            set { if (value == false) { TpName = string.Empty; } Set<bool>(ref _tp, value, "Tp"); }
        }
        string _tpName;
        public string TpName
        {
            get { return _tpName; }
            set { Set<string>(ref _tpName, value, "TpName"); }
        }
        double _fs;
        public double Fs
        {
            get { return _fs; }
            set { Set<double>(ref _fs, value, "Fs"); }
        }
        double _kh;
        public double Kh
        {
            get { return _kh; }
            set { Set<double>(ref _kh, value, "Kh"); }
        }
        double _ha;
        public double Ha
        {
            get { return _ha; }
            set { Set<double>(ref _ha, value, "Ha"); }
        }
        double _va;
        public double Va
        {
            get { return _va; }
            set { Set<double>(ref _va, value, "Va"); }
        }
        double _sd;
        public double Sd
        {
            get { return _sd; }
            set { Set<double>(ref _sd, value, "Sd"); }
        }
        SayuType _sayu;
        public SayuType Sayu
        {
            get { return _sayu; }
            set { Set<SayuType>(ref _sayu, value, "Sayu"); }
        }
        double _vd;
        public double Vd
        {
            get { return _vd; }
            set { Set<double>(ref _vd, value, "Vd"); }
        }
        double _hd;
        public double Hd
        {
            get { return _hd; }
            set { Set<double>(ref _hd, value, "Hd"); }
        }
        double _pvd;
        public double Pvd
        {
            get { return _pvd; }
            set { Set<double>(ref _pvd, value, "Pvd"); }
        }
        double _phd;
        public double Phd
        {
            get { return _phd; }
            set { Set<double>(ref _phd, value, "Phd"); }
        }

        List<string> _memoItems = new List<string>();
        /// <summary>
        /// Replaced as a whole in OnShown from _model.GetMemoList, not appended to.
        /// </summary>
        public List<string> MemoItems
        {
            get { return _memoItems; }
            set { Set<List<string>>(ref _memoItems, value, "MemoItems"); }
        }
        List<double> _fsItems = new List<double>();
        public List<double> FsItems
        {
            get { return _fsItems; }
            set { Set<List<double>>(ref _fsItems, value, "FsItems"); }
        }
        Visibility _tsTabVisibility = System.Windows.Visibility.Collapsed;
        public Visibility TSTabVisibility
        {
            get { return _tsTabVisibility; }
            set { Set<Visibility>(ref _tsTabVisibility, value, "TSTabVisibility"); }
        }

        Visibility _levellTabVisibility = System.Windows.Visibility.Collapsed;
        public Visibility LevelTabVisibility
        {
            get { return _levellTabVisibility; }
            set { Set<Visibility>(ref _levellTabVisibility, value, "LevelTabVisibility"); }
        }
        bool _isSokCheck = false;
        public bool IsSokCheck
        {
            get { return _isSokCheck; }
            set { Set<bool>(ref _isSokCheck, value, "IsSokCheck"); }
        }
        Brush _sokBGColor = new SolidColorBrush(Colors.Blue);
        /// <summary>
        /// Set to red, green or blue by SetSokMode, and to _sokOKColor or _sokNGColor by OnMeasure.
        /// </summary>
        public Brush SokBGColor
        {
            get { return _sokBGColor; }
            set { Set<Brush>(ref _sokBGColor, value, "SokBGColor"); }
        }
        string _sokDist = "0.0m";
        /// <summary>
        /// Filled by OnMeasure as "{0:F2} m". For example, a maxHaba of 3.456 is shown as "3.46 m".
        /// </summary>
        public string SokDist
        {
            get { return _sokDist; }
            set { Set<string>(ref _sokDist, value, "SokDist"); }
        }
        string _sokResult = "OK";
        public string SokResult
        {
            get { return _sokResult; }
            set { Set<string>(ref _sokResult, value, "SokResult"); }
        }
        int _tabIndex;
        /// <summary>
        /// Every assignment reruns SetGamen, and with it FncSet, and then resets Ren. Ren becomes
        /// true for the PL tab (index 2) and false for TS and LV. Any value other than 0 to 2
        /// counts as TS. Because of this, DataSet must set the tab before it copies Ren from a
        /// record, or the record's value would be overwritten.
        /// </summary>
        public int TabIndex
        {
            get { return _tabIndex; }
            set
            {
                Set<int>(ref _tabIndex, value, "TabIndex");
                SetGamen();
                switch (GetHohoTab())
                {
                    case KansokuType.TS: Ren = false; break;
                    case KansokuType.LV: Ren = false; break;
                    case KansokuType.PL:
                        Ren = true;
                        break;
                }
            }
        }
        #endregion

        #region --- overrides ---
        /// <summary>
        /// Brushes reused by OnMeasure for a passing or failing check.
        /// </summary>
        private Brush _sokOKColor = new SolidColorBrush(Colors.Blue);
        private Brush _sokNGColor = new SolidColorBrush(Colors.Red);
        /// <summary>
        /// Set by OnRecord when no distance is available yet. The next OnMeasure call consumes it
        /// and records automatically.
        /// </summary>
        private bool m_IsRecord = false;
        /// <summary>
        /// Captured in OnRecord when GetTrkContinue is on. After OnNext loads an index without a
        /// record, it restarts measurement and is then cleared.
        /// </summary>
        private bool m_IsTracking = false;
        public override void OnShown()
        {
            // Each showing starts at index 1 with the recording buttons.
            _Idx = 1;
            _Fnc = 0;
            List<double> fs = _model.GetFsList();
            FsItems = fs;
            List<string> memo = _model.GetMemoList();
            MemoItems = memo;
            IsSokCheck = _model.GetSokusenChk();
            SetSokMode(2);
            SokDist = string.Empty;
            SokResult = string.Empty;
            // Assigning BK first means the following L assignment differs from the current value,
            // even when Sayu was already L.
            Sayu = SayuType.BK;
            Sayu = SayuType.L;

            DataSet(_Idx);
            // The init call reloads the limits. Any resulting message comes from the second half
            // of the message list.
            OnHabaChk(true);

            if (_model.GetTrkContinue())
            {
                // When tracking is set to continue, the instrument view is asked to resume
                // measuring.
                BaseViewModel.Request<InstrumentStatusViewModel>(BaseViewModel.RequestType.TrkMeasure, null);
            }
        }
        #endregion

        #region --- ファンクション ---
        // 測量・フッターメニュー.観測.戻る
        public override async void OnButton0()
        {
            // Toggles between the recording and editing layouts. FncSet then relabels and
            // re-enables the buttons.
            await StopMeasure();
            _Fnc ^= 1;
            FncSet();
        }
        // 測量・フッターメニュー.観測.終了
        public override async void OnButton1()
        {
            // In the recording layout this leaves the screen through OnFinish. In the editing
            // layout it opens the width-limit dialog.
            await StopMeasure();
            if (_Fnc == 0)
            {
                OnFinish();
            }
            else
            {
                OnHabaDlg();            // 観測画面の＊モード
            }
        }

        // 測量・フッターメニュー.観測.観測点検索
        public override async void OnButton2()
        {
            // In the recording layout this opens the search popup. In the editing layout it acts
            // only for a TSK setup.
            await StopMeasure();
            if (_Fnc == 0)
            {
                OnSearch();
            }
            else
            {
                SettiType hoho = _model.GetTpHoho(_model.GetTpIdx());
                if (hoho == SettiType.TSK)
                {
                    OInput_Work tmp;
                    // Reads record 0 and turns the servo toward its stored Ha and Va. These are
                    // stored in DMS, so they are converted to radians and the vertical angle is
                    // passed through VerticalAngleOffset before turning.
                    if (_model.KansokuRead(0, out tmp) == ErrorTypes.Normal)
                    {
                        double curHa = MeasureData.HA;
                        double curVA = MeasureData.VA;
                        curVA = AngUtil.VerticalAngleOffset(curVA);

                        double rHa = AngUtil.DmsToRad(tmp.Setti.Ha);
                        double rVa = AngUtil.DmsToRad(tmp.Setti.Va);
                        rVa = AngUtil.VerticalAngleOffset(rVa);

                        ServoManager.TurnToAngles(rHa, rVa, null);
                    }
                }
            }
        }

        // 測量・フッターメニュー.観測.確認
        public override async void OnButton3()
        {
            // Acts only in the recording layout. In the editing layout this button has an empty
            // label.
            await StopMeasure();
            if (_Fnc == 0)
            { OnKakuzu(); }
        }

        // 測量・フッターメニュー.観測.1つ前へ
        public override async void OnButton4()
        {
            // Recording layout: go back one index. Editing layout: insert a record at the current
            // index.
            await StopMeasure();
            if (_Fnc == 0)
            {
                OnFront();
            }
            else
            {
                OnIns();            // 観測画面の＊モード
            }
        }

        // 測量・フッターメニュー.観測.記録
        public override async void OnButton5()
        {
            await StopMeasure();
            if (_Fnc == 0)
            {
                // Fs and Memo are added to the model's lists before OnNext checks the inputs, so
                // they are stored even if OnNext then rejects the record.
                _model.SetFsToList(Fs);
                _model.SetMemoToList(Memo);
                OnNext();

            }
            else
            {
                // Editing layout: delete the record, or release an inserted placeholder.
                OnDel();            // 観測画面の＊モード
            }
        }
        #endregion

        /// <summary>
        /// Mode 0 shows red, 1 green and 2 blue. Any other value leaves SokBGColor unchanged.
        /// </summary>
        private void SetSokMode(int mode)
        {
            switch (mode)
            {
                case 0:
                    SokBGColor = new SolidColorBrush(Colors.Red);
                    break;
                case 1:
                    SokBGColor = new SolidColorBrush(Colors.Green);
                    break;
                case 2:
                    SokBGColor = new SolidColorBrush(Colors.Blue);
                    break;
            }
        }
        /// <summary>
        /// Loads the record at idx into the properties and returns true when no record exists there
        /// yet. OnNext uses that result to decide whether to restart measurement.
        /// </summary>
        private bool DataSet(int idx)
        {
            bool sokMode = false;
            // The shown total is GetSijunCnt minus one. For example, idx 5 with GetSijunCnt 12
            // gives "005 / 011". PadLeft only pads, so a four-digit number stays four digits.
            int sijunCnt = _model.GetSijunCnt() - 1;
            Count = idx.ToString().PadLeft(3, '0') + " / " + sijunCnt.ToString().PadLeft(3, '0');

            OInput_Work data;
            // _Teisei and _InsFlg are set before SetHohoTab because the TabIndex setter runs
            // SetGamen and FncSet, which read both. The record is used below whatever the read
            // returned.
            _Teisei = (_model.KansokuRead(idx, out data) == ErrorTypes.Normal);

            _InsFlg = (data.Knd == Otbl_Knd.Oins_Dat);

            // The stored Hoho selects the tab. A value outside TS, LV and PL matches no case in
            // SetHohoTab and leaves the tab as it was.
            KansokuType kskType = (KansokuType)data.Sijun.Hoho;
            SetHohoTab(kskType);
            // Called directly as well, so SetGamen and FncSet also run when SetHohoTab changed
            // nothing.
            SetGamen();

            if (_Teisei)
            {
                // 一般データ
                sokMode = false;

                // Existing record: the flags are copied after the tab was set, so Ren here
                // replaces the tab's default.
                Ksn = data.Sijun.Kessen;
                Ren = data.Sijun.Renzoku;
                Hojo = data.Sijun.Hojo;
                Tp = data.Sijun.Tp;
                Sayu = (SayuType)data.Sijun.Sayu;
                Memo = data.Sijun.Memo;
                TpName = data.Sijun.Snm;

                Kh = data.Sijun.Kh;
                // All three types share the record's Fs and Sd fields. LV keeps Vd in Fs and Hd in
                // Sd, and PL keeps Pvd in Fs and Phd in Sd. Fields unused by the type become NaN,
                // so OnNext's NaN checks reject them if the type is switched without entering
                // values.
                switch (kskType)
                {
                    case KansokuType.TS:
                        Fs = data.Sijun.Fs;
                        Ha = data.Sijun.Ha;
                        Va = data.Sijun.Va;
                        Sd = data.Sijun.Sd;

                        Vd = double.NaN;
                        Hd = double.NaN;
                        Pvd = double.NaN;
                        Phd = double.NaN;
                        break;
                    case KansokuType.LV:
                        Fs = _model.GetComLvFs();
                        Ha = double.NaN;
                        Va = double.NaN;
                        Sd = double.NaN;

                        Vd = data.Sijun.Fs;
                        Hd = data.Sijun.Sd;

                        Pvd = double.NaN;
                        Phd = double.NaN;
                        break;
                    case KansokuType.PL:
                        Fs = _model.GetComFs();
                        Ha = double.NaN;
                        Va = double.NaN;
                        Sd = double.NaN;
                        Vd = double.NaN;
                        Hd = double.NaN;
                        Pvd = data.Sijun.Fs;
                        Phd = data.Sijun.Sd;
                        break;
                }
            }
            else
            {
                // 補助観測データ
                sokMode = true;
                // New index: start with Ksn on and Hojo off. For any index other than 1, copy Ren,
                // Ksn and Hojo from the record before it when that read returns a non-null record.
                Ksn = true;
                Hojo = false;

                Ren = (GetHohoTab() == KansokuType.PL) ? true : false;
                if (idx != 1)
                {
                    if (idx - 1 >= 0)
                    {
                        OInput_Work pdata;
                        _model.KansokuRead(idx - 1, out pdata);
                        if (pdata != null)
                        {
                            Ren = pdata.Sijun.Renzoku;
                            Ksn = pdata.Sijun.Kessen;
                            Hojo = pdata.Sijun.Hojo;
                        }
                    }
                }
                Tp = false;

                // Fs defaults to the last TS value that OnNext saved in TSK_Fs, or to GetComFs
                // while TSK_Fs is still NaN.
                if (double.IsNaN(_model.TSK_Fs))
                    Fs = _model.GetComFs();
                else
                    Fs = _model.TSK_Fs;

                Memo = string.Empty;

                TpName = string.Empty;

                Kh = 0;
                Ha = double.NaN;
                Va = double.NaN;
                Sd = double.NaN;

                Vd = _model.GetComLvFs();
                Hd = double.NaN;
                Pvd = double.NaN;
                Phd = double.NaN;

            }

            // Kept for later use whether or not the read succeeded.
            _Data = data;

            return sokMode;
        }
        /// <summary>
        /// Selects the tab for a type. PL only changes TabIndex and leaves both visibilities as
        /// they were.
        /// </summary>
        private void SetHohoTab(KansokuType hoho)
        {
            switch (hoho)
            {
                case KansokuType.TS:
                    TSTabVisibility = System.Windows.Visibility.Visible;
                    LevelTabVisibility = System.Windows.Visibility.Collapsed;
                    TabIndex = 0;
                    break;
                case KansokuType.LV:
                    TSTabVisibility = System.Windows.Visibility.Collapsed;
                    LevelTabVisibility = System.Windows.Visibility.Visible;
                    TabIndex = 1;
                    break;
                case KansokuType.PL:
                    TabIndex = 2;
                    break;
            }
        }
        /// <summary>
        /// Maps TabIndex back to a type. Any value other than 0 to 2 yields TS.
        /// </summary>
        private KansokuType GetHohoTab()
        {
            KansokuType hoho;
            switch (TabIndex)
            {
                case 0:
                    hoho = KansokuType.TS;
                    break;
                case 1:
                    hoho = KansokuType.LV;
                    break;
                case 2:
                    hoho = KansokuType.PL;
                    break;
                default:
                    hoho = KansokuType.TS;
                    break;
            }
            return hoho;
        }
        private void SetGamen()
        {
            // The measurement-check display is reset to blue with empty texts only on the TS tab,
            // for an index without a record, while connected and with the check on.
            KansokuType tab = GetHohoTab();
            switch (tab)
            {
                case KansokuType.TS:
                    if (_Teisei == false && ConnectionManager.IsConnected && IsSokCheck)
                    {
                        SetSokMode(2);
                        SokDist = string.Empty;
                        SokResult = string.Empty;

                        IsSokCheck = true;
                    }
                    else
                    {

                    }
                    break;
                case KansokuType.LV:
                    break;
                case KansokuType.PL:
                    break;
            }
            // Runs for every tab, so the footer always matches the current _Teisei and _InsFlg.
            FncSet();
        }
        private async void OnFinish()
        {
            // Leaving the screen cancels any pending restart of tracking.
            m_IsTracking = false;
            // 現在の側点位置 + 1
            if (_model.GetTpIdx() + 1 < OdanSurveyModel.TP_MAX)
            {
                _model.SetNextTpIdx();      // 側点位置 +1

                if (_model.GetTpIdx() < _model.GetTpCnt())
                {
                    // 次の座標設定入力

                    await DirectJump(typeof(OdanSurveySettiInpViewModel));
                }
                else
                {
                    // 次の座標設定選択

                    await DirectJump(typeof(OdanSurveySettiSelViewModel));
                }
            }
            else
            {
                // 作業選択
                await DirectJump(typeof(OdanSurveySagyoViewModel));
            }

        }
        /// <summary>
        /// Checks the current inputs for the selected tab and writes them into the record at _Idx.
        /// Each failed check shows an error and returns before anything is written, and _Idx is
        /// left unchanged.
        /// </summary>
        private async void OnNext()
        {
            OInput_Work data;
            // The read result is not checked; the returned record serves as the template to fill.
            _model.KansokuRead(_Idx, out data);

            KansokuType kskType = GetHohoTab();
            // The type comes from the current tab, not from the stored record, so switching tabs
            // changes the record's type.
            data.Sijun.Hoho = (int)kskType;
            switch (kskType)
            {
                case KansokuType.TS:
                    if (double.IsNaN(Fs))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputForesightHeight, IconType.Error, true, "");
                        return;
                    }
                    data.Sijun.Fs = Fs;
                    // TSK_Fs is stored as soon as Fs passes, before the remaining checks. It
                    // therefore keeps the last entered value even if a later check returns.
                    _model.TSK_Fs = Fs;

                    if (double.IsNaN(Ha))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputHorizontalAngle, IconType.Error, true, "");
                        return;
                    }
                    data.Sijun.Ha = Ha;

                    if (double.IsNaN(Va))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputVerticalAngle, IconType.Error, true, "");
                        return;
                    }
                    data.Sijun.Va = Va;
                    if (double.IsNaN(Sd))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputSlopeDistance, IconType.Error, true, "");
                        return;
                    }
                    data.Sijun.Sd = Sd;
                    // Va must pass JSeihanChk, or the flipped-telescope error is shown.
                    if (!(_model.JSeihanChk(Va)))
                    {
                        await App.Error(Resources.Error, Resources.AlertIsFlipped, IconType.Error, true, "");
                        return;
                    }

                    if (double.IsNaN(Kh)) data.Sijun.Kh = 0; else data.Sijun.Kh = Kh;

                    {
                        // The measurement-width check runs only while connected and with
                        // IsSokCheck on. Answering no to the confirmation stops the write.
                        if (ConnectionManager.IsConnected)
                        {
                            if (IsSokCheck)
                            {
                                double maxHaba;
                                if (!_model.SokusenCheck(data.Sijun.Ha, data.Sijun.Va, data.Sijun.Sd, out maxHaba))
                                {
                                    bool ret = await App.Confirm(Resources.Confirm, string.Format(Resources.AlertOdanOverSurveyLineWidth, maxHaba), IconType.Confirm, true);
                                    if (!ret)
                                        return;
                                }
                            }
                        }
                    }
                    break;
                case KansokuType.LV:
                    if (double.IsNaN(Vd))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputForesightHeight, IconType.Error, true, "");
                        return;
                    }
                    // LV reuses the record's Fs field for Vd and its Sd field for Hd, matching
                    // what DataSet reads back.
                    data.Sijun.Fs = Vd;

                    if (double.IsNaN(Hd))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputDistance, IconType.Error, true, "");
                        return;
                    }
                    data.Sijun.Sd = Hd;
                    if (double.IsNaN(Kh)) data.Sijun.Kh = 0; else data.Sijun.Kh = Kh;
                    break;
                case KansokuType.PL:
                    if (double.IsNaN(Phd))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputDistance, IconType.Error, true, "");
                        return;
                    }
                    data.Sijun.Sd = Phd;

                    if (double.IsNaN(Pvd))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputRelativeHeight, IconType.Error, true, "");
                        return;
                    }
                    data.Sijun.Fs = Pvd;
                    // PL always stores Kh as 0, whatever was entered.
                    data.Sijun.Kh = 0;
                    break;
            }

            // Writing kind OsijunD also turns an inserted placeholder into a normal record.
            data.Knd = Otbl_Knd.OsijunD;
            // Tp counts only with a non-empty name; otherwise both fields are cleared.
            if (Tp && !TpName.Equals(string.Empty))
            {
                data.Sijun.Tp = true;
                data.Sijun.Snm = TpName;
            }
            else
            {
                data.Sijun.Tp = false;
                data.Sijun.Snm = string.Empty;
            }
            data.Sijun.Memo = Memo;
            data.Sijun.Renzoku = Ren;
            data.Sijun.Hojo = Hojo;
            data.Sijun.Kessen = Ksn;
            data.Sijun.Sayu = (int)Sayu;

            await _model.KansokuWrite(_Idx, data);
            SoundManager.Play(SoundType.RecData);

            // OnHabaChk is async void and is not awaited, so its message can still be open while
            // the index advances and the next record loads.
            OnHabaChk();

            _Idx++;
            // Reaching SIJUNTEN_MAX shows a warning and leaves the screen through OnFinish instead
            // of loading another index.
            if (_Idx >= OdanSurveyModel.SIJUNTEN_MAX)
            {
                await App.Warning(Resources.Confirm, Resources.AlertOdanOverMaxCount, IconType.Warning, true);
                OnFinish();
            }
            else if (DataSet(_Idx))
            {
                // Measurement restarts only when the new index has no record and OnRecord captured
                // an active tracking state.
                if (m_IsTracking)
                {
                    await StartMeasure();
                }
                m_IsTracking = false;
            }
        }

        private async void OnHabaChk(bool init = false)
        {
            // With init set, the enable flag and both limits are reloaded from RegOdan, and the
            // remembered bits are cleared so that any exceeded side counts as a change.
            if (init)
            {
                _BytChk = 0;
                _FlgChk = false;
                _LimitL = 0;
                _LimitR = 0;

                // 端面間隔チェック設定の取得
                var reg = ProjectManager.GetContainer<RegOdan>();
                _FlgChk = reg.HabaChk;
                _LimitL = reg.HabaL;
                _LimitR = reg.HabaR;
            }


            int bytChk = 0;
            if (_FlgChk)
            {
                // OsrvKsnCal returns a count. The results are walked with FindFirst and FindNext,
                // and the bits of every entry are ORed together.
                int retCnt = OdanKessenSrv.OsrvKsnCal(_model.PartId);
                if (retCnt > 0)
                {
                    DbOdanKessenJoho ksn;
                    if (OdanKessenSrv.OsrvKsnFindFirst(DanmenSearch.Main, out ksn) == ErrorTypes.Normal)
                    {
                        do
                        {
                            // A negative Kyori is compared by its magnitude against _LimitL, and a
                            // positive one against _LimitR. For example, -2.5 with _LimitL 2.0
                            // sets 0x01.
                            if (ksn.Kyori < 0)
                            {
                                if (_LimitL > 0)
                                {
                                    if (-ksn.Kyori > _LimitL)
                                    {
                                        bytChk |= 0x01;
                                    }
                                }
                            }
                            else
                            {
                                if (_LimitR > 0)
                                {
                                    if (ksn.Kyori > _LimitR)
                                    {
                                        bytChk |= 0x02;
                                    }
                                }
                            }
                        }
                        while (OdanKessenSrv.OsrvKsnFindNext(out ksn) == ErrorTypes.Normal);
                    }
                }
            }
            // A message appears only when the combined bits change. A drop to 0 updates _BytChk
            // but shows nothing.
            if (_BytChk != bytChk)       // アラートに変化があった？
            {
                _BytChk = bytChk;
                switch (_BytChk)         // アラートを出力
                {
                    // The message index is the bits plus -1, or plus 2 on init. For example, bits
                    // 3 without init select AlertOdanCrossBothSide, and bits 1 on init select
                    // AlertOdanOverLeftSide.
                    case 1:
                        { List<string> msgs = new List<string> { Resources.AlertOdanCrossLeftSide, Resources.AlertOdanCrossRightSide, Resources.AlertOdanCrossBothSide, Resources.AlertOdanOverLeftSide, Resources.AlertOdanOverRightSide, Resources.AlertOdanOverBothSide }; int msgOffs = init ? 2 : -1; await App.Information(Resources.OdanCheckSurveyLineWidth, msgs[msgOffs + _BytChk], IconType.Information, true); break; }
                    case 2:
                        { List<string> msgs = new List<string> { Resources.AlertOdanCrossLeftSide, Resources.AlertOdanCrossRightSide, Resources.AlertOdanCrossBothSide, Resources.AlertOdanOverLeftSide, Resources.AlertOdanOverRightSide, Resources.AlertOdanOverBothSide }; int msgOffs = init ? 2 : -1; await App.Information(Resources.OdanCheckSurveyLineWidth, msgs[msgOffs + _BytChk], IconType.Information, true); break; }
                    case 3:
                        { List<string> msgs = new List<string> { Resources.AlertOdanCrossLeftSide, Resources.AlertOdanCrossRightSide, Resources.AlertOdanCrossBothSide, Resources.AlertOdanOverLeftSide, Resources.AlertOdanOverRightSide, Resources.AlertOdanOverBothSide }; int msgOffs = init ? 2 : -1; await App.Information(Resources.OdanCheckSurveyLineWidth, msgs[msgOffs + _BytChk], IconType.Information, true); break; }
                }
            }
        }

        private async void OnFront()
        {
            // Going back from index 1 resets the index to 1 and returns to the setup input screen.
            _Idx--;
            if (_Idx < 1)
            {
                _Idx = 1;
                await DirectJump(typeof(OdanSurveySettiInpViewModel));
            }
            else
            {
                DataSet(_Idx);
            }
        }

        /// <summary>
        /// 検索開く
        /// </summary>
        private async void OnSearch()
        {
            // On OK, the index chosen in the popup is taken from the model and loaded.
            bool result = await Popup.ShowAsync<bool>(PopupType.OdanSurveySearch, null, null);
            if (result)
            {
                int idx = _model.Search_SelectedId;
                _Idx = idx;
                DataSet(idx);
            }
        }
        private async void OnIns()
        {
            // After confirmation, KansokuIns makes the current index an inserted record, which is
            // then reloaded in place.
            bool result = await App.Confirm(Resources.Confirm, Resources.AlertOdanInsObsConfirm, IconType.Confirm, true);
            if (result)
            {
                _model.KansokuIns(_Idx);
                DataSet(_Idx);
            }
        }
        private async void OnDel()
        {
            // An existing record needs confirmation before deletion. An inserted placeholder is
            // removed without asking, and any other index does nothing.
            if (_Teisei)
            {
                bool result = await App.Confirm(Resources.Confirm, Resources.AlertOdanDelObsConfirm, IconType.Confirm, true);
                if (result)
                {
                    _model.KansokuDel(_Idx);
                    DataSet(_Idx);
                }
            }
            else
            {
                if (_InsFlg)
                {
                    _model.KansokuDel(_Idx);
                    DataSet(_Idx);
                }
            }
        }
        private void OnKakuzu()
        {
            // Opens the popup without waiting for it to close.
            Popup.Show(PopupType.OdanSurveyKakuzu, null);
        }
        private async void OnHabaDlg()
        {
            // OK reloads the limits and rechecks them with the init messages.
            bool result = await Popup.ShowAsync<bool>(PopupType.OdanSurveyHabaSet, null, null);
            if (result)
            {
                // OK
                OnHabaChk(true);
            }
        }

        private void FncSet()
        {
            // Recording layout. On an inserted placeholder, buttons 1 to 4 are disabled, so only
            // switching layouts or recording stays possible.
            if (_Fnc == 0)
            {
                // 記録モード
                SetButtonText(0, Resources.OdanP2);
                SetButtonText(1, Resources.End);
                SetButtonText(2, Resources.Search);
                SetButtonText(3, Resources.ConfirmView);
                SetButtonText(4, Resources.Prev);
                SetButtonText(5, Resources.Next);

                SetButtonEnabled(0, true);

                bool dis = !_InsFlg;
                SetButtonEnabled(1, dis);
                SetButtonEnabled(2, dis);
                SetButtonEnabled(3, dis);
                SetButtonEnabled(4, dis);
                SetButtonEnabled(5, true);
            }
            else
            {
                // 訂正モード
                SetButtonText(0, Resources.OdanP1);
                SetButtonText(1, Resources.OdanWidthSetting);
                // Button 2 gets a label only for a TSK setup, but it is enabled either way.
                SettiType hoho = _model.GetTpHoho(_model.GetTpIdx());
                if (hoho == SettiType.TSK) SetButtonText(2, Resources.OdanCheckBacksightPoint); else SetButtonText(2, string.Empty);
                SetButtonText(3, string.Empty);
                SetButtonText(4, Resources.Insert);
                if (_InsFlg)
                    SetButtonText(5, Resources.Release);
                else
                    SetButtonText(5, Resources.Delete);

                SetButtonEnabled(0, true);
                SetButtonEnabled(1, true);
                SetButtonEnabled(2, true);
                SetButtonEnabled(3, true);
                // Inserting needs an existing record and a count below SIJUNTEN_MAX. Delete or
                // release needs an existing record or a placeholder.
                SetButtonEnabled(4, (_Teisei && _model.GetSijunCnt() < OdanSurveyModel.SIJUNTEN_MAX));
                SetButtonEnabled(5, _Teisei || _InsFlg);
            }
        }

        private async void MemoSize(string kigou)
        {
            // The string and the current Memo are handed to the popup through model fields. Only
            // OK copies the result back into Memo.
            _model.MemoSize_Kigou = kigou;
            _model.MemoSize_Memo = Memo;

            bool result = await Popup.ShowAsync<bool>(PopupType.OdanSurveyMemoSize, null, null);
            if (result)
            {
                Memo = _model.MemoSize_Memo;
            }
        }

        // 入力項目からフォーカスが外れた時の処理
        public void FsLostFocused()
        {
            // An empty or invalid entry left as NaN becomes 0 when focus leaves. The Pvd, Phd and
            // Kh handlers below do the same.
            if (double.IsNaN(this.Fs))
                this.Fs = 0;

        }

        public void MemoLostFocused()
        {
        }

        public void PvdLostFocused()
        {
            if (double.IsNaN(this.Pvd))
                this.Pvd = 0;
        }

        public void PhdLostFocused()
        {
            if (double.IsNaN(this.Phd))
                this.Phd = 0;
        }

        public void KhLostFocused()
        {
            if (double.IsNaN(this.Kh))
                this.Kh = 0;
        }

        public void TpNameLostFocused()
        {
        }

        public override async void OnMeasure()
        {
            // With the check on, every reading updates the OK or NG display and plays the matching
            // sound, whether or not it is recorded.
            if (IsSokCheck)
            {
                double dmsHa = AngUtil.RadToDms(MeasureData.HA);
                double dmsVa = AngUtil.RadToDms(MeasureData.VA);
                double sd = MeasureData.SD;
                double maxHaba;
                if (_model.SokusenCheck(dmsHa, dmsVa, sd, out maxHaba))
                {
                    SokDist = string.Format("{0:F2} m", maxHaba);
                    SokResult = "OK";
                    SokBGColor = _sokOKColor;
                    SoundManager.Play(SoundType.MeasData);
                }
                else
                {
                    SokDist = string.Format("{0:F2} m", maxHaba);
                    SokResult = "NG";
                    SokBGColor = _sokNGColor;
                    SoundManager.Play(SoundType.Over);


                }
            }

            // Sd follows every reading, so OnRecord can tell whether a distance is already
            // available.
            Sd = MeasureData.SD;    // 常時スライド距離をアップデートしておく
            if (m_IsRecord)
            {
                // A record requested while no distance was available happens on the first reading.
                // The flag is cleared first so that later readings do not record again.
                m_IsRecord = false;
                await StopMeasure();
                Ha = AngUtil.RadToDms(MeasureData.HA);
                Va = AngUtil.RadToDms(MeasureData.VA);
                await RecAndShot("横断観測", null);
                // A 100 ms wait runs on a worker thread before OnNext moves on.
                await Task.Run(() => Thread.Sleep(100));      // 測定終了直後のドット欠け防止用スリープ
                OnNext();            // 何も考えずに記録後、次へ進む		２＊
            }
        }
        public override async void OnRecord()
        {
            // Without a distance, this starts measuring and lets OnMeasure record the first
            // reading. With a distance, it records the current angles at once and saves the
            // tracking state so that OnNext can restart measurement.
            if (double.IsNaN(Sd))
            {
                m_IsRecord = true;
                await StartMeasure();
            }
            else
            {
                if (_model.GetTrkContinue())
                {
                    m_IsTracking = TrackingManager.IsTracking;
                }
                else
                {
                    m_IsTracking = false;
                }
                await StopMeasure();
                Ha = AngUtil.RadToDms(MeasureData.HA);
                Va = AngUtil.RadToDms(MeasureData.VA);
                await RecAndShot("横断観測", null);
                await Task.Run(() => Thread.Sleep(100));      // 測定終了直後のドット欠け防止用スリープ
                OnNext();            // 何も考えずに記録後、次へ進む		１＊
            }

        }
    }
}
