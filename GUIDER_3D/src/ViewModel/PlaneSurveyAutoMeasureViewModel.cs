/*
 * Runs an automatic survey over the shared model's AutoPointList, always working on the head
 * entry: turn the instrument to the stored angles, reset the horizontal circle at positions 2 and
 * 4, take angles and, where needed, two distance readings, write a database row, then drop the
 * entry and move on. In All mode DoAutoAll loops over the list with target-lock checks. In Half
 * mode each point waits for the record action, which arrives through OnRecord. Distance readings
 * come back through OnMeasure, so DoMeasure only starts them and OnMeasure finishes the record. A
 * one-second timer, the sensor events and the abort command change shared boolean flags, and the
 * waiting loops poll those flags to stop, pause or resume.
 */
using Melvovex.Calc;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Ssi.Connection;

namespace ProjectSally.ViewModel
{
    public class PlaneSurveyAutoMeasureViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// Static, so all instances share it; each constructor replaces it with a new timer whose
        /// Tick runs OnPopupTimer once a second.
        /// </summary>
        private static System.Windows.Threading.DispatcherTimer _PopupTimer;

        #region "定義ブロック"

        /// <summary>
        /// Reads the singleton on each access, so the point lists, mode and search point used here
        /// are the same objects that other screens read and change.
        /// </summary>
        private ProjectSally.Model.PlaneSurveyInstPointModel _instance
        {
            get
            {
                return ProjectSally.Model.PlaneSurveyInstPointModel.Instance();
            }
        }

        public SyncCommand DoAbortCommand { get; }

        //プライベート変数
        private int _index = 1;
        /// <summary>
        /// Point count captured in Init; it is the denominator of the progress display while _index
        /// counts up from 1.
        /// </summary>
        private int _listCount = 0;
        /// <summary>
        /// Set per point in DoMeasure; when true the vertical angle is stored along with the
        /// horizontal angle.
        /// </summary>
        private bool _isNeedVertical = false;
        /// <summary>
        /// True while a two-reading distance measurement is running; OnMeasure ignores results
        /// unless it is set.
        /// </summary>
        private bool _isRecode = false;
        /// <summary>
        /// False before the first distance result and true after it, so OnMeasure puts the first
        /// reading in SD1 and the second in SD2.
        /// </summary>
        private bool _isReMeasure = false;
        /// <summary>
        /// Record for the head point: created in DoNextPoint, filled by DoMeasure or OnMeasure,
        /// completed by CopyData and written by RecodData.
        /// </summary>
        private PlaneSurveyPointInfoBaseModel _measurePoint = null;
        /// <summary>
        /// Set by the servo callback TrunFinish; DoTurn polls it to know the turn has ended.
        /// </summary>
        private bool _isTrunFinsh = false;
        /// <summary>
        /// Release signal for MeasureEnd. DoRecode sets it after moving to the next point, and the
        /// cancel and connection handlers set it so the wait can end.
        /// </summary>
        private bool _isAutoMeasure = false;
        /// <summary>
        /// Polled by DoTurn, WaitChangeHA, TargetLocked and MeasureEnd, which return false once it
        /// is set. The abort command sets it, and so does the timer in All mode.
        /// </summary>
        private bool _isCancel = false;
        /// <summary>
        /// True from Init until AutoDataClear; sensor events stop the run only while it is set.
        /// </summary>
        private bool _isDisplay = false;
        /// <summary>
        /// Set by the timer in All mode after a popup interrupted the loop; the next OnRecord
        /// consumes it and restarts the loop.
        /// </summary>
        private bool _isAllRestart = false;
        /// <summary>
        /// Arms the popup timer; the timer acts once and then clears this flag.
        /// </summary>
        private bool _isTimerRestart = false;
        /// <summary>
        /// Half mode only: OnRecord does nothing until DoTurn or the timer sets this, and it clears
        /// the flag as soon as it is used.
        /// </summary>
        private bool _isRecEnable = false;
        /// <summary>
        /// Circle shifts caused by the resets at positions 2 (2L) and 4 (3r). ConvertHA adds both
        /// to the stored horizontal angles of later points. Zero means not yet known; CheckOffset
        /// or ChangeHA fills it in.
        /// </summary>
        private double _ha2LOffest = 0;
        private double _ha3rOffest = 0;

        //バインドプロパティ
        private string _pointTotal = string.Empty;
        /// <summary>
        /// Progress text such as "[3/12]", built by SetPointTotal.
        /// </summary>
        public string PointTotal
        {
            get { return _pointTotal; }
            set { Set(ref _pointTotal, value); }
        }

        private string _pointData = string.Empty;
        /// <summary>
        /// Label for the current point, built by SetPointData.
        /// </summary>
        public string PointData
        {
            get { return _pointData; }
            set { Set(ref _pointData, value); }
        }

