/*
 * Lists the current field books in a popup and narrows them by instrument point, backsight point
 * and an inclusive collimation-number range. OnShown copies the data model's current field books
 * into _fullFieldBooks, wrapping each one in a provider. Filter always starts again from that
 * copy, so a second filter replaces the first instead of narrowing the previous result. Clear
 * empties all four criteria and filters again. The delete popup derives from this class and reuses
 * the protected fields.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 野帳リスト
    /// </summary>
    public class ListFieldBookViewModel : BasePopupViewModel
    {
        #region プロパティ

        public double FromNo
        {
            get { return _fromNo; }
            set { Set(ref _fromNo, value); }
        }

        public double ToNo
        {
            get { return _toNo; }
            set { Set(ref _toNo, value); }
        }

        #region コーディネート

        public DbCoordinateExt Inst
        {
            get { return _inst; }
            set { Set(ref _inst, value); }
        }

        public DbCoordinateExt Back
        {
            get { return _back; }
            set { Set(ref _back, value); }
        }

        #endregion

        public ObservableCollection<DbFieldBookProvider> FieldBooks
        {
            get { return _fieldBooks; }
            set { Set(ref _fieldBooks, value); }
        }

        #endregion

        #region コマンド

        public SyncCommand FilterCommand { get; }

        public SyncCommand ClearCommand { get; }

        #endregion

        protected FieldBookDataModel _model = FieldBookDataModel.Instance();
        /// <summary>
        /// This is the unfiltered copy that Filter reads. It must be filled by OnShown, or by a
        /// subclass, before Filter runs.
        /// </summary>
        protected List<DbFieldBookProvider> _fullFieldBooks;
        protected DbCoordinateExt _inst;
        protected DbCoordinateExt _back;
        /// <summary>
        /// NaN means no bound was entered. Filter reads a NaN lower bound as 0 and a NaN upper
        /// bound as RegInput.MaxNo.
        /// </summary>
        protected double _fromNo = double.NaN;
        protected double _toNo = double.NaN;
        protected ObservableCollection<DbFieldBookProvider> _fieldBooks;

        public ListFieldBookViewModel() : base(PopupType.ListFieldBook)
        {
            FilterCommand = new SyncCommand(Filter);
            ClearCommand = new SyncCommand(Clear);

            UseOk = false;
        }

        protected void Filter()
        {
            List<DbFieldBookProvider> resultList = _fullFieldBooks;

            // A null point means that criterion is not applied. Each applied criterion compares
            // only the point's No.
            if (Inst != null)
                resultList = resultList.Where(x => x.InstrumentNo == Inst.No).ToList();

            if (Back != null)
                resultList = resultList.Where(x => x.BacksightNo == Back.No).ToList();

            // The cast truncates, and both ends are inclusive. For example, FromNo 2.7 and ToNo
            // 5.9 keep collimation numbers 2 through 5.
            int from = double.IsNaN(FromNo) ? 0 : (int)FromNo;
            int to = double.IsNaN(ToNo) ? RegInput.MaxNo : (int)ToNo;
            FieldBooks = new ObservableCollection<DbFieldBookProvider>(resultList.Where(x => x.CollimationNo >= from && x.CollimationNo <= to));
        }

        protected void Clear()
        {
            FromNo = double.NaN;
            ToNo = double.NaN;
            Inst = null;
            Back = null;
            Filter();
        }

        public override void OnShown()
        {
            // The copy is rebuilt each time the popup is shown, so it picks up any changes in the
            // data model since the last showing.
            _fullFieldBooks = new List<DbFieldBookProvider>(this._model.CurrentFieldBooks.Select(x => new DbFieldBookProvider(x)));
            FieldBooks = new ObservableCollection<DbFieldBookProvider>(_fullFieldBooks);
            base.OnShown();
        }
    }
}
