// Enumerations the program reads; members gathered from their uses, values from the casts,
// stored numbers and comments where the code shows them, otherwise declaration order.
namespace ProjectSally
{
    /// <summary>
    /// Program a part belongs to; stored as its number in the part table. Members in the order the
    /// program master lists them.
    /// </summary>
    public enum ProgramType
    {
        PlaneSurvey,
        SendSurveyData,
        CalcInstrumentCoord,
        CoordCollect,
        Stakeout,
        OdanSurvey,
        JudanSurvey,
        JOdanData,
        Traverse,
        Kouten,
        MensekiZahyo,
        MensekiHeron,
        Menseki3D,
        ZahyoHenkan,
        CheckCalc,
        MakeTraverse,
        KyokaiSurvey,
        TSMode_Kisetsu,
        TSMode_Taihen,
        TSMode_Kadodashi,
        TSMode_Shindashi,
        TSMode_Settei,
        TSMode_Sokusetsu,
        TSMode_EnkakuSok,
        TSMode_ZahyoHkn,
        None,
    }

    public enum SoundType
    {
        MeasData,
        RecData,
        TargetLock,
        TargetLost,
        Rotate,
        TiltOver,
        Connection,
        Beep,
        Confirm,
        Information,
        Warning,
        Error,
        Chime,
        LinkDown,
        Over,
        TsuikaiSeido,
        VeryNear,
        Tsuikai3,
        Tsuikai2,
        Tsuikai1,
        TsuikaiSame,
        TsuikaiData,
        Tsuikai3Sai,
        Tsuikai2Sai,
        Tsuikai1Sai,
        KanRec,
        KanEnd,
    }

    public enum TsuikaiDataType
    {
        Horizontal,
        Vertical,
        Distance,
        DiffMeasure,
        DiffDistance,
        DiffConstant,
        DiffAngle,
    }

    public enum CheckType
    {
        Zahyo2,
        Zahyo3,
        Suiten,
    }

    public enum SendRecvMode
    {
        Send,
        Recv,
    }

    public enum SendRecvResult
    {
        Success,
        Failed,
        Canceled,
    }

    public enum RWMode
    {
        XYZ,
        XY,
    }

    public enum PointMode
    {
        Observation,
        Registration,
        Known,
        Instrument,
        Custom,
        BackSight,
        Stakeout,
    }
}
