using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// DistanceCorrectionView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DistanceCorrectionView : BaseView
    {
        /// <summary>
        /// Code-behind only loads the XAML; distance correction values come from bindings, not from
        /// this class.
        /// </summary>
        public DistanceCorrectionView()
        {
            InitializeComponent();
        }
    }
}
