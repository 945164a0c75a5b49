/*
 * Code-behind for a BaseView that only loads its XAML-defined content and adds no logic of its
 * own.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// OdanSurveyHabaSetView.xaml の相互作用ロジック
    /// </summary>
    public partial class OdanSurveyHabaSetView : BaseView
    {
        public OdanSurveyHabaSetView()
        {
            InitializeComponent();
        }
    }
}
