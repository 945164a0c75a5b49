/*
 * Code-behind for a BaseView whose constructor only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
	/// <summary>
	/// StakeoutDistanceView.xaml の相互作用ロジック
	/// </summary>
	public partial class StakeoutDistanceView : BaseView
   {
		public StakeoutDistanceView()
		{
			this.InitializeComponent();
		}
   }
}
