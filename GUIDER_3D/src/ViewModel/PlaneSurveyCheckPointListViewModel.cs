/*
 * Shows a list of plane-survey points passed in through Attribute and returns the chosen one as
 * the popup result. Picking a row through SelectCommand sets the result and hides the popup
 * straight away. Accepting instead returns whatever SelectData holds.
 */
using Melvovex.Calc;
using Melvovex.Database;
using ProjectSally.Model;
using ProjectSally.Properties;
using System;
using System.Collections.Generic;


namespace ProjectSally.ViewModel
{
    public class PlaneSurveyCheckPointListViewModel : BasePopupViewModel
    {
        private List<PlaneSurveyPointInfoBaseModel> _measureList;
        private PlaneSurveyPointInfoBaseModel _selectData;

        public List<PlaneSurveyPointInfoBaseModel> MeasureList
        {
            get
            {
                return _measureList;
            }
            set
            {
                Set(ref _measureList, value);
            }
        }
        
        public PlaneSurveyPointInfoBaseModel SelectData
        {
            get
            {
                return _selectData;
            }
            set
            {
                Set(ref _selectData, value);
            }
        }

        public SyncCommand<PlaneSurveyPointInfoBaseModel> SelectCommand { get; }

        public PlaneSurveyCheckPointListViewModel() : base(PopupType.PlaneSurveyCheckPointList)
        {
            SelectCommand = new SyncCommand<PlaneSurveyPointInfoBaseModel>(SelectDataModel);
        }

        public override void OnShown() // Popup表示前の処理もろもろをここに書く
        {
            // If Attribute is not a List of this type, MeasureList keeps its earlier value, which
            // is null on first show.
            List<PlaneSurveyPointInfoBaseModel> list = Attribute as List<PlaneSurveyPointInfoBaseModel>;
            if(list == null) return;
            MeasureList = list;
        }

        public override bool OnAccept()
        {
            // SelectData may be null when nothing was selected, and that null becomes the result.
            Popup.SetPopupResult(SelectData);
            return base.OnAccept();
        }

        private void SelectDataModel(PlaneSurveyPointInfoBaseModel data)
        {
            Popup.SetPopupResult(data);
            Popup.Hide();
        }
    }
}
