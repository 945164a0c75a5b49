/*
 * Code-behind that loads its XAML and has an empty handler for the map control's point-selected
 * event, so picking a point changes nothing here.
 */
using ProjectSally.Controls;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// OdanSurveyKessenView.xaml の相互作用ロジック
    /// </summary>
    public partial class OdanSurveyKessenView : BaseView
    {
        public OdanSurveyKessenView()
        {
            InitializeComponent();
        }


        /// <summary>
        /// マップが押された
        /// </summary>
        private void OdanMapControl_PointSelected(object sender, OdanMapControl.PointSelectedEventArgs e)
        {
        }


    }
}
