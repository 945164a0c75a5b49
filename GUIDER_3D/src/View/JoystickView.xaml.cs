using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// ジョイスティック
    /// </summary>
    public partial class JoystickView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JoystickView()
        {
            // The view only loads its markup here; nothing else is set up in code.
            InitializeComponent();
        }
    }
}
