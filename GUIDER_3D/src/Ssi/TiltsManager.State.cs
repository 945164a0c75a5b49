using Brimeto.Ssi.Interfaces.Tilt;

namespace ProjectSally.Ssi
{
    /// <summary>
    /// The tilt state half of the tilt manager: the state handler the streaming start attaches.
    /// </summary>
    public static partial class TiltManager
    {
        /// <summary>
        /// Stores the new state and, unless tilt data is ignored, passes it on like a tilt value
        /// (IgnoreTilt replays the stored state when cleared).
        /// </summary>
        private static void OnTiltStateChanged(object sender, TiltStateChangedEventArgs e)
        {
            CurrentTiltState = e.TiltState;
            if (!IgnoreTilt)
                SensorManager.Notify(SensorEventType.TiltState, CurrentTiltState);
        }
    }
}
