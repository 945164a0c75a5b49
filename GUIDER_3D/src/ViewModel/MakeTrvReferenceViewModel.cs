/*
 * Lists survey parts as selectable rows and runs traverse generation on the chosen ones. OnShown
 * loads the rows, clears the selection, then reads the calculation type chosen on the main screen
 * from the shared MakeTrvModel and sets the subtitle and the extra setting label from it.
 * Select-all and per-row selection feed each other. The SelectAll setter pushes its value to every
 * row, and each row's change calls OnSelectedChanged, which updates the flag without going back
 * through the setter. The start handler confirms, calls MakeTrv for each selected part and writes
 * the returned message into that row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    public class MakeTrvReferenceViewModel : BaseProgramViewModel
    {
        private readonly MakeTrvModel _model = MakeTrvModel.Instance();
        private TrvCalcType _currentTrvCalcType;
        private ObservableCollection<MakeTrvPartRecord> _partRecords;
        private bool _selectAll;
        private MakeTrvPartRecord _selectPart;

        public TrvCalcType CurrentTrvCalcType
        {
            get { return _currentTrvCalcType; }
            set { Set(ref _currentTrvCalcType, value); }
        }

        public ObservableCollection<MakeTrvPartRecord> PartRecords
        {
            get { return _partRecords; }
            set { Set(ref _partRecords, value); }
        }

        public bool SelectAll
        {
            get { return _selectAll; }
            set
            {
                Set(ref _selectAll, value);
                // The list is null until OnShown first fills it. Setting each row also fires
                // OnSelectedChanged once per row.
                if (PartRecords != null)
                {
                    foreach (var record in PartRecords)
                    {
                        record.IsSelected = value;
                    }
                }
            }
        }

        public MakeTrvPartRecord SelectPart
        {
            get { return _selectPart; }
            set { Set(ref _selectPart, value); }
        }
        public MakeTrvReferenceViewModel() : base(ProgramType.Traverse)
        {
        }

        public override void OnShown()
        {
            SetButtonText(Button.F1, Resources.End);
            SetButtonText(Button.F5, Resources.Prev);
            SetButtonText(Button.F6, Resources.Start);
            // Cleared first so that only the Housha branch below puts a label there.
            SetButtonText(Button.F3, string.Empty);

            PartRecords = new ObservableCollection<MakeTrvPartRecord>(GetPartRecordList());
            // Runs after PartRecords is assigned, so every freshly loaded row starts unselected
            // and OnSelectedChanged sees a non-null list.
            SelectAll = false;

            CurrentTrvCalcType = _model.CurrentTrvCalcType;
            switch (CurrentTrvCalcType)
            {
                case TrvCalcType.Housha:
                    SetButtonText(Button.F3, Resources.Setting);
                    SubTitle = Resources.RadialTraverse;
                    break;
                case TrvCalcType.Heigo:
                    SubTitle = Resources.ClosingTraverse;
                    break;
                case TrvCalcType.Kaiho:
                    SubTitle = Resources.OpenTraverse;
                    break;
                case TrvCalcType.Ketugo:
                    SubTitle = Resources.JointTraverse;
                    break;
            }
            _model.SetSubSno(0);
            UpdateSubtitle();
        }

        public override void OnButton0()
        {
            BaseViewModel.Program.End();
        }

        public override async void OnButton2()
        {
            if (CurrentTrvCalcType == TrvCalcType.Housha)
            {
                var ret = await BaseViewModel.Popup.ShowAsync<bool>(PopupType.MakeTrvKikaiSelect, null);
            }
        }

        private IEnumerable<MakeTrvPartRecord> GetPartRecordList()
        {
            // A closed database yields an empty list instead of a query.
            if (!Database.IsOpen())
                return new List<MakeTrvPartRecord>();
            var part = Database.Select<DbPart>();
            var recList = part.Select(x => new MakeTrvPartRecord(x, OnSelectedChanged));
            // Only parts whose ProgramType is PlaneSurvey are offered, and each row carries
            // OnSelectedChanged as its callback.
            return recList.Where(x => x.Type == ProgramType.PlaneSurvey);
        }

        void OnSelectedChanged()
        {
            // Writes the backing field and raises the notification by hand, because going through
            // SelectAll would push the value back to every row and wipe a partial selection. When
            // every row is selected the flag is set, and any other count clears it.
            if (PartRecords.Count == PartRecords.Count(x => x.IsSelected))
            {
                _selectAll = true;
                RaisePropertyChanged("SelectAll");
            }
            else if (PartRecords.Count(x => x.IsSelected) == 0 || PartRecords.Count != PartRecords.Count(x => x.IsSelected))
            {
                _selectAll = false;
                RaisePropertyChanged("SelectAll");
            }
        }

        public override async void OnButton4()
        {
            await DirectJump(typeof(MakeTrvMainViewModel));
        }

        public override async void OnButton5()
        {
            // This is a lazy query, evaluated once for the count and again by the loop, so each
            // use reflects IsSelected at that moment.
            var dbPartRecords = PartRecords.Where(x => x.IsSelected);
            if(!(dbPartRecords.Count() > 0))
            {
                await App.Error(Resources.SelectError, Resources.AlertDoNotSelectData, IconType.Error);
                return;
            }
            bool ret = await App.Confirm(Resources.ConfirmStartMekeTraverseTitle, Resources.ConfirmStartMekeTraverse, IconType.Confirm);
            if (ret)
            {
                ProgressMasterModel.Instance().Show(Resources.MekingTraverse);
                foreach (var rec in dbPartRecords)
                {
                    var msg = _model.MakeTrv(rec.Part);
                    rec.Result = msg;
                }
                // Result raises no change notification, so the default view is refreshed to show
                // the messages written above.
                var view = CollectionViewSource.GetDefaultView(PartRecords);
                view.Refresh();
                ProgressMasterModel.Instance().Hide();
                await App.Information(Resources.ConfirmEndMekeTraverseTitle, Resources.ConfirmEndMekeTraverse, IconType.Information);
            }
        }
    }
}
