/*
 * Holds the latest total-station reading as one shared model. Raw horizontal and vertical angles
 * and slope distance arrive through the two Set overloads. There the Kentei offset is applied and
 * they are normalized into HA, VA and SD, from which horizontal distance, height difference, grade
 * and their display strings are computed on every read. After storing values, Set runs the idle
 * callbacks and raises property-change notifications so bound views re-read the derived
 * properties. The Kentei coefficients are loaded when the instance is created and again on every
 * IsKenteiMode assignment. Separate callback lists let other code subscribe to record, measure and
 * set-constant events, which fire only when the matching Notify method is called.
 */
using System;
using System.Collections.Generic;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using ProjectSally.Ssi;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;

namespace ProjectSally.Model
{
    /// <summary>
    /// 測定データモデルクラス
    /// </summary>
    public class MeasureDataModel : BaseModel
    {
        /// <summary>
        /// Single shared instance, created on first call to Instance(); every field below lives on
        /// it.
        /// </summary>
        private static MeasureDataModel _instance;

        /// <summary>
        /// NaN marks "no reading yet"; the derived properties and display strings test for NaN and
        /// return NaN, an empty string or just the unit text instead of calculating.
        /// </summary>
        private double _rawHa = double.NaN;
        private double _rawVa = double.NaN;
        private double _rawSd = double.NaN;
        /// <summary>
        /// Corrected values: HA and VA come from the offset-adjusted raw angles after
        /// normalization, SD from the raw slope distance after weather, constant and rounding
        /// corrections.
        /// </summary>
        private double _ha = double.NaN;
        private double _va = double.NaN;
        private double _sd = double.NaN;

        /// <summary>
        /// Line coefficients used in GetKenteiOffset as (a × distance + b) / 2; the L1 set applies
        /// when the image slope distance is 10 or less, the L2 set above 10. They stay 0 when not
        /// connected, which makes both offsets zero.
        /// </summary>
        private double _l1ha;
        private double _l1hb;
        private double _l1va;
        private double _l1vb;
        private double _l2ha;
        private double _l2hb;
        private double _l2va;
        private double _l2vb;
        private bool _isKenteiMode;
        /// <summary>
        /// When true, Set(HaVaAngles) still stores the new angles but skips the horizontal-angle
        /// notifications.
        /// </summary>
        private bool _isHold = false;
        /// <summary>
        /// Each callback list also serves as its own lock, so adds, removals and invocations on the
        /// same list are serialized across threads.
        /// </summary>
        private List<Action> _notifyRecs = new List<Action>();
        private List<Action> _notifyMeasures = new List<Action>();
        private List<Action> _notifySetConstant = new List<Action>();
        private List<Action> _notifyIdle = new List<Action>();

        private MeasureDataModel()
        {
            // Coefficients are loaded once here; later reloads happen only through the
            // IsKenteiMode setter.
            GenerateParam();
        }

        /// <summary>
        /// インスタンスを取得します
        /// </summary>
        public static MeasureDataModel Instance()
        {
            // The first caller creates the instance, so the connection state at that moment
            // decides whether coefficients are loaded at construction.
            if (_instance == null)
                _instance = new MeasureDataModel();
            return _instance;
        }

        private void GenerateParam()
        {
            // Reset to zero first so that, when not connected, the offsets come out zero rather
            // than carrying values from an earlier load.
            _l1ha = _l1hb = _l1va = _l1vb = 0;
            _l2ha = _l2hb = _l2va = _l2vb = 0;
            if (ConnectionManager.IsConnected)
            {
                KenteiDataSerializer.GetL1Parameter(SensorManager.SerialNumber, out _l1ha, out _l1hb, out _l1va, out _l1vb);
                KenteiDataSerializer.GetL2Parameter(SensorManager.SerialNumber, out _l2ha, out _l2hb, out _l2va, out _l2vb);
            }
        }

        /// <summary>
        /// 検定オプションモード
        /// </summary>
        public bool IsKenteiMode
        {
            get => _isKenteiMode;
            set {
                // Reloading on every assignment, including false as EndProgram does, keeps the
                // coefficients matched to the current connection and SensorManager.SerialNumber.
                Set(ref _isKenteiMode, value);
                GenerateParam();
            }
        }

