/*
 * Popup view model that calculates a stakeout point on one of three tabs and saves it as a
 * coordinate. The tabs give the crossing of lines A–B and C–D, a point offset from A–B, or the
 * midpoint of A and B. Each calc command checks its tab's inputs, clears that tab's private
 * computed point, then fills it and a formatted result string. OnAcceptAsync takes the computed
 * point for the current tab, copies its X and Y into the chosen registration coordinate and saves
 * it through CoordDataModel; when a part is set, it also links the coordinate to that part's
 * stakeout setup. A tab must be calculated before accepting it, because accept refuses a null
 * computed point.
 */
using System.Linq;
using System;
using System.Threading.Tasks;
using Melvovex.Calc;
using ProjectSally.View;
using ProjectSally.Model;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using Melvovex.TotalStation.Calc.Intersection;
using ProjectSally.Properties;

namespace ProjectSally.ViewModel
{
    public class StakeoutIntersectionCalcViewModel : BasePopupViewModel
    {
        /// <summary>
        /// One computed result per tab. Null means no calculation has succeeded since the last
        /// reset or the last attempt, and OnAcceptAsync reports this as not calculated.
        /// </summary>
        private Xyz _calcPoint_4point = null;
        private Xyz _calcPoint_Offset = null;
        private Xyz _calcPoint_Center = null;

        /// <summary>
        /// Set in OnShown from the popup attribute. When it is not null, accept also writes a
        /// stakeout data row for the saved coordinate.
        /// </summary>
        private DbPart _part;
        /// <summary>
        /// Chooses which tab OnAcceptAsync reads: 0 is four-point, 1 is offset, 2 is center. Any
        /// other value leaves the computed point null, so accept shows the not-calculated error.
        /// </summary>
        private int _currentTabIndex;

        public int CurrentTabIndex
        {
            get { return _currentTabIndex; }
            set { Set(ref _currentTabIndex, value); }
        }

        #region タブ１
        private DbCoordinateExt _pointA_4Point;
        private DbCoordinateExt _pointB_4Point;
        private DbCoordinateExt _pointC_4Point;
        private DbCoordinateExt _pointD_4Point;
        private DbCoordinateExt _registPoint_4Point;
        private string _result_4Point;

        public DbCoordinateExt PointA_4Point
        {
            get { return _pointA_4Point; }
            set { Set(ref _pointA_4Point, value); }
        }
        public DbCoordinateExt PointB_4Point
        {
            get { return _pointB_4Point; }
            set { Set(ref _pointB_4Point, value); }
        }
        public DbCoordinateExt PointC_4Point
        {
            get { return _pointC_4Point; }
            set { Set(ref _pointC_4Point, value); }
        }
        public DbCoordinateExt PointD_4Point
        {
            get { return _pointD_4Point; }
            set { Set(ref _pointD_4Point, value); }
        }
        public DbCoordinateExt RegistPoint_4Point
        {
            get { return _registPoint_4Point; }
            set { Set(ref _registPoint_4Point, value); }
        }
        public string Result_4Point
        {
            get { return _result_4Point; }
            set { Set(ref _result_4Point, value); }
        }
        public SyncCommand Calc4PointCommand { get; }
        #endregion

        #region タブ２
        private DbCoordinateExt _pointA_Offset;
        private DbCoordinateExt _pointB_Offset;
        /// <summary>
        /// OnShown sets both offsets to NaN to mean "not entered". CalcOffset rejects NaN, so 0
        /// counts as a real entered offset.
        /// </summary>
        private double _verticalOffset;
        private double _sideOffset;
        private DbCoordinateExt _registPoint_Offset;
        private string _result_Offset;

        public DbCoordinateExt PointA_Offset
        {
            get { return _pointA_Offset; }
            set { Set(ref _pointA_Offset, value); }
        }
        public DbCoordinateExt PointB_Offset
        {
            get { return _pointB_Offset; }
            set { Set(ref _pointB_Offset, value); }
        }
        public double VerticalOffset
        {
            get { return _verticalOffset; }
            set { Set(ref _verticalOffset, value); }
        }
        public double SideOffset
        {
            get { return _sideOffset; }
            set { Set(ref _sideOffset, value); }
        }
        public DbCoordinateExt RegistPoint_Offset
        {
            get { return _registPoint_Offset; }
            set { Set(ref _registPoint_Offset, value); }
        }
        public string Result_Offset
        {
            get { return _result_Offset; }
            set { Set(ref _result_Offset, value); }
        }
        public SyncCommand CalcOffsetCommand { get; }
        #endregion

