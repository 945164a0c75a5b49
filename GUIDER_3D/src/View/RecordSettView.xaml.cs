/*
 * Code-behind for the record settings screen, which does nothing beyond loading its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using ProjectSally.View;

namespace ProjectSally.View
{
    /// <summary>
    /// RecordSettView.xaml の相互作用ロジック
    /// </summary>
    public partial class RecordSettView : BaseView
    {
        public RecordSettView()
        {
            InitializeComponent();
        }
    }
}
