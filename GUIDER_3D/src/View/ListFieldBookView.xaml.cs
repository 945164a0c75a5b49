/*
 * Code-behind for a BaseView-derived view; construction only builds the element tree declared in
 * the matching XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    public partial class ListFieldBookView : BaseView
    {
        #region 生成・破棄

        /// <summary>
        /// インスタンスを生成する。
        /// </summary>
        public ListFieldBookView() : base()
        {
            InitializeComponent();
        }

        #endregion
    }
}