        #region タブ３
        private DbCoordinateExt _pointA_Center;
        private DbCoordinateExt _pointB_Center;
        private DbCoordinateExt _registPoint_Center;
        private string _result_Center;

        public DbCoordinateExt PointA_Center
        {
            get { return _pointA_Center; }
            set { Set(ref _pointA_Center, value); }
        }
        public DbCoordinateExt PointB_Center
        {
            get { return _pointB_Center; }
            set { Set(ref _pointB_Center, value); }
        }
        public DbCoordinateExt RegistPoint_Center
        {
            get { return _registPoint_Center; }
            set { Set(ref _registPoint_Center, value); }
        }
        public string Result_Center
        {
            get { return _result_Center; }
            set { Set(ref _result_Center, value); }
        }
        public SyncCommand CalcCenterCommand { get; }
        #endregion

        /// <summary>
        /// Each command wraps one of the private calculation methods below.
        /// </summary>
        public StakeoutIntersectionCalcViewModel() : base(PopupType.StakeoutIntersectionCalc)
        {
            Calc4PointCommand = new SyncCommand(Calc4Point);
            CalcOffsetCommand = new SyncCommand(CalcOffset);
            CalcCenterCommand = new SyncCommand(CalcCenter);
        }
        public override void OnShown()
        {
            // When Attribute is null or not a DbPart, nothing is reset, so fields and _part keep
            // their values from the previous showing.
            if (Attribute != null)
            {
                if (!(Attribute is DbPart))
                {
                    return;
                }
                _part = Attribute as DbPart;
                #region タブ１ 初期化
                PointA_4Point = null;
                PointB_4Point = null;
                PointC_4Point = null;
                PointD_4Point = null;
                RegistPoint_4Point = null;
                Result_4Point = string.Empty;
                #endregion

                #region タブ２ 初期化
                PointA_Offset = null;
                PointB_Offset = null;
                VerticalOffset = double.NaN;
                SideOffset = double.NaN;
                RegistPoint_Offset = null;
                Result_Offset = string.Empty;
                #endregion

                #region タブ３ 初期化
                PointA_Center = null;
                PointB_Center = null;
                RegistPoint_Center = null;
                Result_Center = string.Empty;
                #endregion

                // Clearing the computed points means that after reopening, accept needs a fresh
                // calculation on the chosen tab.
                _calcPoint_4point = null;
                _calcPoint_Offset = null;
                _calcPoint_Center = null;
            }
        }
        
        public override async Task<bool> OnAcceptAsync()
        {
            Xyz calc_point = null;
            DbCoordinateExt regist_point = null;
            switch (CurrentTabIndex)
            {
                case 0:
                    calc_point = _calcPoint_4point;
                    regist_point = RegistPoint_4Point;
                    break;
                case 1:
                    calc_point = _calcPoint_Offset;
                    regist_point = RegistPoint_Offset;
                    break;
                case 2:
                    calc_point = _calcPoint_Center;
                    regist_point = RegistPoint_Center;
                    break;
            }
            // Checked before the registration coordinate, so a missing calculation is reported
            // first.
            if (calc_point == null)
            {
                await App.Error(Resources.Error, Resources.NotCalcIntersection, IconType.Error);
                return false;
            }
            if (regist_point == null)
            {
                await App.Error(Resources.Error, Resources.RegistCoordinate + Resources.AlertInput, IconType.Error);
                return false;
            }
            // A coordinate with a non-zero Id and undeleted X and Y counts as already filled in,
            // so the user must confirm replacing it. Declining returns before anything is changed.
            if (regist_point.Id != 0 && !regist_point.X.IsDeleted() && !regist_point.Y.IsDeleted())
            {
                if (!await App.Confirm(Resources.Confirm, Resources.ConfirmUpdateRegistPoint, IconType.Confirm))
                {
                    return false;
                }
            }

            // Only X and Y are copied. No and Name stay as entered. This changes the bound object
            // right away, so if a later check declines, the object still holds the new X and Y.
            regist_point.X = calc_point.X;
            regist_point.Y = calc_point.Y;
            // With the Overwrite setting on, GetPoint checks for a stored coordinate with the same
            // number or name. The warning pads No to 5 and Name to 16 characters: No 12 and Name
            // "P1" give "(   12:" followed by 14 spaces and "P1)".
            if (ProjectManager.GetContainer<RegInput>().Overwrite)
            {
                if (GetPoint(regist_point))
                {
                    if (!await App.Warning(Resources.UpdateConfirm + "(" + regist_point.No.ToString().PadLeft(5) + ":" + regist_point.Name.PadLeft(16) + ")", Resources.ConfirmUpdateCoord, IconType.Warning))
                    {
                        return false;
                    }
                }
            }
            // A failed save returns false, so the popup stays open.
            if (!CoordDataModel.AddCoord(regist_point))
            {
                return false;
            }

            SoundManager.Play(SoundType.RecData);
            // Reloads the coordinate by No from the current list, so the Id used below as
            // StakeoutCoordId comes from the stored record.
            regist_point = CoordDataModel.CurrentCoordinates.FirstOrDefault(x => x.No == regist_point.No);

            if (_part != null)
            {
                // Takes the first setup for the part, then the first stakeout row in it that
                // points at this coordinate. If there is none, a new row is built with 0 as its
                // third argument. InsertOrUpdate writes either the new row or the existing one.
                var setup = Database.Select<DbStakeoutSetup>(WhereSelector.Gen("PartId", _part.Id)).FirstOrDefault();
                var sd = Database.Select<DbStakeoutData>(WhereSelector.Gen("SetupId", setup.Id)).FirstOrDefault(x => x.StakeoutCoordId == regist_point.Id);
                if (sd == null)
                {
                    sd = new DbStakeoutData(setup.Id, regist_point.Id, 0);
                }
                Database.InsertOrUpdate(sd);
            }

            // The base accept runs only after every earlier step has passed.
            return await base.OnAcceptAsync();
        }

