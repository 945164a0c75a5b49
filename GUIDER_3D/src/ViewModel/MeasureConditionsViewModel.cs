/*
 * Edits the measurement conditions (weather, wind, observer, instrument model and serial number)
 * stored in the RegEnv project container. OnShown loads the bound properties from the container,
 * and OnAccept writes them back with SetContainer. InstCapture fills the instrument fields from
 * the connected sensor.
 */
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.View;
using System.Windows;
using Brimeto.Ssi.MeasureResult;
using Melvovex.MobileExtension;
using Brimeto.Ssi.CoordinateSystem;
using ProjectSally.Command;

namespace ProjectSally.ViewModel
{
    public class MeasureConditionsViewModel : BasePopupViewModel
    {
        public WeatherType SelectWeatherType { get { return _weathertype; } set { Set(ref _weathertype, value); } }
        public WindType SelectWindType { get { return _windtype; } set { Set(ref _windtype, value); } }
        public string Observer { get { return _observer; } set { Set(ref _observer, value); } }
        public string UseInst { get { return _useInst; } set { Set(ref _useInst, value); } }
        public string Serial { get { return _serial; } set { Set(ref _serial, value); } }
        public SyncCommand InstCaptureCommand { get; }
        public bool IsEnabledInstCapture { get { return _isEnabledInstCapture; } set { Set(ref _isEnabledInstCapture, value); } }

        /// <summary>
        /// These initializers read the container once at construction. OnShown reads it again, so
        /// edits left unaccepted from an earlier showing are discarded.
        /// </summary>
        private WeatherType _weathertype = ProjectManager.GetContainer<RegEnv>().Weather;
        private WindType _windtype = ProjectManager.GetContainer<RegEnv>().Wind;
        private string _observer = ProjectManager.GetContainer<RegEnv>().Observer;
        private string _useInst = ProjectManager.GetContainer<RegEnv>().UseInstrument;
        private string _serial = ProjectManager.GetContainer<RegEnv>().SerialNoInstrument;
        private bool _isEnabledInstCapture = false;

        public MeasureConditionsViewModel() : base(PopupType.MeasureConditions)
        {
            InstCaptureCommand = new SyncCommand(InstCapture);
        }

        public override bool OnAccept()
        {
            // The container is fetched, these five fields are overwritten, and the container is
            // stored back.
            var env = ProjectManager.GetContainer<RegEnv>();
            env.Weather = _weathertype;
            env.Wind = _windtype;
            env.Observer = _observer;
            env.UseInstrument = _useInst;
            env.SerialNoInstrument = _serial;
            ProjectManager.SetContainer(env, false);
            return base.OnAccept();
        }

        public override void OnShown()
        {
            SelectWeatherType = ProjectManager.GetContainer<RegEnv>().Weather;
            SelectWindType = ProjectManager.GetContainer<RegEnv>().Wind;
            Observer = ProjectManager.GetContainer<RegEnv>().Observer;
            UseInst = ProjectManager.GetContainer<RegEnv>().UseInstrument;
            Serial = ProjectManager.GetContainer<RegEnv>().SerialNoInstrument;
            // Capture from the instrument is offered only if a connection is reported when the
            // popup is shown; nothing in this class updates the flag afterward.
            IsEnabledInstCapture = ConnectionManager.IsConnected;
        }

        private void InstCapture()
        {
            // Any exception from the sensor is swallowed. If reading the serial fails after the
            // model was read, UseInst is updated while Serial keeps its old value.
            try
            {
                UseInst = SensorManager.Model;
                Serial = SensorManager.SerialNumber;
            }
            catch { }
        }
    }
}
