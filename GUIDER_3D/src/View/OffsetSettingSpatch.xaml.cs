/*
 * Loads the offset setting popup's XAML content and stores its DataContext, cast to
 * OffsetSettingSpatchViewModel, in a private field.
 */
namespace ProjectSally.View
{
	using System.Windows;
	using System.Windows.Forms;
	using System.Windows.Input;
	using ProjectSally.Model;
	using DrawingIcon = System.Drawing.Icon;
	using Icon = System.Drawing.Icon;
	using MouseEventArgs = System.Windows.Input.MouseEventArgs;
	using MouseButtonEventArgs = System.Windows.Input.MouseButtonEventArgs;

	/// <summary>
	/// オフセット設定「ｽﾊﾟｯﾁ2.0推奨」ポップアップ クラス
	/// </summary>
	public partial class OffsetSettingSpatch
	{
		private ProjectSally.ViewModel.OffsetSettingSpatchViewModel _viewModel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OffsetSettingSpatch()
		{
			InitializeComponent();
			// The cast reads DataContext after InitializeComponent has run; a context of another
			// type gives null rather than an exception.
			_viewModel = DataContext as ProjectSally.ViewModel.OffsetSettingSpatchViewModel;
		}
	}
}
