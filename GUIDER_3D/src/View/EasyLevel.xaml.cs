namespace ProjectSally.View
{

	/// <summary>
	/// 簡易水準ポップアップ クラス
	/// </summary>
	public partial class EasyLevel
	{
		/// <summary>
		/// Null unless the XAML supplies an EasyLevelViewModel as DataContext.
		/// </summary>
		private ProjectSally.ViewModel.EasyLevelViewModel _viewModel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public EasyLevel()
		{

			InitializeComponent();
			// Read after InitializeComponent so the XAML-assigned DataContext is present.
			_viewModel = DataContext as ProjectSally.ViewModel.EasyLevelViewModel;
		}

	}
}
