/*
 * Drives a coordinate-transformation screen. On show, it reads the saved mode, start number,
 * selection mode and point-number ranges from the shared ZHenkanModel instance and lists the
 * ranges as grid rows. Add and Delete edit that list in memory only. The start button validates
 * the input and asks for confirmation. It then writes the settings and ranges back to the model
 * and fetches the matching points, or every point. It optionally renumbers them, passes each X/Y
 * pair through the model's Transfer and stores the result with PutPnt.
 */
using System.Collections.Generic;
using ProjectSally.Model;
using ProjectSally.View;

using System.Linq;
using System.Threading.Tasks;
using Melvovex.Shared.Utility;
using ProjectSally.Core;
using ProjectSally.Properties;
using System;

namespace ProjectSally.ViewModel
{
    public class ZhenkanSelectViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// 第１標石リストボックスコレクション
        /// </summary>
        private List<ZHenkanGridRow> _zhenkanData;

        public List<ZHenkanGridRow> ZhenkanData
        {
            get { return _zhenkanData; }
            set { Set(ref _zhenkanData,value); }
        }

        /// <summary>
        /// 証明対象1ID
        /// </summary>
        private int _selectedZheIdx;
        /// <summary>
        /// Any non-negative index enables deletion; Add resets this to -1 after each insertion.
        /// </summary>
        public int SelectedZheIdx
        {
            get { return _selectedZheIdx; }
            set
            {
                Set(ref _selectedZheIdx,value);
                if (value >= 0) EnabledDelete = true;
                else
                {
                    EnabledDelete = false;
                }
                    
            }
        }
        
        /// <summary>
        /// 保存方法
        /// </summary>
        private SaveType _save;

        /// <summary>
        /// Overwrite turns the start-number input off and Register turns it on; any other value
        /// leaves EnabledStart as it was.
        /// </summary>
        public SaveType Save
        {
            get { return _save; }
            set
            {
                Set(ref _save, value);
                if (Save == SaveType.Overwrite)
                {
                    EnabledStart = false;
                }
                else if (Save == SaveType.Register)
                {
                    EnabledStart = true;
                }
            }
        }

        /// <summary>
        /// 開始No.有効・無効フラグ
        /// </summary>
        private bool _enabledStart;

        public bool EnabledStart
        {
            get { return _enabledStart; }
            set
            {
                Set(ref _enabledStart,value);
            }
        }

        /// <summary>
        /// 開始No.
        /// </summary>
        private double _startNo;

        public double StartNo
        {
            get { return _startNo; }
            set { Set(ref _startNo, value); }
        }

        /// <summary>
        /// 証明対象範囲の開始No.
        /// </summary>
        private double _fromNo;

        public double FromNo
        {
            get { return _fromNo; }
            set { Set(ref _fromNo,value); }
        }

        /// <summary>
        /// 証明対象範囲の終了No.
        /// </summary>
        private double _toNo;

        public double ToNo
        {
            get { return _toNo; }
            set { Set(ref _toNo,value); }
        }

        /// <summary>
        /// 範囲指定OFF全対象ON
        /// </summary>
        private bool _all;

        /// <summary>
        /// True means every point is converted instead of the listed ranges: it disables the range
        /// inputs and Delete, and false enables both again.
        /// </summary>
        public bool All
        {
            get { return _all; }
            set
            {
                Set(ref _all, value);
                if (All == true)
                {
                    EnabledAll = false;
                    EnabledDelete = false;
                }
                else
                {
                    EnabledAll = true;
                    EnabledDelete = true;
                }
            }
        }

        /// <summary>
        /// 範囲指定有効・無効フラグ
        /// </summary>
        private bool _enabledAll;

        public bool EnabledAll
        {
            get { return _enabledAll; }
            set
            {
                Set(ref _enabledAll,value);
            }
        }

        /// <summary>
        /// 削除有効・無効フラグ
        /// </summary>
        private bool _enabledDelete;

        public bool EnabledDelete
        {
            get { return _enabledDelete; }
            set
            {
                Set(ref _enabledDelete,value);
            }
        }

        /// <summary>
        /// 標石追加（コマンド）
        /// </summary>
        public SyncCommand AddCommand { get; }

        /// <summary>
        /// 標石削除（コマンド）
        /// </summary>
        public SyncCommand DeleteCommand { get; }

        /// <summary>
        /// ZhenkanModelクラスのインスタンス
        /// </summary>
        protected ZHenkanModel _model = ZHenkanModel.Instance();


