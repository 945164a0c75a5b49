/*
 * Code-behind for a survey screen that copies the index of the point picked on the map control
 * into the view model's selected point id.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ProjectSally.Controls;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    public partial class JudanSurveyKakuzuView : BaseView
    {
        JudanSurveyKakuzuViewModel _model;
        public JudanSurveyKakuzuView()
        {
            InitializeComponent();
            _model = this.DataContext as JudanSurveyKakuzuViewModel;

        }

        private void JudanMapControl_PointSelected(object sender, JudanMapControl.PointSelectedEventArgs e)
        {
            // The map's PointSelected event supplies the index, and the view model reacts through
            // its own setter.
            _model.SelectedPointId = e.Index;
        }
    }
}
