/*
 * Tracks which program is running together with its settings object, and maps each ProgramType to
 * a display title and to an ordered array of view instances. StartProgram stores the program and
 * settings and announces ProgramTitle. EndProgram may first show the Kentei menu popup, then
 * clears Kentei mode and the three Kentei menu flags and returns to ProgramType.None. ProgramTitle
 * is a plain dictionary lookup keyed by the current program, so reading it for a ProgramType
 * without an entry throws KeyNotFoundException. Both dictionaries are static field initializers.
 * Every view of every program is therefore constructed no later than the first use of the class's
 * static fields, such as the first Instance() call, and the same view objects are reused for every
 * run of a program.
 */
using System.Collections.Generic;
using ProjectSally.Properties;
using ProjectSally.View;

namespace ProjectSally.Model
{
    /// <summary>
    /// プログラム制御モデルクラス
    /// </summary>
    public class ProgramMasterModel : BaseModel
    {
        /// <summary>
        /// Shared instance, created on the first Instance() call.
        /// </summary>
        private static ProgramMasterModel _instance;

        /// <summary>
        /// Starts at None, whose title entry is an empty string, so ProgramTitle is readable before
        /// any program starts.
        /// </summary>
        private ProgramType _currentProgram = ProgramType.None;
        /// <summary>
        /// Settings object handed to StartProgram; its type depends on the program and is not
        /// checked here.
        /// </summary>
        private object _attribute;

        private ProgramMasterModel() { }

        /// <summary>
        /// インスタンスを取得します
        /// </summary>
        public static ProgramMasterModel Instance()
        {
            // The first call creates the instance; every later call returns that same object.
            if (_instance == null)
                _instance = new ProgramMasterModel();
            return _instance;
        }

        /// <summary>
        /// プログラムタイトルを取得します
        /// </summary>
        public string ProgramTitle => ProgramTitles[_currentProgram];

        /// <summary>
        /// 現在のプログラム
        /// </summary>
        public ProgramType CurrentProgram
        {
            get => _currentProgram;
            private set
            {
                Set(ref _currentProgram, value);
            }
        }

        /// <summary>
        /// 現在のプログラム設定情報
        /// </summary>
        public object Attribute
        {
            get => _attribute;
            private set => Set(ref _attribute, value);
        }

        /// <summary>
        /// プログラムを開始します
        /// </summary>
        /// <param name="type">プログラムタイプ</param>
        /// <param name="attribute">プログラム設定情報</param>
        public void StartProgram(ProgramType type, object attribute = null)
        {
            // ProgramTitle has no backing field, so it is announced explicitly once CurrentProgram
            // has changed.
            CurrentProgram = type;
            // An omitted attribute stores null, which also replaces any settings left from the
            // previous program.
            Attribute = attribute;
            RaisePropertyChanged(nameof(ProgramTitle));
        }

        /// <summary>
        /// プログラムを終了します
        /// </summary>
        public void EndProgram()
        {
            // The popup check must come before the flags are reset below; in the other order
            // IsKenteiMenu3 would already be false and the popup would never show.
            if (VisibilityModel.Instance().IsKenteiMenu3)
            {
                PopupMasterModel.Instance().Popup(PopupType.KenteiMenu);
            }

            // Assigning IsKenteiMode, even to false, makes MeasureDataModel reload its Kentei
            // coefficients for the current connection.
            MeasureDataModel.Instance().IsKenteiMode = false;
            VisibilityModel.Instance().IsKenteiMenu1 = false;
            VisibilityModel.Instance().IsKenteiMenu2 = false;
            VisibilityModel.Instance().IsKenteiMenu3 = false;
            // Returning to None makes ProgramTitle the empty string, and Attribute is cleared to
            // null with it.
            CurrentProgram = ProgramType.None;
            Attribute = null;
            RaisePropertyChanged(nameof(ProgramTitle));
        }

