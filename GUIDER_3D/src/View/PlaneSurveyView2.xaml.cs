/*
 * Code-behind for a BaseView that only loads its XAML layout; no extra logic is defined here.
 */
using System.Windows;
using System.Windows.Controls;
using Melvovex.NET;
using Melvovex.NET.TotalStation;
using ProjectSally.Controls;
using static ProjectSally.Utility;

namespace ProjectSally.View
{
    /// <summary>
    /// PlaneSurveyView2.xaml の相互作用ロジック
    /// </summary>
    public partial class PlaneSurveyView2 : BaseView
    {
        public PlaneSurveyView2()
        {
            InitializeComponent();
        }
    }
}
