/*
 * A singleton that caches the survey records of one part: target point entries, known point
 * entries, and the sighting list of the currently selected target point. The tables hold only ids
 * and kinds, and the full rows are read from the database on demand. The expected call order is
 * Instance, then OdanDataLoad(partId), then GetTpCnt, GetTpHoho or KichiRead, then TpDataSet(idx),
 * then GetSijunCnt and KansokuRead. All tables and counters are static, so every caller shares the
 * same state and each load or selection overwrites it.
 */
using System.Collections.Generic;
using System.Linq;

using Melvovex.Database;
using ProjectSally;
using ProjectSally.Model;
using ProjectSally.DatabaseExtensions;

namespace ProjectSally.Model
{
    public class OdanSrvDataModel
    {
        private static OdanSrvDataModel _instance;  /* singleton */
        /// <summary>
        /// Holds TP_MAX slots, created once by the constructor; Knd marks whether a slot holds
        /// data.
        /// </summary>
        private static List<TpRec> _TpTbl;      /* 目標点 */
        private static int _TpCnt;              /* 目標点件数 */
        /// <summary>
        /// Index of the target point last passed to TpDataSet.
        /// </summary>
        private static int _TpIdx = 0;          /* 最後に参照したデータ */
        /// <summary>
        /// Slot 0 holds the setti entry of the selected target point and the following slots hold
        /// its sighting rows.
        /// </summary>
        private static List<SijunRec> _SijunTbl;  /* 視準点 */
        private static int _SijunCnt;           /* 視準情報件数（主設定含む） */
        private static List<KichiRec> _KichiTbl; /* 既知点 */
        private static int _KichiCnt;           /* 既知点件数 */

        /*************************************************************************
        機　　能： OdanSrvDataModel クラスのコンストラクタ
        返　　値： なし
        引　　数：
                    なし
        注　　意：
                  なし
        *************************************************************************/
        private OdanSrvDataModel()
        {
            // The tables are filled to a fixed size once so that callers can address entries by
            // position; later loads only overwrite Knd and ids and never add or remove slots.
            _TpTbl = new List<TpRec>();
            for (int i = 0; i < OdanSurveyModel.TP_MAX; i++)
                _TpTbl.Add(new TpRec());

            _SijunTbl = new List<SijunRec>();
            for (int i = 0; i < OdanSurveyModel.SIJUNTEN_MAX; i++)
                _SijunTbl.Add(new SijunRec());

            _KichiTbl = new List<KichiRec>();
            for (int i = 0; i < OdanSurveyModel.KICHITEN_MAX; i++)
                _KichiTbl.Add(new KichiRec());
        }
        /*************************************************************************
        機　　能： singleton インスタンスを取得する

        返　　値： OdanSrvDataModel        singleton インスタンス

        引　　数：
                    なし
        注　　意：
                  なし
        *************************************************************************/
        public static OdanSrvDataModel Instance()
        {
            if (_instance == null)
            {
                _instance = new OdanSrvDataModel();
            }

            return _instance;
        }
        /******************************************************************************
        機　　能：  現在の 機準情報を _TpTbl _KichiTblに書く
        *******************************************************************************/
        public int OdanDataLoad(int partId)
        {
            int i;

            // The counters are reset so that a load replaces the previous part's data instead of
            // appending to it.
            _TpCnt = 0;
            _SijunCnt = 0;
            _KichiCnt = 0;
            _TpIdx = 0;

            // The sighting table is not cleared here, only its count; TpDataSet clears it when a
            // target point is selected.
            for (i = 0; i < OdanSurveyModel.TP_MAX; i++)
            {
                _TpTbl[i].Knd = Otbl_Knd.OMiteigi;
            }

           
            for (i = 0; i < OdanSurveyModel.KICHITEN_MAX; i++)
            {
                _KichiTbl[i].Knd = Otbl_Knd.OMiteigi;
            }
            // 目標点情報
            DbOdanHeadJoho headRow = OdanSurveyModel.Instance().HeadRead(partId); 
            // If the part has no head record, the method still returns 0, with both tables marked
            // undefined and all counts at zero.
            if(headRow != null)
            {
                //既知点情報
                var kichiSelector = WhereSelector.Gen("PartId", partId);
                var kichiList = Database.Select<DbOdanKichiJoho>(kichiSelector).OrderBy(x => x.Id);
                foreach(var kichi_row in kichiList)
                {
                    // Rows past KICHITEN_MAX get no slot.
                    if (_KichiCnt < OdanSurveyModel.KICHITEN_MAX)
                    {
                        _KichiTbl[_KichiCnt].Knd = Otbl_Knd.OKizon;
                        _KichiTbl[_KichiCnt].TblId = kichi_row.Id;
                    }
                    _KichiCnt++;
                }
                // 設定
                var settiSelector = WhereSelector.Gen("PartId", partId);
                // Each setti row, in Id order, becomes one target point entry; Snm and Hoho are
                // copied so that GetTpHoho works without another query.
                var settiList = Database.Select<DbOdanSettiJoho>(settiSelector).OrderBy(x => x.Id);
                foreach(var setti in settiList)
                {
                    _TpTbl[_TpCnt].Knd = Otbl_Knd.OKizon;
                    _TpTbl[_TpCnt].SettiId = setti.Id;
                    _TpTbl[_TpCnt].Snm = setti.Snm;
                    _TpTbl[_TpCnt].Hoho = setti.Hoho;
                    _TpCnt++;
                }
            }
            // This method always returns 0, so callers cannot use the result to tell whether a
            // head record was found.
            return 0;
        }
        /*************************************************************************
          機　　能：　Kichitblの内容読み込み
                      引数の idx  テーブルの先頭からの順番
          返　値：　  DbOdanKichiJoho

        **************************************************************************/
        public DbOdanKichiJoho KichiRead(int idx ) 
        {
            // idx is a table position, not a database id; an undefined slot yields null without a
            // query.
            if (_KichiTbl[idx].Knd == Otbl_Knd.OKizon)
            {
                int tblid = _KichiTbl[idx].TblId;
                var selector = WhereSelector.Gen("Id", tblid);
                    return Database.SelectFirst<DbOdanKichiJoho>(selector);
            }
            else return null;
        }
        /*************************************************************************
          機　　能：　Kichitblの件数取得
          返　値：　  KichiCnt

        **************************************************************************/
        public int GetKichiCnt()
        {
            return _KichiCnt;
        }

