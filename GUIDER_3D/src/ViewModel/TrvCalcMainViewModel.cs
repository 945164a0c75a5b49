/*
 * Serves as the entry screen of the traverse program: it opens the current part's data in the
 * shared TrvCalcModel, shows the part name and enables only the traverse type stored for the part,
 * or all four when none is stored. Choosing a type sets it on the model, creates a part if none
 * exists, saves the part name and writes the part's info record with that type. Only if all of
 * that succeeds does it move to TrvCalcReferenceViewModel.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using System;

namespace ProjectSally.ViewModel
{
    public class TrvCalcMainViewModel : BaseProgramViewModel
    {
        TrvCalcModel _model = TrvCalcModel.Instance();

        /// <summary>
        /// 0 means no part is open yet; NextCheck then creates one.
        /// </summary>
        private int _partId = 0;

        public SyncCommand HeigoCommand { get; }
        public SyncCommand KaihoCommand { get; }
        public SyncCommand KetugoCommand { get; }
        public SyncCommand HoushaCommand { get; }

        private string _partName;
        public string PartName
        {
            get { return _partName; }
            set { Set(ref _partName, value); }
        }
        private bool _heigoEnable;
        /// <summary>
        /// 閉合トラバース可否
        /// </summary>
        public bool HeigoEnable
        {
            get { return _heigoEnable; }
            set { Set(ref _heigoEnable, value); }
        }

        private bool _kaihoEnable;
        /// <summary>
        /// 開放トラバース可否
        /// </summary>
        public bool KaihoEnable
        {
            get { return _kaihoEnable; }
            set { Set(ref _kaihoEnable, value); }
        }

        private bool _ketugoEnable;
        /// <summary>
        /// 結合トラバース可否
        /// </summary>
        public bool KetugoEnable
        {
            get { return _ketugoEnable; }
            set { Set(ref _ketugoEnable, value); }
        }


        private bool _houshaEnable;
        /// <summary>
        /// 放射トラバース可否
        /// </summary>
        public bool HoushaEnable
        {
            get { return _houshaEnable; }
            set { Set(ref _houshaEnable, value); }
        }

        public TrvCalcMainViewModel() : base(ProgramType.Traverse)
        {
            HeigoCommand = new SyncCommand(Heigo);
            KaihoCommand = new SyncCommand(Kaiho);
            KetugoCommand = new SyncCommand(Ketugo);
            HoushaCommand = new SyncCommand(Housha);
        }
        public override void OnShown()
        {
            // Falls back to 0 when GetPart returns null.
            _partId = GetPart()?.Id ?? 0;

            _model.OpenData(_partId);

            PartName = _model.PartName;

            SetButtonText(0, Resources.End);

            // All four start disabled, so a stored type matching none of the cases leaves every
            // button disabled.
            HeigoEnable = false;
            HoushaEnable = false;
            KaihoEnable = false;
            KetugoEnable = false;

            var type = _model.GetCalcType();
            switch (type)
            {
                case TrvCalcType.Heigo:
                    HeigoEnable = true;
                    break;
                case TrvCalcType.Housha:
                    HoushaEnable = true;
                    break;
                case TrvCalcType.Kaiho:
                    KaihoEnable = true;
                    break;
                case TrvCalcType.Ketugo:
                    KetugoEnable = true;
                    break;
                case TrvCalcType.None:
                    HeigoEnable = true;
                    HoushaEnable = true;
                    KaihoEnable = true;
                    KetugoEnable = true;
                    break;
            }
        }

        public override void OnButton0()
        {
            Program.End();
        }
        /// <summary>
        /// 測量野帳情報のデータを登録します。
        /// </summary>
        /// <param name="partId"></param>
        public bool DataPut(int partId)
        {
            // 測量データクラスを作成する。
            var data = _model.GetPartInfo().Info;
            if (data == null)
            {
                data = new DbTrvInfoData();
            }

            // 作成したデータクラスに設定する。
            data.PartId = partId;
            data.TrvCalcType = (int)_model.CurrentTrvCalcType;
            data.DataId = 0;

            // 測量データを設定する。
            return _model.PutPartInfo(data);
        }
        /// <summary>
        /// Creates a traverse part when _partId is not positive, then saves PartName to the part
        /// and the model and writes the info record. A false result stops navigation.
        /// </summary>
        private bool NextCheck()
        {
            if (_partId <= 0)
            {
                _partId = NewPart(ProgramType.Traverse, "");
            }

            var part = GetPart();
            if (!UpdatePartName(part, PartName))
                return false;
            _model.PartName = PartName;
            return DataPut(part.Id);
        }

        private async void Heigo()
        {
            // The type is set before NextCheck because DataPut reads CurrentTrvCalcType; it stays
            // set on the model even if NextCheck fails.
            _model.CurrentTrvCalcType = TrvCalcType.Heigo;
            if (!NextCheck())
                return;
            await DirectJump(typeof(TrvCalcReferenceViewModel));
        }
        private async void Kaiho()
        {
            _model.CurrentTrvCalcType = TrvCalcType.Kaiho;
            if (!NextCheck())
                return;
            await DirectJump(typeof(TrvCalcReferenceViewModel));
        }
        private async void Ketugo()
        {
            _model.CurrentTrvCalcType = TrvCalcType.Ketugo;
            if (!NextCheck())
                return;
            await DirectJump(typeof(TrvCalcReferenceViewModel));
        }
        private async void Housha()
        {
            _model.CurrentTrvCalcType = TrvCalcType.Housha;
            if (!NextCheck())
                return;
            await DirectJump(typeof(TrvCalcReferenceViewModel));
        }
        /// <summary>
        /// パート情報の挿入
        /// </summary>
        /// <param name="part">部情報</param>
        /// <returns>ID番号</returns>
        public int InsertPart(DbPart part)
        {
            int ret = -1;
            if (Melvovex.Database.Database.Insert<DbPart>(part))
                ret = part.Id;
            return ret;
        }
    }
}
