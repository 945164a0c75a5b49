/*
 * Shows the menu of the two-point distance screens. TaihenCommand jumps to whatever view-model
 * type the command parameter supplies. Showing the menu stops any measurement still running, and
 * button 0 ends the program.
 */
using System;
using Melvovex.Database;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.DatabaseExtensions;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// プログラム ｜ 対辺測量モード | メニュー画面
    /// </summary>
    public class TSModeTaihenMenuViewModel : BaseTSModeProgramViewModel
    {
        #region コマンド

        public SyncCommand<Type> TaihenCommand { get; }

        #endregion

        public TSModeTaihenMenuViewModel()
        {
            TaihenCommand = new SyncCommand<Type>(Taihen);

            // ファンクションキー名称指定
            SetButtonText(0, Resources.End);
        }

        public override async void OnShown()
        {
            // This stops measuring each time the menu appears, including on return from a
            // measuring screen.
            await StopMeasure();
        }

        public override async void OnButton0()
        {
            await ProgramEnd();
        }

        private async void Taihen(Type type)
        {
            await DirectJump(type);
        }
    }
}
