/*
 * Edits the start and end benchmark names and elevations, plus the observation method, and saves
 * them through the shared model. Assigning RadHoho switches which end fields are enabled, and
 * DataPut reads those enable flags to decide which fields it must check. DataSet clears the
 * fields, then refills them from stored data and assigns the stored method last. DataPut checks
 * the fields in a fixed order and stops at the first failure. Only after all checks pass does it
 * write a record fetched from JudanServiceModel and hand it to _model.PutBM_Joho.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using System;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    public class JudanSurveySetteiViewModel : JudanSurveyViewModel
    {
        private JudanKansokuType _judanKansokuType;
        private string _sName;
        private string _eName;
        private double _sHyo;
        private double _eHyo;
        private bool _sNameIsEnable;
        private bool _eNameIsEnable;
        private bool _sHyoIsEnable;
        private bool _eHyoIsEnable;

        /// <summary>
        /// 観測方法
        /// </summary>
        public JudanKansokuType RadHoho
        {
            get { return _judanKansokuType; }
            set
            {
                // The switch below runs on every assignment, whether or not Set changed the value,
                // and it reads the new value. A value outside the three cases leaves all four
                // flags as they were before.
                Set(ref _judanKansokuType, value);

                switch (RadHoho)
                {
                    // KETSUGO is the only case that enables the end fields, so it is the only
                    // method for which DataPut requires an end name and elevation.
                    case JudanKansokuType.KETSUGO:
                        SNameIsEnable = true;
                        SHyoIsEnable = true;
                        ENameIsEnable = true;
                        EHyoIsEnable = true;
                        break;
                    case JudanKansokuType.HEIGO:
                        SNameIsEnable = true;
                        SHyoIsEnable = true;
                        // With the end flags false, DataPut skips the end checks: HEIGO with an
                        // empty EName still passes.
                        ENameIsEnable = false;
                        EHyoIsEnable = false;
                        break;
                    case JudanKansokuType.KAIHO:
                        SNameIsEnable = true;
                        SHyoIsEnable = true;
                        ENameIsEnable = false;
                        EHyoIsEnable = false;
                        break;
                }
            }
        }

        /// <summary>
        /// 始点(0)水準点名
        /// </summary>
        public string SName
        {
            get { return _sName; }
            set { Set(ref _sName, value); }
        }

        /// <summary>
        /// 終点(9999)水準点名
        /// </summary>
        public string EName
        {
            get { return _eName; }
            set { Set(ref _eName, value); }
        }

        /// <summary>
        /// 始点(0)水準点標高
        /// </summary>
        public double SHyo
        {
            get { return _sHyo; }
            set { Set(ref _sHyo, value); }
        }

        /// <summary>
        /// 終点(9999)水準点標高
        /// </summary>
        public double EHyo
        {
            get { return _eHyo; }
            set { Set(ref _eHyo, value); }
        }

        /// <summary>
        /// 始点(0)水準点名
        /// </summary>
        public bool SNameIsEnable
        {
            get { return _sNameIsEnable; }
            set { Set(ref _sNameIsEnable, value); }
        }

        /// <summary>
        /// 終点(9999)水準点名
        /// </summary>
        public bool ENameIsEnable
        {
            get { return _eNameIsEnable; }
            set { Set(ref _eNameIsEnable, value); }
        }

        /// <summary>
        /// 始点(0)水準点標高
        /// </summary>
        public bool SHyoIsEnable
        {
            get { return _sHyoIsEnable; }
            set { Set(ref _sHyoIsEnable, value); }
        }

        /// <summary>
        /// 終点(9999)水準点標高
        /// </summary>
        public bool EHyoIsEnable
        {
            get { return _eHyoIsEnable; }
            set { Set(ref _eHyoIsEnable, value); }
        }

        public JudanSurveySetteiViewModel()
        {
            // Setting KETSUGO here enables all four fields before the first DataSet, which then
            // replaces it with the stored method.
            RadHoho = JudanKansokuType.KETSUGO;
        }

        public override void OnShown()
        {
            DataSet();
        }

        /// <summary>
        /// 保存しているデータを画面に反映する。
        /// </summary>
        private void DataSet()
        {
            SName = string.Empty;
            EName = string.Empty;
            // NaN marks an elevation that has not been entered. DataPut must test it with
            // double.IsNaN, because NaN never compares equal, not even to itself.
            SHyo = double.NaN;
            EHyo = double.NaN;

            var bm = _model.GetBM_Joho();

            //前回値の名称,標高
            if (!string.IsNullOrEmpty(bm.Sbm_Name))
            {
                SName = bm.Sbm_Name;
                SHyo = bm.Sbm_Hyo;
            }
            if (!string.IsNullOrEmpty(bm.Ebm_Name))
            {
                EName = bm.Ebm_Name;
                EHyo = bm.Ebm_Hyo;
            }
            // Assigning through the property rather than the field makes the setter recompute the
            // enable flags for the stored method.
            RadHoho = (JudanKansokuType)bm.Hoho;

            SetButtonText(0, Properties.Resources.End);
            SetButtonText(2, Properties.Resources.RegistSurveyPoint);
            SetButtonText(5, Properties.Resources.Next);
        }

        /// <summary>
        /// キーボードボタン0押し処理
        /// </summary>
        public override async void OnButton0()
        {
            //観測画面に遷移させる
            await DirectJump(typeof(JudanSurveySelectViewModel));
        }

        /// <summary>
        /// キーボードボタン2押し処理
        /// </summary>
        public override async void OnButton2()
        {
            //登録チェック
            if (await DataPut())
            {
                //登録画面
                Popup.Show(PopupType.JudanSurveyMkSok);
            }
        }

        /// <summary>
        /// ボタンからデータを読み込む。
        /// </summary>
        /// <param name="showError">入力されていない項目のエラー表示可否</param>
        /// <returns>入力値が正常チェック結果</returns>
        public async Task<bool> DataPut(bool showError = true)
        {
            //始点名、終点名取得
            if (string.IsNullOrWhiteSpace(SName))
            {
                // With showError false, a missing field returns false silently, and the order of
                // the checks decides which field is reported first.
                if (showError)
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputSbmName);
                return false;
            }
            if (double.IsNaN(SHyo))
            {
                if (showError)
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputSbmHeight);
                return false;
            }

            // For example, after KAIHO sets ENameIsEnable to false, a blank EName is accepted
            // here.
            if (ENameIsEnable && string.IsNullOrWhiteSpace(EName))
            {
                if (showError)
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputEbmName);
                return false;
            }
            if (EHyoIsEnable && double.IsNaN(EHyo))
            {
                if (showError)
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputEbmHeight);
                return false;
            }

            // The record comes from JudanServiceModel rather than _model. Only the fields set
            // below are changed before it is passed to PutBM_Joho.
            DbJudanBMJoho bm = JudanServiceModel.Jdn_GetBM_Joho();
            bm.Hoho = (int)RadHoho;
            bm.Sbm_Name = SName;
            bm.Sbm_Hyo = SHyo;
            // The integer method is compared with J_HOHO.KUKAN, not with the enable flags, to
            // decide whether the entered end values are saved.
            if (bm.Hoho == J_HOHO.KUKAN)
            {
                bm.Ebm_Name = EName;
                bm.Ebm_Hyo = EHyo;
            }
            else
            {
                // For any other method, the end name and elevation are stored as empty and 0,
                // whatever was typed into them.
                bm.Ebm_Name = string.Empty;
                bm.Ebm_Hyo = 0;
            }
            _model.PutBM_Joho(bm);

            return true;
        }

        /// <summary>
        /// キーボードボタン5押し処理
        /// </summary>
        public override async void OnButton5()
        {
            //登録チェック
            if (await DataPut())
            {
                //設定画面に遷移
                await DirectJump(typeof(JudanSurveyOufukuViewModel));
            }
        }
    }
}
