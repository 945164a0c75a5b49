/*
 * WPF view code-behind that only inherits from BaseView and loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// TSModeTaihenHoushaView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeTaihenHoushaView : BaseView
    {
        public TSModeTaihenHoushaView()
        {
            // Creates the XAML-declared elements; they stay null until this runs.
            InitializeComponent();
        }
    }
}