        /// <summary>
        /// 水平角（生）Raw=[rad]（器械器固有の誤差を除外しない角度）
        /// </summary>
        public double RawHA
        {
            get => _rawHa;
            private set => Set(ref _rawHa, value);
        }

        /// <summary>
        /// 鉛直角（生）Raw=[rad]（器械器固有の誤差を除外しない角度）
        /// </summary>
        public double RawVA
        {
            get => _rawVa;
            private set => Set(ref _rawVa, value);
        }

        /// <summary>
        /// 斜距離（生）Raw=[m]（器械器固有の誤差を除外しない距離）
        /// </summary>
        public double RawSD
        {
            get => _rawSd;
            private set => Set(ref _rawSd, value);
        }

        /// <summary>
        /// 水平角（標準）[rad]
        /// </summary>
        public double HA
        {
            get => _ha;
            private set => Set(ref _ha, value);
        }

        /// <summary>
        /// 鉛直角（標準）[rad]
        /// </summary>
        public double VA
        {
            get => _va;
            private set => Set(ref _va, value);
        }

        /// <summary>
        /// 斜長(標準値) [m]
        /// </summary>
        public double SD
        {
            get => _sd;
            private set => Set(ref _sd, value);
        }

        /// <summary>
        /// 水平角-左 [rad]
        /// </summary>
        public double HL => double.IsNaN(RawHA) ? double.NaN : RoundUtility.MinimumAngle(2 * Math.PI - RawHA);

        /// <summary>
        /// 水平距離 [m]
        /// </summary>
        public double HD => !double.IsNaN(VA) && !double.IsNaN(SD) ? CalcHD() : double.NaN;

        /// <summary>
        /// 高低差計算 [m]
        /// </summary>
        public double VD => !double.IsNaN(VA) && !double.IsNaN(SD) ? CalcVD() : double.NaN;

        /// <summary>
        /// 高低差(水平距離より) [m]
        /// </summary>
        public double VDFromHD => !double.IsNaN(VA) && !double.IsNaN(HD) ? CalcVDFromHD() : double.NaN;

        /// <summary>
        /// 勾配(High - Low) [%]
        /// </summary>
        public double VP => double.IsNaN(VA) ? double.NaN : Math.Tan(AngUtil.Normalize(AngUtil.VerticalAngleOffset(Math.PI / 2) - VA)) * 100;

        /// <summary>
        /// 標準偏差 [m]
        /// </summary>
        public string StrDV { get; set; }

        /// <summary>
        /// 水平角文字列表示プロパティ
        /// </summary>
        public string StrHA => double.IsNaN(HA) ? "" : AngUtil.RadToDmsHyphen(HA);
        /// <summary>
        /// 鉛直角文字列表示プロパティ
        /// </summary>
        public string StrVA => double.IsNaN(VA) ? "" : AngUtil.RadToDmsHyphen(VA);
        /// <summary>
        /// 斜長文字列表示プロパティ
        /// </summary>
        public string StrSD => double.IsNaN(SD) ? "m" : SD.ToString("F3") + "m";
        /// <summary>
        /// 水平角左文字列表示プロパティ
        /// </summary>
        public string StrHL => double.IsNaN(HL) ? "" : AngUtil.RadToDmsHyphen(HL);
        /// <summary>
        /// 水平距離文字列表示プロパティ
        /// </summary>
        public string StrHD => double.IsNaN(HD) ? "m" : HD.ToString("F3") + "m";
        /// <summary>
        /// 高低差文字列表示プロパティ
        /// </summary>
        public string StrVD => double.IsNaN(VD) ? "m" : VD.ToString("F3") + "m";
        /// <summary>
        /// 高低差(水平距離より)文字列表示プロパティ
        /// </summary>
        public string StrVDFromHD => double.IsNaN(VDFromHD) ? "m" : VDFromHD.ToString("F3") + "m";
        /// <summary>
        /// 勾配文字列表示プロパティ
        /// </summary>
        public string StrVP => double.IsNaN(VP) ? "%" :
                               (RndUtil.Numeric(VP, Digit.D3, Rounding.FDFU) >= 10000 ||
                               RndUtil.Numeric(VP, Digit.D3, Rounding.DOWN) <= -10000) ? "OVER %" :
                               RndUtil.Numeric(VP, Digit.D3, Rounding.DOWN).ToString("F3") + " %";