        private int _progressVal = 0;
        /// <summary>
        /// Whole percent of the run; for example, point 3 of 12 gives 25.
        /// </summary>
        public int ProgressVal
        {
            get { return _progressVal; }
            set { Set(ref _progressVal, value); }
        }

        #endregion

        public PlaneSurveyAutoMeasureViewModel() : base(ProgramType.PlaneSurvey)
        {
            DoAbortCommand = new SyncCommand(DoAbort);
            Fullscreen = true;
            // Only connection-state and measurement-canceled events are received; they arrive in
            // FacadeConnectionState and FacadeMeasurementCanceled.
            SubscribeSensorEvent(ProjectSally.Ssi.SensorEventType.ConnectionState, ProjectSally.Ssi.SensorEventType.MeasurementCanceled);

            // The timer is created stopped; Init starts it.
            _PopupTimer = new System.Windows.Threading.DispatcherTimer(System.Windows.Threading.DispatcherPriority.Background);
            _PopupTimer.Interval = TimeSpan.FromSeconds(1);
            _PopupTimer.Tick += OnPopupTimer;
        }

        /// <summary>
        /// Removes the sensor handlers registered in the constructor.
        /// </summary>
        public override void Dispose()
        {
            //全てのセンサーイベントのイベントハンドラを解除する
            UnsubscribeSensorEvent();
        }

        /// <summary>
        /// Runs each time the screen is shown. It resets state and turns to the first point; in All
        /// mode it then enters the loop, and in Half mode the run continues from OnRecord.
        /// </summary>
        public override async void OnShown()
        {
            Init();

            await DoNextPoint();

            if (_instance.AutoMeasureMode == AutoMeasureMode.All)
            {
                await DoAutoAll();
            }
        }

        /// <summary>
        /// Handles distance results while _isRecode is set, which DoMeasure sets after starting a
        /// measurement. The first result only fills SD1. The second stops measuring, stores SD2 and
        /// the current angles, then calls DoRecode. If _isCancel is set, measuring stops and both
        /// flags clear without recording. Any exception clears both flags, so the next start begins
        /// again with SD1.
        /// </summary>
        public override async void OnMeasure()
        {
            try
            {
                if (_isRecode)
                {
                    if (_isCancel)
                    {
                        await StopMeasure();
                        _isRecode = false;
                        _isReMeasure = false;
                        return;
                    }

                    if (_isReMeasure)
                    {
                        await StopMeasure();
                        _measurePoint.SD2 = MeasureData.SD;
                        _isReMeasure = false;

                        if (_isNeedVertical)
                        {
                            _measurePoint.VA = MeasureData.VA;
                        }

                        _measurePoint.HA = MeasureData.HA;
                        _isRecode = false;

                        await DoRecode();
                    }
                    else
                    {
                        _measurePoint.SD1 = MeasureData.SD;
                        _isReMeasure = true;
                    }
                }
            }
            catch
            {
                _isRecode = false;
                _isReMeasure = false;
                return;
            }
        }

        public override async void OnRecord()
        {
            // Clearing this first means distance results from an earlier start are ignored from
            // now on.
            _isRecode = false;
            if (_instance.AutoMeasureMode == AutoMeasureMode.Half)
            {
                // One record per enable: the flag clears before measuring, so repeated presses do
                // nothing until DoTurn or the timer sets it again.
                if (!_isRecEnable) return;

                // Re-arms the timer so a popup shown during this record can re-enable recording.
                if (!_isTimerRestart) _isTimerRestart = true;
                _isRecEnable = false;

                //計測
                if (!await DoMeasure())
                    return;

                await DoRecode();
            }
            else
            {
                // In All mode the record action only resumes a loop that the timer paused.
                if (_isAllRestart)
                {
                    _isAllRestart = false;
                    await DoAutoAllRestart();
                }
            }
        }

        /// <summary>
        /// Shows the head point and turns to it without removing it; MeasurePointUpdate removes it
        /// after the record is written.
        /// </summary>
        private async Task DoNextPoint()
        {
            List<PlaneSurveyPointInfoBaseModel> list = _instance.AutoPointList;

            if (list.Count == 0)
                return;

            PlaneSurveyPointInfoBaseModel point = list[0];

            PointTotal = SetPointTotal(_index, _listCount);

            SetData(point);

            // Example: _index 3 and _listCount 12 give 25.0, and the int cast gives 25; fractions
            // are truncated.
            double val = (double)_index / (double)_listCount * 100;
            ProgressVal = (int)val;

            // If the turn fails or is cancelled, this returns before a new record object is
            // created.
            if (!await DoTurn(point))
            {
                return;
            }

            _measurePoint = null;

            switch (point.TsuikaiType)
            {
                case TsuikaiPointType.BackSight:
                    _measurePoint = new PlaneSurveyPointInfoBackSightModel();
                    break;
                case TsuikaiPointType.Collimation:
                    _measurePoint = new PlaneSurveyPointInfoCollimationModel();
                    break;
                // For any other point type, _measurePoint stays null. DoMeasure, CopyData and
                // RecodData then skip it.
                default:
                    return;
            }
        }