        /** 
        * コンストラクタ
        */
        public ZhenkanSelectViewModel() : base(ProgramType.ZahyoHenkan)   // ctor
        {
            AddCommand = new SyncCommand(Add);
            DeleteCommand = new SyncCommand(Delete);
        }

        /// <summary>
        /// The three number fields are reset to NaN before the saved values are loaded, so a field
        /// the model has no value for stays empty.
        /// </summary>
        public override void OnShown()
        {
            FromNo = double.NaN;
            ToNo = double.NaN;
            StartNo = double.NaN;

            // 下メニュー
            SetButtonText(0, Resources.End);
            SetButtonText(4, Resources.Prev);
            SetButtonText(5, Resources.Start);

            short zhymod = 0, selmod = 0;
            Int64 stno = 0;
            _model.GetDatInfo(ref zhymod, ref stno, ref selmod);
            // Only 0 and 1 are cast to SaveType; any other stored value keeps the current Save.
            if ((zhymod == 0) || (zhymod == 1))
            {
                Save = (SaveType)zhymod;
            }
            // A stored start number of zero or less is left as NaN, because OnButton5 saves zero
            // when no start number applies.
            if (stno > 0)
            {
                StartNo = (int)stno;
            }
            // A selmod other than 0 or 1 leaves All unchanged.
            if (selmod == 0)
            {
                All = false;
            }
            else if (selmod == 1)
            {
                All = true;
            }

            int rec = _model.GetDataCnt();
            var zdata = new List<ZHenkanGridRow>();
            if (rec > 0)
            {
                int ii;
                // Both arrays are sized from GetDataCnt before GetZhyData fills them, so the
                // model's range count and its data must agree.
                Int64[] st_no = new Int64[rec];
                Int64[] ed_no = new Int64[rec];
                _model.GetZhyData(st_no, ed_no);

                string sNo, eNo;
                for (ii = 0; ii < rec; ii++)
                {
                    sNo = Math.Floor((double)st_no[ii]).ToString();
                    // A stored range with equal ends, e.g. 15–15, is shown as From "15" with an
                    // empty To, which is the form Add produces for a single number.
                    if (st_no[ii] != ed_no[ii])
                    {
                        eNo = Math.Floor((double)ed_no[ii]).ToString();
                    }
                    else
                    {
                        eNo = "";
                    }

                    zdata.Add(new ZHenkanGridRow
                    {
                        From = sNo,
                        To = eNo
                    });
                }
            }

            ZhenkanData = zdata;
        }

        public override void OnButton0()
        {
            Program.End();
        }

        public override async void OnButton4()
        {
            await DirectJump(typeof(ZhenkanInpViewModel));
        }

        /// <summary>
        /// Order matters: validation and confirmation come before anything is saved, and PutDatInfo
        /// and PutZhyData run before the points are read, so a cancel leaves the stored settings
        /// untouched.
        /// </summary>
        public override async void OnButton5()
        {
            // スタート開始
            short zhymod, selmod;
            Int64 stno;
            zhymod = (short)Save;
            stno = (Int64)StartNo;
            if (All == true)
            {
                selmod = 1;
            }
            else
            {
                selmod = 0;
            }

            // Range mode needs at least one row; the all-points mode skips this check.
            if (selmod == 0)
            {
                if (ZhenkanData == null || ZhenkanData.Count() == 0)
                {
                    await App.Error(Resources.InputError, Resources.AlertInputTransformCoord,
                        IconType.Error, true, "");
                    return;
                }
            }
            // An empty start number is an error only for zhymod 1; otherwise the start number
            // falls back to 0, which means no renumbering.
            if (StartNo.IsEmpty()) 
            {
                if (zhymod == 1) 
                {
                    await App.Error(Resources.InputError, Resources.AlertInputRegistStartNo,
                        IconType.Error, true, "");
                    return;
                }
                else
                {
                    stno = 0;
                }
            }

            if (!await App.Confirm(Resources.ConfirmStart, Resources.AlertStartCoordTransform,
                    IconType.Confirm, true))
                return;

            // zhymod 0 always saves and uses start number 0, whatever was entered, so the points
            // keep their numbers.
            if (zhymod == 0)
            {
                stno = 0;
            }
            _model.PutDatInfo(zhymod, stno, selmod);

            int cnt = 0;
            if (selmod == 0)
            {
                cnt = ZhenkanData.Count();
                Int64[] st_no = new Int64[cnt];
                Int64[] ed_no = new Int64[cnt];
                for (int ii = 0; ii < cnt; ii++)
                {
                    st_no[ii] = Convert.ToInt64(ZhenkanData[ii].From);
                    // An empty To means a single point, so the end is set equal to the start, e.g.
                    // "15"/"" becomes 15–15.
                    if (ZhenkanData[ii].To == "")
                    {
                        ed_no[ii] = Convert.ToInt64(ZhenkanData[ii].From);
                    }
                    else
                    {
                        ed_no[ii] = Convert.ToInt64(ZhenkanData[ii].To);
                    }
                }
                _model.PutZhyData(cnt, st_no, ed_no);
                var db = new List<DatabaseExtensions.DbCoordinateExt>();
                _model.GetPntDB(cnt, st_no, ed_no, db);
                await TransStart(db, stno);
            }
            else
            {
                // In all-points mode the stored range list is cleared by passing a count of zero.
                _model.PutZhyData(0, null, null);
                var db = new List<DatabaseExtensions.DbCoordinateExt>();
                _model.GetAllPntDB(db);
                await TransStart(db, stno);
            }

            await App.Information(Resources.EndOfConversion, Resources.EndCoordTransform
                , IconType.Information, true);
        }

