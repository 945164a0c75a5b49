/*
 * Lets the user edit a list of survey points, each with a name and an additional distance, and
 * stores the list in the model on accept. The grid starts from the model's points or from a .sim
 * file read by SimReader. Add, Insert, Update and Delete each work on a copy of MkSokGridData and
 * assign it back; DspAddSok then refills the input fields from the last row. Name and Tuika fill
 * each other when focus leaves, and NaN in Tuika means no distance has been entered. OnAcceptAsync
 * checks every row, marks rows that match an observed point and writes them to the model.
 */
using Melvovex.NET.Extension;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Tuika holds either an empty string or a distance formatted with four decimals.
    /// </summary>
    public class MkSokGridRow : ICloneable
    {
        public string Tuika { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Member-wise copy of both strings.
        /// </summary>
        public object Clone()
        {
            var clone = new MkSokGridRow();
            clone.Tuika = this.Tuika;
            clone.Name = this.Name;
            return clone;
        }
    }

    public class JudanSurveyMkSokViewModel : JudanSurveyPopupViewModel
    {
        private string _filePath;
        private double _tuika;
        private string _name;
        private Visibility _addBtnVisible;
        private Visibility _updateBtnVisible;
        private List<MkSokGridRow> _mkSokGridData;
        private int _selectedIndex;

        public DataGridEx GridMkSok { get; set; }
        public NumericBox NbxTuika { get; set; }

        public SyncCommand SelectFileCommand { get; }
        public SyncCommand ReadCommand { get; }
        public SyncCommand InsertCommand { get; }
        public SyncCommand DeleteCommand { get; }
        public SyncCommand AddCommand { get; }
        public SyncCommand UpdateCommand { get; }

        public string FilePath
        {
            get => _filePath;
            set => Set(ref _filePath, value);
        }

        public double Tuika
        {
            get => _tuika;
            set => Set(ref _tuika, value);
        }

        /// <summary>
        /// 呼出し測点名
        /// </summary>
        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public Visibility AddBtnVisible
        {
            get => _addBtnVisible;
            set
            {
                // Making one button Visible hides the other. Hidden never shows the other, so the
                // two setters do not call each other in a loop.
                if (value == System.Windows.Visibility.Visible)
                    UpdateBtnVisible = System.Windows.Visibility.Hidden;
                Set(ref _addBtnVisible, value);
            }
        }

        public Visibility UpdateBtnVisible
        {
            get => _updateBtnVisible;
            set
            {
                if (value == System.Windows.Visibility.Visible)
                    AddBtnVisible = System.Windows.Visibility.Hidden;
                Set(ref _updateBtnVisible, value);
            }
        }

        public List<MkSokGridRow> MkSokGridData
        {
            get => _mkSokGridData;
            set => Set(ref _mkSokGridData, value);
        }

        public MkSokGridRow SelectedRow
        {
            get => _selectedRow;
            set
            {
                // A null selection is ignored, so the previous row stays the reference.
                if (value == null)
                    return;
                // The inputs are overwritten only when the row differs from the previous one, so
                // reselecting a row with equal values keeps the user's edits. An empty or
                // unparsable distance becomes NaN.
                if (_selectedRow.Name != value.Name || _selectedRow.Tuika != value.Tuika)
                {
                    Name = value.Name;
                    if (double.TryParse(value.Tuika, out double tui))
                        Tuika = tui;
                    else
                        Tuika = double.NaN;
                }
                // Updateボタン更新有効
                UpdateBtnVisible = System.Windows.Visibility.Visible;
                Set(ref _selectedRow, value);
            }
        }

        public int SelectedIndex
        {
            get => _selectedIndex;
            set => Set(ref _selectedIndex, value);
        }

        /// <summary>
        /// Starts as an empty row, so the first comparison in SelectedRow needs no null check.
        /// </summary>
        private MkSokGridRow _selectedRow = new MkSokGridRow();

        SimReader _simReader = new SimReader();
        /// <summary>
        /// Shared by Read and CancelImport; Read replaces it after a cancel.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();

        public JudanSurveyMkSokViewModel() : base(PopupType.JudanSurveyMkSok)
        {
            SelectFileCommand = new SyncCommand(SelectFile);
            ReadCommand = new SyncCommand(Read);
            InsertCommand = new SyncCommand(Insert);
            DeleteCommand = new SyncCommand(Delete);
            AddCommand = new SyncCommand(Add);
            UpdateCommand = new SyncCommand(Update);
        }

        public override void OnShown()
        {
            // Starts with nothing selected and empty inputs, with NaN standing for no distance.
            SelectedIndex = -1;
            Tuika = double.NaN;
            Name = string.Empty;
            LoadData();
            base.OnShown();
        }

        public void Tuika_LostFocus()
        {
            // Only an empty Name is filled: TuiToSta splits the distance into no and plus, and
            // MakSokNam builds the name from them.
            if (!double.IsNaN(Tuika) && string.IsNullOrEmpty(Name))
            {
                int no = 0;
                double plus = 0.0;
                _model.TuiToSta(Tuika, ref no, ref plus);
                string name = String.Empty;
                _model.MakSokNam(no, plus, ref name);
                Name = name;
            }
        }

        public void Name_LostFocus()
        {
            // The reverse case: only a missing distance is computed from the name, through
            // MakTuika.
            if (double.IsNaN(Tuika) && !string.IsNullOrEmpty(Name))
            {
                double tuika = 0.0;
                _model.MakTuika(Name, ref tuika);
                Tuika = tuika;
            }
        }

        private void LoadData()
        {
            var datas = new List<MkSokGridRow>();

            int cnt = _model.SokuCnt();
            for (int ii = 0; ii < cnt; ii++)
            {
                // 観測、後追いで追加された要素が入っている場合がある。
                var row = _model.SokuRead(ii);
                if (row != null)
                {
                    var data = new MkSokGridRow();
                    data.Name = row.Sok_Name;
                    // Values at or above NULL_VAL show a blank distance, and such rows fail the
                    // check in OnAcceptAsync until a distance is entered.
                    if (row.Tuika < JudanSyubo.NULL_VAL)
                    {
                        data.Tuika = $"{row.Tuika + JudanSyubo.ZERO:0.0000}";
                    }
                    else
                    {
                        data.Tuika = string.Empty;
                    }
                    datas.Add(data);
                }
            }
            MkSokGridData = datas;

            JdnKanJokyo kan = _model.GetKanJokyo();
            // Example: with Sta_Pic 20, digit_adj is 19.9999, so the range is -19980 - 19.9999 =
            // -19999.9999 to 199980 + 19.9999 = 199999.9999.
            double digit_adj = kan.Sta_Pic - 0.0001;
            if (NbxTuika != null)
            {
                NbxTuika.Minimum = ((-999) * kan.Sta_Pic) - digit_adj;
                NbxTuika.Maximum = ((9999) * kan.Sta_Pic) + digit_adj;
            }

            FilePath = string.Empty;
            // After loading, Add is shown and Update is hidden.
            AddBtnVisible = System.Windows.Visibility.Visible;
        }

        private void SelectFile()
        {
            // デフォルトはframework450/PresentationFramework.dll用Microsoft.Win32.OpenFileDialogを使用
            var dlg = new Microsoft.Win32.OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = Resources.FileAll + "(*.*)|*.*|" + Resources.FileSIMA + "(*.sim)|*.sim",
                FilterIndex = 2,
                Title = Resources.OpenFile,
                RestoreDirectory = true
            };
            // FilterIndex is 1-based, so 2 preselects the .sim filter. FilePath changes only when
            // the dialog returns true, so a cancelled dialog keeps the previous path.
            if (dlg.ShowDialog() == true)
            {
                //（A）　ファイルのフルパス・・・　dlg.FileName
                //（B）　ファイル名・・・・・・・・　dlg.SafeFileName
                FilePath = dlg.FileName;
            }
        }

        /// <summary>
        /// Checks the path, asks for confirmation and shows progress with CancelImport as its
        /// cancel action. The grid is replaced only when the reader returns true, and a
        /// TaskCanceledException skips the completion message.
        /// </summary>
        private async void Read()
        {
            if (string.IsNullOrEmpty(FilePath))
            {
                await App.Error(Resources.InputError, Resources.AlertInputFileName, IconType.Error);
                return;
            }
            if(!File.Exists(FilePath))
            {
                await App.Error(Resources.InputError, Resources.AlertNotExistFile, IconType.Error);
                return;
            }
            if (!await App.Confirm(Resources.Confirm, Resources.AlertExecuteCapture)) return;
            Progress.Show(string.Format(Resources.AnyCapturing, Path.GetFileName(FilePath)), CancelImport, true);
            try
            {
                _simReader.LineReaded += (obj, e) =>
                {
                    Progress.UpdateProgressValue(e.Percent);
                };
                // The token source is renewed after a cancel so that later reads can run.
                if (_cts.IsCancellationRequested)
                    _cts = new CancellationTokenSource();
                // The token lets CancelImport stop the read in progress.
                bool ret = _simReader.Read(FilePath, _cts.Token);
                if (ret)
                {
                    var gridData = new List<MkSokGridRow>();

                    int cnt = _simReader.SokuCnt();
                    for (int ii = 0; ii < cnt; ii++)
                    {
                        // 観測、後追いで追加された要素が入っている場合がある
                        JsokuJoho sok = _simReader.SokuRead(ii);
                        if (sok != null)
                        {
                            var row = new MkSokGridRow();
                            row.Name = sok.Sok_Name;
                            // Uses the same NULL_VAL rule and format as LoadData.
                            if (sok.Tuika < JudanSyubo.NULL_VAL)
                            {
                                row.Tuika = $"{sok.Tuika + JudanSyubo.ZERO:0.0000}";
                            }
                            else
                            {
                                row.Tuika = string.Empty;
                            }
                            gridData.Add(row);
                        }
                    }
                    MkSokGridData = gridData;
                }

                await App.Information(Resources.End, Resources.AlertFinishCapture, IconType.Information);
            }
            catch (TaskCanceledException)
            {
            }
            finally
            {
                Progress.Hide();
            }
        }

        private async void Insert()
        {
            // Needs a selected row, since the new row goes in at that index.
            if (0 <= SelectedIndex)
            {
                int selIdx = SelectedIndex;
                if (Name == string.Empty)
                {
                    await App.Error(Resources.InputError, Resources.AlertInputName2, IconType.Error);
                    return;
                }
                if (double.IsNaN(Tuika))
                {
                    await App.Error(Resources.InputError, Resources.AlertInputAddingDistance, IconType.Error);
                    return;
                }
                // The new row takes the input fields and goes in before the selected row, so the
                // selected index now points at the new row.
                var row = new MkSokGridRow();
                row.Name = Name;
                row.Tuika = $"{Tuika + JudanSyubo.ZERO:0.0000}";
                // Example: rows [A, B, C] with index 1 selected become [A, X, B, C], and index 1
                // now selects X.
                var data = new List<MkSokGridRow>(MkSokGridData);
                data.Insert(SelectedIndex, row);
                MkSokGridData = data;
                SelectedIndex = selIdx;
                DspAddSok();
            }
            else
            {
                await App.Error(Resources.SelectError, Resources.AlertSelectSurveyPoint, IconType.Error);
                return;
            }
        }

        private async void Delete()
        {
            // Needs a selected row.
            if (0 <= SelectedIndex)
            {
                int selIdx = SelectedIndex;
                var data = new List<MkSokGridRow>(MkSokGridData);
                data.RemoveAt(SelectedIndex);
                MkSokGridData = data;
                int cnt = MkSokGridData.Count;
                if (cnt == 0)
                    SelectedIndex = -1;
                else
                {
                    // The selection moves to the row that followed the deleted one, or to the new
                    // last row. Example: with 3 rows, deleting index 2 leaves 2 rows and selects
                    // 1; deleting index 0 selects 0, the former second row.
                    if (selIdx >= cnt - 1)
                        SelectedIndex = cnt - 1;
                    else
                        SelectedIndex = selIdx;
                }
                DspAddSok();
            }
            else
            {
                await App.Error(Resources.SelectError, Resources.AlertSelectSurveyPoint, IconType.Error);
                return;
            }
        }

        private async void Update()
        {
            if (0 <= SelectedIndex)
            {
                int selIdx = SelectedIndex;
                if (Name == string.Empty)
                {
                    await App.Error(Resources.InputError, Resources.AlertInputName2, IconType.Error);
                    return;
                }
                if (double.IsNaN(Tuika))
                {
                    await App.Error(Resources.InputError, Resources.AlertInputAddingDistance, IconType.Error);
                    return;
                }
                // The list is copied so that a new instance is assigned, while the selected row
                // object itself is edited in place.
                var data = new List<MkSokGridRow>(MkSokGridData);
                var row = data[SelectedIndex];
                row.Name = Name;
                row.Tuika = $"{Tuika + JudanSyubo.ZERO:0.0000}";
                data[SelectedIndex] = row;
                MkSokGridData = data;
                SelectedIndex = selIdx;
                DspAddSok();
            }
            else
            {
                await App.Error(Resources.SelectError, Resources.AlertSelectSurveyPoint, IconType.Error);
                return;
            }
        }

        private async void Add()
        {
            if (Name == string.Empty)
            {
                await App.Error(Resources.InputError, Resources.AlertInputName2, IconType.Error);
                return;
            }
            if (double.IsNaN(Tuika))
            {
                await App.Error(Resources.InputError, Resources.AlertInputAddingDistance, IconType.Error);
                return;
            }
            // The new row is appended and selected as the last index.
            var data = new List<MkSokGridRow>(MkSokGridData);
            var row = new MkSokGridRow();
            row.Name = Name;
            row.Tuika = $"{Tuika + JudanSyubo.ZERO:0.0000}";
            data.Add(row);
            MkSokGridData = data;
            SelectedIndex = MkSokGridData.Count - 1;
            DspAddSok();
        }

        /// <summary>
        /// 最終行の呼出し測点名を計算
        /// </summary>
        private async void DspAddSok()
        {
            // 追加Btn有効
            AddBtnVisible = System.Windows.Visibility.Visible;

            // With an empty grid the inputs keep their values.
            int cnt = MkSokGridData.Count;
            if (cnt == 0)
                return;

            // 上限値越え
            if (cnt > JudanSurveyModel.JSOKU_MAX)
            {
                await App.Warning(Resources.Warning, Resources.AlertObservationMaxPoint, IconType.Warning);
            }

            MkSokGridRow lastRow = MkSokGridData[cnt - 1];
            string sok_name = string.Empty;
            double tui;
            // The inputs get the name and distance that TuiToSta (with true), MakSokNam and
            // StaToTui derive from the last row's distance. If that distance does not parse, the
            // last row's name is copied and the distance is left as NaN.
            if (double.TryParse(lastRow.Tuika, out tui))
            {
                int no = 0;
                double plus = 0;
                _model.TuiToSta(tui, ref no, ref plus, true);
                _model.MakSokNam(no, plus, ref sok_name);
                _model.StaToTui(no, plus, ref tui);
            }
            else
            {
                sok_name = lastRow.Name;
                tui = Double.NaN;
            }
            Name = sok_name;
            Tuika = tui;
        }

        private void CancelImport()
        {
            // Read checks this token source and replaces it after a cancel.
            _cts.Cancel();
        }

        public override async Task<bool> OnAcceptAsync()
        {
            int cnt = MkSokGridData.Count;
            int ii = 0;
            // Stops at the first row with an empty name or an unparsable distance, so ii == cnt
            // only when every row is valid.
            for (; ii < cnt; ii++)
            {
                MkSokGridRow row = MkSokGridData[ii];
                if (string.IsNullOrEmpty(row.Name))
                {
                    break;
                }
                if (!double.TryParse(row.Tuika, out double tui))
                {
                    break;
                }
            }
            if (ii != cnt)
            {
                await App.Error(Resources.Error, Resources.AlertExistSurveyPointWithoutNameAndDistance, IconType.Error);
                // Selects the first invalid row so that the user can fix it.
                SelectedIndex = ii;
                return false;
            }
            if (cnt > JudanSurveyModel.JSOKU_MAX)
            {
                // Only the first JSOKU_MAX rows are written; the rest are dropped after the
                // message.
                cnt = JudanSurveyModel.JSOKU_MAX;
                await App.Error(Resources.Confirm, Resources.AlertSurveyPointMaxCount, IconType.Error);
            }

            // 観測値捕捉済点と照合用
            _model.KansokuSjnLoad(true);
            int gotcnt = _model.KansokuSjnCnt();
            for (ii = 0; ii < cnt; ii++)
            {
                MkSokGridRow row = MkSokGridData[ii];
                var sok = new DbJudanJsokuJoho();
                // Each distance already parsed in the check above, so this conversion succeeds.
                sok.Tuika = Convert.ToDouble(row.Tuika);
                sok.Sok_Name = row.Name;
                sok.Got = false;

                // 測点情報（コードリスト）Sok_Knd==14なら、追加距離の値が0と同一かに関わらず捕捉済点とみなす。
                for (int jj = 0; jj < gotcnt; jj++)
                {
                    DbJudanSijunJoho sjn = _model.KansokuSjnRead(jj);
                    // POLE points match by name alone, whatever their distance.
                    if (sjn.Sok_Knd == (int)J_SKND.POLE)
                    {
                        if (sjn.Sok_Name.Equals(sok.Sok_Name))
                        {
                            sok.Got = true;
                            break;
                        }
                    }
                    else
                    {
                        // Other points must match by name and by a distance within
                        // JudanSyubo.ZERO.
                        if (sjn.Sok_Name.Equals(sok.Sok_Name) &&
                            Math.Abs(sjn.Tuika - sok.Tuika) < JudanSyubo.ZERO)
                        {
                            sok.Got = true;
                            break;
                        }
                    }
                }
                // Written at the same index as its grid row.
                _model.SokuWrite(ii, sok);
            }
            // After the loop ii equals cnt, so SokuClear gets cnt - 1, the last index written, or
            // -1 when there are no rows.
            _model.SokuClear(ii - 1);
            Popup.SetPopupResult(true);
            Popup.Hide();
            return true;
        }
    }

    /// <summary>
    /// Point record returned by SimReader.SokuRead; the grid treats a Tuika at or above NULL_VAL as
    /// no distance.
    /// </summary>
    class JsokuJoho : ICloneable          // 測点情報（共通）
    {
        public string Sok_Name { get; set; }    // 測点名
        public double Tuika { get; set; }       // 追加距離
        public bool Got { get; set; }           // 捕捉済点

        /// <summary>
        /// Member-wise copy of all three properties.
        /// </summary>
        public object Clone()
        {
            JsokuJoho clone = new JsokuJoho();
            clone.Sok_Name = this.Sok_Name;
            clone.Tuika = this.Tuika;
            clone.Got = this.Got;
            return clone;
        }
    }

    class ReadEventArgs : EventArgs
    {
        public double Percent { get; set; }
    }
}
