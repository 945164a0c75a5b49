/*
 * Keeps every stored observation record in memory and adds or updates one record for each
 * combination of instrument, backsight and collimated point. AddFieldBookData first registers the
 * three points through CoordDataModel, then turns their point numbers into ids. It then looks in
 * CurrentFieldBooks for a record with that id triple and reuses it if found. Angles given in DMS
 * are stored as radians. The shared instance loads all records when it is created, and
 * InitFieldBookList reloads them.
 */
using System.Collections.Generic;
using System.Linq;
using Melvovex.Calc;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;

namespace ProjectSally.Model
{
    public class FieldBookDataModel : BaseModel
    {
        private List<DbFieldBook> _currentFieldBooks = new List<DbFieldBook>();
        private static FieldBookDataModel _instance;

        public List<DbFieldBook> CurrentFieldBooks
        {
            get { return _currentFieldBooks; }
            // Assigning a new list goes through BaseModel's Set; adding items to the existing list
            // does not pass through this setter.
            set { Set(ref _currentFieldBooks, value); }
        }

        /// <summary>
        /// コンストラクタ（初期化）
        /// </summary>
        private FieldBookDataModel()
        {
            InitFieldBookList();
        }

        /// <summary>
        /// シングルトンインスタンス取得
        /// </summary>
        /// <returns></returns>
        public static FieldBookDataModel Instance()
        {
            if (_instance == null) _instance = new FieldBookDataModel();
            return _instance;
        }

        /// <summary>
        /// 観測データ初期化
        /// </summary>
        public void InitFieldBookList()
        {
            CurrentFieldBooks = Database.Select<DbFieldBook>().ToList();
        }

        /// <summary>
        /// 観測データ追加
        /// </summary>
        /// <param name="inst">器械点</param>
        /// <param name="backsight">後視点</param>
        /// <param name="collimation">視準点</param>
        /// <param name="ha">水平角</param>
        /// <param name="va">鉛直角</param>
        /// <param name="sd">斜距離</param>
        /// <returns>true=成功時、false=失敗時</returns>
        public bool AddFieldBookData(DbCoordinateExt inst, DbCoordinateExt backsight, DbCoordinateExt collimation, double ha, double va, double sd)
        {
            var coordDataModel = CoordDataModel.Instance();
            // Points are added in order, and the method stops at the first one that fails, before
            // any observation record is looked up or changed.
            if (!coordDataModel.AddCoord(inst)) return false;
            if (!coordDataModel.AddCoord(backsight)) return false;
            if (!coordDataModel.AddCoord(collimation)) return false;

            // Ids are read back by point number only after the points have been added.
            var instId = CoordDataModel.GetPoint(inst.No).Id;
            var backsightId = CoordDataModel.GetPoint(backsight.No).Id;
            var collimationId = CoordDataModel.GetPoint(collimation.No).Id;

            var fb = GetExistData(instId, backsightId, collimationId);
            if (fb == null)
            {
                // A new record is added to CurrentFieldBooks, so another call with the same
                // triple before a reload finds and updates it.
                fb = new DbFieldBook(instId, backsightId, collimationId);
                CurrentFieldBooks.Add(fb);
            }

            // ha and va arrive in DMS form and are stored in radians; sd is stored as given.
            fb.HorizontalAngle = AngUtil.DmsToRad(ha);
            fb.VerticalAngle = AngUtil.DmsToRad(va);
            fb.SlopeDistance = sd;

            //DB登録
            return Database.InsertOrUpdate(fb);
        }

        /// <summary>
        /// DB検索
        /// </summary>
        /// <param name="iid">器械点ID</param>
        /// <param name="bid">後視点ID</param>
        /// <param name="cid">視準点ID</param>
        /// <returns>DB検索結果</returns>
        private DbFieldBook GetExistData(int iid, int bid, int cid)
        {
            // Matching needs all three ids in their roles, so the same points with backsight and
            // collimated swapped form a separate record.
            return (from x in CurrentFieldBooks
                    where x.InstrumentId == iid && x.BacksightId == bid && x.CollimationId == cid
                    select x).FirstOrDefault();
        }
    }
}
