namespace ProjectSally.View
{
	/// <summary>
	/// 器械高 ポップアップ クラス
	/// </summary>
	public partial class InstrumentHeightPro
	{
		/// <summary>
		/// Null unless the XAML supplies an InstrumentHeightProViewModel as DataContext.
		/// </summary>
		private ProjectSally.ViewModel.InstrumentHeightProViewModel _viewModel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public InstrumentHeightPro()
		{
			InitializeComponent();
			// Read after InitializeComponent so the XAML-assigned DataContext is present.
			_viewModel = DataContext as ProjectSally.ViewModel.InstrumentHeightProViewModel;
		}

	}
}
