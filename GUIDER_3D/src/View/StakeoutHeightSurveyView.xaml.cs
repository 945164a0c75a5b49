/*
 * Code-behind for a BaseView whose constructor only loads the layout defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
	/// <summary>
	/// StakeoutHeightSurveyView.xaml の相互作用ロジック
	/// </summary>
	public partial class StakeoutHeightSurveyView : BaseView
   {
		public StakeoutHeightSurveyView()
		{
			this.InitializeComponent();
		}
	}
}
