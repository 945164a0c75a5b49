/*
 * Edits the averaging count stored in RegTS. The value is read when the object is created and
 * again in OnShown, bound through MeasCnt, and written back with SetContainer only when button 3
 * is pressed; button 0 leaves the stored count unchanged.
 */
using System;
using System.Windows;
using System.Windows.Media.Media3D;
using ProjectSally.Model;
using ProjectSally.DatabaseExtensions;
using Melvovex.Database;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 平均観測点回数の設定ViewModel
    /// </summary>
    public class TSModeSetteiViewModel : BaseTSModeProgramViewModel
    {
        /// <summary>
        /// 平均位置計測回数
        /// </summary>
        public double MeasCnt
        {
            get => _measCnt;
            set => Set(ref _measCnt, value);
        }
        /// <summary>
        /// This initializer reads the count once at construction; OnShown reads it again so a later
        /// visit shows the current stored value.
        /// </summary>
        private double _measCnt = ProjectManager.GetContainer<RegTS>().MeasCnt;

        // 子モデル *************************************
        protected TSModeDataModel Model => TSModeDataModel.Instance();

        public TSModeSetteiViewModel()
        {
            this.EnableLeftButton = true;

            this.SetButtonText(0, Properties.Resources.End);
            this.SetButtonText(3, Properties.Resources.Regist);

            this.SetLeftButtonText(0, "平均");
            this.SetLeftButtonText(1, "");
            this.SetLeftButtonText(2, "");
            this.SetLeftButtonText(3, "");


        }


        #region Override

        public override async void OnButton0()
        {
            await ProgramEnd();      // 画面キャンセル
        }

        public override async void OnButton3()
        {
            RegTS reg = ProjectManager.GetContainer<RegTS>();
            // The cast truncates, so an entry of 2.9 is saved as 2. The measuring screens compare
            // MeasureCount against this stored value.
            reg.MeasCnt = (int)this.MeasCnt;
            ProjectManager.SetContainer<RegTS>(reg);

            await ProgramEnd();                                           //登録処理
        }

        public override void OnShown()
        {
            this.MeasCnt = ProjectManager.GetContainer<RegTS>().MeasCnt;
        }

        #endregion

    }

}
