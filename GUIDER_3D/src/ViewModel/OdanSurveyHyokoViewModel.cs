/*
 * Shows a three-page flow for finding a ground height from a known pipe elevation and an
 * instrument setup. OnShown loads the current base-point record from the model into m_Kichi,
 * restores earlier inputs if there are any, and starts on page 1. Button 5 (Next) checks the
 * current page, pushes Fs into the model's history and moves forward. Entering page 3 runs
 * HyokoCalc, and Finish copies the inputs back into the record before returning to the base-point
 * screen. m_Page, m_Kichi and m_IsRecord are shared by the handlers, so OnShown must run before
 * any button or measure event.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Melvovex.Calc;

namespace ProjectSally.ViewModel
{
	/// <summary>
	/// Three-page screen: page 1 observes the known elevation point, page 2 the instrument setup
	/// (direct when Hoho is 0, else observed), page 3 shows the result and stores it.
	/// </summary>
	class OdanSurveyHyokoViewModel : OdanSurveyViewModel
	{
        #region --- プロパティ ---
        private string _header;
        public string Header
        {
            get { return _header; }
            set { Set(ref _header, value, this.GetPropertyName()); }
        }

        /// <summary>
        /// Known-point pipe elevation entered on page 1. It is checked with the pipe-elevation
        /// alert, restored from KichiH and saved back to KichiH.
        /// </summary>
        private double _kHyoko;
        public double KHyoko
        {
            get { return _kHyoko; }
            set { Set(ref _kHyoko, value, this.GetPropertyName()); }
        }

        /// <summary>
        /// Target height at the known point. HyokoCalc adds it to KHyoko, and it is stored as
        /// KichiFs.
        /// </summary>
        private double _fs;
        public double Fs
        {
            get { return _fs; }
            set { Set(ref _fs, value, this.GetPropertyName()); }
        }

        /// <summary>
        /// Height used only when Hoho is not 0. It shares the KesanH slot with Ih, so what a stored
        /// KesanH means depends on Hoho.
        /// </summary>
        private double _vd;
        public double Vd
        {
            get { return _vd; }
            set { Set(ref _vd, value, this.GetPropertyName()); }
        }

        private double _va1;
        public double Va1
        {
            get { return _va1; }
            set { Set(ref _va1, value, this.GetPropertyName()); }
        }

        private double _sd1;
        public double Sd1
        {
            get { return _sd1; }
            set { Set(ref _sd1, value, this.GetPropertyName()); }
        }

        private double _va2;
        public double Va2
        {
            get { return _va2; }
            set { Set(ref _va2, value, this.GetPropertyName()); }
        }

        private double _sd2;
        public double Sd2
        {
            get { return _sd2; }
            set { Set(ref _sd2, value, this.GetPropertyName()); }
        }

        /// <summary>
        /// Instrument height, used only when Hoho is 0. It is stored into KesanH.
        /// </summary>
        private double _ih;
        public double Ih
        {
            get { return _ih; }
            set { Set(ref _ih, value, this.GetPropertyName()); }
        }

        /// <summary>
        /// Pipe length, used in both setup modes. HyokoCalc adds it to the setup height and again
        /// to the ground height to get the pipe elevation.
        /// </summary>
        private double _kh;
        public double Kh
        {
            get { return _kh; }
            set { Set(ref _kh, value, this.GetPropertyName()); }
        }

        private List<double> _fsItems = new List<double>();
        public List<double> FsItems
        {
            get { return _fsItems; }
            set { Set(ref _fsItems, value, this.GetPropertyName()); }
        }
        /// <summary>
        /// Current page, 1 to 3, or 0 before OnShown. SetGamen, InputCheck and OnMeasure all branch
        /// on it.
        /// </summary>
        private int m_Page = 0;

        private List<double> _vdItems = new List<double>();
        public List<double> VdItems
        {
            get { return _vdItems; }
            set { Set(ref _vdItems, value, this.GetPropertyName()); }
        }

        /// <summary>
        /// Display copy of m_Kichi.Hyoko rounded half-up to 3 decimals. The record keeps the
        /// unrounded value.
        /// </summary>
        private double _retHyoko;
        public double RetHyoko
        {
            get { return _retHyoko; }
            set { Set(ref _retHyoko, value, this.GetPropertyName()); }
        }

        private double _retKHyoko;
        public double RetKHyoko
        {
            get { return _retKHyoko; }
            set { Set(ref _retKHyoko, value, this.GetPropertyName()); }
        }

        private string _explainLine;
        public string ExplainLine
        {
            get { return _explainLine; }
            set { Set(ref _explainLine, value, this.GetPropertyName()); }
        }

        /// <summary>
        /// SetGamen turns on exactly one of the four Show flags per page: Kichiten on page 1, Kikai
        /// or Kansoku on page 2 depending on Hoho, and Kekka on page 3.
        /// </summary>
        private bool _showKichiten;
        public bool ShowKichiten
        {
            get { return _showKichiten; }
            set { Set(ref _showKichiten, value, this.GetPropertyName()); }
        }

        private bool _showKikai;
        public bool ShowKikai
        {
            get { return _showKikai; }
            set { Set(ref _showKikai, value, this.GetPropertyName()); }
        }

        private bool _showKansoku;
        public bool ShowKansoku
        {
            get { return _showKansoku; }
            set { Set(ref _showKansoku, value, this.GetPropertyName()); }
        }

        private bool _showKekka;
        public bool ShowKekka
        {
            get { return _showKekka; }
            set { Set(ref _showKekka, value, this.GetPropertyName()); }
        }

        /// <summary>
        /// FrontCap values are row labels and BackCap values are unit labels. Rows unused on a page
        /// get empty strings.
        /// </summary>
        private string _frontCap1;
        public string FrontCap1
        {
            get { return _frontCap1; }
            set { Set(ref _frontCap1, value, this.GetPropertyName()); }
        }

        private string _frontCap2;
        public string FrontCap2
        {
            get { return _frontCap2; }
            set { Set(ref _frontCap2, value, this.GetPropertyName()); }
        }

        private string _frontCap3;
        public string FrontCap3
        {
            get { return _frontCap3; }
            set { Set(ref _frontCap3, value, this.GetPropertyName()); }
        }

        private string _frontCap4;
        public string FrontCap4
        {
            get { return _frontCap4; }
            set { Set(ref _frontCap4, value, this.GetPropertyName()); }
        }

        private string _backCap1;
        public string BackCap1
        {
            get { return _backCap1; }
            set { Set(ref _backCap1, value, this.GetPropertyName()); }
        }

        private string _backCap2;
        public string BackCap2
        {
            get { return _backCap2; }
            set { Set(ref _backCap2, value, this.GetPropertyName()); }
        }

        private string _backCap3;
        public string BackCap3
        {
            get { return _backCap3; }
            set { Set(ref _backCap3, value, this.GetPropertyName()); }
        }

        private string _backCap4;
        public string BackCap4
        {
            get { return _backCap4; }
            set { Set(ref _backCap4, value, this.GetPropertyName()); }
        }



        #endregion

        public OdanSurveyHyokoViewModel()
        {
        }
        ~OdanSurveyHyokoViewModel()
        {
        }
        #region ライフサイクル

        /// <summary>
        /// Set only in OnShown. Every other handler reads it without a null check, so they depend
        /// on OnShown having run.
        /// </summary>
        private DbOdanKichiJoho m_Kichi;

        public override void OnShown()
        {
            // 画面データの取得
            m_Kichi = _model.CurrentKichiJoho;

            // The same list is given to both FsItems and VdItems, so both item lists offer the
            // target heights kept by SetFsToList.
            List<double> items = _model.GetFsList();
            FsItems = items;
            VdItems = items;

            // The screen always restarts at page 1 when shown, whatever page was left last time.
            m_Page = 1;
            SetGamen();

            // 初期化
            if(m_Kichi.KFlg)
            {
                // Earlier inputs are restored only when KFlg is set, which Finish does. Otherwise
                // the fields keep their current values.
                KHyoko = m_Kichi.KichiH;
                Fs = m_Kichi.KichiFs;
                Va1 = m_Kichi.KichiVa;
                Sd1 = m_Kichi.KichiSd;
                // Hoho decides which fields the Kesan values feed, matching the way Finish stored
                // them.
                if (m_Kichi.Hoho == 0)
                {
                    Ih = m_Kichi.KesanH;
                    Kh = m_Kichi.KesanKh;
                }
                else
                {
                    Vd = m_Kichi.KesanH;
                    Kh = m_Kichi.KesanKh;
                    Va2 = m_Kichi.KesanVa;
                    Sd2 = m_Kichi.KesanSd;
                }
            }
            // 追尾継続チェック
            if (_model.GetTrkContinue())
            {
                // Measurement is requested again only when tracking continuation is on and the
                // stakeout settings ask for tracking.
                var regStakeout = ProjectManager.GetContainer<RegStakeout>();
                if (regStakeout.ChangeTracking)
                    BaseViewModel.Request<InstrumentStatusViewModel>(BaseViewModel.RequestType.TrkMeasure, null);
            }
        }

        public override async void OnButton0()
        {
            // End leaves without copying the page inputs into the base-point record.
            await DirectJump(typeof(OdanSurveyKichiViewModel));
        }

        public override void OnButton2()
        {
            // Button 2 has a label only on page 2, so the mode toggle is ignored on other pages.
            if (m_Page == 2)
            {
                // Toggles Hoho between 0 and 1, switching between entering the instrument height
                // and observing it.
                m_Kichi.Hoho ^= 1;
                // SetGamen is rerun so the header, captions and button labels follow the new mode.
                // The other mode's fields keep their values.
                SetGamen();
            }
        }

        public override void OnButton4()
        {
            // Prev does nothing on page 1, and going back does not validate the current page.
            if (m_Page > 1)
            {
                m_Page--;
                SetGamen();
            }
        }

        public override async void OnButton5()
        {
            // Validates only the current page; page 3 has no checks.
            if (!await InputCheck(m_Page))
                return;

            // Fs is added to the model's history list on every Next, not only on page 1.
            _model.SetFsToList(Fs);

            // Pages 1 and 2 only advance. On page 3 the same button commits the record.
            if (m_Page < 3)
            {
                m_Page++;
                SetGamen();
            }
            else
            {
                // 基点情報に記録
                m_Kichi.KFlg = true;
                // The raw inputs are stored. Hyoko and KHyoko were already written into m_Kichi by
                // HyokoCalc when page 3 was shown.
                m_Kichi.KichiH = KHyoko;
                m_Kichi.KichiFs = Fs;
                m_Kichi.KichiVa = Va1;
                m_Kichi.KichiSd = Sd1;
                if (m_Kichi.Hoho == 0)
                {
                    m_Kichi.KesanH = Ih;
                    m_Kichi.KesanKh = Kh;
                }
                else
                {
                    m_Kichi.KesanH = Vd;
                    m_Kichi.KesanKh = Kh;
                    m_Kichi.KesanVa = Va2;
                    m_Kichi.KesanSd = Sd2;
                }

                // Assigning the record back makes the model hold the updated values for the
                // base-point screen.
                _model.CurrentKichiJoho = m_Kichi;

                _model.HyokoObservated = true;

                // 直接戻る
                await DirectJump(typeof(OdanSurveyKichiViewModel));
            }
        }



        #endregion


        /// <summary>
        /// Sets the header, visibility, captions and button labels for m_Page. Page 3 also
        /// recalculates. Any page value outside 1 to 3 changes nothing.
        /// </summary>
        private void SetGamen()
        {
            switch (m_Page)
            {
                case 1:
                    Header = Resources.OdanObsKnownElevationPoint;
                    ShowKichiten = true;
                    ShowKikai = false;
                    ShowKansoku = false;
                    ShowKekka = false;

                    ExplainLine = Resources.SeeKnownHyokoAndRec;

                    FrontCap1 = Resources.PipeElevation;
                    FrontCap2 = Resources.TargetHeight;
                    FrontCap3 = Resources.VerticalAngle;
                    FrontCap4 = Resources.SlopeDistance;
                    BackCap1 = Resources.Meter;
                    BackCap2 = Resources.Meter;
                    BackCap3 = string.Empty;
                    BackCap4 = Resources.Meter;

                    SetButtonText(0, Resources.End);
                    SetButtonText(1, string.Empty);
                    SetButtonText(2, string.Empty);
                    SetButtonText(3, string.Empty);
                    SetButtonText(4, string.Empty);
                    SetButtonText(5, Resources.Next);


                    break;
                case 2:
                    // Page 2 has two layouts: instrument-height entry when Hoho is 0, and a second
                    // observation otherwise.
                    if (m_Kichi.Hoho == 0)
                    {
                        Header = Resources.OdanInputInstrumentSetupPoint;
                        ShowKikai = true;
                        ShowKichiten = false;
                        ShowKansoku = false;
                        ShowKekka = false;

                        ExplainLine = Resources.InputInstrumentHeightAndNext;

                        FrontCap1 = Resources.InstrumentHeight;
                        FrontCap2 = Resources.PipeLength;
                        FrontCap3 = string.Empty;
                        FrontCap4 = string.Empty;
                        BackCap1 = Resources.Meter;
                        BackCap2 = Resources.Meter;
                        BackCap3 = string.Empty;
                        BackCap4 = string.Empty;

                        SetButtonText(0, Resources.End);
                        SetButtonText(1, string.Empty);
                        // Button 2 names the mode that OnButton2 will switch to: indirect here,
                        // direct in the other branch.
                        SetButtonText(2, Resources.OdanIndirectSetup);
                        SetButtonText(3, string.Empty);
                        SetButtonText(4, Resources.Prev);
                        SetButtonText(5, Resources.Next);
                    }
                    else
                    {
                        Header = Resources.OdanObsCalcElevationPoint;
                        ShowKansoku = true;
                        ShowKichiten = false;
                        ShowKikai = false;
                        ShowKekka = false;

                        ExplainLine = Resources.SeeCalcHyokoAndRec;

                        FrontCap1 = Resources.TargetHeight;
                        FrontCap2 = Resources.PipeLength;
                        FrontCap3 = Resources.VerticalAngle;
                        FrontCap4 = Resources.SlopeDistance;
                        BackCap1 = Resources.Meter;
                        BackCap2 = Resources.Meter;
                        BackCap3 = string.Empty;
                        BackCap4 = Resources.Meter;

                        SetButtonText(0, Resources.End);
                        SetButtonText(1, string.Empty);
                        SetButtonText(2, Resources.OdanDirectSetup);
                        SetButtonText(3, string.Empty);
                        SetButtonText(4, Resources.Prev);
                        SetButtonText(5, Resources.Next);

                    }

                    break;
                case 3:
                    Header = Resources.OdanElevationClacResult;
                    ShowKekka = true;
                    ShowKichiten = false;
                    ShowKikai = false;
                    ShowKansoku = false;

                    // The calculation runs on entering page 3, so the displayed results always
                    // reflect the current inputs.
                    HyokoCalc();

                    // Half-up rounding to 3 decimals, e.g. 12.3455 becomes 12.346.
                    RetHyoko = RndUtil.Numeric(m_Kichi.Hyoko, Digit.DIGIT_3, Rounding.HALFUP);
                    RetKHyoko = RndUtil.Numeric(m_Kichi.KHyoko, Digit.DIGIT_3, Rounding.HALFUP);


                    ExplainLine = Resources.AlertOdanAdoptionHeight;

                    FrontCap1 = Resources.GroundHeight;
                    FrontCap2 = Resources.PipeElevation;
                    FrontCap3 = string.Empty;
                    FrontCap4 = string.Empty;
                    BackCap1 = Resources.Meter;
                    BackCap2 = Resources.Meter;
                    BackCap3 = string.Empty;
                    BackCap4 = string.Empty;

                    SetButtonText(0, Resources.End);
                    SetButtonText(1, string.Empty);
                    SetButtonText(2, string.Empty);
                    SetButtonText(3, string.Empty);
                    SetButtonText(4, Resources.Prev);
                    SetButtonText(5, Resources.Finish);

                    break;
            }

        }


        /// <summary>
        /// Shows one error dialog for the first blank field on the page and returns false after the
        /// dialog is awaited. Pages with no checks return true.
        /// </summary>
        private async Task<bool> InputCheck(int page)
        {
            switch (page)
            {
                case 1:
                    // Fields hold NaN when left blank; each empty field gets its own message and
                    // stops at the first.
                    if (double.IsNaN(KHyoko))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputPipeElevation, IconType.Error, true, "");
                        return false;
                    }
                    if (double.IsNaN(Fs))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputForesightHeight, IconType.Error, true, "");
                        return false;
                    }
                    if (double.IsNaN(Va1))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputVerticalAngle, IconType.Error, true, "");
                        return false;
                    }
                    if (double.IsNaN(Sd1))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputSlopeDistance, IconType.Error, true, "");
                        return false;
                    }
                    break;
                case 2:
                    // Page 2 checks only the fields the current Hoho mode uses. Fields of the
                    // other mode may stay blank.
                    if (m_Kichi.Hoho == 0)
                    {
                        if (double.IsNaN(Ih))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputInstrumentHeight, IconType.Error, true, "");
                            return false;
                        }
                        if (double.IsNaN(Kh))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputPipeLength, IconType.Error, true, "");
                            return false;
                        }
                    }
                    else
                    {
                        // The Vd check reuses the foresight-height alert.
                        if (double.IsNaN(Vd))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputForesightHeight, IconType.Error, true, "");
                            return false;
                        }
                        if (double.IsNaN(Kh))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputPipeLength, IconType.Error, true, "");
                            return false;
                        }
                        if (double.IsNaN(Va2))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputVerticalAngle, IconType.Error, true, "");
                            return false;
                        }
                        if (double.IsNaN(Sd2))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputSlopeDistance, IconType.Error, true, "");
                            return false;
                        }
                    }
                    break;
                // Page 3 and any other page always pass.
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Reads the current input properties and writes the results into m_Kichi.Hyoko and
        /// m_Kichi.KHyoko. The vertical components of Sd1 and Sd2 are computed from angles entered
        /// in DMS form.
        /// </summary>
        private void HyokoCalc()
        {
            // Known point: pipe elevation plus target height minus the vertical component of the
            // slope distance.
            double fHyoko = KHyoko + Fs;
            // Angles are kept in DMS form, as entered or as converted in OnMeasure, and must be
            // turned into radians before Math.Sin.
            double vArad = AngUtil.DmsToRad(Va1);
            var regInst = ProjectManager.GetContainer<RegInst>();
            // With zenith-referenced angles the elevation angle is 90° minus the reading; e.g. a
            // reading of 80° gives 10°, and Sd 10 m gives a rise of 10·sin10° ≈ 1.736 m.
            if (regInst.VerticalAngleOffset == VerticalOffset.ZENITH)
            {
                vArad = Math.PI / 2.0 - vArad;
            }
            // The vertical component is rounded by RoundUtility.Height before it is subtracted, so
            // the results carry that rounding.
            double dSa = Sd1 * Math.Sin(vArad);
            dSa = RoundUtility.Height(dSa);
            fHyoko -= dSa;

            double iHyoko;
            if (m_Kichi.Hoho == 0)
            {
                // Direct setup: height = instrument height + pipe length.
                iHyoko = Ih + Kh;

            }
            else
            {
                // Observed setup: same form as the known point, using the second observation.
                iHyoko = Vd + Kh;

                vArad = AngUtil.DmsToRad(Va2);
                if (regInst.VerticalAngleOffset == VerticalOffset.ZENITH)
                {
                    vArad = Math.PI / 2.0 - vArad;
                }
                dSa = Sd2 * Math.Sin(vArad);
                dSa = RoundUtility.Height(dSa);
                iHyoko -= dSa;
            }

            // Ground height is the difference of the two; both results are clamped to
            // -999.999..9999.999.
            m_Kichi.Hyoko = fHyoko - iHyoko;
            // Example: KHyoko 10 and Fs 1.5 with a zenith reading of 90° (no rise) give 11.5. Ih
            // 1.4 and Kh 0.6 give 2.0, so Hyoko is 9.5 and KHyoko is 10.1.
            if (m_Kichi.Hyoko < -999.999) m_Kichi.Hyoko = -999.999; ;
            if (m_Kichi.Hyoko >+9999.999) m_Kichi.Hyoko = +9999.999;

            // Pipe elevation is the ground height plus pipe length, clamped separately so its
            // range holds after the addition.
            m_Kichi.KHyoko = m_Kichi.Hyoko + Kh;
            // KHyoko gets the same -999.999 to 9999.999 range as Hyoko.
            if (m_Kichi.KHyoko < -999.999) m_Kichi.KHyoko = -999.999;

            if (m_Kichi.KHyoko > 9999.999) m_Kichi.KHyoko = 9999.999;

        }

        /// <summary>
        /// Stores an instrument reading into the angle and distance pair of the current page. VA
        /// arrives in radians and is converted to DMS so it matches typed entries.
        /// </summary>
        public override async void OnMeasure()
        {
            switch (m_Page)
            {
                case 1:
                    Va1 = AngUtil.RadToDms(MeasureData.VA);
                    Sd1 = MeasureData.SD;
                    break;
                case 2:
                    // In direct setup mode nothing is measured on page 2, so readings are ignored.
                    if (m_Kichi.Hoho != 0)
                    {
                        Va2 = AngUtil.RadToDms(MeasureData.VA);
                        Sd2 = MeasureData.SD;
                    }
                    break;
                case 3:
                    // On page 3 the reading goes into Va2 and Sd2, and SetGamen is rerun so
                    // HyokoCalc and the shown results use the new values.
                    Va2 = AngUtil.RadToDms(MeasureData.VA);
                    Sd2 = MeasureData.SD;
                    SetGamen();
                    break;
            }
            // Set by OnRecord: after a measurement triggered by recording, the shot is stored and
            // the screen advances as if Next were pressed.
            if (m_IsRecord)
            {
                m_IsRecord = false;
                await StopMeasure();

                // The shot is recorded under a fixed label before the screen advances.
                await RecAndShot("横断観測", null);

                // Short pause after recording before advancing.
                await Task.Run(() => System.Threading.Thread.Sleep(100));
                // Runs the same validation and advance or commit as pressing Next. The call is not
                // awaited.
                OnButton5();
            }
        }

        /// <summary>
        /// Links OnRecord to the next OnMeasure. It is set when recording starts and cleared as
        /// soon as that measurement is handled.
        /// </summary>
        bool m_IsRecord = false;
        public override async void OnRecord()
        {
            m_IsRecord = true;
            // The flag is set before measuring starts, so it is already true when the resulting
            // OnMeasure runs.
            await StartMeasure();
        }
	}
}
