/*
 * Runs a two-pass calculation over the stored observations. For each pass it shows four formatted
 * results and a limit scaled from the user's Kan and Hei values. OnShown loads Kan and Hei from
 * the RegJudan container and hides the result area. StartCalc writes them back, opens the library
 * with the model's BM info and adds each pass's Ki and Sijun records through Jdn_AddSokDat. It
 * then runs Jdn_CalcSyubo and reads one summary per pass. The same boolean flag goes to
 * Jdn_OpnSokDat, SetTpOuro and the JudanSyubo getters, so the Ouro strings come from flag true and
 * the Fuku strings from flag false.
 */
using System;

namespace ProjectSally.ViewModel
{
    public class JudanSurveySeidoDspViewModel : JudanSurveyPopupViewModel
    {
        /// <summary>
        /// Bound to the inputs; NaN in either one stops StartCalc with an error before anything is
        /// written back or calculated.
        /// </summary>
        private double _kan;
        private double _hei;

        /// <summary>
        /// Display strings for the pass run with flag true; each holds a value with three decimals,
        /// or an empty string when the value is unavailable.
        /// </summary>
        private String _ouroEKui;
        private String _ouroSKui;
        private String _ouroKaku;
        private String _ouroSei;
        /// <summary>
        /// The same four display strings for the pass run with flag false.
        /// </summary>
        private String _fukuEKui;
        private String _fukuSkui;
        private String _fukuKaku;
        private String _fukuSei;
        /// <summary>
        /// Set false on each showing and true once StartCalc passes its input check, so results
        /// appear only after a calculation has started.
        /// </summary>
        private bool _ouroFukuVisibility;

        public SyncCommand StartCalcCommand { get; }
        public double Kan
        {
            get { return _kan; }
            set { Set(ref _kan, value, nameof(Kan)); }
        }
        public double Hei
        {
            get { return _hei; }
            set { Set(ref _hei, value, nameof(Hei)); }
        }
        public String OuroEKui
        {
            get { return _ouroEKui; }
            set { Set(ref _ouroEKui, value, nameof(OuroEKui)); }
        }
        public String OuroSKui
        {
            get { return _ouroSKui; }
            set { Set(ref _ouroSKui, value, nameof(OuroSKui)); }
        }
        public String OuroKaku
        {
            get { return _ouroKaku; }
            set { Set(ref _ouroKaku, value, nameof(OuroKaku)); }
        }
        public String OuroSei
        {
            get { return _ouroSei; }
            set { Set(ref _ouroSei, value, nameof(OuroSei)); }
        }
        public String FukuEKui
        {
            get { return _fukuEKui; }
            set { Set(ref _fukuEKui, value, nameof(FukuEKui)); }
        }
        public String FukuSkui
        {
            get { return _fukuSkui; }
            set { Set(ref _fukuSkui, value, nameof(FukuSkui)); }
        }
        public String FukuKaku
        {
            get { return _fukuKaku; }
            set { Set(ref _fukuKaku, value, nameof(FukuKaku)); }
        }
        public String FukuSei
        {
            get { return _fukuSei; }
            set { Set(ref _fukuSei, value, nameof(FukuSei)); }
        }

        public bool OuroFukuVisibility
        {
            get { return _ouroFukuVisibility; }
            set { Set(ref _ouroFukuVisibility, value, nameof(OuroFukuVisibility)); }
        }

        public JudanSurveySeidoDspViewModel() : base(Model.PopupType.JudanSurveySeidoDsp)
        {
            StartCalcCommand = new SyncCommand(StartCalc);
        }

        public override void OnShown()
        {
            // Each showing starts from the stored limits and hides results left over from an
            // earlier run.
            RegJudan reg = ProjectManager.GetContainer<RegJudan>();
            Kan = reg.LimitKan;
            Hei = reg.LimitHei;
            OuroFukuVisibility = false;
            base.OnShown();
        }

        private async void StartCalc()
        {
            // Checked before any state changes, so invalid input leaves the container, the library
            // and the displayed results untouched.
            if(double.IsNaN(Kan) || double.IsNaN(Hei))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputClosureDifference, View.IconType.Error);
                return;
            }

            OuroFukuVisibility = true;

