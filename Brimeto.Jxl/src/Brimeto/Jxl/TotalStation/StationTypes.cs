namespace Brimeto.Jxl.TotalStation
{
    #region JXLKnownStationRecord

    /// <summary>
    /// A station set up over a known point and oriented to a backsight.
    /// </summary>
    public class JXLKnownStationRecord : JXLStationRecord
    {
        internal override JXLSchema.stationType StationType { get; } = JXLSchema.stationType.StationSetup;
    }

    #endregion

    #region JXLScanStation

    /// <summary>
    /// A station set up only to scan, without known instrument or backsight coordinates.
    /// </summary>
    public class JXLScanStation : JXLStationRecord
    {
        internal override JXLSchema.stationType StationType { get; } = JXLSchema.stationType.ScanStation;
    }

    #endregion
}