        /// <summary>
        /// Removes the head point just recorded and reports whether another remains; true tells
        /// DoRecode to call DoNextPoint. _index only grows when a next point exists.
        /// </summary>
        private async Task<bool> MeasurePointUpdate()
        {
            if (_instance.AutoPointList.Count > 0)
            {
                int tsukaiNumber = _instance.AutoPointList[0].TsuikaiNumber;
                _instance.AutoPointList.RemoveAt(0);

                if (_instance.AutoPointList.Count == 0)
                {
                    return false;
                }

                _index++;

                if (_instance.AutoMeasureMode == AutoMeasureMode.Half)
                {
                    //追加点音声
                    if (!_instance.AutoPointList.Any(x => x.TsuikaiNumber == tsukaiNumber))
                    {
                        // Integer division maps 1 to 1, 3 to 2 and 5 to 3, matching the three Play
                        // calls.
                        int number = ((tsukaiNumber / 2) + 1);

                        switch (tsukaiNumber)
                        {
                            case 1:
                            case 3:
                            case 5:
                                if (number == 1) SoundManager.Play(SoundType.Tsuikai1);
                                if (number == 2) SoundManager.Play(SoundType.Tsuikai2);
                                if (number == 3) SoundManager.Play(SoundType.Tsuikai3);

                                await Task.Run(() => System.Threading.Thread.Sleep(3000));
                                break;
                            default:
                                break;
                        }
                    }
                }

                return true;
            }

            return false;
        }

        private string SetPointTotal(int index, int total)
        {
            // Formats, for example, index 3 and total 12 as "[3/12]".
            return string.Format("[{0}/{1}]", index.ToString(), total.ToString());
        }

        private void SetData(PlaneSurveyPointInfoBaseModel item)
        {
            PointData = SetPointData(item.TsuikaiNumber, item.DataType, item.SelectCoord.No, item.SelectCoord.Name);
        }

        private string SetPointData(int tsuikainumber, TsuikaiType tsuikaitype, int pointNo, string pointName)
        {
            // An empty name is replaced by two full-width spaces so the final brackets keep a
            // width; the result reads like "(1L) [type] [5/name]".
            if (string.IsNullOrEmpty(pointName)) pointName = "　　";
            return string.Format("({0}) [{1}] [{2}/{3}]", StrTsuikaNumber(tsuikainumber), StrDataType(tsuikaitype), pointNo.ToString(), pointName);
        }

        private string StrTsuikaNumber(int tsuikaiNumber)
        {
            // Position numbers 0 to 5 map to these labels; any other value gives an empty label.
            switch (tsuikaiNumber)
            {
                case 0: //1r
                    return "1r";
                case 1: //1L
                    return "1L";
                case 2: //2L
                    return "2L";
                case 3: //2r
                    return "2r";
                case 4: //3r
                    return "3r";
                case 5: //3L
                    return "3L";
                default:
                    return string.Empty;
            }
        }

        public string StrDataType(TsuikaiType tsuikaitype)
        {
            // None maps to the backsight text; unlisted values give an empty string.
            switch (tsuikaitype)
            {
                case TsuikaiType.Multilateral:
                    return Properties.Resources.MultilateralPoint;
                case TsuikaiType.Boundary:
                    return Properties.Resources.BoundaryPoint;
                case TsuikaiType.Protruding:
                    return Properties.Resources.ProtrudingPoint;
                case TsuikaiType.Situation:
                    return Properties.Resources.SituationPoint;
                case TsuikaiType.None:
                    return Properties.Resources.BacksightPoint;
                default:
                    return string.Empty;
            }
        }

        private void DoAbort()
        {
            // Setting the flag before DoStop makes the polling loops that are still running return
            // false instead of going on.
            _isCancel = true;

            DoStop(0);
        }

