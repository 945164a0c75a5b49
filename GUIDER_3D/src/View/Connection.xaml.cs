/*
 * Loads the connection popup's XAML content, then keeps its DataContext as a ConnectionViewModel
 * in a private field.
 */
namespace ProjectSally.View
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using DrawingIcon = System.Drawing.Icon;
	using Icon = System.Drawing.Icon;
	using Image = System.Windows.Controls.Image;
	using MouseEventArgs = System.Windows.Input.MouseEventArgs;
	using MouseButtonEventArgs = System.Windows.Input.MouseButtonEventArgs;
	using Timer = System.Windows.Threading.DispatcherTimer;

	/// <summary>
	/// 接続 ポップアップクラス
	/// </summary>
	public partial class Connection
	{
		private ProjectSally.ViewModel.ConnectionViewModel _viewModel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Connection()
		{
			InitializeComponent();
			// An as-cast, so a DataContext of another type, or none at all, leaves the field null
			// instead of throwing.
			_viewModel = DataContext as ProjectSally.ViewModel.ConnectionViewModel;
		}
	}
}
