/*
 * Runs the shared flow of the two-point distance screens. Each accepted reading appends raw HA,
 * raw VA, SD, VD and HD to five parallel lists and moves the display from point 1 to point 2 to
 * the result. In the result stage, every further reading is appended too, and the subclass's
 * Calculate turns the lists into slope, horizontal and vertical distance plus grade percent.
 * RegTS.MeasCnt sets how many measure events count as one reading, tracked in the shared
 * Model.MeasureCount. OnShown resets the stage, the lists and the counter.
 */
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using ProjectSally.Model;
using System;
using System.Collections.Generic;
using Brimeto.Ssi;

namespace ProjectSally.ViewModel
{
    public abstract class TSModeTaihenBaseViewModel : BaseTSModeProgramViewModel
    {
        #region プロパティ

        public bool IsVisiblePoint1
        {
            get { return _isVisiblePoint1; }
            set { Set(ref _isVisiblePoint1, value); }
        }

        public bool IsVisiblePoint2
        {
            get { return _isVisiblePoint2; }
            set { Set(ref _isVisiblePoint2, value); }
        }

        public bool IsVisiblePointResult
        {
            get { return _isVisiblePointResult; }
            set { Set(ref _isVisiblePointResult, value); }
        }

        public string SD
        {
            get { return _sd; }
            set { Set(ref _sd, value); }
        }

        public string HD
        {
            get { return _hd; }
            set { Set(ref _hd, value); }
        }

        public string VD
        {
            get { return _vd; }
            set { Set(ref _vd, value); }
        }

        public string VP
        {
            get { return _vp; }
            set { Set(ref _vp, value); }
        }

        #endregion

        /// <summary>
        /// OnMeasure awaits inside, so another event can arrive mid-processing. This flag makes
        /// that event skip without appending a second reading.
        /// </summary>
        private bool _isMeasuring;
        /// <summary>
        /// The five lists share one index per reading, and Calculate relies on them having equal
        /// counts.
        /// </summary>
        protected List<double> _has = new List<double>();
        protected List<double> _vas = new List<double>();
        protected List<double> _sds = new List<double>();
        protected List<double> _vds = new List<double>();
        protected List<double> _hds = new List<double>();
        protected bool _isVisiblePoint1 = true;
        protected bool _isVisiblePoint2;
        protected bool _isVisiblePointResult;
        private string _sd;
        private string _hd;
        private string _vd;
        private string _vp;
        
        private TSModeDataModel Model => TSModeDataModel.Instance();

        /// <summary>
        /// 算出
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="hd"></param>
        /// <param name="vd"></param>
        /// <param name="vp"></param>
        protected abstract void Calculate(out double sd, out double hd, out double vd, out double vp);

        public TSModeTaihenBaseViewModel()
        {
            // ファンクションキー名称指定
            SetButtonText(0, Properties.Resources.End);
        }

        public override async void OnButton0()
        {
            await ProgramEnd();
        }

        public override void OnShown()
        {
            IsVisiblePoint1 = true;
            IsVisiblePoint2 = false;
            IsVisiblePointResult = false;
            _has.Clear();
            _vas.Clear();
            _sds.Clear();
            _vds.Clear();
            _hds.Clear();
            Model.MeasureCount = 0;
        }

        public override async void OnRecord()
        {
            // The counter is reset and OnRec set before measuring starts, so the count of the new
            // run begins at zero.
            Model.MeasureCount = 0;
            Model.OnRec = true;
            // 記録する
            await StartMeasure();
        }

        public override async void OnMeasure()
        {
            int mc = ProjectManager.GetContainer<RegTS>().MeasCnt;
            Model.MeasureCount++;
            bool execFlg = false;
            // In the result stage with MeasCnt 0, every event is used and measuring is not
            // stopped, so results keep updating. With MeasCnt 3, events 1 and 2 are skipped, and
            // event 3 stops measuring, resets the count and is used.
            if (IsVisiblePointResult)
            {
                if (mc == 0)
                {
                    execFlg = true;
                }
                if (mc > 0 && Model.MeasureCount >= mc)
                {
                    execFlg = true;
                    await StopMeasure();
                    Model.MeasureCount = 0;
                }
            }
            else
            {
                // Before the result stage, measuring is always stopped after an accepted reading,
                // so the next point can be aimed at.
                if (mc == 0 || (mc > 0 && Model.MeasureCount >= mc))
                {
                    execFlg = true;
                    await StopMeasure();
                    Model.MeasureCount = 0;
                }
            }
            if (execFlg)
            {
                if (!_isMeasuring)
                {
                    _isMeasuring = true;

                    // The stage advances before the append. After the first reading, point 2 shows
                    // with one entry. After the second, the result shows with two entries, so
                    // Calculate never sees fewer than two.
                    if (IsVisiblePoint1)
                    {
                        IsVisiblePoint1 = false;
                        IsVisiblePoint2 = true;
                    }
                    else if (IsVisiblePoint2)
                    {
                        IsVisiblePoint2 = false;
                        IsVisiblePointResult = true;
                    }

                    _has.Add(MeasureData.RawHA);
                    _vas.Add(MeasureData.RawVA);

                    _sds.Add(MeasureData.SD);
                    _vds.Add(MeasureData.VD);
                    _hds.Add(MeasureData.HD);

                    if (IsVisiblePointResult)
                    {
                        double sd, hd, vd, vp;
                        Calculate(out sd, out hd, out vd, out vp);

                        SD = string.Format("{0:F3}m", sd);
                        HD = string.Format("{0:F3}m", hd);
                        VD = string.Format("{0:F3}m", vd);
                        VP = string.Format("{0:F2} %", vp);

                        // With MeasCnt 0, measuring is restarted after each result to keep the
                        // result updating.
                        if (mc == 0)
                        {
                            await StartMeasure();
                        }
                    }

                    _isMeasuring = false;
                }
            }
        }

        /// <summary>
        /// 座標計算
        /// </summary>
        /// <param name="ha"></param>
        /// <param name="hd"></param>
        /// <param name="vd"></param>
        /// <returns></returns>
        protected Xyz CalcCoordinate(double ha, double hd, double vd)
        {
            // All points are placed in one local frame, with the instrument at the origin, a point
            // on +X as the reference direction and height 0. Distances between two points computed
            // this way do not depend on real coordinates.
            var orgCoord = new Xyz(0, 0, 0);
            var xPlusCoord = new Xyz(10, 0, 0);
            var hi = 0.0;
            var ret = BasicCalc.CalcCoordinate(orgCoord, xPlusCoord, 0, 0, hi, ha, hd, vd);
            return RoundUtility.Coordinate(ret);
        }
    }
}
