/*
 * Backs the record list page. It exposes the shared PartRecordModel, tracks the selected record,
 * and offers commands to reopen a record's part in its program, run the calculation, and delete
 * records after the user confirms.
 */
using System;
using System.Threading.Tasks;
using Melvovex.Calc;
using ProjectSally.Model;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    public class RecordViewModel : BaseViewModel
    {
        public PartRecordModel Model => PartRecordModel.Instance();

        private PartRecord _selectPart = null;

        public bool IsSelected => SelectPart != null;
        /// <summary>
        /// Joins the number, the name padded to 12 characters and the program name with colons;
        /// empty when nothing is selected.
        /// </summary>
        public string SelectPartText => IsSelected ? $"{SelectPart.No}:{SelectPart.Name.PadLeft(12)}:{SelectPart.ProgramName}" : "";
        public PartRecord SelectPart
        {
            get
            {
                return _selectPart;
            }
            set
            {
                // IsSelected and SelectPartText are derived from this value, so their change
                // notices are raised here too.
                Set(ref _selectPart, value);
                RaisePropertyChanged("IsSelected");
                RaisePropertyChanged("SelectPartText");
            }
        }
        public SyncCommand<PartRecord> DoubleClickEditCommand { get; }
        public SyncCommand EditCommand { get; }
        public SyncCommand CalculateCommand { get; }
        public SyncCommand DeleteCommand { get; }
        public SyncCommand AllDeleteCommand { get; }

        public RecordViewModel()
        {
            DoubleClickEditCommand = new SyncCommand<PartRecord>(DoubleClickEdit);
            EditCommand = new SyncCommand(Edit);
            CalculateCommand = new SyncCommand(Calculate);
            DeleteCommand = new SyncCommand(Delete);
            AllDeleteCommand = new SyncCommand(AllDelete);
        }

        /// <summary>
        /// Starts the record's program with its part. Edit does the same for the selected record.
        /// </summary>
        private void DoubleClickEdit(PartRecord record)
        {
            Program.Start(record.Part.ProgramType, record.Part);
        }

        private void Edit()
        {
            Program.Start(SelectPart.Part.ProgramType, SelectPart.Part);
        }

        /// <summary>
        /// After the user confirms, it shows a progress window and runs Model.Calculate on a pool
        /// thread. The window is hidden inside that task once the calculation returns. A completion
        /// notice appears only when the result is true.
        /// </summary>
        private async void Calculate()
        {
            if (await App.Confirm("確認", "計算を開始します。" + Environment.NewLine +
                                         "よろしいですか？", IconType.Confirm))
            {
                var r = false;
                Progress.Show("計算中...");
                await Task.Run(async () =>
                {
                    r = await Model.Calculate();
                    Progress.Hide();
                });

                if (r)
                    await App.Information("情報", "計算が終了しました。", IconType.Information);
            }
        }

        /// <summary>
        /// Deletes only after the user confirms. AllDelete works the same way with DeleteAll.
        /// </summary>
        private async void Delete()
        {
            if (await App.Confirm(Properties.Resources.DeleteCheckedRecord,
                                  Properties.Resources.ConfirmDeleteCheckedRecord, IconType.Confirm))
            {
                Model.Delete();
            }
        }

        private async void AllDelete()
        {
            if (await App.Confirm(Properties.Resources.DeleteAllRecord,
                                  Properties.Resources.ConfirmDeleteAllRecord, IconType.Confirm))
            {
                Model.DeleteAll();
            }
        }
    }
}
