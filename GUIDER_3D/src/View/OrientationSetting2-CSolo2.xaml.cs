/*
 * Loads this settings screen's XAML content and keeps its DataContext as an
 * OrientationSetting2CSoloViewModel, or null if it is another type.
 */
namespace ProjectSally.View
{
	/// <summary>
	/// 求心強制 ⅡCSoloモード設定画面 クラス
	/// </summary>
	public partial class OrientationSetting2CSolo
	{
		#region フィールド定義
		private ProjectSally.ViewModel.OrientationSetting2CSoloViewModel _viewModel;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OrientationSetting2CSolo()
		{
			InitializeComponent();
			_viewModel = DataContext as ProjectSally.ViewModel.OrientationSetting2CSoloViewModel;
		}
		#endregion
	}
}
