/*
 * Backs a data-entry screen that steps through the observation records held by _model, one index
 * at a time. It starts at index 1 because index 0 holds the setup record. SetupData loads the
 * record at _idx into bindable properties, or builds defaults from the planned point lists when
 * nothing is stored, and the Mode and Knd setters with SetupTab choose which input groups are
 * visible. DataPut validates the fields for the chosen kind, copies them into the shared working
 * record _dat, marks the matching planned point as observed, writes the record and advances _idx;
 * OnNext then reloads the next slot. Function keys switch between a navigation page and an
 * insert/delete page. LostFocus handlers keep Tui, Stn and Pls, and the LV readings, consistent
 * with each other, and OnRecord with OnMeasure let a TS measurement fill the angle fields and save
 * the record.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.View;

using Melvovex.Calc;

using ProjectSally.Properties;

using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.Scanner;

using Brimeto.Ssi.Interfaces.Vision;
using Brimeto.Sil.Interfaces.SpatialImage;

using Brimeto.Ssi.Core;

using ssi = Brimeto.Ssi;
using Sil = Brimeto.Sil.Interfaces.SpatialImage;

using System.Windows.Media.Media3D;
using ProjectSally.Services;
using System.Windows.Media;
using RectangleF = System.Drawing.RectangleF;
using ProjectSally.Model.VisionPC;
using Melvovex.Shared.Unit;

using ProjectSally.Assets;
using ProjectSally.Model.DataInput;
using ProjectSally.Controls;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 縦断観測入力
    /// </summary>
    public class JudanSurveyKansokuViewModel : JudanSurveyViewModel
    {
        /// <summary>
        /// Items for the kind selector. An item's position is the Knd value it selects.
        /// </summary>
        private List<string> _kesokuList;
        public List<string> KesokuList
        {
            get { return _kesokuList; }
            set { Set(ref _kesokuList, value); }
        }

        /// <summary>
        /// Working record for the current index. SetupData replaces it with the record read at
        /// _idx, the Knd setter and the Kh_Knd toggles write into it directly, and DataPut fills it
        /// and writes it back, so several methods share its state.
        /// </summary>
        private JInput_Work _dat = new JInput_Work();

        /// <summary>
        /// Observation mode, assigned only in OnShown from the setup record at index 0.
        /// </summary>
        private J_KKND _mode;
        public J_KKND Mode
        {
            get { return _mode; }
            set
            {
                Set(ref _mode, value);
                // Only the TS and LV cases are handled; any other value leaves both tab flags and
                // TabIndex as they were.
                switch (Mode)
                {
                    case J_KKND.TS:
                        TsTabVisibility = System.Windows.Visibility.Visible;
                        LvTabVisibility = System.Windows.Visibility.Collapsed;
                        // Tab 0 is the TS tab and tab 1 the LV tab; SetupData and DataPut use the
                        // same numbering, with tab 2 used for POLE records.
                        TabIndex = 0;
                        break;
                    case J_KKND.LV:
                        TsTabVisibility = System.Windows.Visibility.Collapsed;
                        LvTabVisibility = System.Windows.Visibility.Visible;
                        TabIndex = 1;
                        break;
                }
            }
        }

        /// <summary>
        /// Selected kind index. Each assignment rewrites the kind stored in _dat and rebuilds the
        /// visible groups, so setting it while loading a record also keeps _dat in step with the
        /// selector.
        /// </summary>
        private int _knd;
        public int Knd
        {
            get { return _knd; }
            set
            {
                Set(ref _knd, value);
                // Values outside 0 to 3 leave the stored kind unchanged but still refresh the tabs
                // below.
                switch (Knd)
                {
                    case 0:
                        _dat.SijunJoho.Sok_Knd = (int)J_SKND.SOK;
                        break;
                    case 1:
                        _dat.SijunJoho.Sok_Knd = (int)J_SKND.HENKA;
                        break;
                    case 2:
                        _dat.SijunJoho.Sok_Knd = (int)J_SKND.NINNI;
                        break;
                    case 3:
                        _dat.SijunJoho.Sok_Knd = (int)J_SKND.EBM;
                        DbJudanBMJoho bm = _model.GetBM_Joho();
                        // The end benchmark takes the start benchmark's name unless this is the
                        // outbound traverse and Hoho is not 1.
                        Name = !(_model.GetTpOuro() && (bm.Hoho != J_HOHO.HUKUSIKI)) ? bm.Sbm_Name : bm.Ebm_Name;
                        // Tui is cleared for an EBM; for a stored EBM record SetupData copies the
                        // stored distance back afterwards.
                        Tui = double.NaN;
                        break;
                }

                // Runs after _dat has been updated, because SetupTab reads the kind from _dat
                // rather than from Knd.
                SetupTab();
            }
        }

        /// <summary>
        /// Bound commands: the first flips between station entry and Tui entry, the second flips
        /// the LV Kh_Knd entry style.
        /// </summary>
        public SyncCommand ChangeTuiStnDispCommand
        {
            get;
            private set;
        }
        public SyncCommand ChangeKhDispCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Selected tab: 0 for TS, 1 for LV and 2 for POLE entry. DataPut reads it to decide
        /// whether the record becomes a POLE record.
        /// </summary>
        private int _tabIndex;
        public int TabIndex
        {
            get { return _tabIndex; }
            set { Set(ref _tabIndex, value); }
        }

        private Visibility _tsTabVisibility;
        public Visibility TsTabVisibility
        {
            get { return _tsTabVisibility; }
            set { Set(ref _tsTabVisibility, value); }
        }

        private Visibility _lvTabVisibility;
        public Visibility LvTabVisibility
        {
            get { return _lvTabVisibility; }
            set { Set(ref _lvTabVisibility, value); }
        }

        /// <summary>
        /// The group visibility flags from here on are bound by the view and are set only from
        /// SetupStn, SetupTab and SetupKhh.
        /// </summary>
        private bool _stnGroupVisibility;
        public bool StnGroupVisibility
        {
            get { return _stnGroupVisibility; }
            set { Set(ref _stnGroupVisibility, value); }
        }

        private bool _tuiGroupVisibility;
        public bool TuiGroupVisibility
        {
            get { return _tuiGroupVisibility; }
            set { Set(ref _tuiGroupVisibility, value); }
        }

        private bool _ebmGroupVisibility;
        public bool EbmGroupVisibility
        {
            get { return _ebmGroupVisibility; }
            set { Set(ref _ebmGroupVisibility, value); }
        }

        private bool _v2GroupVisibility;
        public bool V2GroupVisibility
        {
            get { return _v2GroupVisibility; }
            set { Set(ref _v2GroupVisibility, value); }
        }

        private bool _khGroupVisibility;
        public bool KhGroupVisibility
        {
            get { return _khGroupVisibility; }
            set { Set(ref _khGroupVisibility, value); }
        }

        private bool _memoVisibility;
        public bool MemoVisibility
        {
            get { return _memoVisibility; }
            set { Set(ref _memoVisibility, value); }
        }

        private bool _tsKhVisibility;
        public bool TsKhVisibility
        {
            get { return _tsKhVisibility; }
            set { Set(ref _tsKhVisibility, value); }
        }

        private bool _addTpVisibility;
        public bool AddTpVisibility
        {
            get { return _addTpVisibility; }
            set { Set(ref _addTpVisibility, value); }
        }

        private bool _plTuiVisibility;
        public bool PlTuiVisibility
        {
            get { return _plTuiVisibility; }
            set { Set(ref _plTuiVisibility, value); }
        }

        private bool _nameVisibility;
        public bool NameVisibility
        {
            get { return _nameVisibility; }
            set { Set(ref _nameVisibility, value); }
        }

        /// <summary>
        /// The three enable flags are driven by one condition in SetupTab and are false only for
        /// NINNI records.
        /// </summary>
        private bool _tuiEnable;
        public bool TuiEnable
        {
            get { return _tuiEnable; }
            set { Set(ref _tuiEnable, value); }
        }

        private bool _stnEnable;
        public bool StnEnable
        {
            get { return _stnEnable; }
            set { Set(ref _stnEnable, value); }
        }

        private bool _plsEnable;
        public bool PlsEnable
        {
            get { return _plsEnable; }
            set { Set(ref _plsEnable, value); }
        }

        /// <summary>
        /// Position text such as "  3/ 10", rebuilt at the end of each SetupData.
        /// </summary>
        private string _sokCnt;
        public string SokCnt
        {
            get { return _sokCnt; }
            set { Set(ref _sokCnt, value); }
        }

        /// <summary>
        /// TP checkbox; DataPut honours it only while AddTpVisibility is true.
        /// </summary>
        private bool _addTp;
        public bool AddTp
        {
            get { return _addTp; }
            set { Set(ref _addTp, value); }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        private string _memo;
        public string Memo
        {
            get { return _memo; }
            set { Set(ref _memo, value); }
        }

        /// <summary>
        /// Choices for Fs, loaded in OnShown; the current Fs is pushed back with SetFsToList on
        /// every save and in OnEnd.
        /// </summary>
        private List<double> _fsList;
        public List<double> FsList
        {
            get { return _fsList; }
            set { Set(ref _fsList, value); }
        }

        private double _fs;
        public double Fs
        {
            get { return _fs; }
            set { Set(ref _fs, value); }
        }

        /// <summary>
        /// In TS mode Kh is stored as entered; in LV mode its stored form depends on Kh_Knd, as
        /// SetupData and DataPut show.
        /// </summary>
        private double _kh;
        public double Kh
        {
            get { return _kh; }
            set { Set(ref _kh, value); }
        }

        private double _ha;
        public double Ha
        {
            get { return _ha; }
            set { Set(ref _ha, value); }
        }

        private double _va;
        public double Va
        {
            get { return _va; }
            set { Set(ref _va, value); }
        }

        private double _sd;
        public double Sd
        {
            get { return _sd; }
            set { Set(ref _sd, value); }
        }

        /// <summary>
        /// Stn and Pls are the station form of Tui: UpdateStn derives them from Tui, and UpdateTui
        /// derives Tui from them. NaN means the field is empty.
        /// </summary>
        private double _stn;
        public double Stn
        {
            get { return _stn; }
            set { Set(ref _stn, value); }
        }

        private double _pls;
        public double Pls
        {
            get { return _pls; }
            set { Set(ref _pls, value); }
        }

        private double _tui;
        public double Tui
        {
            get { return _tui; }
            set { Set(ref _tui, value); }
        }

        private double _hd;
        public double Hd
        {
            get { return _hd; }
            set { Set(ref _hd, value); }
        }

        private double _vd;
        public double Vd
        {
            get { return _vd; }
            set { Set(ref _vd, value); }
        }

        private double _v2;
        public double V2
        {
            get { return _v2; }
            set { Set(ref _v2, value); }
        }

        /// <summary>
        /// Held as display text, not a number: SetupPole, SetupData and PlHd_LostFocus write it
        /// with four decimals, and SetupData parses it back.
        /// </summary>
        private string _plTui;
        public string PlTui
        {
            get { return _plTui; }
            set { Set(ref _plTui, value); }
        }

        /// <summary>
        /// The Pl* properties back the POLE tab; DataPut copies PlName, PlHd, PlVd and PlMemo into
        /// the record when TabIndex is neither 0 nor 1.
        /// </summary>
        private string _plName;
        public string PlName
        {
            get { return _plName; }
            set { Set(ref _plName, value); }
        }

        private double _plHd;
        public double PlHd
        {
            get { return _plHd; }
            set { Set(ref _plHd, value); }
        }

        private double _plVd;
        public double PlVd
        {
            get { return _plVd; }
            set { Set(ref _plVd, value); }
        }

        private string _plMemo;
        public string PlMemo
        {
            get { return _plMemo; }
            set { Set(ref _plMemo, value); }
        }

        /// <summary>
        /// Current record index. Index 0 is the setup record, so observations run from 1, and
        /// DataPut increments it after each successful write.
        /// </summary>
        private int _idx;

        /// <summary>
        /// Function-key page, 0 or 1, toggled by OnButton0.
        /// </summary>
        private int _fnc;

        /// <summary>
        /// True when the station fields are shown instead of Tui; loaded in OnShown and saved back
        /// in OnEnd and DataPut.
        /// </summary>
        private bool _stnInp;

        /// <summary>
        /// _teiseiFlg is true when a stored record exists at _idx; _insFlg is true when that slot's
        /// table kind is Ins_Dat. Both are recomputed on every SetupData.
        /// </summary>
        private bool _teiseiFlg;
        private bool _insFlg;

        /// <summary>
        /// Set by OnRecord when no Sd is available yet, and cleared by OnMeasure when it completes
        /// the pending save.
        /// </summary>
        private bool _isRecord = false;
        /// <summary>
        /// 追加距離入力欄の有効値範囲
        /// </summary>
        public NumericBox NmbTui_TS { get; set; }

        /// <summary>
        /// 追加距離入力欄の有効値範囲
        /// </summary>
        public NumericBox NmbTui_LV { get; set; }

        /// <summary>
        /// 許容外長入力欄の有効値範囲
        /// </summary>
        public NumericBox NmbPls_TS { get; set; }

        /// <summary>
        /// 許容外長入力欄の有効値範囲
        /// </summary>
        public NumericBox NmbPls_LV { get; set; }

        /// <summary>
        /// 縦断 観測入力 画面の新しいインスタンス
        /// </summary>
        public JudanSurveyKansokuViewModel()
        {
            // Both commands call private toggles that change only view state and _dat, never the
            // model.
            ChangeTuiStnDispCommand = new SyncCommand(ChangeTuiStn);
            ChangeKhDispCommand = new SyncCommand(ChangeLvKhh);
        }

        #region [override]

        public override void OnShown()
        {
            // Each display of the screen starts at the first observation and on the navigation key
            // page.
            _idx = 1;
            _fnc = 0;
            _stnInp = _model.GetStnInp();
            JInput_Work kansoku;
            // The return value is ignored here; only the mode stored in the setup record is used.
            _model.KansokuRead(0, out kansoku);
            Mode = (J_KKND)kansoku.SettiJoho.Kan_Knd;
            // The order must match the Knd switch: SOK, HENKA, NINNI, EBM.
            List<string> list = new List<string>(){ Resources.SurveyPoint,
                Resources.ChangePoint, Resources.PointOutOfLine, Resources.Ebm };
            KesokuList = list;
            FsList = _model.GetFsList();
            Fs = _model.GetComFs();
            // SetupData runs last, after Mode, the lists and Fs are in place, because it sets Knd
            // and TabIndex from Mode.
            SetupData();
        }

        /// <summary>
        /// 入力欄の有効値範囲を設定
        /// </summary>

        public void SetInputLimitation()
        {
            // Must be called after the four NumericBox properties are assigned, since each one is
            // dereferenced without a null check.
            var jdnJokyo = _model.GetKanJokyo();

            //-- 許容外長入力可能範囲。Minimum値を0、200mピッチの場合は 最大値を199.9999とする
            double plsMax = jdnJokyo.Sta_Pic - 0.0001;
            // Example with Sta_Pic 20: plsMax is 19.9999, so Pls accepts 0 to 19.9999.
            NmbPls_TS.Minimum = 0;
            NmbPls_TS.Maximum = plsMax;
            NmbPls_LV.Minimum = 0;
            NmbPls_LV.Maximum = plsMax;
            //-- 追加距離入力可能範囲
            NmbTui_TS.Minimum = -999 * jdnJokyo.Sta_Pic - plsMax;
            NmbTui_TS.Maximum = 9999 * jdnJokyo.Sta_Pic + plsMax;
            NmbTui_LV.Minimum = -999 * jdnJokyo.Sta_Pic - plsMax;
            NmbTui_LV.Maximum = 9999 * jdnJokyo.Sta_Pic + plsMax;
        }
        public override void OnEnd()
        {
            // Leaving the screen keeps the entry style and the current Fs even when no record was
            // saved.
            _model.SetStnInp(_stnInp);
            _model.SetFsToList(Fs);
        }

        #endregion

        #region private [method]

        private void SetupStn()
        {
            // Exactly one of the three groups ends up visible: EBM shows its own group, and other
            // kinds show either the station or the Tui group according to _stnInp.
            if (Knd != 3)
            {
                if (_stnInp)
                {
                    StnGroupVisibility = true;
                    TuiGroupVisibility = false;
                    EbmGroupVisibility = false;
                }
                else
                {
                    StnGroupVisibility = false;
                    TuiGroupVisibility = true;
                    EbmGroupVisibility = false;
                }
            }
            else
            {
                StnGroupVisibility = false;
                TuiGroupVisibility = false;
                EbmGroupVisibility = true;
            }

        }

        private void SetupTab()
        {
            // Modes other than TS and LV skip the tab-specific flags but still get the EBM and
            // enable flags below.
            switch (Mode)
            {
                case J_KKND.TS:
                    if (_dat.SijunJoho.Sok_Knd == (int)J_SKND.EBM)
                    {
                        TsKhVisibility = false;
                        MemoVisibility = false;
                    }
                    else
                    {
                        TsKhVisibility = true;
                        MemoVisibility = true;
                    }
                    break;
                case J_KKND.LV:
                    // In LV mode the EBM check below runs second and decides the final flags, so a
                    // non-EBM record ends with both the Kh and V2 groups visible and an EBM record
                    // with only the EBM group; SetupKhh narrows this to one group when Kh_Knd is
                    // toggled.
                    if (_dat.SijunJoho.Kh_Knd == 1)
                    {
                        KhGroupVisibility = true;
                        MemoVisibility = true;
                        V2GroupVisibility = false;
                        EbmGroupVisibility = false;
                    }
                    else
                    {
                        V2GroupVisibility = true;
                        MemoVisibility = true;
                        KhGroupVisibility = false;
                        EbmGroupVisibility = false;
                    }
                    if (_dat.SijunJoho.Sok_Knd == (int)J_SKND.EBM)
                    {
                        KhGroupVisibility = false;
                        V2GroupVisibility = false;
                        MemoVisibility = false;
                        EbmGroupVisibility = true;
                    }
                    else
                    {
                        KhGroupVisibility = true;
                        V2GroupVisibility = true;
                        MemoVisibility = true;
                        EbmGroupVisibility = false;
                    }
                    break;
            }

            // EBM records show no name, TP or PlTui fields; DataPut takes their name from the
            // benchmark data instead.
            if (_dat.SijunJoho.Sok_Knd == (int)J_SKND.EBM)
            {
                PlTuiVisibility = false;
                AddTpVisibility = false;
                NameVisibility = false;
            }
            else
            {
                PlTuiVisibility = true;
                AddTpVisibility = true;
                NameVisibility = true;
            }
            // NINNI records carry no distance, so the distance fields are disabled, and DataPut
            // stores the null marker for them.
            bool isEnable = _dat.SijunJoho.Sok_Knd != (int)J_SKND.NINNI;
            TuiEnable = isEnable;
            StnEnable = isEnable;
            PlsEnable = isEnable;

            // SetupStn runs last, so its EbmGroupVisibility choice, which follows Knd, is the one
            // that remains.
            SetupStn();
        }

        //-- 変移した場合の追加距離の値を表示
        private void SetupPole()
        {
            // pls stays at the null marker unless a reference record is found.
            double pls = JudanSyubo.NULL_VAL;
            double add = 0;
            bool ichiav = false;

            JInput_Work work;
            int i;
            // Walks backwards over consecutive offset observations, summing their distances until
            // the first non-offset record is reached. Arbitrary points stop the walk without
            // giving a reference. A survey or change point gives the reference distance, offset by
            // the sum in the traverse direction. For example, offsets of 2.0 and 3.0 after a point
            // at 50.0 give 55.0 outbound and 45.0 on the return.
            for (i = _idx - 1; i > 0; i--)
            {
                _model.KansokuRead(i, out work);
                J_SKND syukan = (J_SKND)work.SijunJoho.Sok_Knd;
                switch (syukan)
                {
                    case J_SKND.NINNI:
                        break;
                    case J_SKND.SOK:
                    case J_SKND.HENKA:
                        if (!JudanSyubo.IsNull(work.SijunJoho.Tuika))
                        {
                            pls = work.SijunJoho.Tuika + (_model.GetTpOuro() ? 1 : -1) * add;
                        }
                        break;
                    case J_SKND.POLE:
                        add += work.SijunJoho.Tuika;
                        ichiav = true;
                        break;
                }
                // A SOK, HENKA or NINNI record leaves ichiav false and ends the walk with i still
                // above 0, so the setup record is not consulted. When _idx is 1 the loop never
                // runs and i is already 0.
                if (!ichiav)
                {
                    break;
                }
                ichiav = false;
            }

            // Reaching index 0 means every record before this one was an offset, so the setup
            // record becomes the reference when its kind is 2 and it has a distance.
            if (i == 0)
            {
                _model.KansokuRead(0, out work);
                if (work.SettiJoho.Sok_Knd == (int)J_SKND.TP)
                {
                    if (!JudanSyubo.IsNull(work.SettiJoho.Tuika))
                    {
                        pls = work.SettiJoho.Tuika + (_model.GetTpOuro() ? 1 : -1) * add;
                    }
                }
            }
            // When no reference exists PlTui is left unchanged; SetupData clears it to empty
            // beforehand.
            if (!JudanSyubo.IsNull(pls)) PlTui = string.Format("{0:0.0000}", pls);

        }

        public void SetupData()
        {
            // A zero result from the read means a stored record exists at this index, so the
            // screen is in correction mode and the stored values are loaded instead of defaults.
            _teiseiFlg = (_model.KansokuRead(_idx, out _dat) == 0);
            // Ins_Dat marks a slot made by insert; SetupFunc uses this flag to lock navigation
            // keys and relabel the delete key.
            _insFlg = (_dat.Knd == JTbl_Knd.Ins_Dat);

            DbJudanBMJoho bm = _model.GetBM_Joho();
            // Every input field is reset first so values from the previously shown record do not
            // carry into this one.
            Name = string.Empty;
            Tui = double.NaN;
            Stn = double.NaN;
            Pls = double.NaN;
            // On the return traverse the added-distance field starts at the start-benchmark length
            // instead of blank.
            if (_model.GetTpOuro()) Tui = double.NaN; else Tui = _model.GetOuroSBMLen();
            PlTui = string.Empty;
            // Fs starts at the model's common Fs, which DataPut updates on each save.
            Fs = _model.GetComFs();
            // Kh defaults to 0 rather than NaN, matching DataPut, which stores a zero Kh as the
            // null marker.
            Kh = 0.0;
            Ha = double.NaN;
            Va = double.NaN;
            Sd = double.NaN;
            Memo = string.Empty;
            Vd = double.NaN;
            V2 = double.NaN;
            PlName = string.Empty;
            PlHd = double.NaN;
            PlVd = double.NaN;
            PlMemo = string.Empty;

            J_SKND kan_knd = (J_SKND)_dat.SijunJoho.Sok_Knd;
            // The selector and tab follow the stored kind; for a new slot the kind is whatever
            // KansokuRead left in _dat.
            switch (kan_knd)
            {
                case J_SKND.SOK:
                    TabIndex = Mode == J_KKND.TS ? 0 : 1;
                    Knd = 0;
                    break;
                case J_SKND.HENKA:
                    TabIndex = Mode == J_KKND.TS ? 0 : 1;
                    Knd = 1;
                    break;
                case J_SKND.NINNI:
                    TabIndex = Mode == J_KKND.TS ? 0 : 1;
                    Knd = 2;
                    break;
                case J_SKND.POLE:
                    // POLE records open on tab 2 and leave Knd as it was, so the selector keeps
                    // its previous value.
                    TabIndex = 2;
                    break;
                case J_SKND.EBM:
                    TabIndex = Mode == J_KKND.TS ? 0 : 1;
                    Knd = 3;
                    break;
            }

            // Tabs and the POLE reference are prepared before stored values are copied, because
            // the POLE case below adds to the PlTui that SetupPole fills.
            SetupTab();
            SetupPole();

            if (_teiseiFlg)
            {
                switch (kan_knd)
                {
                    case J_SKND.SOK:
                    case J_SKND.HENKA:
                    case J_SKND.NINNI:
                        // The null marker in the record becomes NaN on screen, so the field shows
                        // as empty.
                        if (JudanSyubo.IsNull(_dat.SijunJoho.Tuika)) Tui = double.NaN;
                        else Tui = _dat.SijunJoho.Tuika;
                        Name = _dat.SijunJoho.Sok_Name;
                        // Stn and Pls are not stored; they are derived again from the restored
                        // Tui.
                        UpdateStn();
                        break;
                    case J_SKND.POLE:
                        // For an offset point, PlTui already holds the reference distance from
                        // SetupPole; this record's own distance is added in the traverse direction
                        // so the field shows the offset point's total position.
                        if (!string.IsNullOrEmpty(PlTui))
                        {
                            if (!JudanSyubo.IsNull(_dat.SijunJoho.Tuika))
                            {
                                double value;
                                if (Double.TryParse(PlTui, out value))
                                {
                                    value += (_model.GetTpOuro() ? 1 : -1) * _dat.SijunJoho.Tuika;
                                    PlTui = string.Format("{0:0.0000}", value);
                                }
                            }
                        }
                        PlName = _dat.SijunJoho.Sok_Name;
                        break;
                    case J_SKND.EBM:
                        // EBM distances are copied without a null check.
                        Tui = _dat.SijunJoho.Tuika;
                        Name = _dat.SijunJoho.Sok_Name;
                        break;
                }
                // Non-POLE records load either the TS fields or the LV readings according to the
                // mode stored in the record itself, not the screen Mode.
                if (_dat.SijunJoho.Sok_Knd != (int)J_SKND.POLE)
                {
                    if (_dat.SijunJoho.Kan_Knd == (int)J_KKND.TS)
                    {
                        Fs = _dat.SijunJoho.Fs;
                        // A null Kh shows as 0, the reverse of the zero-to-null rule in DataPut.
                        if (JudanSyubo.IsNull(_dat.SijunJoho.Kh)) Kh = 0.0;
                        else Kh = _dat.SijunJoho.Kh;
                        Ha = _dat.SijunJoho.Ha;
                        Va = _dat.SijunJoho.Va;
                        Sd = _dat.SijunJoho.Sd;
                    }
                    else
                    {
                        // In level mode Fs holds the upper reading and Kh holds either a height or
                        // the lower reading, chosen by Kh_Knd. Both Kh and V2 are rebuilt from
                        // them so either entry style can be shown. For example, Fs 1.2 with Kh_Knd
                        // 1 and Kh 0.3 gives V2 1.5.
                        Vd = _dat.SijunJoho.Fs;
                        if (JudanSyubo.IsNull(_dat.SijunJoho.Kh))
                        {
                            Kh = 0.0;
                            V2 = _dat.SijunJoho.Fs;
                        }
                        else if (!JudanSyubo.IsNull(_dat.SijunJoho.Fs))
                        {
                            if (_dat.SijunJoho.Kh_Knd == 1)
                            {
                                Kh = _dat.SijunJoho.Kh;
                                V2 = _dat.SijunJoho.Kh + _dat.SijunJoho.Fs;
                            }
                            else
                            {
                                // Example for Kh_Knd 0: Fs 1.2 and stored Kh 1.5 give Kh 0.3 and
                                // V2 1.5.
                                Kh = _dat.SijunJoho.Kh - _dat.SijunJoho.Fs;
                                V2 = _dat.SijunJoho.Kh;
                            }
                        }
                        else
                        {
                            // With Kh stored but Fs null, neither derived value can be computed,
                            // so Kh shows 0 and V2 is empty.
                            Kh = 0.0;
                            V2 = double.NaN;
                        }
                    }
                }
                else
                {
                    // POLE records keep their own distance in Tuika and their other value in Fs.
                    PlHd = _dat.SijunJoho.Tuika;
                    PlVd = _dat.SijunJoho.Fs;
                }
                // Both memo fields get the record memo, so whichever tab is shown displays it.
                Memo = _dat.SijunJoho.Memo;
                PlMemo = _dat.SijunJoho.Memo;
            }
            else
            {
                // For a new outbound record, the default is the planned point after the last one
                // already observed. When none has been observed, the first planned point is used;
                // when the last planned point is already observed, the fields stay blank.
                if (_model.GetTpOuro())
                {
                    // z is the planned point count; the loop leaves t at the index of the last
                    // observed entry, or at -1 when none is observed.
                    int z = _model.SokuCnt();
                    int t = 0;
                    if (z > 0)
                    {
                        t = z - 1;
                        DbJudanJsokuJoho sok;
                        for (; t >= 0; t--)
                        {
                            sok = _model.SokuRead(t);
                            if (sok.Got)
                            {
                                // Example: with 5 planned points and entry 2 the last one
                                // observed, the default is entry 3; with entry 4 observed, the
                                // fields stay blank.
                                if (t == (z - 1))
                                {
                                    break;
                                }
                                sok = _model.SokuRead(t + 1);
                                Name = sok.Sok_Name;
                                Tui = sok.Tuika;
                                UpdateStn();
                                break;
                            }
                        }
                        if (t == -1)
                        {
                            sok = _model.SokuRead(0);
                            Name = sok.Sok_Name;
                            Tui = sok.Tuika;
                            UpdateStn();
                        }
                    }
                    else
                    {
                        // With no planned points, the default is computed from earlier records by
                        // the same backward walk that SetupPole uses.
                        JInput_Work work;
                        double pls = JudanSyubo.NULL_VAL;
                        double add = 0;
                        bool ichiav = false;
                        for (t = _idx - 1; t > 0; t--)
                        {
                            _model.KansokuRead(t, out work);
                            J_SKND syukan = (J_SKND)work.SijunJoho.Sok_Knd;
                            switch (syukan)
                            {
                                case J_SKND.NINNI:
                                    break;
                                case J_SKND.SOK:
                                case J_SKND.HENKA:
                                    if (!JudanSyubo.IsNull(work.SijunJoho.Tuika))
                                    {
                                        pls = work.SijunJoho.Tuika + (_model.GetTpOuro() ? 1 : -1) * add;
                                    }
                                    break;
                                case J_SKND.POLE:
                                    add += work.SijunJoho.Tuika;
                                    ichiav = true;
                                    break;
                            }
                            if (!ichiav)
                            {
                                break;
                            }
                            ichiav = false;
                        }
                        if (t == 0)
                        {
                            _model.KansokuRead(0, out work);
                            if (work.SettiJoho.Sok_Knd == (int)J_SKND.TP)
                            {
                                if (!JudanSyubo.IsNull(work.SettiJoho.Tuika))
                                {
                                    pls = work.SettiJoho.Tuika + (_model.GetTpOuro() ? 1 : -1) * add;
                                }
                            }
                        }
                        if (!JudanSyubo.IsNull(pls))
                        {
                            int no = 0; double plus = 0.0;
                            // The reference distance is converted to a station, with the extra
                            // true argument, and back again, so Name and Tui both come from that
                            // station form.
                            _model.TuiToSta(pls, ref no, ref plus, true);
                            string name = string.Empty;
                            _model.MakSokNam(no, plus, ref name);
                            _model.StaToTui(no, plus, ref pls);
                            Name = name;
                            Tui = pls;
                            UpdateStn();
                        }
                    }
                }
                else
                {
                    // The return list is read in ascending order, and the default is the entry
                    // just before the first observed one. When nothing has been observed yet, the
                    // last entry is used.
                    int t;
                    // Return entries are scanned from index 0 upwards.
                    int z = _model.FukuSokCnt();
                    for (t = 0; t < z; t++)
                    {
                        DbJudanJsokuJoho sok = _model.FukuSokuRead(t);
                        if (sok.Got)
                        {
                            // If entry 0 is already observed the loop stops with t at 0 rather
                            // than z, so the fields stay blank.
                            if (t == 0)
                            {
                                break;
                            }
                            sok = _model.FukuSokuRead(t - 1);
                            Name = sok.Sok_Name;
                            Tui = sok.Tuika;
                            UpdateStn();
                            break;
                        }
                    }
                    // t equals z only when no entry is observed; with z of 0 nothing is filled.
                    if (t == z)
                    {
                        if (z > 0)
                        {
                            DbJudanJsokuJoho sok = _model.FukuSokuRead(z - 1);
                            Name = sok.Sok_Name;
                            Tui = sok.Tuika;
                            UpdateStn();
                        }
                    }
                }
            }
            // The TP checkbox follows the stored flag; for a new slot it is whatever KansokuRead
            // returned.
            AddTp = _dat.SijunJoho.Tp;

            // SetupFunc depends on _teiseiFlg and _insFlg, so it runs after the record has been
            // read.
            SetupFunc();

            // The total excludes index 0, which holds the setup record rather than an observation.
            SokCnt = string.Format("{0, 3}/{1, 3}", _idx, (_model.KansokuCnt() - 1));
        }

        private void SetupKhh()
        {
            // Kh_Knd 0 shows the V2 group and any other value the Kh group, which matches
            // DataPut's choice of field for values 0 and 1.
            if (_dat.SijunJoho.Kh_Knd == 0)
            {
                V2GroupVisibility = true;
                KhGroupVisibility = false;
            }
            else
            {
                V2GroupVisibility = false;
                KhGroupVisibility = true;
            }
        }

        private void SetupFunc()
        {
            // Page 0 is navigation. While an inserted slot is shown only the page switch and Next
            // stay enabled, so the slot is left through Next or from the insert/delete page.
            if (_fnc == 0)
            {
                SetButtonText(0, Resources.OdanP2);
                SetButtonText(1, Resources.End);
                SetButtonText(2, Resources.Search);
                SetButtonText(3, Resources.ConfirmView);
                SetButtonText(4, Resources.Prev);
                SetButtonText(5, Resources.Next);
                SetButtonEnabled(0, true);
                SetButtonEnabled(1, !_insFlg);
                SetButtonEnabled(2, !_insFlg);
                SetButtonEnabled(3, !_insFlg);
                SetButtonEnabled(4, !_insFlg);
                SetButtonEnabled(5, true);
            }
            else
            {
                // Page 1 blanks the labels of keys 1 to 3 but leaves them enabled; OnButton1 to
                // OnButton3 ignore presses while _fnc is 1.
                SetButtonText(0, Resources.OdanP1);
                SetButtonText(1, string.Empty);
                SetButtonText(2, string.Empty);
                SetButtonText(3, string.Empty);
                SetButtonText(4, Resources.Insert);
                SetButtonText(5, _insFlg ? Resources.Release : Resources.Delete);
                SetButtonEnabled(0, true);
                SetButtonEnabled(1, true);
                SetButtonEnabled(2, true);
                SetButtonEnabled(3, true);
                // Insert is only offered on a stored record and while the list is below its
                // maximum size. Delete also works on an inserted blank slot; in that case the
                // button reads as release.
                SetButtonEnabled(4, _teiseiFlg && (_model.KansokuCnt() < JudanSurveyModel.JSIJUN_MAX));
                SetButtonEnabled(5, _teiseiFlg || _insFlg);
            }
        }

        #endregion

        #region [ファンクションキー]

        public override void OnButton0()
        {
            // Toggles between the two function-key pages: navigation, and insert/delete.
            _fnc ^= 1;
            SetupFunc();
        }

        public override void OnButton1()
        {
            // Keys 1 to 3 act only on page 0.
            if (_fnc == 0)
            {
                /* 終了 */
                OnFinish();
            }
        }

        public override void OnButton2()
        {
            if (_fnc == 0)
            {
                /* 前回 */
                OnSeek();
            }
        }

        public override void OnButton3()
        {
            if (_fnc == 0)
            {
                /* 確図 */
                OnKakuzu();
            }
        }
        public override void OnButton4()
        {
            // Keys 4 and 5 have one action on each page.
            if (_fnc == 0)
            {
                /* 前 */
                OnPrev();
            }
            else
            {
                /* 挿入 */
                OnIns();
            }
        }
        public override void OnButton5()
        {
            if (_fnc == 0)
            {
                /* 次 */
                OnNext();
            }
            else
            {
                /* 削除 */
                OnDel();
            }
        }

        #endregion

        #region
        private void ChangeTuiStn()
        {
            // Only the visibility changes; Tui, Stn and Pls keep their values, and the flag is
            // saved on the next DataPut or OnEnd.
            _stnInp = !_stnInp;
            SetupStn();
        }
        private void ChangeLvKhh()
        {
            // Toggles between entering a change-point height (1) and a lower reading (0).
            _dat.SijunJoho.Kh_Knd ^= 1;
            SetupKhh();
        }

        public void SetLvKhh(bool isKuicho)
        {
            // Unlike ChangeLvKhh, this sets Kh_Knd without refreshing the group visibility.
            if (isKuicho) _dat.SijunJoho.Kh_Knd = 1;
            else _dat.SijunJoho.Kh_Knd = 0;
        }

        private void UpdateStn()
        {
            // An empty Tui clears both station fields; otherwise TuiToSta splits Tui into a
            // station number and a remainder.
            if (double.IsNaN(Tui))
            {
                Stn = double.NaN;
                Pls = double.NaN;
            }
            else
            {
                int no = 0; double pls = 0;
                _model.TuiToSta(Tui, ref no, ref pls);
                Stn = no;
                Pls = pls;
            }
        }
        private void UpdateTui()
        {
            if (double.IsNaN(Stn))
            {
                // An empty Stn clears Tui even if Pls holds a value.
                Tui = double.NaN;
            }
            else
            {
                double tmpPls = double.IsNaN(Pls) ? 0 : Pls;
                double tmpTui = 0;
                // A missing plus value counts as 0, so a station number alone converts to a whole
                // station.
                int no = (int)Stn;
                // no is Stn truncated toward zero, so a Stn of 12.7 is used as station 12.
                _model.StaToTui(no, tmpPls, ref tmpTui);
                Tui = tmpTui;
            }
        }

        private void UpdateSnm()
        {
            // A name is generated only when the user left the field empty; an end benchmark never
            // gets a generated name.
            if (string.IsNullOrEmpty(Name) && Knd != 3)
            {
                // Needs a current Stn, so each caller runs UpdateStn or UpdateTui first; a missing
                // Pls counts as 0.
                if (!double.IsNaN(Stn))
                {
                    double pls = double.IsNaN(Pls) ? 0 : Pls;
                    int no = (int)Stn;
                    string name = string.Empty;
                    _model.MakSokNam(no, pls, ref name);
                    Name = name;
                }
            }
        }

        /// <summary>
        /// Validates the screen input, copies it into the working record, marks the matching
        /// planned point as observed, writes the record at the current index and advances the index
        /// by one. Returns false without writing anything when a required value is missing;
        /// showError only suppresses the message boxes, not the early return.
        /// </summary>
        public async Task<bool> DataPut(bool showError = true)
        {
            // The table kind is always written as Sijun, so a slot read as Ins_Dat is stored back
            // as an ordinary record.
            _dat.Knd = JTbl_Knd.Sijun;

            // Tabs 0 and 1 are the total-station and level entry tabs and take the kind from Knd;
            // any other tab is the offset tab, so the record becomes a POLE observation.
            if ((TabIndex == 0) || (TabIndex == 1))
                switch (Knd)
                {
                    case 0:
                        _dat.SijunJoho.Sok_Knd = (int)J_SKND.SOK;
                        break;
                    case 1:
                        _dat.SijunJoho.Sok_Knd = (int)J_SKND.HENKA;
                        break;
                    case 2:
                        _dat.SijunJoho.Sok_Knd = (int)J_SKND.NINNI;
                        break;
                    case 3:
                        _dat.SijunJoho.Sok_Knd = (int)J_SKND.EBM;
                        break;
                }
            else
            {
                _dat.SijunJoho.Sok_Knd = (int)J_SKND.POLE;
            }

            // The EBM name follows the same benchmark rule as the Knd setter, so any typed name is
            // ignored for an EBM.
            if (_dat.SijunJoho.Sok_Knd == (int)J_SKND.EBM)
            {
                DbJudanBMJoho bm = _model.GetBM_Joho();
                _dat.SijunJoho.Sok_Name = !(_model.GetTpOuro() && (bm.Hoho != J_HOHO.HUKUSIKI)) ? bm.Sbm_Name : bm.Ebm_Name;
            }
            else if (_dat.SijunJoho.Sok_Knd == (int)J_SKND.POLE)
            {
                _dat.SijunJoho.Sok_Name = PlName;
            }
            else
            {
                _dat.SijunJoho.Sok_Name = Name;
            }

            J_SKND sok_knd = (J_SKND)_dat.SijunJoho.Sok_Knd;
            // Distance checks per kind. POLE records are not in this switch; their Tuika is set
            // from PlHd further down.
            switch (sok_knd)
            {
                case J_SKND.SOK:
                    // The message names whichever field is on screen, station or Tui, following
                    // _stnInp.
                    if (double.IsNaN(Tui))
                    {
                        if (showError)
                        {
                            if (_stnInp) await App.Error(Resources.InputError, Resources.AlertInputStation, IconType.Error, true);
                            else await App.Error(Resources.InputError, Resources.AlertInputAddingDistance, IconType.Error, true);
                        }
                        return false;
                    }
                    _dat.SijunJoho.Tuika = Tui;
                    break;
                case J_SKND.HENKA:
                    // In TS mode a HENKA record may be saved without Tui; the block further down
                    // derives a distance when the stored value counts as null.
                    if (double.IsNaN(Tui) && (_dat.SijunJoho.Kan_Knd == (int)J_KKND.LV))
                    {
                        if (showError)
                        {
                            if (_stnInp) await App.Error(Resources.InputError, Resources.AlertInputStation, IconType.Error, true);
                            else await App.Error(Resources.InputError, Resources.AlertInputAddingDistance, IconType.Error, true);
                        }
                        return false;
                    }
                    _dat.SijunJoho.Tuika = Tui;
                    break;
                case J_SKND.NINNI:
                    // NINNI records never keep a distance, whatever Tui holds.
                    _dat.SijunJoho.Tuika = JudanSyubo.NULL_VAL;
                    break;
                case J_SKND.EBM:
                    if (double.IsNaN(Tui))
                    {
                        if (showError) await App.Error(Resources.InputError, Resources.AlertInputSingleDistance, IconType.Error, true);
                        return false;
                    }
                    _dat.SijunJoho.Tuika = Tui;
                    break;
            }

            // All measurement fields are reset before the kind-specific branch, so a value left
            // over from an earlier kind of point is never written back to the record.
            _dat.SijunJoho.Fs = 0.0;
            _dat.SijunJoho.Ha = 0.0;
            _dat.SijunJoho.Va = 0.0;
            _dat.SijunJoho.Sd = 0.0;
            _dat.SijunJoho.Kh = 0.0;
            _dat.SijunJoho.Memo = string.Empty;
            _dat.SijunJoho.Tp = false;
            // POLE records skip all TS and LV checks and use the POLE tab fields instead.
            if (_dat.SijunJoho.Sok_Knd != (int)J_SKND.POLE)
            {
                // The record's own Kan_Knd, not the screen Mode, chooses between the TS and LV
                // branches.
                if (_dat.SijunJoho.Kan_Knd == (int)J_KKND.TS)
                {
                    // TS fields are checked in a fixed order, and only the first missing one is
                    // reported.
                    if (double.IsNaN(Fs))
                    {
                        if (showError) await App.Error(Resources.InputError, Resources.AlertInputForesightHeight, IconType.Error, true);
                        return false;
                    }
                    if (double.IsNaN(Ha))
                    {
                        if (showError) await App.Error(Resources.InputError, Resources.AlertInputHorizontalAngle, IconType.Error, true);
                        return false;
                    }
                    if (double.IsNaN(Va))
                    {
                        if (showError) await App.Error(Resources.InputError, Resources.AlertInputVerticalAngle, IconType.Error, true);
                        return false;
                    }
                    if (double.IsNaN(Sd))
                    {
                        if (showError) await App.Error(Resources.InputError, Resources.AlertInputSlopeDistance, IconType.Error, true);
                        return false;
                    }
                    _dat.SijunJoho.Fs = Fs;
                    _dat.SijunJoho.Kh = Kh;
                    // A zero change-point height is stored as the null marker rather than as zero,
                    // which is also how SetupData tells "no height" apart when the record is read
                    // back.
                    if (JudanSyubo.IsZero(_dat.SijunJoho.Kh)) _dat.SijunJoho.Kh = JudanSyubo.NULL_VAL;
                    _dat.SijunJoho.Ha = Ha;
                    _dat.SijunJoho.Va = Va;
                    _dat.SijunJoho.Sd = Sd;
                    // TS records are always saved with Kh_Knd 1, whatever the LV toggle held.
                    _dat.SijunJoho.Kh_Knd = 1;
                    _dat.SijunJoho.Memo = Memo;

                    //'---縦断EBMには変化点高・TSメモは無い
                    if (_dat.SijunJoho.Sok_Knd == (int)J_SKND.EBM)
                    {
                        _dat.SijunJoho.Kh = JudanSyubo.NULL_VAL;
                        _dat.SijunJoho.Memo = string.Empty;
                    }
                    else if (_dat.SijunJoho.Sok_Knd == (int)J_SKND.HENKA)
                    {
                        //-- スタン計算（初回のみ）
                        if (JudanSyubo.IsNull(_dat.SijunJoho.Tuika))
                        {
                            // Searches backwards for the nearest SOK or HENKA record whose values
                            // let Jdn_CalKyori succeed; records of other kinds and failed
                            // calculations are skipped rather than ending the search.
                            int i = 0;
                            double tand = 0;
                            JInput_Work work;
                            for (i = _idx - 1; i > 0; i--)
                            {
                                _model.KansokuRead(i, out work);
                                if ((work.SijunJoho.Sok_Knd == (int)J_SKND.SOK) || (work.SijunJoho.Sok_Knd == (int)J_SKND.HENKA))
                                {
                                    if (JudanSyubo.Jdn_CalKyori(work.SijunJoho.Ha, work.SijunJoho.Va, work.SijunJoho.Sd, _dat.SijunJoho.Ha, _dat.SijunJoho.Va, _dat.SijunJoho.Sd, ref tand) == 0)
                                    {
                                        // Example: a reference Tuika of 100.0 and tand 12.5 give
                                        // 112.5 outbound and 87.5 on the return.
                                        _dat.SijunJoho.Tuika = work.SijunJoho.Tuika + (_model.GetTpOuro() ? 1 : -1) * tand;
                                        break;
                                    }
                                }
                            }
                            // If no earlier observation could be used, the setup record at index 0
                            // is the fallback reference, but only when its kind is 2 and it
                            // carries a distance; otherwise the change point cannot be located and
                            // the entry is rejected.
                            if (i == 0)
                            {
                                _model.KansokuRead(0, out work);
                                if ((work.SettiJoho.Sok_Knd == (int)J_SKND.TP) && !JudanSyubo.IsNull(work.SettiJoho.Tuika))
                                {
                                    if (JudanSyubo.Jdn_CalKyori(work.SettiJoho.Ha, work.SettiJoho.Va, work.SettiJoho.Sd, _dat.SijunJoho.Ha, _dat.SijunJoho.Va, _dat.SijunJoho.Sd, ref tand) != 0)
                                    {
                                        if (showError)
                                        {
                                            if (_stnInp) await App.Error(Resources.InputError, Resources.AlertInputStation, IconType.Error, true);
                                            else await App.Error(Resources.InputError, Resources.AlertInputAddingDistance, IconType.Error, true);
                                        }
                                        return false;
                                    }
                                    _dat.SijunJoho.Tuika = work.SettiJoho.Tuika + (_model.GetTpOuro() ? 1 : -1) * tand;
                                }
                                else
                                {
                                    if (showError)
                                    {
                                        if (_stnInp) await App.Error(Resources.InputError, Resources.AlertInputStation, IconType.Error, true);
                                        else await App.Error(Resources.InputError, Resources.AlertInputAddingDistance, IconType.Error, true);
                                    }
                                    return false;
                                }
                            }

                            // Tui is refreshed from the derived distance so the station fields
                            // show it even if a later check returns early.
                            Tui = _dat.SijunJoho.Tuika;
                            // A name is generated from the derived distance only when none was
                            // typed.
                            if (string.IsNullOrEmpty(_dat.SijunJoho.Sok_Name))
                            {
                                if (!JudanSyubo.IsNull(_dat.SijunJoho.Tuika))
                                {
                                    int no = 0; double plus = 0.0;
                                    _model.TuiToSta(_dat.SijunJoho.Tuika, ref no, ref plus);
                                    string sok_name = string.Empty;
                                    _model.MakSokNam(no, plus, ref sok_name);
                                    _dat.SijunJoho.Sok_Name = sok_name;
                                }
                            }
                            // Refreshes Stn and Pls from the new Tui so the station fields match.
                            UpdateStn();
                        }
                    }
                }
                else
                {

                    // LV entry: Vd is always required, and non-EBM records also need Kh or V2
                    // depending on Kh_Knd.
                    if (double.IsNaN(Vd))
                    {
                        if (showError) await App.Error(Resources.InputError, Resources.AlertInputUpperPipeReading, IconType.Error, true);
                        return false;
                    }
                    if (_dat.SijunJoho.Sok_Knd != (int)J_SKND.EBM)
                    {
                        if (_dat.SijunJoho.Kh_Knd == 1)
                        {
                            if (double.IsNaN(Kh))
                            {
                                if (showError) await App.Error(Resources.InputError, Resources.AlertInputKh, IconType.Error, true);
                                return false;
                            }
                        }
                        else
                        {
                            if (double.IsNaN(V2))
                            {
                                if (showError) await App.Error(Resources.InputError, Resources.AlertInputLowerPipeReading, IconType.Error, true);
                                return false;
                            }
                        }
                    }
                    // Vd becomes the stored Fs, and Kh then holds either the typed Kh or the typed
                    // V2.
                    _dat.SijunJoho.Fs = Vd;
                    if (_dat.SijunJoho.Sok_Knd != (int)J_SKND.EBM)
                    {
                        if (_dat.SijunJoho.Kh_Knd == 1)
                        {
                            // Example for Kh_Knd 1: Kh 0.3 is stored as 0.3, while Kh 0 is stored
                            // as the null marker.
                            _dat.SijunJoho.Kh = Kh;
                            if (JudanSyubo.IsZero(_dat.SijunJoho.Kh)) _dat.SijunJoho.Kh = JudanSyubo.NULL_VAL;
                        }
                        else
                        {
                            _dat.SijunJoho.Kh = V2;
                            // In lower-reading mode, a lower reading equal to the upper one means
                            // no height difference, so it is stored as the null marker.
                            if (JudanSyubo.IsZero(_dat.SijunJoho.Fs - _dat.SijunJoho.Kh)) _dat.SijunJoho.Kh = JudanSyubo.NULL_VAL;
                        }
                        _dat.SijunJoho.Memo = Memo;
                    }
                    else
                    {
                        //-- 縦断EBMには変化点高・TSメモは無い
                        _dat.SijunJoho.Kh = JudanSyubo.NULL_VAL;
                        _dat.SijunJoho.Memo = string.Empty;
                    }
                }
            }
            else
            {
                // POLE entry needs both values; PlHd_LostFocus and PlVd_LostFocus turn empty
                // fields into 0 when the user leaves them.
                if (double.IsNaN(PlHd))
                {
                    if (showError) await App.Error(Resources.InputError, Resources.AlertInputDistance, IconType.Error, true);
                    return false;
                }
                if (double.IsNaN(PlVd))
                {
                    if (showError) await App.Error(Resources.InputError, Resources.AlertInputRelativeHeight, IconType.Error, true);
                    return false;
                }
                _dat.SijunJoho.Tuika = PlHd;
                _dat.SijunJoho.Fs = PlVd;
                // POLE records are stored with Kh_Knd 1, as TS records are.
                _dat.SijunJoho.Kh_Knd = 1;
                _dat.SijunJoho.Memo = PlMemo;
            }

            //-- ＴＰ点の表示
            if (AddTp && AddTpVisibility)
            {
                // Without a name the TP flag stays false but the save continues; this warning is
                // shown even when showError is false.
                if (!string.IsNullOrEmpty(_dat.SijunJoho.Sok_Name))
                {
                    _dat.SijunJoho.Tp = true;
                }
                else
                {
                    await App.Warning(Resources.CancelConfirm, Resources.AlertCancelAddTpByUnknownName, IconType.Warning, true);
                }
            }

            // Outbound work checks against the forward plan list and return work against the
            // return list. A survey or change point must match both name and distance; an offset
            // point matches by name only. Only the first match is marked, so with duplicate names
            // the earlier entry wins.
            if (_model.GetTpOuro())
            {
                // cnt is the size of the outbound planned point list.
                int cnt = _model.SokuCnt();
                if (_dat.SijunJoho.Sok_Knd != (int)J_SKND.POLE)
                {
                    for (int i = 0; i < cnt; i++)
                    {
                        DbJudanJsokuJoho sok = _model.SokuRead(i);
                        // Distances match when their difference passes JudanSyubo.IsZero.
                        if (sok.Sok_Name.Equals(_dat.SijunJoho.Sok_Name) && JudanSyubo.IsZero((sok.Tuika - _dat.SijunJoho.Tuika)))
                        {
                            sok.Got = true;
                            _model.SokuWrite(i, sok);
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < cnt; i++)
                    {
                        DbJudanJsokuJoho sok = _model.SokuRead(i);
                        if (sok.Sok_Name.Equals(_dat.SijunJoho.Sok_Name))
                        {
                            sok.Got = true;
                            _model.SokuWrite(i, sok);
                            break;
                        }
                    }
                }
            }
            else
            {
                int cnt = _model.FukuSokCnt();
                DbJudanJsokuJoho sok;
                if (_dat.SijunJoho.Sok_Knd != (int)J_SKND.POLE)
                {
                    for (int i = 0; i < cnt; i++)
                    {
                        sok = _model.FukuSokuRead(i);
                        if (sok.Sok_Name.Equals(_dat.SijunJoho.Sok_Name) && JudanSyubo.IsZero((sok.Tuika - _dat.SijunJoho.Tuika)))
                        {
                            sok.Got = true;
                            _model.FukuSokuWrite(i, sok);
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < cnt; i++)
                    {
                        sok = _model.FukuSokuRead(i);
                        if (sok.Sok_Name.Equals(_dat.SijunJoho.Sok_Name))
                        {
                            sok.Got = true;
                            _model.FukuSokuWrite(i, sok);
                            break;
                        }
                    }
                }
            }
            // Shared settings are stored before the record itself: the Fs list and common Fs, then
            // the entry style.
            _model.SetFsToList(Fs);
            _model.SetComFs(Fs);
            _model.SetStnInp(_stnInp);
            // Writes the slot at _idx, whether it held a stored record, an inserted slot or
            // nothing.
            _model.KansokuWrite(_idx, _dat);

            // Only the last observation in the list updates the default TP name, and only for
            // survey or arbitrary points.
            if (_idx == _model.KansokuCnt() - 1)
            {
                if ((_dat.SijunJoho.Sok_Knd == (int)J_SKND.SOK) || (_dat.SijunJoho.Sok_Knd == (int)J_SKND.NINNI))
                {
                    _model.SetDefTpName(_dat.SijunJoho.Sok_Name, _dat.SijunJoho.Tuika);
                }
            }

            // The increment comes after the write, so callers see _idx already pointing at the
            // next slot; OnNext relies on this when it compares against the maximum.
            _idx++;
            return true;
        }

        #endregion

        private async void OnNext()
        {
            // A failed validation leaves _idx and the screen as they are, so the user can correct
            // the entry.
            var ret = await DataPut();
            if (!ret) return;

            // After a successful save _idx has already moved on, so reaching the maximum means the
            // list is full and the screen finishes instead of opening another slot.
            if (_idx >= JudanSurveyModel.JSIJUN_MAX)
            {
                await App.Warning(Resources.Confirm, Resources.AlertOdanOverMaxCount, IconType.Warning, true);
                OnFinish();
                return;
            }
            // Reloads at the new _idx, which shows a stored record in correction mode or defaults
            // for a new slot.
            SetupData();
        }

        public void Tui_LostFocus()
        {
            // Each LostFocus handler runs its update step first so that UpdateSnm sees current Stn
            // and Pls values.
            UpdateStn();
            UpdateSnm();
        }

        public void Stn_LostFocus()
        {
            // Stn is the edited field here, so Tui is recomputed from it.
            UpdateTui();
            UpdateSnm();
        }

        public void Pls_LostFocus()
        {
            UpdateTui();
            UpdateSnm();
        }

        public void PlHd_LostFocus()
        {
            // An empty offset distance is treated as 0, and the field is written back as 0 so the
            // later save check passes.
            double plstotal = PlHd;
            if (double.IsNaN(plstotal))
            {
                PlHd = 0;
                plstotal = 0;
            }
            JInput_Work work;
            double pls = JudanSyubo.NULL_VAL;
            double add = 0;
            bool ichiav = false;
            int i;
            // Same walk as SetupPole, except the entry's own PlHd is added to the sum. Example: a
            // POLE record of 2.0 just before, then a SOK at 50.0, with PlHd 4.0, give 56.0
            // outbound and 44.0 on the return.
            for (i = _idx - 1; i > 0; i--)
            {
                _model.KansokuRead(i, out work);
                J_SKND syukan = (J_SKND)work.SijunJoho.Sok_Knd;
                switch (syukan)
                {
                    case J_SKND.NINNI:
                        break;
                    case J_SKND.SOK:
                    case J_SKND.HENKA:
                        if (!JudanSyubo.IsNull(work.SijunJoho.Tuika))
                        {
                            pls = work.SijunJoho.Tuika + (_model.GetTpOuro() ? 1 : -1) * (plstotal + add);
                        }
                        break;
                    case J_SKND.POLE:
                        add += work.SijunJoho.Tuika;
                        ichiav = true;
                        break;
                }
                if (!ichiav)
                {
                    break;
                }
                ichiav = false;
            }

            if (i == 0)
            {
                _model.KansokuRead(0, out work);
                if (work.SettiJoho.Sok_Knd == (int)J_SKND.TP)
                {
                    if (!JudanSyubo.IsNull(work.SettiJoho.Tuika))
                    {
                        pls = work.SettiJoho.Tuika + (_model.GetTpOuro() ? 1 : -1) * (plstotal + add);
                    }
                }
            }
            // When no reference is found PlTui keeps its earlier value.
            if (!JudanSyubo.IsNull(pls))
            {
                PlTui = string.Format("{0:0.0000}", pls);
            }
        }
        public void PlVd_LostFocus()
        {
            // An empty PlVd becomes 0 so that DataPut accepts it.
            if (double.IsNaN(PlVd)) PlVd = 0;
        }
        public void LvVd_LostFocus()
        {
            // Leaving Vd fills V2 only when V2 is empty, which makes the difference 0; an existing
            // V2 is kept.
            if (double.IsNaN(Vd)) return;
            if (double.IsNaN(V2)) V2 = Vd;
        }

        public void LvKh_LostFocus()
        {
            // Keeps V2 equal to Vd plus Kh. Example: Vd 1.2 and Kh 0.3 give V2 1.5; clearing Kh
            // clears V2, and an empty Vd leaves V2 unchanged.
            if (double.IsNaN(Kh))
            {
                V2 = double.NaN;
            }
            else
            {
                if (!double.IsNaN(Vd))
                {
                    V2 = Vd + Kh;
                }
            }
        }

        public void LvV2_LostFocus()
        {
            // The inverse of LvKh_LostFocus: V2 1.5 with Vd 1.2 gives Kh 0.3, and clearing V2
            // clears Kh.
            if (double.IsNaN(V2))
            {
                Kh = double.NaN;
            }
            else
            {
                if (!double.IsNaN(Vd)) Kh = V2 - Vd;
            }
        }

        public void Name_LostFocus()
        {
            // Only SOK and HENKA records look up a distance from a typed name, and only while Tui
            // is empty, so a typed distance is not overwritten.
            if ((_dat.SijunJoho.Sok_Knd == (int)J_SKND.SOK) || (_dat.SijunJoho.Sok_Knd == (int)J_SKND.HENKA))
            {
                if (!string.IsNullOrEmpty(Name) && double.IsNaN(Tui))
                {
                    double tui = 0;
                    _model.MakTuika(Name, ref tui);
                    // A NaN from MakTuika means the name gave no distance, and the fields stay as
                    // they were.
                    if (!double.IsNaN(tui))
                    {
                        int no = 0; double pls = 0;
                        _model.TuiToSta(tui, ref no, ref pls);
                        Tui = tui;
                        Stn = no;
                        Pls = pls;
                    }
                }
            }
        }

        public void SetNewTp()
        {
            // Moves the model to a new TP index; OnFinish reads it back through GetTpIdx.
            _model.SetNewTpIdx();
        }

        private async void OnFinish()
        {
            // The traverse moves to a new TP only while there is room for another. Setup entry is
            // used if that TP already exists, setup selection if not, and the survey selection
            // screen once the limit is reached.
            if (_model.GetTpIdx() + 1 < JudanSurveyModel.JTP_MAX)
            {
                SetNewTp();
                // After SetNewTp, GetTpIdx returns the new index, which is compared with the
                // number of existing TPs.
                if (_model.GetTpIdx() < _model.GetTpCnt())
                {
                    await DirectJump(typeof(JudanSurveySettiInpViewModel));
                }
                else
                {
                    await DirectJump(typeof(JudanSurveySettiSelViewModel));
                }
            }
            else
            {
                await DirectJump(typeof(JudanSurveySelectViewModel));
            }
        }
        private async void OnSeek()
        {
            // The current index is passed through the model, and the popup writes its choice back
            // into the same property.
            _model.Seek_SelectedId = _idx;
            bool result = await BaseViewModel.Popup.ShowAsync<bool>(PopupType.JudanSurveySeek, null, null);
            if (result)
            {
                // A false result leaves _idx and the screen unchanged.
                _idx = _model.Seek_SelectedId;
                SetupData();
            }
        }

        private void OnKakuzu()
        {
            // Opened without waiting, and the screen is not reloaded afterwards.
            BaseViewModel.Popup.Show(PopupType.JudanSurveyKakuzu, null);
        }

        private async void OnIns()
        {
            bool ret = await App.Confirm(
                Resources.Confirm,
                Resources.AlertOdanInsObsConfirm,
                IconType.Confirm, true);
            if (ret)
            {
                // Inserts at _idx and rereads the same index, so the screen shows whatever
                // KansokuIns placed there.
                _model.KansokuIns(_idx);
                SetupData();
            }
        }

        private async void OnDel()
        {
            //'---修正データ
            if (_teiseiFlg)
            {
                bool ret = await App.Confirm(
                    Resources.Confirm,
                    Resources.AlertOdanDelObsConfirm,
                    IconType.Confirm, true);
                if (ret)
                {
                    // The same index is reread after deletion, so the screen shows whatever now
                    // occupies it.
                    _model.KansokuDel(_idx);
                    SetupData();
                }
            }
            else
            {
                // An unsaved inserted slot is removed without asking, because it holds no data.
                if (_insFlg)
                {
                    _model.KansokuDel(_idx);
                    SetupData();
                }
            }
        }

        private async void OnPrev()
        {
            // _idx is decremented before the check, so from index 1 it becomes 0.
            _idx--;
            // Going back past the first observation returns to the setup entry screen, which owns
            // index 0.
            if (_idx < 1)
            {
                await DirectJump(typeof(JudanSurveySettiInpViewModel));
            }
            else
            {
                SetupData();
            }
        }

        public override async void OnMeasure()
        {
            // Acts only when the record's mode is TS and tab 0 is shown; LV and POLE entry ignore
            // measurement data.
            if (_dat.SijunJoho.Kan_Knd == (int)J_KKND.TS && TabIndex == 0)
            {
                // Sd follows each incoming measurement, even when no save is pending.
                Sd = MeasureData.SD;
                // Only completes when OnRecord started a measurement because no distance was
                // available yet; the flag stops ordinary distance updates from saving a record.
                if (_isRecord)
                {
                    _isRecord = false;

                    //-- 計測停止
                    await StopMeasure();

                    //-- 入力項目更新
                    Ha = AngUtil.RadToDms(MeasureData.HA);
                    // Ha and Va come from the same measurement; Va passes through
                    // VerticalAngleOffset before conversion.
                    double vaRad = AngUtil.VerticalAngleOffset(MeasureData.VA);
                    Va = AngUtil.RadToDms(vaRad);

                    //-- 記録
                    await RecAndShot("縦断観測", null);

                    // The short pause is inserted between recording and playing the sound and
                    // moving on to the next point.
                    await Task.Run(() => System.Threading.Thread.Sleep(100));

                    SoundManager.Play(SoundType.RecData);

                    // OnNext is async void, so this call returns before its save completes; if
                    // DataPut rejects the entry, its error is shown and the screen stays on the
                    // record.
                    OnNext();
                }
            }
        }
        public override async void OnRecord()
        {
            if (_dat.SijunJoho.Kan_Knd == (int)J_KKND.TS && TabIndex == 0)
            {
                // Any running measurement is stopped before the angles are read.
                await StopMeasure();
                // With a distance already in hand the record is saved at once; without one a
                // measurement is started and OnMeasure finishes the save when data arrives.
                if (!double.IsNaN(Sd))
                {
                    // The angles come from the last MeasureData, together with the Sd already on
                    // screen.
                    Ha = AngUtil.RadToDms(MeasureData.HA);
                    double vaRad = AngUtil.VerticalAngleOffset(MeasureData.VA);
                    Va = AngUtil.RadToDms(vaRad);

                    //-- 記録
                    await RecAndShot("縦断観測", null);

                    await Task.Run(() => System.Threading.Thread.Sleep(100));

                    SoundManager.Play(SoundType.RecData);

                    OnNext();
                }
                else
                {
                    _isRecord = true;
                    // _isRecord is set before the measurement starts, so the first OnMeasure that
                    // follows completes the save.
                    await StartMeasure();

                }
            }

        }
    }
}
