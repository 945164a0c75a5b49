/*
 * Menu screen for cornering. It turns the shared offset flag off and stops measuring each time it
 * is shown, offers Skip to the result view when a plane already exists, and opens whichever
 * view-model type a menu command passes in.
 */
using ProjectSally.Model;
using System;

namespace ProjectSally.ViewModel
{
    public class TSModeKadodashiMenuViewModel : BaseTSModeProgramViewModel
    {
        public TSModeDataModel Model { get { return TSModeDataModel.Instance(); } }

        public SyncCommand<Type> KadodashiCommand { get; private set; }

        public TSModeKadodashiMenuViewModel()
        {
            // The command argument is the view-model type to open, so each menu entry selects its
            // screen by type.
            KadodashiCommand = new SyncCommand<Type>(Kadodashi);

            SetButtonText(0, Properties.Resources.End);
        }

        public override async void OnShown()
        {
            // Offset is switched off on every show, before any cornering screen is chosen.
            this.Model.EnableOffset = false;

            await StopMeasure();
            SetButtonText(3, string.Empty);

            // Skip is offered only when the shared module already holds a plane.
            if (Model.CorneringModule.IsPlaneReady)
            {
                SetButtonText(3, Properties.Resources.Skip);
            }
        }

        public override async void OnButton0()
        {
            await ProgramEnd();
        }

        public override async void OnButton3()
        {
            await DirectJump(typeof(TSModeKadodashiResultViewModel));
        }

        private async void Kadodashi(Type type)
        {
            await DirectJump(type);
        }
    }
}
