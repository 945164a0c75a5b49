/*
 * Offers a menu for choosing a centering method. ShindashiCommand receives the target view-model
 * type from the view and jumps straight to it, and any running measurement is stopped each time
 * the menu is shown.
 */
using ProjectSally.Model;
using System;
using System.Threading.Tasks;
using DbCoordinateExt = ProjectSally.DatabaseExtensions.DbCoordinateExt;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 心出し選択ViewModel
    /// </summary>
    public class TSModeShindashiMenuViewModel : BaseTSModeProgramViewModel
    {
        public SyncCommand<Type> ShindashiCommand { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TSModeShindashiMenuViewModel() : base()
        {

            ShindashiCommand = new SyncCommand<Type>(Shindashi);

            // 左右ボタン初期化・表示
            this.SetButtonText(0, Properties.Resources.End);
        }

        #region Override

        public override async void OnShown()
        {
            // Task.Factory.StartNewで動かしている処理を止めないとクラッシュしていった

            await StopMeasure();
        }
        public override async void OnButton0()
        {
            await ProgramEnd();
        }
        #endregion
        private async void Shindashi(Type type)
        {


          // The Type arrives as the command parameter and is handed to DirectJump as given.
          await DirectJump(type);
        }
    }
}
