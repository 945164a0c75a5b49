/*
 * Code-behind for a BaseView screen; all behavior lives in its XAML and bound view model, and the
 * constructor only builds the declared controls.
 */
using ProjectSally.ViewModel;
using System.CodeDom.Compiler;
using System.Windows.Markup;

namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyMeasurePointListView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyMeasurePointListView : BaseView
    {
        public PlaneSurveyMeasurePointListView()
        {
            InitializeComponent();
        }
    }
}
