/*
 * Edits the stakeout overview's marker designs for circle, ellipse, rectangle and inverted
 * triangle, together with line drawing and the rotation angle, all kept in RegOverallDesign. The
 * four design fields hold the container's DesignData objects, and MarkSelect chooses which of them
 * CurrentDesign exposes for editing. OnShown reloads everything from the container and selects the
 * circle. OnAccept writes all four designs, the line flag and the angle back and sets a true popup
 * result. OnClose sets it false, and StakeoutOverallViewModel reloads its designs only after a
 * true result.
 */
using System.Collections.Generic;
using ProjectSally.Controls;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    public class StakeoutOverallSettingViewModel : BasePopupViewModel
    {
        #region Private Members

        /// <summary>
        /// These initial values are read when the object is built; OnShown reads them again before
        /// each showing.
        /// </summary>
        private DesignData _rectangleDesign         = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.RectangleDesign;

        private DesignData _invertedTriangleDesign  = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.InvertedTriangleDesign;

        private DesignData _ellipseDesign           = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.EllipseDesign;

        private DesignData _circleDesign            = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.CircleDesign;

        #endregion

        #region properties

        public DesignData CurrentDesign
        {
            get { return _currentDesign; }
            private set { Set(ref _currentDesign, value); }
        }

        /// <summary>
        /// Holds a new empty design until the first MarkSelect assignment replaces it.
        /// </summary>
        private DesignData _currentDesign = new DesignData();

        #endregion
        
        /// <summary>
        /// Size choices: a first entry, then 2 to 20 in steps of 2.
        /// </summary>
        private List<string> _sizeSelectTexts = new List<string> { "なし", "2", "4", "6", "8", "10", "12", "14", "16", "18", "20" };

        public List<string> SizeSlectTexts
        {
            get => _sizeSelectTexts;
        }

        public int MarkSelect
        {
            get { return _markSelect; }
            set
            {
                Set(ref _markSelect, value);
                // SetValue runs on every assignment, even one with the same value, so
                // CurrentDesign always follows the selection.
                SetValue();
            }
        }
        private int _markSelect = 0;

        public bool DrawLineChecked
        {
            get { return _drawLineChecked; }
            set { Set(ref _drawLineChecked, value); }
        }
        private bool _drawLineChecked = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.DrawLine;

        public double RotateAngle
        {
            get { return _rotateAngle; }
            set { Set(ref _rotateAngle, value); }
        }
        private double _rotateAngle = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.Angle;

        // constructor
        public StakeoutOverallSettingViewModel()
            : base(PopupType.StakeoutOverallSetting)
        {
        }

        public override void OnShown()
        {
            DrawLineChecked = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.DrawLine;
            RotateAngle = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.Angle;
            _rectangleDesign   = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.RectangleDesign;
            _invertedTriangleDesign = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.InvertedTriangleDesign;
            _ellipseDesign = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.EllipseDesign;
            _circleDesign  = ProjectManager.GetContainer<RegOverallDesign>().Stakeout.CircleDesign;
            // Even when MarkSelect is already 0, the setter still calls SetValue, so CurrentDesign
            // points at the circle design that was just reloaded.
            MarkSelect    = 0;

            base.OnShown();
        }

        public override bool OnAccept()
        {
            RegOverallDesign dd = ProjectManager.GetContainer<RegOverallDesign>();

            dd.Stakeout.RectangleDesign = _rectangleDesign;
            dd.Stakeout.InvertedTriangleDesign = _invertedTriangleDesign;
            dd.Stakeout.EllipseDesign = _ellipseDesign;
            dd.Stakeout.CircleDesign = _circleDesign;
            dd.Stakeout.DrawLine = DrawLineChecked;
            // The cast drops the fraction: 45.7 is stored as 45.
            dd.Stakeout.Angle = (int)RotateAngle;
            ProjectManager.SetContainer(dd,false);

            // The true result marks acceptance for the caller that awaited this popup.
            PopupMaster.PopupResult = true;

            return base.OnAccept();
        }

        public override bool OnClose()
        {
            PopupMaster.PopupResult = false;

            return base.OnClose();
        }

        private void SetValue()
        {
            // 0 is circle, 1 ellipse, 2 rectangle and 3 inverted triangle; any other value leaves
            // CurrentDesign as it was.
            switch (MarkSelect)
            {
                case 0:
                    // The backing field is set directly, so the change is announced by the
                    // RaisePropertyChanged call below.
                    _currentDesign = _circleDesign;
                    break;
                case 1:
                    _currentDesign = _ellipseDesign;
                    break;
                case 2:
                    _currentDesign = _rectangleDesign;
                    break;
                case 3:
                    _currentDesign = _invertedTriangleDesign;
                    break;
            }

            RaisePropertyChanged("CurrentDesign");
        }
    }
}
