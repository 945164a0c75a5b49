/*
 * Lets the user change the instrument height within a TS-mode program while keeping the instrument
 * coordinate. OnShown fills Height from the RegTS Kisetsu height, or from the data model when that
 * height is NaN. Button 3 rejects a NaN height, stores the model's current coordinate together
 * with the new height, and then ends the program through button 0.
 */
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    public class TSModeHeightSetupViewModel : BaseTSModeProgramViewModel
    {
        #region Property

        /// <summary>
        /// 器械高
        /// </summary>
        private double _height = default(double);
        /// <summary>
        /// 器械高
        /// </summary>
        public double Height
        {
            get => _height;
            set => Set(ref _height, value);
        }

        #endregion Property

        private TSModeDataModel _model = TSModeDataModel.Instance();

        public TSModeHeightSetupViewModel()
        {
            SetButtonText(0, Resources.End);
            SetButtonText(3, Resources.Setting);
        }

        public override async void OnButton0()
        {
            await ProgramEnd();
        }

        public override async void OnButton3()
        {
            if (double.IsNaN(Height))
            {
                await App.Error(Resources.InputError, Resources.AlertInputInstrumentHeight, IconType.Error, true);
                return;
            }

            _model.GetInstInfo(out var instCoord, out var instHeight);
            _model.SetInstInfo(instCoord, Height);
            // OnButton0 is async void and cannot be awaited, so OnButton3 returns before
            // ProgramEnd completes.
            OnButton0();
        }

        public override void OnShown()
        {
            var regTS = ProjectManager.GetContainer<RegTS>();

            if (double.IsNaN(regTS.Kisetsu.Height))
            {
                _model.GetInstInfo(out var instCoord, out var instHeight);
                Height = instHeight;
            }
            else
            {
                Height = regTS.Kisetsu.Height;
            }
        }
    }
}
