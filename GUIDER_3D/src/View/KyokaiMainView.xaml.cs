/*
 * Code-behind for a BaseView screen; constructing it builds its XAML-declared controls.
 */
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    public partial class KyokaiMainView : BaseView
    {
        public KyokaiMainView()
        {
            InitializeComponent();
        }
    }
}
