/*
 * Keeps an in-memory list of process records for one selected part, where each entry pairs an info
 * row with a detail row from one of six type-specific tables. One shared instance holds the list,
 * the current position and the current process type. OpenData fills the list, SetCurrentIdx or
 * SetNewCreateIdx picks a position, and the GetKoutenData overloads, AddInfoData, PutInfoData and
 * DelInfoData read or change entries while writing the matching rows. Each switch maps the same
 * six KoutenType values to their tables. The class also passes points on to CoordDataModel and
 * builds numbered point-name sequences for N-division.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Threading.Tasks;
using Melvovex.Database;
using Melvovex.Calc;
using ProjectSally.DatabaseExtensions;
using MessageDefine;

namespace ProjectSally.Model
{
    /// <summary>
    /// 工程のタイプ
    /// </summary>
    public enum KoutenType
    {
        /// <summary>
        /// Values are stored as int in DbKoutenInfoData.KoutenType and cast back when loading, so
        /// reordering or inserting members changes how saved rows are read.
        /// </summary>
        En2,          //円２物
        Ensen,        //円と線
        Nbun,         //N分割
        Sui,          //水準
        Ten2,         //点２物
        Ten4          //点４物
    }

    /// <summary>
    /// 工程を管理するクラス
    /// 
    /// データの取得方法は、工程データの有無に応じて
    /// ① データ無しの時
    /// １．Instance();
    /// ２．SetNewCreateIdx();
    /// ３．IsExistData();  // falseの確認（trueなら、処理中断）
    /// ４．AddInfoData();
    /// 
    /// ② データ有りの時
    /// １．Instance();
    /// ２．OpenData();
    /// ３．SetCurrentIdx();
    /// ４．IsExistData();  // trueの確認（falseなら、処理中断）
    /// ５．GetKoutenData();
    /// </summary>
    public class KoutenModel
    {
        // 最大保存データ数
        public static readonly int PUTDATA_MAX = 500;

        /// <summary>
        /// Created on the first Instance call and then shared by every caller, so the list,
        /// position and type below act as global state.
        /// </summary>
        private static KoutenModel _instance = null;

        /// <summary>
        /// Holds -1 in new-record mode (set by SetNewCreateIdx); otherwise it is a 0-based index
        /// into _pInfoList. It is not range-checked when set.
        /// </summary>
        private int _currentIdx = 0;    // 現在データ取得位置
        /// <summary>
        /// Stays 0 while no part is open; AddInfoData copies this value into PartId of each new
        /// info row.
        /// </summary>
        private int _partNo = 0;    // 選択中の工事番号

        /// <summary>
        /// SetCurrentIdx sets this from the selected entry. AddInfoData reads it as the type of a
        /// new record, so it must be set before adding in the new-data flow.
        /// </summary>
        public KoutenType CurrentKoutenType { get; set; }  // 現在設定中の工程タイプ
        public ViewModel.GeomCalc.KekkaBase Kekka{ get; set; } = null;  //幾何計算データ保持
        public DbKoutenBaseData TmpData { get; set; } = null;   // Put入力で使う一時データ
        public int SearchIndex { get; set; }                // (20210219:追加)
        public bool Retry { get; set; }                     // (20210219)
        public string PartName { get; set; } // 選択中の工事名称

        /// <summary>
        /// 工程情報の一覧（工事番号単位）
        /// </summary>
        private List<KoutenPartInfo> _pInfoList = new List<KoutenPartInfo>();

        /// <summary>
        /// コンストラクタ:privateで外部からの生成ができないようにする
        /// </summary>
        private KoutenModel()
        {
        }

        /// <summary>
        /// ModelクラスのInstanceを取得する
        /// </summary>
        /// <returns>Modelクラスのインスタンス</returns>
        public static KoutenModel Instance()
        {
            if (_instance == null)
            {
                _instance = new KoutenModel();
            }
            return _instance;
        }

        // 次に作成データ中のインデックス
        //（保存済みの工程データの件数から１つ追加したものになる）
        public int NewIndex
        {
            get
            {
                // Equals the list count, so with 3 saved entries at 0..2 the next added entry
                // lands at 3.
                return _pInfoList.Count ;
            }
        }

        // 保存済み工程データの最終（最後に保存したデータの）インデックス
        public int LastIndex
        {
            get
            {
                // Gives -1 when the list is empty, a value IsExistData rejects.
                return _pInfoList.Count - 1 ;
            }
        }

        /// <summary>
        /// 工程データを初期化する
        /// </summary>
        /// <returns>true:正常 false:エラー</returns>
        public bool OpenData(int partNo)
        {
            // 工事番号、工程のインデックスクリア
            _partNo = 0;
            // Resets state before any lookup. A failed lookup below returns before the list is
            // cleared, so the previous part's entries stay in _pInfoList while _partNo already
            // holds the new number.
            _currentIdx = 0;

            // 選択中工事名称 = ブランク
            PartName = string.Empty;

            // 工事番号が無い時は、データリストをクリアして初期状態で終了
            if (partNo <= 0)
            {
                // A part number of 0 or less means no part: the list is emptied and the call still
                // succeeds.
                _pInfoList.Clear();
                return true;
            }
            _partNo = partNo;

            // 選択中工事名称（データベースから検索補完） 
            DbPart part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", _partNo));
            // An unknown part id returns false with PartName left blank.
            if (part == null)
            {
                return false;
            }
            PartName = part.Name;

            // この工事番号の工程情報を取得
            IEnumerable<DbKoutenInfoData> infoList = Database.Select<DbKoutenInfoData>(WhereSelector.Gen("PartId", _partNo));
            if(infoList == null)
            {
                return false;
            }

            // データリストをクリア
            _pInfoList.Clear();

            // 工程により保存テーブルが異なるので判別
            foreach (DbKoutenInfoData info in infoList)
            {
                // 基本情報:InfoId = 工程情報:IDで抽出
                WhereSelector ws = WhereSelector.Gen("InfoId", info.Id);
                DbKoutenBaseData baseData = null;

                // The stored int is cast without a range check. A value outside the six members
                // falls to default, leaves baseData null, and the row is skipped below.
                KoutenType type = (KoutenType)info.KoutenType;
                switch (type)
                {
                    case KoutenType.En2: // 円２物
                        baseData = Database.SelectFirst<DbKoutenEn2Data>(ws);
                        break;
                    case KoutenType.Ensen: // 円と線
                        baseData = Database.SelectFirst<DbKoutenEnsenData>(ws);
                        break;
                    case KoutenType.Nbun: // N分割
                        baseData = Database.SelectFirst<DbKoutenNbunData>(ws);
                        break;
                    case KoutenType.Sui: // 水準
                        baseData = Database.SelectFirst<DbKoutenSuiData>(ws);
                        break;
                    case KoutenType.Ten2: // 点２物
                        baseData = Database.SelectFirst<DbKoutenTen2Data>(ws);
                        break;
                    case KoutenType.Ten4: // 点４物
                        baseData = Database.SelectFirst<DbKoutenTen4Data>(ws);
                        break;
                    default:
                        break;
                }

                // Info rows whose detail row is missing or of an unknown type are left out of the
                // list only, not deleted. The list can therefore hold fewer entries than the part
                // has info rows.
                if (baseData == null)
                {
                    // 基本情報が見つからない時は、登録しない
                    continue;
                }

                // Each entry keeps the loaded detail object itself; later edits through
                // PutInfoData or a GetKoutenData ref change this same object.
                KoutenPartInfo pinfo = new KoutenPartInfo();
                pinfo.Info = info;
                pinfo.Type = type;
                pinfo.Data = baseData;
                _pInfoList.Add(pinfo);
            }
            return true;
        }

        /// <summary>
        /// 現在のデータ取得位置を取得する
        /// </summary>
        public int CurrentIdx()
        {
            return _currentIdx;
        }

        /// <summary>
        /// 現在のデータ取得位置を設定する
        /// </summary>
        public void SetCurrentIdx(int idx)
        {
            // The index is stored even when out of range. CurrentKoutenType changes only when idx
            // points at an entry; otherwise it keeps its previous value.
            _currentIdx = idx;
            if (IsExistData())
            {
                KoutenPartInfo pInfo = GetInfoData(idx);
                CurrentKoutenType = pInfo.Type;
            }
        }

        /// <summary>
        /// 新規作成用データ位置を設定する
        /// </summary>
        public void SetNewCreateIdx()
        {
            // -1 makes IsExistData false, which is the state expected before AddInfoData in the
            // new-data flow.
            _currentIdx = -1;
        }

        /// <summary>
        /// 現在のデータ取得位置にデータがあるかどうかを確認する
        /// </summary>
        /// <returns>true:データあり false:データ無し</returns>
        public bool IsExistData()
        {
            return IsExistData(_currentIdx);
        }

        /// <summary>
        /// 指定データ取得位置にデータがあるかどうかを確認する
        /// </summary>
        /// <param name="idx">データ取得位置</param>
        /// <returns>true:データあり false:データ無し</returns>
        public bool IsExistData(int idx)
        {
            // Both bounds are checked. With 3 entries, idx 2 is true, while idx 3 and idx -1 are
            // false.
            if (_pInfoList.Count <= idx)
            {
                return false;
            }
            if (idx < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存されている工程データが空かどうかを調査する
        /// </summary>
        public bool IsEmpty()
        {
            if (_pInfoList.Count <= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 最大データ数を超えているかどうか
        /// </summary>
        public bool IsReachedMaxSize()
        {
            // True once the list holds 500 entries. AddInfoData does not check this, so callers
            // test it before adding.
            if( PUTDATA_MAX <= _pInfoList.Count )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 引数の工程情報データを保存する
        /// </summary>
        public bool AddInfoData(KoutenPartInfo pInfo)
        {
            // The type comes from CurrentKoutenType and overrides any Type the caller set. A fresh
            // info row replaces any Info the caller supplied.
            pInfo.Type = CurrentKoutenType;   // タイプを保存
            pInfo.Info = new DbKoutenInfoData();
            pInfo.Info.PartId = _partNo;
            pInfo.Info.KoutenType = (int)CurrentKoutenType;

            // The info row is inserted first, so its Id can be copied into the detail row's InfoId
            // below. If this insert fails, nothing is added.
            if (!Database.Insert(pInfo.Info))
            {
                return false;
            }

            // 工事タイプ別のデータ格納テーブルに保存
            // 工程の情報
            if (pInfo.Data != null)
            {
                // This link is what OpenData later uses to find the detail row by InfoId.
                pInfo.Data.InfoId = pInfo.Info.Id;
                switch (pInfo.Type)
                {
                    case KoutenType.En2: // 円２物
                        // A detail object of the wrong class, or a failed insert, returns false
                        // after the info row is already stored, and the entry is not added to the
                        // list.
                        if (!(pInfo.Data is DbKoutenEn2Data))
                            return false;
                        DbKoutenEn2Data en2 = pInfo.Data as DbKoutenEn2Data;
                        if (!Database.Insert(en2))
                            return false;
                        pInfo.Data = en2;
                        break;
                    case KoutenType.Ensen: // 円と線
                        if (!(pInfo.Data is DbKoutenEnsenData))
                            return false;
                        DbKoutenEnsenData ensen = pInfo.Data as DbKoutenEnsenData;
                        if (!Database.Insert(ensen))
                            return false;
                        pInfo.Data = ensen;
                        break;
                    case KoutenType.Nbun: // N分割
                        if (!(pInfo.Data is DbKoutenNbunData))
                            return false;
                        DbKoutenNbunData nbun = pInfo.Data as DbKoutenNbunData;
                        if (!Database.Insert(nbun))
                            return false;
                        pInfo.Data = nbun;
                        break;
                    case KoutenType.Sui: // 水準
                        if (!(pInfo.Data is DbKoutenSuiData))
                            return false;
                        DbKoutenSuiData sui = pInfo.Data as DbKoutenSuiData;
                        if (!Database.Insert(sui))
                            return false;
                        pInfo.Data = sui;
                        break;
                    case KoutenType.Ten2: // 点２物
                        if (!(pInfo.Data is DbKoutenTen2Data))
                            return false;
                        DbKoutenTen2Data ten2 = pInfo.Data as DbKoutenTen2Data;
                        if (!Database.Insert(ten2))
                            return false;
                        pInfo.Data = ten2;
                        break;
                    case KoutenType.Ten4: // 点４物
                        if (!(pInfo.Data is DbKoutenTen4Data))
                            return false;
                        DbKoutenTen4Data ten4 = pInfo.Data as DbKoutenTen4Data;
                        if (!Database.Insert(ten4))
                            return false;
                        pInfo.Data = ten4;
                        break;
                    // With an unknown type, the detail row is not stored but the entry is still
                    // added. A null Data likewise adds an entry with only its info row.
                    default:
                        break;
                }
            }

            // リストに追加
            _pInfoList.Add(pInfo);
            return true;
        }

        /// <summary>
        /// リストの件数を取得
        /// </summary>
        public int InfoDataCnt()
        {
            return _pInfoList.Count;
        }

        /// <summary>
        /// 指定データ取得位置の工程情報を取得する
        /// </summary>
        /// <returns>工程情報</returns>
        public KoutenPartInfo GetInfoData(int idx)
        {
            if (!IsExistData(idx))
                return null;

            // Returns the list's own object, not a copy, so changes to it affect the cached entry.
            return _pInfoList[idx];
        }

        /// <summary>
        /// 指定データ取得位置の工程情報データを更新する
        /// </summary>
        /// <param name="idx">データ取得位置</param>
        /// <param name="koutenData">更新する工程データ</param>
        public bool PutInfoData(int idx, DbKoutenBaseData koutenData)
        {
            // The entry must exist at idx. The stored detail object is then updated field by field
            // from koutenData, so Id and InfoId are never taken from the caller's object.
            KoutenPartInfo pinfo = GetInfoData(idx);
            if( pinfo == null )
            {
                return false;
            }
            
            // The info row is written back unchanged before the detail row. A failure here stops
            // before any detail field is touched.
            if (!Database.Update(pinfo.Info))
            {
                return false;
            }

            // 工事タイプ別のデータ格納テーブルに保存
            // 工程の情報
            switch (pinfo.Type)
            {
                case KoutenType.En2: // 円２物
                    if (!(pinfo.Data is DbKoutenEn2Data))
                    { 
                        return false;
                    }
                    // Both the cached object and the caller's object must be the class matching
                    // the entry's type; otherwise false is returned before any copy.
                    if (!(koutenData is DbKoutenEn2Data))
                    { 
                        return false;
                    }
                    DbKoutenEn2Data en2 = pinfo.Data as DbKoutenEn2Data;
                    DbKoutenEn2Data en2put = koutenData as DbKoutenEn2Data;
                    // Fields are copied one by one, so a column added to DbKoutenEn2Data must also
                    // be copied here or edits to it are lost. The same holds for each case below.
                    en2.ANo = en2put.ANo;
                    en2.ARadius = en2put.ARadius;
                    en2.BNo = en2put.BNo;
                    en2.BRadius = en2put.BRadius;
                    en2.P1No = en2put.P1No;
                    en2.P1Name = en2put.P1Name;
                    en2.P2No = en2put.P2No;
                    en2.P2Name = en2put.P2Name;
                    // The cached object is already modified at this point, so a failed save leaves
                    // the list differing from the table.
                    if (!Database.InsertOrUpdate(en2))
                    { 
                        return false;
                    }
                    break;
                case KoutenType.Ensen: // 円と線
                    if (!(pinfo.Data is DbKoutenEnsenData))
                    { 
                        return false;
                    }
                    if (!(koutenData is DbKoutenEnsenData))
                    { 
                        return false;
                    }
                    DbKoutenEnsenData ensen = pinfo.Data as DbKoutenEnsenData;
                    DbKoutenEnsenData ensenput = koutenData as DbKoutenEnsenData;
                    ensen.CNo = ensenput.CNo;
                    ensen.CRadius = ensenput.CRadius;
                    ensen.ANo = ensenput.ANo;
                    ensen.BNo = ensenput.BNo;
                    ensen.P1No = ensenput.P1No;
                    ensen.P1Name = ensenput.P1Name;
                    ensen.P2No = ensenput.P2No;
                    ensen.P2Name = ensenput.P2Name;
                    if (!Database.InsertOrUpdate(ensen))
                    { 
                        return false;
                    }
                    break;
                case KoutenType.Nbun: // N分割
                    if (!(pinfo.Data is DbKoutenNbunData))
                    { 
                        return false;
                    }
                    if (!(koutenData is DbKoutenNbunData))
                    { 
                        return false;
                    }
                    DbKoutenNbunData nbun = pinfo.Data as DbKoutenNbunData;
                    DbKoutenNbunData nbunput = koutenData as DbKoutenNbunData;
                    nbun.ANo = nbunput.ANo;
                    nbun.BNo = nbunput.BNo;
                    // Bun is copied along with the point fields; it is the count GetNbunLabel
                    // receives as nBun wherever callers pass it on.
                    nbun.Bun = nbunput.Bun;
                    nbun.SNo = nbunput.SNo;
                    nbun.SName = nbunput.SName;
                    if (!Database.InsertOrUpdate(nbun))
                    { 
                        return false;
                    }
                    break;
                case KoutenType.Sui: // 水準
                    if (!(pinfo.Data is DbKoutenSuiData))
                    { 
                        return false;
                    }
                    if (!(koutenData is DbKoutenSuiData))
                    { 
                        return false;
                    }
                    DbKoutenSuiData sui = pinfo.Data as DbKoutenSuiData;
                    DbKoutenSuiData suiput = koutenData as DbKoutenSuiData;
                    sui.ANo = suiput.ANo;
                    sui.BNo = suiput.BNo;
                    // Two flags and two distances are copied for this type in addition to the
                    // point numbers and names.
                    sui.IsPlus = suiput.IsPlus;
                    sui.Length = suiput.Length;
                    sui.IsLeft = suiput.IsLeft;
                    sui.Width = suiput.Width;
                    sui.INo = suiput.INo;
                    sui.IName = suiput.IName;
                    sui.MNo = suiput.MNo;
                    sui.MName = suiput.MName;
                    if (!Database.InsertOrUpdate(sui))
                    { 
                        return false;
                    }
                    break;
                case KoutenType.Ten2: // 点２物
                    if (!(pinfo.Data is DbKoutenTen2Data))
                    { 
                        return false;
                    }
                    if (!(koutenData is DbKoutenTen2Data))
                    { 
                        return false;
                    }
                    DbKoutenTen2Data ten2 = pinfo.Data as DbKoutenTen2Data;
                    DbKoutenTen2Data ten2put = koutenData as DbKoutenTen2Data;
                    ten2.ANo = ten2put.ANo;
                    ten2.AAng = ten2put.AAng;
                    ten2.BNo = ten2put.BNo;
                    ten2.BAng = ten2put.BAng;
                    ten2.PNo = ten2put.PNo;
                    ten2.PName = ten2put.PName;
                    if (!Database.InsertOrUpdate(ten2))
                    { 
                        return false;
                    }
                    break;
                case KoutenType.Ten4: // 点４物
                    if (!(pinfo.Data is DbKoutenTen4Data))
                    { 
                        return false;
                    }
                    if (!(koutenData is DbKoutenTen4Data))
                    { 
                        return false;
                    }
                    DbKoutenTen4Data ten4 = pinfo.Data as DbKoutenTen4Data;
                    DbKoutenTen4Data ten4put = koutenData as DbKoutenTen4Data;
                    ten4.ANo = ten4put.ANo;
                    ten4.BNo = ten4put.BNo;
                    // The AB and CD pairs each carry their own side flag and width.
                    ten4.ABLeft = ten4put.ABLeft;
                    ten4.ABWidth = ten4put.ABWidth;
                    ten4.CNo = ten4put.CNo;
                    ten4.DNo = ten4put.DNo;
                    ten4.CDLeft = ten4put.CDLeft;
                    ten4.CDWidth = ten4put.CDWidth;
                    ten4.PNo = ten4put.PNo;
                    ten4.PName = ten4put.PName;
                    if (!Database.InsertOrUpdate(ten4))
                    { 
                        return false;
                    }
                    break;
                // With an unknown type, only the info row is saved and the call still reports
                // success.
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// 指定データ取得位置の工程情報データを削除する
        /// </summary>
        /// <param name="idx">データ取得位置</param>
        public bool DelInfoData(int idx)
        {
            // Deletes in order: detail row, then info row, then list entry. A failure at any step
            // returns false and leaves the later steps undone.
            if (!IsExistData(idx))
            {
                return false;
            }
            KoutenPartInfo pInfo = _pInfoList[idx];

            // 基本情報を削除
            if (pInfo.Data != null)
            {
            // The detail row is re-read by its own Id and deleted as fetched, not as the cached
            // object.
            WhereSelector ws = WhereSelector.Gen("Id", pInfo.Data.Id);
            switch (pInfo.Type)
            {
                case KoutenType.En2: // 円２物
                    DbKoutenEn2Data en2 = Database.SelectFirst<DbKoutenEn2Data>(ws);
                    // If the detail row is no longer in the table, false is returned and the info
                    // row and list entry are kept.
                    if(en2 == null)
                        return false;
                    if (!Database.Delete(en2))
                    {
                        return false;
                    }
                    break;
                case KoutenType.Ensen: // 円と線
                    DbKoutenEnsenData ensen = Database.SelectFirst<DbKoutenEnsenData>(ws);
                    if(ensen == null)
                        return false;
                    if (!Database.Delete(ensen))
                    {
                        return false;
                    }
                    break;
                case KoutenType.Nbun: // N分割
                    DbKoutenNbunData nbun = Database.SelectFirst<DbKoutenNbunData>(ws);
                    if(nbun == null)
                        return false;
                    if (!Database.Delete(nbun))
                    {
                        return false;
                    }
                    break;
                case KoutenType.Sui: // 水準
                    DbKoutenSuiData sui = Database.SelectFirst<DbKoutenSuiData>(ws);
                    if(sui == null)
                        return false;
                    if (!Database.Delete(sui))
                    {
                        return false;
                    }
                    break;
                case KoutenType.Ten2: // 点２物
                    DbKoutenTen2Data ten2 = Database.SelectFirst<DbKoutenTen2Data>(ws);
                    if(ten2 == null)
                        return false;
                    if (!Database.Delete(ten2))
                    {
                        return false;
                    }
                    break;
                case KoutenType.Ten4: // 点４物
                    DbKoutenTen4Data ten4 = Database.SelectFirst<DbKoutenTen4Data>(ws);
                    if(ten4 == null)
                        return false;
                    if (!Database.Delete(ten4))
                    {
                        return false;
                    }
                    break;
                default:
                    break;
            }
            }

            // 工程情報を削除
            if (!Database.Delete(pInfo.Info))
            {
                // Reached after the detail row is already gone, so the info row remains with no
                // detail row. OpenData would skip that info row on the next load.
                return false;
            }

            // リストから削除
            _pInfoList.RemoveAt(idx);

            // 削除した時は現在箇所を前(番号が小さくなる方向）に移す
            SetCurrentIdx(
                IsExistData(CurrentIdx() - 1) ? 
                    CurrentIdx() - 1 : 
                    CurrentIdx());

            // The position moved back one when an entry exists before it. This uses the current
            // position, not idx: with current 4 and idx 1 removed, it becomes 3, the same record
            // shifted down. Current 0 stays 0, which is invalid once the only entry is removed.
            return true;
        }

        /// <summary>
        /// 工程データを返す（点４点用）
        /// </summary>
        /// <param name="row">工程データ情報保存結果を求める場合は保存データをセットして呼ぶ</param>
        public bool GetKoutenData(ref DbKoutenTen4Data row)
        {
            // Requires a valid current position, a Ten4 type and a Ten4 object. On success, row is
            // set to the cached object itself, so edits to it change the list without saving. On
            // failure, row is left untouched.
            if (!IsExistData())
            {
                return false;
            }
            KoutenPartInfo pInfo = _pInfoList[_currentIdx];
            if (pInfo.Type != KoutenType.Ten4)
            {
                return false;
            }
            if (!(pInfo.Data is DbKoutenTen4Data))
            {
                return false;
            }
            row = pInfo.Data as DbKoutenTen4Data;
            return true;
        }
        /// <summary>
        /// 工程データを返す（点２点用）
        /// </summary>
        /// <param name="row">工程データ情報保存結果を求める場合は保存データをセットして呼ぶ</param>
        public bool GetKoutenData(ref DbKoutenTen2Data row)
        {
            // Same pattern as the Ten4 overload. A null Data fails the class test, so entries
            // loaded without a detail row return false.
            if (!IsExistData())
            {
                return false;
            }
            KoutenPartInfo pInfo = _pInfoList[_currentIdx];
            if (pInfo.Type != KoutenType.Ten2)
            {
                return false;
            }
            if (!(pInfo.Data is DbKoutenTen2Data))
            {
                return false;
            }
            row = pInfo.Data as DbKoutenTen2Data;
            return true;
        }
        /// <summary>
        /// 工程データを返す（円２点用）
        /// </summary>
        /// <param name="row">工程データ情報保存結果を求める場合は保存データをセットして呼ぶ</param>
        public bool GetKoutenData(ref DbKoutenEn2Data row)
        {
            // Returns false when the current entry is of another type, even if a row of that type
            // exists elsewhere in the list.
            if (!IsExistData())
            {
                return false;
            }
            KoutenPartInfo pInfo = _pInfoList[_currentIdx];
            if (pInfo.Type != KoutenType.En2)
            {
                return false;
            }
            if (!(pInfo.Data is DbKoutenEn2Data))
            {
                return false;
            }
            row = pInfo.Data as DbKoutenEn2Data;
            return true;
        }
        /// <summary>
        /// 工程データを返す（N分割）
        /// </summary>
        /// <param name="row">工程データ情報保存結果を求める場合は保存データをセットして呼ぶ</param>
        public bool GetKoutenData(ref DbKoutenNbunData row)
        {
            // Hands out the cached N-division object, whose Bun value callers can pass to
            // GetNbunLabel.
            if (!IsExistData())
            {
                return false;
            }
            KoutenPartInfo pInfo = _pInfoList[_currentIdx];
            if (pInfo.Type != KoutenType.Nbun)
            {
                return false;
            }
            if (!(pInfo.Data is DbKoutenNbunData))
            {
                return false;
            }
            row = pInfo.Data as DbKoutenNbunData;
            return true;
        }
        /// <summary>
        /// 工程データを返す（水準）
        /// </summary>
        /// <param name="row">工程データ情報保存結果を求める場合は保存データをセットして呼ぶ</param>
        public bool GetKoutenData(ref DbKoutenSuiData row)
        {
            // The ref value is replaced only on success, so callers can pre-set a default and
            // check the result.
            if (!IsExistData())
            {
                return false;
            }
            KoutenPartInfo pInfo = _pInfoList[_currentIdx];
            if (pInfo.Type != KoutenType.Sui)
            {
                return false;
            }
            if (!(pInfo.Data is DbKoutenSuiData))
            {
                return false;
            }
            row = pInfo.Data as DbKoutenSuiData;
            return true;
        }
        /// <summary>
        /// 工程データを返す（円と線）
        /// </summary>
        /// <param name="row">工程データ情報保存結果を求める場合は保存データをセットして呼ぶ</param>
        public bool GetKoutenData(ref DbKoutenEnsenData row)
        {
            // The last of the six type-specific readers; all share the same three checks in the
            // same order.
            if (!IsExistData())
            {
                return false;
            }
            KoutenPartInfo pInfo = _pInfoList[_currentIdx];
            if (pInfo.Type != KoutenType.Ensen)
            {
                return false;
            }
            if (!(pInfo.Data is DbKoutenEnsenData))
            {
                return false;
            }
            row = pInfo.Data as DbKoutenEnsenData;
            return true;
        }

        /// <summary>
        /// 点番号から座標を取得する
        /// </summary>
        /// <param name="pno">点番号</param>
        /// <param name="coord">取得した座標</param>
        public bool GetPnt(int pno, ref DbCoordinateExt coord)
        {
            // Point numbers of 0 or less are rejected without a query; coord is set to null on
            // every failure path.
            if (pno <= 0)
            {
                coord = null;
                return false;
            }

            // Takes the first row whose No matches; duplicates are not detected.
            DbCoordinateExt ret = Database.SelectFirst<DbCoordinateExt>(
                WhereSelector.Gen("No", pno));
            if (ret == null)
            {
                coord = null;
                return false;
            }

            coord = ret;
            return true;
        }

        /// <summary>
        /// 点名座標を登録する
        /// </summary>
        /// <param name="pno">点番号</param>
        /// <param name="pname">点名</param>
        /// <param name="xyz">XYZ座標</param>
        public async Task<bool> PutPnt(List<int> pno, List<string> pname, List<Xyz> xyz)
        {
            // The three lists are read in parallel by index, so pname and xyz must be at least as
            // long as pno. Entries with a number of 0 or less are skipped, and only X and Y of
            // each Xyz are passed on.
            List<DbCoordinateExt> coordList = new List<DbCoordinateExt>();
            for (int i = 0; i < pno.Count; i++)
            {
                if (0 < pno[i])
                {
                    coordList.Add(new DbCoordinateExt(
                            pno[i],   
                            pname[i],
                            xyz[i].X, 
                            xyz[i].Y, 
                            Melvovex.Constant.Empty));
                }
            }

            // The result is whatever the confirmed list add in CoordDataModel reports.
            return await CoordDataModel.Instance().AddCoordListWithConfirm(coordList);
        }

        public async Task<bool> PutPnt(int pno, string pname, double x, double y)
        {
            // A point number of 0 or less returns false without calling CoordDataModel.
            if (pno <= 0)
            {
                return false;
            }
            DbCoordinateExt coord = new DbCoordinateExt(
                            pno,
                            pname,
                            x,
                            y,
                            Melvovex.Constant.Empty);
            return await CoordDataModel.Instance().AddCoordWithConfirm(coord);
        }

        /// <summary>
        /// N分割の点リストを取得する
        /// </summary>
        public static void GetNbunLabel(int pno, string pname, int nBun, out List<int> pnos, out List<string> names)
        {
            // 増減
            int ajst = (ProjectManager.GetContainer<RegInput>()).Count == 0 ? 1 : -1;
            // n is the RegInput Displacement, used as is when Count is 0 and negated otherwise.
            // For example, Displacement 1 with Count 2 gives n = -1, so point numbers count down.
            int n = ajst * ProjectManager.GetContainer<RegInput>().Displacement;

            // The maximum name length; it sets how many characters are left for the number between
            // head and tail.
            int MaxPntLength = 16;
            pnos = new List<int>();
            names = new List<string>();

            // 追加
            MatchCollection mc = Regex.Matches(pname, @"[0-9]*");
            // The pattern also matches empty strings, which the loop skips. The last non-empty
            // digit run wins, so in "A12B34" the run "34" is the one stepped.
            Match isNum = null;
            foreach (Match m in mc)
            {
                if (m.Value != "")
                {
                    // Writes each digit run to the console; this has no effect on the result.
                    Console.WriteLine(m.Value);
                    isNum = m;
                }
            }
            if (isNum != null)
            {
                // Worked example: for pname "P007", ns is 1, nl is 3, fmt is "D3", snum is 7, head
                // is "P", tail is empty and nMod is 15.
                int ns = isNum.Index;                     // N分割の文字内の数字の開始位置
                int nl = isNum.Value.Length;              // N分割の文字内の数字の長さ
                string fmt = "D" + nl.ToString();         // 数字を固定長で文字化(ゼロ埋め)するためのフォーマット
                long snum = long.Parse(isNum.Value);      // N分割の文字から数字を取り出し
                string head = pname.Substring(0, (ns));   // foreach文の最初の数字以降の文字
                string tail = pname.Substring(ns + nl);   // foreach文の最後の数字以降の文字
                int nMod = MaxPntLength - (head.Length + tail.Length); // 指定された点名長から引いた長さ（先頭分と後方分余白）
                // Produces up to nBun entries, stopping early once the point number drops below 1.
                for (int i = 0; i < nBun; i++)
                {
                    if (pno < 1) { break; }                // 点番号は1以上なのでそれ未満の場合はおしまい
                    // A negative snum (after counting down past 0), or no room left when head plus
                    // tail reach 16 characters, gives head plus tail with no digits.
                    if ((snum < 0) || (!(0 < nMod)))        // 先頭文字分と後続文字分の文字で最大の文字数を超える
                    {                                       // 点名数値の差を求める際に先頭・後続文字をなくすことで
                                                            // 1から順番に放射展開するのと同じになる。
                        names.Add(head + tail); pnos.Add(pno);
                    }
                    else if(nMod < snum.ToString().Length)     // 余白分に入りきらない
                    {                                       // 点名数値の差を求める際に文字数が溢れた分は先頭から削除する
                                                            // 1から順番に放射展開するのと同じになる。
                        // 余白分の文字を超えている場合は計算用の数値は桁数を溢れたらその数分先頭から
                        snum = long.Parse(snum.ToString().Substring(snum.ToString().Length - nMod));
                        // The number was cut to its last nMod digits. For example, nMod 2 and snum
                        // 123 give 23, and later steps continue from 23.
                        names.Add(head + snum.ToString(fmt) + tail); pnos.Add(pno);
                    }
                    else
                    {                                       // 普通
                        // Zero-padded to the original digit width. Longer numbers print in full:
                        // with "P007" and n = 1, the names are P007, P008 and so on, and "D3"
                        // prints 1000 as "1000".
                        names.Add(head + snum.ToString(fmt)  + tail); pnos.Add(pno);
                    }
                    // The point number and the name number step together by n, so each name
                    // follows its point number.
                    pno  += n;                              // 20210219:変更 今までの仕様は先頭文字はそのまま×これだと先頭数値の加減が伝播しない
                    snum += n;                              //                                                                 伝播するのが正、カウント有なので分割数-1する n*(nBun-1)
                }
            }
            else
            {
                // With no digits in the name, every entry repeats pname and only the point numbers
                // step.
                for (int i = 0; i < nBun; i++)
                {
                    if (pno < 1) { break; }
                    pnos.Add(pno);
                    names.Add(pname);
                    pno += n;
                }
            }
        }
    }
}
