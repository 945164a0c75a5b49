/*
 * Reports power and environment readings from the PC and the instrument through
 * SensorManager.Notify. System power is sampled by a 10-second background DispatcherTimer and on
 * the Windows PowerModeChanged event; both paths read GetSystemPowerStatus into a
 * SystemPowerSource. Sensor power comes from the instrument's CurrentPowerSourceChanged event,
 * which also updates BatteryState. Temperature and pressure are fetched on each call and return
 * NaN when unavailable. Initialize fetches ISsiPower lazily, and Dispose detaches the sensor
 * handler and drops that interface.
 */
using System;
using System.Windows.Threading;

using Melvovex;
using Microsoft.Win32;
using Brimeto.Ssi.Interfaces.Power;

namespace ProjectSally.Ssi
{
    [CLSCompliant(false)]
    public static class StatusManager
    {
        #region Readonly & Static Fields

        /// <summary>
        /// Non-null only between StartLoggingSystemPowerSource and StopLoggingSystemPowerSource,
        /// and Stop uses that to decide whether to detach anything.
        /// </summary>
        private static DispatcherTimer _systemPowerSourceTimer;
        /// <summary>
        /// Cached on first successful lookup and cleared only by Dispose.
        /// </summary>
        private static Brimeto.Ssi.Interfaces.Power.ISsiPower _ssiPower = null;
        #endregion

        #region General Properties

        /// <summary>
        /// 取得電池狀態
        /// </summary>
        public static BatteryState BatteryState
        {
            // Reset to Idle when the power interface is fetched, then follows power-source events.
            get;
            private set;
        }
        #endregion

        #region Initialize

