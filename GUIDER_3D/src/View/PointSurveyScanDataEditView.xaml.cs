namespace ProjectSally.View
{
    /// <summary>
    /// PointSurveyScanDataEditView.xaml の相互作用ロジック
    /// </summary>
    public partial class PointSurveyScanDataEditView : BaseView
    {
        /// <summary>
        /// Builds the controls declared in PointSurveyScanDataEditView.xaml; this class adds no logic.
        /// </summary>
        public PointSurveyScanDataEditView()
        {
            InitializeComponent();
        }
    }
}
