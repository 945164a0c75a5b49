/*
 * Code-behind for a BaseView whose constructor does nothing beyond loading the layout defined in
 * its XAML.
 */
using ProjectSally.Controls;
using ProjectSally.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
	/// <summary>
	/// KoutenReferenceView.xaml の相互作用ロジック
	/// </summary>
	public partial class KoutenReferenceView : BaseView
	{
		//	コンストラクタ
		public KoutenReferenceView()
		{
			this.InitializeComponent();
		}
	}
}
