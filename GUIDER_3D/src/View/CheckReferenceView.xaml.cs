/*
 * Code-behind for a BaseView whose constructor only loads the layout defined in its XAML.
 */
using ProjectSally.Controls;
using ProjectSally.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
	/// <summary>
	/// Referenceタグ付けビューのコードビハインド
	/// </summary>
	public partial class CheckReferenceView : BaseView
   {
		//	コンストラクタ
		public CheckReferenceView()
		{
			this.InitializeComponent();
		}
	}
}
