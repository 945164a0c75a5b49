/*
 * Shows how many points each of the model's two data sets holds, and routes the user from there to
 * either an input screen or a selection screen. OnShown selects each set in turn through SetTpOuro
 * and reads its count, so the selection held in _model is shared state that GetTpCnt and GetTpIdx
 * depend on. Each command first selects a set, then compares the current index against that set's
 * count to pick the next screen. The Fuku path also calls FukuSokuLoad before that comparison.
 */
using Melvovex.Database;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    public class JudanSurveyOufukuViewModel : JudanSurveyViewModel
    {
        public SyncCommand SettiSelOuroCommand { get; }
        public SyncCommand SettiSelFukuroCommand { get; }

        private string _oTpCnt;
        private string _fTpCnt;

        public string OTpCnt { get { return _oTpCnt; } set { Set(ref _oTpCnt, value); } }
        public string FTpCnt { get { return _fTpCnt; } set { Set(ref _fTpCnt, value); } }

        public JudanSurveyOufukuViewModel()
        {
            SettiSelOuroCommand = new SyncCommand(SettiSelOuro);
            SettiSelFukuroCommand = new SyncCommand(SettiSelFukuro);
        }

        public override void OnShown()
        {
            DataSet();
        }

        /// <summary>
        /// データ設定
        /// </summary>
        private void DataSet()
        {
            //裏点数取得
            _model.SetTpOuro(true);
            // "{0, 3}" right-aligns the count in a field at least three characters wide: 7 becomes
            // "  7", while 1234 stays "1234" because the width is a minimum. SetTpOuro must run
            // first, because GetTpCnt reports on whichever set was selected last.
            OTpCnt = string.Format("{0, 3}", _model.GetTpCnt());

            //表点数取得
            _model.SetTpOuro(false);
            // After this call the false set is left selected in the shared model until one of the
            // commands changes it.
            FTpCnt = string.Format("{0, 3}", _model.GetTpCnt());

            // Slots 0 and 4 label the keys handled by the OnButton0 and OnButton4 overrides.
            SetButtonText(0, Properties.Resources.End);
            SetButtonText(4, Properties.Resources.Prev);
        }

        /// <summary>
        /// キーボードボタン0押し処理
        /// </summary>
        public override async void OnButton0()
        {
            //観測画面に遷移させる
            await DirectJump(typeof(JudanSurveySelectViewModel));
        }

        /// <summary>
        /// キーボードボタン4押し処理
        /// </summary>
        public override async void OnButton4()
        {
            //設定画面に遷移させる
            await DirectJump(typeof(JudanSurveySetteiViewModel));
        }

        public void SetSelOuro()
        {
            //裏データセットする
            _model.SetTpOuro(true);
        }

        private async void SettiSelOuro()
        {
            SetSelOuro();
            // If the index is below the count, the input screen opens; otherwise the selection
            // screen opens. For example, index 3 with count 5 opens input, and index 5 with count
            // 5 opens selection.
            if (_model.GetTpIdx() < _model.GetTpCnt())
            {
                await DirectJump(typeof(JudanSurveySettiInpViewModel));
            }
            else
            {
                await DirectJump(typeof(JudanSurveySettiSelViewModel));
            }
        }

        /// <summary>
        /// 表データセットする
        /// </summary>
        public void SetSelFukuro()
        {
            _model.SetTpOuro(false);

            //スタート点を表裏共通値に戻す
            _model.FukuSokuLoad();
        }

        private async void SettiSelFukuro()
        {
            // The index and count compared below are read only after FukuSokuLoad has run inside
            // SetSelFukuro.
            SetSelFukuro();
            if (_model.GetTpIdx() < _model.GetTpCnt())
            {
                await DirectJump(typeof(JudanSurveySettiInpViewModel));
            }
            else
            {
                await DirectJump(typeof(JudanSurveySettiSelViewModel));
            }
        }
    }
}