        /// <summary>
        /// Returns true whenever the sensor is valid and connected, even if the lookup returned
        /// null. A null result leaves _ssiPower unset, so the next call looks again and resets
        /// BatteryState to Idle.
        /// </summary>
        private static bool Initialize()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) return false;
            if (_ssiPower == null)
            {
                // 執行個體
                _ssiPower = SensorManager.GetInterface<Brimeto.Ssi.Interfaces.Power.ISsiPower>();
                BatteryState = BatteryState.Idle;
            }
            return true;
        }
        #endregion
        #region Plubic Functions (系統電源狀態)

        /// <summary>
        /// 啟用記錄「系統電源狀態」
        /// </summary>
        /// <returns></returns>
        public static bool StartLoggingSystemPowerSource()
        {
            try
            {
                // Stopping first means a repeated Start replaces the timer and subscription
                // instead of adding a second one.
                StopLoggingSystemPowerSource();

                _systemPowerSourceTimer = new DispatcherTimer(DispatcherPriority.Background) { Interval = TimeSpan.FromSeconds(10) };
                _systemPowerSourceTimer.Tick += (OnSystemPowerSourceChanged);
                _systemPowerSourceTimer.Start();

                // 註冊事件處理
                SensorManager.CountUp("PowerModeChanged");
                SystemEvents.PowerModeChanged += (SystemEvents_PowerModeChanged);
                // Sends one reading at once so subscribers need not wait for the first 10-second
                // tick.
                OnSystemPowerSourceChanged(null, null);
                return true;
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }

        /// <summary>
        /// 停用記錄「系統電源狀態」
        /// </summary>
        /// <returns></returns>
        public static bool StopLoggingSystemPowerSource()
        {
            try
            {
                // CountDown and unsubscription happen only when a timer exists, keeping them
                // paired with the CountUp done in Start.
                if (_systemPowerSourceTimer != null)
                {
                    _systemPowerSourceTimer.Tick -= OnSystemPowerSourceChanged;
                    _systemPowerSourceTimer.Stop();

                    // 撤消事件處理
                    SensorManager.CountDown("PowerModeChanged");
                    SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;
                }
                _systemPowerSourceTimer = null;
                return true;
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }

        /// <summary>
        /// 啟用記錄「感應器電源狀態」
        /// </summary>
        /// <returns></returns>
        public static bool StartLoggingSensorPowerSource()
        {
            // Each successful call adds a CountUp and a subscription, so two calls need two stops
            // to detach fully.
            if (!Initialize()) return false;
            try
            {
                if (_ssiPower != null)
                {
                    // 註冊事件處理
                    SensorManager.CountUp("CurrentPowerSourceChanged");
                    _ssiPower.CurrentPowerSourceChanged += OnCurrentPowerSourceChanged;
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }

        /// <summary>
        /// 停用記錄「感應器電源狀態」
        /// </summary>
        /// <returns></returns>
        public static bool StopLoggingSensorPowerSource() => StopLoggingSensorPowerSource(false);

        /// <summary>
        /// Initialize is tried only when no interface is cached. With isDispose set, the interface
        /// is dropped in finally even if unsubscribing threw.
        /// </summary>
        private static bool StopLoggingSensorPowerSource(bool isDispose)
        {
            if (_ssiPower == null && !Initialize()) return false;
            try
            {
                if (_ssiPower != null)
                {
                    // 撤消事件處理
                    SensorManager.CountDown("CurrentPowerSourceChanged");
                    _ssiPower.CurrentPowerSourceChanged -= OnCurrentPowerSourceChanged;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            finally
            {
                if (isDispose) _ssiPower = null;
            }
            return false;
        }

        public static SystemPowerSource GetCurrentSystemPowerSource()
        {
            // Level is the battery percentage as reported by Windows. IsExternalPower is true only
            // when the AC line status is Online.
            NativeMethods.SystemPowerStatus powerStatus;
            powerStatus = new NativeMethods.SystemPowerStatus();
            NativeMethods.GetSystemPowerStatus(out powerStatus);
            return new SystemPowerSource(powerStatus.BatteryLifePercent, powerStatus.LineStatus == NativeMethods.ACLineStatus.Online);
        }

        public static Brimeto.Ssi.Interfaces.Power.IPowerSource GetCurrentSensorPowerSource()
        {
            // Returns null when not initialized, when no power interface exists, or on error.
            if (!Initialize()) return null;
            try
            {
                if (_ssiPower != null)
                {
                    return _ssiPower.CurrentPowerSource;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return null;
        }
        #endregion
        #region Public Functions (溫溼度)

        /// <summary>
        /// 取得溫度
        /// </summary>
        /// <returns></returns>
        public static double GetTemperature()
        {
            // The temperature interface is looked up on every call rather than cached.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) return double.NaN;
            try
            {
                var temperature = SensorManager.GetInterface<Brimeto.Ssi.Interfaces.ISsiTemperature>();
                if (temperature != null)
                {
                    return temperature.GetTemperature();
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return double.NaN;
        }

        /// <summary>
        /// 取得大氣壓力
        /// </summary>
        /// <returns></returns>
        public static double GetPressure()
        {
            // Like GetTemperature, it looks up the interface each time and returns NaN on any
            // failure.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) return double.NaN;
            try
            {
                var pressure = SensorManager.GetInterface<Brimeto.Ssi.Interfaces.ISsiPressure>();
                if (pressure != null)
                {
                    return pressure.GetPressure();
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return double.NaN;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// 結束
        /// </summary>
        public static void Dispose()
        {
            // Only sensor power logging is ended here. The system power timer is stopped through
            // StopLoggingSystemPowerSource.
            StopLoggingSensorPowerSource(true);
        }
        #endregion
        #region Private Functions

        /// <summary>
        /// Timer tick handler. Sender and arguments are unused, which is why Start can call it
        /// directly with nulls.
        /// </summary>
        private static void OnSystemPowerSourceChanged(object sender, EventArgs e)
        {
            var src = GetCurrentSystemPowerSource();
            SensorManager.Notify(SensorEventType.SystemPowerSource, src);
        }

        /// <summary>
        /// Takes a fresh reading for every power mode change, whatever the mode.
        /// </summary>
        private static void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            var src = GetCurrentSystemPowerSource();
            SensorManager.Notify(SensorEventType.SystemPowerSource, src);
        }

        /// <summary>
        /// Non-battery sources reset BatteryState to Idle. The power source itself is forwarded
        /// unchanged.
        /// </summary>
        private static void OnCurrentPowerSourceChanged(object sender, PowerSourceEventArgs e)
        {
            var battery = e.PowerSource as Brimeto.Ssi.Interfaces.Power.IBattery;
            if (battery != null)
            {
                BatteryState = battery.State;
            }
            else
            {
                BatteryState = Brimeto.Ssi.Interfaces.Power.BatteryState.Idle;
            }
            SensorManager.Notify(SensorEventType.SensorPowerSource, e.PowerSource);
        }
        #endregion
    }
    /// <summary>
    /// 系統電池狀態
    /// </summary>
    public class SystemPowerSource
    {
        public int Level
        {
            get;
            private set;
        }
        public bool IsExternalPower
        {
            get;
            private set;
        }
        /// <summary>
        /// Plain holder for one reading. Both values are fixed at construction.
        /// </summary>
        public SystemPowerSource(int level, bool isExternalPower)
        {
            Level = level;
            IsExternalPower = isExternalPower;
        }
    }
}
