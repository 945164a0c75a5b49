/*
 * Code-behind for the send-plane-data view; the constructor only loads its XAML.
 */
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
	public partial class SendPlaneDataView : BaseView
	{
		public SendPlaneDataView()
		{
			InitializeComponent();
		}
	}
}
