using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.Tilt;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using ProjectSally.Ssi;
using Xunit;
using Tests.GuiderScreens;
using ConnectionState = Brimeto.Ssi.Connection.ConnectionState;

namespace Tests.GuiderDriver
{
    /// <summary>
    /// GUIDER_3D's instrument managers (static, so the tests of this class run one after another) reaching the
    /// stand-in instrument driver that the program loads from its Drivers folder. Each test connects over the
    /// instrument's Wi-Fi network, which the computer has joined (the instrument answers on 127.0.0.1), and
    /// disconnects at the end. What the managers give is compared with what the instrument reports through the
    /// SDK interfaces.
    /// </summary>
    [Collection("Melvovex.Setup")]
    public class GuiderDriverTests : IDisposable
    {
        static GuiderDriverTests()
        {
            GuiderHost.LoadDriver();
            foreach (SensorEventType type in Enum.GetValues(typeof(SensorEventType)))
            {
                var t = type;
                SensorManager.Subscribe(t, item => Events.Add(t, item));
            }
        }

        public GuiderDriverTests()
        {
            Events.Clear();
            GuiderHost.Connect();
        }

        public void Dispose()
        {
            GuiderHost.Stop();
        }

        [Fact]
        public void Connects_to_the_instrument_and_disconnects()
        {
            Assert.Equal(ConnectionState.Connected, SensorManager.ConnectionState);
            Assert.True(Events.WaitFor(SensorEventType.ConnectionState, s => (ConnectionState)s == ConnectionState.Connected));
            Assert.Contains(ConnectionState.Connecting, Events.Of(SensorEventType.ConnectionState).Cast<ConnectionState>());
            Assert.NotEqual("Unknown", SensorManager.SerialNumber);

            var called = new ManualResetEventSlim();
            var disconnect = ConnectionManager.Disconnect(DisconnectMode.KeepSurvey, called.Set);
            Assert.True(disconnect.Wait(GuiderHost.Timeout) && disconnect.Result);
            Assert.True(called.Wait(GuiderHost.Timeout));

            Assert.Equal(ConnectionState.Disconnected, SensorManager.ConnectionState);
            Assert.False(ConnectionManager.IsConnected);
            Assert.True(Events.WaitFor(SensorEventType.ConnectionState, s => (ConnectionState)s == ConnectionState.Disconnected));
            // A connection that was made releases the instrument's network afterwards.
            Assert.True(GuiderHost.WaitUntil(() => GuiderHost.Network.Released));
            // The managers refuse work without a connection.
            Assert.False(MeasurementManager.StartMeasurement());
            Assert.False(ServoManager.TurnToAngles(1.0, 1.5));
        }

        [Fact]
        public void A_measurement_gives_the_angles_and_distance_the_instrument_reports()
        {
            GuiderHost.TurnTo(0.4, 1.62);

            Assert.True(MeasurementManager.StartMeasurement());
            object observation = null;
            Assert.True(Events.WaitFor(SensorEventType.MeasurementObservation, o => (observation = o) != null));
            var observations = (IObservationContainer)observation;

            var reported = SensorManager.GetInterface<ISsiIdleAngles>().GetIdleAngles();
            var angles = observations.GetObservation<IAngleObservation>().Angles;
            Assert.Equal(reported.HorizontalAngle, angles.HorizontalAngle, 9);
            Assert.Equal(reported.VerticalAngle, angles.VerticalAngle, 9);

            Assert.True(GuiderHost.WaitUntil(() => !MeasurementManager.IsMeasuring && SensorManager.IsQueueEmpty));
            var measurement = SensorManager.GetInterface<ISsiMeasurement>();
            var direct = measurement.EndMeasure(measurement.BeginMeasure(new MeasurementSettings(MeasurementType.Slope, null), null));
            Assert.Equal(direct.GetObservation<IDistanceObservation>().SlopeDistance, observations.GetObservation<IDistanceObservation>().SlopeDistance, 9);
        }

        [Fact]
        public void A_shot_at_the_open_sky_gives_no_observation_and_frees_the_queue()
        {
            GuiderHost.TurnTo(1.0, 0.5);

            Assert.True(MeasurementManager.StartMeasurement());
            Assert.True(Events.WaitFor(SensorEventType.MeasurementObservation, o => o == null));
            Assert.DoesNotContain(Events.Of(SensorEventType.MeasurementObservation), o => o != null);
            Assert.True(GuiderHost.WaitUntil(() => !MeasurementManager.IsMeasuring));

            // The failed shot released the queue, so the next measurement runs.
            GuiderHost.TurnTo(1.0, 1.7);
            Assert.True(MeasurementManager.StartMeasurement());
            Assert.True(Events.WaitFor(SensorEventType.MeasurementObservation, o => o is IObservationContainer));
        }

        [Fact]
        public void A_measurement_the_busy_instrument_refuses_frees_the_queue()
        {
            // The instrument is still taking a shot of its own, so it refuses the manager's start.
            var measurement = SensorManager.GetInterface<ISsiMeasurement>();
            measurement.BeginMeasure(new MeasurementSettings(MeasurementType.Slope, null), null);
            Assert.True(MeasurementManager.StartMeasurement());
            Assert.True(GuiderHost.WaitUntil(() => SensorManager.IsQueueEmpty));
            Assert.True(MeasurementManager.StartMeasurement());
        }

