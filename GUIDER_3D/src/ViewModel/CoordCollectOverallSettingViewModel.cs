using ProjectSally.Controls;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Edits the symbol designs, the line option and the rotation angle of the coordinate
    /// collection overview map, and writes them back to the RegOverallDesign container only when
    /// accepted (the popup result tells the overview to redraw).
    /// </summary>
    public class CoordCollectOverallSettingViewModel : BasePopupViewModel
    {
        #region Private Members

        private DesignData _circleDesign            = ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.CircleDesign;

        private DesignData _rectangleDesign         = ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.RectangleDesign;

        private DesignData _invertedTriangleDesign  = ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.InvertedTriangleDesign;

        #endregion

        #region properties

        public DesignData CurrentDesign
        {
            get { return _currentDesign; }
            private set { Set(ref _currentDesign, value); }
        }

        private DesignData _currentDesign = new DesignData();

        /// <summary>
        /// Index into the three designs: 0 circle, 1 rectangle, 2 inverted triangle.
        /// </summary>
        public int MarkSelect
        {
            get { return _markSelect; }
            set
            {
                Set(ref _markSelect, value);
                SetValue();
            }
        }
        private int _markSelect = 0;

        public bool DrawLineChecked
        {
            get { return _drawLineChecked; }
            set { Set(ref _drawLineChecked, value); }
        }
        private bool _drawLineChecked = ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.DrawLine;

        public double RotateAngle
        {
            get { return _rotateAngle; }
            set { Set(ref _rotateAngle, value); }
        }
        private double _rotateAngle = ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.Angle;

        #endregion

        public CoordCollectOverallSettingViewModel()
            : base(PopupType.CoordCollectOverallSetting)
        {
        }

        public override void OnShown()
        {
            DrawLineChecked = ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.DrawLine;
            RotateAngle = ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.Angle;
            _circleDesign = ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.CircleDesign;
            _rectangleDesign = ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.RectangleDesign;
            _invertedTriangleDesign = ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.InvertedTriangleDesign;
            MarkSelect = 0;

            base.OnShown();
        }

        public override bool OnAccept()
        {
            RegOverallDesign dd = ProjectManager.GetContainer<RegOverallDesign>();

            dd.CoordCollect.CircleDesign = _circleDesign;
            dd.CoordCollect.RectangleDesign = _rectangleDesign;
            dd.CoordCollect.InvertedTriangleDesign = _invertedTriangleDesign;
            dd.CoordCollect.DrawLine = DrawLineChecked;
            dd.CoordCollect.Angle = (int)RotateAngle;
            ProjectManager.SetContainer(dd, false);

            PopupMaster.PopupResult = true;

            return base.OnAccept();
        }

        public override bool OnClose()
        {
            PopupMaster.PopupResult = false;

            return base.OnClose();
        }

        /// <summary>
        /// CurrentDesign is the chosen design object itself, so edits made through it go into
        /// that design.
        /// </summary>
        private void SetValue()
        {
            switch (MarkSelect)
            {
                case 0:
                    _currentDesign = _circleDesign;
                    break;
                case 1:
                    _currentDesign = _rectangleDesign;
                    break;
                case 2:
                    _currentDesign = _invertedTriangleDesign;
                    break;
            }

            RaisePropertyChanged("CurrentDesign");
        }
    }
}
