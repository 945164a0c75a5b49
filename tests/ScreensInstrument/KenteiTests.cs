using Brimeto.Ssi.Interfaces.Vision.Camera;
using Melvovex.Calc;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensInstrument
{
    /// <summary>
    /// The inspection menu (MainView's inspection command opens it) and the two inspection pages it shows on the
    /// main screen, with the camera view running (the pages read its face and drive its focus).
    /// </summary>
    public class KenteiTests : Screens
    {
        private readonly VisionOptionsViewModel _options;

        public KenteiTests()
        {
            _options = new VisionOptionsViewModel();
            GuiderHost.Connect();
            Assert.True(VisionManager.StartVideo(CameraInformation.Low, 1));
            Assert.True(GuiderHost.WaitUntil(() => VisionManager.Container != null));
        }

        public override void Dispose()
        {
            _options.Dispose();
            base.Dispose();
        }

        [Fact]
        public void Inspection_menu_records_readings_on_page_1_and_turns_to_the_test_angles_on_page_2()
        {
            var menu = new KenteiMenuViewModel();
            Assert.True(ServoManager.TurnToAngles(Deg(30), Deg(90)));
            Settle();

            Press(menu.Kentei1Command);
            Assert.True(VisibilityModel.Instance().IsKenteiMenu1);
            Assert.Equal(VerticalOffset.H0, AngUtil.VerticalOffset);
            var page1 = new KenteiMenu1ViewModel();
            page1.OnShown();
            page1.RecordCommand.Execute(null);
            Assert.Equal(AngUtil.RadToDmsHyphen(Angles.HorizontalAngle), page1.HaFace1Str);
            Press(page1.EnterCommand);
            page1.OnHide();
            Assert.False(VisibilityModel.Instance().IsKenteiMenu);
            Assert.Equal(VerticalOffset.T0, AngUtil.VerticalOffset);

            Press(menu.Kentei2Command);
            Assert.True(VisibilityModel.Instance().IsKenteiMenu2 && MeasureData.IsKenteiMode);
            var page2 = new KenteiMenu2ViewModel();
            page2.OnShown();
            Assert.Equal(" 90°", page2.V90Str);
            page2.VM30Command.Execute(null);
            AssertAngles(Deg(30), Deg(120));
            page2.VP30Command.Execute(null);
            AssertAngles(Deg(30), Deg(60));
            page2.V90Command.Execute(null);
            AssertAngles(Deg(30), Deg(90));
            Press(page2.EnterCommand);
            page2.OnHide();
            Assert.False(VisibilityModel.Instance().IsKenteiMenu || MeasureData.IsKenteiMode);
        }
    }
}
