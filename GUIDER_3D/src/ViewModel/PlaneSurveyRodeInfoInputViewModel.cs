/*
 * Edits a part's route definition (start, backsight, end, an optional mount point and an order
 * value) and runs a route accuracy check from stored instrument observations. OnShown loads the
 * saved DbRodeInfo for a DbPart, or takes a DbRodeInfo directly. OnAcceptAsync validates the
 * inputs, copies them into that record and returns it as PopupResult, while OnClose returns null;
 * both then reset the inputs. AccuracyCheckCommand validates the coordinates and walks the stored
 * stations from the start point on a worker thread. It feeds averaged angle and distance sets into
 * a RailsGenerator and opens the result popup with the generated route and the record.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Melvovex.Database;
using Melvovex.TotalStation.Calc;
using Melvovex.TotalStation.Calc.Pairwise;
using Melvovex.TotalStation.Calc.Cls;
using ProjectSally.Model;
using ProjectSally.Model.Propetry;
using ProjectSally.Propetry;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Pages;
using ProjectSally.View;
using ProjectSally.ViewModel.Common;
using Melvovex.TotalStation.Calc.Pairwise.Route;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 路線設計入力画面
    /// </summary>
    public class PlaneSurveyRodeInfoInputViewModel : BasePopupViewModel
    {
        #region Private members

        /// <summary>
        /// The record being edited. It is null until it is found for the part, passed in directly
        /// or created by SaveData, and it is handed back as the popup result and to the result
        /// popup.
        /// </summary>
        private DbRodeInfo _rodeInf;
        /// <summary>
        /// Part whose observations the accuracy check reads. It is assigned only when the popup is
        /// opened with a DbPart, and AccuracyCheck refuses to run while it is null.
        /// </summary>
        private DbPart _part;
        /// <summary>
        /// Bound as a double but stored truncated to int by SaveData, so 2.7 is saved as 2;
        /// ClearData puts it back to 1.
        /// </summary>
        private double _order = 1;
        private bool _unuseMountPnt;
        private DbCoordinateExt _startPnt;
        private DbCoordinateExt _backPnt;
        private DbCoordinateExt _endPnt;
        private DbCoordinateExt _mountPnt;

        #endregion

        #region Public members

        public double Order
        {
            get { return _order; }
            set { Set(ref _order, value); }
        }

        /// <summary>
        /// Turning this on clears the mount point, and RegistCheck and AccuracyCheck stop asking
        /// for one; turning it off does not restore the previous point.
        /// </summary>
        public bool UnuseMountPnt
        {
            get { return _unuseMountPnt; }
            set
            {
                Set(ref _unuseMountPnt, value);
                if (UnuseMountPnt)
                {
                    MountPnt = null;
                    RaisePropertyChanged("IsValidMountPnt");
                }
            }
        }
        /// <summary>
        /// Each point setter also raises its matching IsValid property, so the bound existence text
        /// refreshes with the selection.
        /// </summary>
        public DbCoordinateExt StartPnt
        {
            get { return _startPnt; }
            set
            {
                Set(ref _startPnt, value);
                RaisePropertyChanged("IsValidStartPnt");
            }
        }
        public DbCoordinateExt BackPnt
        {
            get { return _backPnt; }
            set
            {
                Set(ref _backPnt, value);
                RaisePropertyChanged("IsValidBackPnt");
            }
        }
        public DbCoordinateExt EndPnt
        {
            get { return _endPnt; }
            set
            {
                Set(ref _endPnt, value);
                RaisePropertyChanged("IsValidEndPnt");
            }
        }
        public DbCoordinateExt MountPnt
        {
            get { return _mountPnt; }
            set
            {
                Set(ref _mountPnt, value);
                RaisePropertyChanged("IsValidMountPnt");
            }
        }
        public string IsValidStartPnt => CheckCoord(StartPnt);
        public string IsValidBackPnt => CheckCoord(BackPnt);
        public string IsValidEndPnt => CheckCoord(EndPnt);
        public string IsValidMountPnt => CheckCoord(MountPnt);
        #endregion

        #region Commands

        public SyncCommand AccuracyCheckCommand { get; }

        #endregion

        #region Constructor

        public PlaneSurveyRodeInfoInputViewModel()
            : base(PopupType.PlaneSurveyRodeInfoInput)
        {
            AccuracyCheckCommand = new SyncCommand(AccuracyMain);
        }

        #endregion

        #region Functions

        /// <summary>
        /// A failed input check returns false and leaves PopupResult untouched, so the popup stays
        /// open.
        /// </summary>
        public override async Task<bool> OnAcceptAsync()
        {
            if (!await SaveData())
            {
                return false;
            }
            PopupMaster.PopupResult = _rodeInf;
            // The record is set as the result before the inputs are cleared; ClearData does not
            // touch _rodeInf, so the returned record keeps the saved ids.
            ClearData();
            return await base.OnAcceptAsync();
        }

        public override bool OnClose()
        {
            // Cancelling hands null back, and the record is not modified because only SaveData
            // writes to it.
            PopupMaster.PopupResult = null;
            ClearData();
            return base.OnClose();
        }

        /// <summary>
        /// 精度チェック
        /// </summary>
        private async void AccuracyMain()
        {
            // Stops at the first failed input or coordinate check; each check has already shown
            // its own error.
            if (!await AccuracyCheck())
                return;

            //計測を行っているかのチェック
            var ti = Database.SelectFirst<DbTsuikaiInfo>(WhereSelector.Gen("PartId", _part.Id));
            // If the part has no DbTsuikaiInfo row, there are no instrument stations to use.
            if (ti == null)
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.NeedMoreTwoInstrumentPoint);
                return;
            }
            var tss = Database.Select<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", ti.Id));
            // Fewer than two stations are rejected before any calculation starts, with the same
            // message used when the info row is missing.
            if (tss.Count() <= 1)
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.NeedMoreTwoInstrumentPoint);
                return;
            }

            RailsGenerateResult r = null;
            Progress.Show("路線精度計算中...");
            Func<Task> th = async () =>
            {
                // stNo is the coordinate number of the setup being searched for, and backNo is the
                // point that setup must be oriented on. Both start at the user's start and
                // backsight points and move forward one leg per matched setup.
                var stNo = StartPnt.No;
                var backNo = BackPnt.No;
                var endFlag = false;

                //路線クラス
                var rg = new RailsGenerator(StartPnt.GetPoint(), BackPnt.GetPoint(), EndPnt.GetPoint(), MountPnt?.GetPoint());

                //前視の組より先に座標指定観測した場合、ループする可能性があるため、一旦後視指定の組は作成しない。
                while (!endFlag)
                {
                    // These are the stations set up on the current point; when there are none, the
                    // route ends here.
                    var backWkwk = tss.Where(x => x.InstCoordNo == stNo);
                    //設置作成
                    if (backWkwk != null && backWkwk.Count() > 0)
                    {
                        var backCountFlag = false;
                        foreach (var back in backWkwk)
                        {
                            // Set 0 supplies the orientation: the route continues only through a
                            // setup whose last set-0 backsight was taken on backNo, so setups on
                            // the same point aimed at other points are skipped.
                            var collimations = Database.Select<DbCollimationData>(WhereSelector.Gen("TsuikaiStationID", back.Id));
                            //後視指定の前視観測の有無
                            var backDatabaseKeyFlag = collimations.LastOrDefault(x =>
                                                                                            (x.TsuikaiType == (int)TsuikaiPointType.BackSight ||
                                                                                             x.TsuikaiType == (int)TsuikaiPointType.BackSightReMeasure) &&
                                                                                             x.TsuikaiNumber == 0);
                            if (backDatabaseKeyFlag != null)
                            {
                                //指定側に対応
                                if (backNo == backDatabaseKeyFlag.CoordNo)
                                {
                                    // If no setup on this point matches, the while loop is left
                                    // after the foreach.
                                    backCountFlag = true;
                                    //多角点取得
                                    var rosenData = collimations
                                                                .Where(x => x.TsuikaiType == (int)TsuikaiPointType.Collimation ||
                                                                            x.TsuikaiType == (int)TsuikaiPointType.CollimationReMeasure)
                                                                .Where(x => x.DataType == (int)TsuikaiType.Multilateral)
                                                                .FirstOrDefault();

                                    if (rosenData != null)
                                    {
                                        // Scale factor and elevation come from this station
                                        // record, so each container carries its own station's
                                        // values.
                                        var pair = new PairwiseContainer() { ScaleFactor = back.Scale, Elevation = back.Elevation };
                                        // Up to six sets, numbered 0 to 5, are collected. A set
                                        // with no reading on the forward point is left out, and
                                        // the last reading of each kind wins when a point was
                                        // remeasured.
                                        for (var i = 0; i < 6; i++)
                                        {
                                            var wkDbQuery = collimations.Where(x => x.TsuikaiNumber == i);

                                            //後視
                                            var backsite = wkDbQuery.Where(x => x.TsuikaiType == (int)TsuikaiPointType.BackSight ||
                                                                                 x.TsuikaiType == (int)TsuikaiPointType.BackSightReMeasure).LastOrDefault();
                                            //多角点
                                            var rosen = wkDbQuery.Where(x => x.TsuikaiType == (int)TsuikaiPointType.Collimation ||
                                                                                 x.TsuikaiType == (int)TsuikaiPointType.CollimationReMeasure)
                                                                                 .Where(x => x.CoordNo == rosenData.CoordNo).LastOrDefault();
                                            if (rosen != null)
                                            {
                                                //最終方向になるまで1周分セットする。
                                                pair.AddMeasurement(new PairwiseMeasurementBacksight(backsite == null ? 0 : backsite.HA, backsite == null ? 0 : backsite.VA) { PairwiseCount = (PairwiseCount)i });
                                                pair.AddMeasurement(new PairwiseMeasurementLr(rosen.HA, rosen.VA) { PairwiseCount = (PairwiseCount)i });
                                                // Only sets 0 and 1 add a reading with slope
                                                // distances, and an empty distance becomes NaN. A
                                                // full six-set record therefore gives 6 backsight, 6
                                                // angle-only and 2 distance readings, 14 in all.
                                                if (i < 2) pair.AddMeasurement(new PairwiseMeasurementLr(rosen.HA, rosen.VA, rosen.SD1.IsEmpty() ? Double.NaN : rosen.SD1, rosen.SD2.IsEmpty() ? Double.NaN : rosen.SD2) { PairwiseCount = (PairwiseCount)i });
                                            }
                                        }
                                        //計算不可
                                        if (pair.CanCalculate() != PairwiseStatus.Ok)
                                        {
                                            // This shows the error on the worker thread and then
                                            // leaves the lambda with r still null, so no result
                                            // screen is opened.
                                            var coord = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", rosenData.CoordNo)).FirstOrDefault();
                                            await App.Error(Properties.Resources.Confirm, $"{string.Format("多角点({0}:{1})", coord.No, coord.Name)}" + Environment.NewLine + "を平均計算中エラーが発生しました。");
                                            Progress.Hide();
                                            return;
                                        }
                                        //セット
                                        rg.AddContainer(pair);
                                        pair = null;
                                    }

                                    //終点なら終わり
                                    if (MountPnt != null)
                                    {
                                        //架設点ありの場合は、終点がNoかつ
                                        //次の設置先は架設点であること
                                        if (backNo == EndPnt.No && stNo == MountPnt.No)
                                        {
                                            endFlag = true;
                                        }
                                    }
                                    else
                                    {
                                        //終点が次の設置先であれば
                                        if (stNo == EndPnt.No)
                                        {
                                            endFlag = true;
                                        }
                                    }

                                    // A setup without a forward point ends the route at once, even
                                    // before the end point, and leaving the foreach here skips the
                                    // advance below.
                                    if (rosenData == null)
                                    {
                                        endFlag = true;
                                        break;
                                    }
                                    // Advance one leg: this setup becomes the next backsight and
                                    // the forward point becomes the next setup to find.
                                    backNo = stNo;
                                    stNo = rosenData.CoordNo;
                                }
                            }
                        }
                        // No setup on this point was oriented on the expected back point, so the
                        // walk stops with the containers gathered so far; the count check below
                        // decides whether they are enough.
                        if (!backCountFlag)
                        {
                            break;
                        }
                    }
                    else
                    {
                        endFlag = true;
                    }
                };

                //セットができていなければ活かさない
                if (rg.RouteData.Count < 2)
                {
                    await App.Error(Properties.Resources.Confirm, $"路線が正しく構成できていません。{Environment.NewLine}観測データを確認してください。");
                    Progress.Hide();
                    return;
                }

                r = rg.Generate();
            };

            // The database walk and the calculation run on a thread-pool thread while the progress
            // display stays up.
            await Task.Run(th);

            // Hiding here covers the successful path; the early exits inside the worker hide it
            // themselves.
            Progress.Hide();

            // When the worker returned early, r is null and the result popup is not opened.
            if (r != null)
                PopupMaster.Change(PopupType.PlaneSurveyAccuracyRodeInfoResult, new object[] { r, _rodeInf });
        }

        private string CheckCoord(DbCoordinateExt coord)
        {
            // A null point gives an empty string, so nothing is shown; otherwise IsValid picks
            // between the two resource messages.
            return coord == null ? string.Empty :
                   coord.IsValid ? Properties.Resources.ExistCoord : Properties.Resources.NotExistCoord;
        }

        public override void OnShown()
        {
            // The record is cleared on every show, so a part with no saved route gets a fresh
            // record from SaveData.
            _rodeInf = null;
            if (Attribute is DbPart)
            {
                _part = Attribute as DbPart;
                var where = WhereSelector.Gen("PartId", (Attribute as DbPart).Id);
                _rodeInf = Database.SelectFirst<DbRodeInfo>(where);
                if (_rodeInf != null)
                {
                    // Points are matched by database Id against all coordinate rows; an Id with no
                    // row leaves that field null, which RegistCheck later reports.
                    var coords = Database.Select<DbCoordinateExt>();
                    Order = _rodeInf.Order;
                    StartPnt = coords.Where(x => x.Id == _rodeInf.StartPointId).FirstOrDefault();
                    BackPnt = coords.Where(x => x.Id == _rodeInf.BackPointId).FirstOrDefault();
                    EndPnt = coords.Where(x => x.Id == _rodeInf.EndPointId).FirstOrDefault();
                    // Mount point Id 0 is the stored marker for no mount point, the same value
                    // that SaveData writes.
                    if (_rodeInf.MountPointId == 0)
                    {
                        UnuseMountPnt = true;
                    }
                    else
                    {
                        UnuseMountPnt = false;
                        MountPnt = coords.Where(x => x.Id == _rodeInf.MountPointId).FirstOrDefault();
                    }
                }
            }
            // When a DbRodeInfo is passed, it becomes the record to fill, but the input fields are
            // not loaded from it and _part is not assigned.
            if (Attribute is DbRodeInfo)
            {
                _rodeInf = Attribute as DbRodeInfo;
            }
        }

        private async Task<bool> SaveData()
        {
            if (!await RegistCheck())
                return false;

            // The record is filled in memory and returned through PopupResult; no database write
            // happens in this class.
            if (_rodeInf == null)
            {
                _rodeInf = new DbRodeInfo();
            }
            _rodeInf.Order = (int)Order;
            _rodeInf.StartPointId = StartPnt.Id;
            _rodeInf.BackPointId = BackPnt.Id;
            _rodeInf.EndPointId = EndPnt.Id;
            // A null mount point is saved as Id 0, the marker that OnShown reads back.
            _rodeInf.MountPointId = MountPnt == null ? 0 : MountPnt.Id;

            return true;
        }

        private void ClearData()
        {
            Order = 1;
            StartPnt = null;
            BackPnt = null;
            EndPnt = null;
            MountPnt = null;
            // Setting the flag to false leaves MountPnt untouched, because the setter clears it
            // only when the flag turns on.
            UnuseMountPnt = false;
        }

        /// <summary>
        /// 空欄チェック
        /// </summary>
        /// <returns></returns>
        private async Task<bool> RegistCheck()
        {
            //始点は必須
            if (StartPnt == null)
            {
                // Checks stop at the first missing field in the order start, backsight, end,
                // mount, so only one message is shown at a time.
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputStartPoint);
                return false;
            }

            //後視点は必須
            if (BackPnt == null)
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputBacksightPoint);
                return false;
            }

            //終点は必須
            if (EndPnt == null)
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputEndPoint);
                return false;
            }

            //架台点は必須
            if (MountPnt == null && !UnuseMountPnt)
            {
                // A missing mount point is an error only while UnuseMountPnt is off.
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputMountPoint);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 精度計算に向けた入力チェック
        /// </summary>
        /// <returns></returns>
        private async Task<bool> AccuracyCheck()
        {
            // Running RegistCheck first means every point read below is non-null; in particular,
            // MountPnt is set whenever UnuseMountPnt is off.
            if (!await RegistCheck())
                return false;

            if (!StartPnt.IsValid)
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputStartPointCoord);
                return false;
            }

            if (!BackPnt.IsValid)
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputBacksightPointCoord);
                return false;
            }

            if (!EndPnt.IsValid)
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputEndPointCoord);
                return false;
            }

            //架台点を使用しない以外は必須
            if (!UnuseMountPnt && !MountPnt.IsValid)
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputMountPointCoord);
                return false;
            }

            //パートが空ならはじきたい
            if (_part == null)
            {
                // Without a part, no stations can be read, so the instrument-station message from
                // AccuracyMain is reused.
                await App.Error(Properties.Resources.InputError, Properties.Resources.NeedMoreTwoInstrumentPoint);
                return false;
            }

            return true;
        }

        #endregion
    }
}
