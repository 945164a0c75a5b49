/*
 * Centers from one measured point plus two angle-only sightings. IsVisiblePoint1 to
 * IsVisiblePoint3 act as a three-stage state that the view shows one at a time. In stage 1,
 * OnRecord starts measurement, and OnMeasure, once the RegTS averaging count is reached, stores
 * HA, VA and SD as the face and moves to stage 2. In stages 2 and 3, OnRecord takes only the
 * current HA and VA as the left and right sightings, and the third sighting generates the plane
 * from all three and jumps to the result screen.
 */
using ProjectSally.Model;
using System;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 心出し_2点測定ViewModel
    /// </summary>
    public class TSModeShindashi2PointViewModel : BaseTSModeProgramViewModel
    {
        public bool IsVisiblePoint1
        {
            get => _isVisiblePoint1;
            set => Set(ref _isVisiblePoint1, value);
        }
        protected bool _isVisiblePoint1 = true;

        public bool IsVisiblePoint2
        {
            get => _isVisiblePoint2;
            set => Set(ref _isVisiblePoint2, value);
        }
        protected bool _isVisiblePoint2 = false;

        public bool IsVisiblePoint3
        {
            get => _isVisiblePoint3;
            set => Set(ref _isVisiblePoint3, value);
        }
        protected bool _isVisiblePoint3 = false;

        // 子モデル *************************************
        private TSModeDataModel Model => TSModeDataModel.Instance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TSModeShindashi2PointViewModel() : base()
        {
            // 左右ボタン初期化・表示
            this.SetButtonText(0, Properties.Resources.End);
        }

        #region Override

        public override async void OnShown()
        {
            // Each visit restarts at stage 1, stops any running measurement and clears the
            // counter.
            IsVisiblePoint1 = true;
            IsVisiblePoint2 = false;
            IsVisiblePoint3 = false;
            await StopMeasure();

            Model.MeasureCount = 0;
        }
        public override async void OnButton0()
        {
            await ProgramEnd();
        }

        public override async void OnRecord()
        {
            if (IsVisiblePoint1)
            {
                Model.MeasureCount = 0;
                Model.OnRec = true;
                await StartMeasure();
            }
            else if (IsVisiblePoint2)
            {
                // Stage 2 reads the current angles at once without starting a measurement, and no
                // distance is kept for this sighting.
                Model.SetCenteringLeft(MeasureData.HA, MeasureData.VA);
                SoundManager.Play(SoundType.RecData);
                IsVisiblePoint1 = false;
                IsVisiblePoint2 = false;
                IsVisiblePoint3 = true;
            }
            else
            {
                Model.SetCenteringRight(MeasureData.HA, MeasureData.VA);
                SoundManager.Play(SoundType.RecData);
                // 面出しモジュールで計算をやらせて数値を表示用に整理する
                if (Model.CenteringModule.GeneratePlane(Model.CenteringFace, Model.CenteringLeft, Model.CenteringRight))
                {
                    await DirectJump(typeof(TSModeShindashiResultViewModel));
                }
            }
        }

        public override async void OnMeasure()
        {
            int mc = ProjectManager.GetContainer<RegTS>().MeasCnt;
            Model.MeasureCount++;

            if (mc == 0 || (mc > 0 && !(Model.MeasureCount < mc)))
            {
                await StopMeasure();
                Model.MeasureCount = 0;


                if (!IsMeasuring)
                {
                    IsMeasuring = true;

                    // Only stage 1 changes stage here. In stages 2 and 3 this method still counts
                    // and stops measurement at the threshold, but stores nothing.
                    if (IsVisiblePoint1)
                    {
                        Model.SetCenteringFace(MeasureData.HA, MeasureData.VA, MeasureData.SD);
                        IsVisiblePoint1 = false;
                        IsVisiblePoint2 = true;
                        IsVisiblePoint3 = false;
                    }
                    IsMeasuring = false;
                }

            }
        }

        bool IsMeasuring = false;

        #endregion
    }
}
