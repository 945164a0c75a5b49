/*
 * Shows the stakeout-mode menu. The two commands store the chosen kind of stakeout with
 * SetSokuInfo, true for angle/distance and false for coordinates. Each then jumps to the shared
 * input screen and, after the jump completes, sets the title for that kind. Button 0 ends the
 * program, and button 2 opens the condition-settings popup.
 */
using System;
using Melvovex.Calc;
using Melvovex.Surveying.SiteCalibration;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using Melvovex.Database.Table;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// プログラム ｜ 測設モード
    /// </summary>
    public class TSModeSokusetsuViewModel : BaseTSModeProgramViewModel
    {
        #region プロパティ

        // 測設・角_距離コマンド
        public SyncCommand<Type> SokusetsuKakuCommand { get; }

        // 測設・座標コマンド
        public SyncCommand<Type> SokusetsuZahyoCommand { get; }

        public TSModeDataModel Model => TSModeDataModel.Instance();

        #endregion

        public TSModeSokusetsuViewModel()
        {
            SokusetsuKakuCommand = new SyncCommand<Type>(SokusetsuKaku);
            SokusetsuZahyoCommand = new SyncCommand<Type>(SokusetsuZahyo);

            // ファンクションキー名称指定
            SetButtonText(0, Resources.End);
            SetButtonText(2, Resources.Condition);
        }

        #region メソッド

        /// <summary>
        /// Function key event : End
        /// </summary>
        public override async void OnButton0()
        {
            await ProgramEnd();
        }

        /// <summary>
        /// Function key event : Condition
        /// </summary>
        public override void OnButton2()
        {
            Popup.Show(PopupType.SokJknSettei);
        }

        /// <summary>
        /// コマンド 測設 角_距離
        /// </summary>
        /// <param name="type"></param>
        private async void SokusetsuKaku(Type type)
        {
            // The mode is stored before the jump, so it is already set when the input screen is
            // opened.
            Model.SetSokuInfo(true);
            await DirectJump(typeof(TSModeSokInputViewModel));
            // The title is changed only after the awaited jump has finished.
            ChangeTitle(Resources.SokusetuTitleAngleDistance);
        }

        /// <summary>
        /// コマンド 測設 座標
        /// </summary>
        /// <param name="type"></param>
        private async void SokusetsuZahyo(Type type)
        {
            Model.SetSokuInfo(false);
            await DirectJump(typeof(TSModeSokInputViewModel));
            ChangeTitle(Resources.SokusetuTitleCoord);
        }

        #endregion
    }
}
