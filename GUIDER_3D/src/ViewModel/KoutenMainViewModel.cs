/*
 * Runs the menu screen of the Kouten program. On show it opens the stored data of the current
 * part, shows its name, and disables the registration commands once the model reports its maximum
 * size. Each of the six commands records a KoutenType in the shared model, passes NextCheck, and
 * then jumps to KoutenReferenceViewModel. NextCheck refuses when the model is full, creates and
 * opens a part when none exists, saves the edited name and points the model at a new index. F2
 * opens a search popup that either reopens this screen or jumps to the reference screen at the
 * chosen entry.
 */
using System;
using Melvovex.Database;
using Melvovex.Data;
using System.Threading.Tasks;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Tab;
using ProjectSally.View;
using ProjectSally.Properties;
using ProjectSally.Menu;
using Melvovex.Const;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 光線高点測定(分度)の画面モデル
    /// </summary>
    public class KoutenMainViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// 画面ロジック
        /// </summary>
        private KoutenModel _model = KoutenModel.Instance();

        #region プロパティ

        /// <summary>
        /// 機器点間距離取得のステータス
        /// </summary>
        private bool _commandEnable;
        /// <summary>
        /// Set to false when OnShown finds the model at its maximum size; NextCheck tests the same
        /// limit again before any jump.
        /// </summary>
        public bool CommandEnable
        {
            get
            {
                return this._commandEnable;
            }
            set
            {
                this.Set(ref this._commandEnable, value);
            }
        }

        /// <summary>
        /// 機械点の名称の文字列取得のステータス
        /// </summary>
        private string _partName;
        /// <summary>
        /// Edited name of the current part; NextCheck writes it to the part through UpdatePartName
        /// and then into the model.
        /// </summary>
        public string PartName
        {
            get
            {
                return this._partName;
            }
            set
            {
                this.Set(ref this._partName, value);
            }
        }

        #endregion

        #region コマンド

        public SyncCommand Ten4Command { get; }
        public SyncCommand Ten2Command { get; }
        public SyncCommand En2Command { get; }
        public SyncCommand NbunCommand { get; }
        public SyncCommand SuiCommand { get; }
        public SyncCommand EnsenCommand { get; }

        #endregion

        #region メソッド

        /// <summary>
        /// パートのID
        /// </summary>
        private int _partId = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KoutenMainViewModel():base(ProgramType.Kouten)
        {
            // Each command calls its matching async void method; the six methods differ only in
            // the KoutenType they set before NextCheck.
            this.Ten4Command = new SyncCommand(this.Ten4);
            this.Ten2Command = new SyncCommand(this.Ten2);
            this.En2Command = new SyncCommand(this.En2);
            this.NbunCommand = new SyncCommand(this.Nbun);
            this.SuiCommand = new SyncCommand(this.Sui);
            this.EnsenCommand = new SyncCommand(this.Ensen);
        }

        /// <summary>
        /// 表示時の処理
        /// </summary>
        public override void OnShown()
        {
            // With no current part the id is 0, which makes NextCheck create a part on the first
            // command.
            this._partId = this.GetPart()?.Id ?? 0;

            this._model.OpenData(this._partId);
            this.PartName = this._model.PartName;

            this.SetButtonText(0, Resources.End);
            this.SetButtonText(1, Resources.Search);

            if (this._model.IsReachedMaxSize())
                this.CommandEnable = false;
            else
                this.CommandEnable = true;
        }
        /// <summary>
        /// 画面終了時処理
        /// </summary>
        public override void OnEnd()
        {
            // Clearing the id makes the next OnShown take it from GetPart again.
            this._partId = 0;
        }

        /// <summary>
        /// データを自動で
        /// </summary>
        /// <param name="partId"></param>
        public bool DataPut(int partId)
        {
            // Points the model at its NewIndex so the reference screen works on a new entry.
            // Because this always returns true, NextCheck's result depends only on the earlier
            // checks.
            this._model.SetCurrentIdx(this._model.NewIndex);
            return true;
        }

        /// <summary>
        /// 次画面への遷移前の確認処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> NextCheck()
        {

            // Stops with a warning when the model is full; returning false keeps the caller on
            // this screen.
            if (this._model.IsReachedMaxSize())
            {
                await App.Warning(Resources.Confirm, Resources.AlertMaxDataCount, IconType.Warning);
                return false;
            }

            // An id of 0 or less means there is no part yet. A new Kouten part is created and its
            // data opened before the name is saved to it.
            if (this._partId <= 0)
            {
                this._partId = this.NewPart(ProgramType.Kouten);
                this._model.OpenData(this._partId);
            }

            var part = this.GetPart();

            // A failed rename returns false and leaves the model's PartName unchanged.
            if (!this.UpdatePartName(part, PartName))
                return false;

            this._model.PartName = PartName;

            return this.DataPut(part.Id);
        }

        
        /// <summary>
        /// F1ボタン押下時のコマンドの実体
        /// </summary>
        public override void OnButton0()
        {
            BaseViewModel.Program.End();
        }

        /// <summary>
        /// F2ボタン押下時のコマンドの実体
        /// </summary>
        public override async void OnButton1()
        {
            // SearchIndex is reset to -1 before the popup, so the index used below is the one this
            // search set.
            this._model.SearchIndex = -1;
            var ret = await Popup.ShowAsync<bool>(PopupType.KoutenSearch);
            if (ret)
            {
                // When the model reports a retry, this screen is reopened instead of moving to the
                // reference screen.
                if(this._model.Retry)
                {
                    await this.DirectJump(typeof(KoutenMainViewModel));
					return;
                }
                this._model.SetCurrentIdx(this._model.SearchIndex);
                await this.DirectJump(typeof(KoutenReferenceViewModel));

            }
        }

        /// <summary>
        /// 4点登録コマンドの実体処理
        /// </summary>
        private async void Ten4()
        {
            // The type is stored before NextCheck, so it stays in the model even when the jump is
            // refused; the other five commands follow the same order.
            this._model.CurrentKoutenType = KoutenType.Ten4;
            var canJump = await this.NextCheck();
            if (!canJump) return;

            await this.DirectJump(typeof(KoutenReferenceViewModel));
        }

        /// <summary>
        /// 2点登録コマンドの実体処理
        /// </summary>
        private async void Ten2()
        {
            this._model.CurrentKoutenType = KoutenType.Ten2;
            var canJump = await this.NextCheck();
            if (!canJump) return;

            await this.DirectJump(typeof(KoutenReferenceViewModel));
        }

        /// <summary>
        /// 2縁登録コマンドの実体処理
        /// </summary>
        private async void En2()
        {
            this._model.CurrentKoutenType = KoutenType.En2;
            var canJump = await this.NextCheck();
            if (!canJump) return;

            await this.DirectJump(typeof(KoutenReferenceViewModel));
        }

        /// <summary>
        /// N分登録コマンドの実体処理
        /// </summary>
        private async void Nbun()
        {
            this._model.CurrentKoutenType = KoutenType.Nbun;
            var canJump = await this.NextCheck();
            if (!canJump) return;

            await this.DirectJump(typeof(KoutenReferenceViewModel));
        }

        /// <summary>
        /// 水糸貼り付け登録コマンドの実体処理
        /// </summary>
        private async void Sui()
        {
            this._model.CurrentKoutenType = KoutenType.Sui;
            var canJump = await this.NextCheck();
            if (!canJump) return;

            await this.DirectJump(typeof(KoutenReferenceViewModel));
        }

        /// <summary>
        /// 遠線登録コマンドの実体処理
        /// </summary>
        private async void Ensen()
        {
            this._model.CurrentKoutenType = KoutenType.Ensen;
            var canJump = await this.NextCheck();
            if (!canJump) return;

            await this.DirectJump(typeof(KoutenReferenceViewModel));
        }

        /// <summary>
        /// データベースへのパート情報挿入
        /// </summary>
        /// <returns></returns>
        public int InsertPart(DbPart part)
        {
            // Returns the id the inserted part received, or -1 when Database.Insert reports
            // failure.
            int partId = -1;

            if (Database.Insert(part))
                partId = part.Id;

            return partId;
        }


        #endregion



    }
}
