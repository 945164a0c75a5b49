/*
 * Computes the height (Z) of the instrument point and registers it. The inputs are a known height,
 * the instrument height, the foresight height, a vertical angle and a slope distance. Every input
 * setter recalculates CalcHeight through Calc, so the shown result tracks each edit or
 * measurement. OnShown clears the inputs, then reloads the row saved for the current part and the
 * coordinate it points to. OnRecord and OnMeasure fill the angle and distance from the instrument.
 * OnButton5 checks the inputs with CheckData, writes CalcHeight into Coord.Z, and saves both the
 * coordinate and a DbCalcInstHeight row keyed by part id.
 */
using Melvovex.Jscript;
using Melvovex.Calc;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;
using System.Threading.Tasks;
using Melvovex.TotalStation.Calc;

namespace ProjectSally.ViewModel
{
    public class CalcInstrumentHeightViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// Set by OnRecord once a measurement has started, so that OnMeasure knows to stop it and
        /// record the shot against Coord.
        /// </summary>
        private bool _getSlopeDistance;

        /// <summary>
        /// NaN means "not entered yet". Calc returns NaN until Height, VerticalAngle and
        /// SlopeDistance all hold numbers.
        /// </summary>
        private double _height = double.NaN;

        public double Height { get => _height; set { Set(ref _height, value); CalcHeight = Calc(); } }

        private double _instrumentHeight;

        public double InstrumentHeight { get => _instrumentHeight; set { Set(ref _instrumentHeight, value); CalcHeight = Calc(); } }

        private double _foresightHeight;

        public double ForesightHeight { get => _foresightHeight; set { Set(ref _foresightHeight, value); CalcHeight = Calc(); } }

        private double _verticalAngle = double.NaN;

        /// <summary>
        /// Kept in DMS form. Calc and the database converter change it to radians with
        /// AngUtil.DmsToRad.
        /// </summary>
        public double VerticalAngle { get => _verticalAngle; set { Set(ref _verticalAngle, value); CalcHeight = Calc(); } }

        private double _slopeDistance = double.NaN;

        public double SlopeDistance { get => _slopeDistance; set { Set(ref _slopeDistance, value); CalcHeight = Calc(); } }

        private double _calcHeight = double.NaN;

        public double CalcHeight { get => _calcHeight; set { Set(ref _calcHeight, value); } }

        /// <summary>
        /// The point whose Z is overwritten by CalcHeight on registration. It is found again by
        /// number from the saved row.
        /// </summary>
        private DbCoordinateExt _coord;
        public DbCoordinateExt Coord { get => _coord; set { Set(ref _coord, value); } }

        /// <summary>
        /// Buttons 0, 4 and 5 are the end, back and register actions handled by OnButton0,
        /// OnButton4 and OnButton5.
        /// </summary>
        public CalcInstrumentHeightViewModel() : base(ProgramType.CalcInstrumentCoord)
        {
            SubTitle = Resources.ObsHeight;
            SetButtonText(0, Resources.End);
            SetButtonText(4, Resources.Prev);
            SetButtonText(5, Resources.Regist);
        }

        /// <summary>
        /// Each assignment below re-runs Calc, so CalcHeight stays NaN until the loaded row has set
        /// all five inputs.
        /// </summary>
        public override void OnShown()
        {
            Height = double.NaN;
            InstrumentHeight = 0.0;
            ForesightHeight = 0.0;
            VerticalAngle = double.NaN;
            SlopeDistance = double.NaN;
            CalcHeight = double.NaN;
            Coord = null;

            var part = GetPart();

            if (part != null)
            {
                // One DbCalcInstHeight row is kept per part. Only the first match is read.
                var selector = WhereSelector.Gen("PartId", part.Id);
                var data = Database.SelectFirst<DbCalcInstHeight>(selector);
                if (data != null)
                {
                    Height = data.Height;
                    InstrumentHeight = data.InstrumentHeight;
                    ForesightHeight = data.ForesightHeight;
                    // The row stores the angle in radians, and the property holds DMS.
                    VerticalAngle = AngUtil.RadToDms(data.VerticalAngle);
                    SlopeDistance = data.SlopeDistance;
                    CalcHeight = Calc();
                    selector = WhereSelector.Gen("No", data.CoordNo);
                    Coord = Database.SelectFirst<DbCoordinateExt>(selector);
                }
            }
        }

        public override async void OnButton0()
        {
            await ProgramEnd();
        }

        public override async void OnButton4()
        {
            await DirectJump(typeof(CalcInstrumentCoordMenuViewModel));
        }

