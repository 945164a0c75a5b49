using Brimeto.Ssi.Interfaces.Joystick;
using Brimeto.Ssi.Interfaces.Servo;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensInstrument
{
    /// <summary>The popups that turn the instrument or set its horizontal angle (the camera view's tools open them).</summary>
    public class TurningTests : Screens
    {
        public TurningTests()
        {
            GuiderHost.Connect();
            Settle();
        }

        [Fact]
        public void Turn_tools_turn_to_the_entered_angles_and_across_each_axis()
        {
            var turn = new TurnToolsViewModel();
            turn.OnShown();
            turn.HorizontalAngle = 45.3;
            turn.VerticalAngle = 80;
            turn.TurnToCommand.Execute(null);
            AssertAngles(Deg(45.5), Deg(80));

            turn.FaceHorizontalCommand.Execute(null);
            AssertAngles(Deg(225.5), Deg(80));
            turn.FaceVerticalCommand.Execute(null);
            AssertAngles(Deg(225.5), Deg(260));
        }

        [Fact]
        public void Angle_offset_sets_holds_and_zeroes_the_horizontal_angle()
        {
            // The angle offset sets the reading from the angle the screens show: the instrument is settled first.
            var turn = new TurnToolsViewModel();
            turn.OnShown();
            turn.HorizontalAngle = 10;
            turn.VerticalAngle = 90;
            turn.TurnToCommand.Execute(null);
            AssertAngles(Deg(10), Deg(90));

            var offset = new AngleOffsetViewModel();
            offset.OnShown();
            offset.HorizontalAngle = 123.45;
            Press(offset.DirectSetCommand);
            AssertAngles(Deg(123.75), Deg(90));

            Press(offset.HoldCommand);
            turn.TurnToCommand.Execute(null);
            AssertAngles(Deg(10), Deg(90));
            Press(offset.HoldCommand);
            AssertAngles(Deg(123.75), Deg(90));

            Press(offset.ZeroSetCommand);
            AssertAngles(0, Deg(90));
        }

        [Fact]
        public void Angle_offset_hold_then_direct_set_keeps_the_held_angle()
        {
            var turn = new TurnToolsViewModel();
            turn.OnShown();
            turn.HorizontalAngle = 10.3;
            turn.VerticalAngle = 90;
            turn.TurnToCommand.Execute(null);
            AssertAngles(Deg(10.5), Deg(90));

            // Hold puts 10°30' into the entry, which Direct Set reads as degrees, minutes and seconds.
            var offset = new AngleOffsetViewModel();
            offset.OnShown();
            Press(offset.HoldCommand);
            Press(offset.DirectSetCommand);
            AssertAngles(Deg(10.5), Deg(90));
        }

        [Fact]
        public void Joystick_turns_to_angles_moves_until_stopped_and_by_a_pixel()
        {
            var joystick = new JoystickViewModel();
            try
            {
                joystick.ToHorizontalAngleCommand.Execute(1.0);
                joystick.ToVerticalAngleCommand.Execute(1.4);
                AssertAngles(1.0, 1.4);

                joystick.StartJoystickCommand.Execute(DirectionPreset.Right);
                Assert.True(GuiderHost.WaitUntil(() => Angles.HorizontalAngle > 1.05));
                joystick.StopJoystickCommand.Execute(null);
                Assert.True(GuiderHost.WaitUntil(() => JoystickManager.TurnState == TurningState.RotationFinished));
                var stopped = Angles.HorizontalAngle;

                // A pixel of the camera picture (the view runs once the instrument is levelled).
                Assert.True(VisionManager.StartVideo(CameraInformation.Low, 1));
                Assert.True(GuiderHost.WaitUntil(() => VisionManager.Container != null));
                joystick.FineMoveCommand.Execute(DirectionPreset.Right);
                AssertAngles(stopped + VisionManager.Container.HorizontalFieldOfView / 640, 1.4);
            }
            finally
            {
                joystick.Dispose();
            }
        }
    }
}