        /// <summary>
        /// The result is cleared first, so a failed check leaves no old point that accept could
        /// save. Points A to D are each checked for presence and then IsValid, and the first
        /// failure shows its message and stops.
        /// </summary>
        private async void Calc4Point()
        {
            Result_4Point = string.Empty;
            _calcPoint_4point = null;

            if (PointA_4Point == null)
            {
                await App.Error(Resources.Error, Resources.PointA + Resources.AlertInput, IconType.Error);
                return;
            }
            if (!PointA_4Point.IsValid)
            {
                await App.Error(Resources.Error, Resources.PointA + Resources.AlertNotRegistCoord, IconType.Error);
                return;
            }
            if (PointB_4Point == null)
            {
                await App.Error(Resources.Error, Resources.PointB + Resources.AlertInput, IconType.Error);
                return;
            }
            if (!PointB_4Point.IsValid)
            {
                await App.Error(Resources.Error, Resources.PointB + Resources.AlertNotRegistCoord, IconType.Error);
                return;
            }
            if (PointC_4Point == null)
            {
                await App.Error(Resources.Error, Resources.PointC + Resources.AlertInput, IconType.Error);
                return;
            }
            if (!PointC_4Point.IsValid)
            {
                await App.Error(Resources.Error, Resources.PointC + Resources.AlertNotRegistCoord, IconType.Error);
                return;
            }
            if (PointD_4Point == null)
            {
                await App.Error(Resources.Error, Resources.PointD + Resources.AlertInput, IconType.Error);
                return;
            }
            if (!PointD_4Point.IsValid)
            {
                await App.Error(Resources.Error, Resources.PointD + Resources.AlertNotRegistCoord, IconType.Error);
                return;
            }

            // The first line runs from A to B and the second from C to D.
            // IntersectionCross.Compute returns the crossing through the out field, and when it
            // returns false an error is shown.
            VecXyz standLine = new VecXyz(PointA_4Point.GetPoint(), PointB_4Point.GetPoint());
            VecXyz clientLine = new VecXyz(PointC_4Point.GetPoint(), PointD_4Point.GetPoint());
            
            var info = new IntersectionCross(standLine, clientLine);
            if (!info.Compute(out _calcPoint_4point))
            {
                await App.Error(Resources.Error, Resources.CantCalcIntersectionPoint, IconType.Error);
                return;
            }
            // The format is "F" plus the CoordDigit setting, padded to 13 characters. With 3
            // digits, X = 1234.5 becomes "     1234.500", so the result reads "X=     1234.500
            // Y=…".
            var x_s = _calcPoint_4point.X.ToString("F" + ((int)ProjectManager.GetContainer<RegCalc>().CoordDigit).ToString()).PadLeft(13);
            var y_s = _calcPoint_4point.Y.ToString("F" + ((int)ProjectManager.GetContainer<RegCalc>().CoordDigit).ToString()).PadLeft(13);
            Result_4Point = "X=" + x_s + " Y=" + y_s;
        }