        public override async void OnButton5()
        {
            // Validation runs first, so no part is created and nothing is written when CheckData
            // rejects the input.
            if (!await CheckData()) return;
            int partid = 0;
            var part = GetPart();
            // With no current part, a new part of this program type supplies the id that the saved
            // row is keyed on.
            if (part == null) partid = NewPart(ProgramType.CalcInstrumentCoord);
            else partid = ExistPart();
            // The computed height becomes the point's Z. CheckData may already have zeroed X and Y
            // if the point was not valid.
            Coord.Z = CalcHeight;
            Database.InsertOrUpdate(Coord);
            // The coordinate list is rebuilt so other screens see the new Z.
            CoordDataModel.InitCoordList();

            var selector = WhereSelector.Gen("PartId", partid);
            var data = Database.SelectFirst<DbCalcInstHeight>(selector);
            // A new row is built only when none exists for this part. Either way, the fields are
            // then overwritten from the current inputs, so update and insert store the same
            // values.
            if (data == null)
            {
                data = new DbCalcInstHeight(partid, Height, InstrumentHeight, ForesightHeight, AngUtil.DmsToRad(VerticalAngle), SlopeDistance, Coord.No);
            }
            data.Height = Height;
            data.InstrumentHeight = InstrumentHeight;
            data.ForesightHeight = ForesightHeight;
            data.VerticalAngle = AngUtil.DmsToRad(VerticalAngle);
            data.SlopeDistance = SlopeDistance;
            data.CoordNo = Coord.No;

            Database.InsertOrUpdate(data);

            await ProgramEnd();
        }

        public override async void OnRecord()
        {
            // A measurement is started only while no slope distance is held. Once a distance is
            // present, pressing record does nothing.
            if (double.IsNaN(SlopeDistance))
            {
                await StartMeasure();
                _getSlopeDistance = true;
            }
        }

        public override async void OnMeasure()
        {
            if (_getSlopeDistance)
            {
                // Only a measurement started by OnRecord is stopped and recorded. Any other
                // measurement just updates the two values below.
                await StopMeasure();
                await RecAndShot("器械座標算出(Z)", Coord);
            }
            // MeasureData gives the vertical angle in radians, and it is shown in DMS. Both
            // setters trigger Calc.
            VerticalAngle = AngUtil.RadToDms(MeasureData.VA);
            SlopeDistance = MeasureData.SD;
        }

        async System.Threading.Tasks.Task<bool> CheckData()
        {
            // The checks run in this order, and the first missing value reports its own message
            // and stops the rest.
            if (double.IsNaN(Height))
            {
                await App.Error(Resources.InputError, Resources.AlertInputHeight);
                return false;
            }
            if (double.IsNaN(InstrumentHeight))
            {
                await App.Error(Resources.InputError, Resources.AlertInputInstrumentHeight);
                return false;
            }
            if (double.IsNaN(ForesightHeight))
            {
                await App.Error(Resources.InputError, Resources.AlertInputForesightHeight);
                return false;
            }
            if (double.IsNaN(VerticalAngle))
            {
                await App.Error(Resources.InputError, Resources.AlertMeasureVerticalAngle);
                return false;
            }
            if (double.IsNaN(SlopeDistance))
            {
                await App.Error(Resources.InputError, Resources.AlertMeasureSlopeDistance);
                return false;
            }
            if (Coord == null)
            {
                await App.Error(Resources.InputError, Resources.AlertSelectRegistPoint);
                return false;
            }
            // An invalid point can still be registered if the user confirms. Its X and Y are then
            // set to 0 before saving.
            if (!Coord.IsValid)
            {
                if (!await App.Confirm(Resources.Confirm, Resources.AlertRegistInvalidXY)) return false;
                Coord.X = 0;
                Coord.Y = 0;
            }
            return true;
        }

        private double Calc()
        {
            // If any input is NaN, no height is computed and NaN is returned.
            if (!double.IsNaN(Height) && !double.IsNaN(InstrumentHeight) && !double.IsNaN(ForesightHeight) && !double.IsNaN(VerticalAngle) && !double.IsNaN(SlopeDistance))
            {
                var height = RoundUtility.Height(Height);
                var instHeight = RoundUtility.Height(InstrumentHeight);
                var forsightHeigt = RoundUtility.Height(ForesightHeight);
                var va = AngUtil.DmsToRad(VerticalAngle);
                // The vertical distance comes from the slope distance and angle. It is then
                // corrected for curvature and refraction and rounded like the other heights.
                var vd = BasicCalc.VerticalDistance(SlopeDistance, va);
                vd = CorrectionCalc.CurvatureRefractionToVD(vd, SlopeDistance, va);
                vd = RoundUtility.Height(vd);
                // For example, height 10.000 plus foresight 1.500, minus vertical distance 2.000
                // and instrument height 1.600, gives 7.900.
                return height + forsightHeigt - vd - instHeight;
            }
            return double.NaN;
        }
    }
}
