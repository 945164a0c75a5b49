/*
 * Popup base that gives its subclasses a JudanSurveyModel obtained from
 * JudanSurveyModel.Instance() when constructed.
 */
using ProjectSally.Model;
using System.Windows.Controls;

namespace ProjectSally.ViewModel
{
    public class JudanSurveyPopupViewModel : BasePopupViewModel
    {
        protected JudanSurveyModel _model = JudanSurveyModel.Instance();

        public JudanSurveyPopupViewModel(PopupType type) : base(type)
        {
        }
    }
}