        /// <summary>
        /// 測定中止
        /// </summary>
        public void HoldStart()
        {
            // Only the horizontal-angle notifications in Set(HaVaAngles) check this flag;
            // Set(IObservationContainer) and Clear announce everything regardless.
            _isHold = true;
        }

        /// <summary>
        /// 測定中止解除
        /// </summary>
        public void HoldEnd()
        {
            _isHold = false;
        }

        /// <summary>
        /// 角度
        /// </summary>
        public void Set(HaVaAngles angles)
        {
            // Angle-only update: the raw angles are replaced, shifted and normalized, while _rawSd
            // and _sd keep their previous values.
            _rawHa = angles.HorizontalAngle;
            _rawVa = angles.VerticalAngle;
            // Must run before HA and VA are derived because it changes _rawHa and _rawVa in place;
            // RawHA and RawVA therefore expose the offset-adjusted angles.
            KenteiOffset();
            _ha = RoundUtility.MinimumAngle(_rawHa);
            // VA passes through AngUtil.VerticalAngleOffset before normalization, whereas HA is
            // normalized directly from the raw angle.
            _va = RoundUtility.MinimumAngle(AngUtil.VerticalAngleOffset(_rawVa));

            // Idle callbacks run synchronously on the caller's thread, under the list lock, before
            // any property notification is raised.
            lock (_notifyIdle)
            {
                _notifyIdle.ForEach(x => x.Invoke());
            }

            // While held, the horizontal values change without being announced, so bound views
            // keep showing the last announced HA.
            if (!_isHold)
            {
                RaisePropertyChanged(nameof(RawHA));
                RaisePropertyChanged(nameof(HA));
                RaisePropertyChanged(nameof(StrHA));
            }

            // HD and VD read VA but are not announced by this overload; only
            // Set(IObservationContainer) and Clear raise them.
            RaisePropertyChanged(nameof(RawVA));
            RaisePropertyChanged(nameof(VA));
            RaisePropertyChanged(nameof(StrVA));
            RaisePropertyChanged(nameof(HL));
            RaisePropertyChanged(nameof(StrHL));
            RaisePropertyChanged(nameof(VP));
            RaisePropertyChanged(nameof(StrVP));
            RaisePropertyChanged(nameof(VDFromHD));
            RaisePropertyChanged(nameof(StrVDFromHD));
        }

