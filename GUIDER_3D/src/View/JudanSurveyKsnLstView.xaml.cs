/*
 * Code-behind for a survey list screen. It gives the view model the gridKessen element and
 * forwards points picked on the map control as the selected point id.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ProjectSally.Controls;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    public partial class JudanSurveyKsnLstView : BaseView
    {
        JudanSurveyKsnLstViewModel _model;

        public JudanSurveyKsnLstView()
        {
            InitializeComponent();
            _model = this.DataContext as JudanSurveyKsnLstViewModel;
            // The named grid exists only after InitializeComponent, which is why this assignment
            // follows it.
            _model.GridKessen = gridKessen;
        }

        private void JudanMapControl_PointSelected(object sender, JudanMapControl.PointSelectedEventArgs e)
        {
            _model.SelectedPointId = e.Index;
        }
    }
}