        /******************************************************************************
        機　　能：  SijunTblの先頭に目標にした情報をセットする
        *******************************************************************************/
        public int TpDataSet(int idx)
        {
            int tblid;

            _TpIdx = idx;
            // All sighting slots are cleared in both branches so that no entry from an earlier
            // selection survives.
            _SijunCnt = 0;

            if (_TpTbl[idx].Knd == Otbl_Knd.OMiteigi)
            {
                for (int j = 0; j < OdanSurveyModel.SIJUNTEN_MAX; j++)
                {
                    _SijunTbl[j].Knd = Otbl_Knd.OMiteigi;
                }
            }
            else
            {
                for (int j = 0; j < OdanSurveyModel.SIJUNTEN_MAX; j++)
                {
                    _SijunTbl[j].Knd = Otbl_Knd.OMiteigi;
                }
                tblid = _TpTbl[idx].SettiId;
                // Example: a setti with three sighting rows gives count 4, with slot 0 as OsettiD
                // and slots 1 to 3 as OsijunD, ordered by SettiOrderNo.
                _SijunTbl[_SijunCnt].Knd = Otbl_Knd.OsettiD;
                _SijunTbl[_SijunCnt].TblId = tblid;
                _SijunCnt++;
                // 視準情報を取得して設定テーブル登録
                {
                    var selector = WhereSelector.Gen("SettiId", tblid);
                    var kichiList = Database.Select<DbOdanSijunJoho>(selector).OrderBy(x => x.SettiOrderNo);
                    foreach (var kichi in kichiList)
                    {
                        _SijunTbl[_SijunCnt].Knd = Otbl_Knd.OsijunD;
                        _SijunTbl[_SijunCnt].TblId = kichi.Id;
                        _SijunCnt++;
                    }
                }
            }
            return 0;
        }



        /*************************************************************************
        機　　能： tp_tblの件数取得

        返　　値： int  件数

        引　　数：
                  なし        
        *************************************************************************/
        public int GetTpCnt()
        {
            return _TpCnt;
        }

        /*************************************************************************
        機　　能： tp_tblの種別取得

        返　　値： SettiType  設置方法

        引　　数：
                 int idx     
        *************************************************************************/
        public SettiType GetTpHoho(int idx)
        {
            // Hoho is stored as read from the setti row and cast here to SettiType.
            return (SettiType)_TpTbl[idx].Hoho;
        }
        /*************************************************************************
        機　　能： tp_tblの内容とsiji_tbl の内容読み込み
                   引数の idx  テーブルの先頭からの順番
        返　値：　int  成功の場合は 0

        *************************************************************************/
        public int KansokuRead(int idx, out OInput_Work data)
        {
            data = new OInput_Work();
            // A setti slot fills data.Setti and a sighting slot fills data.Sijun, and the other
            // one stays unset; an undefined slot returns 1 with only an empty data.
            if(_SijunTbl[idx].Knd == Otbl_Knd.OsettiD)
            {
                data.Knd = Otbl_Knd.OsettiD;
                int tblid = _SijunTbl[idx].TblId;
                var selector = WhereSelector.Gen("Id", tblid);
                data.Setti = Database.SelectFirst<DbOdanSettiJoho>(selector);
                return 0;
            }
            else if (_SijunTbl[idx].Knd == Otbl_Knd.OsijunD)
            {
                data.Knd = Otbl_Knd.OsijunD;
                int tblid = _SijunTbl[idx].TblId;
                var selector = WhereSelector.Gen("Id", tblid);
                data.Sijun  = Database.SelectFirst<DbOdanSijunJoho>(selector);
                return 0;

            }

            return 1;
        }

        /*************************************************************************
        機　　能： SijunTblの件数取得
        返　　値： int  件数

        引　　数：
                  なし
        注　　意：
                  なし
        *************************************************************************/
        public int GetSijunCnt()
        {
            // This value counts the setti entry too, so it is one more than the number of sighting
            // rows.
            return _SijunCnt;

        }
        
    }//end OdanSrvDataModel

}//end namespace
