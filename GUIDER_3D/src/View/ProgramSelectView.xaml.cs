/*
 * Fills six fixed buttons with program entries one page at a time, binding each to the
 * DataContext's ProgramCommand with a ProgramType parameter. The constructor registers
 * GeneratePageAfterAuth as AuthenticationViewModel.AuthCompletedAction; when it runs, it returns
 * to page 1 and sets the page count from the authentication flags. Every page change goes through
 * GeneratePage, which blanks all six buttons, fills the current page and refreshes the page label.
 * The previous and next buttons wrap between page 1 and the page count.
 */
using System.Windows;
using System.Windows.Controls;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// ProgramSelectView.xaml の相互作用ロジック
    /// </summary>
    public partial class ProgramSelectView : BaseView
    {
        /// <summary>
        /// 最大ページ数
        /// </summary>
        private int _maxPageCount = 3;

        /// <summary>
        /// ページインデックス
        /// </summary>
        private int _pageIndex = 1;

        public ProgramSelectView()
        {
            InitializeComponent();
            // Plain assignment, so it replaces any earlier action and the most recently
            // constructed ProgramSelectView receives the callback.
            AuthenticationViewModel.AuthCompletedAction = this.GeneratePageAfterAuth;
        }

        /// <summary>
        /// 1ページ目生成
        /// </summary>
        private void GeneratePage1()
        {
            // Page 1 always fills all six slots with the same programs, whatever the
            // authentication flags are.
            this.button1.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
            this.button1.CommandParameter = ProgramType.PlaneSurvey;
            this.button1.Content = ProjectSally.Properties.Resources.PlaneSurvey;

            this.button2.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
            this.button2.CommandParameter = ProgramType.KyokaiSurvey;
            this.button2.Content = ProjectSally.Properties.Resources.KyokaiSurvey;

            this.button3.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
            this.button3.CommandParameter = ProgramType.Stakeout;
            this.button3.Content = ProjectSally.Properties.Resources.Stakeout;

            this.button4.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
            this.button4.CommandParameter = ProgramType.CoordCollect;
            this.button4.Content = ProjectSally.Properties.Resources.CoordCollect;

            this.button5.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
            this.button5.CommandParameter = ProgramType.CalcInstrumentCoord;
            this.button5.Content = ProjectSally.Properties.Resources.CalcInstrumentCoord;

            this.button6.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
            this.button6.CommandParameter = ProgramType.SendSurveyData;
            this.button6.Content = ProjectSally.Properties.Resources.SendPlaneData;
        }

        /// <summary>
        /// 2ページ目生成
        /// </summary>
        private void GeneratePage2()
        {
            // Without CanSurveyCalc, page 2 is reached only when CanOdan gives two pages, and only
            // buttons 1 to 3 are filled; buttons 4 to 6 stay blank from GenerateNewButton. With
            // CanSurveyCalc, all six slots get calculation programs with literal Japanese labels.
            if (!AuthenticationViewModel.CanSurveyCalc)
            {
                this.button1.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
                this.button1.CommandParameter = ProgramType.OdanSurvey;
                this.button1.Content = ProjectSally.Properties.Resources.OdanSurvey;

                this.button2.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
                this.button2.CommandParameter = ProgramType.JOdanData;
                this.button2.Content = ProjectSally.Properties.Resources.SendJOdanData;

                this.button3.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
                this.button3.CommandParameter = ProgramType.JudanSurvey;
                this.button3.Content = ProjectSally.Properties.Resources.JudanSurvey;
            }
            else
            {
                this.button1.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
                this.button1.CommandParameter = ProgramType.Traverse;
                this.button1.Content = "トラバース計算";

                this.button2.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
                this.button2.CommandParameter = ProgramType.MensekiZahyo;
                this.button2.Content = "座標面積計算";

                this.button3.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
                this.button3.CommandParameter = ProgramType.MakeTraverse;
                this.button3.Content = "トラバース作成";

                this.button4.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
                this.button4.CommandParameter = ProgramType.MensekiHeron;
                this.button4.Content = "ヘロン面積計算";

                this.button5.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
                this.button5.CommandParameter = ProgramType.Kouten;
                this.button5.Content = "交点計算";
                this.button6.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
                this.button6.CommandParameter = ProgramType.Menseki3D;
                this.button6.Content = "３次元面積計算";
            }
        }

        /// <summary>
        /// 3ページ目生成
        /// </summary>
        private void GeneratePage3()
        {
            // Page 3 exists only when CanSurveyCalc sets three pages; buttons 1 and 2 are always
            // filled, buttons 3 to 5 only when CanOdan is true, and button 6 stays blank.
            this.button1.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
            this.button1.CommandParameter = ProgramType.CheckCalc;
            this.button1.Content = "チェック計算";

            this.button2.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
            this.button2.CommandParameter = ProgramType.ZahyoHenkan;
            this.button2.Content = "座標変換";


            if (AuthenticationViewModel.CanOdan)
            {
                this.button3.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
                this.button3.CommandParameter = ProgramType.OdanSurvey;
                this.button3.Content = ProjectSally.Properties.Resources.OdanSurvey;

                this.button4.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
                this.button4.CommandParameter = ProgramType.JOdanData;
                this.button4.Content = ProjectSally.Properties.Resources.SendJOdanData;

                this.button5.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "ProgramCommand");
                this.button5.CommandParameter = ProgramType.JudanSurvey;
                this.button5.Content = ProjectSally.Properties.Resources.JudanSurvey;
            }
        }

        /// <summary>
        /// 前のページボタンクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender">前のページボタン</param>
        /// <param name="e">クリックイベント</param>
        private void OnClickPrevPage(object sender, RoutedEventArgs e)
        {
            // Going back from page 1 wraps to the last page, for example from 1 to 3 when there
            // are three pages.
            this._pageIndex--;

            if (this._pageIndex < 1)
            {
                this._pageIndex = this._maxPageCount;
            }

            this.GeneratePage();
        }

        /// <summary>
        /// 次のページボタンクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender">次のページボタン</param>
        /// <param name="e">クリックイベント</param>
        private void OnClickNextPage(object sender, RoutedEventArgs e)
        {
            // Going past the last page wraps to page 1, for example from 3 to 1; with a single
            // page the index stays 1.
            this._pageIndex++;

            if (this._pageIndex > this._maxPageCount)
            {
                this._pageIndex = 1;
            }

            this.GeneratePage();
        }

        /// <summary>
        /// 新規ボタン生成
        /// </summary>
        private void GenerateNewButton()
        {
            // Each slot gets an empty-path binding and then a local null Command, parameter and
            // empty text, so a slot that the current page does not fill shows nothing and runs no
            // command.
            this.button1.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "");
            this.button1.Command = null;
            this.button1.CommandParameter = null;
            this.button1.Content = "";

            this.button2.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "");
            this.button2.Command = null;
            this.button2.CommandParameter = null;
            this.button2.Content = "";

            this.button3.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "");
            this.button3.Command = null;
            this.button3.CommandParameter = null;
            this.button3.Content = "";

            this.button4.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "");
            this.button4.Command = null;
            this.button4.CommandParameter = null;
            this.button4.Content = "";

            this.button5.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "");
            this.button5.Command = null;
            this.button5.CommandParameter = null;
            this.button5.Content = "";

            this.button6.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, "");
            this.button6.Command = null;
            this.button6.CommandParameter = null;
            this.button6.Content = "";
        }

        /// <summary>
        /// Runs as AuthCompletedAction. Until it runs, the field initializers give page 1 of 3.
        /// </summary>
        private void GeneratePageAfterAuth()
        {
            this._pageIndex = 1;

            // CanSurveyCalc takes priority: true gives 3 pages; false with CanOdan true gives 2;
            // both false gives 1.
            this._maxPageCount = 1;
            if (AuthenticationViewModel.CanSurveyCalc)
                this._maxPageCount = 3;
            else if (AuthenticationViewModel.CanOdan)
                this._maxPageCount = 2;

            // With a single page, both navigation buttons are disabled.
            this.prevButton.IsEnabled = this._maxPageCount > 1;
            this.nextButton.IsEnabled = this._maxPageCount > 1;

            this.GeneratePage();
        }

        /// <summary>
		/// 画面を生成します
		/// </summary>
        private void GeneratePage()
        {
            // Blanking first stops a page that fills fewer slots from showing the previous page's
            // buttons; an index outside 1 to 3 leaves every slot blank.
            this.GenerateNewButton();

            switch (this._pageIndex)
            {
                case 1:
                    this.GeneratePage1();
                    break;
                case 2:
                    this.GeneratePage2();
                    break;
                case 3:
                    this.GeneratePage3();
                    break;
            }

            this.SetPageText();
        }

        private void SetPageText()
        {
            // Single-digit values are replaced with full-width digits by indexing this array;
            // two-digit values stay as ASCII.
            var fontNumList = new string[] { "０", "１", "２", "３", "４", "５", "６", "７", "８", "９", };

            var maxPage = this._maxPageCount.ToString();
            var nowPage = this._pageIndex.ToString();

            if (maxPage.Length == 1)
            {
                maxPage = fontNumList[this._maxPageCount];
            }

            if (nowPage.Length == 1)
            {
                nowPage = fontNumList[this._pageIndex];
            }

            // For example, page 2 of 3 shows 頁: ２/３.
            this.pageTextBlock.Text = "頁: " + nowPage + "/" + maxPage;
        }
    }
}
