/*
 * Backs the point-survey main menu, whose commands either switch to another survey screen, open
 * the scan data popup, or set up a station before switching. The constructor binds each command to
 * a private handler and subscribes to sensor events, which Dispose unsubscribes. LastStation
 * restores the previous instrument and backsight points from stored GZ data, checks them against
 * the current coordinate list, asks the user to confirm, and then writes the station, the saved
 * last-station values and the horizontal angle. OnStart runs when the screen starts: it ends
 * free-scan mode and offers to reset the station when it no longer matches the saved values.
 * CanScanning and CanFreeScan expose this state for binding.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using Melvovex.Calc;
using Melvovex.Database;
using Melvovex.TotalStation.Calc;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Extension;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;
using Brimeto.Ssi;
using Brimeto.Ssi.Connection;
using static ProjectSally.Ssi.SensorEventType;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 測点測量メイン画面のViewModelクラス。
    /// </summary>
    public class PointSurveyMainViewModel : PointSurveyBaseViewModel
    {

        /// <summary>
        /// スキャニングボタンのコマンド。
        /// </summary>
        public SyncCommand ScanningCommand { get; }

        /// <summary>
        /// 測点観測画面飛移ボタンのコマンド。
        /// </summary>
        public SyncCommand StationSetupCommand { get; }

        /// <summary>
        /// 既知点観測画面飛移ボタンのコマンド。
        /// </summary>
        public SyncCommand ResectionCommand { get; }

        /// <summary>
        /// 前回測点飛移ボタンのコマンド。
        /// </summary>
        public SyncCommand LastStationCommand { get; }

        /// <summary>
        /// スキャン下地調整画面飛移ボタンのコマンド。
        /// </summary>
        public SyncCommand ScanDataEditCommand { get; }

        /// <summary>
        /// フリースキャンボタンのコマンド。
        /// </summary>
        public SyncCommand FreeScanningCommand { get; }

        /// <summary>
        /// 点間寸法観測画面飛移ボタンのコマンド。
        /// </summary>
        public SyncCommand CoordCollectCommand { get; }

        /// <summary>
        /// Backing field for CanFreeScan. Only FacadeConnectionState writes it, through Set, so
        /// bound controls are notified of each change.
        /// </summary>
        private bool _canFreeScan;

        /// <inheritdoc />
        public PointSurveyMainViewModel()
        {
            // コマンドの生成処理
            ScanningCommand = new SyncCommand(JumpScanning);
            StationSetupCommand = new SyncCommand(JumpStationSetup);
            ResectionCommand = new SyncCommand(JumpResection);
            LastStationCommand = new SyncCommand(LastStation);
            ScanDataEditCommand = new SyncCommand(CallScanDataEdit);
            FreeScanningCommand = new SyncCommand(JumpFreeScan);
            CoordCollectCommand = new SyncCommand(JumpCoordCollect);

            // FiT-Rのデータ通信イベントを登録
            SubscribeSensorEvent(default(SensorEventType));
        }

        /// <inheritdoc />
        /// <remarks>
        /// アプリケーション終了時の処理。
        /// </remarks>
        public override void Dispose()
        {
            // FiT-Rのデータ通信イベントの登録を解除
            UnsubscribeSensorEvent();
        }

        /// <summary>
        /// フリースキャン画面へ遷移する。
        /// </summary>
        private void JumpFreeScan()
        {
            // フリースキャンを開始する
            Model.StartFreeScan();

            //基準座標と器械高の設定
            Model.InstrumentPoint = new DbCoordinateExt(0, "FREE", 0, 0, 0);
            // Instrument and backsight both get the same FREE coordinate at the origin, and the
            // height is zero, so the free-scan station has no real reference points.
            Model.BacksightPoint = new DbCoordinateExt(0, "FREE", 0, 0, 0);
            Model.InstrumentHeight = 0;

            // Station setup is marked complete directly here, because no points are observed for a
            // free scan.
            AngleManager.SetStationSetupComplete();

            //観測点テーブルにレコードを生成する
            Model.CreateStation();

            //ジャバラ情報の消去
            InstrumentData.LastInstrumentPoint = null;
            // Clearing the saved last-station values makes OnStart skip its comparison later,
            // because that comparison needs both saved points to be non-null.
            InstrumentData.LastInstrumentHeight = 0;
            InstrumentData.LastBacksightPoint = null;

            //スキャン画面へ遷移する
            Jump(typeof(PointSurveyScanViewModel));
        }

        /// <summary>
        /// スキャン下地調整画面の起動処理を行う。
        /// </summary>
        /// <remarks>
        /// スキャン下地調整画面をポップアップで表示する。
        /// </remarks>
        private void CallScanDataEdit()
        {
            Popup.Show(PopupType.PointSurveyScanDataEdit);
        }

        /// <summary>
        /// スキャン画面へ遷移する。
        /// </summary>
        private void JumpScanning()
        {
            Jump(typeof(PointSurveyScanViewModel));
        }

        /// <summary>
        /// 測点観測画面へ遷移する。
        /// </summary>
        private void JumpStationSetup()
        {
            Jump(typeof(PointSurveySetupViewModel));
        }

        /// <summary>
        /// 既知点観測画面へ遷移する。
        /// </summary>
        private void JumpResection()
        {
            Jump(typeof(PointSurveyResectionViewModel));
        }

        /// <summary>
        /// 点間寸法観測画面へ遷移する。
        /// </summary>
        private void JumpCoordCollect()
        {
            Jump(typeof(PointSurveyCollectViewModel));
        }

        /// <summary>
        /// 点モード前回測点飛移処理。
        /// </summary>
        private async void LastStation()
        {
            // Any exception in the steps below is reported as a failure to set the last station.
            // CanScanning is re-raised afterwards in every case.
            try
            {
                // GetGz returns false when there is no stored previous station, and the user then
                // gets the not-exist error. When fromCache is true, the stored points are also
                // compared with the coordinate list.
                if (InstrumentData.GetGz(out var fromCache, out var stationNo, out var backsightNo, out var stationHi, out var isBottomNotch, out var direction))
                {
                    // Points are looked up by number, so either result can be null. If numbers are
                    // duplicated, FirstOrDefault takes the first match.
                    var inst = CoordDataModel.CurrentCoordinates.FirstOrDefault(x => x.No == stationNo);
                    var back = CoordDataModel.CurrentCoordinates.FirstOrDefault(x => x.No == backsightNo);

                    if(fromCache)
                    {
                        var realStation = InstrumentData.GetGzStationPoint();
                        var realBacksight = InstrumentData.GetGzBacksightPoint();
                        // The user is asked only when a listed point exists and differs from the
                        // stored one. If the user declines, the method returns before anything is
                        // changed.
                        if ((inst != null && realStation != inst.GetPoint(0)) || (back != null && realBacksight != back.GetPoint(0)))
                        {
                            var r = await App.Confirm(Resources.Confirm, Resources.ConfirmUpdateCoordFromGZ);
                            if (!r)
                                return;
                            if (inst != null)
                            {
                                // Only X, Y and Z are copied onto the listed coordinate object.
                                // Its number and name stay as they were.
                                inst.X = realStation.X;
                                inst.Y = realStation.Y;
                                inst.Z = realStation.Z;
                            }

                            if (back != null)
                            {
                                back.X = realBacksight.X;
                                back.Y = realBacksight.Y;
                                back.Z = realBacksight.Z;
                            }
                        }

                        // Points that are missing from the list are built from the stored GZ data
                        // and added. Both points are then read back by number, so inst and back
                        // refer to the entries now in the list.
                        if (inst == null)
                            inst = InstrumentData.GetGzStationDbPoint();
                        if (back == null)
                            back = InstrumentData.GetGzBacksightDbPoint();
                        CoordDataModel.AddCoord(inst);
                        CoordDataModel.AddCoord(back);
                        inst = CoordDataModel.CurrentCoordinates.FirstOrDefault(x => x.No == stationNo);
                        back = CoordDataModel.CurrentCoordinates.FirstOrDefault(x => x.No == backsightNo);
                    }

                    // The checks run in this order: both points exist, both are valid, then the
                    // instrument point has 3D coordinates. The backsight point is never checked
                    // for 3D.
                    if (inst == null || back == null)
                    {
                        await App.Error(Resources.Error, Resources.AlertNotExistLastStation);
                        return;
                    }

                    if (!inst.IsValid || !back.IsValid)
                    {
                        await App.Error(Resources.Error, Resources.AlertNotExistIpOrBp);
                        return;
                    }

                    if (!inst.IsValid3D)
                    {
                        await App.Error(Resources.Error, Resources.AlertSelect3DCoordAtIp);
                        return;
                    }

                    // The confirmation message shows the instrument's X, Y and Z but only the
                    // backsight's X and Y, together with the stored height before any notch
                    // conversion.
                    var r2 = await App.Confirm(Resources.Confirm, string.Format(
                        Resources.ConfirmSetLastStationInfo,
                        $"{inst.No}:{inst.Name}", inst.X, inst.Y, inst.Z,
                        $"{back.No}:{back.Name}", back.X, back.Y, stationHi));
                    if (!r2)
                        return;

                    Model.InstrumentPoint = inst;
                    Model.BacksightPoint = back;
                    Model.IsBottomNotch = isBottomNotch;
                    // For a bottom notch, the instrument height is computed by CalcNotchHeight
                    // from the stored height. Otherwise the stored height is used as it is.
                    if (isBottomNotch)
                        Model.InstrumentHeight = DbScanStation.CalcNotchHeight(stationHi);
                    else
                        Model.InstrumentHeight = stationHi;

                    // A bottom-notch height that comes out as zero is replaced with 0.3.
                    if (Model.IsBottomNotch && Model.InstrumentHeight == 0)
                        Model.InstrumentHeight = 0.3;

                    Model.CreateStation();

                    // ジャバラと同じ座標を保存
                    InstrumentData.LastInstrumentPoint = Model.InstrumentPoint;
                    InstrumentData.LastBacksightPoint = Model.BacksightPoint;
                    InstrumentData.LastInstrumentHeight = Model.Station.GetTrueHeight();
                    // The current horizontal reading is stored with the notch flag for the next
                    // use of GZ data.
                    InstrumentData.SetGz(MeasureData.HA, Model.IsBottomNotch, false);

                    // For cached data, the horizontal angle is set so that the current reading
                    // maps to the direction from the instrument to the backsight, offset by how
                    // far the current reading is from the stored direction. For example, a
                    // direction angle of 90, a current HA of 30 and a stored direction of 10 give
                    // Normalize(90 + 20) = 110.
                    if (fromCache)
                    {
                        // 方向補正
                        AngleManager.SetHorizontalAngle(MeasureData.HA, AngUtil.Normalize(BasicCalc.DirectionAngle(inst.GetPoint(), back.GetPoint()) + (MeasureData.HA - direction)));
                    }
                    else
                    {
                        // Without cached data, station setup is only marked complete and no angle
                        // is changed.
                        AngleManager.SetStationSetupComplete();
                    }

                    SoundManager.Play(SoundType.RecData);
                }
                else
                {
                    await App.Error(Resources.Error, Resources.AlertNotExistLastStation);
                }
            }
            catch
            {
                await App.Error(Resources.Error, Resources.AlertFailedToSetLastStation);
            }

            // CanScanning depends on Model.Station, which CreateStation may have replaced.
            RaisePropertyChanged(nameof(CanScanning));
        }

        /// <inheritdoc />
        /// <remarks>
        /// フェースイベント処理。
        /// </remarks>
        protected override void FacadeConnectionState(ConnectionState e)
        {
            // Free scan is possible only when the connection state equals its default value.
            CanFreeScan = e == default(ConnectionState);
        }

        /// <inheritdoc />
        /// <remarks>
        /// 【画面遷移直後の処理】
        /// * 観測点が存在し、ジャバラの観測点と異なる場合、設置状態テーブルを初期化する。
        /// * 観測点が存在し、器械点高がジャバラ値と異なる状態でスキャニングへ遷移しようとしている場合、設置状態テーブルを初期化する。
        /// </remarks>
        public override async void OnStart()
        {
            try
            {
                // 引数(nullならメイン画面のタイトル)の画面のタイトルの設定
                SetTitle?.Invoke(Resources.MainMenu);

                //フリースキャン中ではない設定にしておく
                Model.EndFreeScan();

                // プロパティの変更通知イベントの発火
                RaisePropertyChanged(nameof(CanScanning));

                // A mismatch is raised only when a station exists, both saved points are set, and
                // the instrument id, the backsight id or the rounded height differs. Heights are
                // compared after RoundUtility.Height, so differences smaller than its rounding do
                // not count.
                if (!(Model.Station is null) && InstrumentData.LastInstrumentPoint != null && InstrumentData.LastBacksightPoint != null &&
                        !(Model.Station.InstCoordId == InstrumentData.LastInstrumentPoint.Id &&
                            Model.Station.BSCoordId == InstrumentData.LastBacksightPoint.Id &&
                                RoundUtility.Height(Model.Station.GetTrueHeight()) == RoundUtility.Height(InstrumentData.LastInstrumentHeight)))
                {
                    // Setup is marked complete before the warning is shown. The second check below
                    // requires IsStationSetupCompleted to be false, so the same warning is not
                    // shown twice.
                    AngleManager.SetStationSetupComplete();

                    // メッセージ画面を「確定変更」「スルー」で表示し打刻したかをチェック
                    var result = await App.Warning(Resources.Warning, Resources.WarningScanStationSetup);

                    if (result)
                    {
                        // Accepting the warning clears the model with Clear(true). Declining
                        // reloads the saved points from the database by the station's coordinate
                        // ids and takes the height from the station, so the next OnStart finds
                        // them matching.
                        Model.Clear(true);
                    }
                    else
                    {
                        InstrumentData.LastInstrumentPoint = Database.SelectFirst<DbCoordinateExt>(
                            WhereSelector.Gen(nameof(DbTableBase.Id), Model.Station.InstCoordId));
                        InstrumentData.LastBacksightPoint = Database.SelectFirst<DbCoordinateExt>(
                            WhereSelector.Gen(nameof(DbTableBase.Id), Model.Station.BSCoordId));
                        InstrumentData.LastInstrumentHeight = Model.Station.GetTrueHeight();
                    }
                }

                // This case covers a station that already has an instrument coordinate while the
                // angle setup is not yet marked complete.
                if (CanScanning && !AngleManager.IsStationSetupCompleted)
                {
                    AngleManager.SetStationSetupComplete();

                    // メッセージ画面を「確定変更」「スルー」で表示し打刻したかをチェック
                    var result = await App.Warning(Resources.Warning, Resources.WarningScanStationSetup);

                    if (result)
                    {
                        // Only acceptance clears the model. If the user declines, the station is
                        // kept and setup stays marked complete.
                        Model.Clear(true);
                    }
                }

                // プロパティの変更通知イベントの発火
                RaisePropertyChanged(nameof(CanScanning));
            }
            catch
            {
                // ignored
            }


        }

        /// <summary>
        /// スキャンに遷移可能か。
        /// </summary>
        public bool CanScanning => Model.Station != null && Model.Station.InstCoordId != 0;

        /// <summary>
        /// フリースキャンが実行可能か。
        /// </summary>
        public bool CanFreeScan
        {
            get => _canFreeScan;
            // Set stores the value and raises the change notification for CanFreeScan.
            set => Set(ref _canFreeScan, value);
        }
    }
}
