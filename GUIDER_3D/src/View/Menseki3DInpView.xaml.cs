/*
 * Code-behind for a BaseView whose constructor only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// Menseki3DInpView.xaml の相互作用ロジック
    /// </summary>
    public partial class Menseki3DInpView : BaseView
	{
		public Menseki3DInpView()
		{
			this.InitializeComponent();
		}
	}
}
