/*
 * Base class that gives each derived popup the OdanSurveyModel returned by Instance() as the
 * protected _model field.
 */
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    public class OdanSurveyPopupViewModel : BasePopupViewModel
    {
        protected OdanSurveyModel _model = OdanSurveyModel.Instance();
        public OdanSurveyPopupViewModel(PopupType type) : base(type)
        {
        }
    }
}
