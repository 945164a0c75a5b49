using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    public partial class InputFieldBookView : BaseView
    {
        #region 生成・破棄

        /// <summary>
        /// Entry pop-up whose behaviour lives in its XAML and base class.
        /// </summary>
        public InputFieldBookView() : base()
        {
            InitializeComponent();
        }

        #endregion

    }
}
