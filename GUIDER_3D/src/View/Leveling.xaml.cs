/*
 * Loads the leveling popup's XAML content and keeps its DataContext, as a LevelingViewModel or
 * null, in a private field.
 */
namespace ProjectSally.View
{
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// 設置レベル調整ポップアップ クラス
	/// </summary>
	public partial class Leveling
	{
		private ProjectSally.ViewModel.LevelingViewModel _viewModel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Leveling()
		{
			InitializeComponent();
			_viewModel = DataContext as ProjectSally.ViewModel.LevelingViewModel;
		}
	}
}