        /// <summary>
        /// Ends the run. The head point is saved as the model's SearchPoint and TsuikaiNumber for
        /// the F2 screen, then the message for errorCode is shown. Callers pass 0 from DoAbort, 1
        /// from WaitChangeHA and TargetLocked, 2 from FacadeMeasurementCanceled and 3 from
        /// FacadeConnectionState. With an empty list it does nothing, so calls made after
        /// AutoDataClear emptied the list have no effect.
        /// </summary>
        private async void DoStop(int errorCode)
        {
            if (_instance.AutoPointList.Count > 0)
            {
                _instance.SearchPoint = _instance.AutoPointList[0];
                _instance.TsuikaiNumber = _instance.AutoPointList[0].TsuikaiNumber;

                AutoDataClear();
                await DirectJump(typeof(PlaneSurveyF2ViewModel));

                switch (errorCode)
                {
                    case 0:
                        await App.Error(ProjectSally.Properties.Resources.TsuikaiAutoAbortTitle, Properties.Resources.ErrorTsuikaiAutoAbort, IconType.Error, true);
                        break;
                    case 1:
                        await App.Error(ProjectSally.Properties.Resources.TsuikaiAutoAbortTitle, Properties.Resources.ErrorTsuikaiAutoPrism, IconType.Error, true);
                        break;
                    case 2:
                        await App.Error(ProjectSally.Properties.Resources.TsuikaiAutoAbortTitle, Properties.Resources.ErrorTsuikaiAutoMeasure, IconType.Error, true);
                        break;
                    case 3:
                        await App.Error(ProjectSally.Properties.Resources.TsuikaiAutoAbortTitle, Properties.Resources.ErrorTsuikaiLinkDown, IconType.Error, true);
                        break;
                }
            }
        }

        /// <summary>
        /// Points the instrument at a point. Returns false when the point is null, the link is
        /// down, the servo rejects the turn, _isCancel is set or the circle reset in ChangeHA
        /// fails.
        /// </summary>
        private async Task<bool> DoTurn(PlaneSurveyPointInfoBaseModel point)
        {
            if (point == null)
                return false;

            if (!ProjectSally.Ssi.ConnectionManager.IsConnected)
            {
                return false;
            }

            // In All mode the prism target is off during the turn, switches to Glass after it, and
            // the settle wait below is 5 seconds. In Half mode the wait is 1 second, or 2 seconds
            // if the target is already locked.
            if (_instance.AutoMeasureMode == AutoMeasureMode.All)
            {
                //プリズムモードを[オフ]に変更する
                ProjectSally.Ssi.TargetsManager.SetPrismTarget(Brimeto.Ssi.Interfaces.TotalStation.Targets.WorkingMode.Off);
            }

            //鉛直角を計算する
            if (ConvertHA(point, out double ha))
            {
                _isTrunFinsh = false;
                double va = AngUtil.VerticalAngleOffset(point.VA);
                if (ProjectSally.Ssi.ServoManager.TurnToAngles(ha, va, TrunFinish))
                {
                    // Polls every 100 ms on a worker thread; the loop ends only when TrunFinish
                    // runs.
                    while (!_isTrunFinsh)
                    {
                        await Task.Run(() => System.Threading.Thread.Sleep(100));
                    }
                }
                else
                {
                    return false;
                }
            }

            if (_isCancel)
            {
                return false;
            }

            //プリズムモードを[鏡]に変更する
            if (_instance.AutoMeasureMode == AutoMeasureMode.All)
            {
                ProjectSally.Ssi.TargetsManager.SetPrismTarget(Brimeto.Ssi.Interfaces.TotalStation.Targets.WorkingMode.Glass);
            }

            if (_instance.AutoMeasureMode == AutoMeasureMode.Half)
            {
                //1000ms待機する
                await Task.Run(() => System.Threading.Thread.Sleep(1000));
                if (ProjectSally.Ssi.TargetsManager.IsLocked)
                {
                    //1000ms待機する
                    await Task.Run(() => System.Threading.Thread.Sleep(1000));
                }
            }
            else
            {
                await Task.Run(() => System.Threading.Thread.Sleep(5000));
            }

            //水平角を変更する
            if (!await ChangeHA(point))
            {
                return false;
            }

            if (_isCancel)
            {
                return false;
            }

            // Half mode: the prism is switched off if it is on, then a sound plays, and only then
            // is the record action enabled.
            if (_instance.AutoMeasureMode == AutoMeasureMode.Half)
            {
                //プリズムモードを[オフ]に変更する
                if (ProjectSally.Ssi.TargetsManager.IsPrism)
                {
                    ProjectSally.Ssi.TargetsManager.SetPrismTarget(Brimeto.Ssi.Interfaces.TotalStation.Targets.WorkingMode.Off);
                }

                //音声の再生
                SoundManager.Play(SoundType.KanRec);
                _isRecEnable = true;
            }

            return true;
        }

        private void TrunFinish()
        {
            _isTrunFinsh = true;
        }

