/*
 * Takes two observations for a corner plane. The IsVisiblePoint1/IsVisiblePoint2 pair records
 * which point the next completed reading belongs to. The first reading becomes base point 1 in the
 * shared model and the flags move to point 2. The second becomes base point 2, and the shared
 * cornering module then tries to build a plane. Success jumps to the result view; failure resets
 * to point 1. On entry the screen stops measuring, resets the counter and offers Skip if a plane
 * already exists.
 */
using ProjectSally.Model;
using ProjectSally.View;
using Melvovex;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 角出し２点観測の表示ロジックを実装します。
    /// </summary>
    public class TSModeKadodashi2PointViewModel : BaseTSModeProgramViewModel
    {
        // 角出し1点目、2点目用
        public bool IsVisiblePoint1
        {
            get { return _isVisiblePoint1; }
            set { this.Set(ref _isVisiblePoint1, value); }
        }
        /// <summary>
        /// True while the next completed reading is the first point; the code keeps it opposite to
        /// _isVisiblePoint2.
        /// </summary>
        protected bool _isVisiblePoint1 = true;
        public bool IsVisiblePoint2
        {
            get { return _isVisiblePoint2; }
            set { this.Set(ref _isVisiblePoint2, value); }
        }
        protected bool _isVisiblePoint2 = false;

        private bool _isMeasuring = false;

        private TSModeDataModel Model
        {
            get { return TSModeDataModel.Instance(); }
        }

        public TSModeKadodashi2PointViewModel()
        {
            SetButtonText(0, Properties.Resources.End);
        }


        public override async void OnShown()
        {
            // Every show restarts at point 1, so a first point taken on an earlier visit is not
            // continued on the screen.
            IsVisiblePoint1 = true;
            IsVisiblePoint2 = false;
            await StopMeasure();
            Model.MeasureCount = 0;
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
            if (count == 0 || (count > 0 && Model.MeasureCount >= count))
            {
                await StopMeasure();
                Model.MeasureCount = 0;

                if (!_isMeasuring)
                {
                    // Skip is hidden once a reading completes, since a new plane is being
                    // assembled.
                    SetButtonText(3, string.Empty);
                    _isMeasuring = true;
                    // The flag, not the page, decides whether the reading is stored as base 1 or
                    // base 2.
                    if (IsVisiblePoint1)
                    {// 基準点
                        Model.SetCorneringBase1(MeasureData.HA, MeasureData.VA, MeasureData.SD);
                        IsVisiblePoint1 = false;
                        IsVisiblePoint2 = true;
                    }
                    else
                    {
                        // Point1, Point2 を与て角出し有効面を作成
                        Model.SetCorneringBase2(MeasureData.HA, MeasureData.VA, MeasureData.SD);
                        // Generation uses both base points stored in the shared model, so they
                        // must come from this pair of readings.
                        if (Model.CorneringModule.GeneratePlane())
                        {
                            await DirectJump(typeof(TSModeKadodashiResultViewModel));
                        }
                        else
                        {
                            // On failure both points must be observed again, starting with point
                            // 1.
                            IsVisiblePoint1 = true;
                            IsVisiblePoint2 = false;
                        }
                    }
                    // Cleared after either branch, including after the awaited jump, so the guard
                    // does not stay set.
                    _isMeasuring = false;
                }
            }
        }
    }
}
