using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyAccuracyCheckView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class PlaneSurveyAccuracyCheckView : BaseView
    {
        /// <summary>
        /// Code-behind only loads the XAML; accuracy check logic sits in the bound view model, not
        /// here.
        /// </summary>
        public PlaneSurveyAccuracyCheckView()
        {
            InitializeComponent();
        }
    }
}
