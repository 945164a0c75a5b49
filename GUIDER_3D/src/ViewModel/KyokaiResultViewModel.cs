/*
 * Computes a distance from the model's current target record, using the formula that matches its
 * observation type. It compares that distance with the horizontal distance between the record's
 * two stored coordinates. Five display strings are filled: both distances, their difference in
 * millimetres, a limit and an OK/NG verdict. TrvCal averages two slope readings and reduces them
 * with the model's Comp_Hd, using the scale and elevation from JokenJoho. Each SvyCal method
 * combines those reduced distances with angles converted from DMS to radians. OnShown does all of
 * this once per showing and plays an information sound before publishing.
 */
using System;

using Melvovex.Calc;

using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    class KyokaiResultViewModel : BasePopupViewModel
    {
        #region プロパティ

        private KyokaiSurveyDataModel _model = KyokaiSurveyDataModel.Instance();

        /// <summary>
        /// DOMに表示する計算結果
        /// </summary>
        private string _dspCalcResult;
        public string DspCalcResult
        {
            get
            {
                return _dspCalcResult;
            }
            set
            {
                Set(ref _dspCalcResult, value, nameof(DspCalcResult));
            }
        }

        /// <summary>
        /// DOMに表示する斜距離
        /// </summary>
        private string _dspDistance;
        public string DspDistance
        {
            get
            {
                return _dspDistance;
            }
            set
            {
                Set(ref _dspDistance, value, nameof(DspDistance));
            }
        }

        /// <summary>
        /// DOMに表示する較差
        /// </summary>
        private string _dspKakusa;
        public string DspKakusa
        {
            get
            {
                return _dspKakusa;
            }
            set
            {
                Set(ref _dspKakusa, value, nameof(DspKakusa));
            }
        }

        /// <summary>
        /// DOMに表示する限界値
        /// </summary>
        private string _dspSeigen;
        public string DspSeigen
        {
            get
            {
                return _dspSeigen;
            }
            set
            {
                Set(ref _dspSeigen, value, nameof(DspSeigen));
            }
        }

        /// <summary>
        /// DOMに表示する判定
        /// </summary>
        private string _dspHantei;
        public string DspHantei
        {
            get
            {
                return _dspHantei;
            }
            set
            {
                Set(ref _dspHantei, value, nameof(DspHantei));
            }
        }

        #endregion

        public KyokaiResultViewModel() : base(Model.PopupType.KyokaiResultView)
        {
        }

        /// <summary>
        /// 平均値から水平距離の計算
        /// </summary>
        /// <param name="sd1">観測値Sd1</param>
        /// <param name="sd2">観測値Sd2</param>
        /// <param name="v">観測値鉛直角</param>
        private double TrvCal(double sd1, double sd2, double v)
        {
            // The two readings are averaged and rounded before reduction; 12.3456 and 12.3460
            // average to 12.3458.
            double s = (sd1 + sd2) / 2;
            s = RoundUtility.Distance(s);//基線水平距離は0.0001m表示、内部は0.0mまで有効とする
            double comp_hd = _model.Comp_Hd(_model.JokenJoho.Scale, _model.JokenJoho.Elevation, v, s);//新規計算パラメータを使用する。
            return comp_hd;
        }

        /// <summary>
        /// 教会網[距角観測]計算(公式集Ⅰ⑦)
        /// </summary>
        /// <param name="joho">教会網[距角観測]情報</param>
        /// <returns>距離</returns>
        private double SvyCalKyokaku(DbKyokaiKyokakuJoho joho)
        {
            //測線分
            double AhaRad = AngUtil.DmsToRad(joho.AHa);
            double AvaRad = AngUtil.DmsToRad(joho.AVa);
            double BhaRad = AngUtil.DmsToRad(joho.BHa);
            double BvaRad = AngUtil.DmsToRad(joho.BVa);
            double ATrv = TrvCal(joho.ASd1, joho.ASd2, AvaRad);
            double BTrv = TrvCal(joho.BSd1, joho.BSd2, BvaRad);

            //側線の長さの計算
            double BPow = Math.Pow(Math.Cos(AhaRad) * ATrv - Math.Cos(BhaRad) * BTrv, 2);
            double APow = Math.Pow(Math.Sin(AhaRad) * ATrv - Math.Sin(BhaRad) * BTrv, 2);

            // Each reduced distance and horizontal angle is treated as a polar point, and the
            // result is the distance between the two points. A at 10 with angle 0 and B at 10 with
            // angle 90 degrees give sqrt(100 + 100) ≈ 14.142.
            double pow = Math.Sqrt(BPow + APow);
            pow = RoundUtility.Distance(pow);
            return pow;
        }

        /// <summary>
        /// 教会網[直接角観測]計算(公式集Ⅰ⑧)
        /// </summary>
        /// <param name="joho">教会網[直接角観測]情報</param>
        /// <returns>距離</returns>
        private double SvyCalChokusetsu(DbKyokaiChokusetsuJoho joho)
        {
            //測線分
            double BhaRad = AngUtil.DmsToRad(joho.BHa);
            double BvaRad = AngUtil.DmsToRad(joho.BVa);
            // Only the B readings are used, and the reduced B distance is rounded a second time
            // before being returned.
            double BTrv = TrvCal(joho.BSd1, joho.BSd2, BvaRad);
            BTrv = RoundUtility.Distance(BTrv);
            return BTrv;
        }

        /// <summary>
        /// 教会網[変針観測]計算(公式集Ⅰ⑨)
        /// </summary>
        /// <param name="joho">教会網[変針観測]情報</param>
        /// <returns>距離</returns>
        private double SvyCalHensin(DbKyokaiHensinJoho joho)
        {
            //測線分
            double AhaRad = AngUtil.DmsToRad(joho.AHa);
            double AvaRad = AngUtil.DmsToRad(joho.AVa);
            double HhaRad = AngUtil.DmsToRad(joho.HHa);
            double HvaRad = AngUtil.DmsToRad(joho.HVa);
            double KhaRad = AngUtil.DmsToRad(joho.KHa);
            double BhaRad = AngUtil.DmsToRad(joho.BHa);
            double BvaRad = AngUtil.DmsToRad(joho.BVa);
            double ATrv = TrvCal(joho.ASd1, joho.ASd2, AvaRad);
            double BTrv = TrvCal(joho.BSd1, joho.BSd2, BvaRad);
            double HTrv = TrvCal(joho.HSd1, joho.HSd2, HvaRad);

            // A and H become points as distance times (cos, sin) of their horizontal angles,
            // measured from the same station.
            double ATrvToA = ATrv * Math.Cos(AhaRad);
            double ATrvToB = ATrv * Math.Sin(AhaRad);

            double HTrvToA = HTrv * Math.Cos(HhaRad);
            double HTrvToB = HTrv * Math.Sin(HhaRad);

            // B is laid out from the H point. Its direction is H's angle plus the turn BHa − KHa
            // plus π, so B's components are added onto H's.
            double HhaRad180 = HhaRad + (BhaRad - KhaRad) + Math.PI;

            double BTrvToA = BTrv * Math.Cos(HhaRad180) + HTrvToA;
            double BTrvToB = BTrv * Math.Sin(HhaRad180) + HTrvToB;

            double pow = Math.Sqrt(Math.Pow(ATrvToA - BTrvToA, 2) + Math.Pow(ATrvToB - BTrvToB, 2));
            pow = RoundUtility.Distance(pow);
            return pow;
        }

        /// <summary>
        /// 教会網[巻尺観測]計算(公式集Ⅰ⑩)
        /// </summary>
        /// <param name="joho">教会網[巻尺観測]情報</param>
        /// <returns>距離</returns>
        private double SvyCalTape(DbKyokaiTapeJoho joho)
        {
            double expansion = _model.JokenJoho.Expansion;//金属線膨張係数
            double temperature = _model.JokenJoho.Temperature;//標準温度
            double c0 = _model.JokenJoho.CorrectionValue;

            //巻尺観測値
            double Hd = joho.Hd;
            // Corrects the tape reading for temperature and for c0 scaled per 50 units. Hd 50,
            // expansion 0.0000115, a temperature difference of 10 and c0 2 give 50 + 0.00575 +
            // 0.002 = 50.00775.
            double tape = Hd + expansion * (joho.Temp - temperature) * Hd + c0 * 0.001 * Hd / 50;

            double pow;
            // The height difference must be smaller than the corrected tape, or 0 is returned; a
            // tape of 50 with a difference of 3 gives sqrt(2500 − 9) ≈ 49.910.
            if (tape > Math.Abs(joho.AH - joho.BH))
            {
                tape = Math.Sqrt(Math.Pow(tape, 2) - Math.Pow((joho.AH - joho.BH), 2));
                pow = _model.Comp_Hosei(_model.JokenJoho.Scale, _model.JokenJoho.Elevation, tape);
                pow = RoundUtility.Distance(pow);
            }
            else
            {
                pow = 0;
            }

            return pow;
        }

        /// <summary>
        /// 選択した教会の座標から水平距離を計算する
        /// </summary>
        /// <returns>有効な値であればtrue</returns>
        private bool ZhyCal(int ANo, int BNo, out double kyori)
        {
            // Returns false with kyori 0 when either number has no coordinate.
            kyori = 0;
            DbCoordinateExt ACoord = _model.GetCoord(ANo);
            if (ACoord == null)
                return false;

            DbCoordinateExt BCoord = _model.GetCoord(BNo);
            if (BCoord == null)
                return false;

            kyori = Melvovex.TotalStation.Calc.BasicCalc.HorizontalDistance(ACoord.GetPoint(), BCoord.GetPoint());
            kyori = RoundUtility.Distance(kyori);
            return true;
        }

        /// <summary>
        /// 表示時、計算を行う
        /// </summary>
        public override void OnShown()
        {
            double calcVal = 0;

            // A type with no case here, or a record that does not cast to the matching class,
            // leaves calcVal at 0.
            switch (_model.TargetType)
            {
                case ObserveType.Kyokaku:
                    DbKyokaiKyokakuJoho kyoJoho = _model.TargetJoho as DbKyokaiKyokakuJoho;
                    if (kyoJoho != null)
                    {
                        calcVal = SvyCalKyokaku(kyoJoho);
                    }
                    break;

                case ObserveType.Chokusetsu:
                    DbKyokaiChokusetsuJoho chokuSetsuJoho = _model.TargetJoho as DbKyokaiChokusetsuJoho;
                    if (chokuSetsuJoho != null)
                    {
                        calcVal = SvyCalChokusetsu(chokuSetsuJoho);
                    }
                    break;

                case ObserveType.Hensin:
                    DbKyokaiHensinJoho hensinJoho = _model.TargetJoho as DbKyokaiHensinJoho;
                    if (hensinJoho != null)
                    {
                        calcVal = SvyCalHensin(hensinJoho);
                    }
                    break;

                case ObserveType.Tape:
                    DbKyokaiTapeJoho tapeJoho = _model.TargetJoho as DbKyokaiTapeJoho;
                    if (tapeJoho != null)
                    {
                        calcVal = SvyCalTape(tapeJoho);
                    }
                    break;
            }

            string dspCCalcVal = string.Format("{0:F3}", calcVal);

            // TargetJoho must be set before showing, because ANo and BNo are read from it
            // directly.
            int ANo = _model.TargetJoho.ANo;
            int BNo = _model.TargetJoho.BNo;
            double kosuu = _model.JokenJoho.FixedValue;
            double yodo = _model.JokenJoho.Tolerance;

            string dspZhyKyori;
            string dspKakusa;
            string dspK;
            string dspHantei;

            double zhyKyori;
            if (ZhyCal(ANo, BNo, out zhyKyori))
            {
                // A zero coordinate distance puts placeholders in every field except the computed
                // distance and gives an NG verdict.
                if (zhyKyori == 0)
                {
                    dspZhyKyori = string.Format("{0:F3}", zhyKyori);
                    dspKakusa = "-----";
                    dspZhyKyori = "--------";
                    dspK = "-----";
                    dspHantei = "NG";
                }
                else
                {
                    dspZhyKyori = string.Format("{0:F3}", zhyKyori);
                    // Uses the rounded distances and scales the difference to millimetres; 25.012
                    // − 25.000 gives 12.
                    double kyo = (calcVal - zhyKyori) * 1000;//表示値で丸めた値を使用して計算。単位をmmに戻す
                    kyo = RoundUtility.Distance(kyo);//較差は-999mm～9999mmまで有効とする
                    dspKakusa = string.Format("{0:F0}", kyo);
                    // The limit divides the larger of FixedValue and the coordinate distance by
                    // Tolerance, then multiplies by 1000. FixedValue 10, Tolerance 5000 and a
                    // distance of 25 give 25/5000 × 1000 = 5, so a difference of 12 is NG.
                    double k = 0;
                    if (zhyKyori <= kosuu)
                    {
                        k = kosuu / yodo;
                    }
                    else
                    {
                        k = zhyKyori / yodo;
                    }
                    k = k * 1000;

                    //判定
                    if (Math.Abs(kyo) > k)
                    {
                        dspHantei = "NG";
                    }
                    else
                    {
                        dspHantei = "OK";
                    }

                    if (kyo < (-999)) kyo = -999;
                    if (kyo > 9999) kyo = 9999;
                    dspK = string.Format("{0:F0}", k);
                }
            }
            else
            {
                // With a missing coordinate, the verdict shows the NullCoordinate text instead of
                // OK or NG.
                dspKakusa = "-----";
                dspZhyKyori = "--------";
                dspK = "-----";
                dspHantei = Properties.Resources.NullCoordinate;
            }

            SoundManager.Play(SoundType.Information);
            // DspCalcResult receives the coordinate-based distance and DspDistance the distance
            // computed from the observation.
            DspCalcResult = dspZhyKyori;
            DspDistance = dspCCalcVal;
            DspKakusa = dspKakusa;
            DspSeigen = dspK;
            DspHantei = dspHantei;
        }

        /// <summary>
        /// OK押下
        /// </summary>
        public override bool OnAccept()
        {
            //結果OKを返す
            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();
            // The true result is set and the popup hidden before the base accept handling runs.
            return base.OnAccept();
        }
    }
}
