/*
 * Takes a one-point observation for a corner plane. On entry it stops any measurement, resets the
 * shared counter and offers Skip if the shared cornering module already has a plane. Record starts
 * measuring, and once the reading count reaches MeasCnt the final reading becomes base point 1 in
 * the shared model. If a plane can be generated from it, the screen jumps to the result view.
 */
using ProjectSally.Model;
using ProjectSally.View;
using Melvovex;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 角出し１点観測の表示ロジックを実装します。
    /// </summary>
    public class TSModeKadodashi1PointViewModel : BaseTSModeProgramViewModel
    {

        /// <summary>
        /// Set around plane generation so a completed reading skips generation while a previous one
        /// is still in progress.
        /// </summary>
        private bool _isMeasuring = false;

        #region Properties

        private TSModeDataModel Model { get { return TSModeDataModel.Instance(); } }

        #endregion
        public TSModeKadodashi1PointViewModel()
        {
            // Only button 0 is labelled here; button 3 is decided each time the screen is shown.
            SetButtonText(0, Properties.Resources.End);
        }


        public override async void OnShown()
        {
            await StopMeasure();
            Model.MeasureCount = 0;
            // Cleared first so Skip appears only when a plane already exists.
            SetButtonText(3, string.Empty);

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
            // Jumps to the result view without measuring, keeping whatever plane the shared module
            // holds.
            await DirectJump(typeof(TSModeKadodashiResultViewModel));
        }


        public override async void OnRecord()
        {
            Model.MeasureCount = 0;
            Model.OnRec = true;
            await StartMeasure();
        }

        public override async void OnMeasure()
        {
            var count = ProjectManager.GetContainer<RegTS>().MeasCnt;

            Model.MeasureCount++;
            // MeasCnt 0 means one reading; otherwise the reading that brings the counter up to
            // MeasCnt ends the run.
            if (count == 0 || (count > 0 && Model.MeasureCount >= count))
            {
                await StopMeasure();
                Model.MeasureCount = 0;

                if (!_isMeasuring)
                {
                    _isMeasuring = true;

                    // 角出し有効面を作成
                    Model.SetCorneringBase1(MeasureData.HA, MeasureData.VA, MeasureData.SD);
                    // If generation fails, the screen stays put with the guard cleared, so the
                    // next Record measures again.
                    if (Model.CorneringModule.GeneratePlane())
                    {
                        await DirectJump(typeof(TSModeKadodashiResultViewModel));
                    }

                    _isMeasuring = false;
                }
            }
        }
    }
}