        /// <summary>
        /// Titles come either from the Resources class or from literal strings; Stakeout and
        /// TSMode_Sokusetsu share the same resource title. Unlike ProgramPages, this table also has
        /// an entry for None.
        /// </summary>
        private static readonly Dictionary<ProgramType, string> ProgramTitles = new Dictionary<ProgramType, string> {
            { ProgramType.PlaneSurvey, Resources.PlaneSurvey },
            { ProgramType.SendSurveyData, Resources.SendPlaneData },
            { ProgramType.CalcInstrumentCoord, Resources.CalcInstrumentCoord },
            { ProgramType.CoordCollect, Resources.CoordCollect },
            { ProgramType.Stakeout, Resources.Stakeout },
            { ProgramType.OdanSurvey, Resources.OdanSurvey },
            { ProgramType.JudanSurvey, Resources.JudanSurvey },
            { ProgramType.JOdanData, Resources.SendJOdanData },
            { ProgramType.Traverse, "トラバース計算" },
            { ProgramType.Kouten, "交点計算" },
            { ProgramType.MensekiZahyo, "座標面積計算" },
            { ProgramType.MensekiHeron, "ヘロン面積計算" },
            { ProgramType.Menseki3D, "３次元面積計算" },
            { ProgramType.ZahyoHenkan, "座標変換" },
            { ProgramType.CheckCalc, "チェック計算" },
            { ProgramType.MakeTraverse, "トラバース作成" },
            { ProgramType.KyokaiSurvey, Resources.KyokaiSurvey },
            { ProgramType.TSMode_Kisetsu, Resources.StationSetup },
            { ProgramType.TSMode_Taihen, Resources.TaihenSokutei },
            { ProgramType.TSMode_Kadodashi, Resources.KadodashiKansoku },
            { ProgramType.TSMode_Shindashi, Resources.ShindashiKansoku },
            { ProgramType.TSMode_Settei, Resources.TSModeSettei },
            { ProgramType.TSMode_Sokusetsu, Resources.Stakeout },
            { ProgramType.TSMode_EnkakuSok, Resources.EnkakuSokkouSokutei },
            { ProgramType.TSMode_ZahyoHkn, Resources.ZahyoHenkanSokutei },
            { ProgramType.None, "" }
        };

