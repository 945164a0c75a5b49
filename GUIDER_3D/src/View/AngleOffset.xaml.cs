/*
 * Code-behind for the angle offset popup: loads its XAML content, then keeps the DataContext as an
 * AngleOffsetViewModel, or null if it is of another type.
 */
namespace ProjectSally.View
{
	using System.Windows;
	using System.Windows.Forms;

	/// <summary>
	/// 角度オフセットポップアップ クラス
	/// </summary>
	public partial class AngleOffset
	{
		private ProjectSally.ViewModel.AngleOffsetViewModel _viewModel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AngleOffset()
		{
			InitializeComponent();
			_viewModel = DataContext as ProjectSally.ViewModel.AngleOffsetViewModel;
		}
	}
}
