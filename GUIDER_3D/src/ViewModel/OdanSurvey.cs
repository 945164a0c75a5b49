/*
 * Holds three screen models of the cross-section survey program that share one OdanSurveyModel
 * instance through the OdanSurveyViewModel base. The setup-selection screen shows the current
 * position among stored entries. After stopping any measurement, it stores a setup method or a
 * searched index and jumps to the setup input screen. The line-check screen reads observation 0
 * and builds its prompt texts from the setup method and the connection flag. After a
 * record-then-measure sequence it converts the instrument angles to DMS, stores them as the line
 * base and returns to the observation screen.
 */
using System;
using Melvovex.Calc;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Tab;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 横断測量の画面モデル
    /// </summary>
    class OdanSurveySettiSelViewModel : OdanSurveyViewModel
    {
        /// <summary>
        /// ポイント数の文字列
        /// </summary>
        private string _count;
        /// <summary>
        /// Position text in the form current / total, with both numbers padded to three digits.
        /// </summary>
        public string Count
        {
            get { return this._count; }
            set { this.Set(ref this._count, value); }
        }
        /// <summary>
        /// Index last read from the model by SettiDataDisp.
        /// </summary>
        private int m_Idx;

        public SyncCommand SettiInpDirectlyCommand { get; }
        public SyncCommand SettiInpIndirectlyCommand { get; }
        public SyncCommand SettiInpLevelCommand { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanSurveySettiSelViewModel() : base()
        {
            // Each command stops measurement, stores a SettiType in the model and opens the input
            // screen.
            this.SettiInpDirectlyCommand = new SyncCommand(this.SettiInpDirectly);
            this.SettiInpIndirectlyCommand = new SyncCommand(this.SettiInpIndirectly);
            this.SettiInpLevelCommand = new SyncCommand(this.SettiInpLevel);
        }

        /// <summary>
        /// 表示時の処理
        /// </summary>
        public override void OnShown()
        {
            this.SetButtonText(0, Properties.Resources.End);
            this.SetButtonText(1, Properties.Resources.Search);
            // Setting the index to the count places it one past the last stored entry, so the
            // screen starts on a new entry; with 4 stored entries the index becomes 4.
            var cnt = this._model.GetTpCnt();
            this._model.SetTpIdx(cnt);
            this.SettiDataDisp();
        }

        /// <summary>
        /// F1ボタン押下時の処理(終了)
        /// </summary>
        public override async void OnButton0()
        {
            // Measurement is stopped before every jump away from this screen.
            await this.StopMeasure();
            await this.DirectJump(typeof(OdanSurveySagyoViewModel));
        }

        /// <summary>
        /// F2ボタン押下時の処理(絞込)
        /// </summary>
        public override async void OnButton1()
        {
            await this.StopMeasure();
            var ret = await BaseViewModel.Popup.ShowAsync<bool>(PopupType.OdanSurveyTpSearch);
            if(ret)
            {
                // The id chosen in the search popup becomes the model's current index before the
                // input screen opens.
                this._model.SetTpIdx(this._model.TpSearch_SelectedId);
                await this.DirectJump(typeof(OdanSurveySettiInpViewModel));
            }
        }

        /// <summary>
        /// 設定データ表示
        /// </summary>
        private void SettiDataDisp()
        {
            this.m_Idx = this._model.GetTpIdx();
            // The index is zero-based, so it is shown plus one; index 4 with 4 entries gives "005
            // / 004". PadLeft only adds zeros, so counts above 999 show in full.
            this.Count = (this.m_Idx + 1).ToString().PadLeft(3, '0') + " / " + this._model.GetTpCnt().ToString().PadLeft(3, '0');
        }

        /// <summary>
        /// 観測定義設定(直接定義して入力)コマンドの実体
        /// </summary>
        private async void SettiInpDirectly()
        {
            await this.StopMeasure();
            // The three setup commands differ only in the SettiType stored here for the input
            // screen.
            this._model.SetComSetti(SettiType.TST);
            await this.DirectJump(typeof(OdanSurveySettiInpViewModel));
        }

        /// <summary>
        /// 観測定義設定(基準点より間接定義して入力)コマンドの実体
        /// </summary>
        private async void SettiInpIndirectly()
        {
            await this.StopMeasure();
            this._model.SetComSetti(SettiType.TSK);
            await this.DirectJump(typeof(OdanSurveySettiInpViewModel));
        }
        /// <summary>
        /// 観測定義設定(レベル測量)コマンドの実体
        /// </summary>
        private async void SettiInpLevel()
        {
            await this.StopMeasure();
            this._model.SetComSetti(SettiType.LV);
            await this.DirectJump(typeof(OdanSurveySettiInpViewModel));
        }
    }

    class OdanSurveySokusenChkViewModel : OdanSurveyViewModel
    {

        /// <summary>
        /// ポイント情報
        /// </summary>
        private OInput_Work m_Data;

        #region プロパティ

        private string _line2;
        private string _line4;

        /// <summary>
        /// Line2
        /// </summary>
        public string Line2
        {
            get
            {
                return this._line2;
            }
            set
            {
                this.Set(ref this._line2, value);
            }
        }
        /// <summary>
        /// Line4
        /// </summary>
        public string Line4
        {
            get
            {
                return this._line4;
            }
            set
            {
                this.Set(ref this._line4, value);
            }
        }

        /// <summary>
        /// Set by OnRecord and cleared by OnMeasure; OnMeasure does nothing unless a record has
        /// started a measurement.
        /// </summary>
        private bool m_IsRecord = false;// 観測実行中かどうか

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanSurveySokusenChkViewModel() : base()
        {
        }
        /// <summary>
        /// 表示時の処理
        /// </summary>
        public override void OnShown()
        {
            // Reads observation 0 into m_Data; its Setti.Hoho chooses the texts here and the
            // values saved in OnMeasure.
            this._model.KansokuRead(0, out this.m_Data);
            this.SetButtonText(0, Resources.Cancel_Jap);

            // The model's connection flag picks the connection wording for Line2 and is passed on
            // to SetSokusenBase later.
            var sessen = this._model.GetSokusenSessen();

            // Hoho 0 and 1 select the two prompt sets; any other value leaves Line2 and Line4
            // unchanged.
            if (this.m_Data.Setti.Hoho == 0)
            {
                if (sessen)
                    this.Line2 = string.Format(Resources.AlertOdanSurveyLineCheck2, Resources.OdanConnectionDirection);
                else
                    this.Line2 = string.Format(Resources.AlertOdanSurveyLineCheck2, Resources.OdanDirection);
                this.Line4 = Resources.AlertOdanSurveyLineCheck4_T;
            }
            else if (this.m_Data.Setti.Hoho == 1)
            {
                if (sessen)
                    this.Line2 = string.Format(Resources.AlertOdanSurveyLineCheck2, Resources.OdanConnectionPoint);
                else
                    this.Line2 = string.Format(Resources.AlertOdanSurveyLineCheck2, Resources.OdanDirectionPoint);
                this.Line4 = Resources.AlertOdanSurveyLineCheck4_K;
            }
        }

        /// <summary>
        /// F1ボタン押下時の処理(閉じる)
        /// </summary>
        public override async void OnButton0()
        {
            // Cancel clears the model's line-check flag and returns without saving a base.
            this._model.SetSokusenChk(false);
            await this.DirectJump(typeof(OdanSurveyKansokuViewModel));
        }

        /// <summary>
        /// 測定ボタン押下時の処理
        /// </summary>
        public override async void OnMeasure()
        {
            if (this.m_IsRecord)
            {
                this.m_IsRecord = false;
                // Measurement is stopped before the MeasureData values are read.
                await this.StopMeasure();

                var sessen = this._model.GetSokusenSessen();

                SettiType type = (SettiType)this.m_Data.Setti.Hoho;
                // TST saves mode 0 with only the horizontal angle, passing 0 for vertical angle
                // and distance. TSK saves mode 1 with HA, VA and SD. Angles are converted from
                // radians to DMS while the distance is passed as measured, and any other type
                // saves nothing but still returns.
                if (type == SettiType.TST)
                {
                    double ha = MeasureData.HA;
                    ha = AngUtil.RadToDms(ha);
                    this._model.SetSokusenBase(0, ha, 0, 0, sessen);
                }
                else if (type == SettiType.TSK)
                {
                    double ha = MeasureData.HA;
                    double va = MeasureData.VA;
                    double sd = MeasureData.SD;
                    ha = AngUtil.RadToDms(ha);
                    va = AngUtil.RadToDms(va);
                    this._model.SetSokusenBase(1, ha, va, sd, sessen);
                }
                await this.DirectJump(typeof(OdanSurveyKansokuViewModel));
            }
        }

        /// <summary>
        /// 記録ボタン押下時の処理
        /// </summary>
        public override async void OnRecord()
        {
            // Marks the measurement as a record so the following OnMeasure saves its result.
            this.m_IsRecord = true;
            await this.StartMeasure();
        }

        #endregion

    }

    /// <summary>
    /// 横断測量の画面モデル
    /// </summary>
    public class OdanSurveyViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// 画面ロジック
        /// </summary>
        protected OdanSurveyModel _model = OdanSurveyModel.Instance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanSurveyViewModel() : base(ProgramType.OdanSurvey)
        {
        }

    }
}