            RegJudan reg = ProjectManager.GetContainer<RegJudan>();
            // The cast truncates toward zero, so 2.9 is stored as 2. The limit formula below still
            // uses the untruncated Kan and Hei.
            reg.LimitKan = (int)Kan;
            reg.LimitHei = (int)Hei;
            ProjectManager.SetContainer<RegJudan>(reg, false);

            DatabaseExtensions.DbJudanBMJoho bm = _model.GetBM_Joho();
            // Opens the library with the Hoho value and the Sbm and Ebm names and Hyo values from
            // GetBM_Joho. It must be open before the Jdn_OpnSokDat and Jdn_AddSokDat calls and is
            // closed by Jdn_ClsLib at the end.
            Model.JudanServiceModel.Jdn_OpnLib(bm.Hoho, bm.Sbm_Name, bm.Sbm_Hyo, bm.Ebm_Name, bm.Ebm_Hyo);

            // Pass i=0 uses flag true and i=1 uses flag false. The same flag selects the data set
            // in both Jdn_OpnSokDat and SetTpOuro, and later picks the matching summary.
            for (int i = 0; i < 2; i++)
            {
                Model.JudanServiceModel.Jdn_OpnSokDat((i == 0) ? true : false);

                _model.SetTpOuro(i == 0 ? true : false);
                // For each Tp index, KansokuLoad must follow SetTpIdx so that KansokuCnt and
                // KansokuRead refer to that Tp.
                for(int j = 0; j < _model.GetTpCnt(); j++)
                {
                    _model.SetTpIdx(j);
                    _model.KansokuLoad();
                    for (int k = 0; k < _model.KansokuCnt(); k++)
                    {
                        Model.JInput_Work work; 
                        // A nonzero return from KansokuRead skips the record. Only records whose
                        // Knd is Ki or Sijun are converted by GetSokDat and added.
                        if (_model.KansokuRead(k, out work) == 0)
                        {
                            if(work.Knd == Model.JTbl_Knd.Ki || work.Knd == Model.JTbl_Knd.Sijun)
                            {
                                Model.JsokDat sok = new Model.JsokDat();
                                _model.GetSokDat(work, sok);
                                Model.JudanServiceModel.Jdn_AddSokDat(sok);
                            }
                        }
                    }
                }
            }

            // Must run after both passes have been added, because the per-flag counts and info
            // read below come from its results.
            JudanSyubo.Jdn_CalcSyubo(false, false);

            double oSeido = 0;
            double oKaku = 0;
            double oSKui = 0;
            double oEKui = 0;

            // A zero count for flag true leaves all four values NaN, and they display as empty
            // strings.
            int cnt = JudanSyubo.Jdn_GetSyuboCnt(true);
            if(cnt > 0)
            {
                Model.JsyuboInf inf;
                JudanSyubo.Jdn_GetSyuboInf(true, out inf);

                // NULL_VAL works as a not-set marker: a value at or above it counts as missing, so
                // cal_hei stays NULL_VAL when Syu_Hyo is missing.
                double cal_hei = JudanSyubo.NULL_VAL;
                if(inf.Syu_Hyo < JudanSyubo.NULL_VAL)
                {
                    // SKui is Syu_Hyo plus Bs_Fs; for example, Syu_Hyo 10.250 and Bs_Fs 0.125 give
                    // 10.375.
                    cal_hei = inf.Syu_Hyo + inf.Bs_Fs;
                }

                if (inf.Hei_Hyo < JudanSyubo.NULL_VAL)
                    oEKui = RoundUtility.Numeric(inf.Hei_Hyo);
                else
                    oEKui = double.NaN;

                if(cal_hei < JudanSyubo.NULL_VAL)
                    oSKui = RoundUtility.Numeric(cal_hei);
                else
                    oSKui = double.NaN;

                // Kaku is shown only when both Syu_Hyo and Hei_Hyo are present, although the value
                // itself comes from Hei_Sa.
                if(inf.Syu_Hyo < JudanSyubo.NULL_VAL && inf.Hei_Hyo < JudanSyubo.NULL_VAL)
                    oKaku = RoundUtility.Numeric(inf.Hei_Sa);
                else
                    oKaku = double.NaN;

                // Dist must exceed 0.0001 to produce a limit; a shorter or zero distance gives
                // NaN, shown as an empty field, rather than a zero limit.
                if(inf.Dist > 0.0001)
                {
                    double seigen = JudanSyubo.NULL_VAL;
                    // Uses Kan when the Sbm and Ebm names match and Hei otherwise. The limit is
                    // coefficient × sqrt(Dist/1000) / 1000, so Kan 20 with Dist 4000 gives 20 × 2
                    // / 1000 = 0.040.
                    if (inf.Sbm_Name.Equals(inf.Ebm_Name))
                    {
                        seigen = (Kan * System.Math.Sqrt(inf.Dist / 1000)) / 1000;
                    }
                    else
                    {
                        seigen = (Hei * System.Math.Sqrt(inf.Dist / 1000)) / 1000;
                    }

                    if(seigen <= JudanSyubo.NULL_VAL)
                        oSeido = RoundUtility.Numeric(seigen);
                    else
                        oSeido = double.NaN;
                }
                else
                {
                    oSeido = double.NaN;
                }
            }
            else
            {
                oEKui = double.NaN;
                oSKui = double.NaN;
                oKaku = double.NaN;
                oSeido = double.NaN;
            }

