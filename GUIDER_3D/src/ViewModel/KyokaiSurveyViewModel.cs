/*
 * Drives a screen that steps through one observation record at a time, reading and writing records
 * through the shared KyokaiSurveyDataModel. The record's ObserveType chooses how many input pages
 * it has and which fields of the record each page edits. Measurements arrive through OnMeasure and
 * OnRecord and fill the bound HA, VA, Sd1 and Sd2 properties. The page commands copy those
 * properties back into the record object in _curJoho before the page changes. OnNext checks that
 * every value is filled, shows the result popup, and after confirmation writes the record and
 * moves to the next index.
 */
using System;
using System.Linq;
using System.Windows;

using Melvovex.Calc;
using Melvovex.IO.Framework;
using static ProjectSally.Extensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;
using ProjectSally.ViewModel.StakeOut.S3DViewWrapper;

using Brimeto.Jxl;
using Brimeto.Ssi.Common.Servo.SCoordinate;
using Brimeto.Ssi.CoordinateSystem.Portable;
using Brimeto.Ssi.Interfaces.Servo;
using Brimeto.Ssi.Interfaces.TotalStation;

using DbCoordinateExt = ProjectSally.DatabaseExtensions.DbCoordinateExt;
using DbKyokaiBaseJoho = ProjectSally.DatabaseExtensions.DbKyokaiBaseJoho;
using DbKyokaiChokusetsuJoho = ProjectSally.DatabaseExtensions.DbKyokaiChokusetsuJoho;
using DbKyokaiHensinJoho = ProjectSally.DatabaseExtensions.DbKyokaiHensinJoho;
using DbKyokaiKyokakuJoho = ProjectSally.DatabaseExtensions.DbKyokaiKyokakuJoho;
using DbKyokaiTapeJoho = ProjectSally.DatabaseExtensions.DbKyokaiTapeJoho;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 境界点間観測
    /// </summary>
    class KyokaiSurveyViewModel : BaseProgramViewModel
    {
        #region Command
        /// <summary>
        /// Bound to MovePrev and MoveNext, so these move between the input pages of one record.
        /// OnButton4 and OnButton5 move between records instead.
        /// </summary>
        public SyncCommand MovePrevCommand { get; }
        public SyncCommand MoveNextCommand { get; }
        #endregion

        #region Property

        /// <summary>
        /// Screen heading; SetInputArea sets it from the current ObserveType.
        /// </summary>
        private string _title;
        public string Title
        {
            get { return _title; }
            set { Set(ref _title, value); }
        }

        /// <summary>
        /// Coordinate of the first point of the record, or null when the record's ANo is 0. OnNext
        /// refuses to continue while it is null.
        /// </summary>
        private DbCoordinateExt _aCoord;
        public DbCoordinateExt ACoord
        {
            get { return _aCoord; }
            set { Set(ref _aCoord, value); }
        }

        /// <summary>
        /// Coordinate of the second point; null when BNo is 0. OnNext checks it in the same way as
        /// ACoord.
        /// </summary>
        private DbCoordinateExt _bCoord;
        public DbCoordinateExt BCoord
        {
            get { return _bCoord; }
            set { Set(ref _bCoord, value); }
        }

        /// <summary>
        /// Caption of the current input page, chosen by SetInputArea from the type and page number.
        /// </summary>
        private string _inputTitle;
        public string InputTitle
        {
            get { return _inputTitle; }
            set { Set(ref _inputTitle, value); }
        }

        /// <summary>
        /// Enables the previous-page control. SetInputArea turns it off on page 0 and for the
        /// single-page types.
        /// </summary>
        private bool _btnPrevEnable;
        public bool BtnPrevEnable
        {
            get { return _btnPrevEnable; }
            set { Set(ref _btnPrevEnable, value); }
        }

        /// <summary>
        /// Enables the next-page control. SetInputArea turns it off on the last page (_maxPage) and
        /// for the single-page types.
        /// </summary>
        private bool _btnNextEnable;
        public bool BtnNextEnable
        {
            get { return _btnNextEnable; }
            set { Set(ref _btnNextEnable, value); }
        }

        /// <summary>
        /// Position text such as "[  5/ 12]", built in SetKansokuData.
        /// </summary>
        private string _edgeCount;
        public string EdgeCount
        {
            get { return _edgeCount; }
            set { Set(ref _edgeCount, value); }
        }

        /// <summary>
        /// The page visibilities act as a group: showing any one of them hides the other two.
        /// </summary>
        private Visibility _otherPageVisibility;
        public Visibility OtherPageVisibility
        {
            get { return _otherPageVisibility; }
            set
			{ 
				Set(ref _otherPageVisibility, value); 
				// Only Visible triggers the hiding. Setting Hidden changes nothing else, so the
				// nested setter calls below stop after one level and do not recurse.
				if (value == System.Windows.Visibility.Visible)
				{
					TapePageVisibility = System.Windows.Visibility.Hidden;
					Hensin3PageVisibility = System.Windows.Visibility.Hidden;
				}
			}
        }

        /// <summary>
        /// Shown for the Tape type, which edits elevations, temperature and distance instead of
        /// angles.
        /// </summary>
        private Visibility _tapePageVisibility;
        public Visibility TapePageVisibility
        {
            get { return _tapePageVisibility; }
            set
			{ 
				Set(ref _tapePageVisibility, value); 
				// Keeps the three input areas mutually exclusive, in the same way as the
				// OtherPageVisibility setter.
				if (value == System.Windows.Visibility.Visible)
				{
					OtherPageVisibility = System.Windows.Visibility.Hidden;
					Hensin3PageVisibility = System.Windows.Visibility.Hidden;
				}
			}
        }

        /// <summary>
        /// Shown only on page 2 of the Hensin type, where a single horizontal angle (KHa) is
        /// entered.
        /// </summary>
        private Visibility _hensin3PageVisibility;
        public Visibility Hensin3PageVisibility
        {
            get { return _hensin3PageVisibility; }
            set
			{
				Set(ref _hensin3PageVisibility, value);
				// Showing this page hides the other two, as the other two setters do.
				if (value == System.Windows.Visibility.Visible)
				{
					OtherPageVisibility = System.Windows.Visibility.Hidden;
					TapePageVisibility = System.Windows.Visibility.Hidden;
				}
			}
        }

        /// <summary>
        /// Horizontal angle of the current page. Measurements store
        /// AngUtil.RadToDms(MeasureData.HA) here, and NaN means the value has not been entered.
        /// </summary>
        private double _ha;
        public double HA 
        {
            get { return _ha; }
            set { Set(ref _ha, value); }
        }

        /// <summary>
        /// Vertical angle, converted with AngUtil.RadToDms in the same way. OnNext treats NaN as
        /// missing.
        /// </summary>
        private double _va;
        public double VA
        {
            get { return _va; }
            set { Set(ref _va, value); }
        }

        /// <summary>
        /// First slope distance. OnMeasure fills it on odd-numbered measurements (1st, 3rd, …)
        /// after rounding it with RoundUtility.Distance.
        /// </summary>
        private double _sd1;
        public double Sd1
        {
            get { return _sd1; }
            set { Set(ref _sd1, value); }
        }

        /// <summary>
        /// Second slope distance. OnMeasure fills it on even-numbered measurements (2nd, 4th, …).
        /// </summary>
        private double _sd2;
        public double Sd2
        {
            get { return _sd2; }
            set { Set(ref _sd2, value); }
        }

        /// <summary>
        /// Elevation of the first point for the Tape type; stored in the record's AH.
        /// </summary>
        private double _elevA;
        public double ElevA
        {
            get { return _elevA; }
            set { Set(ref _elevA, value); }
        }

        /// <summary>
        /// Elevation of the second point for the Tape type; stored in the record's BH.
        /// </summary>
        private double _elevB;
        public double ElevB
        {
            get { return _elevB; }
            set { Set(ref _elevB, value); }
        }

        /// <summary>
        /// Temperature for the Tape type. OnShown seeds it from the RegKyokai settings, and a
        /// stored record overrides it unless that record holds INVALID_TEMPERATURE. NaN means
        /// empty.
        /// </summary>
        private double _temp;
        public double Temp
        {
            get { return _temp; }
            set { Set(ref _temp, value); }
        }

        /// <summary>
        /// Distance for the Tape type; stored in the record's Hd.
        /// </summary>
        private double _distance;
        public double Distance
        {
            get { return _distance; }
            set { Set(ref _distance, value); }
        }

        /// <summary>
        /// Flag kept on the model through SetComRen and GetComRen, so the model keeps its value for
        /// the next time OnShown reads it.
        /// </summary>
        private bool _isRenzoku = false;
        public bool IsRenzoku
        {
            get => _isRenzoku;
            set
            {
                Set(ref _isRenzoku, value);
                // Every assignment is forwarded to the model. This includes the assignment in
                // OnShown, which writes back the value it just read.
                _model.SetComRen(value);
            }
        }

        #endregion

        #region Field

        /// <summary>
        /// 変数
        /// </summary>
        private KyokaiSurveyDataModel _model = KyokaiSurveyDataModel.Instance();

        /// <summary>
        /// Index of the current record in the model. It is also passed to SetComIdx, and it rises
        /// after each confirmed write up to KyokaiSurveyDataModel.HEN_MAX.
        /// </summary>
        private int _idx;
        /// <summary>
        /// Current input page within the record, from 0 to _maxPage. It selects which record fields
        /// the bound properties show.
        /// </summary>
        private int _page;
        /// <summary>
        /// Last page index for the current type: 1 for Kyokaku, 3 for Hensin, 0 for Chokusetsu and
        /// Tape. SetInputArea sets it.
        /// </summary>
        private int _maxPage;
        /// <summary>
        /// Result of KansokuRead for the current index. When it is true, the delete button is
        /// labelled and the servo face check is skipped.
        /// </summary>
        private bool _teiseiFlg;

        /// <summary>
        /// Counts OnMeasure calls since the last SetInputArea. Its parity picks Sd1 or Sd2, and
        /// OnRecord uses it to decide between measuring and taking angles.
        /// </summary>
        private int _measureCnt;
        /// <summary>
        /// Set by OnRecord before it starts measuring. While it is set, the second OnMeasure call
        /// records, takes the angles and advances the page.
        /// </summary>
        private bool _isRecording;

        /// <summary>
        /// These two are filled together by KansokuRead. _curJoho is cast to the subtype that
        /// matches _curType wherever record fields are read or written.
        /// </summary>
        private ObserveType _curType;
        private DbKyokaiBaseJoho _curJoho;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary> 
        public KyokaiSurveyViewModel() : base(ProgramType.KyokaiSurvey)
        {
            // Both commands wrap async void methods, so the command returns before the measurement
            // stop and the page change have finished.
            MovePrevCommand = new SyncCommand(MovePrev);
            MoveNextCommand = new SyncCommand(MoveNext);
        }

        /// <summary>
        /// 画面表示時処理
        /// </summary>
        public override void OnShown()
        {
            // Slots 0 to 5 correspond to OnButton0 to OnButton5. Slot 3 is relabelled again in
            // SetKansokuData, depending on _teiseiFlg.
            SetButtonText(0, Resources.End);
            SetButtonText(1, Resources.Search);
            SetButtonText(2, Resources.ConfirmView);
            SetButtonText(3, Resources.Delete);
            SetButtonText(4, Resources.Prev);
            SetButtonText(5, Resources.Next);

            // Page state is reset before the first record is loaded, so SetKansokuData starts from
            // page 0 unless the record type moves it.
            _page = 0;
            _maxPage = 0;
            _teiseiFlg = false;

            _measureCnt = 0;

            // The temperature is set before the record is loaded. A record that stores a valid
            // temperature then overwrites it in SetInputArea.
            var settings = ProjectManager.GetContainer<RegKyokai>();
            Temp = settings.Temperature;

            // The index is restored from the model, so the screen reopens on the record that was
            // current when it last closed.
            _idx = _model.GetComIdx();
            SetKansokuData(_idx);

            IsRenzoku = _model.GetComRen();
        }

        /// <summary>
        /// 観測データ表示処理
        /// </summary>
        /// <param name="idx"></param>
        private void SetKansokuData(int idx)
        {
            // The out parameters write straight into _curType and _curJoho. Every later read and
            // write of record fields works on this object until the next KansokuRead.
            _teiseiFlg = _model.KansokuRead(idx, out _curType, out _curJoho);

            // When KansokuRead returns false and the type uses angles, a servo in the Reverse
            // state is turned with ChangeFace before measuring. Tape records never touch the
            // servo.
            if (!_teiseiFlg && _curType != ObserveType.Tape)
            {
                if (ServoManager.ServoState == TurnToState.Reverse)
                {
                    ServoManager.ChangeFace();
                }
            }
            // The {0, 3} and {1, 3} format items right-align each number in three characters. For
            // example, _idx 4 with 12 edges gives "[  5/ 12]".
            EdgeCount = string.Format("[{0, 3}/{1, 3}]", idx + 1, _model.GetHenCnt());

            // The delete action in slot 3 is only labelled when KansokuRead returned true.
            // Otherwise the label is cleared.
            if (_teiseiFlg)
            {
                SetButtonText(3, Resources.Delete);
            }
            else
            {
                SetButtonText(3, string.Empty);
            }

            // With a count of zero the page goes back to 0. A Kyokaku record opens on page 1. For
            // any other type with a nonzero count, _page keeps its current value.
            if (_model.GetHenCnt() == 0)
			{
                _page = 0;
            }
			else if (_curType == ObserveType.Kyokaku)
			{
                _page = 1;
            }

            // 画面更新
            SetInputArea(_page, _curType);
        }

        /// <summary>
        /// 入力補助表示処理
        /// </summary>
        /// <param name="page"></param>
        /// <param name="type"></param>
        private void SetInputArea(int page, ObserveType type)
        {
            // 共通項目
            switch (type)
            {
                // ２辺夾角観測
                case ObserveType.Kyokaku:
                    OtherPageVisibility = System.Windows.Visibility.Visible;
                    Title = "２辺夾角観測";
                    _maxPage = 1;
                    if (page == 0)
                    {
                        InputTitle = Resources.ObservePointA;
                        BtnPrevEnable = false;
                        BtnNextEnable = true;
                    }
                    else
                    {
                        InputTitle = Resources.ObservePointB;
                        BtnPrevEnable = true;
                        BtnNextEnable = false;
                    }
                    break;

                // 直接観測
                case ObserveType.Chokusetsu:
                    OtherPageVisibility = System.Windows.Visibility.Visible;
                    Title = Resources.KyokaiChokusetsu; 
                    _maxPage = 0;
                    InputTitle = Resources.ObservePointB;

                    BtnPrevEnable = false;
                    BtnNextEnable = false;
                    break;

                //相互偏心観測
                case ObserveType.Hensin:
                    Title = Resources.KyokaiHensin;
                    _maxPage = 3;
                    switch (page)
                    {
                        case 0:
                            OtherPageVisibility = System.Windows.Visibility.Visible;
                            InputTitle = Resources.ObservePointA;
                            BtnPrevEnable = false;
                            BtnNextEnable = true;
                            break;
                        case 1:
                            OtherPageVisibility = System.Windows.Visibility.Visible;
                            InputTitle = Resources.ObserveHensin;
                            BtnPrevEnable = true;
                            BtnNextEnable = true;
                            break;
                        case 2:
                            Hensin3PageVisibility = System.Windows.Visibility.Visible;
                            InputTitle = Resources.ObserveKikai;
                            BtnPrevEnable = true;
                            BtnNextEnable = true;
                            break;
                        case 3:
                            OtherPageVisibility = System.Windows.Visibility.Visible;
                            InputTitle = Resources.ObservePointB;
                            BtnPrevEnable = true;
                            BtnNextEnable = false;
                            break;
                    }
                    break;

                // テープ観測
                case ObserveType.Tape:
                    TapePageVisibility = System.Windows.Visibility.Visible;
                    Title = Resources.KyokaiTape;
                    _maxPage = 0;
                    InputTitle = Resources.ObserveTape;

                    BtnPrevEnable = false;
                    BtnNextEnable = false;
                    break;
            }

            // 座標取得
            if (_curJoho.ANo == 0)
                ACoord = null;
            else
                ACoord = _model.GetCoord(_curJoho.ANo);

            // As with ANo above it, a point number of 0 means no point, and the coordinate
            // property is set to null instead of being looked up.
            if (_curJoho.BNo == 0)
                BCoord = null;
            else
                BCoord = _model.GetCoord(_curJoho.BNo);

            // The switch reads the _curType and _page fields rather than the parameters. Every
            // caller passes exactly those fields, so both switches see the same type and page.
            switch (_curType)
            {
                // ２辺夾角観測
                case ObserveType.Kyokaku:
                    var dbKyokaiKyokakuJoho = _curJoho as DbKyokaiKyokakuJoho;
                    // Page 0 shows the first point's angles and distances, and page 1 shows the
                    // second point's.
                    switch (_page)
                    {
                        case 0:
                            HA = dbKyokaiKyokakuJoho.AHa;
                            VA = dbKyokaiKyokakuJoho.AVa;
                            Sd1 = dbKyokaiKyokakuJoho.ASd1;
                            Sd2 = dbKyokaiKyokakuJoho.ASd2;
                            break;
                        case 1:
                            HA = dbKyokaiKyokakuJoho.BHa;
                            VA = dbKyokaiKyokakuJoho.BVa;
                            Sd1 = dbKyokaiKyokakuJoho.BSd1;
                            Sd2 = dbKyokaiKyokakuJoho.BSd2;
                            break;
                    }
                    break;

                // 直接観測
                case ObserveType.Chokusetsu: 
                    var dbKyokaiChokusetsuJoho = _curJoho as DbKyokaiChokusetsuJoho;
                    HA = dbKyokaiChokusetsuJoho.BHa;
                    VA = dbKyokaiChokusetsuJoho.BVa;
                    Sd1 = dbKyokaiChokusetsuJoho.BSd1;
                    Sd2 = dbKyokaiChokusetsuJoho.BSd2;
                    break;

                // 相互偏心観測
                case ObserveType.Hensin:
                    var dbKyokaiHensinJoho = _curJoho as DbKyokaiHensinJoho;
                    // Page 0 shows the A values, page 1 the H values, page 2 only KHa, and page 3
                    // the B values. On page 2, VA, Sd1 and Sd2 keep whatever they held before.
                    switch (_page)
                    {
                        case 0:
                            HA = dbKyokaiHensinJoho.AHa;
                            VA = dbKyokaiHensinJoho.AVa;
                            Sd1 = dbKyokaiHensinJoho.ASd1;
                            Sd2 = dbKyokaiHensinJoho.ASd2;
                            break;
                        case 1:
                            HA = dbKyokaiHensinJoho.HHa;
                            VA = dbKyokaiHensinJoho.HVa;
                            Sd1 = dbKyokaiHensinJoho.HSd1;
                            Sd2 = dbKyokaiHensinJoho.HSd2;
                            break;
                        case 2:
                            HA = dbKyokaiHensinJoho.KHa;
                            break;
                        case 3:
                            HA = dbKyokaiHensinJoho.BHa;
                            VA = dbKyokaiHensinJoho.BVa;
                            Sd1 = dbKyokaiHensinJoho.BSd1;
                            Sd2 = dbKyokaiHensinJoho.BSd2;
                            break;
                    }
                    break;

                // テープ観測
                case ObserveType.Tape:
                    var dbKyokaiTapeJoho = _curJoho as DbKyokaiTapeJoho;
                    ElevA = dbKyokaiTapeJoho.AH;
                    ElevB = dbKyokaiTapeJoho.BH;
                    // INVALID_TEMPERATURE marks a temperature that was never entered. In that case
                    // Temp keeps the settings value from OnShown or the value left by an earlier
                    // record.
                    if (dbKyokaiTapeJoho.Temp != KyokaiSurveyDataModel.INVALID_TEMPERATURE)
                    {
                        Temp = dbKyokaiTapeJoho.Temp;
                    }
                    Distance = dbKyokaiTapeJoho.Hd;
                    break;
            }
            // Each redraw starts a fresh count, so the next measurement on the new page fills Sd1
            // first.
            _measureCnt = 0;
        }

        #region Override Method

        /// <summary>
        /// 終了ボタン処理
        /// </summary>
        public override async void OnButton0()
        {
            // Leaves the screen without saving the values that are on it.
            await DirectJump(typeof(KyokaiSelectViewModel));
        }

        /// <summary>
        /// 検索ボタン処理
        /// </summary>
        public override async void OnButton1()
        {
            // The current index is handed to the search popup through the model. After a true
            // result the chosen index is read back, stored with SetComIdx and loaded.
            _model.SearchedIndex = _idx;
            bool ret = await Popup.ShowAsync<bool>(PopupType.KyokaiSearchView, null);
            if (ret)
            {
                _idx = _model.SearchedIndex;
                _model.SetComIdx(_idx);
                SetKansokuData(_idx);
            }
        }

        /// <summary>
        /// 確認ボタン処理
        /// </summary>
        public override void OnButton2()
        {
            Popup.Show(PopupType.KyokaiMapView, null);
        }

        /// <summary>
        /// 削除ボタン処理
        /// </summary>
        public override async void OnButton3()
        {
            // Deletion happens only after confirmation. The same index is then reloaded, so the
            // screen shows whatever KansokuRead now returns for it.
            bool ret = await App.Confirm(Resources.Confirm, Resources.AlertDeleteKyokaiData, IconType.Confirm, true);
            if (ret)
            {
                _model.KansokuDelete(_idx);
                SetKansokuData(_idx);
            }
        }

        /// <summary>
        /// 前へボタン処理
        /// </summary>
        public override async void OnButton4()
        {
            // On the first record, the previous-record button leaves the screen instead of moving
            // to index -1.
            if (_idx == 0)
            {
                await DirectJump(typeof(KyokaiSelectViewModel));
                return;
            }

            // 前の画面へ
            _idx--;
            // Moving back does not save the values on screen; the earlier record is read fresh
            // from the model.
            _model.SetComIdx(_idx);
            SetKansokuData(_idx);
        }

        /// <summary>
        /// 次へボタン処理
        /// </summary>
        public override void OnButton5()
        {
            // The next-record button runs the full validate, confirm and write sequence in OnNext.
            OnNext();
        }
        #endregion

        /// <summary>
        /// 前へボタン処理
        /// </summary>
        private async void MovePrev()
        {
            // 測定状態だったら測定ストップ
            await StopMeasure();

            // 画面データからオブジェクトデータへ読み込み
            UpdateCurrentPageData();

            // Page 0 is the lower bound. Pressing previous there saves the values and redraws the
            // same page.
            if (_page > 0)
            {
                _page--;
            }
            SetInputArea(_page, _curType);
        }

        /// <summary>
        /// 次へボタン処理
        /// </summary>
        private async void MoveNext()
        {
            // 測定状態だったら測定ストップ
            await StopMeasure();

            // 画面データからオブジェクトデータへ読み込み
            UpdateCurrentPageData();

            // Below the last page the page simply advances. On the last page the redraw reloads
            // the saved values, and OnNext then validates and writes the whole record.
            if (_page < _maxPage)
            {
                _page++;
                SetInputArea(_page, _curType);
                return;
            }
			else
			{
                SetInputArea(_page, _curType);
                OnNext();
            }
        }

        /// <summary>
        /// このページの表示に移動
        /// </summary>
        /// <param name="page"></param>
        private async void MoveTo(int page)
        {
            // 測定状態だったら測定ストップ
            await StopMeasure();

            // 画面データからオブジェクトデータへ読み込み
            UpdateCurrentPageData();

            // A page number outside 0 to _maxPage is ignored, and the current page is redrawn.
            // OnNext uses this to jump to the page that holds a missing value.
            if (page >= 0 && page <= _maxPage)
            {
                _page = page;
            }
            SetInputArea(_page, _curType);
        }

        /// <summary>
        /// 現在の画面を更新する
        /// </summary>
        private void UpdateCurrentPageData()
        {
            // A null coordinate leaves the stored point number unchanged, so clearing a point on
            // screen does not clear it in the record.
            if (ACoord != null)
                _curJoho.ANo = ACoord.No;
            if (BCoord != null)
                _curJoho.BNo = BCoord.No;

            switch (_curType)
            {
                // ２辺夾角観測
                case ObserveType.Kyokaku:
                    var dbKyokaiKyokakuJoho = _curJoho as DbKyokaiKyokakuJoho;
                    // The fields of the page being left are stored. The other page's values are
                    // then preloaded into the bound properties, and SetInputArea loads the same
                    // values again afterwards.
                    switch (_page)
                    {
                        case 0:
                            dbKyokaiKyokakuJoho.AHa = HA;
                            dbKyokaiKyokakuJoho.AVa = VA;
                            dbKyokaiKyokakuJoho.ASd1 = Sd1;
                            dbKyokaiKyokakuJoho.ASd2 = Sd2;

                            HA = dbKyokaiKyokakuJoho.BHa;
                            VA = dbKyokaiKyokakuJoho.BVa;
                            Sd1 = dbKyokaiKyokakuJoho.BSd1;
                            Sd2 = dbKyokaiKyokakuJoho.BSd2;
                            break;
                        case 1:
                            dbKyokaiKyokakuJoho.BHa = HA;
                            dbKyokaiKyokakuJoho.BVa = VA;
                            dbKyokaiKyokakuJoho.BSd1 = Sd1;
                            dbKyokaiKyokakuJoho.BSd2 = Sd2;

                            HA = dbKyokaiKyokakuJoho.AHa;
                            VA = dbKyokaiKyokakuJoho.AVa;
                            Sd1 = dbKyokaiKyokakuJoho.ASd1;
                            Sd2 = dbKyokaiKyokakuJoho.ASd2;
                            break;
                    }
                    break;

                // 直接観測
                case ObserveType.Chokusetsu:
                    var dbKyokaiChokusetsuJoho = _curJoho as DbKyokaiChokusetsuJoho;
                    dbKyokaiChokusetsuJoho.BHa = HA;
                    dbKyokaiChokusetsuJoho.BVa = VA;
                    dbKyokaiChokusetsuJoho.BSd1 = Sd1;
                    dbKyokaiChokusetsuJoho.BSd2 = Sd2;
                    break;

                // 相互偏心観測
                case ObserveType.Hensin:
                    var dbKyokaiHensinJoho = _curJoho as DbKyokaiHensinJoho;
                    // Each case stores the page being left, then preloads the next page's values.
                    // Page 2 holds only KHa, so the properties it does not use are set to NaN,
                    // meaning empty.
                    switch (_page)
                    {
                        case 0:
                            dbKyokaiHensinJoho.AHa = HA;
                            dbKyokaiHensinJoho.AVa = VA;
                            dbKyokaiHensinJoho.ASd1 = Sd1;
                            dbKyokaiHensinJoho.ASd2 = Sd2;

                            HA = dbKyokaiHensinJoho.HHa;
                            VA = dbKyokaiHensinJoho.HVa;
                            Sd1 = dbKyokaiHensinJoho.HSd1;
                            Sd2 = dbKyokaiHensinJoho.HSd2;
                            break;
                        case 1:
                            dbKyokaiHensinJoho.HHa = HA;
                            dbKyokaiHensinJoho.HVa = VA;
                            dbKyokaiHensinJoho.HSd1 = Sd1;
                            dbKyokaiHensinJoho.HSd2 = Sd2;

                            HA = dbKyokaiHensinJoho.KHa;
                            VA = double.NaN;
                            Sd1 = double.NaN;
                            Sd2 = double.NaN;
                            break;
                        case 2:
                            dbKyokaiHensinJoho.KHa = HA;

                            HA = dbKyokaiHensinJoho.BHa;
                            VA = dbKyokaiHensinJoho.BVa;
                            Sd1 = dbKyokaiHensinJoho.BSd1;
                            Sd2 = dbKyokaiHensinJoho.BSd2;
                            break;
                        case 3:
                            dbKyokaiHensinJoho.BHa = HA;
                            dbKyokaiHensinJoho.BVa = VA;
                            dbKyokaiHensinJoho.BSd1 = Sd1;
                            dbKyokaiHensinJoho.BSd2 = Sd2;

                            HA = dbKyokaiHensinJoho.KHa;
                            VA = double.NaN;
                            Sd1 = double.NaN;
                            Sd2 = double.NaN;
                            break;
                    }
                    break;

                // テープ観測
                case ObserveType.Tape:
                    // Tape has a single page, so all four inputs are stored on every call.
                    var dbKyokaiTapeJoho = _curJoho as DbKyokaiTapeJoho;
                    dbKyokaiTapeJoho.AH = ElevA;
                    dbKyokaiTapeJoho.BH = ElevB;
                    // Temperature is stored as a whole number; Convert.ToInt32 rounds half to
                    // even, so 20.5 becomes 20 and 21.5 becomes 22.
                    // An empty temperature is stored as INVALID_TEMPERATURE.
                    dbKyokaiTapeJoho.Temp = double.IsNaN(Temp) ? KyokaiSurveyDataModel.INVALID_TEMPERATURE : Convert.ToInt32(Temp);
                    dbKyokaiTapeJoho.Hd = Distance;
                    break;
            }
        }

        /// <summary>
        /// 規制点間観測結果確認へ
        /// </summary>
        private async void OnNext()
        {
            // Both points must be chosen before any values are checked. A missing point reports
            // its name and stays on the current page.
            if (ACoord == null)
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertInputPointNoName, Resources.PointA), IconType.Error);
                return;
            }
            if (BCoord == null)
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertInputPointNoName, Resources.PointB), IconType.Error);
                return;
            }
            // Coordinates whose IsValid is true are passed to CoordDataModel.AddCoord before their
            // numbers are copied into the record.
            if (ACoord.IsValid)
            {
                CoordDataModel.Instance().AddCoord(ACoord);
            }
            if (BCoord.IsValid)
            {
                CoordDataModel.Instance().AddCoord(BCoord);
            }
            _curJoho.ANo = ACoord.No;
            _curJoho.BNo = BCoord.No;

            switch (_curType)
            {
                // ２辺夾角観測
                case ObserveType.Kyokaku:
                    var dbKyokaiKyokakuJoho = _curJoho as DbKyokaiKyokakuJoho;
                    // Only the page on screen is copied here. The other pages were stored by
                    // UpdateCurrentPageData when the user left them, or were never entered and are
                    // still NaN.
                    switch (_page)
                    {
                        case 0:
                            dbKyokaiKyokakuJoho.AHa = HA;
                            dbKyokaiKyokakuJoho.AVa = VA;
                            dbKyokaiKyokakuJoho.ASd1 = Sd1;
                            dbKyokaiKyokakuJoho.ASd2 = Sd2;
                            break;
                        case 1:
                            dbKyokaiKyokakuJoho.BHa = HA;
                            dbKyokaiKyokakuJoho.BVa = VA;
                            dbKyokaiKyokakuJoho.BSd1 = Sd1;
                            dbKyokaiKyokakuJoho.BSd2 = Sd2;
                            break;
                    }

                    // The checks run in page order and stop at the first NaN. For example, a
                    // missing BVa shows the VA error for the second point and jumps to page 1.
                    if (double.IsNaN(dbKyokaiKyokakuJoho.AHa))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputHA, Resources.PointA), IconType.Error);
                        MoveTo(0);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiKyokakuJoho.AVa))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputVA, Resources.PointA), IconType.Error);
                        MoveTo(0);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiKyokakuJoho.ASd1))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputSd1, Resources.PointA), IconType.Error);
                        MoveTo(0);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiKyokakuJoho.ASd2))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputSd2, Resources.PointA), IconType.Error);
                        MoveTo(0);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiKyokakuJoho.BHa))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputHA, Resources.PointB), IconType.Error);
                        MoveTo(1);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiKyokakuJoho.BVa))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputVA, Resources.PointB), IconType.Error);
                        MoveTo(1);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiKyokakuJoho.BSd1))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputSd1, Resources.PointB), IconType.Error);
                        MoveTo(1);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiKyokakuJoho.BSd2))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputSd2, Resources.PointB), IconType.Error);
                        MoveTo(1);
                        return;
                    }

                    // TargetType and TargetJoho are set on the model just before the result popup
                    // is shown.
                    _model.TargetType = ObserveType.Kyokaku;
                    _model.TargetJoho = dbKyokaiKyokakuJoho;
                    break;

                // 直接観測
                case ObserveType.Chokusetsu:
                    var dbKyokaiChokusetsuJoho = _curJoho as DbKyokaiChokusetsuJoho;
                    dbKyokaiChokusetsuJoho.BHa = HA;
                    dbKyokaiChokusetsuJoho.BVa = VA;
                    dbKyokaiChokusetsuJoho.BSd1 = Sd1;
                    dbKyokaiChokusetsuJoho.BSd2 = Sd2;

                    // Chokusetsu has only one page, so a missing value only shows an error and
                    // does not change pages.
                    if (double.IsNaN(dbKyokaiChokusetsuJoho.BHa))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputHA, Resources.PointB), IconType.Error);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiChokusetsuJoho.BVa))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputVA, Resources.PointB), IconType.Error);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiChokusetsuJoho.BSd1))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputSd1, Resources.PointB), IconType.Error);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiChokusetsuJoho.BSd2))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputSd2, Resources.PointB), IconType.Error);
                        return;
                    }

                    _model.TargetType = ObserveType.Chokusetsu;
                    _model.TargetJoho = dbKyokaiChokusetsuJoho;
                    break;

                // 相互偏心観測
                case ObserveType.Hensin:
                    var dbKyokaiHensinJoho = _curJoho as DbKyokaiHensinJoho;
                    // Saves the page on screen the same way the Kyokaku case does; the other three
                    // pages hold values stored on earlier page changes.
                    switch (_page)
                    {
                        case 0:
                            dbKyokaiHensinJoho.AHa = HA;
                            dbKyokaiHensinJoho.AVa = VA;
                            dbKyokaiHensinJoho.ASd1 = Sd1;
                            dbKyokaiHensinJoho.ASd2 = Sd2;
                            break;
                        case 1:
                            dbKyokaiHensinJoho.HHa = HA;
                            dbKyokaiHensinJoho.HVa = VA;
                            dbKyokaiHensinJoho.HSd1 = Sd1;
                            dbKyokaiHensinJoho.HSd2 = Sd2;
                            break;
                        case 2:
                            dbKyokaiHensinJoho.KHa = HA;
                            break;
                        case 3:
                            dbKyokaiHensinJoho.BHa = HA;
                            dbKyokaiHensinJoho.BVa = VA;
                            dbKyokaiHensinJoho.BSd1 = Sd1;
                            dbKyokaiHensinJoho.BSd2 = Sd2;
                            break;
                    }

                    // Same first-failure order: A values go to page 0, H values to page 1, KHa to
                    // page 2 and B values to page 3.
                    if (double.IsNaN(dbKyokaiHensinJoho.AHa))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputHA, Resources.PointA), IconType.Error);
                        MoveTo(0);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiHensinJoho.AVa))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputVA, Resources.PointA), IconType.Error);
                        MoveTo(0);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiHensinJoho.ASd1))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputSd1, Resources.PointA), IconType.Error);
                        MoveTo(0);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiHensinJoho.ASd2))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputSd2, Resources.PointA), IconType.Error);
                        MoveTo(0);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiHensinJoho.HHa))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputHA, Resources.PointHensin), IconType.Error);
                        MoveTo(1);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiHensinJoho.HVa))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputVA, Resources.PointHensin), IconType.Error);
                        MoveTo(1);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiHensinJoho.HSd1))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputSd1, Resources.PointHensin), IconType.Error);
                        MoveTo(1);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiHensinJoho.HSd2))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputSd2, Resources.PointHensin), IconType.Error);
                        MoveTo(1);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiHensinJoho.KHa))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputHA, Resources.InstrumentPoint), IconType.Error);
                        MoveTo(2);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiHensinJoho.BHa))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputHA, Resources.PointB), IconType.Error);
                        MoveTo(3);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiHensinJoho.BVa))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputVA, Resources.PointB), IconType.Error);
                        MoveTo(3);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiHensinJoho.BSd1))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputSd1, Resources.PointB), IconType.Error);
                        MoveTo(3);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiHensinJoho.BSd2))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputSd2, Resources.PointB), IconType.Error);
                        MoveTo(3);
                        return;
                    }
                    _model.TargetType = ObserveType.Hensin;
                    _model.TargetJoho = dbKyokaiHensinJoho;
                    break;

                // テープ観測
                case ObserveType.Tape:
                    // Temperature is checked before the conversion below, because Convert.ToInt32
                    // throws on NaN. Because of this check the INVALID_TEMPERATURE branch used by
                    // UpdateCurrentPageData is not needed here.
                    if (double.IsNaN(Temp))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputTemperature, IconType.Error);
                        return;
                    }
                    var dbKyokaiTapeJoho = _curJoho as DbKyokaiTapeJoho;
                    dbKyokaiTapeJoho.AH = ElevA;
                    dbKyokaiTapeJoho.BH = ElevB;
                    dbKyokaiTapeJoho.Temp = Convert.ToInt32(Temp);
                    dbKyokaiTapeJoho.Hd = Distance;

                    // The elevations and the distance are checked after they are copied, so the
                    // record already holds the values on screen even when an error stops the
                    // method.
                    if (double.IsNaN(dbKyokaiTapeJoho.AH))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputElevation, Resources.PointA), IconType.Error);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiTapeJoho.BH))
                    {
                        await App.Error(Resources.InputError, string.Format(Resources.AlertInputElevation, Resources.PointB), IconType.Error);
                        return;
                    }
                    if (double.IsNaN(dbKyokaiTapeJoho.Hd))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputDistance, IconType.Error);
                        return;
                    }
                    _model.TargetType = ObserveType.Tape;
                    _model.TargetJoho = dbKyokaiTapeJoho;
                    break;
            }

            // The record is written only when the result popup returns true. Otherwise the user
            // stays on the same record and page.
            bool ret = await Popup.ShowAsync<bool>(PopupType.KyokaiResultView, null);
            if (ret)
            {
                await _model.KansokuWrite(_idx, _curType, _curJoho);
                _idx++;
                // After the write, the index reaching HEN_MAX ends the program with a warning.
                // Otherwise the next index is stored with SetComIdx and loaded.
                if (_idx >= KyokaiSurveyDataModel.HEN_MAX)
                {
                    await App.Warning(Resources.Confirm, Resources.AlertLimitMaxEdgeCount, IconType.Warning);
                    await ProgramEnd();
                }
                else
                {
                    _model.SetComIdx(_idx);
                    SetKansokuData(_idx);
                }
            }
        }

        /// <summary>
        /// 測定時の処理です。
        /// </summary>
        public override async void OnMeasure()
        {
            // The count rises for every type. Tape has no case below, so for Tape it only counts
            // toward the recording threshold.
            _measureCnt++;

            switch (_curType)
            {
                // ２辺夾角観測
                case ObserveType.Kyokaku:
                    // Odd counts fill Sd1 and even counts fill Sd2. For example, the first, second
                    // and third measurements set Sd1, Sd2 and then Sd1 again.
                    if (_measureCnt % 2 != 0)
                        Sd1 = RoundUtility.Distance(MeasureData.SD);
                    else
                        Sd2 = RoundUtility.Distance(MeasureData.SD);
                    break;

                // 直接観測
                case ObserveType.Chokusetsu:
                    if (_measureCnt % 2 != 0)
                        Sd1 = RoundUtility.Distance(MeasureData.SD);
                    else
                        Sd2 = RoundUtility.Distance(MeasureData.SD);
                    break;

                // 相互偏心観測
                case ObserveType.Hensin:
                    // Page 2 of Hensin only takes a horizontal angle, so distances measured there
                    // are not stored.
                    if ((_page == 0) || (_page == 1) || (_page == 3))
                    {
                        if (_measureCnt % 2 != 0)
                            Sd1 = RoundUtility.Distance(MeasureData.SD);
                        else
                            Sd2 = RoundUtility.Distance(MeasureData.SD);
                    }
                    break;
            }

            // OBSモードがONならば
            if (_isRecording)
            {
                // Once two measurements have been taken in recording mode, the measurement stops
                // and the angles are taken, and the page moves on without another press.
                if (_measureCnt >= 2)
                {
                    // 測定ストップ
                    await StopMeasure();

                    //記録＆取得点写真
                    string recAndShotKey = string.Empty;
                    // The key is a type-specific prefix plus a point suffix. Types without a case
                    // leave it empty, and then nothing is recorded.
                    switch (_curType)
                    {
                        // ２辺夾角観測
                        case ObserveType.Kyokaku:
                            recAndShotKey = "境界点間観測(2辺夾角観測_";
                            break;

                        // 直接観測
                        case ObserveType.Chokusetsu:
                            recAndShotKey = "境界点間観測(直接観測_";
                            break;

                        // 相互偏心観測
                        case ObserveType.Hensin:
                            recAndShotKey = "境界点間観測(相互偏心観測_";
                            break;

                        // テープ観測
                        case ObserveType.Tape:
                            recAndShotKey = "境界点間観測(テープ観測_";
                            break;
                    }

                    if (!string.IsNullOrEmpty(recAndShotKey))
                    {
                        // Page 0 counts as the first point. Every other page, including Hensin
                        // pages 1 and 3, uses the B suffix and BCoord.
                        recAndShotKey += _page == 0 ? "A点)" : "B点)";

                        // 記録イメージ保存
                        await RecAndShot(recAndShotKey, _page == 0 ? ACoord : BCoord);
                    }

                    // 角度データ取得
                    HA = AngUtil.RadToDms(MeasureData.HA);
                    // The angles are taken from the same MeasureData as the distances and
                    // converted with AngUtil.RadToDms before the page is saved by MoveNext.
                    VA = AngUtil.RadToDms(MeasureData.VA);

                    // Cleared before MoveNext, because the redraw resets _measureCnt and the next
                    // page must start in normal mode.
                    _isRecording = false;

                    // 画面を進める
                    MoveNext();
                    return;
                }
            }
        }

        /// <summary>
        /// 記録時の処理です。（記録スイッチ　レーザー扱い）
        /// </summary>
        public override async void OnRecord()
        {
            // レーザーストップ
            await StopMeasure();

            // With two measurements or fewer, the record switch starts a measurement in recording
            // mode. After more than two, it only takes the current angles and advances the page.
            if (_measureCnt <= 2)
            {
                _isRecording = true;
                // レーザーを発射
                await StartMeasure();
            }
			else
			{
                switch (_curType)
                {
                    // ２辺夾角観測
                    case ObserveType.Kyokaku:
                        HA = AngUtil.RadToDms(MeasureData.HA);
                        VA = AngUtil.RadToDms(MeasureData.VA);
                        break;

                    // 直接観測
                    case ObserveType.Chokusetsu:
                        HA = AngUtil.RadToDms(MeasureData.HA);
                        VA = AngUtil.RadToDms(MeasureData.VA);
                        break;

                    // 相互偏心観測
                    case ObserveType.Hensin:
                        if ((_page == 0) || (_page == 1) || (_page == 3))
                        {
                            HA = AngUtil.RadToDms(MeasureData.HA);
                            VA = AngUtil.RadToDms(MeasureData.VA);
                        }
                        else
                        {
                            // Page 2 of Hensin edits only HA, so VA is left as it is.
                            HA = AngUtil.RadToDms(MeasureData.HA);
                        }
                        break;
                }
                MoveNext();
            }
        }
    }
}
