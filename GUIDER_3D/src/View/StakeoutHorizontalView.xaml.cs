/*
 * Code-behind for a BaseView whose constructor only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
	/// <summary>
	/// StakeoutHorizontalView.xaml の相互作用ロジック
	/// </summary>
	public partial class StakeoutHorizontalView : BaseView
   {
		public StakeoutHorizontalView()
		{
			this.InitializeComponent();
		}
	}
}
