/*
 * Code-behind for a BaseView with no logic of its own beyond loading its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ProjectSally.View
{
	/// <summary>
	/// StakeoutStartView.xaml の相互作用ロジック
	/// </summary>
	public partial class StakeoutStartView : BaseView
	{
		//	コンストラクタ
		public StakeoutStartView()
		{
			this.InitializeComponent();
		}
	}
}
