using ProjectSally;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensMenus
{
    /// <summary>GUIDER_3D's popup that registers one new coordinate, on a new data folder.</summary>
    [Collection("Melvovex.Setup")]
    public class RegistCoordTests : System.IDisposable
    {
        public RegistCoordTests()
        {
            GuiderHost.Start();
        }

        public void Dispose()
        {
            GuiderHost.Stop();
        }

        [Fact]
        public void In_name_input_an_unused_number_is_given_also_without_a_point_passed()
        {
            var reg = ProjectManager.GetContainer<RegInput>();
            reg.Input = InputType.Name;
            ProjectManager.SetContainer(reg, false);
            GuiderHost.Point(0);

            var regist = new RegistCoordViewModel();
            regist.OnShown();
            Assert.Equal(1.0, regist.No);
            Assert.True(regist.ReadOnlyNo);
        }
    }
}
