/*
 * Computes a stakeout point's elevation as known height plus instrument height plus vertical
 * distance minus target height, and lets the user store it. OnShown resets every input to NaN,
 * then seeds Height from the stakeout point's Z when it is valid in 3D. Each input setter reruns
 * Calc, which keeps SurveyHeight and CommandEnabled in step with the inputs. OnMeasure fills the
 * angle and distance from instrument readings. OnRecord saves a shot carrying the computed Z, and
 * Regist writes that Z into the shared stakeout point. Both commands then return to the distance
 * page.
 */
using System;
using ProjectSally.Model;
using Melvovex.TotalStation.Calc;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Ssi;
using ProjectSally.Foundation;
using ProjectSally.Properties;
using ProjectSally.View;
using Melvovex.Calc;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// View model for measuring the stakeout point's elevation from a known height, instrument and
    /// target heights and a slope measurement.
    /// </summary>
    public class StakeoutHeightSurveyViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// Every access returns the shared StakeoutModel instance, so the stakeout point read and
        /// changed here is the same one the other stakeout pages use.
        /// </summary>
        public StakeoutModel Model => StakeoutModel.Instance();

        #region Properties
        private string _title;
        public string Title
        {
            get { return _title; }
            set { Set(ref _title, value); }
        }

        private double _height;
        public double Height
        {
            get { return _height; }
            // Each input setter recalculates, so SurveyHeight and CommandEnabled follow every
            // change.
            set { Set(ref _height, value); Calc(); }
        }

        private double _hi;
        public double Hi
        {
            get { return _hi; }
            set { Set(ref _hi, value); Calc();}
        }
        private double _ht;
        public double Ht
        {
            get { return _ht; }
            set { Set(ref _ht, value); Calc(); }
        }

        private double _va;
        public double Va
        {
            get { return _va; }
            set { Set(ref _va, value);  Calc();}
        }

        private double _sd;
        public double Sd
        {
            get { return _sd; }
            set { Set(ref _sd, value);  Calc();}
        }

        private double _surveyHeight;
        public double SurveyHeight
        {
            get { return _surveyHeight; }
            set { Set(ref _surveyHeight, value); }
        }

        private bool _commandEnabled;
        public bool CommandEnabled
        {
            get { return _commandEnabled; }
            set { Set(ref _commandEnabled, value); }
        }

        public SyncCommand RegistCommand { get; }
        public SyncCommand CloseCommand { get; }
        #endregion

        public StakeoutHeightSurveyViewModel() : base(ProgramType.Stakeout)
        {
            RegistCommand = new SyncCommand(Regist);
            // Closing returns to the distance page without touching the stakeout point or the
            // database.
            CloseCommand = new SyncCommand(JumpStakeoutDistance);
            Fullscreen = true;
        }

        public override void OnShown()
        {
            // The number is padded on the left to five characters and the name on the right to
            // twelve, so titles line up in fixed columns.
            Title = Resources.HeightSurvey + "(" + Model.StakeoutPoint.No.ToString().PadLeft(5) + ":" + Model.StakeoutPoint.Name.PadRight(12) + ")";
            // Everything starts as NaN, so register stays disabled until all inputs are present.
            Height = double.NaN;
            Hi = double.NaN;
            Ht = double.NaN;
            Va = double.NaN;
            Sd = double.NaN;
            SurveyHeight = double.NaN;
            // Without a valid 3D coordinate Height stays NaN, and the user must enter it before
            // Calc can produce a result.
            if (Model.StakeoutPoint.IsValid3D)
            {
                Height = Model.StakeoutPoint.Z;
            }
            Calc();
        }

        public override void OnMeasure()
        {
            // Va keeps an angle already entered and is filled from the instrument only when empty.
            if (double.IsNaN(Va)) Va = AngUtil.RadToDms(MeasureData.VA);
            // Unlike Va, the distance is replaced by every new measurement.
            Sd = MeasureData.SD;
        }

        public async override void OnRecord()
        {
            // With no distance yet, record starts a measurement instead of saving.
            if (double.IsNaN(Sd))
            {
                await StartMeasure();
                return;
            }
            // The angle is converted from the instrument's radians into the DMS form in which Va
            // is stored and edited.
            if (double.IsNaN(Va)) Va = AngUtil.RadToDms(MeasureData.VA);
            // The new point keeps the stakeout point's number, name, X and Y and takes only Z from
            // the survey; with no stakeout point it stays null.
            DbCoordinateExt newPoint = null;
            if (Model.StakeoutPoint != null)
                newPoint = new DbCoordinateExt(Model.StakeoutPoint.No, Model.StakeoutPoint.Name)
                {
                    X = Model.StakeoutPoint.X,
                    Y = Model.StakeoutPoint.Y,
                    Z = SurveyHeight
                };
            await RecAndShot("測設(標高観測)", newPoint);
            SoundManager.Play(SoundType.RecData);
        }

        private void Calc()
        {
            // All five inputs must be non-NaN; one missing value clears the result and disables
            // register.
            if (!double.IsNaN(Va) && !double.IsNaN(Sd) && !double.IsNaN(Height) && !double.IsNaN(Hi) && !double.IsNaN(Ht))
            {
                // Va is held in DMS, so it is converted back to radians before the vertical
                // component of Sd is computed.
                double vd = BasicCalc.VerticalDistance(Sd, AngUtil.DmsToRad(Va));
                // Each term is rounded before summing; e.g. 10.000 + 1.500 + 2.345 - 1.600 gives
                // 12.245.
                SurveyHeight = RoundUtility.Height(Height) + RoundUtility.Height(Hi) + RoundUtility.Height(vd) - RoundUtility.Height(Ht);
                CommandEnabled = true;
            }
            else
            {
                SurveyHeight = double.NaN;
                CommandEnabled = false;
            }
        }

        private async void Regist()
        {
            // Overwrites the stakeout point's stored Z with the surveyed height before returning
            // to the distance page.
            Model.StakeoutPoint.Z = SurveyHeight;
            // InsertOrUpdate persists the changed point, so the new Z outlasts this page.
            Database.InsertOrUpdate(Model.StakeoutPoint);
            SoundManager.Play(SoundType.RecData);
            await DirectJump(typeof(StakeoutDistanceViewModel));
        }

        private async void JumpStakeoutDistance()
        {
            await DirectJump(typeof(StakeoutDistanceViewModel));
        }
    }
}
