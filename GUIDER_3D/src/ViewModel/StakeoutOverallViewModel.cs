/*
 * Draws the overall stakeout plan of one part: the instrument station, the backsight and every
 * valid stakeout point, each as a VisualData item with a marker design. OnShown takes a DbPart as
 * Attribute, finds the first stakeout setup for that part, and AddData builds the items from the
 * database. The design properties come from RegOverallDesign when the object is built and are
 * refreshed only by SettingDesign. SettingDesign opens the settings popup, reloads the designs on
 * a true result, and then shows this view again for the same part. UseOk is false, so this popup
 * has no OK action.
 */
using System.Collections.Generic;
using System.Linq;
using Melvovex.Database;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    public class StakeoutOverallViewModel : BasePopupViewModel
    {
        #region Private Members

        /// <summary>
        /// Part being shown, kept so SettingDesign can show this view again for it.
        /// </summary>
        private DbPart _part;
        #endregion

        public List<VisualData> Data
        {
            get { return _data; }
            set { Set(ref _data, value); }
        }
        private List<VisualData> _data;

        public DesignData RectangleDesign
        {
            get { return _rectangleDesign; }
            set { Set(ref _rectangleDesign, value); }
        }
        private DesignData _rectangleDesign = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.RectangleDesign;

        public DesignData InvertedTriangleDesign
        {
            get { return _invertedTriangleDesign; }
            set { Set(ref _invertedTriangleDesign, value); }
        }
        private DesignData _invertedTriangleDesign = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.InvertedTriangleDesign;

        public DesignData CircleDesign
        {
            get { return _circleDesign; }
            set { Set(ref _circleDesign, value); }
        }
        private DesignData _circleDesign  = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.CircleDesign;

        public DesignData EllipseDesign
        {
            get { return _ellipseDesign; }
            set { Set(ref _ellipseDesign, value); }
        }
        private DesignData _ellipseDesign = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.EllipseDesign;

        public int RotateAngle
        {
            get { return _rotateAngle; }
            set { Set(ref _rotateAngle, value); }
        }
        private int _rotateAngle = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.Angle;

        public bool DrawLine
        {
            get { return _drawLine; }
            set { Set(ref _drawLine, value); }
        }
        private bool _drawLine = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.DrawLine;

        public SyncCommand SettingCommand { get; }

        // constructor
        public StakeoutOverallViewModel()
            : base(PopupType.StakeoutOverallView)
        {
            SettingCommand = new SyncCommand(SettingDesign);
            UseOk = false;
        }

        // override
        public override void OnShown()
        {
            // Reset so that an Attribute that is not a DbPart leaves no part from an earlier
            // showing.
            _part = null;
            List<VisualData> list = new List<VisualData>();
            if (Attribute != null)
            {
                Data = null;
                if (Attribute is DbPart)
                {
                    _part = Attribute as DbPart;
                    // Only the first setup that matches the part is drawn.
                    DbStakeoutSetup stakeout = Database.SelectFirst<DbStakeoutSetup>(WhereSelector.Gen("PartId", _part.Id, Comparison.Equal));
                    AddData(list, stakeout);
                }
            }
            // Data always ends as the new list, which is empty when Attribute is null or not a
            // DbPart.
            Data = list;
        }

        // execute
        private async void SettingDesign()
        {
            // The designs are reloaded only when the settings popup returns true.
            if (await Popup.ShowAsync<bool>(PopupType.StakeoutOverallSetting))
            {
                RectangleDesign        = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.RectangleDesign;
                InvertedTriangleDesign = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.InvertedTriangleDesign;
                CircleDesign           = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.CircleDesign;
                EllipseDesign          = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.EllipseDesign;
                DrawLine               = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.DrawLine;
                RotateAngle            = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.Angle;
            }
            // Runs after both accept and cancel, showing the overview again for the same part.
            Popup.Show(PopupType.StakeoutOverallView, _part);
        }

        // private
        private void AddData(List<VisualData> list, DbStakeoutSetup ss)
        {
            // Coordinates are read from the database by Id here, not from CoordDataModel.
            DbCoordinateExt insCoord = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", ss.InstCoordId, Comparison.Equal)).FirstOrDefault();
            DbCoordinateExt bsCoord  = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", ss.BacksightCoordId, Comparison.Equal)).FirstOrDefault();

            IEnumerable<DbStakeoutData> sds = Database.Select<DbStakeoutData>(WhereSelector.Gen("SetupId", ss.Id, Comparison.Equal));

            // Item order is station, then backsight, then points; the backsight and the points
            // carry a Normal line, and the station carries none.
            list.Add(new VisualData
            {
                Coordinate = insCoord,
                Design = Controls.Design.Rectangle,
            });

            list.Add(new VisualData
            {
                Coordinate = bsCoord,
                Design = Controls.Design.InvertedTriangle,
                Line = Connect.Normal,
            });
            
            foreach (DbStakeoutData sddd in sds)
            {
                DbCoordinateExt coord = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", sddd.StakeoutCoordId, Comparison.Equal)).FirstOrDefault();
                // Points whose coordinate is missing or not IsValid are left out, while the
                // station and backsight are added even when their lookup returns null.
                if (coord != null && coord.IsValid)
                {
                    list.Add(new VisualData
                    {
                        Coordinate = coord,
                        Design = sddd.Complete ? Controls.Design.StakeoutCompleted : Controls.Design.Stakeout,
                        Line = Connect.Normal,
                    });
                }
            }
        }
    }
}