        /// <summary>
        /// Same check order as Calc4Point for A and B, followed by the two offsets. A NaN offset
        /// means it was never entered.
        /// </summary>
        private async void CalcOffset()
        {
            Result_Offset = string.Empty;
            _calcPoint_Offset = null;

            if (PointA_Offset == null)
            {
                await App.Error(Resources.Error, Resources.PointA + Resources.AlertInput, IconType.Error);
                return;
            }
            if (!PointA_Offset.IsValid)
            {
                await App.Error(Resources.Error, Resources.PointA + Resources.AlertNotRegistCoord, IconType.Error);
                return;
            }
            if (PointB_Offset == null)
            {
                await App.Error(Resources.Error, Resources.PointB + Resources.AlertInput, IconType.Error);
                return;
            }
            if (!PointB_Offset.IsValid)
            {
                await App.Error(Resources.Error, Resources.PointB + Resources.AlertNotRegistCoord, IconType.Error);
                return;
            }
            if (double.IsNaN(VerticalOffset))
            {
                await App.Error(Resources.Error, Resources.VerticalMovement + Resources.AlertInput, IconType.Error);
                return;
            }
            if (double.IsNaN(SideOffset))
            {
                await App.Error(Resources.Error, Resources.HorizontalMovement + Resources.AlertInput, IconType.Error);
                return;
            }
            // IntersectionOffset builds the point from A, B, the vertical offset and the side
            // offset. A false result from Compute shows the same error as the crossing tab.
            var info = new IntersectionOffset(PointA_Offset.GetPoint(), PointB_Offset.GetPoint(), VerticalOffset, SideOffset);
            if (!info.Compute(out _calcPoint_Offset))
            {
                await App.Error(Resources.Error, Resources.CantCalcIntersectionPoint, IconType.Error);
                return;
            }
            var x_s = _calcPoint_Offset.X.ToString("F" + ((int)ProjectManager.GetContainer<RegCalc>().CoordDigit).ToString()).PadLeft(13);
            var y_s = _calcPoint_Offset.Y.ToString("F" + ((int)ProjectManager.GetContainer<RegCalc>().CoordDigit).ToString()).PadLeft(13);
            Result_Offset = "X=" + x_s + " Y=" + y_s;
        }

        private async void CalcCenter()
        {
            Result_Center = string.Empty;
            _calcPoint_Center = null;

            if (PointA_Center == null)
            {
                await App.Error(Resources.Error, Resources.PointA + Resources.AlertInput, IconType.Error);
                return;
            }
            if (!PointA_Center.IsValid)
            {
                await App.Error(Resources.Error, Resources.PointA + Resources.AlertNotRegistCoord, IconType.Error);
                return;
            }
            if (PointB_Center == null)
            {
                await App.Error(Resources.Error, Resources.PointB + Resources.AlertInput, IconType.Error);
                return;
            }
            if (!PointB_Center.IsValid)
            {
                await App.Error(Resources.Error, Resources.PointB + Resources.AlertNotRegistCoord, IconType.Error);
                return;
            }
            // Both points are rounded with RoundUtility.Coordinate before averaging. For example,
            // A (100, 200) and B (110, 210) give (105, 205). The average itself is not rounded
            // again, and only X and Y go into the new point.
            var p_a = RoundUtility.Coordinate(PointA_Center.GetPoint());
            var p_b = RoundUtility.Coordinate(PointB_Center.GetPoint());
            _calcPoint_Center = new Xyz((p_a.X + p_b.X) / 2, (p_a.Y + p_b.Y) / 2);
            // Displayed with the same CoordDigit format and 13-character padding as the other
            // tabs.
            var x_s = _calcPoint_Center.X.ToString("F" + ((int)ProjectManager.GetContainer<RegCalc>().CoordDigit).ToString()).PadLeft(13);
            var y_s = _calcPoint_Center.Y.ToString("F" + ((int)ProjectManager.GetContainer<RegCalc>().CoordDigit).ToString()).PadLeft(13);
            Result_Center = "X=" + x_s + " Y=" + y_s;
        }

        /// <summary>
        /// Looks up a stored coordinate by No or by Name, depending on the input-type setting. It
        /// returns true only when a match exists with undeleted X and Y, which decides whether
        /// accept shows the overwrite warning.
        /// </summary>
        protected bool GetPoint(DbCoordinateExt point)
        {
            DbCoordinateExt p = null;
            if (ProjectManager.GetContainer<RegInput>().Input == InputType.No)
            {
                p = CoordDataModel.GetPoint(point.No);
            }
            else
            {
                p = CoordDataModel.GetPoint(point.Name);
            }
            return p != null && !p.X.IsDeleted() && !p.Y.IsDeleted();
        }
    }
}
