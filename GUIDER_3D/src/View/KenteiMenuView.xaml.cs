/*
 * Code-behind for a BaseView-derived view; construction just builds the element tree declared in
 * its XAML.
 */
using System.Windows;
using System.Windows.Controls;


namespace ProjectSally.View
{
    public partial class KenteiMenuView : BaseView
    {
        #region 生成・破棄

        /// <summary>
        /// インスタンスを生成する。
        /// </summary>
        public KenteiMenuView() : base()
        {
            InitializeComponent();
        }

        #endregion
    }
}
