/*
 * View models for settings popups and a turn tool popup. Most classes mirror one stored settings
 * container (RegCalc, RegInput or RegInst). Each backing field is seeded from its container when
 * the object is built. OnShown reloads the fields through the property setters. OnAccept copies
 * the values back and stores the container with SetContainer, and some classes also push values to
 * static utilities or the instrument. TurnToolsViewModel stores nothing: it turns entered DMS
 * angles or current readings, adjusted by the offsets from MeasureData.GetKenteiOffset, into
 * ServoManager turn calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvovex.Calc;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using System.Windows;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 計算条件
    /// </summary>
    public class CalcConditionsViewModel : BasePopupViewModel
    {
        /// <summary>
        /// 丸め計算モード名称
        /// </summary>
        public static IEnumerable<string> CalcTypes => CalcTypeTexts.Select(x => x.Value);

        /// <summary>
        /// 丸め桁数ディクショナリ2
        /// </summary>
        public static IEnumerable<string> DigitTypes2 => DigitTypes2Texts.Select(x => x.Value);

        /// <summary>
        /// 丸め桁数ディクショナリ3
        /// </summary>
        public static IEnumerable<string> DigitTypes3 => DigitTypes3Texts.Select(x => x.Value);

        /// <summary>
        /// 丸め桁数ディクショナリ4
        /// </summary>
        public static IEnumerable<string> DigitTypes4 => DigitTypes4Texts.Select(x => x.Value);

        /// <summary>
        /// 丸め桁数ディクショナリ5
        /// </summary>
        public static IEnumerable<string> DigitTypes5 => DigitTypes5Texts.Select(x => x.Value);

        /// <summary>
        /// 丸め桁数ディクショナリ9
        /// </summary>
        public static IEnumerable<string> DigitTypes9 => DigitTypes9Texts.Select(x => x.Value);

        /// <summary>
        /// 丸め方名称
        /// </summary>
        public static IEnumerable<string> DecimalTypes => DecimalTypeTexts.Select(x => x.Value);

        /// <summary>
        /// Each backing field below is seeded from the current RegCalc container, fetched once per
        /// field, when the popup object is built. OnShown repeats the same reads through the
        /// setters, so edits that were never accepted are replaced each time the popup reopens.
        /// </summary>
        private Calculation _coordCalcType = ProjectManager.GetContainer<RegCalc>().CoordCalc;
        /// <summary>
        /// 座標丸め計算モード
        /// </summary>
        public Calculation CoordCalcType
        {
            get { return _coordCalcType; }
            set { Set(ref _coordCalcType, value); }
        }
        
        private Digit _coordDigitType = ProjectManager.GetContainer<RegCalc>().CoordDigit;
        /// <summary>
        /// 座標丸め桁数
        /// </summary>
        public Digit CoordDigitType
        {
            get { return _coordDigitType; }
            set { Set(ref _coordDigitType, value); }
        }

        private Rounding _coordDecimalType = ProjectManager.GetContainer<RegCalc>().CoordDecimal;
        /// <summary>
        /// 座標丸め方
        /// </summary>
        public Rounding CoordDecimalType
        {
            get { return _coordDecimalType; }
            set { Set(ref _coordDecimalType, value); }
        }

        private Digit _heightDigitType = ProjectManager.GetContainer<RegCalc>().HeightDigit;
        /// <summary>
        /// 標高丸め桁数
        /// </summary>
        public Digit HeightDigitType
        {
            get { return _heightDigitType; }
            set { Set(ref _heightDigitType, value); }
        }

        private Rounding _heightDecimalType = ProjectManager.GetContainer<RegCalc>().HeightDecimal;
        /// <summary>
        /// 標高丸め方
        /// </summary>
        public Rounding HeightDecimalType
        {
            get { return _heightDecimalType; }
            set { Set(ref _heightDecimalType, value); }
        }

        private Digit _sdDigitType = ProjectManager.GetContainer<RegCalc>().SlopeDistanceDigit;
        /// <summary>
        /// 斜距離丸め桁数
        /// </summary>
        public Digit SdDigitType
        {
            get { return _sdDigitType; }
            set { Set(ref _sdDigitType, value); }
        }

        private Rounding _sdDecimalType = ProjectManager.GetContainer<RegCalc>().SlopeDistanceDecimal;
        /// <summary>
        /// 斜距離丸め方
        /// </summary>
        public Rounding SdDecimalType
        {
            get { return _sdDecimalType; }
            set { Set(ref _sdDecimalType, value); }
        }

        private Digit _angleDigitType = ProjectManager.GetContainer<RegCalc>().AngleDigit;
        /// <summary>
        /// 角度丸め桁数
        /// </summary>
        public Digit AngleDigitType
        {
            get { return _angleDigitType; }
            set { Set(ref _angleDigitType, value); }
        }

        private Rounding _angleDecimalType = ProjectManager.GetContainer<RegCalc>().AngleDecimal;
        /// <summary>
        /// 角度丸め方
        /// </summary>
        public Rounding AngleDecimalType
        {
            get { return _angleDecimalType; }
            set { Set(ref _angleDecimalType, value); }
        }

        /// <summary>
        /// The stored antilogarithm digit becomes a two-state popup value: a stored Digit6 becomes
        /// Digit1, and any other stored value becomes Digit0. OnAccept and RoundSetup reverse this,
        /// writing Digit6 for Digit1 and Digit10 for anything else, which matches the two entries
        /// of DigitTypes2Texts.
        /// </summary>
        private Digit _antilogarithmDigitType = ProjectManager.GetContainer<RegCalc>().AntilogarithmDigit == Digit.Digit6 ? Digit.Digit1 : Digit.Digit0;
        /// <summary>
        /// 対数表桁数
        /// </summary>
        public Digit AntilogarithmDigitType
        {
            get { return _antilogarithmDigitType; }
            set { Set(ref _antilogarithmDigitType, value); }
        }

        /// <summary>
        /// The stored fold-area digit is shifted down by the underlying value of Digit2 before the
        /// popup sees it. OnAccept adds 2 back to the underlying value when storing. OnShown
        /// applies the same shift, and AreaDigitType uses it too.
        /// </summary>
        private Digit _foldAreaDigitType = (Digit)(ProjectManager.GetContainer<RegCalc>().FoldAreaDigit - Digit.Digit2);
        /// <summary>
        /// 折込用面積丸め桁数
        /// </summary>
        public Digit FoldAreaDigitType
        {
            get { return _foldAreaDigitType; }
            set { Set(ref _foldAreaDigitType, value); }
        }

        private Rounding _foldAreaDecimalType = ProjectManager.GetContainer<RegCalc>().FoldAreaDecimal;
        /// <summary>
        /// 折込用面積丸め方
        /// </summary>
        public Rounding FoldAreaDecimalType
        {
            get { return _foldAreaDecimalType; }
            set { Set(ref _foldAreaDecimalType, value); }
        }

        /// <summary>
        /// Same Digit2 shift as the fold-area digit; keep it in step with the +2 in OnAccept and
        /// the subtraction in OnShown.
        /// </summary>
        private Digit _areaDigitType = (Digit)(ProjectManager.GetContainer<RegCalc>().AreaDigit - Digit.Digit2);
        /// <summary>
        /// 面積丸め桁数
        /// </summary>
        public Digit AreaDigitType
        {
            get { return _areaDigitType; }
            set { Set(ref _areaDigitType, value); }
        }

        private Rounding _areaDecimalType = ProjectManager.GetContainer<RegCalc>().AreaDecimal;
        /// <summary>
        /// 面積丸め方
        /// </summary>
        public Rounding AreaDecimalType
        {
            get { return _areaDecimalType; }
            set { Set(ref _areaDecimalType, value); }
        }

        private Digit _widthStakeDigitType = ProjectManager.GetContainer<RegCalc>().WidthStakeDigit;
        /// <summary>
        /// 幅杭丸め桁数
        /// </summary>
        public Digit WidthStakeDigitType
        {
            get { return _widthStakeDigitType; }
            set { Set(ref _widthStakeDigitType, value); }
        }

        private Rounding _widthStakeDecimalType = ProjectManager.GetContainer<RegCalc>().WidthStakeDecimal;
        /// <summary>
        /// 幅杭丸め方
        /// </summary>
        public Rounding WidthStakeDecimalType
        {
            get { return _widthStakeDecimalType; }
            set { Set(ref _widthStakeDecimalType, value); }
        }

        /// <summary>
        /// This value is written back in OnAccept but is not copied into RoundUtility by
        /// RoundSetup, like the area, fold-area and width-stake settings.
        /// </summary>
        private Calculation _addDistanceCalcType = ProjectManager.GetContainer<RegCalc>().AddDistanceCalc;
        /// <summary>
        /// 加算距離丸め方
        /// </summary>
        public Calculation AddDistanceCalcType
        {
            get { return _addDistanceCalcType; }
            set { Set(ref _addDistanceCalcType, value); }
        }

        /// <summary>
        /// 丸め計算モード名称ディクショナリ
        /// </summary>
        public static readonly Dictionary<Calculation, string> CalcTypeTexts = new Dictionary<Calculation, string>
        {
            {Calculation.ROUND , Resources.RoundProcess } ,
            {Calculation.FLOAT , Resources.FloatingProcess } ,
        };

        /// <summary>
        /// 丸め桁数名称ディクショナリ2
        /// </summary>
        public static readonly Dictionary<Digit, string> DigitTypes2Texts = new Dictionary<Digit, string>
        {
            {Digit.Digit10, Resources.Floating} ,
            {Digit.Digit6, "6" + Resources.Digit} ,
        };

        /// <summary>
        /// 丸め桁数名称ディクショナリ3
        /// </summary>
        public static readonly Dictionary<Digit, string> DigitTypes3Texts = new Dictionary<Digit, string>
        {
            {Digit.Digit0, "0" + Resources.Digit} ,
            {Digit.Digit1, "1" + Resources.Digit} ,
            {Digit.Digit2, "2" + Resources.Digit} ,
        };

        /// <summary>
        /// 丸め桁数名称ディクショナリ4
        /// </summary>
        public static readonly Dictionary<Digit, string> DigitTypes4Texts = new Dictionary<Digit, string>
        {
            {Digit.Digit0, "0" + Resources.Digit} ,
            {Digit.Digit1, "1" + Resources.Digit} ,
            {Digit.Digit2, "2" + Resources.Digit} ,
            {Digit.Digit3, "3" + Resources.Digit} ,
        };

        /// <summary>
        /// 丸め桁数名称ディクショナリ5
        /// </summary>
        public static readonly Dictionary<Digit, string> DigitTypes5Texts = new Dictionary<Digit, string>
        {
            {Digit.Digit0, "0" + Resources.Digit} ,
            {Digit.Digit1, "1" + Resources.Digit} ,
            {Digit.Digit2, "2" + Resources.Digit} ,
            {Digit.Digit3, "3" + Resources.Digit} ,
            {Digit.Digit4, "4" + Resources.Digit} ,
        };

        /// <summary>
        /// 丸め桁数名称ディクショナリ9
        /// </summary>
        public static readonly Dictionary<Digit, string> DigitTypes9Texts = new Dictionary<Digit, string>
        {
            {Digit.Digit2, "2" + Resources.Digit} ,
            {Digit.Digit3, "3" + Resources.Digit} ,
            {Digit.Digit4, "4" + Resources.Digit} ,
            {Digit.Digit5, "5" + Resources.Digit} ,
            {Digit.Digit6, "6" + Resources.Digit} ,
            {Digit.Digit7, "7" + Resources.Digit} ,
            {Digit.Digit8, "8" + Resources.Digit} ,
            {Digit.Digit9, "9" + Resources.Digit} ,
        };

        /// <summary>
        /// 丸め方名称ディクショナリ
        /// </summary>
        public static readonly Dictionary<Rounding, string> DecimalTypeTexts = new Dictionary<Rounding, string>
        {
            {Rounding.RoundDown , Resources.RoundDown} ,
            {Rounding.Round5 , Resources.TwoDropThreeUP} ,
            {Rounding.RoundOff , Resources.RoundOff} ,
            {Rounding.RoundUp , Resources.RoundUp} ,
        };

        /// <summary>
        /// Passes the popup kind to the base class; all other state comes from the field
        /// initializers.
        /// </summary>
        public CalcConditionsViewModel() : base(PopupType.CalcConditions)
        {
        }

        /// <summary>
        /// Writes all seventeen edited values back into the RegCalc container, undoing the display
        /// transforms for the antilogarithm and area digits. It then stores the container and only
        /// after that refreshes the global rounding settings. The base accept result is returned
        /// last, so calculations made after the popup closes see both the saved and the global
        /// values.
        /// </summary>
        public override bool OnAccept()
        {
            //計算条件登録
            var regData = ProjectManager.GetContainer<RegCalc>();
            regData.CoordCalc = _coordCalcType;
            regData.CoordDigit = _coordDigitType;
            regData.CoordDecimal = _coordDecimalType;
            regData.HeightDigit = _heightDigitType;
            regData.HeightDecimal = _heightDecimalType;
            regData.SlopeDistanceDigit = _sdDigitType;
            regData.SlopeDistanceDecimal = _sdDecimalType;
            regData.AngleDigit = _angleDigitType;
            regData.AngleDecimal = _angleDecimalType;
            // Reverses the two-state mapping: Digit1 becomes Digit6, and anything else becomes
            // Digit10. For example, a popup value of Digit0 is stored as Digit10.
            regData.AntilogarithmDigit = _antilogarithmDigitType == Digit.Digit1 ? Digit.Digit6 : Digit.Digit10;
            // Adding 2 undoes the Digit2 subtraction made when the value was loaded. The plain
            // area digit below gets the same treatment.
            regData.FoldAreaDigit = _foldAreaDigitType + 2;
            regData.FoldAreaDecimal = _foldAreaDecimalType;
            regData.AreaDigit = _areaDigitType + 2;
            regData.AreaDecimal = _areaDecimalType;
            regData.WidthStakeDigit = _widthStakeDigitType;
            regData.WidthStakeDecimal = _widthStakeDecimalType;
            regData.AddDistanceCalc = _addDistanceCalcType;
            // Hands the modified container back to ProjectManager so the new conditions are kept.
            ProjectManager.SetContainer(regData, false);
            //グローバル変数
            RoundSetup();
            return base.OnAccept();
        }

        /// <summary>
        /// Reloads all seventeen values through the property setters, so each opening shows the
        /// saved conditions and drops edits from a cancelled earlier opening. The same
        /// antilogarithm and Digit2 transforms as the field initializers are applied here.
        /// </summary>
        public override void OnShown()
        {
            CoordCalcType = ProjectManager.GetContainer<RegCalc>().CoordCalc;
            CoordDigitType = ProjectManager.GetContainer<RegCalc>().CoordDigit;
            CoordDecimalType = ProjectManager.GetContainer<RegCalc>().CoordDecimal;
            HeightDigitType = ProjectManager.GetContainer<RegCalc>().HeightDigit;
            HeightDecimalType = ProjectManager.GetContainer<RegCalc>().HeightDecimal;
            SdDigitType = ProjectManager.GetContainer<RegCalc>().SlopeDistanceDigit;
            SdDecimalType = ProjectManager.GetContainer<RegCalc>().SlopeDistanceDecimal;
            AngleDigitType = ProjectManager.GetContainer<RegCalc>().AngleDigit;
            AngleDecimalType = ProjectManager.GetContainer<RegCalc>().AngleDecimal;
            AntilogarithmDigitType = ProjectManager.GetContainer<RegCalc>().AntilogarithmDigit == Digit.Digit6 ? Digit.Digit1 : Digit.Digit0;
            FoldAreaDigitType = (Digit)(ProjectManager.GetContainer<RegCalc>().FoldAreaDigit - Digit.Digit2);
            FoldAreaDecimalType = ProjectManager.GetContainer<RegCalc>().FoldAreaDecimal;
            AreaDigitType = (Digit)(ProjectManager.GetContainer<RegCalc>().AreaDigit - Digit.Digit2);
            AreaDecimalType = ProjectManager.GetContainer<RegCalc>().AreaDecimal;
            WidthStakeDigitType = ProjectManager.GetContainer<RegCalc>().WidthStakeDigit;
            WidthStakeDecimalType = ProjectManager.GetContainer<RegCalc>().WidthStakeDecimal;
            AddDistanceCalcType = ProjectManager.GetContainer<RegCalc>().AddDistanceCalc;
        }

        /// <summary>
        /// Copies the coordinate, slope-distance, antilogarithm, angle and height settings into the
        /// static RoundUtility. It reads the edited fields rather than the container. Fold-area,
        /// area, width-stake and add-distance settings are not copied here.
        /// </summary>
        private void RoundSetup()
        {
            RoundUtility.CoordinateCalculation = _coordCalcType;
            RoundUtility.CoordinateDigit = _coordDigitType;
            RoundUtility.CoordinateRounding = _coordDecimalType;
            // The slope-distance digit and rounding feed RoundUtility's distance settings.
            RoundUtility.DistanceDigit = _sdDigitType;
            RoundUtility.DistanceRounding = _sdDecimalType;
            // Same Digit1 to Digit6, otherwise Digit10 expansion as in OnAccept; keep the two in
            // step so the container and RoundUtility agree.
            RoundUtility.AntilogarithmDigit = _antilogarithmDigitType == Digit.Digit1 ? Digit.Digit6 : Digit.Digit10;
            RoundUtility.AngleDigit = _angleDigitType;
            RoundUtility.AngleRounding = _angleDecimalType;
            RoundUtility.HeightDigit = _heightDigitType;
            RoundUtility.HeightRounding = _heightDecimalType;
        }
    }

    /// <summary>
    /// 入力条件
    /// </summary>
    public class InputConditionsViewModel : BasePopupViewModel
    {
        /// <summary>
        /// Seeded from RegInput at construction; OnShown reloads these four values each time the
        /// popup opens.
        /// </summary>
        private InputType _inputtype = ProjectManager.GetContainer<RegInput>().Input;
        /// <summary>
        /// 入力モード
        /// </summary>
        public InputType SelectInputType
        {
            get { return _inputtype; }
            set { Set(ref _inputtype, value); }
        }

        private CountType _counttype = ProjectManager.GetContainer<RegInput>().Count;
        /// <summary>
        /// 点名繰返方法
        /// </summary>
        public CountType SelectCountType
        {
            get { return _counttype; }
            set { Set(ref _counttype, value); }
        }

        /// <summary>
        /// Stored back as-is with no range check in this class; whatever int the popup binds is
        /// written to the container.
        /// </summary>
        private int _noDisplacement = ProjectManager.GetContainer<RegInput>().Displacement;
        /// <summary>
        /// 点名繰(折)返し数
        /// </summary>
        public int NoDisplacement
        {
            get { return _noDisplacement; }
            set { Set(ref _noDisplacement, value); }
        }

        private bool _isChecked = ProjectManager.GetContainer<RegInput>().Overwrite;
        /// <summary>
        /// 自動点名上書
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set { Set(ref _isChecked, value); }
        }

        public InputConditionsViewModel() : base(PopupType.InputConditions)
        {
        }

        /// <summary>
        /// Reads through the setters, so cancelled edits from a previous opening are replaced by
        /// the saved values.
        /// </summary>
        public override void OnShown()
        {
            SelectInputType = ProjectManager.GetContainer<RegInput>().Input;
            SelectCountType = ProjectManager.GetContainer<RegInput>().Count;
            NoDisplacement = ProjectManager.GetContainer<RegInput>().Displacement;
            IsChecked = ProjectManager.GetContainer<RegInput>().Overwrite;
        }

        /// <summary>
        /// Copies the four values into RegInput and stores it. Unlike the calculation popup, no
        /// global utility is updated here.
        /// </summary>
        public override bool OnAccept()
        {
            var regData = ProjectManager.GetContainer<RegInput>();
            regData.Input = _inputtype;
            regData.Displacement = _noDisplacement;
            regData.Count = _counttype;
            regData.Overwrite = _isChecked;
            ProjectManager.SetContainer(regData, false);
            return base.OnAccept();
        }
    }

    /// <summary>
    /// 角度設定
    /// </summary>
    public class AngleSettViewModel : BasePopupViewModel
    {
        /// <summary>
        /// The enum is exposed as its underlying int so the view can bind it as an index. OnAccept
        /// casts it back to VerticalOffset, so the index must match the enum's underlying values.
        /// </summary>
        private int _verticalAngleOffsetIndex = (int)ProjectManager.GetContainer<RegInst>().VerticalAngleOffset;
        /// <summary>
        /// 鉛直角オフセット
        /// </summary>
        public int VerticalAngleOffsetIndex
        {
            get { return _verticalAngleOffsetIndex; }
            set { Set(ref _verticalAngleOffsetIndex, value); }
        }

        /// <summary>
        /// Same int-index exposure for the Second enum, cast back in OnAccept.
        /// </summary>
        private int _minimumAngleSecondIndex = (int)ProjectManager.GetContainer<RegInst>().MinimumAngleSecond;
        /// <summary>
        /// 観測桁数
        /// </summary>
        public int MinimumAngleSecondIndex
        {
            get { return _minimumAngleSecondIndex; }
            set { Set(ref _minimumAngleSecondIndex, value); }
        }

        public AngleSettViewModel() : base(PopupType.AngleSett)
        {
        }

        /// <summary>
        /// After storing, pushes the minimum angle second and the vertical offset into RoundUtility
        /// and AngUtil, so later angle rounding and AngUtil calls see the new values without
        /// reloading the container.
        /// </summary>
        public override bool OnAccept()
        {
            var regData = ProjectManager.GetContainer<RegInst>();
            regData.VerticalAngleOffset = (VerticalOffset)VerticalAngleOffsetIndex;
            regData.MinimumAngleSecond = (Second)MinimumAngleSecondIndex;
            ProjectManager.SetContainer(regData, false);
            //グローバル
            RoundUtility.AngleSecond = regData.MinimumAngleSecond;
            AngUtil.VerticalOffset = regData.VerticalAngleOffset;
            return base.OnAccept();
        }

        public override void OnShown()
        {
            VerticalAngleOffsetIndex = (int)ProjectManager.GetContainer<RegInst>().VerticalAngleOffset;
            MinimumAngleSecondIndex = (int)ProjectManager.GetContainer<RegInst>().MinimumAngleSecond;
        }
    }

    /// <summary>
    /// ノンプリズム設定
    /// </summary>
    public class NonPrismSettViewModel : BasePopupViewModel
    {

        /// <summary>
        /// Seeded from RegInst and written back unchanged on accept, with no range check in this
        /// class.
        /// </summary>
        private int _dv = ProjectManager.GetContainer<RegInst>().NonPrismStdDev;
        /// <summary>
        /// 観測精度
        /// </summary>
        public int DV
        {
            get { return _dv; }
            set { Set(ref _dv, value); }
        }
        public NonPrismSettViewModel() : base(PopupType.NonPrismSett)
        {
        }

        public override void OnShown()
        {
            DV = ProjectManager.GetContainer<RegInst>().NonPrismStdDev;
        }

        public override bool OnAccept()
        {
            var regData = ProjectManager.GetContainer<RegInst>();
            regData.NonPrismStdDev= DV;
            ProjectManager.SetContainer(regData, false);
            return base.OnAccept();
        }
    }

    /// <summary>
    /// 自動追尾
    /// </summary>
    public class AutoTrackingSettViewModel : BasePopupViewModel
    {
        /// <summary>
        /// Holds the last connection state reported by the sensor event and starts false. Until a
        /// Connected event arrives, OnAccept only stores the follow time and does not send it to
        /// the instrument.
        /// </summary>
        private bool _isConnected;

        private double _followTime = ProjectManager.GetContainer<RegInst>().LostTargetFollowTime;
        /// <summary>
        /// 追跡時間
        /// </summary>
        public double FollowTime
        {
            get { return _followTime; }
            set { Set(ref _followTime, value); }
        }

        /// <summary>
        /// Subscribes only to connection-state events; Dispose removes the subscription.
        /// </summary>
        public AutoTrackingSettViewModel() : base(PopupType.AutoTrackingSett)
        {
            // センサーイベント購読
            SubscribeSensorEvent(
                SensorEventType.ConnectionState);
        }

        /// <summary>
        /// 終了処理。
        /// </summary>
        public override void Dispose()
        {
            // センサーイベント購読解除
            UnsubscribeSensorEvent();
        }

        #region SensorEventHandler

        /// <summary>
        /// Updates the connection flag on every state event. On Connected, it sends the current
        /// FollowTime to TargetsManager, so an instrument that connects while this popup exists
        /// gets the popup's value, which may be an edit not yet accepted.
        /// </summary>
        protected override void FacadeConnectionState(Brimeto.Ssi.Connection.ConnectionState e)
        {
            _isConnected = e == Brimeto.Ssi.Connection.ConnectionState.Connected;
            if(e == Brimeto.Ssi.Connection.ConnectionState.Connected)
            {
                TargetsManager.SetLostTargetFollowTime(FollowTime);
            }
        }
        #endregion
        
        /// <summary>
        /// Sends the follow time to the instrument only while connected, then stores it in RegInst
        /// in either case. It returns true directly rather than the result of base.OnAccept.
        /// </summary>
        public override bool OnAccept()
        {
            if (_isConnected)
            {
                TargetsManager.SetLostTargetFollowTime(FollowTime);
            }
            var regData = ProjectManager.GetContainer<RegInst>();
            regData.LostTargetFollowTime = FollowTime;
            ProjectManager.SetContainer(regData, false);
            return true;
        }

        public override void OnShown()
        {
            FollowTime = ProjectManager.GetContainer<RegInst>().LostTargetFollowTime;
        }
    }



    /// <summary>
    /// 自動探査
    /// </summary>
    public class SearchSettViewModel : BasePopupViewModel
    {
        /// <summary>
        /// Seeded from RegInst; the three search values pass unchanged between the container and
        /// the popup.
        /// </summary>
        private double _searchHA = ProjectManager.GetContainer<RegInst>().SearchHorizontalAngle;
        /// <summary>
        /// 探査範囲(水平角)
        /// </summary>
        public double SearchHA
        {
            get { return _searchHA; }
            set { Set(ref _searchHA, value); }
        }

        private double _searchVA = ProjectManager.GetContainer<RegInst>().SearchVerticalAngle;
        /// <summary>
        /// 探査範囲(鉛直角)
        /// </summary>
        public double SearchVA
        {
            get { return _searchVA; }
            set { Set(ref _searchVA, value); }
        }

        private bool _autoSearch = ProjectManager.GetContainer<RegInst>().AutoSearch;
        /// <summary>
        /// タイムアウト時探査
        /// </summary>
        public bool AutoSearch
        {
            get { return _autoSearch; }
            set { Set(ref _autoSearch, value); }
        }
        public SearchSettViewModel() : base(PopupType.SearchSett)
        {
        }

        public override void OnShown()
        {
            SearchHA = ProjectManager.GetContainer<RegInst>().SearchHorizontalAngle;
            SearchVA = ProjectManager.GetContainer<RegInst>().SearchVerticalAngle;
            AutoSearch = ProjectManager.GetContainer<RegInst>().AutoSearch;
        }

        /// <summary>
        /// Writes the two search ranges and the timeout-search flag back and stores the container;
        /// nothing is sent to the instrument here.
        /// </summary>
        public override bool OnAccept()
        {
            var regData = ProjectManager.GetContainer<RegInst>();
            regData.SearchHorizontalAngle = SearchHA;
            regData.SearchVerticalAngle = SearchVA;
            regData.AutoSearch = AutoSearch;
            ProjectManager.SetContainer(regData, false);
            return base.OnAccept();
        }
    }

    /// <summary>
    /// Turn Things...
    /// </summary>
    public class TurnToolsViewModel : BasePopupViewModel
    {
        /// <summary>
        /// The servo reports its limits in radians, and they are shown in degrees. They are re-read
        /// only when UpdateVerticalLimit raises change notifications, which happens after each turn
        /// and on show.
        /// </summary>
        public double MaxVertical => ServoManager.GetMaxVertical().ToDegrees();
        public double MinVertical => ServoManager.GetMinVertical().ToDegrees();

        /// <summary>
        /// NaN means no horizontal angle was entered, and TurnTo uses that to choose which axes to
        /// move. An entered value is in DMS form and is converted with AngUtil.DmsToRad.
        /// </summary>
        private double _horizontalAngle = double.NaN;
        public double HorizontalAngle
        {
            get => _horizontalAngle;
            set => Set(ref _horizontalAngle, value);
        }

        private double _verticalAngle = double.NaN;
        public double VerticalAngle
        {
            get => _verticalAngle;
            set => Set(ref _verticalAngle, value);
        }

        public SyncCommand TurnToCommand { get; }
        public SyncCommand TurnHorizontalZeroCommand { get; }
        public SyncCommand TurnVerticalFrontCommand { get; }
        public SyncCommand FaceHorizontalCommand { get; }
        public SyncCommand FaceVerticalCommand { get; }

        /// <summary>
        /// Each command wraps one private turn method. UseOk is cleared, and this popup overrides
        /// no OnAccept.
        /// </summary>
        public TurnToolsViewModel() : base(PopupType.TurnTools)
        {
            TurnToCommand = new SyncCommand(TurnTo);
            TurnHorizontalZeroCommand = new SyncCommand(TurnHorizontalZero);
            TurnVerticalFrontCommand = new SyncCommand(TurnVerticalFront);
            FaceHorizontalCommand = new SyncCommand(FaceHorizontal);
            FaceVerticalCommand = new SyncCommand(FaceVertical);
            UseOk = false;
        }

        /// <summary>
        /// Chooses the move from which inputs are set: both angles turn both axes, horizontal only
        /// turns the horizontal axis, vertical only turns the vertical axis, and with neither
        /// entered nothing happens. The vertical target passes through AngUtil.VerticalAngleOffset
        /// and gets vOffset added; the horizontal target gets hOffset added.
        /// </summary>
        private void TurnTo()
        {
            MeasureData.GetKenteiOffset(out var hOffset, out double vOffset);
            if (!double.IsNaN(HorizontalAngle) && !double.IsNaN(VerticalAngle))
            {
                var va = AngUtil.VerticalAngleOffset(AngUtil.DmsToRad(VerticalAngle)) + vOffset;
                // The horizontal offset flips sign when the vertical target lies past π. For
                // example, a target va of 4.5 rad adds −hOffset instead of +hOffset. This branch
                // tests the angle being turned to.
                if (va > Math.PI)
                {
                   hOffset = -hOffset;
                }
                ServoManager.TurnToAngles(AngUtil.DmsToRad(HorizontalAngle) + hOffset, va, TurnCallback);
            }
            else if (!double.IsNaN(HorizontalAngle) && double.IsNaN(VerticalAngle))
            {
                // With no vertical target, the sign test uses the current vertical angle from
                // MeasureData instead.
                if (MeasureData.VA > Math.PI)
                {
                    hOffset = -hOffset;
                }
                ServoManager.TurnToHorizontal(AngUtil.DmsToRad(HorizontalAngle) + hOffset, TurnCallback);
            }
            else if (double.IsNaN(HorizontalAngle) && !double.IsNaN(VerticalAngle))
            {
                // The horizontal offset plays no part when only the vertical axis moves.
                ServoManager.TurnToVertical(AngUtil.VerticalAngleOffset(AngUtil.DmsToRad(VerticalAngle)) + vOffset, TurnCallback);
            }
        }

        /// <summary>
        /// Turns the horizontal axis to zero, so the target is just the offset. Its sign is flipped
        /// when the current vertical angle is past π.
        /// </summary>
        private void TurnHorizontalZero()
        {
            MeasureData.GetKenteiOffset(out var hOffset, out double vOffset);
            if(MeasureData.VA > Math.PI)
            {
                hOffset = -hOffset;
            }
            ServoManager.TurnToHorizontal(hOffset, TurnCallback);
        }

        /// <summary>
        /// Turns to 90 degrees, or to 270 when VisionManager reports the image flipped, then adds
        /// the vertical offset. The horizontal offset is fetched but not used.
        /// </summary>
        private void TurnVerticalFront()
        {
            MeasureData.GetKenteiOffset(out var hOffset, out double vOffset);
            ServoManager.TurnToVertical((VisionManager.Container.IsImageFlipped ? 270d : 90d).ToRadians() + vOffset, TurnCallback);
        }

        /// <summary>
        /// Turns the horizontal axis half a turn from the raw current reading. The sum is wrapped
        /// once: for example, RawHA = 1.5π gives 2.5π, which becomes 0.5π. The offset is added
        /// after the wrap, with its sign chosen from the current vertical angle.
        /// </summary>
        private void FaceHorizontal()
        {
            MeasureData.GetKenteiOffset(out var hOffset, out var _);
            if (MeasureData.VA > Math.PI)
            {
                hOffset = -hOffset;
            }
            var ha = MeasureData.RawHA + Math.PI;
            if (ha >= Math.PI * 2) ha -= Math.PI * 2;
            ServoManager.TurnToHorizontal(ha + hOffset, TurnCallback);
        }

        /// <summary>
        /// Applies the same half turn to the vertical axis from its raw reading. For example, RawVA
        /// = 0.5π gives 1.5π, which is below 2π, so no wrap happens. The vertical offset is then
        /// added without any sign flip.
        /// </summary>
        private void FaceVertical()
        {
            MeasureData.GetKenteiOffset(out var _, out var vOffset);
            var va = MeasureData.RawVA + Math.PI;
            if (va >= Math.PI * 2) va -= Math.PI * 2;
            ServoManager.TurnToVertical(va + vOffset, TurnCallback);
        }

        /// <summary>
        /// Passed as the callback to every servo call in this class. It plays the rotate sound and
        /// re-reads the displayed vertical limits from the servo after each move.
        /// </summary>
        private void TurnCallback()
        {
            SoundManager.Play(SoundType.Rotate);
            UpdateVerticalLimit();
        }

        private void UpdateVerticalLimit()
        {
            RaisePropertyChanged(nameof(MaxVertical));
            RaisePropertyChanged(nameof(MinVertical));
        }

        /// <summary>
        /// Clears both inputs to NaN on every opening, so TurnTo does nothing until an angle is
        /// entered. It then refreshes the limits and runs the base show logic, which the settings
        /// popups above do not call.
        /// </summary>
        public override void OnShown()
        {
            HorizontalAngle = double.NaN;
            VerticalAngle = double.NaN;

            UpdateVerticalLimit();

            base.OnShown();
        }
    }
}
