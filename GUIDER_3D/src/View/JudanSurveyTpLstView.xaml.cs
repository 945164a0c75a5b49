/*
 * Code-behind that caches its JudanSurveyTpLstViewModel from DataContext at construction and
 * copies the index of a point picked on the map control into it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ProjectSally.Controls;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// JudanSurveyTpLstView.xaml の相互作用ロジック
    /// </summary>
    public partial class JudanSurveyTpLstView : BaseView
    {
        JudanSurveyTpLstViewModel _model;
        public JudanSurveyTpLstView()
        {
            InitializeComponent();
            this._model = this.DataContext as JudanSurveyTpLstViewModel;
        }

        private void JudanMapControl_PointSelected(object sender, JudanMapControl.PointSelectedEventArgs e)
        {
            // The event's Index is stored unchanged as the selected point id.
            this._model.SelectedPointId = e.Index;
        }
    }
}
