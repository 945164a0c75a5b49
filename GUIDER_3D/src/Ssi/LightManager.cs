/*
 * Switches the instrument's status light on, to flashing or off, and mirrors its state in
 * IsLightOn and IsLightFlash. Each switch method queues a job that reads the current light
 * configuration. The job skips the change when the light is absent or already in the target state;
 * otherwise it starts an asynchronous write. That write's completion callback reads the state
 * back, updates the flags and sends a tools event. Every exit of a job, whether early or through
 * the callback, ends with SensorManager.CompleteWorker, and Dispose turns the light off.
 */
using Melvovex;
using MessageDefine;
using ProjectSally.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.StatusLight;
using Brimeto.Ssi.Interfaces.TotalStation;
using ConnectionState = Brimeto.Ssi.Connection.ConnectionState;

namespace ProjectSally.Ssi
{
    public static class LightManager
    {
        /// <summary>
        /// True for both On and Flashing, and refreshed only after a write completes, so an early
        /// exit leaves it unchanged. On gives IsLightOn true and IsLightFlash false; Flashing makes
        /// both true; Off makes both false.
        /// </summary>
        public static bool IsLightOn { get; private set; }
        public static bool IsLightFlash { get; private set; }

        /// <summary>
        /// Runs LightOff, which queues nothing unless the connection state is Connected.
        /// </summary>
        public static void Dispose()
        {
            LightOff();
        }

        /// <summary>
        /// Returns true when the job is queued, not when the light has changed. Returns false when
        /// the link is down, the interface is missing or queuing throws.
        /// </summary>
        public static bool LightOn()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
                return false;

            try
            {
                var ori = SensorManager.GetInterface<ISsiStatusLight>();
                if (ori != null)
                {
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            var configurations = ori.GetStatusLightConfiguration();

                            if (configurations != null)
                            {
                                // Only the StatusLight entry is considered; other light types in
                                // the list are ignored.
                                var light = configurations.FirstOrDefault(x => x.LightType == StatusLightType.StatusLight);
                                // No callback follows an early exit, so this path must call
                                // CompleteWorker itself.
                                if (light == null || light.LightState == StatusLightState.On)
                                {
                                    SensorManager.CompleteWorker();
                                    return;
                                }
                                // The write sends a single new entry holding just the target
                                // state, not the configuration read above.
                                var configs = new List<IStatusLightConfiguration>();
                                var config = ori.CreateStatusLightConfiguration(StatusLightType.StatusLight);
                                config.LightState = StatusLightState.On;
                                configs.Add(config);

                                Logger.Info($"BeginSetStatusLightConfiguration() : Status=[{StatusLightState.On}]");

                                // The interface is passed as the async state so the callback can
                                // end the call on it. CompleteWorker for this path is left to that
                                // callback.
                                ori.BeginSetStatusLightConfiguration(configs, OnBeginSetStatusLightConfigurationCompleted, ori);
                            }
                            else
                                SensorManager.CompleteWorker();
                        }
                        catch (Exception exp)
                        {
                            // If setup fails before the asynchronous call starts, this path
                            // calls CompleteWorker itself.
                            SensorManager.ErrorExt(exp, "BeginSetStatusLightConfiguration()");
                            SensorManager.CompleteWorker();
                        }
                    }, true);
                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }

            return false;
        }

        /// <summary>
        /// Same flow as LightOn, with Flashing as the target state.
        /// </summary>
        public static bool LightFlash()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
                return false;

            try
            {
                var ori = SensorManager.GetInterface<ISsiStatusLight>();
                if (ori != null)
                {
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            var configurations = ori.GetStatusLightConfiguration();

                            if (configurations != null)
                            {
                                var light = configurations.FirstOrDefault(x => x.LightType == StatusLightType.StatusLight);
                                if (light == null || light.LightState == StatusLightState.Flashing)
                                {
                                    SensorManager.CompleteWorker();
                                    return;
                                }
                                var configs = new List<IStatusLightConfiguration>();
                                var config = ori.CreateStatusLightConfiguration(StatusLightType.StatusLight);
                                config.LightState = StatusLightState.Flashing;
                                configs.Add(config);

                                Logger.Info($"BeginSetStatusLightConfiguration() : Status=[{StatusLightState.Flashing}]");

                                ori.BeginSetStatusLightConfiguration(configs, OnBeginSetStatusLightConfigurationCompleted, ori);
                            }
                            else
                                SensorManager.CompleteWorker();
                        }
                        catch (Exception exp)
                        {
                            SensorManager.ErrorExt(exp, "BeginSetStatusLightConfiguration()");
                            SensorManager.CompleteWorker();
                        }
                    }, true);
                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }

            return false;
        }

        /// <summary>
        /// Unlike LightOn and LightFlash, this also requires SensorManager.ConnectionState to be
        /// Connected, so Dispose queues nothing in any other state.
        /// </summary>
        public static bool LightOff()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected || SensorManager.ConnectionState != ConnectionState.Connected)
                return false;

            try
            {
                var ori = SensorManager.GetInterface<ISsiStatusLight>();
                if (ori != null)
                {
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            var configurations = ori.GetStatusLightConfiguration();

                            if (configurations != null)
                            {
                                var light = configurations.FirstOrDefault(x => x.LightType == StatusLightType.StatusLight);
                                if (light == null || light.LightState == StatusLightState.Off)
                                {
                                    SensorManager.CompleteWorker();
                                    return;
                                }
                                var configs = new List<IStatusLightConfiguration>();
                                var config = ori.CreateStatusLightConfiguration(StatusLightType.StatusLight);
                                config.LightState = StatusLightState.Off;
                                configs.Add(config);

                                Logger.Info($"BeginSetStatusLightConfiguration() : Status=[{StatusLightState.Off}]");

                                ori.BeginSetStatusLightConfiguration(configs, OnBeginSetStatusLightConfigurationCompleted, ori);
                            }
                            else
                                SensorManager.CompleteWorker();
                        }
                        catch (Exception exp)
                        {
                            SensorManager.ErrorExt(exp, "BeginSetStatusLightConfiguration()");
                            SensorManager.CompleteWorker();
                        }
                    }, true);
                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }

            return false;
        }

        /// <summary>
        /// Runs when the asynchronous write finishes. An exception from
        /// EndSetStatusLightConfiguration is logged and skips the flag update and the tools event.
        /// </summary>
        private static void OnBeginSetStatusLightConfigurationCompleted(IAsyncResult ar)
        {
            try
            {
                var inst = ar.AsyncState as ISsiStatusLight;
                if (inst != null)
                {
                    inst.EndSetStatusLightConfiguration(ar);
                    Logger.Info("EndSetStatusLightConfiguration()");

                    // The flags come from the state the instrument reports after the write, not
                    // from the value that was requested.
                    var configurations = inst.GetStatusLightConfiguration();

                    if (configurations != null)
                    {
                        var light = configurations.FirstOrDefault(x => x.LightType == StatusLightType.StatusLight);
                        if (light != null)
                        {
                            IsLightOn = (light.LightState == StatusLightState.On || light.LightState == StatusLightState.Flashing);
                            IsLightFlash = (light.LightState == StatusLightState.Flashing);
                            // Sent after each completed write that finds the StatusLight entry
                            // again.
                            App.SendToolsEvent(MessageCode.MC_EVT_LIGHT_SWITCH_UPDATE, true, null);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp, "EndSetStatusLightConfiguration()");
            }
            finally
            {
                // Runs whatever the outcome, including a null async state or a failed end call, so
                // every write that reaches this callback completes its queued job.
                SensorManager.CompleteWorker();
            }
        }
    }
}
