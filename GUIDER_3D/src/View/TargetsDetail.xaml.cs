namespace ProjectSally.View
{
	/// <summary>
	/// ターゲット詳細 ポップアップ クラス
	/// </summary>
	public partial class TargetsDetail
	{
		/// <summary>
		/// Null unless the XAML supplies a TargetsDetailViewModel as DataContext.
		/// </summary>
		private ProjectSally.ViewModel.TargetsDetailViewModel _viewModel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TargetsDetail()
		{
			InitializeComponent();
			// Read after InitializeComponent so the XAML-assigned DataContext is present.
			_viewModel = DataContext as ProjectSally.ViewModel.TargetsDetailViewModel;
		}
	}
}
