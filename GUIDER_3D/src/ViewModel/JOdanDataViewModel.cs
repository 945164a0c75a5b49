/*
 * Drives a two-page wizard that writes survey part data to a file. The first page picks one of
 * four data kinds, one of two formats and an output path. The second page lists the database parts
 * whose program type matches the chosen kind, and the user ticks which ones to send. Changing the
 * kind rebuilds the part list and group header, and changing the kind or the format rewrites the
 * extension of any path already entered, so the path follows the current choice. On the second
 * page, Next confirms, passes the ticked parts to JOdanHandler for the chosen format, and ends the
 * program once the export succeeds.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using Microsoft.Win32;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Common.File;
using ProjectSally.Model;
using ProjectSally.View;
using Environment = System.Environment;

namespace ProjectSally.ViewModel
{
    internal class JOdanDataViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// Page 0 is the file setup page and any other value is the part list; the button labels
        /// are refreshed from this value.
        /// </summary>
        private int _currentPage = 0;
        public int CurrentPage
        {
            get
            {
                return _currentPage;
            }
            set
            {
                Set(ref _currentPage, value);
                // Labels are set after the store so that ChangePage reads the new page value.
                ChangePage();
            }
        }

        private IEnumerable<JOdanSendData> _jodanSendData;
        public IEnumerable<JOdanSendData> JOdanSendData
        {
            get { return _jodanSendData; }
            set { Set(ref _jodanSendData, value); }
        }

        private JOdanSendData _selectJOdanData = null;
        public JOdanSendData SelectJOdanData
        {
            get { return _selectJOdanData; }
            set
            {
                Set(ref _selectJOdanData, value);
                // Each change of data kind reloads from the database only the parts whose program
                // type equals the kind's ProgType, which drops any earlier ticks; each record is
                // given OnSelectedChanged as its callback. The setter reads SelectJOdanData back,
                // so it expects a non-null value.
                PartRecords = new ObservableCollection<PartRecord>(
                    Database.Select<DbPart>()
                        .Where(x => x.ProgramType == SelectJOdanData.ProgType)
                        .Select(x => new PartRecord(x, OnSelectedChanged))
                );
                // Going through the setter, not the field, also clears IsSelected on every freshly
                // built record.
                IsCheckAll = false;
                // Kinds 0 and 1 share one group header and 2 and 3 share the other; any other
                // value keeps the previous header.
                switch (SelectJOdanData.Type)
                {
                    case 0:
                    case 1:
                        DataSelectGroupHeader = "送信データ指示（横断測量）";
                        break;
                    case 2:
                    case 3:
                        DataSelectGroupHeader = "送信データ指示（縦断測量）";
                        break;
                }
                // During construction FilePath is still empty, so this returns before reading
                // SelectJOdanFormat, which is not set yet at that point.
                UpdateFilePath();
            }
        }

        private IEnumerable<JOdanSendDataFormat> _jodanFormats;
        public IEnumerable<JOdanSendDataFormat> JOdanFormats
        {
            get { return _jodanFormats; }
            set { Set(ref _jodanFormats, value); }
        }

        private JOdanSendDataFormat _selectJOdanFormat = null;
        public JOdanSendDataFormat SelectJOdanFormat
        {
            get { return _selectJOdanFormat; }
            set
            {
                Set(ref _selectJOdanFormat, value);
                // Switching between the standard and SIMA formats swaps the extension of a path
                // already chosen.
                UpdateFilePath();
            }
        }

        private string _filePath;
        public string FilePath
        {
            get { return _filePath; }
            set { Set(ref _filePath, value); }
        }

        public SyncCommand SelectFolderCommand { get; }

        private bool _isCheckAll;
        public bool IsCheckAll
        {
            get { return _isCheckAll; }
            set
            {
                // Pushes the new value to every record in the current list. OnSelectedChanged
                // writes the field directly instead of coming through here, so ticking one record
                // never resets the others.
                Set(ref _isCheckAll, value);
                foreach (PartRecord partData in PartRecords)
                {
                    partData.IsSelected = value;
                }
            }
        }

        /// <summary>
        /// Highlighted row in the part list; -1 means none and is set by OnShown.
        /// </summary>
        private int _selectedPartIndex;
        public int SelectedPartIndex
        {
            get { return _selectedPartIndex; }
            set { Set(ref _selectedPartIndex, value); }
        }

        private ObservableCollection<PartRecord> _partRecords;

        public ObservableCollection<PartRecord> PartRecords
        {
            get { return _partRecords; }
            set { Set(ref _partRecords, value); }
        }

        private string _dataSelectGroupHeader;

        public string DataSelectGroupHeader
        {
            get { return _dataSelectGroupHeader; }
            set { Set(ref _dataSelectGroupHeader, value); }
        }

        public JOdanDataViewModel() : base(ProgramType.JOdanData)
        {
            SelectFolderCommand = new SyncCommand(() =>
            {
				// The dialog filter has two entries, all files first and the format-specific type
				// second; FilterIndex = 2 is 1-based, so the dialog opens on the second. For
				// format 0 with kind 1 the filter ends in "(*.k57)|*.k57", so only .k57 files show
				// at first.
				var filter = string.Empty;
				// Format 0 picks the extension from the data kind, using the same table as
				// UpdateFilePath; format 1 always uses .sim.
				switch (SelectJOdanFormat.Format)
				{
					case 0:
						switch (SelectJOdanData.Type)
						{
							case 0:
								filter = Properties.Resources.FileAll+"(*.*)|*.*|"+Properties.Resources.FileOdanKansokuData+"(*.57)|*.57";
								break;
							case 1:
								filter = Properties.Resources.FileAll + "(*.*)|*.*|" + Properties.Resources.FileOdanKessenData +"(*.k57)|*.k57";
                                break;
							case 2:
								filter = Properties.Resources.FileAll + "(*.*)|*.*|" + Properties.Resources.FileJudanKansokuData + "(*.59)|*.59";
                                break;
							case 3:
								filter = Properties.Resources.FileAll + "(*.*)|*.*|" + Properties.Resources.FileJudanKessenData + "(*.k58)|*.k58";
                                break;
						}
						break;
					case 1:
						filter = Properties.Resources.FileAll + "(*.*)|*.*|" + Properties.Resources.FileSIMA + "(*.sim)|*.sim";
                        break;
				}
                var sfd = new SaveFileDialog
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    Filter = filter,
                    FilterIndex = 2,
                    Title = Properties.Resources.SaveFile,
                    RestoreDirectory = true
                };

                // Cancelling gives false or null, which leaves FilePath as it was.
                if (sfd.ShowDialog().GetValueOrDefault())
                {
                    FilePath = sfd.FileName;
                }
            });

            // Kinds 0 to 3; the JOdanSendData constructor rejects any other value.
            JOdanSendData = new List<JOdanSendData>
            {
                new JOdanSendData(0),
                new JOdanSendData(1),
                new JOdanSendData(2),
                new JOdanSendData(3),
            };
            // Selecting through the property loads the parts and header for kind 0 before the
            // format list exists. This works only because FilePath is still empty here.
            SelectJOdanData = JOdanSendData.First();

            JOdanFormats = new List<JOdanSendDataFormat>
            {
                new JOdanSendDataFormat(0),
                new JOdanSendDataFormat(1),
            };
            SelectJOdanFormat = JOdanFormats.First();
        }

        /// <summary>
        /// Replaces the extension of a non-empty FilePath with the one for the current format and
        /// kind, keeping the folder and base name. For example, C:\out\a.57 becomes C:\out\a.sim
        /// when SIMA is chosen, and C:\out\a.k57 when kind 1 is chosen in the standard format. An
        /// empty path is left untouched.
        /// </summary>
        private void UpdateFilePath()
        {
            if (!string.IsNullOrEmpty(FilePath))
            {
                string orgFilePath = FilePath;
                string fileExt = string.Empty;

                switch (SelectJOdanFormat.Format)
                {
                    case 0:
                        switch (SelectJOdanData.Type)
                        {
                            case 0:
                                fileExt = ".57";
                                break;
                            case 1:
                                fileExt = ".k57";
                                break;
                            case 2:
                                fileExt = ".59";
                                break;
                            case 3:
                                fileExt = ".k58";
                                break;
                        }
                        break;
                    case 1:
                        fileExt = ".sim";
                        break;
                }

                // If no case matched, fileExt stays empty and the old extension is dropped.
                FilePath = Path.Combine(Path.GetDirectoryName(orgFilePath), Path.GetFileNameWithoutExtension(orgFilePath) + fileExt);
            }
        }

        /// <summary>
        /// Button 0 always ends the program and button 5 moves forward; button 4 offers going back
        /// only off the first page, and the other buttons are blanked.
        /// </summary>
        private void ChangePage()
        {
            if (CurrentPage == 0)
            {
                SetButtonText(0, Properties.Resources.End);
                SetButtonText(1, "");
                SetButtonText(2, "");
                SetButtonText(3, "");
                SetButtonText(4, "");
                SetButtonText(5, Properties.Resources.Next);

            }
            else
            {
                SetButtonText(0, Properties.Resources.End);
                SetButtonText(1, "");
                SetButtonText(2, "");
                SetButtonText(3, "");
                SetButtonText(4, Properties.Resources.Prev);
                SetButtonText(5, Properties.Resources.Next);
            }
        }

        /// <summary>
        /// Keeps the check-all box in step with individual ticks: it is true when every record is
        /// ticked and false otherwise. With three records, three ticked gives true and two give
        /// false, and an empty list counts as all ticked. Writing _isCheckAll and raising the
        /// notification by hand updates the box without the setter looping over the records.
        /// </summary>
        private void OnSelectedChanged()
        {
            if (PartRecords.Count == PartRecords.Count(x => x.IsSelected))
            {
                _isCheckAll = true;
                RaisePropertyChanged(nameof(IsCheckAll));
            }
            else if (PartRecords.Count(x => x.IsSelected) == 0 || PartRecords.Count != PartRecords.Count(x => x.IsSelected))
            {
                _isCheckAll = false;
                RaisePropertyChanged(nameof(IsCheckAll));
            }
        }

        public override async void OnButton0()
        {
            await ProgramEnd();
        }


        public override void OnButton4()
        {
            // Back returns to the setup page; the part ticks are kept.
            CurrentPage = 0;
        }

        public override async void OnButton5()
        {
            // On the setup page, Next only checks that a path was chosen before moving to the
            // list.
            if (CurrentPage == 0)
            {
                if (string.IsNullOrEmpty(FilePath))
                {
					await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertEmptyFileName,""), IconType.Error, true);
                    return;
                }

                CurrentPage = 1;
            }
            else
            {
                // A highlighted row counts as ticked even if its box was not checked, and it stays
                // ticked if sending stops on an error below.
                if (SelectedPartIndex >= 0)
                {
                    PartRecords[SelectedPartIndex].IsSelected = true;
                }

                if (!PartRecords.Any(x => x.IsSelected))
                {
                    await App.Error(Properties.Resources.SelectError, Properties.Resources.AlertSelectSendData, IconType.Error, true);
                    return;
                }

                // Declining the confirmation leaves the wizard on the list page with nothing
                // written.
                if (await App.Confirm(Properties.Resources.StartSend, Properties.Resources.ConfirmStartSendData, IconType.Confirm))
                {
                    Progress.Show(SelectJOdanData.Text+Properties.Resources.Data + Properties.Resources.Sending);
                    var handler = new JOdanHandler();
                    // The query is deferred, so the ticked parts are read when the handler
                    // enumerates them.
                    var parts = PartRecords.Where(x => x.IsSelected).Select(x => x.Part);

                    try
                    {
                        // Format 0 writes the standard layout and format 1 writes SIMA; both
                        // receive the raw kind number 0 to 3.
                        switch (SelectJOdanFormat.Format)
                        {
                            case 0:
                                await handler.ExportStandard(FilePath, SelectJOdanData.Type, parts);
                                break;
                            case 1:
                                await handler.ExportSIMA(FilePath, SelectJOdanData.Type, parts);
                                break;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Any export failure hides the progress display, shows the exception
                        // message and returns to the list page without ending the program, so the
                        // user can change the choices and try again.
                        Progress.Hide();
                        await App.Error(SelectJOdanData.Text + Properties.Resources.Data + Properties.Resources.Sending, ex.Message, IconType.Error, true);
                        return;
                    }
                    Progress.Hide();

                    await App.Information(Properties.Resources.EndSend, Properties.Resources.AlertFinishSendData, IconType.Information);
                    // Reached only after a successful export, once the information box has been
                    // closed.
                    Program.End();
                }
            }
        }

        /// <summary>
        /// Runs each time the screen appears. It returns to the setup page with no path, reloads
        /// the parts for the data kind still selected from last time, clears all ticks and leaves
        /// no row highlighted.
        /// </summary>
        public override void OnShown()
        {
            CurrentPage = 0;
            FilePath = "";
            PartRecords = new ObservableCollection<PartRecord>(
                Database.Select<DbPart>()
                    .Where(x => x.ProgramType == SelectJOdanData.ProgType)
                    .Select(x => new PartRecord(x, OnSelectedChanged))
            );
            IsCheckAll = false;
            SelectedPartIndex = -1;
        }
    }
}
