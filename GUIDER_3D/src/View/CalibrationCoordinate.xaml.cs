/*
 * Code-behind that loads the popup's XAML content and keeps its DataContext, cast to
 * CalibrationCoordinateViewModel, in a private field.
 */
namespace ProjectSally.View
{
	using System.Windows;
	using System.Windows.Forms;
	using System.Windows.Input;

	using Keys = System.Windows.Input.Key;

	/// <summary>
	/// 盤合わせ座標ポップアップ クラス
	/// </summary>
	public partial class CalibrationCoordinate
	{
		#region フィールド定義


		private ProjectSally.ViewModel.CalibrationCoordinateViewModel _viewModel;
		#endregion
		#region コンストラクタ

		/// <summary>
		///  コンストラクタ
		/// </summary>
		public CalibrationCoordinate()
		{
			InitializeComponent();
			// The cast reads DataContext only after InitializeComponent has run, and a context of
			// any other type leaves the field null.
			_viewModel = DataContext as ProjectSally.ViewModel.CalibrationCoordinateViewModel;
		}
		#endregion

	}
}
