using ProjectSally.Model;
using ProjectSally.Popup;
using System.Windows;
using System.Windows.Controls;
using BL;
using Message;
using Achievement;
using ProjectSally.Resource;

namespace ProjectSally.View
{
    public partial class JudanSurveyCompIngView : BaseView
    {
        /// <summary>
        /// Only builds the XAML.
        /// </summary>
        public JudanSurveyCompIngView()
        {
            InitializeComponent();
        }

    }
}