        [Fact]
        public void Turn_to_moves_the_instrument_to_the_angles()
        {
            GuiderHost.TurnTo(2.0, 1.4);

            var angles = SensorManager.GetInterface<ISsiIdleAngles>().GetIdleAngles();
            Assert.Equal(2.0, angles.HorizontalAngle, 9);
            Assert.Equal(1.4, angles.VerticalAngle, 9);
            Assert.Equal(Brimeto.Ssi.Interfaces.Servo.TurnToState.Completed, ServoManager.ServoState);
            Assert.True(Events.WaitFor(SensorEventType.TurnToState, s => (Brimeto.Ssi.Interfaces.Servo.TurnToState)s == Brimeto.Ssi.Interfaces.Servo.TurnToState.Completed));
        }

        [Fact]
        public void A_queued_face_change_is_reported_as_started_and_turns_the_instrument_over()
        {
            GuiderHost.TurnTo(0.5, 1.5);
            var face = SensorManager.GetInterface<ISsiFace>();
            Assert.Equal(InstrumentFace.Face1, face.GetFace());

            Assert.True(ServoManager.ChangeFace());
            Assert.True(GuiderHost.WaitUntil(() => SensorManager.IsQueueEmpty && face.GetFace() == InstrumentFace.Face2));
            Assert.Equal(Brimeto.Ssi.Interfaces.Servo.TurnToState.Completed, ServoManager.ServoState);
        }

        [Fact]
        public void A_turn_beyond_the_vertical_limit_fails_but_releases_the_queue()
        {
            GuiderHost.TurnTo(0.5, 1.5);
            var limit = ServoManager.GetMaxVertical();
            Assert.False(double.IsNaN(limit));

            var done = new ManualResetEventSlim();
            Assert.True(ServoManager.TurnToVertical(limit + 0.1, done.Set));
            Assert.True(done.Wait(GuiderHost.Timeout));
            Assert.Equal(Brimeto.Ssi.Interfaces.Servo.TurnToState.Failed, ServoManager.ServoState);
            Assert.Equal(1.5, SensorManager.GetInterface<ISsiIdleAngles>().GetIdleAngles().VerticalAngle, 9);

            GuiderHost.TurnTo(0.5, 1.3);
            Assert.Equal(1.3, SensorManager.GetInterface<ISsiIdleAngles>().GetIdleAngles().VerticalAngle, 9);
        }

        [Fact]
        public void Disposing_during_the_demo_sweep_leaves_no_servo_handler_counted()
        {
            GuiderHost.TurnTo(0.5, 1.5);
            var idle = SensorManager.GetInterface<ISsiIdleAngles>();
            Assert.True(ServoManager.DemoServo());
            // The sweep's first turn, to the 90° bearing, is under way when the connection's managers go.
            Assert.True(GuiderHost.WaitUntil(() => idle.GetIdleAngles().HorizontalAngle > 0.6));
            ServoManager.Dispose();
            Assert.True(GuiderHost.WaitUntil(() => SensorManager.IsQueueEmpty));
            var counts = (Dictionary<string, int>)typeof(SensorManager).GetField("_events", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Assert.Equal(0, counts["TurnToStateChanged"]);
        }

        [Fact]
        public void Setting_the_horizontal_angle_makes_the_instrument_read_it_there()
        {
            GuiderHost.TurnTo(1.2, 1.5);
            var current = SensorManager.GetInterface<ISsiIdleAngles>().GetIdleAngles().HorizontalAngle;

            Assert.True(AngleManager.SetHorizontalAngle(current, 3.0));
            Assert.True(GuiderHost.WaitUntil(() => Math.Abs(SensorManager.GetInterface<ISsiIdleAngles>().GetIdleAngles().HorizontalAngle - 3.0) < 1e-9));
            // Only the reading changed: the next measurement sees the new horizontal angle.
            Assert.True(MeasurementManager.StartMeasurement());
            object observation = null;
            Assert.True(Events.WaitFor(SensorEventType.MeasurementObservation, o => (observation = o) != null));
            Assert.Equal(3.0, ((IObservationContainer)observation).GetObservation<IAngleObservation>().Angles.HorizontalAngle, 9);

            Assert.True(AngleManager.SetHorizontalAngle(3.0, current));
            Assert.True(GuiderHost.WaitUntil(() => Math.Abs(SensorManager.GetInterface<ISsiIdleAngles>().GetIdleAngles().HorizontalAngle - current) < 1e-9));
        }

        [Fact]
        public void A_tilt_reading_is_what_the_instrument_reports()
        {
            TiltManager.StartStreaming();
            object value = null;
            Assert.True(Events.WaitFor(SensorEventType.TiltValue, v => (value = v) != null));

            var tilt = SensorManager.GetInterface<ISsiTilt>().GetTilt();
            var reading = (TiltValue)value;
            Assert.Equal(tilt.Sighting, reading.Sighting, 12);
            Assert.Equal(tilt.Trunnion, reading.Trunnion, 12);
            Assert.True(GuiderHost.WaitUntil(() => TiltManager.CurrentTiltState == tilt.State));
            Assert.Equal(tilt.Sighting, TiltManager.CurrentTiltValue.Sighting, 12);
        }


        /// <summary>What the managers notified, in order.</summary>
        private static class Events
        {
            private static readonly List<KeyValuePair<SensorEventType, object>> Items = new List<KeyValuePair<SensorEventType, object>>();

            public static void Add(SensorEventType type, object item)
            {
                lock (Items)
                    Items.Add(new KeyValuePair<SensorEventType, object>(type, item));
            }

            public static void Clear()
            {
                lock (Items)
                    Items.Clear();
            }

            public static object[] Of(SensorEventType type)
            {
                lock (Items)
                    return Items.Where(i => i.Key == type).Select(i => i.Value).ToArray();
            }

            public static bool WaitFor(SensorEventType type, Func<object, bool> match)
            {
                return GuiderHost.WaitUntil(() => Of(type).Any(match));
            }
        }
    }
}
