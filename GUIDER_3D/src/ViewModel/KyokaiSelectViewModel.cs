/*
 * View model of the KyokaiSurvey selection screen. It shows the edge count read from
 * KyokaiSurveyDataModel and maps the function buttons to ending the program, searching, viewing
 * the data map and returning to KyokaiMainViewModel. Four commands each set an observation method
 * and the current index on the shared model, then jump to the screen type passed as the command
 * parameter.
 */
using PackageProjectSally.Instrument;
using ProjectSally.Model;
using ProjectSally.ViewModel;
using System;

namespace ProjectSally.ViewModel
{
    class KyokaiSelectViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// Same singleton as the Model property, which re-fetches it through Instance() on every
        /// read.
        /// </summary>
        private KyokaiSurveyDataModel _model = KyokaiSurveyDataModel.Instance();

        /// <summary>
        /// 辺数
        /// </summary>
        private int _edgeCount;

        /// <summary>
        /// 辺数
        /// </summary>
        public int EdgeCount
        {
            get { return _edgeCount; }
            set { Set(ref _edgeCount, value); }
        }

        /// <summary>
        /// 挟角測定
        /// </summary>
        public SyncCommand<Type> KyokakuObservationCommand { get; }

        /// <summary>
        /// 直接測定
        /// </summary>
        public SyncCommand<Type> ChokusetsuObservationCommand { get; }

        /// <summary>
        /// 偏心測定
        /// </summary>
        public SyncCommand<Type> HensinObservationCommand { get; }

        /// <summary>
        /// テープ測定
        /// </summary>
        public SyncCommand<Type> TapeObservationCommand { get; }

        /// <summary>
        /// Model
        /// </summary>
        public KyokaiSurveyDataModel Model => KyokaiSurveyDataModel.Instance();

        /// <summary>
        /// Each command wraps a private handler that receives the target screen type as its
        /// parameter.
        /// </summary>
        public KyokaiSelectViewModel()
            : base(ProgramType.KyokaiSurvey)
        {
            KyokakuObservationCommand = new SyncCommand<Type>(KyokakuObservation);
            ChokusetsuObservationCommand = new SyncCommand<Type>(ChokusetsuObservation);
            HensinObservationCommand = new SyncCommand<Type>(HensinObservation);
            TapeObservationCommand = new SyncCommand<Type>(TapeObservation);
        }

        /// <summary>
        /// 画面表示時処理
        /// </summary>
        public override void OnShown()
        {
            // Slots 0, 1, 2 and 4 match the OnButton overrides below; slots 3 and 5 are blanked.
            SetButtonText(0, Properties.Resources.End);
            SetButtonText(1, Properties.Resources.Search);
            SetButtonText(2, Properties.Resources.ConfirmView);
            SetButtonText(3, "");
            SetButtonText(4, Properties.Resources.Prev);
            SetButtonText(5, "");

            // Re-read on every show, so returning to this screen reflects the model's current edge
            // count.
            EdgeCount = _model.GetHenCnt();
        }

        /// <summary>
        /// 調査終了
        /// </summary>
        public override void OnButton0()
        {
            Program.End();
        }

        /// <summary>
        /// 検索
        /// </summary>
        public override async void OnButton1()
        {
            // The current index seeds SearchedIndex before the popup opens. Only a true result
            // copies the chosen index back and opens KyokaiSurveyViewModel; a false result leaves
            // the current index unchanged.
            _model.SearchedIndex = _model.GetComIdx();
            bool ret = await Popup.ShowAsync<bool>(PopupType.KyokaiSearchView, null);
            if (ret)
            {
                _model.SetComIdx(_model.SearchedIndex);
                await DirectJump(typeof(KyokaiSurveyViewModel));
            }
        }

        /// <summary>
        /// データ確認
        /// </summary>
        public override void OnButton2()
        {
            Popup.Show(PopupType.KyokaiMapView, null);
        }

        /// <summary>
        /// 選択画面に戻る
        /// </summary>
        public override async void OnButton4()
        {
            await DirectJump(typeof(KyokaiMainViewModel));
        }

        /// <summary>
        /// All four observation handlers differ only in the ObserveType. Each points the current
        /// index at GetHenCnt, the same value shown as EdgeCount, before jumping.
        /// </summary>
        private async void KyokakuObservation(Type type)
        {
            _model.SetComHoho(ObserveType.Kyokaku);
            _model.SetComIdx(_model.GetHenCnt());
            await DirectJump(type);
        }

        private async void ChokusetsuObservation(Type type)
        {
            _model.SetComHoho(ObserveType.Chokusetsu);
            _model.SetComIdx(_model.GetHenCnt());
            await DirectJump(type);
        }

        private async void HensinObservation(Type type)
        {
            _model.SetComHoho(ObserveType.Hensin);
            _model.SetComIdx(_model.GetHenCnt());
            await DirectJump(type);
        }

        private async void TapeObservation(Type type)
        {
            _model.SetComHoho(ObserveType.Tape);
            _model.SetComIdx(_model.GetHenCnt());
            await DirectJump(type);
        }
    }
}
