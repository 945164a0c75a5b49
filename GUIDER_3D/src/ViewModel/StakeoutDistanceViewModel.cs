/*
 * Guides the operator to a stakeout point by showing how far the measured position is from it, and
 * in which direction, as angle, distance, left/right, front/back and up/down values. OnShown
 * builds a StakeoutModule from the shared stakeout model and starts measuring. Each measurement
 * result (OnMeasure), and each idle-angle event while stakeout is active, runs Update, which reads
 * MeasureData and publishes bindable text and direction/OK flags. The soft keys cancel, turn the
 * instrument toward the point, show point information, open height survey, or record the point as
 * done and go back to the start screen with the next incomplete point selected. OnButton5 stores
 * the angles and distance caught by the latest Update pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Melvovex;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using Melvovex.TotalStation.Calc.Stakeout;
using Melvovex.Database;
using ProjectSally.Controls;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.View;
using Brimeto.Ssi;
using Brimeto.Ssi.Prism;
using ProjectSally.DatabaseExtensions;
namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 3D/2D 放射状円型
    /// </summary>
    public class StakeoutDistanceViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// Tolerance for treating a signed offset as zero. When an offset's magnitude is below
        /// this, the matching IsOK_* flag is turned on, so in practice only an offset of zero or
        /// one vanishingly close to it counts.
        /// </summary>
        private const Double D_EMPTY = 1e-37;
        /// <summary>
        /// Calculation object rebuilt on every OnShown from the model's values at that moment.
        /// Update reads every direction and remaining offset from it.
        /// </summary>
        private StakeoutModule _baseData;

        /// <summary>
        /// Selects which of two display pages is visible. ChangePageCommand toggles it and each
        /// OnShown resets it to the first page.
        /// </summary>
        private bool _isPage2 = false;
        /// <summary>
        /// Left/right, front/back and up/down text always holds a magnitude from DistanceFormat,
        /// while the sign is carried by the matching direction flag.
        /// </summary>
        private string _leftRight;
        private string _frontBack;
        private string _upDown;
        /// <summary>
        /// Remaining horizontal angle as hyphenated DMS text, built from the signed value rather
        /// than its magnitude.
        /// </summary>
        private string _horiztontalangle;
        private string _horizontalDistance;
        private string _verticalDistance;
        /// <summary>
        /// Direction flags (Right, Back, Down) are paired with OK flags per axis. Update clears
        /// every OK flag at the start of a pass and sets one again only for an axis whose offset is
        /// within D_EMPTY of zero.
        /// </summary>
        private bool _isRight_Ha;
        private bool _isOK_Ha;
        private bool _isBack_Hd;
        private bool _isOK_Hd;
        private bool _isDown_Vd;
        private bool _isOK_Vd;
        private bool _isRight_Lr;
        private bool _isOK_Lr;
        private bool _isBack_Fb;
        /// <summary>
        /// Unlike _isBack_Fb, which always mirrors the module's Back direction, this flag is
        /// inverted when ViewFromPrism is off and drives the arrow icon.
        /// </summary>
        private bool _isBack_Fb_Icon;
        private bool _isOK_Fb;
        private bool _isDown_Ud;
        private bool _isOK_Ud;
        /// <summary>
        /// Latest measured point computed by Update. PopupCoordRegist copies its X, Y and Z into
        /// the register dialog.
        /// </summary>
        private Xyz _position;

        /// <summary>
        /// Every access calls StakeoutModel.Instance(), the same accessor OnButton5 uses for its
        /// local m, so this screen reads and writes the points, heights and remaining offsets
        /// through it.
        /// </summary>
        public StakeoutModel Model => StakeoutModel.Instance();

        public Boolean IsPage2
        {
            get { return _isPage2; }
            set
            {
                Set(ref _isPage2, value, nameof(IsPage2));
            }
        }

        public String LeftRight
        {
            get { return _leftRight; }
            set
            {
                Set(ref _leftRight, value, nameof(LeftRight));
            }
        }

        public String FrontBack
        {
            get { return _frontBack; }
            set
            {
                Set(ref _frontBack, value, nameof(FrontBack));
            }
        }

        public String UpDown
        {
            get { return _upDown; }
            set
            {
                Set(ref _upDown, value, nameof(UpDown));
            }
        }

        public String HorizontalAngle
        {
            get { return _horiztontalangle; }
            set
            {
                Set(ref _horiztontalangle, value, nameof(HorizontalAngle));
            }
        }

        public String HorizontalDistance
        {
            get { return _horizontalDistance; }
            set
            {
                Set(ref _horizontalDistance, value, nameof(HorizontalDistance));
            }
        }

        public String VerticalDistance
        {
            get { return _verticalDistance; }
            set
            {
                Set(ref _verticalDistance, value, nameof(VerticalDistance));
            }
        }

        public Boolean IsRight_Ha
        {
            get { return _isRight_Ha; }
            set
            {
                Set(ref _isRight_Ha, value, nameof(IsRight_Ha));
            }
        }

        public Boolean IsOK_Ha
        {
            get { return _isOK_Ha; }
            set
            {
                Set(ref _isOK_Ha, value, nameof(IsOK_Ha));
            }
        }

        public Boolean IsBack_Hd
        {
            get { return _isBack_Hd; }
            set
            {
                Set(ref _isBack_Hd, value, nameof(IsBack_Hd));
            }
        }

        public Boolean IsOK_Hd
        {
            get { return _isOK_Hd; }
            set
            {
                Set(ref _isOK_Hd, value, nameof(IsOK_Hd));
            }
        }

        public Boolean IsDown_Vd
        {
            get { return _isDown_Vd; }
            set
            {
                Set(ref _isDown_Vd, value, nameof(IsDown_Vd));
            }
        }

        public Boolean IsOK_Vd
        {
            get { return _isOK_Vd; }
            set
            {
                Set(ref _isOK_Vd, value, nameof(IsOK_Vd));
            }
        }

        public Boolean IsRight_Lr
        {
            get { return _isRight_Lr; }
            set
            {
                Set(ref _isRight_Lr, value, nameof(IsRight_Lr));
            }
        }

        public Boolean IsOK_Lr
        {
            get { return _isOK_Lr; }
            set
            {
                Set(ref _isOK_Lr, value, nameof(IsOK_Lr));
            }
        }

        public Boolean IsBack_Fb
        {
            get { return _isBack_Fb; }
            set
            {
                Set(ref _isBack_Fb, value, nameof(IsBack_Fb));
            }
        }

        public Boolean IsBack_Fb_Icon
        {
            get { return _isBack_Fb_Icon; }
            set
            {
                Set(ref _isBack_Fb_Icon, value, nameof(IsBack_Fb_Icon));
            }
        }

        public Boolean IsOK_Fb
        {
            get { return _isOK_Fb; }
            set
            {
                Set(ref _isOK_Fb, value, nameof(IsOK_Fb));
            }
        }

        public Boolean IsDown_Ud
        {
            get { return _isDown_Ud; }
            set
            {
                Set(ref _isDown_Ud, value, nameof(IsDown_Ud));
            }
        }

        public Boolean IsOK_Ud
        {
            get { return _isOK_Ud; }
            set
            {
                Set(ref _isOK_Ud, value, nameof(IsOK_Ud));
            }
        }

        /// <summary>
        /// Update replaces this only when the rounded X or Y differs, so a change in Z alone keeps
        /// the old object and raises no change notification.
        /// </summary>
        public Xyz Position
        {
            get { return _position; }
            set
            {
                Set(ref _position, value, nameof(Position));
            }
        }


        /// <summary>
        /// These three commands are created in the constructor; the last two are bound to the
        /// drop-down menu items on soft-key slot 1.
        /// </summary>
        public SyncCommand ChangePageCommand { get; }

        public SyncCommand CoordRegistCommand { get; }

        public SyncCommand CoordSurveyCommand { get; }

        /// <summary>
        /// Sets up the half-screen soft keys: slot 0 cancel, 2 turn, 3 information and 5 end, with
        /// slot 4's text left for OnShown. Slot 1 is replaced by a toggle that opens a two-item
        /// menu to register the current position or jump to coordinate survey. The constructor also
        /// subscribes to idle-angle sensor events, which arrive in FacadeIdleAngles.
        /// </summary>
        public StakeoutDistanceViewModel()
            : base(ProgramType.Stakeout)
        {
            ChangePageCommand = new SyncCommand(ChangePage);
            CoordRegistCommand = new SyncCommand(PopupCoordRegist);
            CoordSurveyCommand = new SyncCommand(JumpCoordSurvey);
            Halfscreen = true;
            SetButtonText(0, Properties.Resources.Cancel_Jap);
            SetButtonText(2, Properties.Resources.Turn);
            SetButtonText(3, Properties.Resources.Information);
            SetButtonText(5, Properties.Resources.StakeoutEnd);
            // Styles are looked up in application resources by key; the as-cast leaves Style null
            // if a key holds no Style.
            ToggleButton toggle = new ToggleButton
            {
                Style = Application.Current.Resources["ButtonLikeToggleButtonStyle"] as Style,
                Content = Properties.Resources.Coordinate
            };
            ContextMenu menu = new ContextMenu
            {
                Style = Application.Current.Resources[typeof(ContextMenu)] as Style
            };
            List<MenuItem> items = new List<MenuItem>
            {
                new MenuItem
                {
                    Header = Properties.Resources.RegistCoord,
                    Command = CoordRegistCommand,
                    FontWeight = FontWeights.Normal,
                    Padding = new Thickness(4, 0, 4, 0),
                    Style = Application.Current.Resources["ContextMenuItemStyle"] as Style,
                    FontSize = (Double)new FontSizeConverter().ConvertFrom("12pt")
                },
                new MenuItem
                {
                    Header = Properties.Resources.SurveyCoord,
                    Command = CoordSurveyCommand,
                    FontWeight = FontWeights.Normal,
                    Padding = new Thickness(4, 0, 4, 0),
                    Style = Application.Current.Resources["ContextMenuItemStyle"] as Style,
                    FontSize = (Double)new FontSizeConverter().ConvertFrom("12pt")
                }
            };

            menu.ItemsSource = items;
            // Attaches the menu to the toggle so it opens as a drop-down, then the toggle takes
            // soft-key slot 1.
            DropLeftMenuBehavior.SetDropDownMenu(toggle, menu);
            SetCustomButtonElement(1, toggle);
            // Only IdleAngles is subscribed; Dispose removes the subscription.
            SubscribeSensorEvent(new SensorEventType[] { SensorEventType.IdleAngles });
        }

        public override void Dispose()
        {
            // Releases the sensor subscription made in the constructor so idle-angle events stop
            // reaching this view model.
            UnsubscribeSensorEvent();
        }

        /// <summary>
        /// 遷移時に呼び出されるメソッド
        /// </summary>
        public override async void OnShown()
        {
            // In 3D mode slot 4 gets an empty label, so the height-survey entry is shown only for
            // 2D stakeout.
            SetButtonText(4, Model.Is3DStakeout ? "" : Properties.Resources.HeightSurvey);
            IsPage2 = false;
            // Built once per showing from the model's current instrument, backsight, stakeout
            // point and heights in the radial view. Update uses only this object for its direction
            // and offset calculations.
            _baseData = new StakeoutModule
            {
                Instrument = Model.InstrumentXyz,
                Backsight = Model.BacksightXyz,
                Is3D = Model.Is3DStakeout,
                Stakeout = Model.StakeoutXyz,
                InstrumentHeight = Model.InstrumentHeight,
                StakeoutHeight = Model.StakeoutHeight,
                PointOfView = StakeoutView.Radial
            };
            // Set before StartMeasure so that FacadeIdleAngles begins calling Update; OnButton0
            // and OnEnd clear it again.
            Model.IsStakeouting = true;
            await StartMeasure();
        }

        /// <summary>
        /// Close(元へ戻る)
        /// </summary>
        public override async void OnButton0()
        {
            // Only a confirmed dialog leaves the stakeout state, stops measuring and returns to
            // the start screen; declining leaves everything running.
            if (await App.Confirm(Properties.Resources.Confirm, Properties.Resources.ConfirmCancelStakeout, IconType.Confirm))
            {
                Model.IsStakeouting = false;
                await StopMeasure();
                await DirectJump(typeof(StakeoutStartViewModel));
            }
        }

        /// <summary>
        /// 器械旋廻
        /// </summary>
        public override void OnButton2()
        {
            // 2D mode turns only horizontally to the model's horizontal angle. 3D mode first
            // raises the instrument and stakeout points by their heights so a vertical angle can
            // be derived as well.
            Xyz instrumentxyz = Model.InstrumentXyz;
            Xyz stakeoutxyz = Model.StakeoutXyz;
            if (Model.Is3DStakeout)
            {
                instrumentxyz = Model.InstrumentPoint?.GetPoint(Model.InstrumentHeight);
                stakeoutxyz = Model.StakeoutPoint?.GetPoint(Model.StakeoutHeight);
                Double va;
                // 鉛直角はこの関数で解決される
                if (!BasicCalc.TryVerticalAngle(instrumentxyz, stakeoutxyz, out va))
                {
                    // When TryVerticalAngle reports failure, the vertical angle falls back to 90°,
                    // or to 270° when the image is flipped, converted to radians.
                    va = AngUtil.DegToRad(VisionManager.Container.IsImageFlipped ? 270 : 90);
                }
                // Model.HorizontalAngle holds a DMS number as text; it is parsed, converted to
                // radians, and the rotate sound plays from the completion callback.
                ServoManager.TurnToAngles(
                    AngUtil.DmsToRad(Double.Parse(Model.HorizontalAngle)), va, () =>
                    {
                        SoundManager.Play(SoundType.Rotate);
                    });
            }
            else
            {
                ServoManager.TurnToHorizontal(AngUtil.DmsToRad(Double.Parse(Model.HorizontalAngle)), () =>
                {
                    SoundManager.Play(SoundType.Rotate);
                });
            }
        }

        /// <summary>
        /// 器械情報
        /// </summary>
        public override async void OnButton3()
        {
            // Measuring is stopped before the dialog and is not restarted here; OnRecord calls
            // StartMeasure again.
            await StopMeasure();
            // Builds fixed-width lines: point numbers are padded left to 5 and names right to 12,
            // and coordinates use four decimals padded to 12, so an X of 123.4 becomes "
            // 123.4000".
            await App.Information("測設点情報", Properties.Resources.InstrumentPoint +
                "（ " + Model.InstrumentPoint.No.ToString().PadLeft(5) + ":" + Model.InstrumentPoint.Name.PadRight(12) + " ）" + Environment.NewLine +
                Properties.Resources.BacksightPoint +
                "（ " + Model.BacksightPoint.No.ToString().PadLeft(5) + ":" + Model.BacksightPoint.Name.PadRight(12) + " ）" + Environment.NewLine +
                Properties.Resources.StakeoutPoint +
                "（ " + Model.StakeoutPoint.No.ToString().PadLeft(5) + ":" + Model.StakeoutPoint.Name.PadRight(12) + " ）" + Environment.NewLine + Environment.NewLine +
                Properties.Resources.CoordinateX + "　　: " + Model.StakeoutPoint.X.ToString("F4").PadLeft(12) + Environment.NewLine +
                Properties.Resources.CoordinateY + "　　: " + Model.StakeoutPoint.Y.ToString("F4").PadLeft(12) + Environment.NewLine +
                Properties.Resources.CoordinateZ + "　　: " + Model.StakeoutPoint.Z.ToString("F4").PadLeft(12) + Environment.NewLine +
                Properties.Resources.HorizontalAngle + "　　: " + AngUtil.DmsToDmsHyphen(Double.Parse(Model.HorizontalAngle)).PadLeft(12) + Environment.NewLine +
                Properties.Resources.HorizontalDistance + "　: " + (Model.HorizontalDistance + "m").PadLeft(12) + Environment.NewLine +
                Properties.Resources.RelativeHeight + "　　　: " + (Model.RelativeHeight + "m").PadLeft(12), IconType.Information);
        }

        /// <summary>
        /// 高さ計測
        /// </summary>
        public override async void OnButton4()
        {
            await DirectJump(typeof(StakeoutHeightSurveyViewModel));
        }

        /// <summary>
        /// 計測終了
        /// </summary>
        public override async void OnButton5()
        {
            // Finds the setup for the current part and that setup's row for the current stakeout
            // point, marks the row complete, then inserts a collected-data record holding the
            // latest raw readings and the remaining offsets.
            DbStakeoutSetup ss = Database.Select<DbStakeoutSetup>(WhereSelector.Gen("PartId", GetPart().Id, Comparison.Eq)).FirstOrDefault();
            DbStakeoutData sd = Database.Select<DbStakeoutData>(WhereSelector.Gen("SetupId", ss.Id, Comparison.Eq)).FirstOrDefault(x => x.StakeoutCoordId == Model.StakeoutPoint.Id);
            sd.Complete = true;
            Database.Update(sd);
            Double th = Model.StakeoutHeight;
            // The prism constant comes from the registered instrument settings, choosing the prism
            // or non-prism value by the current target type.
            Int32 prism = Ssi.TargetsManager.IsPrism ? ProjectManager.GetContainer<RegInst>().PrismConst : ProjectManager.GetContainer<RegInst>().NonPrismConst;
            // 測設データ登録
            DbCollectDataExt data = new DbCollectDataExt();
            data.PartId = GetPart().Id;
            data.CoordNo = Model.StakeoutPoint.No;
            data.TH = th;
            data.PrismConstant = prism;
            // These come from the last Update pass, so they match the reading on screen when the
            // key was pressed; before any pass they are 0.
            data.HA = _latestHa;
            data.VA = _latestVa;
            data.SD = _latestSd;
            data.LeftRightDiff = Model.ZanLeftRight;
            data.HeightDiff = Model.ZanUpDown;
            data.FrontBackDiff = Model.ZanFrontBack;
            data.EndFlg = true;
            Database.Insert(data);
            StakeoutModel m = StakeoutModel.Instance();
            // Stamps the end time on the current station only when one is set.
            if (m.CurrentStation != null)
            {
                m.CurrentStation.EndDate = DateTime.Now;
                bool ret = Melvovex.Database.Database.Update(m.CurrentStation);
            }
            SoundManager.Play(SoundType.RecData);
            // The finished point becomes the last backsight point. The stakeout point is then
            // cleared and set to the first incomplete row of the same setup that the query
            // returns, so it stays null once every row is complete.
            InstrumentData.LastBacksightPoint = Model.StakeoutPoint;
            Model.StakeoutPoint = null;
            sd = Database.Select<DbStakeoutData>(WhereSelector.Gen("SetupId", ss.Id, Comparison.Eq)).FirstOrDefault(x => !x.Complete);
            if (sd != null)
            {
                // The coordinate is looked up by id among the current coordinates; with no match
                // the stakeout point stays null.
                Model.StakeoutPoint = CoordDataModel.CurrentCoordinates.FirstOrDefault(x => x.Id == sd.StakeoutCoordId);
            }
            await DirectJump(typeof(StakeoutStartViewModel));
        }

        public override async void OnEnd()
        {
            // Cleared first so idle-angle events stop triggering Update before the program ends.
            Model.IsStakeouting = false;
            await ProgramEnd();
        }

        public override async void OnMeasure()
        {
            // Outside tracking mode with MeasureOnce set, measuring stops after this single
            // result; in tracking mode it keeps running. Update runs in every case.
            if (!TrackingManager.IsTracking)
            {
                if (ProjectManager.GetContainer<RegStakeout>().MeasureOnce)
                {
                    await StopMeasure();
                }
            }
            Update();
        }

        /// <summary>
        /// 再計測
        /// </summary>
        public override async void OnRecord()
        {
            // Restarts measuring, which OnButton3 or a MeasureOnce result may have stopped.
            await StartMeasure();
        }

        /// <summary>
        /// 角度データを受信
        /// </summary>
        /// <param name="e">測定角度情報</param>
        protected override void FacadeIdleAngles(HaVaAngles e)
        {
            // Idle-angle events refresh the display only while stakeout is active, so they are
            // ignored after cancel or end.
            if (Model.IsStakeouting)
            {
                Update();
            }
        }

        private void ChangePage()
        {
            IsPage2 = !IsPage2;
        }

        private void PopupCoordRegist()
        {
            // A new Xyz is built from the position last computed by Update and passed to the
            // register dialog.
            Xyz xyz = new Xyz(Position.X, Position.Y, Position.Z);
            Popup.Show(PopupType.RegistCoord, xyz);
        }

        private async void JumpCoordSurvey()
        {
            await DirectJump(typeof(StakeoutCoordSurveyViewModel));
        }

        /// <summary>
        /// Raw HA, VA and SD from the most recent Update pass, which OnButton5 writes into the
        /// collected-data record.
        /// </summary>
        Double _latestHa = 0;
        Double _latestVa = 0;
        Double _latestSd = 0;
        /// <summary>
        /// Recomputes the display from MeasureData. Each axis is computed only when its inputs are
        /// not NaN; otherwise its text and direction flag keep their previous values and its OK
        /// flag stays cleared. The pass then updates Position and asks the status view for a normal
        /// or near-target sound. Any exception ends the pass silently, keeping whatever was already
        /// set.
        /// </summary>
        private void Update()
        {
            String format;
            RequestType type;
            Double tempHd = 0;
            Double tempVd = 0;
            Double tempLd = 0;
            Double tempFd = 0;
            Double tempUdd = 0;

            try
            {
                // Three decimals by default, two when tracking with the centimetre option, so
                // 0.1234 shows as 0.123 or 0.12.
                format = "F3";
                if (TrackingManager.IsTracking && ProjectManager.GetContainer<RegStakeout>().TrackingCentimeters)
                {
                    format = "F2";
                }

                // Cleared first so an axis skipped for NaN input never shows OK left over from an
                // earlier pass.
                IsOK_Ha = false;
                IsOK_Hd = false;
                IsOK_Vd = false;
                IsOK_Lr = false;
                IsOK_Fb = false;
                IsOK_Ud = false;
                if (!Double.IsNaN(MeasureData.RawHA))
                {
                    StakeoutDirection direction = _baseData.HorizontalAngleDirection(MeasureData.RawHA, out Double d);
                    // ViewFromPrism decides whose side left and right are seen from: when set, the
                    // flag follows the module's Right direction; otherwise it is inverted.
                    if (ProjectManager.GetContainer<RegStakeout>().ViewFromPrism)
                    {
                        IsRight_Ha = direction == StakeoutDirection.Right;
                    }
                    else
                    {
                        IsRight_Ha = direction != StakeoutDirection.Right;
                    }
                    // The angle counts as reached only when the remaining angle converts to zero
                    // seconds.
                    if (AngUtil.RadToSec(d) == 0)
                    {
                        IsOK_Ha = true;
                    }
                    HorizontalAngle = AngUtil.RadToDmsHyphen(d);
                }

                if (!Double.IsNaN(MeasureData.HD))
                {
                    StakeoutDirection direction = _baseData.HorizontalDistanceDirection(MeasureData.HD, out tempHd);
                    if (ProjectManager.GetContainer<RegStakeout>().ViewFromPrism)
                    {
                        IsBack_Hd = direction == StakeoutDirection.Front;
                    }
                    else
                    {
                        IsBack_Hd = direction != StakeoutDirection.Front;
                    }
                    // Every distance axis uses this same near-zero test, and the text always shows
                    // the magnitude, so -0.0456 displays as 0.046 in F3.
                    if (Math.Abs(tempHd) < D_EMPTY)
                    {
                        IsOK_Hd = true;
                    }
                    HorizontalDistance = DistanceFormat(Math.Abs(tempHd), format);
                }

                // Vertical distance is evaluated only in 3D mode, and its Down flag is not
                // affected by ViewFromPrism.
                if (Model.Is3DStakeout)
                {
                    if (!Double.IsNaN(MeasureData.VD))
                    {
                        StakeoutDirection direction = _baseData.VerticalDistanceDirection(MeasureData.VD, out tempVd);
                        // Set from the vertical distance direction.
                        IsDown_Vd = direction == StakeoutDirection.Down;
                        if (Math.Abs(tempVd) < D_EMPTY)
                        {
                            IsOK_Vd = true;
                        }
                        VerticalDistance = DistanceFormat(Math.Abs(tempVd), format);
                    }
                }

                if (!Double.IsNaN(MeasureData.RawHA))
                {
                    // Left/right needs only the horizontal angle. Its signed offset is kept in
                    // Model.ZanLeftRight, which OnButton5 stores as the left/right difference.
                    StakeoutDirection direction = _baseData.LeftRightDirection(MeasureData.RawHA, out tempLd);
                    if (ProjectManager.GetContainer<RegStakeout>().ViewFromPrism)
                    {
                        IsRight_Lr = direction == StakeoutDirection.Right;
                    }
                    else
                    {
                        IsRight_Lr = direction != StakeoutDirection.Right;
                    }
                    if (Math.Abs(tempLd) < D_EMPTY)
                    {
                        IsOK_Lr = true;
                    }
                    LeftRight = DistanceFormat(Math.Abs(tempLd), format);
                    Model.ZanLeftRight = tempLd;
                }

                if (!Double.IsNaN(MeasureData.RawHA) && !Double.IsNaN(MeasureData.HD))
                {
                    // Front/back needs both the angle and the horizontal distance. IsBack_Fb takes
                    // the module's direction as is, while IsBack_Fb_Icon is inverted when
                    // ViewFromPrism is off.
                    StakeoutDirection direction = _baseData.FrontBackDirection(MeasureData.RawHA, MeasureData.HD, out tempFd);
                    IsBack_Fb = direction == StakeoutDirection.Back;
                    if (ProjectManager.GetContainer<RegStakeout>().ViewFromPrism)
                    {
                        IsBack_Fb_Icon = direction == StakeoutDirection.Back;
                    }
                    else
                    {
                        IsBack_Fb_Icon = direction != StakeoutDirection.Back;
                    }
                    if (Math.Abs(tempFd) < D_EMPTY)
                    {
                        IsOK_Fb = true;
                    }
                    FrontBack = DistanceFormat(Math.Abs(tempFd), format);
                    // The signed front/back offset is kept in the model for OnButton5's
                    // FrontBackDiff.
                    Model.ZanFrontBack = tempFd;
                }


                // Stored on every pass without a NaN check, so OnButton5 saves whatever the latest
                // reading held.
                _latestHa = MeasureData.HA;
                _latestVa = MeasureData.VA;
                _latestSd = MeasureData.SD;

                // Up/down is likewise evaluated only in 3D mode, and its signed offset goes to
                // Model.ZanUpDown for OnButton5's height difference.
                if (Model.Is3DStakeout)
                {
                    if (!Double.IsNaN(MeasureData.VD))
                    {
                        StakeoutDirection direction = _baseData.UpDownDirection(MeasureData.VD, out tempUdd);
                        IsDown_Ud = direction == StakeoutDirection.Down;
                        if (Math.Abs(tempUdd) < D_EMPTY)
                        {
                            IsOK_Ud = true;
                        }
                        UpDown = DistanceFormat(Math.Abs(tempUdd), format);
                        Model.ZanUpDown = tempUdd;
                    }
                }

                // Position is computed from the instrument point at height 0, the backsight, both
                // heights and the measured HA, HD and VD with zero correction. The calculation
                // runs only when HA, VA and SD are all present.
                if (Model.InstrumentPoint != null)
                {
                    if (!Double.IsNaN(MeasureData.HA) && !Double.IsNaN(MeasureData.VA) && !Double.IsNaN(MeasureData.SD))
                    {
                        Double correction = 0;
                        Xyz xyz = BasicCalc.CalcCoordinate(Model.InstrumentPoint.GetPoint(0), Model.BacksightXyz,
                            Model.InstrumentHeight, Model.StakeoutHeight, correction,
                            MeasureData.HA, MeasureData.HD, MeasureData.VD);
                        // Rounding happens before the comparison, so jitter below the rounding
                        // step does not replace Position, and only an X or Y change does.
                        xyz = RoundUtility.Coordinate(xyz);
                        if (Position != null)
                        {
                            if (xyz.X != Position.X || xyz.Y != Position.Y)
                            {
                                Position = xyz;
                            }
                        }
                        else
                        {
                            Position = xyz;
                        }
                    }
                }

                // The near sound is chosen only when ChangeSound is on and the horizontal offset
                // sqrt(ld² + fd²) is below NearRange; offsets of 0.3 and 0.4 give 0.5. The flag is
                // true if either text parses, an unparsed value stays 0, and OVER text never
                // parses.
                type = RequestType.NormalSound;
                if (ProjectManager.GetContainer<RegStakeout>().ChangeSound)
                {
                    Boolean outRange = false;
                    outRange = Double.TryParse(LeftRight, out Double ld);
                    outRange |= Double.TryParse(FrontBack, out Double fd);
                    if (outRange && Math.Sqrt(ld * ld + fd * fd) < ProjectManager.GetContainer<RegStakeout>().NearRange)
                    {
                        type = RequestType.StakeoutNearSound;
                    }
                }
                // Sends the chosen sound request to the instrument status view on every completed
                // pass.
                BaseViewModel.Request<InstrumentStatusViewModel>(type);
            }
            catch (Exception)
            {
                // なんかの問題で計測時に錯乱することがある。しかし表示が進まなくなると、
                // アプリケーションが進まなくなるので、ここでけったような文字がでても無視する
            }
        }

        /// <summary>
        /// Returns the formatted number, or the fixed eight-character OVER text when the formatting
        /// is longer than eight characters. 12345.678 in F3 is nine characters and becomes OVER,
        /// while 1234.567 still fits.
        /// </summary>
        private String DistanceFormat(Double d, String format)
        {
            String f = d.ToString(format);
            if (f.Length > 8)
            {
                f = "  OVER  ";
            }
            return f;
        }
    }
}
