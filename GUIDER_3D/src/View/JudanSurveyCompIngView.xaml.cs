/*
 * A partial BaseView screen with no logic here beyond loading its markup.
 */
using ProjectSally.Model;
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    public partial class JudanSurveyCompIngView : BaseView
    {
        /// <summary>
        /// Only builds the XAML.
        /// </summary>
        public JudanSurveyCompIngView()
        {
            // Without this call, the controls defined in the markup are never created.
            InitializeComponent();
        }

    }
}
