/*
 * Code-behind for a BaseView whose constructor only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// KoutenMainView.xaml の相互作用ロジック
    /// </summary>
    public partial class KoutenMainView : BaseView
	{
		public KoutenMainView()
		{
			this.InitializeComponent();
		}
	}
}