        /// <summary>
        /// 標準偏差
        /// </summary>
        public bool SdStdCheck(IObservationContainer container)
        {
            // Returns true when the container has no precision observation. Otherwise the value is
            // rounded to 3 decimals, shown in StrDV and compared ×1000 against NonPrismStdDev; for
            // example 0.0024 becomes 0.002, shows "0.002m" and is compared as 2.
            var sd = container.GetObservation<IDistancePrecisionObservation>();
            if (sd != null)
            {
                var prec = Math.Round(sd.SlopeDistancePrecision, 3);
                StrDV = prec.ToString("F3") + "m";
                RaisePropertyChanged(nameof(StrDV));
                // Fails only when strictly greater than the limit; a value equal to it passes.
                if (prec * 1000 > ProjectManager.GetContainer<RegInst>().NonPrismStdDev)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 測定結果
        /// </summary>
        public bool Set(IObservationContainer container)
        {
            // The result reports only whether a distance observation was present; angles may still
            // have been updated when it returns false.
            bool ret = false;

            // Each observation type is optional; without an angle observation the previous raw and
            // corrected angles are kept.
            var angle = container.GetObservation<IAngleObservation>();
            if (angle != null)
            {
                _rawHa = angle.Angles.HorizontalAngle;
                _rawVa = angle.Angles.VerticalAngle;
                KenteiOffset();
                _ha = RoundUtility.MinimumAngle(_rawHa);
                _va = RoundUtility.MinimumAngle(AngUtil.VerticalAngleOffset(_rawVa));
            }

            // Idle callbacks fire on every call, even when the container holds neither angles nor
            // a distance.
            lock (_notifyIdle)
            {
                _notifyIdle.ForEach(x => x.Invoke());
            }

            var distance = container.GetObservation<IDistanceObservation>();
            if (distance != null)
            {
                ret = true;

                _rawSd = distance.SlopeDistance;
                // Order: weather correction of the raw distance, then subtraction of the prism or
                // non-prism constant divided by 1000, then rounding. Example: a weather-corrected
                // 25.1234 with constant 30 gives 25.0934 before rounding.
                _sd = CorrectionCalc.WeatherToSD(_rawSd);
                int prism = 0;
                // The constant is chosen from the registered instrument settings on each
                // measurement, so a change of prism mode applies from the next reading.
                if (ProjectManager.GetContainer<RegInst>().IsPrism)
                    prism = InstrumentDataModel.Instance().PrismConst;
                else
                    prism = InstrumentDataModel.Instance().NonPrismConst;
                _sd -= prism / 1000d;
                _sd = RoundUtility.Distance(_sd);
            }

            // All values are announced here, independent of the hold flag.
            RaisePropertyChanged(nameof(RawHA));
            RaisePropertyChanged(nameof(HA));
            RaisePropertyChanged(nameof(StrHA));
            RaisePropertyChanged(nameof(RawVA));
            RaisePropertyChanged(nameof(VA));
            RaisePropertyChanged(nameof(StrVA));
            RaisePropertyChanged(nameof(RawSD));
            RaisePropertyChanged(nameof(SD));
            RaisePropertyChanged(nameof(StrSD));
            RaisePropertyChanged(nameof(HL));
            RaisePropertyChanged(nameof(StrHL));
            RaisePropertyChanged(nameof(HD));
            RaisePropertyChanged(nameof(StrHD));
            RaisePropertyChanged(nameof(VD));
            RaisePropertyChanged(nameof(StrVD));
            RaisePropertyChanged(nameof(VP));
            RaisePropertyChanged(nameof(StrVP));
            RaisePropertyChanged(nameof(VDFromHD));
            RaisePropertyChanged(nameof(StrVDFromHD));

            return ret;
        }

        /// <summary>
        /// 測定結果クリア
        /// </summary>
        public void Clear()
        {
            // RawHA, RawVA, RawSD は除く
            _ha = double.NaN;
            // HD, VD, VDFromHD and VP read VA or SD, so they turn NaN; HL reads RawHA, which is
            // kept, so it still yields the last raw-based value after its notification.
            _va = double.NaN;
            _sd = double.NaN;

            RaisePropertyChanged(nameof(HA));
            RaisePropertyChanged(nameof(StrHA));
            RaisePropertyChanged(nameof(VA));
            RaisePropertyChanged(nameof(StrVA));
            RaisePropertyChanged(nameof(SD));
            RaisePropertyChanged(nameof(StrSD));
            RaisePropertyChanged(nameof(HL));
            RaisePropertyChanged(nameof(StrHL));
            RaisePropertyChanged(nameof(HD));
            RaisePropertyChanged(nameof(StrHD));
            RaisePropertyChanged(nameof(VD));
            RaisePropertyChanged(nameof(StrVD));
            RaisePropertyChanged(nameof(VP));
            RaisePropertyChanged(nameof(StrVP));
            RaisePropertyChanged(nameof(VDFromHD));
            RaisePropertyChanged(nameof(StrVDFromHD));
        }

        /// <summary>
        /// 観測処理通知登録
        /// </summary>
        public void SubscribeRecordEvent(Action action)
        {
            // Duplicates are not filtered; an action added twice runs twice per NotifyRecord.
            lock (_notifyRecs)
            {
                _notifyRecs.Add(action);
            }
        }

        /// <summary>
        /// 測定処理通知登録
        /// </summary>
        public void SubscribeMeasureEvent(Action action)
        {
            lock (_notifyMeasures)
            {
                _notifyMeasures.Add(action);
            }
        }

        /// <summary>
        /// 器械高・目標高変更処理通知登録
        /// </summary>
        public void SubscribeSetConstantEvent(Action action)
        {
            lock (_notifySetConstant)
            {
                _notifySetConstant.Add(action);
            }
        }

        /// <summary>
        /// 診断通知登録
        /// </summary>
        public void SubscribeNotifyIdle(Action action)
        {
            // Idle callbacks are invoked from both Set overloads on each reading rather than
            // through a Notify method.
            lock (_notifyIdle)
            {
                _notifyIdle.Add(action);
            }
        }

        /// <summary>
        /// 診断通知解除
        /// </summary>
        public void UnsubscribeNotifyIdle(Action action)
        {
            lock (_notifyIdle)
            {
                // List.Remove drops only the first matching occurrence; an action subscribed twice
                // stays registered once.
                _notifyIdle.Remove(action);
            }
        }

        /// <summary>
        /// 観測処理通知
        /// </summary>
        public void NotifyRecord()
        {
            // Callbacks run synchronously in subscription order while the list is locked.
            lock (_notifyRecs)
            {
                _notifyRecs.ForEach(x => x.Invoke());
            }
        }

        /// <summary>
        /// 測定処理通知
        /// </summary>
        public void NotifyMeasure()
        {
            lock (_notifyMeasures)
            {
                _notifyMeasures.ForEach(x => x.Invoke());
            }
        }

        /// <summary>
        /// 器械高・目標高変更処理通知
        /// </summary>
        public void NotifyOnSetConstant()
        {
            lock (_notifySetConstant)
            {
                _notifySetConstant.ForEach(x => x.Invoke());
            }
        }

        /// <summary>
        /// 検定オプションオフセットを取得します
        /// </summary>
        public void GetKenteiOffset(out double subHa, out double subVa)
        {
            // Both offsets stay zero unless Kentei mode is on and a vision container exists.
            subHa = 0;
            subVa = 0;
            if (this.IsKenteiMode)
            {
                if (VisionManager.Container == null)
                {
                    return;
                }

                // 検定範囲距離による補正変化
                var sdPoint = VisionManager.Container.ImageSlopeDistance;
                // Example: sdPoint 12 selects L2; with ha 0.001 and hb 0.004, subHa = (0.012 +
                // 0.004) / 2 = 0.008.
                if (sdPoint > 10)
                {
                    subHa = (_l2ha * sdPoint + _l2hb) / 2;
                    subVa = (_l2va * sdPoint + _l2vb) / 2;
                }
                else
                {
                    subHa = (_l1ha * sdPoint + _l1hb) / 2;
                    subVa = (_l1va * sdPoint + _l1vb) / 2;
                }
            }
        }

        /// <summary>
        /// オフセットを考慮した角度計算
        /// </summary>
        private void KenteiOffset()
        {
            // The container check is repeated because the flip state below needs it; without a
            // container the raw angles are left untouched.
            GetKenteiOffset(out var subHa, out var subVa);

            if (VisionManager.Container == null)
            {
                return;
            }

            // 反転状態のときはここでオフセットを反転させておく
            var flip = VisionManager.Container.IsImageFlipped;
            // The horizontal offset's sign follows the image flip state; the vertical offset is
            // always subtracted.
            _rawHa += flip ? -subHa : subHa;
            _rawVa -= subVa;

            // Normalized again because adding or subtracting the offset can move an angle outside
            // the range AngUtil.Normalize maps into.
            _rawHa = AngUtil.Normalize(_rawHa);
            _rawVa = AngUtil.Normalize(_rawVa);
        }

        /// <summary>
        /// 水平距離計算
        /// </summary>
        private double CalcHD()
        {
            // Uses the SD and VA properties, which the HD getter has already checked for NaN;
            // corrections apply as curvature/refraction, projection, scale, then distance
            // rounding.
            var hd = BasicCalc.HorizontalDistance(SD, VA);
            hd = CorrectionCalc.CurvatureRefractionToHD(hd, SD, VA);
            hd = CorrectionCalc.ProjectionToHD(hd);
            hd = CorrectionCalc.ScaleToHD(hd);

            hd = RoundUtility.Distance(hd);

            return hd;
        }

        /// <summary>
        /// 高低差計算
        /// </summary>
        private double CalcVD()
        {
            // The curvature/refraction correction is applied before rounding to height precision.
            var vd = BasicCalc.VerticalDistance(SD, VA);
            vd = CorrectionCalc.CurvatureRefractionToVD(vd, SD, VA);
            vd = RoundUtility.Height(vd);

            return vd;
        }

        /// <summary>
        /// 高低差(水平距離より)計算 Δh = HD / tan(VA)
        /// </summary>
        private double CalcVDFromHD()
        {
            // Unlike CalcVD, rounding comes before the curvature/refraction correction, and that
            // correction receives the offset angle rather than VA.
            var va = AngUtil.VerticalAngleOffset(VA);
            var vd = RoundUtility.Height(this.HD / Math.Tan(va));
            vd = CorrectionCalc.CurvatureRefractionToVD(vd, SD, va);

            return vd;
        }
    }
}
