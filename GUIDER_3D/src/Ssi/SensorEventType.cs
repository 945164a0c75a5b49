// Enumerations the program reads; members gathered from their uses, values from the casts,
// stored numbers and comments where the code shows them, otherwise declaration order.
namespace ProjectSally.Ssi
{
    public enum SensorEventType
    {
        ConnectionState,
        IdleAngles,
        VideoCapture,
        Target,
        VideoStatus,
        MeasurementObservation,
        Flip,
        TurnToState,
        TrackingState,
        TiltValue,
        SystemPowerSource,
        SearchState,
        MeasurementState,
        TurningState,
        TrackingObservation,
        TiltState,
        SensorPowerSource,
        ScanProgress,
        ScanData,
        PanoramaProgress,
        PanoramaCapture,
        MeasurementCanceled,
        ScanState,
        PanoramaState,
        Connection,
        ClientEvent,
    }
}
