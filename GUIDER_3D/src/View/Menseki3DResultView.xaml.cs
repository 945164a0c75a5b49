/*
 * Code-behind for a BaseView whose constructor only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
	/// <summary>
	/// Menseki3DResultView.xaml の相互作用ロジック
	/// </summary>
	public partial class Menseki3DResultView : BaseView
	{
		public Menseki3DResultView()
		{
			this.InitializeComponent();
		}
	}

}
