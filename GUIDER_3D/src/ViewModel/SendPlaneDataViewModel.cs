/*
 * Drives a two-page export of plane-survey part records: page 0 picks an output format and file
 * path, and page 1 picks which parts to send. Button 5 validates and either advances or exports,
 * button 4 returns to page 0, and button 0 ends the program. PartRecords is reloaded from the
 * database, filtered by program type, whenever the data selection changes and when the view is
 * shown. The check-all flag and each record's selection are kept in step through the IsCheckAll
 * setter and the OnSelectedChanged callback each record receives.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Melvovex.Calc;
using Melvovex.Database;
using ProjectSally.Common.File;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using static ProjectSally.Data.Data3D;

namespace ProjectSally.ViewModel
{
	public class SendPlaneDataViewModel : BaseProgramViewModel
	{
		private IEnumerable<SendData> _sendData;

		private SendData _selectData;

		private IEnumerable<SendDataFormat> _formats;

		private SendDataFormat _selectFormat;

		private string _filePath;

		private bool _isCheckAll;

		private ObservableCollection<PartRecord> _partRecords;

		private int _currentPage;

		public int CurrentPage
		{
			get
			{
				return _currentPage;
			}
			set
			{
				Set(ref _currentPage, value, "CurrentPage");
				// Runs on every assignment, even of the same page, so the button labels are
				// refreshed each time.
				ChangePage();
			}
		}

		public IEnumerable<SendData> SendData
		{
			get
			{
				return _sendData;
			}
			set
			{
				Set(ref _sendData, value, "SendData");
			}
		}

		public SendData SelectData
		{
			get
			{
				return _selectData;
			}
			set
			{
				Set(ref _selectData, value, "SelectData");
				// Selecting another data kind rebuilds the part list and unchecks every new
				// record.
				PartRecords = new ObservableCollection<PartRecord>((from x in Database.Select<DbPart>()
					where x.ProgramType == ProgramType
					select new PartRecord(x, OnSelectedChanged)).ToList());
				IsCheckAll = false;
			}
		}

		public IEnumerable<SendDataFormat> Formats
		{
			get
			{
				return _formats;
			}
			set
			{
				Set(ref _formats, value, "Formats");
			}
		}

		public SendDataFormat SelectFormat
		{
			get
			{
				return _selectFormat;
			}
			set
			{
				Set(ref _selectFormat, value, "SelectFormat");
			}
		}

		public string FilePath
		{
			get
			{
				return _filePath;
			}
			set
			{
                string filePath = value;
                if (!string.IsNullOrEmpty(filePath))
                {
                    // Only the standard format forces the ".35" extension; APA keeps whatever name the
                    // dialog returned. SelectFormat must be set before a non-empty path is
                    // assigned.
                    switch (SelectFormat.Format)
                    {
                    case FormatType.Standard:
                        if (!filePath.EndsWith(".35"))
                        {
                            filePath += ".35";
                        }
                        break;
                    }
                }
                Set(ref _filePath, filePath, "FilePath");
			}
		}

		public bool IsCheckAll
		{
			get
			{
				return _isCheckAll;
			}
			set
			{
				Set(ref _isCheckAll, value, "IsCheckAll");
				// Pushes the flag to every record, so PartRecords must already be assigned.
				foreach (PartRecord x in PartRecords)
				{
					x.IsSelected = value;
				}
			}
		}

		public ObservableCollection<PartRecord> PartRecords
		{
			get
			{
				return _partRecords;
			}
			set
			{
				Set(ref _partRecords, value, "PartRecords");
			}
		}

		public SyncCommand SelectFolderCommand { get; }

		public SyncCommand<PartRecord> DoubleClickCommand { get; }

		public SendPlaneDataViewModel()
			: base(ProgramType.PlaneSurvey)
		{
			SelectFolderCommand = new SyncCommand(SelectFolder);
			DoubleClickCommand = new SyncCommand<PartRecord>(DoubleClick);
			SendData = new List<SendData>
			{
				new SendData(DataType.PlaneSurvey)
			};
			// Assigning SelectData already loads PartRecords from the database inside the
			// constructor.
			SelectData = SendData.First();
			Formats = new List<SendDataFormat>
			{
				new SendDataFormat(FormatType.Standard),
				new SendDataFormat(FormatType.APA)
			};
			// Setting a default format here lets later non-empty FilePath assignments read
			// SelectFormat.
			SelectFormat = Formats.First();
		}

		private void DoubleClick(PartRecord provider)
		{
			provider.IsSelected = !provider.IsSelected;
		}

		private void ChangePage()
		{
			// Prev is offered on button 4 only after the first page; button slots 1 to 3 are blank
			// on both pages.
			if (CurrentPage == 0)
			{
				SetButtonText(0, Resources.End);
				SetButtonText(1, "");
				SetButtonText(2, "");
				SetButtonText(3, "");
				SetButtonText(4, "");
				SetButtonText(5, Resources.Next);
			}
			else
			{
				SetButtonText(0, Resources.End);
				SetButtonText(1, "");
				SetButtonText(2, "");
				SetButtonText(3, "");
				SetButtonText(4, Resources.Prev);
				SetButtonText(5, Resources.Next);
			}
		}

		private void OnSelectedChanged()
		{
			// Writes the backing field and raises the notification directly, because the
			// IsCheckAll setter would overwrite every record's selection. An empty list counts as
			// all selected.
			if (PartRecords.Count == PartRecords.Count((PartRecord x) => x.IsSelected))
			{
				_isCheckAll = true;
				RaisePropertyChanged("IsCheckAll");
			}
			else if (PartRecords.Count((PartRecord x) => x.IsSelected) == 0 || PartRecords.Count != PartRecords.Count((PartRecord x) => x.IsSelected))
			{
				_isCheckAll = false;
				RaisePropertyChanged("IsCheckAll");
			}
		}

		private void SelectFolder()
		{
			SaveFileDialog dlg = new SaveFileDialog
			{
				InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
				Filter = ((SelectFormat.Format == FormatType.Standard) ? (Resources.FilePlaneData + "(*.35)|*.35") : (Resources.FileAll + "(*.*)|*.*|" + Resources.FileTXT + "(*.txt)|*.txt|" + Resources.FileAPA + "(*.apa)|*.apa")),
				FilterIndex = 2,
				Title = Resources.SaveFile,
				RestoreDirectory = true
			};
			// ShowDialog returns a nullable bool, so both cancel and null leave FilePath
			// unchanged.
			if (dlg.ShowDialog() == true)
			{
				FilePath = dlg.FileName;
			}
		}

		public override async void OnButton0()
		{
			await ProgramEnd();
		}

		public override void OnButton4()
		{
			CurrentPage = 0;
		}

		public override async void OnButton5()
		{
			if (CurrentPage == 0)
			{
				// The first page requires only a file name, since the format is already chosen.
				if (string.IsNullOrEmpty(FilePath))
				{
					await App.Error(Resources.InputError, string.Format(Resources.AlertEmptyFileName, ""), IconType.Error);
				}
				else
				{
					CurrentPage = 1;
				}
			}
			else
			{
				// On the second page, at least one part must be selected and the user must confirm
				// before anything is written.
				if (!PartRecords.Any((PartRecord x) => x.IsSelected))
				{
					await App.Information(Resources.SelectError, Resources.AlertSelectSendData);
				}
				else
				{
					if (!(await App.Confirm(Resources.StartSend, Resources.ConfirmStartSendData)))
					{
						return;
					}
					BaseViewModel.Progress.Show(SelectData.Text + Resources.Data + Resources.Sending);
					switch (SelectFormat.Format)
					{
					case FormatType.Standard:
						// Any format other than Standard or APA skips the export but still reports success
						// and ends the program.
						await SangoHandler.Export(FilePath, ProgramType, from x in PartRecords
							where x.IsSelected
							select x.Part);
						break;
					case FormatType.APA:
						await ApaHandler.Export(FilePath, ProgramType, from x in PartRecords
							where x.IsSelected
							select x.Part);
						break;
					}
					BaseViewModel.Progress.Hide();
					await App.Information(Resources.EndSend, Resources.AlertFinishSendData);
					// After a send the program ends instead of returning to page 0.
					BaseViewModel.Program.End();
				}
			}
		}

		public override void OnShown()
		{
			// Each showing starts from a clean state: first page, no file path and a freshly
			// loaded, unchecked part list. The empty path skips the extension logic in the
			// FilePath setter.
			CurrentPage = 0;
			FilePath = "";
			PartRecords = new ObservableCollection<PartRecord>((from x in Database.Select<DbPart>()
				where x.ProgramType == ProgramType
				select new PartRecord(x, OnSelectedChanged)).ToList());
			IsCheckAll = false;
		}
	}
}