            // NaN becomes an empty string and other values get three decimals; for example, 10.375
            // shows as 10.375 and 0.04 shows as 0.040.
            OuroEKui = (double.IsNaN(oEKui)) ? String.Empty : oEKui.ToString("0.000");
            OuroSKui = (double.IsNaN(oSKui)) ? String.Empty : oSKui.ToString("0.000");
            OuroKaku = (double.IsNaN(oKaku)) ? String.Empty : oKaku.ToString("0.000");
            OuroSei = (double.IsNaN(oSeido)) ? String.Empty : oSeido.ToString("0.000");

            double fSeido = 0;
            double fKaku = 0;
            double fSKui = 0;
            double fEKui = 0;

            // The second pass repeats the block above with flag false and fills the Fuku strings;
            // keep both blocks in step when changing the rules.
            cnt = JudanSyubo.Jdn_GetSyuboCnt(false);
            if (cnt > 0)
            {
                Model.JsyuboInf inf;
                JudanSyubo.Jdn_GetSyuboInf(false, out inf);

                double cal_hei = JudanSyubo.NULL_VAL;
                if (inf.Syu_Hyo < JudanSyubo.NULL_VAL)
                {
                    cal_hei = inf.Syu_Hyo + inf.Bs_Fs;
                }

                if (inf.Hei_Hyo < JudanSyubo.NULL_VAL)
                    fEKui = RoundUtility.Numeric(inf.Hei_Hyo);
                else
                    fEKui = double.NaN;

                if (cal_hei < JudanSyubo.NULL_VAL)
                    fSKui = RoundUtility.Numeric(cal_hei);
                else
                    fSKui = double.NaN;

                if (inf.Syu_Hyo < JudanSyubo.NULL_VAL && inf.Hei_Hyo < JudanSyubo.NULL_VAL)
                    fKaku = RoundUtility.Numeric(inf.Hei_Sa);
                else
                    fKaku = double.NaN;

                if (inf.Dist > 0.0001)
                {
                    double seigen = JudanSyubo.NULL_VAL;
                    if (inf.Sbm_Name.Equals(inf.Ebm_Name))
                    {
                        seigen = (Kan * System.Math.Sqrt(inf.Dist / 1000)) / 1000;
                    }
                    else
                    {
                        seigen = (Hei * System.Math.Sqrt(inf.Dist / 1000)) / 1000;
                    }

                    if (seigen <= JudanSyubo.NULL_VAL)
                        fSeido = RoundUtility.Numeric(seigen);
                    else
                        fSeido = double.NaN;
                }
                else
                {
                    fSeido = double.NaN;
                }
            }
            else
            {
                fEKui = double.NaN;
                fSKui = double.NaN;
                fKaku = double.NaN;
                fSeido = double.NaN;
            }

            FukuEKui = (double.IsNaN(fEKui)) ? String.Empty : fEKui.ToString("0.000");
            FukuSkui = (double.IsNaN(fSKui)) ? String.Empty : fSKui.ToString("0.000");
            FukuKaku = (double.IsNaN(fKaku)) ? String.Empty : fKaku.ToString("0.000");
            FukuSei = (double.IsNaN(fSeido)) ? String.Empty : fSeido.ToString("0.000");

            // Clears the summaries and closes the library opened at the start, leaving both ready
            // for the next calculation.
            JudanSyubo.Jdn_InitSyubo();
            Model.JudanServiceModel.Jdn_ClsLib();
        }
    }
}
