using System;
using System.Windows.Input;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.TotalStation;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensInstrument
{
    /// <summary>
    /// GUIDER_3D with a site open and its instrument status panel (GuiderHost.Status), which the main screen always
    /// shows: on connecting it sets the target and starts the stream of angles that the screens read.
    /// </summary>
    [Collection("Melvovex.Setup")]
    public abstract class Screens : IDisposable
    {
        protected static InstrumentStatusViewModel Status => GuiderHost.Status;

        protected Screens()
        {
            GuiderHost.Start();
        }

        public virtual void Dispose()
        {
            GuiderHost.Stop();
        }

        protected static MeasureDataModel MeasureData => MeasureDataModel.Instance();

        /// <summary>The angles the instrument reads.</summary>
        protected static SphericalAngles Angles => SensorManager.GetInterface<ISsiIdleAngles>().GetIdleAngles();

        /// <summary>Waits until the instrument has done what was queued and the screens' angles show where it points.</summary>
        protected static void Settle()
        {
            Assert.True(GuiderHost.WaitUntil(() => SensorManager.IsQueueEmpty && !double.IsNaN(MeasureData.HA)
                && Math.Abs(MeasureData.RawHA - Angles.HorizontalAngle) < 1e-9 && Math.Abs(MeasureData.RawVA - Angles.VerticalAngle) < 1e-9));
        }

        /// <summary>Asserts that the instrument reads the angles (radians) within a second of arc.</summary>
        protected static void AssertAngles(double ha, double va)
        {
            Settle();
            Assert.Equal(0, Math.Abs(Math.IEEERemainder(Angles.HorizontalAngle - ha, 2 * Math.PI)), 5);
            Assert.Equal(va, Angles.VerticalAngle, 5);
        }

        protected static double Deg(double degrees) => degrees * Math.PI / 180;

        /// <summary>
        /// Presses a popup's button. The popup master builds every view and cannot start under Mono, so where a command
        /// ends by closing its popup, that last step fails there and is passed over.
        /// </summary>
        protected static void Press(ICommand command, object parameter = null)
        {
            try
            {
                command.Execute(parameter);
            }
            catch (TypeInitializationException e) when (e.TypeName == typeof(PopupMasterModel).FullName)
            {
            }
        }
    }
}
