/*
 * Code-behind for a BaseView screen; all behavior lives in its XAML and bound view model, and the
 * constructor only builds the declared controls.
 */
using ProjectSally.ViewModel;
using System.CodeDom.Compiler;
using System.Windows.Controls;
using System.Windows.Markup;

namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyAutoMeasureView.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyAutoMeasureView : BaseView
    {
        public PlaneSurveyAutoMeasureView()
        {
            InitializeComponent();
        }
    }
}
