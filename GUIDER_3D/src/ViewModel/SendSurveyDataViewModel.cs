/*
 * Drives a two-page export screen for stored survey records. On the first page the user picks a
 * data type, a format and a save path. Choosing a type reloads the matching records from the
 * database and rebuilds the format list. Through SelectFormat and FilePath, it also rewrites the
 * path's extension to fit the new combination. On the second page the user ticks records and the
 * send button hands the ticked parts to the exporter chosen by type and format. SelectData must be
 * set before SelectFormat or FilePath are used, since both read it.
 */
using ProjectSally.Common.File;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Setting;
using ProjectSally.View;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System;
using System.Windows;
using System.Windows.Shapes;
using static ProjectSally.Data.Data3D;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 測量データ送信情報を表すクラスです。
    /// </summary>
    public class SendData
    {
        /// <summary>
        /// データの種類より<see cref="SendData"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="type">送信データ種類</param>
        public SendData(DataType type)
        {
            // Rejects any type without an entry in TextMap, so the Text lookup cannot fail; only
            // the seven types listed there are accepted, any other throws.
            if (!TextMap.ContainsKey(type)) throw new ArgumentOutOfRangeException(type.ToString());
            // Private setter, so the type is fixed once the instance is built.
            Type = type;
        }
        /// <summary>
        /// データの種類を取得します。
        /// </summary>
        public DataType Type { get; private set; }
        /// <summary>
        /// データの種類のテキストを取得します。
        /// </summary>
        public string Text => TextMap[Type];

        /// <summary>
        /// データ種類のテキストを格納したマップです。
        /// </summary>
        static readonly Dictionary<DataType, string> TextMap = new Dictionary<DataType, string>
        {
            {DataType.PlaneSurvey, Resources.PlaneSurvey },
            {DataType.KyokaiSurvey, Resources.KyokaiSurvey },
            {DataType.OdanSurvey, Resources.OdanSurvey },
            {DataType.OdanKessen, Resources.OdanKessen },
            {DataType.CoordCollect, Resources.CoordCollect },
            {DataType.SokKekka, Resources.StakeoutKekka },
            {DataType.SokZahyo, Resources.StakeoutKansoku }
        };
    }

    /// <summary>
    /// 測量データ送信のフォーマット情報を表すクラスです。
    /// </summary>
    public class SendDataFormat
    {
        /// <summary>
        /// フォーマットの種類より<see cref="SendDataFormat"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="format">データフォーマット</param>
        public SendDataFormat(FormatType format)
        {
            // Only Standard, APA and SIMA are accepted; any other FormatType throws here, which
            // keeps the Text lookup from failing later.
            if (!TextMap.ContainsKey(format)) throw new ArgumentOutOfRangeException(format.ToString());
            Format = format;
        }
        /// <summary>
        /// データフォーマットを取得します。
        /// </summary>
        public FormatType Format { get; private set; }
        /// <summary>
        /// データフォーマットのテキストを取得します。
        /// </summary>
        public string Text => TextMap[Format];

        /// <summary>
        /// データフォーマットのテキストを格納したマップです。
        /// </summary>
        static readonly Dictionary<FormatType, string> TextMap = new Dictionary<FormatType, string>
        {
            {FormatType.Standard, Resources.Standard },
            {FormatType.APA, "APA"},
            {FormatType.SIMA, "SIMA"}
        };
    }

    /// <summary>
    /// 測量データ送信を制御する機能を提供します、
    /// </summary>
    public class SendSurveyDataViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// Page index: 0 is the settings page for type, format and path, and any other value is the
        /// record-selection and send page; ChangePage and OnButton5 branch on it.
        /// </summary>
        private int _currentPage = 0;
        private IEnumerable<SendData> _sendData;
        private SendData _selectData;
        private IEnumerable<SendDataFormat> _formats;
        private SendDataFormat _selectFormat;
        /// <summary>
        /// Always written through the FilePath setter, so it carries the extension of the current
        /// type and format whenever that pair has one; null or empty stays as is.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// Backing flag for the select-all box; OnSelectedChanged writes it directly so the box can
        /// change without the setter's loop over every record.
        /// </summary>
        private bool _isCheckAll;
        private ObservableCollection<PartRecord> _partRecords;
        /// <summary>
        /// インデックスを取得または設定します。
        /// </summary>
        public int CurrentPage
        {
            get => _currentPage;
            set
            {
                // ChangePage runs on every assignment, even with an unchanged value, so setting 0
                // again in OnShown still relabels the buttons.
                Set(ref _currentPage, value);
                ChangePage();
            }
        }
        /// <summary>
        /// 送信データの種類を取得または設定します。
        /// </summary>
        public IEnumerable<SendData> SendData
        {
            get => _sendData;
            set => Set(ref _sendData, value);
        }
        /// <summary>
        /// 選択中の送信データの種類を取得または設定します。
        /// </summary>
        public SendData SelectData
        {
            get => _selectData;
            set
            {
                // GetSelectedProgramType reads the field stored here, so it has to follow Set; the
                // record list must then be replaced before IsCheckAll is cleared, because that
                // setter loops over PartRecords.
                Set(ref _selectData, value);
                var pgType = GetSelectedProgramType();
                // Only parts whose ProgramType matches the chosen type are listed, e.g. SokKekka
                // and SokZahyo both load Stakeout parts; each record is given OnSelectedChanged as
                // its callback.
                PartRecords = new ObservableCollection<PartRecord>(Melvovex
                    .Database.Database.Select<DbPart>()
                    .Where(x => x.ProgramType == pgType)
                    .Select(x => new PartRecord(x, OnSelectedChanged)));
                // Clearing the box also unticks every freshly loaded record through the IsCheckAll
                // setter.
                IsCheckAll = false;
                var formats = new List<SendDataFormat>();
                // Every type accepted by the SendData constructor has a case, so the list is never
                // empty and First below cannot throw; each case adds Standard first, making it the
                // default.
                switch (value.Type)
                {
                    case DataType.PlaneSurvey:
                        formats.Add(new SendDataFormat(FormatType.Standard));
                        formats.Add(new SendDataFormat(FormatType.APA));
                        break;
                    // KyokaiSurvey offers Standard only, with no alternative format.
                    case DataType.KyokaiSurvey:
                        formats.Add(new SendDataFormat(FormatType.Standard));
                        break;
                    // OdanSurvey and OdanKessen offer Standard and SIMA, but not APA.
                    case DataType.OdanSurvey:
                   case  DataType.OdanKessen:
                        formats.Add(new SendDataFormat(FormatType.Standard));
                        formats.Add(new SendDataFormat(FormatType.SIMA));
                        break;
                    case DataType.CoordCollect:
                    case DataType.SokKekka:
                    case DataType.SokZahyo:
                        formats.Add(new SendDataFormat(FormatType.Standard));
                        formats.Add(new SendDataFormat(FormatType.APA));
                        break;
                }
                Formats = formats;
                // Setting SelectFormat reruns the extension change on the current path, e.g.
                // switching from PlaneSurvey to KyokaiSurvey turns "out.35" into "out.34".
                SelectFormat = Formats.First();
            }
        }
        /// <summary>
        /// 送信データのフォーマットを取得または設定します。
        /// </summary>
        public IEnumerable<SendDataFormat> Formats
        {
            get => _formats;
            set => Set(ref _formats, value);
        }
        /// <summary>
        /// 選択中の送信データのフォーマットを取得または設定します。
        /// </summary>
        public SendDataFormat SelectFormat
        {
            get => _selectFormat;
            set
            {
                Set(ref _selectFormat, value);
                // The path goes through ChangeFileExtension here and again inside the FilePath
                // setter, which gives the same result; e.g. choosing APA for PlaneSurvey turns
                // "out.35" into "out.txt".
                FilePath = ChangeFileExtension(FilePath);
            }
        }
        /// <summary>
        /// ファイルパスを取得または設定します。
        /// </summary>
        public string FilePath
        {
            get => _filePath;
            set
            {
                // Any assigned path, from the dialog or from code, is first forced to the current
                // extension, e.g. "survey" becomes "survey.35" for PlaneSurvey in Standard format.
                var changedFilePath = ChangeFileExtension(value);
                Set(ref _filePath, changedFilePath);
            }
        }
        /// <summary>
        /// 全てのデータを選択するかどうかを取得または設定します。
        /// </summary>
        public bool IsCheckAll
        {
            get => _isCheckAll;
            set
            {
                Set(ref _isCheckAll, value);
                // Pushes the box state onto every record; PartRecords must already be non-null,
                // which is why SelectData and OnShown load the list before clearing the box.
                foreach (var j in PartRecords) j.IsSelected = value;
            }
        }
        /// <summary>
        /// 測点コレクションを取得または設定します。
        /// </summary>
        public ObservableCollection<PartRecord> PartRecords
        {
            get => _partRecords;
            set => Set(ref _partRecords, value);
        }
        /// <summary>
        /// ダブルクリック時の処理を取得します。
        /// </summary>
        public SyncCommand<PartRecord> DoubleClickCommand { get; }
        /// <summary>
        /// フォルダ選択時の処理を取得します。
        /// </summary>
        public SyncCommand SelectFolderCommand { get; }

        /// <summary>
        /// <see cref="SendSurveyDataViewModel"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SendSurveyDataViewModel() : base(ProgramType.SendSurveyData)
        {
            SelectFolderCommand = new SyncCommand(SelectFolder);
            DoubleClickCommand = new SyncCommand<PartRecord>(DoubleClick);
            // Only these five types are offered on screen; the two Odan types are not in the list.
            SendData = new List<SendData>
            {
                new SendData(DataType.PlaneSurvey),
                new SendData(DataType.KyokaiSurvey),
                new SendData(DataType.CoordCollect),
                new SendData(DataType.SokKekka),
                new SendData(DataType.SokZahyo)
            };
            // Selecting the first type loads its records and formats and picks Standard; FilePath
            // is still null at this point, so ChangeFileExtension returns it unchanged.
            SelectData = SendData.First();
        }

        /// <summary>
        /// ファイル名を変更します。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>変更後のファイル名</returns>
        string ChangeFileExtension(string filePath)
        {
            // Null or empty paths are returned as given. Otherwise the outer switch picks the data
            // type and the inner one the format; an existing extension is replaced and a missing
            // one is appended.
            if (!string.IsNullOrEmpty(filePath))
            {
                switch (SelectData.Type)
                {
                    case DataType.PlaneSurvey:
                        switch (SelectFormat.Format)
                        {
                            case FormatType.Standard:
                                // e.g. "C:\out.txt" becomes "C:\out.35", and "C:\out" becomes
                                // "C:\out.35".
                                if (System.IO.Path.HasExtension(filePath)) filePath = System.IO.Path.ChangeExtension(filePath, ".35");
                                else filePath += ".35";
                                break;
                            case FormatType.APA:
                                if (System.IO.Path.HasExtension(filePath)) filePath = System.IO.Path.ChangeExtension(filePath, ".txt");
                                else filePath += ".txt";
                                break;
                        }
                        break;
                    // KyokaiSurvey maps only Standard to ".34"; any other format falls through and
                    // leaves the path unchanged.
                    case DataType.KyokaiSurvey:
                        switch (SelectFormat.Format)
                        {
                            case FormatType.Standard:
                                if (System.IO.Path.HasExtension(filePath)) filePath = System.IO.Path.ChangeExtension(filePath, ".34");
                                else filePath += ".34";
                                break;
                        }
                        break;
                    // OdanSurvey and OdanKessen share ".sim" for SIMA, but their Standard
                    // extensions differ: ".57" here and ".k57" below.
                    case DataType.OdanSurvey:
                        switch (SelectFormat.Format)
                        {
                            case FormatType.Standard:
                                if (System.IO.Path.HasExtension(filePath)) filePath = System.IO.Path.ChangeExtension(filePath, ".57");
                                else filePath += ".57";
                                break;
                            case FormatType.SIMA:
                                if (System.IO.Path.HasExtension(filePath)) filePath = System.IO.Path.ChangeExtension(filePath, ".sim");
                                else filePath += ".sim";
                                break;
                        }
                        break;
                    case DataType.OdanKessen:
                        switch (SelectFormat.Format)
                        {
                            case FormatType.Standard:
                                if (System.IO.Path.HasExtension(filePath)) filePath = System.IO.Path.ChangeExtension(filePath, ".k57");
                                else filePath += ".k57";
                                break;
                            case FormatType.SIMA:
                                if (System.IO.Path.HasExtension(filePath)) filePath = System.IO.Path.ChangeExtension(filePath, ".sim");
                                else filePath += ".sim";
                                break;
                        }
                        break;
                    // CoordCollect and both stakeout types use the same extensions as PlaneSurvey:
                    // ".35" for Standard and ".txt" for APA.
                    case DataType.CoordCollect:
                    case DataType.SokKekka:
                    case DataType.SokZahyo:
                        switch (SelectFormat.Format)
                        {
                            case FormatType.Standard:
                                if (System.IO.Path.HasExtension(filePath)) filePath = System.IO.Path.ChangeExtension(filePath, ".35");
                                else filePath += ".35";
                                break;
                            case FormatType.APA:
                                if (System.IO.Path.HasExtension(filePath)) filePath = System.IO.Path.ChangeExtension(filePath, ".txt");
                                else filePath += ".txt";
                                break;
                        }
                        break;
                }
            }
            return filePath;
        }

        /// <summary>
        /// ダブルクリック時の処理です。
        /// </summary>
        /// <param name="provider"></param>
        void DoubleClick(PartRecord provider)
        {
            // Toggles the tick of the one record that was double-clicked.
            provider.IsSelected = !provider.IsSelected;
        }

        /// <summary>
        /// ページを移動します。
        /// </summary>
        void ChangePage()
        {
            // Relabels six button slots, with empty text for unused ones. Page 0 shows End and
            // Next, and the send page adds Prev in slot 4. These match OnButton0, OnButton4 and
            // OnButton5 below.
            if (CurrentPage == 0)
            {
                /*  設定画面操作  */
                SetButtonText(0, Resources.End);
                SetButtonText(1, "");
                SetButtonText(2, "");
                SetButtonText(3, "");
                SetButtonText(4, "");
                SetButtonText(5, Resources.Next);
            }
            else
            {
                /*  送信画面操作  */
                SetButtonText(0, Resources.End);
                SetButtonText(1, "");
                SetButtonText(2, "");
                SetButtonText(3, "");
                SetButtonText(4, Resources.Prev);
                SetButtonText(5, Resources.Next);
            }
        }
        /// <summary>
        /// Selectedが変更された時の処理です。
        /// </summary>
        void OnSelectedChanged()
        {
            //全てチェックなら
            if (PartRecords.Count == PartRecords.Count(x => x.IsSelected))
            {
                // Written to the field, not the property, so the setter's loop does not re-tick
                // every record; the change event is raised by hand so the bound box still updates.
                // With no records both counts are 0, so this branch sets it true.
                _isCheckAll = true;
                RaisePropertyChanged("IsCheckAll");
            }
            else if (PartRecords.Count(x => x.IsSelected) == 0 ||
                PartRecords.Count != PartRecords.Count(x => x.IsSelected))
            {
                // Reached only when not every record is ticked, so a partial or empty selection
                // clears the box.
                _isCheckAll = false;
                RaisePropertyChanged("IsCheckAll");
            }
        }

        /// <summary>
        /// フォルダ選択時の処理です。
        /// </summary>
        void SelectFolder()
        {
            // Builds the dialog filter from the current type and format, pairing a resource
            // description with the same extension ChangeFileExtension applies. A pair without a
            // case leaves the filter as an empty string.
            string filter = string.Empty;
            switch (SelectData.Type)
            {
                case DataType.PlaneSurvey:
                    switch (SelectFormat.Format)
                    {
                        case FormatType.Standard:
                            filter = Resources.FilePlaneData + @"(*.35)|*.35";
                            break;
                        case FormatType.APA:
                            filter = Resources.FileTXT + @"(*.txt) | *.txt";
                            break;
                    }
                    break;
                case DataType.KyokaiSurvey:
                    switch (SelectFormat.Format)
                    {
                        case FormatType.Standard:
                            filter = Resources.FileKyokai + @"(*.34)|*.34";
                            break;
                    }
                    break;
                case DataType.OdanSurvey:
                    switch (SelectFormat.Format)
                    {
                        case FormatType.Standard:
                            filter = Resources.FileOdanSurvey + @"(*.57)|*.57";
                            break;
                        case FormatType.SIMA:
                            filter = Resources.FileSIMA + @"(*.sim)|*.sim";
                            break;
                    }
                    break;
                case DataType.OdanKessen:
                    switch (SelectFormat.Format)
                    {
                        case FormatType.Standard:
                            filter = Resources.FileOdanKessen + @"(*.k57)|*.k57";
                            break;
                        case FormatType.SIMA:
                            filter = Resources.FileSIMA + @"(*.sim)|*.sim";
                            break;
                    }
                    break;
                case DataType.CoordCollect:
                    switch (SelectFormat.Format)
                    {
                        case FormatType.Standard:
                            filter = Resources.FileCoordCollect + @"(*.35)|*.35";
                            break;
                        case FormatType.APA:
                            filter = Resources.FileTXT + @"(*.txt) | *.txt";
                            break;
                    }
                    break;
                case DataType.SokKekka:
                    switch (SelectFormat.Format)
                    {
                        case FormatType.Standard:
                            filter = Resources.FileStakeoutKekka + @"(*.35)|*.35";
                            break;
                        case FormatType.APA:
                            filter = Resources.FileTXT + @"(*.txt) | *.txt";
                            break;
                    }
                    break;
                case DataType.SokZahyo:
                    switch (SelectFormat.Format)
                    {
                        case FormatType.Standard:
                            filter = Resources.FileStakeoutKansoku + @"(*.35)|*.35";
                            break;
                        case FormatType.APA:
                            filter = Resources.FileTXT + @"(*.txt) | *.txt";
                            break;
                    }
                    break;
            }
            // Opens in the user's Personal folder; RestoreDirectory puts the process's current
            // directory back after the dialog closes.
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog()
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = filter,
                Title = Resources.SaveFile,
                RestoreDirectory = true
            };
            // ShowDialog returns a nullable bool, so only an explicit OK stores the name and
            // cancelling keeps the previous FilePath. The assignment goes through the setter,
            // which fixes the extension again.
            if (dialog.ShowDialog() == true)
            {
                FilePath = dialog.FileName;
            }
        }

        /// <summary>
        /// 終了ボタン押下時の処理を実行します。
        /// </summary>
        public async override void OnButton0()
        {
            // As an async void override, it returns to its caller at the await while ProgramEnd
            // completes.
            await ProgramEnd();
        }

        /// <summary>
        /// 戻るボタン押下時の処理を実行します。
        /// </summary>
        public override void OnButton4()
        {
            // Going back only changes the page, which relabels the buttons; type, format, path and
            // ticks are kept.
            CurrentPage = 0;
        }

        /// <summary>
        /// 送信/次へ移動ボタン押下時の処理を実行します。
        /// </summary>
        public async override void OnButton5()
        {
            // On page 0 the button only checks that a path exists and advances; nothing is written
            // until the button is pressed again on the send page.
            if (CurrentPage == 0)
            {
                if (string.IsNullOrEmpty(FilePath))
                {
                    // Without a path an error is shown and the screen stays on the settings page.
                    _ = await App.Error(Resources.InputError, string.Format(Resources.AlertEmptyFileName,""), IconType.Error, true);
                    return;
                }
                CurrentPage = 1;
            }
            else
            {
                // At least one record must be ticked; otherwise a message is shown and nothing is
                // sent.
                if (!PartRecords.Any(x => x.IsSelected))
                {
                    _ = await App.Information(Resources.SelectError, Resources.AlertSelectSendData, IconType.Information, true);
                    return;
                }
                // Nothing is exported unless the user confirms; declining leaves the screen and
                // selections as they are.
                if (await App.Confirm(Resources.StartSend, Resources.ConfirmStartSendData, IconType.Confirm, true))
                {
                    // The progress text is the selected type's display text followed by two
                    // resource strings.
                    BaseViewModel.Progress.Show(SelectData.Text + Resources.Data + Resources.Sending, null, false, false);
                    // Uses the same type-to-program mapping that loaded the records; the Sango,
                    // Sanyon and Apa exporters receive it.
                    var pgType = GetSelectedProgramType();
                    try
                    {
                    // Each branch passes only the Part objects of ticked records to the exporter
                    // picked by type and format.
                    switch (SelectData.Type)
                    {
                        case DataType.PlaneSurvey:
                            switch (SelectFormat.Format)
                            {
                                case FormatType.Standard:
                                    await SangoHandler.Export(FilePath, pgType, PartRecords.Where(x => x.IsSelected).Select(x => x.Part));
                                    break;
                                case FormatType.APA:
                                    await ApaHandler.Export(FilePath, pgType, PartRecords.Where(x => x.IsSelected).Select(x => x.Part));
                                    break;
                            }
                            break;
                        case DataType.KyokaiSurvey:
                            switch (SelectFormat.Format)
                            {
                                case FormatType.Standard:
                                    await SanyonHandler.Export(FilePath, pgType, PartRecords.Where(x => x.IsSelected).Select(x => x.Part));
                                    break;
                            }
                            break;
                        case DataType.OdanSurvey:
                            // Both Odan types use JOdanHandler and pass a number as the second
                            // argument: 0 here and 1 in the OdanKessen branch, where the other
                            // exporters take a program type.
                            var handler = new JOdanHandler();
                            switch (SelectFormat.Format)
                            {
                                case FormatType.Standard:
                                    await handler.ExportStandard(FilePath, 0, PartRecords.Where(x => x.IsSelected).Select(x => x.Part));
                                    break;
                                case FormatType.SIMA:
                                    await handler.ExportSIMA(FilePath, 0, PartRecords.Where(x => x.IsSelected).Select(x => x.Part));
                                    break;
                            }
                            break;
                        case DataType.OdanKessen:
                            var handler2 = new JOdanHandler();
                            switch (SelectFormat.Format)
                            {
                                case FormatType.Standard:
                                    await handler2.ExportStandard(FilePath, 1, PartRecords.Where(x => x.IsSelected).Select(x => x.Part));
                                    break;
                                case FormatType.SIMA:
                                    await handler2.ExportSIMA(FilePath, 1, PartRecords.Where(x => x.IsSelected).Select(x => x.Part));
                                    break;
                            }
                            break;
                        case DataType.CoordCollect:
                            switch (SelectFormat.Format)
                            {
                                case FormatType.Standard:
                                    await SangoHandler.Export(FilePath, pgType, PartRecords.Where(x => x.IsSelected).Select(x => x.Part));
                                    break;
                                case FormatType.APA:
                                    await ApaHandler.Export(FilePath, pgType, PartRecords.Where(x => x.IsSelected).Select(x => x.Part));
                                    break;
                            }
                            break;
                        // The two stakeout types call the same exporters and differ only in the
                        // StakeoutOutputType they pass: Kekka here, Sijun below.
                        case DataType.SokKekka:
                            switch (SelectFormat.Format)
                            {
                                case FormatType.Standard:
                                    await SangoHandler.ExportStakeout(FilePath, StakeoutOutputType.Kekka, PartRecords.Where(x => x.IsSelected).Select(x => x.Part));
                                    break;
                                case FormatType.APA:
                                    await ApaHandler.ExportStakeout(FilePath, StakeoutOutputType.Kekka, PartRecords.Where(x => x.IsSelected).Select(x => x.Part));
                                    break;
                            }
                            break;
                        case DataType.SokZahyo:
                            switch (SelectFormat.Format)
                            {
                                case FormatType.Standard:
                                    await SangoHandler.ExportStakeout(FilePath, StakeoutOutputType.Sijun, PartRecords.Where(x => x.IsSelected).Select(x => x.Part));
                                    break;
                                case FormatType.APA:
                                    await ApaHandler.ExportStakeout(FilePath, StakeoutOutputType.Sijun, PartRecords.Where(x => x.IsSelected).Select(x => x.Part));
                                    break;
                            }
                            break;
                    }
                    }
                    catch (Exception ex)
                    {
                        // On failure the message is shown and the method returns, so the program
                        // stays open on the send page with its selections kept.
                        BaseViewModel.Progress.Hide();
                        _ = await App.Error(Resources.SaveFile, ex.Message, IconType.Error, true);
                        return;
                    }
                    // Hide and the final message are reached only if the export completes; if an
                    // export throws, the progress display is hidden and the error is shown instead.
                    BaseViewModel.Progress.Hide();
                    _ = await App.Information(Resources.EndSend, Resources.AlertFinishSendData, IconType.Information, true);
                    // The program ends only after a successful export and once the awaited
                    // completion message returns.
                    BaseViewModel.Program.End();
                }
            }
        }

        /// <summary>
        /// 選択された計測の計測単位を取得します。
        /// </summary>
        ProgramType GetSelectedProgramType()
        {
            // Defaults to PlaneSurvey. Each DataType maps to the ProgramType whose records it
            // exports: both Odan types read OdanSurvey records and both stakeout types read
            // Stakeout records.
            var pgType = ProgramType.PlaneSurvey;
            switch (SelectData.Type)
            {
                case DataType.PlaneSurvey:
                    pgType = ProgramType.PlaneSurvey;
                    break;
                case DataType.KyokaiSurvey:
                    pgType = ProgramType.KyokaiSurvey;
                    break;
                case DataType.OdanSurvey:
                case DataType.OdanKessen:
                    pgType = ProgramType.OdanSurvey;
                    break;
                case DataType.CoordCollect:
                    pgType = ProgramType.CoordCollect;
                    break;
                case DataType.SokKekka:
                case DataType.SokZahyo:
                    pgType = ProgramType.Stakeout;
                    break;
            }
            return pgType;
        }

        /// <summary>
        /// 画面遷移時に呼び出されます。
        /// </summary>
        public override void OnShown()
        {
            // Resets to the settings page with an empty path but keeps the previously chosen type
            // and format; the empty string passes through ChangeFileExtension unchanged.
            CurrentPage = 0;
            FilePath = "";
            var pgType = GetSelectedProgramType();
            // Records are reloaded from the database each time the screen is shown, so ticks from
            // an earlier visit are dropped and the list matches the current stored parts.
            PartRecords = new ObservableCollection<PartRecord>(Melvovex
                .Database.Database.Select<DbPart>()
                .Where(x => x.ProgramType == pgType)
                .Select(x => new PartRecord(x, OnSelectedChanged)));
            // Clearing the box after the reload unticks every new record and leaves the box
            // unchecked.
            IsCheckAll = false;
        }
    }
}
