/*
 * Code-behind for a BaseView-derived view; the constructor just builds the XAML-defined element
 * tree.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    public partial class DeleteFieldBookView : BaseView
    {
        #region 生成・破棄

        public DeleteFieldBookView() : base()
        {
            InitializeComponent();
        }

        #endregion
    }
}
