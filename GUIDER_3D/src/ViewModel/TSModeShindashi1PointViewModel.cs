/*
 * Centers from a single sighting. OnRecord resets the counter and starts measurement. OnMeasure
 * counts incoming results against the RegTS averaging count; once the count is reached, it stops
 * measuring and stores HA, VA and SD as the centering face. It then jumps to the result screen
 * when a plane can be generated from that face.
 */
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 心出し_1点測定ViewModel
    /// </summary>
    public class TSModeShindashi1PointViewModel : BaseTSModeProgramViewModel
    {
        /// <summary>
        /// 測定中
        /// </summary>
        private bool _isMeasuring = false;

        private TSModeDataModel Model => TSModeDataModel.Instance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TSModeShindashi1PointViewModel() : base()
        {
            this.SetButtonText(0, Properties.Resources.End);
        }

        #region Override

        public override async void OnShown()
        {
            // Any measurement still running is stopped and the counter is cleared, so averaging
            // starts fresh on each visit.
            await base.StopMeasure();
            Model.MeasureCount = 0;
        }

        public override async void OnButton0()
        {
            await ProgramEnd();
        }

        public override async void OnRecord()
        {
            Model.MeasureCount = 0;
            Model.OnRec = true;
            await base.StartMeasure();
        }

        public override async void OnMeasure()
        {
            int  mc = ProjectManager.GetContainer<RegTS>().MeasCnt;
            Model.MeasureCount++;

            if (mc == 0 || (mc > 0 && !(Model.MeasureCount < mc)))
            {
                await base.StopMeasure();
                Model.MeasureCount = 0;
                // The flag stays raised across the awaited jump, so an OnMeasure arriving during
                // it skips plane generation. When GeneratePlane returns false the page stays, and
                // a new Record starts another measurement.
                if (!_isMeasuring)
                {
                    _isMeasuring = true;
                    Model.SetCenteringFace(MeasureData.HA, MeasureData.VA, MeasureData.SD);

                    if (Model.CenteringModule.GeneratePlane(Model.CenteringFace))
                    {
                        await DirectJump(typeof(TSModeShindashiResultViewModel));
                    }
                    _isMeasuring = false;
                }

            }
        }

        #endregion
    }
}
