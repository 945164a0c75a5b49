// Enumerations the program reads; members gathered from their uses, values from the casts,
// stored numbers and comments where the code shows them, otherwise declaration order.
namespace ProjectSally.Model
{
    public enum PopupType
    {
        None,
        Tilt,
        PlaneSurveySetting,
        PlaneSurveyAccuracyCheck,
        PlaneSurveyPrismSetting,
        ListCoordForCIC,
        Connection,
        JknCoord,
        RefCoord,
        KoutenResult,
        CalibrationWait,
        RegCoord,
        PlaneSurveyMeasurePointList,
        InputCoordForCIC,
        EditCoordForCIC,
        VisionOptions,
        TrvCalcInputFieldBook,
        PlaneSurveyOverallView,
        PlaneSurveyFCodeList,
        PlaneSurveyConfirmView,
        KenteiMenu,
        InputCoord,
        TargetsDetail,
        StakeoutOverallView,
        SelectSite,
        PlaneSurveyRodeInfoInput,
        PlaneSurveyAccuracyRodeInfoResult,
        OdanSurveyTpSearch,
        OdanSurveyNameSet,
        OdanSurveyKessen,
        OdanSurveyHabaSet,
        MensekiKakuset,
        MakeTrvKikaiSelect,
        KyokaiSearchView,
        KyokaiMapView,
        KoutenSearch,
        JudanSurveyTpLst,
        JudanSurveyKsnLst,
        InstMeasureList,
        DistanceCorrection,
        BrimetoMenu,
        Auth,
        WifiSett,
        WifiPassSett,
        VersionInfo,
        TrvCalcResult,
        StakeoutOverallSetting,
        StakeoutList,
        StakeoutIntersectionCalc,
        StakeoutCondition,
        SokJknSettei,
        SendCoord,
        SearchSett,
        RenameSite,
        RegistCoord,
        RecvCoord,
        PointSurveyThumbnail,
        PointSurveyScanSetting,
        PointSurveyScanDataEdit,
        PointSurveyPanoramaSetting,
        PlaneSurveyOverallSetting,
        PlaneSurveyInstPointList,
        PlaneSurveyCheckPointList,
        PlaneSurveyCalcFieldBookResult,
        PlaneSurveyCalcFieldBook,
        PlaneSurveyAuto,
        OdanSurveyTrkSet,
        OdanSurveySearch,
        OdanSurveyMemoSize,
        OdanSurveyKakuzu,
        OdanSurveyCompIng,
        NonPrismSett,
        NewSite,
        MensekiRenzoku,
        MensekiHeronList,
        Menseki3DList,
        MeasureConditions,
        ListFieldBook,
        ListCoord,
        KyokaiResultView,
        Kadodashi2PointOffset,
        Kadodashi1PointOffset,
        JudanSurveySeidoDsp,
        JudanSurveySeekTpLen,
        JudanSurveySeekTp,
        JudanSurveySeek,
        JudanSurveyMkSok,
        JudanSurveyKakuzu,
        JudanSurveyCompIng,
        Joystick,
        InstMeasureDetailList,
        InputFieldBook,
        InputCoordForCICEx,
        InputConditions,
        DeleteSite,
        DeleteFieldBook,
        DeleteCoord,
        CopySite,
        CoordManage,
        CoordCollectMeasurePointList,
        CalcConditions,
        BackupSite,
        AutoTrackingSett,
        AngleSett,
        AngleOffset,
        AddStakeoutPoint,
        TurnTools,
        RecordSett,
        PointSurveyBottomNotch,
        PlaneSurveyEndConditionSetting,
        LaserSetting,
        ImportSite,
        CoordCollectOverallSetting,
        ProgramData,
        EasyLevel,
        CalibCoord,
    }

    public enum JTbl_Knd
    {
        Sijun,
        Setti,
        Kizon,
        Ins_Dat,
        Miteigi,
        // The set-up record, under the names the drawing, the accuracy display and the connection
        // calculation read it by.
        Daka = Setti,
        Sokute = Setti,
        Ki = Setti,
    }

    public enum Otbl_Knd
    {
        OMiteigi,
        OKizon,
        OsijunD,
        OsettiD,
        Oins_Dat,
        // The set-up record under the name the JOdan export reads.
        OsetteiD = OsettiD,
    }

    public enum RecodeType
    {
        XYZ,
        XY,
        Z,
    }

    public enum TrvCalcType
    {
        None,
        Heigo,
        Ketugo,
        Kaiho,
        Housha,
    }

    /// <summary>
    /// Kind of a levelling sight; 1 is the start benchmark (the model reads kind 1 as SBM), 2 a
    /// turning point. Sights are SOK and up (the reduction takes every kind from SOK on as a sight):
    /// 11 and 12 carry a chainage, 14 (the pole) is matched by name alone.
    /// </summary>
    public enum J_SKND
    {
        UNKNOWN,
        SBM,
        TP,
        SOK = 11,
        HENKA,
        NINNI,
        POLE,
        EBM,
        O_POLE,
        DS,
        DP,
    }

    /// <summary>
    /// Instrument of a levelling setup; 1 (TS) carries distances.
    /// </summary>
    public enum J_KKND
    {
        LV,
        TS,
    }

    public enum ObserveType
    {
        Miteigi,
        Kyokaku,
        Hensin,
        Chokusetsu,
        Tape,
    }

    /// <summary>
    /// Sight method: 0 TS, 1 LV (as the cross-section model reads it).
    /// </summary>
    public enum KansokuType
    {
        TS,
        LV,
        PL,
    }

    /// <summary>
    /// Setup method; 0 (TST) is the one that records the foresight distance.
    /// </summary>
    public enum SettiType
    {
        Unknown = -1,
        TST = 0,
        TSK,
        LV,
    }

    /// <summary>
    /// Side of a cross-section point, stored as 0 left and 1 right (the connection calculation, the memo
    /// and the JOdan file read it so); BK is the base (centre) point.
    /// </summary>
    public enum SayuType
    {
        L,
        R,
        BK,
    }

    public enum CalibrationViewType
    {
        Menu,
        AutoLock,
        AutoFocus,
        AutoCamera,
        Tilt,
        Plummet,
    }

    /// <summary>
    /// Kind of a stored sighting: backsights are 1 and 4, collimations 2 and 5 (the field book
    /// reads the stored numbers so).
    /// </summary>
    public enum TsuikaiPointType
    {
        Instrument = 0,
        BackSight = 1,
        Collimation = 2,
        BackSightReMeasure = 4,
        CollimationReMeasure = 5,
    }

    /// <summary>
    /// Levelling method of the benchmark info (an int stored in DbJudanBMJoho.Hoho): between two
    /// benchmarks, closed loop, or open (no closing benchmark).
    /// </summary>
    public static class J_HOHO
    {
        public const int KUKAN = 0;
        public const int HUKUSIKI = 1;
        public const int NIHEN = 2;
    }

    public enum FormatType
    {
        Standard,
        APA,
        SIMA,
    }
}

namespace ProjectSally.Data
{
    public static class Data3D
    {
        /// <summary>
        /// Kind of data the survey data sending (SendSurveyDataViewModel) writes: the program whose
        /// parts it takes, with the stakeout parts as results or as observed coordinates.
        /// </summary>
        public enum DataType
        {
            PlaneSurvey,
            KyokaiSurvey,
            OdanSurvey,
            OdanKessen,
            CoordCollect,
            SokKekka,
            SokZahyo,
        }
    }
}
