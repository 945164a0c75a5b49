/*
 * Code-behind that loads its XAML and copies the index of a point picked on the map control into
 * the view model's SelectedId.
 */
using ProjectSally.Controls;
using ProjectSally.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// OdanSurveyKakuzuView.xaml の相互作用ロジック
    /// </summary>
    public partial class OdanSurveyKakuzuView : BaseView
    {
        OdanSurveyKakuzuViewModel _model = null;



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanSurveyKakuzuView()
        {
            InitializeComponent();

            _model = DataContext as OdanSurveyKakuzuViewModel;

        }

        /// <summary>
        /// マップ選択
        /// </summary>
        private void OdanMapControl_PointSelected(object sender, OdanMapControl.PointSelectedEventArgs e)
        {
            // _model is captured once in the constructor, so this relies on DataContext having
            // been an OdanSurveyKakuzuViewModel at that time.
            _model.SelectedId = e.Index;
        }


    }
}
