/*
 * Works as the entry screen of the judan survey. It ensures a part record exists, loads its saved
 * data into the shared model, and starts each step of the workflow. Moving on to the setup screen
 * has three steps in order: the part name must update, Jdn_CalcSyubo must return 0, and the servo
 * is turned if it is in the Back state. The connection and precision actions only open popups, and
 * each is gated on counts taken from the model.
 */
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using Brimeto.Ssi.Interfaces.Servo;

namespace ProjectSally.ViewModel
{
    public class JudanSurveySelectViewModel : JudanSurveyViewModel
    {
        public SyncCommand KansokuSetteiCommand { get; }
        public SyncCommand SetteiCommand { get; }
        public SyncCommand SeidoCommand { get; }
        public SyncCommand KessenCommand { get; }
        public SyncCommand KsnListCommand { get; }

        private string _partName;

        public string PartName { get { return _partName; } set { Set(ref _partName, value); } }

        public JudanSurveySelectViewModel()
        {
            KansokuSetteiCommand = new SyncCommand(KansokuSettei);
            SetteiCommand = new SyncCommand(Settei);
            KessenCommand = new SyncCommand(Kessen);
            SeidoCommand = new SyncCommand(Seido);
            KsnListCommand = new SyncCommand(KsnList);
        }

        public override void OnShown()
        {
            // When no part exists, a new JudanSurvey part with an empty name is created and its id
            // is used. When a part exists, GetPart is called twice. SetData reads GetPart().Name,
            // so the part must be obtainable through GetPart at that point.
            var partId = GetPart() == null ? NewPart(ProgramType.JudanSurvey, "") : GetPart().Id;
            SetData(partId);
        }

        /// <summary>
        /// 保存していたデータを読み込む。
        /// </summary>
        /// <param name="partId"></param>
        public void LoadData(int partId)
        {
            _model.JdanDataLoad(partId);
        }

        /// <summary>
        /// 画面に値を反映する。
        /// </summary>
        /// <param name="partId"></param>
        private void SetData(int partId)
        {
            PartName = GetPart().Name;
            // The model receives the name before LoadData runs, so the name is already set when
            // the saved data for partId is loaded.
            _model.PartName = PartName;
            LoadData(partId);
            SetButtonText(0, Properties.Resources.End);
        }

        /// <summary>
        /// 作業名を入力チェック
        /// </summary>
        /// <returns></returns>
        private bool NextCheck()
        {
            DbPart part = GetPart();
            // When the update fails, the model keeps its previous PartName and the caller shows
            // the error.
            if (!UpdatePartName(part, PartName))
                return false;

            _model.PartName = PartName;
            return true;
        }

        /// <summary>
        /// 画面に入力したデータを格納
        /// </summary>
        public bool DataPut()
        {
            // Only a return code of 0 counts as success. Any other code makes DataPut false, and
            // KansokuSettei then stops without showing a message.
            int error = JudanSyubo.Jdn_CalcSyubo(false, true);
            return error == 0;
        }

        /// <summary>
        /// Kansoku_Setteiボタン処理
        /// </summary>
        private async void KansokuSettei()
        {

            if (!NextCheck())
            {
                await App.Error(Properties.Resources.Error, Properties.Resources.AlertFailUpdatePartName);
                return;
            }

            if (!DataPut())
                return;

            //前後視準の切り替え
            if (Ssi.ServoManager.ServoState == TurnToState.Back)
            {
                // ChangeFace runs only when ServoState is Back. In any other state the servo is
                // left as it is before the jump.
                Ssi.ServoManager.ChangeFace();
            }

            //画面遷移(開始点設定画面)
            await DirectJump(typeof(JudanSurveySetteiViewModel));
        }

        /// <summary>
        /// Kansoku_Endボタン処理
        /// </summary>
        public override void OnButton0()
        {
            // Unlike the other key handlers, which jump between screens, this one ends the
            // program.
            BaseViewModel.Program.End();
        }

        /// <summary>
        /// 水準点名設定ボタン処理
        /// </summary>
        private async void Settei()
        {
            bool ret = await Popup.ShowAsync<bool>(PopupType.OdanSurveyNameSet);
            if (ret)
            {
                // InitKanJokyo runs only when the popup returns true; a false result leaves the
                // model untouched.
                _model.InitKanJokyo();
            }
        }

        /// <summary>
        /// ボタンKesseniボタン処理
        /// </summary>
        private async void Kessen()
        {
            // With a count of 0 the confirmation popup is never shown, and only the shortage error
            // appears.
            int cnt = _model.AllTpCnt();
            if (cnt > 0)
            {
                bool ret = await Popup.ShowAsync<bool>(PopupType.JudanSurveyCompIng);
                if (ret)
                {
                    // The information message is shown and awaited before the list check. If
                    // KessenCnt is 0 afterwards, no list appears.
                    await App.Information(Properties.Resources.Confirm, Properties.Resources.AlertFinishConnectionCreate);

                    if (_model.KessenCnt() > 0)
                    {
                        //結線表表示
                        Popup.Show(PopupType.JudanSurveyKsnLst);
                    }
                }
                else
                {
                    // A false result from the popup is reported as a cancelled connection.
                    await App.Error(Properties.Resources.Error, Properties.Resources.AlertOdanCancelConnection);

                }
            }
            else
            {
                await App.Error(Properties.Resources.Error, Properties.Resources.AlertOdanObsDataIsNotEnought);
            }
        }

        /// <summary>
        /// Seido_Dspボタン処理
        /// </summary>
        private void Seido()
        {
            //精度情報表示
            Popup.Show(PopupType.JudanSurveySeidoDsp);
        }

        /// <summary>
        /// Ksn_Listボタン処理
        /// </summary>
        private async void KsnList()
        {
            // This uses the same gate as the end of Kessen, so the list opens only when at least
            // one connection exists.
            if (_model.KessenCnt() > 0)
            {
                //結線表表示
                Popup.Show(PopupType.JudanSurveyKsnLst);
            }
            else
            {
                await App.Error(Properties.Resources.Error, Properties.Resources.AlertExecuteCreateConnection);
            }
        }

        /// <summary>
        /// 作業情報更新
        /// 成功時、追加された作業情報のIDを返す。失敗時は-1を返す。
        /// </summary>
        /// <param name="part"></param>
        /// <returns></returns>
        public int InsertPart(DbPart part)
        {
            // -1 is the failure value. On success, the id is read from part after Insert returns,
            // so it is whatever Id the part holds at that moment.
            int id = -1;
            if (Database.Insert(part))
                id = part.Id;
            return id;
        }
    }
}
