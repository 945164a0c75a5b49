/*
 * Code-behind for a BaseView screen; its constructor only builds the XAML layout.
 */
namespace ProjectSally.View
{
    /// <summary>
    /// TrvCalcInputFieldBookView.xaml の相互作用ロジック
    /// </summary>
    public partial class TrvCalcInputFieldBookView : BaseView
    {
        public TrvCalcInputFieldBookView()
        {
            InitializeComponent();
        }
    }
}
