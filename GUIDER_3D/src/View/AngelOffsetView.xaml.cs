/*
 * Code-behind for the angle offset screen: a BaseView whose constructor only loads its
 * XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// 角度オフセット
    /// </summary>
    public partial class AngleOffsetView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AngleOffsetView()
        {
            InitializeComponent();
        }
    }
}
