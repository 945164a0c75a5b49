/*
 * Code-behind for a BaseView whose constructor only loads the layout defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
	/// <summary>
	/// StakeoutCoordSurveyView.xaml の相互作用ロジック
	/// </summary>
	public partial class StakeoutCoordSurveyView : BaseView
   {
		public StakeoutCoordSurveyView()
		{
			this.InitializeComponent();
		}
	}
}
