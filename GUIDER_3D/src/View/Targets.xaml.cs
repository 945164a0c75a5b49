namespace ProjectSally.View
{
	using ProjectSally.Model;

	/// <summary>
	/// ターゲット ポップアップ クラス
	/// </summary>
	public partial class Targets
	{
		/// <summary>
		/// Null unless the XAML supplies a TargetsViewModel as DataContext.
		/// </summary>
		private ProjectSally.ViewModel.TargetsViewModel _viewModel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Targets()
		{
			InitializeComponent();
			// Read after InitializeComponent so the XAML-assigned DataContext is present.
			_viewModel = DataContext as ProjectSally.ViewModel.TargetsViewModel;
		}
	}
}
