using System;
using Brimeto.Ssi.Interfaces.TotalStation.TargetAiming;
using Brimeto.Ssi.Interfaces.WifiConfiguration;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using ProjectSally;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensInstrument
{
    /// <summary>
    /// The settings popups (the utility menu opens them; the connection screen the Wi-Fi and laser ones). Their view
    /// models are made before the instrument connects, as the popup master makes them at the start.
    /// </summary>
    public class SettingsTests : Screens
    {
        /// <summary>Opens a popup, edits it, accepts it, and opens it again.</summary>
        private static T Accept<T>(Action<T> edit) where T : BasePopupViewModel, new()
        {
            var popup = new T();
            popup.OnShown();
            edit(popup);
            Assert.True(popup.OnAccept());
            popup.Dispose();
            var again = new T();
            again.OnShown();
            return again;
        }

        [Fact]
        public void Settings_popups_show_again_what_was_accepted()
        {
            var angle = Accept<AngleSettViewModel>(a => { a.VerticalAngleOffsetIndex = 1; a.MinimumAngleSecondIndex = 2; });
            Assert.Equal(VerticalOffset.H0, AngUtil.VerticalOffset);
            Assert.Equal(Second.S10, RoundUtility.AngleSecond);
            Assert.Equal(new[] { 1, 2 }, new[] { angle.VerticalAngleOffsetIndex, angle.MinimumAngleSecondIndex });
            Accept<AngleSettViewModel>(a => { a.VerticalAngleOffsetIndex = 0; a.MinimumAngleSecondIndex = 0; });

            // The antilogarithm is chosen as 0 floating or 1 six digits, and stored as Digit6.
            var calc = Accept<CalcConditionsViewModel>(c => { c.AntilogarithmDigitType = Digit.Digit1; c.AreaDigitType = Digit.Digit3; });
            Assert.Equal(Digit.Digit6, ProjectManager.GetContainer<RegCalc>().AntilogarithmDigit);
            Assert.Equal(Digit.Digit5, ProjectManager.GetContainer<RegCalc>().AreaDigit);
            Assert.Equal(new[] { Digit.Digit1, Digit.Digit3 }, new[] { calc.AntilogarithmDigitType, calc.AreaDigitType });
            Assert.True(calc.OnAccept());
            Assert.Equal(Digit.Digit6, ProjectManager.GetContainer<RegCalc>().AntilogarithmDigit);

            var input = Accept<InputConditionsViewModel>(i => { i.SelectInputType = InputType.Name; i.SelectCountType = CountType.DOWN; i.NoDisplacement = 3; i.IsChecked = true; });
            Assert.Equal(new object[] { InputType.Name, CountType.DOWN, 3, true }, new object[] { input.SelectInputType, input.SelectCountType, input.NoDisplacement, input.IsChecked });
            Assert.Equal(3, Accept<NonPrismSettViewModel>(n => n.DV = 3).DV);
            var search = Accept<SearchSettViewModel>(s => { s.SearchHA = 10.3; s.SearchVA = 5.15; s.AutoSearch = true; });
            Assert.Equal(new object[] { 10.3, 5.15, true }, new object[] { search.SearchHA, search.SearchVA, search.AutoSearch });
            Assert.Equal("Yamada", Accept<MeasureConditionsViewModel>(m => m.Observer = "Yamada").Observer);
            Assert.Equal(1, Accept<LaserSettingViewModel>(l => l.Strength = 1).Strength);
        }

        [Fact]
        public void Instrument_settings_reach_the_instrument_and_read_from_it()
        {
            var tracking = new AutoTrackingSettViewModel();
            var correction = new DistanceCorrectionViewModel();
            try
            {
                GuiderHost.Connect();
                tracking.OnShown();
                tracking.FollowTime = 6.5;
                Assert.True(tracking.OnAccept());
                var aiming = SensorManager.GetInterface<ISsiTargetAimingBeta>();
                Assert.True(GuiderHost.WaitUntil(() => ((ITargetAimingParameterLostTargetFollowTime)aiming.CreateParameter(TargetAimingParameterType.LostTargetFollowTime)).LostTargetFollowTime == 6.5));

                correction.OnShown();
                correction.UseWeather = true;
                Assert.True(GuiderHost.WaitUntil(() => correction.IsEnablePressure));
                correction.Pressure = 900;
                correction.InstPressureCommand.Execute(null);
                Assert.Equal(1013.25, correction.Pressure);
                Assert.True(correction.OnAccept());
                Assert.Equal(1013.25, CorrectionCalc.Pressure);

                var conditions = new MeasureConditionsViewModel();
                conditions.OnShown();
                Assert.True(conditions.IsEnabledInstCapture);
                conditions.InstCaptureCommand.Execute(null);
                Assert.Equal(new[] { "SX10", SensorManager.SerialNumber }, new[] { conditions.UseInst, conditions.Serial });
            }
            finally
            {
                tracking.Dispose();
                correction.Dispose();
            }
        }

        [Fact]
        public void Wifi_settings_move_the_instrument_to_the_channel_and_join_with_the_password()
        {
            Accept<WifiPassSettingsViewModel>(w => w.Password = "yard-0042");
            GuiderHost.Network.DisconnectAsync().Wait();
            GuiderHost.Connect();
            Assert.Equal("yard-0042", GuiderHost.Network.Password);

            var wifi = new WifiSettingsViewModel();
            wifi.OnShown();
            var other = wifi.Channel == Channel.channel_11 ? Channel.channel_1 : Channel.channel_11;
            Assert.Contains(other, wifi.Channels);
            wifi.Channel = other;
            Assert.True(wifi.OnAccept());
            Assert.Equal(other, SensorManager.GetChannelParameter().Channel);
            Assert.False(ConnectionManager.IsSwitchingWifiChannel);
        }
    }
}