        /// <summary>
        /// Computes the target horizontal angle. Position 1 keeps the stored HA, because circle
        /// resets happen only at positions 2 and 4. Other positions add both offsets and normalize;
        /// for example, stored 1.0 with a 2L offset of 0.5 and a 3r offset of 0 gives 1.5. The
        /// angle is computed either way, and the return value is CheckOffset's answer.
        /// </summary>
        public bool ConvertHA(PlaneSurveyPointInfoBaseModel point, out double ha)
        {
            ha = double.NaN;

            if (point == null)
                return false;

            if (point.TsuikaiNumber == 1)
            {
                ha = point.HA;
                return true;
            }

            bool v = CheckOffset(point);
            double val = point.HA + _ha2LOffest + _ha3rOffest;
            ha = AngUtil.Normalize(val);

            return v;
        }

        /// <summary>
        /// Decides whether the stored angle can be used and fills unknown offsets from recorded
        /// backsights in CurrentPointList, which RecodData reloads after each write. An empty list
        /// gives false. A backsight needs a recorded entry with the same position number and
        /// returns before any offset work.
        /// </summary>
        private bool CheckOffset(PlaneSurveyPointInfoBaseModel point)
        {
            if (point == null)
                return false;

            if (point.TsuikaiNumber == 1)
                return true;

            if (_instance.CurrentPointList.Count == 0)
                return false;

            List<PlaneSurveyPointInfoBaseModel> list = _instance.CurrentPointList;

            if (point.TsuikaiType == TsuikaiPointType.BackSight)
            {
                return list.Count(x => x.TsuikaiNumber == point.TsuikaiNumber) > 0;
            }

            if (point.TsuikaiNumber > 1)
            {
                //2Lの文字盤の水平角から差分を計算する
                if (_ha2LOffest == 0)
                {
                    var backsight1 = list.Where(x => x.TsuikaiNumber == 1 && x.TsuikaiType == TsuikaiPointType.BackSight).FirstOrDefault();
                    var backsight2 = list.Where(x => x.TsuikaiNumber == 2 && x.TsuikaiType == TsuikaiPointType.BackSight).FirstOrDefault();
                    if ((backsight1 != null) && (backsight2 != null))
                    {
                        _ha2LOffest = backsight2.HA - backsight1.HA;
                    }
                }
            }

            if (point.TsuikaiNumber > 3)
            {
                //3rの文字盤の水平角から差分を計算する
                if (_ha3rOffest == 0)
                {
                    var backsight3 = list.Where(x => x.TsuikaiNumber == 3 && x.TsuikaiType == TsuikaiPointType.BackSight).FirstOrDefault();
                    var backsight4 = list.Where(x => x.TsuikaiNumber == 4 && x.TsuikaiType == TsuikaiPointType.BackSight).FirstOrDefault();
                    if ((backsight3 != null) && (backsight4 != null))
                    {
                        _ha3rOffest = backsight4.HA - backsight3.HA;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// At positions 2 and 4 the circle is set to the registered 2L or 3r angle, converted from
        /// DMS, and the offset is recorded as the new value minus the current reading. For example,
        /// registered 1.2 against a reading of 0.9 gives 0.3. The method then waits for the reading
        /// to change. Collimation points and other positions return true unchanged.
        /// </summary>
        private async Task<bool> ChangeHA(PlaneSurveyPointInfoBaseModel point)
        {
            if (point == null)
                return false;

            if (point.TsuikaiType == TsuikaiPointType.Collimation)
                return true;

            double measureHA = MeasureData.HA;

            switch (point.TsuikaiNumber)
            {
                case 2:
                    RegTsuikai reg2 = ProjectManager.GetContainer<RegTsuikai>();
                    double ha2L = AngUtil.DmsToRad(reg2.HorizontalAngle2L);
                    // With no reading (NaN), the previous offset is kept and only the circle reset
                    // is attempted.
                    if (!double.IsNaN(measureHA)) _ha2LOffest = ha2L - measureHA;

                    if (!ProjectSally.Ssi.AngleManager.SetHorizontalAngle(MeasureData.HA, ha2L))
                    {
                        return false;
                    }

                    return await WaitChangeHA(ha2L);
                case 4:
                    RegTsuikai reg3 = ProjectManager.GetContainer<RegTsuikai>();
                    double ha3r = AngUtil.DmsToRad(reg3.HorizontalAngle3r);
                    if (!double.IsNaN(measureHA)) _ha3rOffest = ha3r - measureHA;

                    if (!ProjectSally.Ssi.AngleManager.SetHorizontalAngle(MeasureData.HA, ha3r))
                    {
                        return false;
                    }

                    return await WaitChangeHA(ha3r);
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Polls the horizontal reading once per second until it equals the target when both are
        /// rounded to three decimals. Cancel returns false. After 11 one-second waits without a
        /// match, DoStop(1) ends the run. A NaN target returns false at once.
        /// </summary>
        private async Task<bool> WaitChangeHA(double ha)
        {
            if (double.IsNaN(ha))
                return false;

            ha = System.Math.Round(ha, 3);

            int count = 0;
            while (true)
            {
                if (_isCancel)
                {
                    return false;
                }

                double compHA = System.Math.Round(MeasureData.HA, 3);

                if (ha == compHA)
                {
                    break;
                }

                await Task.Run(() => System.Threading.Thread.Sleep(1000));

                if (count == 10)
                {
                    DoStop(1);
                    return false;
                }

                count++;
            }

            return true;
        }

        /// <summary>
        /// Takes the readings for the head point. Returns false when the list is empty or a
        /// distance measurement was started, in which case OnMeasure finishes the point. Otherwise
        /// it stores the current HA, and the VA if needed, and returns true, even when
        /// _measurePoint is null.
        /// </summary>
        private async Task<bool> DoMeasure()
        {
            if (_instance.AutoPointList.Count == 0)
            {
                return false;
            }

            PlaneSurveyPointInfoBaseModel point = _instance.AutoPointList[0];

            //必要項目を取得（水平のみをつ必要な場合は、倍角観測を行う）
            if (point.TsuikaiNumber == 1)
            {
                int distance = (point.TsuikaiType == TsuikaiPointType.BackSight) ? _instance.GetMaxDistance(_instance.AutoPointList) : (_instance.GetDistance(point.DataType));
                int vTsuikai = (point.TsuikaiType == TsuikaiPointType.BackSight) ? _instance.GetMaxVTsuikai(_instance.AutoPointList) : (_instance.GetVTsuikai(point.DataType));

                _isNeedVertical = (vTsuikai == 1);

                // A distance setting of 2 starts a measurement only when CheckBSDistanace accepts
                // the point; otherwise only angles are taken.
                if (distance == 2)
                {
                    if (CheckBSDistanace(point))
                    {
                        await StartMeasure();
                        _isRecode = true;
                        _isReMeasure = false;

                        return false;
                    }
                }
            }
            else
            {
                _isNeedVertical = false;
            }

            if (_measurePoint == null)
                return true;

            _measurePoint.HA = MeasureData.HA;

            if (_isNeedVertical)
                _measurePoint.VA = MeasureData.VA;

            return true;
        }

        /// <summary>
        /// Only position-1 points qualify. Collimation points always do; other types need SD1 that
        /// is not NaN and both SD1 and SD2 non-empty according to IsEmpty.
        /// </summary>
        private bool CheckBSDistanace(PlaneSurveyPointInfoBaseModel point)
        {
            if (point == null)
                return false;

            if (!(point.TsuikaiNumber == 1))
                return false;

            if (point.TsuikaiType == TsuikaiPointType.Collimation)
                return true;

            if (double.IsNaN(point.SD1))
                return false;

            return !point.SD1.IsEmpty() && !point.SD2.IsEmpty();
        }

        /// <summary>
        /// Writes the head point and advances. Returns true when another point follows or when the
        /// accuracy popup is accepted, and false when the write fails or the popup is declined.
        /// </summary>
        private async Task<bool> DoRecode()
        {
            PlaneSurveyPointInfoBaseModel point = _instance.AutoPointList[0];

            CopyData(point);

            //データを記録する。
            if (!RecodData())
            {
                return false;
            }

            SoundManager.Play(SoundType.RecData);

            //自動観測が終了したか判定し。終了していたらメッセージを表示して終了する。
            if (await MeasurePointUpdate())
            {
                await DoNextPoint();
                _isAutoMeasure = true;
                return true;
            }

            //終了処理
            AutoDeinit();

            //全自動計測用の点群リストの初期化
            AutoDataClear();

            //座標チェック
            if (await BaseViewModel.Popup.ShowAsync<bool>(PopupType.PlaneSurveyAccuracyCheck, null, new[] { PopupType.PlaneSurveySetting, PopupType.PlaneSurveyPrismSetting }))
            {
                //計測ステータスの更新
                if (_instance.SearchPoint == null)
                {
                    await DirectJump(typeof(PlaneSurveyReMeasureViewModel));
                }
                else
                {
                    if (_instance.SearchPoint.TsuikaiType == TsuikaiPointType.BackSight || _instance.SearchPoint.TsuikaiType == TsuikaiPointType.BackSightReMeasure)
                    {
                        await DirectJump(typeof(PlaneSurveyBackSightViewModel));
                    }
                    else
                    {
                        await DirectJump(typeof(PlaneSurveyViewModel2));
                    }
                }

                return true;
            }

            // Declined: end data is written and survey data cleared before returning to the
            // instrument point screen.
            _instance.RecodeEndData();
            _instance.TsuikaiDataClear();
            await DirectJump(typeof(PlaneSurveyInstPointViewModel));
            return false;
        }

        /// <summary>
        /// Copies the identifying fields from the list entry onto the record; measured angles and
        /// distances already on _measurePoint are kept.
        /// </summary>
        private void CopyData(PlaneSurveyPointInfoBaseModel point)
        {
            if (point == null)
                return;

            if (_measurePoint == null)
                return;

            _measurePoint.TsuikaiStationID = point.TsuikaiStationID;
            _measurePoint.TsuikaiNumber = point.TsuikaiNumber;
            _measurePoint.DataType = point.DataType;
            _measurePoint.TsuikaiType = point.TsuikaiType;
            _measurePoint.SelectCoord = point.SelectCoord;
            _measurePoint.FCode = point.FCode;
            _measurePoint.TH = point.TH;
            _measurePoint.InputType = point.InputType;
            _measurePoint.PrismConstant = point.PrismConstant;
            _measurePoint.Order = point.Order;
        }

        private bool RecodData()
        {
            if (_measurePoint == null)
                return false;

            // A NaN in any of these five values becomes 1e-37 before the write, so NaN is never
            // passed to the database row.
            double ha = double.IsNaN(_measurePoint.HA) ? 1e-37 : _measurePoint.HA;
            double va = double.IsNaN(_measurePoint.VA) ? 1e-37 : _measurePoint.VA;
            double sd1 = double.IsNaN(_measurePoint.SD1) ? 1e-37 : _measurePoint.SD1;
            double sd2 = double.IsNaN(_measurePoint.SD2) ? 1e-37 : _measurePoint.SD2;
            double fCode = double.IsNaN(_measurePoint.FCode) ? 1e-37 : _measurePoint.FCode;

            //常設点情報の更新
            DbCollimationData data = new DbCollimationData(0, _measurePoint.TsuikaiStationID, (int)_measurePoint.DataType, (int)_measurePoint.TsuikaiType, _measurePoint.TsuikaiNumber,
                                                           _measurePoint.SelectCoord.No, fCode, ha, va, sd1, sd2, _measurePoint.TH, _measurePoint.PrismConstant, _measurePoint.InputType, _measurePoint.Order);
            // After a successful write CurrentPointList is reloaded, so CheckOffset sees the new
            // row when the next point is turned to.
            if (Database.InsertOrUpdate(data))
            {
                _instance.InitCurrentPointList();
                return true;
            }

            return false;
        }

        /// <summary>
        /// All-mode loop on the head point. Each pass waits for target lock, then either records
        /// directly or, when a distance measurement started, clears _isAutoMeasure and waits in
        /// MeasureEnd until DoRecode (via OnMeasure) or an event sets it. It returns false on a
        /// lock or wait failure, breaks when DoRecode returns false, and ends when the list is
        /// empty.
        /// </summary>
        private async Task<bool> DoAutoAll()
        {
            if (_instance.AutoMeasureMode == AutoMeasureMode.Half)
            {
                return false;
            }

            while (_instance.AutoPointList.Count > 0)
            {
                //ターゲット捕捉の判定
                if (!await TargetLocked())
                {
                    return false;
                }

                //計測と記録
                if (!await DoMeasure())
                {
                    _isAutoMeasure = false;
                    if (!await MeasureEnd())
                    {
                        return false;
                    }
                }
                else
                {
                    if (!await DoRecode())
                    {
                        break;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Resumes after a popup pause. It clears the _isCancel the timer set, re-arms the timer,
        /// turns to the head point again without checking the result, and re-enters DoAutoAll.
        /// Returns false in Half mode or with an empty list.
        /// </summary>
        private async Task<bool> DoAutoAllRestart()
        {
            if (_instance.AutoMeasureMode == AutoMeasureMode.Half)
            {
                return false;
            }

            if (_instance.AutoPointList.Count > 0)
            {
                _isTimerRestart = true;
                _isCancel = false;

                PlaneSurveyPointInfoBaseModel point = _instance.AutoPointList[0];
                await DoTurn(point);
                await DoAutoAll();
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Waits for target lock, checking every 100 ms. After 31 waits (about 3.1 seconds)
        /// DoStop(1) ends the run; the timeout is checked before cancel.
        /// </summary>
        private async Task<bool> TargetLocked()
        {
            if (!ProjectSally.Ssi.ConnectionManager.IsConnected)
            {
                return false;
            }

            int count = 0;
            while (!ProjectSally.Ssi.TargetsManager.IsLocked)
            {
                await Task.Run(() => System.Threading.Thread.Sleep(100));

                if (count == 30)
                {
                    DoStop(1);
                    return false;
                }

                //キャンセルボタンクリックした場合
                if (_isCancel)
                {
                    return false;
                }

                count++;
            }

            // With the registered AutoLockOff setting, the prism target is switched off and the
            // loop waits 2 seconds before measuring.
            if (ProjectManager.GetContainer<RegCorr>().AutoLockOff)
            {
                ProjectSally.Ssi.TargetsManager.SetPrismTarget(Brimeto.Ssi.Interfaces.TotalStation.Targets.WorkingMode.Off);
                await Task.Run(() => System.Threading.Thread.Sleep(2000));
            }

            return true;
        }

        /// <summary>
        /// Waits in 100 ms steps until _isAutoMeasure becomes true. The link is only checked on
        /// entry; cancel returns false at any step.
        /// </summary>
        private async Task<bool> MeasureEnd()
        {
            //リンクダウンが発生した場合も終了
            if (!ProjectSally.Ssi.ConnectionManager.IsConnected)
            {
                return false;
            }

            while (!_isAutoMeasure)
            {
                //キャンセルボタンクリックした場合
                if (_isCancel)
                {
                    return false;
                }

                await Task.Run(() => System.Threading.Thread.Sleep(100));
            }

            return true;
        }

        protected override void FacadeMeasurementCanceled()
        {
            // Only while the screen is active: setting _isAutoMeasure lets MeasureEnd stop
            // waiting, then DoStop(2) ends the run.
            if (_isDisplay)
            {
                _isAutoMeasure = true;

                DoStop(2);
            }
        }

        protected override void FacadeConnectionState(ConnectionState e)
        {
            if (_isDisplay)
            {
                // Only Closing and Closed stop the run, with code 3; other connection states are
                // ignored.
                if (e == ConnectionState.Closing || e == ConnectionState.Closed)
                {
                    _isAutoMeasure = true;

                    DoStop(3);
                }
            }
        }

        #region タイマー処理
        /// <summary>
        /// Acts only when armed and a popup is showing, since IsCurrent(None) means no popup, and
        /// it disarms itself. In All mode it sets _isCancel so the polling loops give up, and
        /// _isAllRestart so the next OnRecord restarts. In Half mode it re-enables recording.
        /// </summary>
        private void OnPopupTimer(object sender, EventArgs e)
        {
            if (!_isTimerRestart)
                return;

            if (PopupMaster.IsCurrent(PopupType.None))
                return;

            _isTimerRestart = false;
            _isAutoMeasure = false;

            if (_instance.AutoMeasureMode == AutoMeasureMode.All)
            {
                _isCancel = true;
                _isAllRestart = true;
            }
            else
            {
                _isRecEnable = true;
            }
        }

        #endregion

        /// <summary>
        /// Resets per-run state each time the screen is shown: position 1, offsets unknown, flags
        /// cleared and the list count captured. It then starts and arms the timer.
        /// </summary>
        private void Init()
        {
            _index = 1;

            _isAutoMeasure = false;
            _isCancel = false;
            _isDisplay = true;
            _ha2LOffest = 0;
            _ha3rOffest = 0;
            _isRecEnable = false;
            _isAllRestart = false;

            if (_instance != null)
                _listCount = _instance.AutoPointList.Count;

            _PopupTimer.Start();
            _isTimerRestart = true;
        }

        /// <summary>
        /// Used on completion and in DoStop. Clearing _isDisplay stops sensor events from ending
        /// the run again. Emptying the list ends the loops that test its count and makes later
        /// DoStop calls do nothing. The mode on the singleton goes back to None.
        /// </summary>
        private void AutoDataClear()
        {
            _isTimerRestart = false;
            _PopupTimer.Stop();

            _isDisplay = false;
            _ha2LOffest = 0;
            _ha3rOffest = 0;

            _instance.AutoPointList.Clear();
            ProjectSally.Model.PlaneSurveyInstPointModel.Instance().AutoMeasureMode = AutoMeasureMode.None;
        }

        /// <summary>
        /// Restores the instrument after the last point: the prism is switched off if on, the face
        /// is changed when the camera image is flipped, and the end sound plays.
        /// </summary>
        private void AutoDeinit()
        {
            //プリズムモードを[オフ]に変更する
            if (ProjectSally.Ssi.TargetsManager.IsPrism)
            {
                ProjectSally.Ssi.TargetsManager.SetPrismTarget(Brimeto.Ssi.Interfaces.TotalStation.Targets.WorkingMode.Off);
            }

            //カメラ映像の上下左右を戻す
            if (ProjectSally.Ssi.VisionManager.Container != null)
            {
                if (ProjectSally.Ssi.VisionManager.Container.IsImageFlipped)
                {
                    ProjectSally.Ssi.ServoManager.ChangeFace();
                }
            }

            //音声の再生
            SoundManager.Play(SoundType.KanEnd);
        }
    }
}
