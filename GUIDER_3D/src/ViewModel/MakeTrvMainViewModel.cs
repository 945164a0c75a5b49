/*
 * Entry screen for traverse generation. When shown, it enables the four calculation-type commands
 * and computes StartPartNo from the part table's last row id. Each command stores its TrvCalcType
 * in the shared MakeTrvModel singleton and then jumps to MakeTrvReferenceViewModel, which reads
 * that value back in its own OnShown. Because the type travels through the singleton rather than
 * as a parameter, the assignment has to come before the jump. InsertPart stores a part and reports
 * the id it was given.
 */
using System;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;

namespace ProjectSally.ViewModel
{
    public class MakeTrvMainViewModel : BaseProgramViewModel
    {
        static public readonly int MAX_PART_NUM = 999;

        public SyncCommand HeigoCommand { get; }
        public SyncCommand KaihoCommand { get; }
        public SyncCommand KetugoCommand { get; }
        public SyncCommand HoushaCommand { get; }

        private readonly MakeTrvModel _model = MakeTrvModel.Instance();
        private bool _heigoEnable;
        private bool _kaihoEnable;
        private bool _ketugoEnable;
        private bool _houshaEnable;
        private string _freePartNum;
        private int _startPartNo;

        public bool HeigoEnable
        {
            get { return _heigoEnable; }
            set { Set(ref _heigoEnable, value); }
        }
        public bool KaihoEnable
        {
            get { return _kaihoEnable; }
            set { Set(ref _kaihoEnable, value); }
        }
        public bool KetugoEnable
        {
            get { return _ketugoEnable; }
            set { Set(ref _ketugoEnable, value); }
        }
        public bool HoushaEnable
        {
            get { return _houshaEnable; }
            set { Set(ref _houshaEnable, value); }
        }
        public string FreePartNum
        {
            get { return _freePartNum; }
            set { Set(ref _freePartNum, value); }
        }
        public int StartPartNo
        {
            get { return _startPartNo; }
            set { Set(ref _startPartNo, value); }
        }

        /// <summary>
        /// Each command wraps one of the private handlers below, and the base is told this screen
        /// is ProgramType.MakeTraverse.
        /// </summary>
        public MakeTrvMainViewModel() : base(ProgramType.MakeTraverse)
        {
            HeigoCommand = new SyncCommand(Heigo);
            KaihoCommand = new SyncCommand(Kaiho);
            KetugoCommand = new SyncCommand(Ketugo);
            HoushaCommand = new SyncCommand(Housha);
        }


        public override void OnShown()
        {
            HeigoEnable = true;
            HoushaEnable = true;
            KaihoEnable = true;
            KetugoEnable = true;
            //STEP1:パート名称を採番する時に使うだけなので、ModelではなくViewModelに定義する
            var lastRowId = Database.GetLastRowId<DbPart>();
            // The number is one past the last row id, so a last row id of 41 gives a StartPartNo
            // of 42.
            StartPartNo = lastRowId + 1;

            SetButtonText(Button.F1, Resources.End);

        }

        public override void OnButton0()
        {
            BaseViewModel.Program.End();
        }

        private async void Heigo()
        {
            // This must be set before the jump, because the reference screen copies
            // CurrentTrvCalcType from the model when it is shown.
            _model.CurrentTrvCalcType = TrvCalcType.Heigo;
            await DirectJump(typeof(MakeTrvReferenceViewModel));
        }
        private async void Kaiho()
        {
            _model.CurrentTrvCalcType = TrvCalcType.Kaiho;
            await DirectJump(typeof(MakeTrvReferenceViewModel));

        }
        private async void Ketugo()
        {
            _model.CurrentTrvCalcType = TrvCalcType.Ketugo;
            await DirectJump(typeof(MakeTrvReferenceViewModel));
        }

        private async void Housha()
        {
            _model.CurrentTrvCalcType = TrvCalcType.Housha;
            await DirectJump(typeof(MakeTrvReferenceViewModel));
        }

        /// <summary>
        /// Returns the id the database assigned to part after a successful insert, or -1 when
        /// Insert reports failure. Callers must check for -1 before using the value as a part
        /// number.
        /// </summary>
        public int InsertPart(DbPart part)
        {
            int partNo = -1;
            if (Database.Insert(part))
                partNo = part.Id;
            return partNo;
        }

    }
}
