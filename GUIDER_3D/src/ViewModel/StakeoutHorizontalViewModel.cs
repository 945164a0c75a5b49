/*
 * Drives the stakeout screen that guides the operator to the target horizontal angle, using the
 * shared StakeoutModel singleton for every coordinate and height. OnShown builds a StakeoutModule
 * from that model. Each idle-angle sensor event subscribed in the constructor is then compared
 * against the module, refreshing the bound Angle, IsRight and IsOK properties. Button 2 turns the
 * servo toward the target, using the vertical angle as well in 3D mode. Button 0 asks for
 * confirmation before returning, and record or measure move to the next page. FacadeIdleAngles
 * reads the module built in OnShown, so angle events are evaluated against whatever the model held
 * when the screen was last shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using Brimeto.Ssi;
using Melvovex.TotalStation.Calc;
using Melvovex.TotalStation.Calc.Stakeout;
using ProjectSally.Foundation;
using ProjectSally.Ssi;
using Melvovex.Calc;

namespace ProjectSally.ViewModel
{
    public class StakeoutHorizontalViewModel : BaseProgramViewModel
    {
        public StakeoutModel Model => StakeoutModel.Instance();

        #region Properties

        /// <summary>
        /// Snapshot of instrument, backsight and stakeout data taken in OnShown, so later changes
        /// to the model are not seen until the screen is shown again.
        /// </summary>
        private StakeoutModule _baseData;

        private string _angle;
        public string Angle
        {
            get { return _angle; }
            set { Set(ref _angle, value); }
        }

        /// <summary>
        /// True when the screen should indicate turning right, with the sense already adjusted for
        /// the ViewFromPrism setting.
        /// </summary>
        private bool _isRight;
        public bool IsRight
        {
            get { return _isRight; }
            set { Set(ref _isRight, value); }
        }

        private bool _isOK;
        public bool IsOK
        {
            get { return _isOK; }
            set { Set(ref _isOK, value); }
        }
        #endregion

        public StakeoutHorizontalViewModel() : base(ProgramType.Stakeout)
        {
            SubContent = new Label
            {
                Style = Application.Current.Resources["Label3DStyle"] as Style,
                HorizontalContentAlignment = HorizontalAlignment.Center,
                VerticalContentAlignment = VerticalAlignment.Center,
                Content = Resources.StakeoutNow,
                Margin = new Thickness(0, 0, 0, 0),
            };
            SetButtonText(0, Resources.Cancel_Jap);
            SetButtonText(2, Resources.Turn);
            // Idle-angle events arrive through FacadeIdleAngles until Dispose unsubscribes.
            SubscribeSensorEvent(SensorEventType.IdleAngles);
        }

        public override void Dispose()
        {
            UnsubscribeSensorEvent();
        }

        public override async void OnButton0()
        {
            if (await App.Confirm(Resources.Confirm, Resources.ConfirmCancelStakeout, IconType.Confirm))
            {
                await PrevPage();
            }
        }

        public override void OnButton2()
        {
            // Heights of 0.0 serve the 2D case; the 3D branch replaces both points with
            // height-adjusted ones.
            var inst = Model.InstrumentPoint.GetPoint(0.0);
            var stakeout = Model.StakeoutPoint.GetPoint(0.0);
            if (Model.Is3DStakeout)
            {
                inst = Model.InstrumentPoint.GetPoint(Model.InstrumentHeight);
                stakeout = Model.StakeoutPoint.GetPoint(Model.StakeoutHeight);
                double va;
                // When no vertical angle can be computed between the two points, the telescope is
                // aimed level instead: 90 degrees, or 270 degrees when the image is flipped.
                if (!BasicCalc.TryVerticalAngle(inst, stakeout, out va))
                {
                    va = AngUtil.DegToRad(VisionManager.Container.IsImageFlipped ? 270.0 : 90.0);
                }
                // HorizontalAngle is stored as a DMS-formatted number string; double.Parse throws
                // if it is not numeric, and the result is converted from DMS to radians for the
                // servo.
                ServoManager.TurnToAngles(AngUtil.DmsToRad(double.Parse(Model.HorizontalAngle)), va, () =>
                {
                    SoundManager.Play(SoundType.Rotate);
                });
            }
            else
            {
                ServoManager.TurnToHorizontal(AngUtil.DmsToRad(double.Parse(Model.HorizontalAngle)), () =>
                {
                    SoundManager.Play(SoundType.Rotate);
                });
            }
        }

        public override void OnShown()
        {
            if (ProjectManager.GetContainer<RegStakeout>().ChangeTracking)
            {
                Request<InstrumentStatusViewModel>(RequestType.TrkMeasure);
            }
            _baseData = new StakeoutModule()
            {
                Instrument = Model.InstrumentXyz,
                Backsight = Model.BacksightXyz,
                Is3D = Model.Is3DStakeout,
                Stakeout = Model.StakeoutXyz,
                InstrumentHeight = Model.InstrumentHeight,
                StakeoutHeight = Model.StakeoutHeight,
                PointOfView = (StakeoutView)1
            };
        }

        public override async void OnRecord()
        {
            await NextPage();
        }

        public override async void OnMeasure()
        {
            await NextPage();
        }

        protected override void FacadeIdleAngles(HaVaAngles e)
        {
            // Cleared on every event, so OK only stays shown while the current reading is exactly
            // on target.
            IsOK = false;
            StakeoutDirection dir;
            double dha;
            // dha receives the remaining horizontal difference in radians, and dir tells which
            // side the target lies on.
            dir = _baseData.HorizontalAngleDirection(e.HorizontalAngle, out dha);
            // Viewing from the prism keeps the computed direction, while viewing from the
            // instrument inverts it, so the arrow matches the observer's side.
            if (ProjectManager.GetContainer<RegStakeout>().ViewFromPrism)
            {
                IsRight = dir == StakeoutDirection.Right;
            }
            else
            {
                IsRight = dir != StakeoutDirection.Right;
            }
            // OK requires the difference, expressed in seconds, to compare equal to zero.
            if (AngUtil.RadToSec(dha) == 0)
            {
                IsOK = true;
            }
            Angle = AngUtil.RadToDmsHyphen(dha);
        }
    }
}
