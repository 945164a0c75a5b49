/*
 * Drives the stake selection screen. The user picks a stake from the incomplete records of the
 * current part's stakeout setup, steps through them, turns the instrument toward the chosen one
 * and then starts stakeout measurement. SetRightMenu switches the six buttons between two label
 * sets and records the shown set in _currentPage, and each button handler branches on that value.
 * The selected stake lives in the shared StakeoutModel, whose SubTitle is bound to a label.
 * StakeoutMain checks the selection, warns about a missing height or a stake farther than the
 * backsight, makes sure a stakeout record exists and moves to the next page.
 */
using Melvovex.Database;
using ProjectSally.Controls;
using ProjectSally.Model;
using ProjectSally.Ssi;
using Melvovex.TotalStation.Calc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Brimeto.Ssi.Interfaces.TotalStation;
using Melvovex.Calc;
using ProjectSally.DatabaseExtensions;
using Brimeto.Contracts.Portable;
using Brimeto.Ssi.Interfaces.Vision;
using ProjectSally.Vision;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 杭打ちでの測定対象を選択する「杭選択」画面の操作を定義したクラス。
    /// </summary>
    public class StakeoutStartViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// 現在のページ。
        /// </summary>
        private int _currentPage = (int)StakeoutGuidancePage.Distance;

        /// <summary>
        /// 測定データのモデルクラス。
        /// </summary>
        public StakeoutModel Model
        {
            get { return StakeoutModel.Instance(); }
        }

        /// <summary>
        /// StakeoutPointListのフィールド。
        /// </summary>
        private List<MenuItem> _stakeoutPointList = new List<MenuItem>();
        /// <summary>
        /// 杭座標リストコンテキストメニューを取得または設定する。
        /// </summary>
        public List<MenuItem> StakeoutPointList
        {
            get
            {
                return _stakeoutPointList;
            }
            set
            {
                // MakeStakeoutList replaces this list as a whole instead of editing it.
                Set(ref _stakeoutPointList, value);
            }
        }

        /// <summary>
        /// 杭座標リストを作成。
        /// </summary>
        public SyncCommand MakeStakeoutListCommand { get; }

        /// <summary>
        /// 杭打ち測定の画面に遷移するコマンド。
        /// </summary>
        public SyncCommand StakeoutMainCommand { get; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public StakeoutStartViewModel() : base(ProgramType.Stakeout)
        {
            MakeStakeoutListCommand = new SyncCommand(MakeStakeoutList);
            StakeoutMainCommand = new SyncCommand(StakeoutMain);

            // サブタイトルの設定。
            this.Model.SetSubTitleAction = () =>
            {
                // The subtitle is cleared first, so it stays empty unless a part exists, a stake
                // is selected, a record matches it and that record is complete.
                this.Model.SubTitle = string.Empty;

                var part = GetPart();
                if (part != null)
                {
                    // Only the part's first stakeout setup is used, and the record is then matched
                    // by both the setup ID and the stake's coordinate ID.
                    var setup = Database.Select<DbStakeoutSetup>(WhereSelector.Gen(nameof(DbStakeoutSetup.PartId), GetPart().Id)).FirstOrDefault();

                    if (this.Model.StakeoutPoint != null)
                    {
                        var data = Database.Select<DbStakeoutData>(WhereSelector.Gen(nameof(DbStakeoutData.SetupId), setup.Id))
                            .FirstOrDefault(x => x.StakeoutCoordId == this.Model.StakeoutPoint.Id);
                        if (data != null)
                        {
                            if (data.Complete)
                            {
                                // 杭打ちが終了したなら"杭打ち終了"を表示。
                                this.Model.SubTitle = Properties.Resources.StakeoutEnd;
                            }
                        }
                    }
                }
            };

            // ガイダンスの右上に杭打ち終了を表示。
            SubContent = new Label
            {
                Style = Application.Current.Resources["Label3DStyle"] as Style,
                HorizontalContentAlignment = HorizontalAlignment.Center,
                VerticalContentAlignment = VerticalAlignment.Center,
                Content = "",
                Margin = new Thickness(0, 0, 0, 0),
            }.Apply(x => x.SetBinding(Label.ContentProperty, new System.Windows.Data.Binding("Model.SubTitle") { Source = this }));
        }

        /// <summary>
        /// メニューボタン押下時の処理。
        /// </summary>
        public override void OnButton0()
        {
            // Button 0 switches between the two button sets.
            SetRightMenu();
        }

        /// <summary>
        /// 「戻る」押下時の処理。
        /// </summary>
        public override async void OnButton1()
        {
            // With the Guidance set shown, button 1 is labelled End and ends the program. With the
            // Distance set, it is Prev and goes back a page.
            if (_currentPage == (int)StakeoutGuidancePage.Guidance)
                BaseViewModel.Program.End();
            else if (_currentPage == (int)StakeoutGuidancePage.Distance)
                await PrevPage();
        }

        /// <summary>
        /// 「選択」押下時の処理。
        /// </summary>
        public override async void OnButton2()
        {
            // 杭打ち選択ポップアップから杭を選択する。
            var ret = await Popup.ShowAsync<DbStakeoutData>(PopupType.StakeoutList,
                Database.SelectFirst<DbStakeoutSetup>(WhereSelector.Gen(nameof(DbStakeoutSetup.PartId), GetPart().Id)));
            // A cancelled popup returns null and keeps the current selection. Otherwise the
            // record's coordinate ID is looked up in CurrentCoordinates, and StakeoutPoint becomes
            // null if no coordinate matches.
            if (ret != null)
            {
                this.Model.StakeoutPoint = CoordDataModel.CurrentCoordinates.FirstOrDefault(x => x.Id == ret.StakeoutCoordId);
            }
        }

        /// <summary>
        /// 「全体図」「交点計算」押下時の処理。
        /// </summary>
        public override void OnButton3()
        {
            // The same button opens the overall view in the Guidance set and the intersection
            // calculation in the Distance set.
            if (_currentPage == (int)StakeoutGuidancePage.Guidance)
                Popup.Show(PopupType.StakeoutOverallView, GetPart());
            else if (_currentPage == (int)StakeoutGuidancePage.Distance)
                Popup.Show(PopupType.StakeoutIntersectionCalc, GetPart());
        }

        /// <summary>
        /// 「前点」押下時の処理。(ガイダンスのシーンでは無効化しているため処理を記載しない)
        /// </summary>
        public override void OnButton4()
        {
            // 現在選択している点の前に観測する点を表示する。
            if (this.Model.StakeoutPoint != null)
            {
                // Only incomplete records take part, in the order Database.Select returns them,
                // and the selected stake's position in that list decides which stake is previous.
                var setup = Database.Select<DbStakeoutSetup>(WhereSelector.Gen(nameof(DbStakeoutSetup.PartId), GetPart().Id)).FirstOrDefault();
                var stakeoutDataList = Database.Select<DbStakeoutData>(
                    WhereSelector.Gen(nameof(DbStakeoutData.SetupId), setup.Id))
                    .Where(x => x.Complete == false);

                DbCoordinateExt nextPoint = null;
                // Example: with incomplete stakes A, B, C and B selected, the match at index 1
                // selects A. With A selected, index 0 has no predecessor and nothing changes.
                // Nothing changes either when the selected stake is complete or not in the list.
                for (int i = 0; i < stakeoutDataList.Count(); i++)
                {
                    var data = stakeoutDataList.ElementAt(i);
                    if (data.StakeoutCoordId == this.Model.StakeoutPoint.Id)
                    {
                        if (i != 0)
                        {
                            var currentCoordList = CoordDataModel.CurrentCoordinates;
                            nextPoint = currentCoordList.FirstOrDefault(x => x.Id
                                == stakeoutDataList.ElementAt(i - 1).StakeoutCoordId);
                            break;
                        }
                    }
                }

                // The selection changes only when the neighbour's coordinate was found in
                // CurrentCoordinates.
                if (nextPoint != null)
                {
                    this.Model.StakeoutPoint = nextPoint;
                }
            }
        }

        /// <summary>
        /// 「旋回」「次点」押下時の処理。
        /// </summary>
        public override void OnButton5()
        {
            if (_currentPage == (int)StakeoutGuidancePage.Guidance)
            {
                if (this.Model.StakeoutPoint == null)
                    return;

                // Both points start at height 0. Heights and a vertical angle are used only for a
                // 3D stakeout to a stake with a valid 3D position.
                var instXyz = Model.InstrumentPoint.GetPoint(0.0);
                var stkXyz = Model.StakeoutPoint.GetPoint(0.0);

                if (Model.Is3DStakeout && stkXyz.IsValid3D())
                {
                    // 杭高の取得。
                    instXyz = Model.InstrumentPoint.GetPoint(Model.InstrumentHeight);
                    // The instrument height and the stakeout height are added, so the vertical
                    // angle is taken between the two raised points.
                    stkXyz = Model.StakeoutPoint.GetPoint(Model.StakeoutHeight);
                    double va;
                    if (!BasicCalc.TryVerticalAngle(instXyz, stkXyz, out va))
                    {
                        // When no vertical angle can be computed, it falls back to 90 degrees, or
                        // to 270 degrees when the vision image is flipped.
                        va = AngUtil.DegToRad(Ssi.VisionManager.Container.IsImageFlipped ? 270 : 90);
                    }

                    // Model.HorizontalAngle is a string that is parsed as a DMS number and
                    // converted to radians. double.Parse throws on text that is not a number. The
                    // rotate sound plays in the callback passed to the servo call.
                    ServoManager.TurnToAngles(AngUtil.DmsToRad(double.Parse(Model.HorizontalAngle)), va,
                        () => { SoundManager.Play(SoundType.Rotate); });
                }
                else
                {
                    // Without usable 3D data, only the horizontal angle is turned.
                    ServoManager.TurnToHorizontal(AngUtil.DmsToRad(double.Parse(Model.HorizontalAngle)),
                        () => { SoundManager.Play(SoundType.Rotate); });
                }
              
            }
            else if (_currentPage == (int)StakeoutGuidancePage.Distance)
            {
                // 現在選択している点の次に観測する点を表示する。
                if (this.Model.StakeoutPoint != null)
                {
                    var setup = Database.Select<DbStakeoutSetup>(WhereSelector.Gen(nameof(DbStakeoutSetup.PartId), GetPart().Id)).FirstOrDefault();
                    var stakeoutDataList = Database.Select<DbStakeoutData>(
                        WhereSelector.Gen(nameof(DbStakeoutData.SetupId), setup.Id))
                        .Where(x => x.Complete == false);

                    DbCoordinateExt nextPoint = null;
                    for (int i = 0; i < stakeoutDataList.Count(); i++)
                    {
                        var data = stakeoutDataList.ElementAt(i);
                        if (data.StakeoutCoordId == this.Model.StakeoutPoint.Id)
                        {
                            // The last incomplete stake has no successor. Example: with A, B, C
                            // and C selected nothing changes, while with A selected B is chosen.
                            if (i != stakeoutDataList.Count() - 1)
                            {
                                var currentCoordList = CoordDataModel.CurrentCoordinates;
                                nextPoint = currentCoordList.FirstOrDefault(x => x.Id
                                    == stakeoutDataList.ElementAt(i + 1).StakeoutCoordId);
                                break;
                            }
                        }
                    }

                    if (nextPoint != null)
                    {
                        this.Model.StakeoutPoint = nextPoint;
                    }
                }
            }
        }

        /// <summary>
        /// 表示時の処理。
        /// </summary>
        public override void OnShown()
        {
            // Resetting to Distance before SetRightMenu means the screen always opens with the
            // End, List, view and Turn labels, leaving _currentPage at Guidance.
            _currentPage = (int)StakeoutGuidancePage.Distance;
            SetRightMenu();
        }

        /// <summary>
        /// 右側メニューをセットする。
        /// </summary>
        private void SetRightMenu()
        {
            // The branch is chosen by the value before the flip. This branch installs the End,
            // List, view and Turn labels and then records Guidance, the value the handlers test
            // for those actions.
            if (_currentPage == (int)StakeoutGuidancePage.Distance)
            {
                // 杭打ち測定のページなら各ボタンを設定。
                SetButtonText(0, "P2→");
                SetButtonText(1, Properties.Resources.End);
                SetButtonText(2, Properties.Resources.List);
                SetButtonText(3, Properties.Resources.ConfirmView);
                SetButtonText(4, "");
                SetButtonText(5, Properties.Resources.Turn);
                _currentPage = (int)StakeoutGuidancePage.Guidance;
            }
            else
            {
                // 選点ガイダンスページなら各ボタンを設定。(整置、前点、次点ボタンはガイダンスのシーンでは非表示)
                SetButtonText(0, "P1→");
                // This branch installs the Prev, cross point, previous point and next point
                // labels, leaves button 2 blank and records Distance.
                SetButtonText(1, Properties.Resources.Prev);
                SetButtonText(2, "");
                SetButtonText(3, Properties.Resources.CrossPoint);
                SetButtonText(4, Properties.Resources.PrevPoint);
                SetButtonText(5, Properties.Resources.NextPoint);
                _currentPage = (int)StakeoutGuidancePage.Distance;
            }
        }

        /// <summary>
        /// 杭座標リストコンテキストメニューを生成する。
        /// </summary>
        public void MakeStakeoutList()
        {
            var setup = Database.Select<DbStakeoutSetup>(WhereSelector.Gen(nameof(DbStakeoutSetup.PartId), GetPart().Id)).FirstOrDefault();
            var stakeoutDataList = Database.Select<DbStakeoutData>(
                WhereSelector.Gen(nameof(DbStakeoutData.SetupId), setup.Id))
                .Where(x => x.Complete == false);

            var contexts = new List<MenuItem>();

            // Each incomplete record becomes one menu item. A record whose coordinate ID is
            // missing from FullCoordinates is skipped.
            foreach (var item in stakeoutDataList)
            {
                // IDから座標を取得。
                var pt = CoordDataModel.FullCoordinates.FirstOrDefault(x => x.Id == item.StakeoutCoordId);

                if (pt != null)
                {
                    // The number is padded on the left to width 5. Example: No 12 with name P12
                    // gives "   12:P12".
                    var m = new MenuItem()
                    {
                        Style = Application.Current.Resources["ContextMenuItemStyle"] as Style,
                        Header = pt.No.ToString().PadLeft(5) + ":" + pt.Name,
                        FontWeight = FontWeights.Normal,
                        Padding = new Thickness(2, 0, 2, 0),
                        FontSize = (double)new FontSizeConverter().ConvertFrom("12pt")
                    };

                    // The currently selected stake is highlighted with white text on blue.
                    if (this.Model.StakeoutPoint != null && this.Model.StakeoutPoint.Id == item.StakeoutCoordId)
                    {
                        m.Background = System.Windows.Media.Brushes.Blue;
                        m.Foreground = System.Windows.Media.Brushes.White;
                    }

                    // pt is declared inside the loop, so each item's click handler selects its own
                    // coordinate.
                    m.Click += (s, e) =>
                    {
                        this.Model.StakeoutPoint = pt;
                    };

                    contexts.Add(m);
                }
            }

            StakeoutPointList = contexts;
        }

        /// <summary>
        /// 杭打ち測定の画面に遷移するコマンド。
        /// </summary>
        public async void StakeoutMain()
        {
            // The checks run in this order: a stake is selected, it exists under the configured
            // lookup, and it differs from the instrument point. Each failure shows an error and
            // stops.
            if (this.Model.StakeoutPoint == null)
            {
                await App.Error(Properties.Resources.InputError,
                    Properties.Resources.AlertSelectStakeoutPoint, View.IconType.Error, true);
                return;
            }

            if (!GetPoint())
            {
                await App.Error(Properties.Resources.Error,
                Properties.Resources.AlertNotRegistStakeoutPoint, View.IconType.Error, true);
                return;
            }

            if (this.Model.StakeoutPoint.Id == this.Model.InstrumentPoint.Id)
            {
                await App.Error(Properties.Resources.InputError,
                    Properties.Resources.AlertSameCoordInStakeout, View.IconType.Error, true);
                return;
            }

            //
            // 杭打ち点が3Dではない場合は、警告して処理を中止または続行するかを決定する。
            //
            if (Model.Is3DStakeout && this.Model.StakeoutPoint.Z.IsEmpty())
            {
                // Declining the warning changes nothing. Continuing sets Z to 0 on the selected
                // coordinate object itself.
                if (!await App.Warning(Properties.Resources.Warning,
                    Properties.Resources.WarningStartStakeout_Not3DCoordinate, View.IconType.Warning, true))
                    return;
                this.Model.StakeoutPoint.Z = 0;
            }

            // 杭打ち点が後視点より遠い場合は、警告して処理を中止または続行するかを決定する。
            double sd1, hd1, vd1;
            // BasicCalc.Distance returns the vertical, horizontal and slope distances through out
            // parameters, in that order. Only the horizontal distances are compared: a backsight
            // at 50 m and a stake at 80 m trigger the warning, while equal distances do not.
            BasicCalc.Distance(Model.InstrumentXyz, Model.BacksightXyz, out vd1, out hd1, out sd1);
            double sd2, hd2, vd2;
            BasicCalc.Distance(Model.InstrumentXyz, Model.StakeoutXyz, out vd2, out hd2, out sd2);
            if(hd2 > hd1)
            {
                if (!await App.Warning(Properties.Resources.Warning,
                    Properties.Resources.WarningStartStakeout_LongerThanBacksight, View.IconType.Warning, true))
                {
                    return;
                }
            }


            // An existing record for this setup and stake is saved unchanged, keeping its stored
            // height. Otherwise a new record is created with the current stakeout height, and
            // InsertOrUpdate stores it either way.
            var setup = Database.Select<DbStakeoutSetup>(WhereSelector.Gen(nameof(DbStakeoutSetup.PartId), GetPart().Id)).FirstOrDefault();
            var data = Database.Select<DbStakeoutData>(WhereSelector.Gen(nameof(DbStakeoutData.SetupId), setup.Id))
                .FirstOrDefault(x => x.StakeoutCoordId == this.Model.StakeoutPoint.Id);
            if (data == null)
            {
                data = new DbStakeoutData(setup.Id, this.Model.StakeoutPoint.Id, this.Model.StakeoutHeight);
            }
            Database.InsertOrUpdate(data);

            // 杭打ち測定の画面に遷移する。
            await NextPage();
        }

        /// <summary>
        /// 指定された番号もしくは点名のターゲットが存在するかを調べる。
        /// </summary>
        /// <returns>存在しないならfalse。</returns>
        protected bool GetPoint()
        {
            DbCoordinateExt point = null;
            // The stake is looked up by number or by name depending on the configured input type,
            // and the result is true when CoordDataModel.GetPoint finds a match.
            if (ProjectManager.GetContainer<RegInput>().Input == InputType.No)
                point = CoordDataModel.GetPoint(this.Model.StakeoutPoint.No);
            else
                point = CoordDataModel.GetPoint(this.Model.StakeoutPoint.Name);

            return point != null;
        }
    }
}
