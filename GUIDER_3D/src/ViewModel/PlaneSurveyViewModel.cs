/*
 * Runs the plane survey program: its commands open popups for the overall view, the field-book
 * calculation and route info, each given the current part. OnShown loads that part's data into
 * PlaneSurveyInstPointModel, OnEnd clears it, and button 0 ends the program. Entering route info
 * saves the popup result under the part's id, creating the part first if there is none.
 */
using System;
using Melvovex;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using Melvovex.Database;

namespace ProjectSally.ViewModel
{
    public class PlaneSurveyViewModel : BaseProgramViewModel
    {
        public SyncCommand OverallViewCommand { get; }
        public SyncCommand CalcFieldBookCommand { get; }
        public SyncCommand InputRodeInfoCommand { get; }

        public PlaneSurveyViewModel() : base(ProgramType.PlaneSurvey)
        {
            OverallViewCommand = new SyncCommand(ShowOverallView);
            CalcFieldBookCommand = new SyncCommand(ShowCalcFieldBook);
            InputRodeInfoCommand = new SyncCommand(InputRodeInfo);
            IsUsePart = true;
            SetButtonText(0, Properties.Resources.End);
        }

        public override async void OnButton0()
        {
            // Clears the model's part data before ProgramEnd runs.
            OnEnd();
            await ProgramEnd();
        }

        public override void OnShown()
        {
            var part = GetPart();
            // When there is no part, the model is left unchanged.
            if (part != null)
                PlaneSurveyInstPointModel.Instance().SetCurrentTsuikaiInfo(part.Id);
        }

        public override void OnEnd()
        {
            PlaneSurveyInstPointModel.Instance().PartDataClear();
            base.OnEnd();
        }

        private void ShowOverallView()
        {
            Popup.Show(PopupType.PlaneSurveyOverallView, GetPart());
        }

        private void ShowCalcFieldBook()
        {
            Popup.Show(PopupType.PlaneSurveyCalcFieldBook, GetPart());
        }

        private async void InputRodeInfo()
        {
            var res = await Popup.ShowAsync<DbRodeInfo>(PopupType.PlaneSurveyRodeInfoInput, GetPart(), new[] { PopupType.PlaneSurveyAccuracyRodeInfoResult });
            // A null result means the popup was cancelled and nothing is saved.
            if (res != null)
            {
                // With no part yet, a new one with an empty name is created so the route info has
                // a PartId to attach to.
                var id = GetPart() == null ? NewPart(ProgramType.PlaneSurvey, "") : GetPart().Id;

                var selector = WhereSelector.Gen("PartId", id);
                // Only the first row for this part is updated; if there is none, a new row is
                // created.
                var rodeInf = Database.SelectFirst<DbRodeInfo>(selector);
                if (rodeInf == null)
                {
                    rodeInf = new DbRodeInfo(id);
                }

                // Only the order and the four point ids are copied, so other fields of an existing
                // row keep their stored values.
                rodeInf.Order = res.Order;

                rodeInf.StartPointId = res.StartPointId;
                rodeInf.BackPointId = res.BackPointId;
                rodeInf.EndPointId = res.EndPointId;
                rodeInf.MountPointId = res.MountPointId;

                Database.InsertOrUpdate(rodeInf);

                // The model receives the popup's result object, not the row that was saved.
                PlaneSurveyInstPointModel.Instance().CurrentRoadInfo = res;
            }
        }
    }
}
