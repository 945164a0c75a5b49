/*
 * Code-behind for a BaseView-derived view; the constructor just builds its XAML-defined element
 * tree.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    public partial class RegistCoordView : BaseView
    {
        #region 生成・破棄

        public RegistCoordView() : base()
        {
            InitializeComponent();
        }

        #endregion
    }
}