        /** 
        * 座標変換処理
        */
        public async Task TransStart(List<DatabaseExtensions.DbCoordinateExt> db, long st_no)
        {
            // An empty point list returns before PutPnt, so nothing is written.
            if(db.Count() == 0)
                return;

            // A non-zero start renumbers the points in list order, e.g. 100 with three points
            // gives numbers 100, 101 and 102.
            if (st_no != 0)
            {
                foreach (var row in db)
                {
                    row.No = (int)st_no;
                    st_no++;
                }
            }

            // 座標変換
            foreach (var row in db)
            {
                // X and Y are copied into locals because Transfer takes them by ref; the results
                // are then written back to the row.
                var x = row.X;   // X
                var y = row.Y;   // Y
                _model.Transfer(ref x, ref y);  //　変換
                row.X = x;   // X
                row.Y = y;   // Y
            }
            // 変換済みのデータベースに更新する。
            await _model.PutPnt(db);
        }


        /** 
        * 証明対象範囲に表示データ格納（追加）処理
        */
        private void Add()
        {
            // Either number is enough: a missing one takes the other's value, so only one point is
            // added.
            bool isNaNfmel = FromNo.IsEmpty();
            bool isNaNtmel = ToNo.IsEmpty();
            if (isNaNfmel == false || isNaNtmel == false)
            { 
                if (ZhenkanData != null)
                {
                    double cfmel, ctmel;
                    string from, to;
                    List<ZHenkanGridRow> wrk;

                    // Example: From 50, To 10 swaps to 10–50, giving From "10" and To "50". From
                    // 120.7 with no To gives From "120" and To "".
                    cfmel = (isNaNfmel == true) ? ToNo : FromNo;
                    ctmel = (isNaNtmel == true) ? cfmel : ToNo;
                    if (ctmel < cfmel)
                    {
                        var wk = cfmel;
                        cfmel = ctmel;
                        ctmel = wk;
                    }

                    // A new list is built instead of changing the bound one, so ZhenkanData is
                    // given a different instance.
                    wrk = new List<ZHenkanGridRow>();

                    foreach (var z in ZhenkanData)
                    {
                        wrk.Add(z);
                    }

                    from = Math.Floor(cfmel).ToString();
                    to = "";
                    // The comparison runs before flooring, so 10.2–10.8 gives From "10" and To
                    // "10", not an empty To.
                    if (cfmel != ctmel)
                    {
                        to = Math.Floor(ctmel).ToString();
                    }

                    wrk.Add(new ZHenkanGridRow
                    {
                        From = from,
                        To = to
                    });

                    ZhenkanData = wrk;
                    // The selection and both inputs are cleared so that the next range starts from
                    // empty fields.
                    SelectedZheIdx = -1;
                    FromNo = double.NaN;
                    ToNo = double.NaN;
                }
            }
        }

        /** 
        * 証明対象範囲に表示データ削除処理
        */
        private void Delete()
        {
            bool rowSelected = true;
            if (SelectedZheIdx < 0)
                rowSelected = false;
            if (ZhenkanData.Count() <= SelectedZheIdx)
                rowSelected = false;
            if (ZhenkanData != null & rowSelected == true)
            {
                // The row is removed from a copy, and the copy replaces ZhenkanData, for the same
                // reason as in Add.
                List<ZHenkanGridRow> wrk = new List<ZHenkanGridRow>();

                foreach (var z in ZhenkanData)
                {
                    wrk.Add(z);
                }

                wrk.RemoveAt(SelectedZheIdx);

                ZhenkanData = wrk;
            }
        }

     }
}
