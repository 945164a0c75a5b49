using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Measurement;
using ProjectSally;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;
using AutoLockState = ContainerDefine.AutoLockState;
using ConnectionState = Brimeto.Ssi.Connection.ConnectionState;

namespace Tests.ScreensInstrument
{
    /// <summary>The instrument status panel and the connection popup (the system menu opens it).</summary>
    public class StatusAndConnectionTests : Screens
    {
        private static ITarget Target => SensorManager.GetInterface<ISsiTargets>().GetTarget();

        [Fact]
        public void Status_panel_sets_the_target_and_auto_lock_measures_and_changes_its_display()
        {
            GuiderHost.Connect();
            Settle();
            // The toggles flip their value before their command runs.
            Status.IsPrism = true;
            Status.ChangeTargetTypeCommand.Execute(null);
            Assert.True(GuiderHost.WaitUntil(() => Target is IPrismAdvancedTarget));
            var mode = ((IPrismAdvancedTarget)Target).WorkingMode;
            Status.ChangeAutoLockCommand.Execute(null);
            // The panel takes the new target in from the instrument's event; the next toggle reads it.
            Assert.True(GuiderHost.WaitUntil(() => Target is IPrismAdvancedTarget p && p.WorkingMode != mode
                && (p.WorkingMode == WorkingMode.ByPassAutolock) == (Status.AutoLockState == AutoLockState.AutoLockOff)));
            Status.IsPrism = false;
            Status.ChangeTargetTypeCommand.Execute(null);
            Assert.True(GuiderHost.WaitUntil(() => Target.TargetType == TargetType.DirectReflex && !ProjectManager.GetContainer<RegInst>().IsPrism));

            // A reflectorless distance counts when its precision is within the non-prism setting (none is set at first).
            var nonPrism = new NonPrismSettViewModel();
            nonPrism.OnShown();
            nonPrism.DV = 5;
            Assert.True(nonPrism.OnAccept());
            MeasureData.Clear();
            Status.IsMeasuring = true;
            Status.MeasureCommand.Execute(null);
            Assert.True(GuiderHost.WaitUntil(() => MeasureData.RawSD > 0 && !double.IsNaN(MeasureData.SD)));
            Status.IsMeasuring = false;
            Status.MeasureCommand.Execute(null);
            Assert.True(GuiderHost.WaitUntil(() => SensorManager.IsQueueEmpty && !MeasurementManager.IsMeasuring));
            var measurement = SensorManager.GetInterface<ISsiMeasurement>();
            var direct = measurement.EndMeasure(measurement.BeginMeasure(new MeasurementSettings(MeasurementType.Slope, null), null));
            Assert.Equal(direct.GetObservation<IDistanceObservation>().SlopeDistance, MeasureData.RawSD, 9);

            Assert.True(Status.IsAVD);
            Status.CahngeModeCommand.Execute(null);
            Assert.True(Status.IsAEh);
            Status.CahngeModeCommand.Execute(null);
            Assert.True(Status.IsLEP);
            Status.CahngeModeCommand.Execute(null);
            Assert.True(Status.IsAVD);
        }

        [Fact]
        public void Cancelling_the_levelling_popup_leaves_the_compensator_as_it_was()
        {
            var tilt = new TiltViewModel();
            try
            {
                GuiderHost.Connect();
                Assert.True(GuiderHost.WaitUntil(() => SensorManager.IsQueueEmpty && TiltManager.IsEnabledCompensator));
                // Showing ends by clearing the picture, once it has noted the compensator's state.
                var shown = false;
                tilt.PropertyChanged += (sender, e) => shown |= e.PropertyName == nameof(tilt.IsEnableCapture);
                tilt.OnShown();
                Assert.True(GuiderHost.WaitUntil(() => shown && SensorManager.IsQueueEmpty));
                Press(tilt.CancelCommand);
                Assert.True(GuiderHost.WaitUntil(() => SensorManager.IsQueueEmpty));
                Assert.True(TiltManager.IsEnabledCompensator);
            }
            finally
            {
                tilt.Dispose();
            }
        }

        [Fact]
        public void Connection_popup_shows_the_connected_instrument_and_disconnects_it()
        {
            var connection = new ConnectionViewModel();
            try
            {
                GuiderHost.Connect();
                // The channel is the last thing the popup reads on connecting.
                var channel = SensorManager.GetChannelParameter().Channel.ToString();
                Assert.True(GuiderHost.WaitUntil(() => connection.IsEnableDisconnect && connection.Channel == channel));
                Assert.Equal(new[] { SensorManager.Name, "SX10", SensorManager.SerialNumber }, new[] { connection.InstrumentName, connection.ModelName, connection.SerialNumber });
                Assert.Equal(SensorManager.Name, ProjectManager.GetContainer<RegCommon>().ConnectInstrument);

                connection.DisconnectCommand.Execute(null);
                Assert.True(GuiderHost.WaitUntil(() => SensorManager.ConnectionState == ConnectionState.Disconnected));
                Assert.False(connection.IsEnableDisconnect);
            }
            finally
            {
                connection.Dispose();
            }
        }
    }
}