        /// <summary>
        /// プログラム別ページリスト
        /// </summary>
        public static readonly Dictionary<ProgramType, BaseView[]> ProgramPages = new Dictionary<ProgramType, BaseView[]> {
            { ProgramType.PlaneSurvey, new BaseView[]{
                new PlaneSurveyView(),
                new PlaneSurveyInstPointView(),
                new PlaneSurveyBackSightView(),
                new PlaneSurveyView2(),
                new PlaneSurveyF2View(),
                new PlaneSurveyReMeasureView(),
                new PlaneSurveyAutoMeasureView()
            } },
            { ProgramType.SendSurveyData, new BaseView[]{
                new SendSurveyDataView()
            } },
            { ProgramType.CalcInstrumentCoord, new BaseView[]{
                new CalcInstrumentCoordMenuView(),
                new CalcInstrumentCoord(),
                new CalcInstrumentCoordResultView(),
                new CalcInstrumentHeightView()
            } },
            { ProgramType.CoordCollect, new BaseView[]{
                new CoordCollectView(),
                new CoordCollectRecodeView(),
                new CoordCollectOverallView()
            } },
            { ProgramType.Stakeout, new BaseView[]{
                new StakeoutSetupView(),
                new StakeoutStartView(),
                new StakeoutHorizontalView(),
                new StakeoutDistanceView(),
                new StakeoutCoordSurveyView(),
                new StakeoutHeightSurveyView()
            } },
            { ProgramType.OdanSurvey, new BaseView[]{
                new OdanSurveySagyoView(),
                new OdanSurveySettiSelView(),
                new OdanSurveySettiInpView(),
                new OdanSurveySokusenChkView(),
                new OdanSurveyKansokuView(),
                new OdanSurveyKichiView(),
                new OdanSurveyHyokoView(),
                new OdanSurveyHabaSetView(),
                new OdanSurveyKakuzuView(),
                new OdanSurveyNameSetView(),
                new OdanSurveyTpSearchView(),
                new OdanSurveySearchView(),
                new OdanSurveyMemoSizeView(),
                new OdanSurveyCompIngView(),
                new OdanSurveyKessenView(),
                new OdanSurveyTrkSetView()
            } },
            { ProgramType.JudanSurvey, new BaseView[]{
                new JudanSurveySelectView(),
                new JudanSurveySetteiView(),
                new JudanSurveyOufukuView(),
                new JudanSurveySettiSelView(),
                new JudanSurveySettiInpView(),
                new JudanSurveyKansokuView()
            } },
            { ProgramType.JOdanData, new BaseView[]{
                new JOdanDataView()
            } },
            { ProgramType.TSMode_Kisetsu, new BaseView[]{
                new TSModeKisetsuMenuView(),
                new TSModeHeightSetupView(),
                new TSModeKnownSetupView(),
                new TSMode2PointSetupView(),
                new TSMode3PointSetupView(),
                new TSModeBenchmarkView(),
                new TSModeSetupInfoView()
            } },
            { ProgramType.TSMode_Taihen, new BaseView[]{
                new TSModeTaihenMenuView(),
                new TSModeTaihenRenzokuView(),
                new TSModeTaihenHoushaView()
            } },
            { ProgramType.TSMode_Kadodashi, new BaseView[]{
                new TSModeKadodashiMenuView(),
                new TSModeKadodashi1PointView(),
                new TSModeKadodashi2PointView(),
                new TSModeKadodashiResultView()
            } },
            { ProgramType.TSMode_Shindashi, new BaseView[]{
                new TSModeShindashiMenuView(),
                new TSModeShindashi1PointView(),
                new TSModeShindashi2PointView(),
                new TSModeShindashiResultView()
            } },
            { ProgramType.TSMode_Settei, new BaseView[]{
                new TSModeSetteiView()
            } },
            { ProgramType.TSMode_Sokusetsu, new BaseView[]{
                new TSModeSokusetsuView(),
                new TSModeSokSuiheiView(),
                new TSModeSokKousaView(),
                new TSModeSokInputView()
            } },
            { ProgramType.TSMode_EnkakuSok, new BaseView[]{
                new TSModeEnkakuSokView()
            } },
            { ProgramType.TSMode_ZahyoHkn, new BaseView[]{
                new TSModeZhyHknView()
            } },
            { ProgramType.KyokaiSurvey, new BaseView[]{
                new KyokaiMainView(),
                new KyokaiSurveyView(),
                new KyokaiSelectView()
            } },
            { ProgramType.Traverse, new BaseView[]{
                new TrvCalcMainView(),
                new TrvCalcReferenceView(),
                new TrvCalcInputView()
            } },
            { ProgramType.MakeTraverse, new BaseView[]{
                new MakeTrvMainView(),
                new MakeTrvReferenceView()
            } },
            { ProgramType.Kouten, new BaseView[]{
                new KoutenMainView(),
                new KoutenReferenceView()
            } },
            { ProgramType.MensekiZahyo, new BaseView[]{
                new MensekiZahyomenInpView(),
                new MensekiZahyomenResultView()
            } },
            { ProgramType.MensekiHeron, new BaseView[]{
                new MensekiHeronInpView()
            } },
            { ProgramType.Menseki3D, new BaseView[]{
                new Menseki3DInpView(),
                new Menseki3DResultView()
            } },
            { ProgramType.ZahyoHenkan, new BaseView[]{
                new ZhenkanInpView(),
                new ZhenkanSelectView()
            } },
            { ProgramType.CheckCalc, new BaseView[]{
                new CheckReferenceView()
            } },
        };
    }
}
