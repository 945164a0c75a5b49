/*
 * Exposes two number lists from the shared RegInputControlData container: the foresight list and
 * the PlaneSurvey entry of FCode. Assigning either property writes both lists back. The fields
 * take their first values from the container when the single instance is created. Load reads both
 * again through the property setters, so each of its two assignments also calls Save.
 */
using System.Collections.Generic;
using Melvovex.Container;

namespace ProjectSally.Model
{
    public class InputControlDataModel : BaseModel
    {
        private List<double> _cicFsItems = ProjectManager.GetContainer<RegInputControlData>().Foresights;
        public List<double> CicFsItems
        {
            get { return _cicFsItems; }
            set { Set(ref _cicFsItems, value); Save(); }
        }

        /// <summary>
        /// Reading the PlaneSurvey key here depends on RegInputControlData creating that entry when
        /// it is initialized.
        /// </summary>
        private List<double> _plsFCodeItems = ProjectManager.GetContainer<RegInputControlData>().FCode[ProgramType.PlaneSurvey];
        public List<double> PlsFCodeItems
        {
            get { return _plsFCodeItems; }
            set { Set(ref _plsFCodeItems, value); Save(); }
        }

        private static InputControlDataModel _instance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private InputControlDataModel()
        {
        }

        /// <summary>
        /// インスタンス (SingleTon)
        /// </summary>
        /// <returns></returns>
        public static InputControlDataModel Instance()
        {
            if (_instance == null) _instance = new InputControlDataModel();
            return _instance;
        }

        public void Load()
        {
            RegInputControlData inputControl = ProjectManager.GetContainer<RegInputControlData>();
            CicFsItems = inputControl.Foresights;
            PlsFCodeItems = inputControl.FCode[ProgramType.PlaneSurvey];
        }

        public void Save()
        {
            RegInputControlData inputControl = ProjectManager.GetContainer<RegInputControlData>();
            inputControl.Foresights = CicFsItems;
            inputControl.FCode[ProgramType.PlaneSurvey] = PlsFCodeItems;
            // Both lists are put into the fetched container before it is handed back, so a save
            // from either setter always stores the current values of both.
            ProjectManager.SetContainer<RegInputControlData>(inputControl, false);
        }
    }
}
