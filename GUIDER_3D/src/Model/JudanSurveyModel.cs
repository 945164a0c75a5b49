/*
 * Keeps the in-memory working state for one part's survey and mirrors it to database rows and to
 * the project's stored settings. JdanDataLoad resets every table and reloads them from the
 * database. The o-side and f-side record tables hold the main records, and the _tpOuro flag
 * chooses which pair most methods read and change, so SetTpOuro must be called before them.
 * KansokuLoad then builds the per-record entry list that KansokuRead, KansokuWrite, KansokuIns and
 * KansokuDel work on by index, with each edit applied to the matching database row. Other methods
 * convert between distances and station number plus offset and manage stored settings lists.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Melvovex.Database;

using ProjectSally;
using ProjectSally.ViewModel;
using Melvovex.Calc;








namespace ProjectSally.Model
{
    /// <summary>
    /// One shared, lazily created object whose table state stays in place between screens until
    /// JdanDataLoad resets it.
    /// </summary>
    public class JudanSurveyModel
    {
        /// <summary>
        /// Created on the first call to Instance and returned on every later call.
        /// </summary>
        private static JudanSurveyModel _instance;

        /// <summary>
        /// Part key stamped on every row this class inserts and used to filter every part-level
        /// query; set only by JdanDataLoad.
        /// </summary>
        private int _partId;

        /// <summary>
        /// Working copy of Sta_Pic, Cal_Pic and Sok_Name; the station and name conversions near the
        /// end of the class read from it.
        /// </summary>
        private JdnKanJokyo _kanJoky = new JdnKanJokyo();
        private DatabaseExtensions.DbJudanBMJoho _bm_Joho = new DatabaseExtensions.DbJudanBMJoho();


        /// <summary>
        /// True selects the o-side tables (_oTpTbl, _oNmTbl, _oTpIdx) and false the f-side ones;
        /// nearly every record and name method branches on it.
        /// </summary>
        private bool _tpOuro;
        /// <summary>
        /// Current record index in _oTpTbl; it can equal the count, which points at a record not
        /// yet written.
        /// </summary>
        private int _oTpIdx;
        private int _fTpIdx;
        /// <summary>
        /// Record lists; a Kizon entry refers to a stored setti row through SettiId, and an Ins_Dat
        /// entry exists only in memory until it is written.
        /// </summary>
        private List<JdnTpRec> _oTpTbl = new List<JdnTpRec>();
        private List<JdnTpRec> _fTpTbl = new List<JdnTpRec>();
        private J_KKND _kan_Knd;
        private J_SKND _sok_Knd;
        /// <summary>
        /// Entries for the current record: index 0 is its Setti row and the rest are its Sijun rows
        /// in OrderNo order.
        /// </summary>
        private List<JdnSijunRec> _sjnTbl = new List<JdnSijunRec>();
        private List<JdnKsnRec> _ksnTbl = new List<JdnKsnRec>();
        private List<JdnSokuRec> _oSkTbl = new List<JdnSokuRec>();
        /// <summary>
        /// Unlike the other lists, this holds full row objects built in memory, with Got marking a
        /// match on the f side, rather than references to stored rows.
        /// </summary>
        private List<DatabaseExtensions.DbJudanJsokuJoho> _fSkTbl = new List<DatabaseExtensions.DbJudanJsokuJoho>();
        /// <summary>
        /// Name lists sorted by TpIdx, then Tuika, and trimmed to at most five entries by
        /// AddTpName.
        /// </summary>
        private List<JdnNameRec> _oNmTbl = new List<JdnNameRec>();
        private List<JdnNameRec> _fNmTbl = new List<JdnNameRec>();
        /// <summary>
        /// Shared value loaded from RegJudan.Fs, updated by KansokuWrite and written back only by
        /// JdanDataFini.
        /// </summary>
        private double _comFs;
        private int _comKh;
        private bool _stnInp;
        private List<JdnSijunsRec> _sjnsTbl = new List<JdnSijunsRec>();

        /// <summary>
        /// Tuika values recorded by FukuSokuLoad; they keep their previous value when no matching
        /// row is found.
        /// </summary>
        private double _oSbmLen = 0;
        private double _oEbmLen = 0;

        #region public member

        /// <summary>
        /// Cap on each record list; AddTpData stops adding at this count and the index setters stop
        /// at JTP_MAX - 1.
        /// </summary>
        public static readonly int JTP_MAX = 100;
        public static readonly int JSIJUN_MAX = 201;
        public static readonly int JKESSEN_MAX = 500;
        public static readonly int JSOKU_MAX = 200;
        public string PartName { get; set; }
        #endregion


        #region 観測準備固有


        #region 追加測点固有


        public string SeekTp_Sok_Name { get; set; }
        public double SeekTp_Tuika { get; set; }

        public int Seek_SelectedId { get; set; }
        public int SeekTp_SelectedId { get; set; }
        #endregion

        #endregion





        #region 共通関数


        /// <summary>
        /// Private so that Instance is the only way to get an object.
        /// </summary>
        private JudanSurveyModel() { }

        public static JudanSurveyModel Instance()
        {
            if (_instance == null)
            {
                _instance = new JudanSurveyModel();
            }
            return _instance;
        }

        /// <summary>
        /// Copies the settings into the existing _kanJoky object, so any caller already holding
        /// that object through GetKanJokyo sees the new values.
        /// </summary>
        public void InitKanJokyo()
        {
            var reg = ProjectManager.GetContainer<RegOdan>();

            _kanJoky.Sta_Pic = reg.Sta;
            _kanJoky.Cal_Pic = reg.Cal;
            _kanJoky.Sok_Name = reg.FKname;

        }
        /// <summary>
        /// Writes the three values back, then stores the container again so the change is kept.
        /// </summary>
        private void SaveKanJokyo(JdnKanJokyo jokyo)
        {
            var reg = ProjectManager.GetContainer<RegOdan>();

            reg.Sta = jokyo.Sta_Pic;
            reg.Cal = jokyo.Cal_Pic;
            reg.FKname = jokyo.Sok_Name;

            ProjectManager.SetContainer<RegOdan>(reg);
        }

        private void InitCommonFs()
        {
            var reg = ProjectManager.GetContainer<RegJudan>();

            _comFs = reg.Fs;
        }
        private void SaveCommonFs()
        {
            var reg = ProjectManager.GetContainer<RegJudan>();

            reg.Fs = _comFs;

            ProjectManager.SetContainer<RegJudan>(reg);
        }

        /// <summary>
        /// Replaces the caller's variable with a new object stamped with the current time, so
        /// whatever it held before is dropped.
        /// </summary>
        public void InitBMJoho(ref DatabaseExtensions.DbJudanBMJoho joho)
        {
            joho = new DatabaseExtensions.DbJudanBMJoho();
            joho.KansokuDate = DateTime.Now;
        }


        /// <summary>
        /// Order matters here: SetTpOuro is called before each group of setti rows because
        /// AddTpData and AddTpName put data into whichever table the flag selects. While rows load,
        /// _oTpIdx and _fTpIdx act as running counters, so each name record gets the index of the
        /// record it belongs to. SetNewTpIdx then moves each index one past the last record.
        /// Nothing is read from the database unless a BM row exists for the part, and the method
        /// returns true in every case.
        /// </summary>
        public bool JdanDataLoad(int partNo)
        {
            _partId = partNo;

            InitKanJokyo();
            InitCommonFs();
            InitBMJoho(ref _bm_Joho);

            // Every working value goes back to its default before any read, so nothing from a part
            // loaded earlier remains.
            _comKh = 0;
            _stnInp = true;

            _tpOuro = true;
            _oTpIdx = 0;
            _fTpIdx = 0;

            _oTpTbl = new List<JdnTpRec>();
            _fTpTbl = new List<JdnTpRec>();
            _sjnTbl = new List<JdnSijunRec>();
            _ksnTbl = new List<JdnKsnRec>();
            _oSkTbl = new List<JdnSokuRec>();
            _fSkTbl = new List<DatabaseExtensions.DbJudanJsokuJoho>();
            _oNmTbl = new List<JdnNameRec>();
            _fNmTbl = new List<JdnNameRec>();
            _sjnsTbl = new List<JdnSijunsRec>();

            _kan_Knd = J_KKND.TS;
            _sok_Knd = J_SKND.SOK;


            // The BM row acts as the marker that the part has stored data; without it the tables
            // stay empty.
            var bExist = HasBMJoho(_partId);
            if (bExist)
            {
                var new_selector = WhereSelector.Gen("PartId", _partId, Comparison.Equal);
                _bm_Joho = Database.SelectFirst<DatabaseExtensions.DbJudanBMJoho>(new_selector);


                // One OrderNo ordering is used for both setti and sijun queries.
                var tp_order = OrderBySelector.Gen("OrderNo");
                new_selector = WhereSelector.Gen("PartId", _partId, Comparison.Equal);
                new_selector.And("IsOuro", true, Comparison.Equal);
                IEnumerable<DatabaseExtensions.DbJudanSettiJoho> stTbl = Database.Select<DatabaseExtensions.DbJudanSettiJoho>(new_selector, tp_order);

                SetTpOuro(true);
                _oTpIdx = 0;

                foreach (var tuple in stTbl)
                {
                    var addRec = new JdnTpRec();

                    addRec.Knd = JTbl_Knd.Kizon;

                    addRec.Kan_Knd = tuple.Kan_Knd;
                    addRec.Sok_Knd = tuple.Sok_Knd;
                    addRec.Sok_Name = tuple.Sok_Name;
                    addRec.Tuika = tuple.Tuika;

                    addRec.SettiId = tuple.Id;

                    AddTpData(addRec);


                    // Each stored sijun row of this setti row becomes a name candidate; AddTpName
                    // may drop it as a duplicate name or when the list grows past five.
                    new_selector = WhereSelector.Gen("SettiId", tuple.Id, Comparison.Equal);
                    IEnumerable<DatabaseExtensions.DbJudanSijunJoho> sjTbl = Database.Select<DatabaseExtensions.DbJudanSijunJoho>(new_selector, tp_order);

                    foreach (var a_tuple in sjTbl)
                    {
                        var name_rec = new JdnNameRec();
                        name_rec.TpIdx = _oTpIdx;
                        name_rec.Kan_Knd = a_tuple.Kan_Knd;
                        name_rec.Sok_Knd = a_tuple.Sok_Knd;
                        name_rec.Sok_Name = a_tuple.Sok_Name;
                        name_rec.Tuika = a_tuple.Tuika;

                        AddTpName(name_rec);
                    }

                    _oTpIdx++;
                }

                // The flag is still true here, so this places _oTpIdx after the last o-side
                // record.
                SetNewTpIdx();

                new_selector = WhereSelector.Gen("PartId", _partId, Comparison.Equal);
                new_selector.And("IsOuro", false, Comparison.Equal);
                stTbl = Database.Select<DatabaseExtensions.DbJudanSettiJoho>(new_selector, tp_order);

                // From here on the f-side tables are in use, and the flag stays false after the
                // method returns.
                SetTpOuro(false);
                _fTpIdx = 0;
                foreach (var tuple in stTbl)
                {
                    var addRec = new JdnTpRec();

                    addRec.Knd = JTbl_Knd.Kizon;

                    addRec.Kan_Knd = tuple.Kan_Knd;
                    addRec.Sok_Knd = tuple.Sok_Knd;
                    addRec.Sok_Name = tuple.Sok_Name;
                    addRec.Tuika = tuple.Tuika;

                    addRec.SettiId = tuple.Id;

                    AddTpData(addRec);


                    new_selector = WhereSelector.Gen("SettiId", tuple.Id, Comparison.Equal);
                    IEnumerable<DatabaseExtensions.DbJudanSijunJoho> sjTbl = Database.Select<DatabaseExtensions.DbJudanSijunJoho>(new_selector, tp_order);

                    foreach (var a_tuple in sjTbl)
                    {
                        var name_rec = new JdnNameRec();
                        name_rec.TpIdx = _fTpIdx;
                        name_rec.Kan_Knd = a_tuple.Kan_Knd;
                        name_rec.Sok_Knd = a_tuple.Sok_Knd;
                        name_rec.Sok_Name = a_tuple.Sok_Name;
                        name_rec.Tuika = a_tuple.Tuika;

                        AddTpName(name_rec);
                    }
                    _fTpIdx++;
                }

                SetNewTpIdx();


                // The selector is rebuilt with the part filter only, and both the kessen and jsoku
                // queries below use it.
                new_selector = WhereSelector.Gen("PartId", _partId, Comparison.Equal);
                IEnumerable<DatabaseExtensions.DbJudanKessenJoho> ksTbl = Database.Select<DatabaseExtensions.DbJudanKessenJoho>(new_selector);

                // Only row Ids are kept; KessenRead and SokuRead fetch the full rows again when
                // asked.
                foreach (var tuple in ksTbl)
                {
                    var addRec = new JdnKsnRec();
                    addRec.Knd = JTbl_Knd.Kizon;
                    addRec.TblId = tuple.Id;

                    _ksnTbl.Add(addRec);
                }

                IEnumerable<DatabaseExtensions.DbJudanJsokuJoho> skTbl = Database.Select<DatabaseExtensions.DbJudanJsokuJoho>(new_selector);

                foreach (var tuple in skTbl)
                {
                    var addRec = new JdnSokuRec();
                    addRec.Knd = JTbl_Knd.Kizon;
                    addRec.TblId = tuple.Id;

                    _oSkTbl.Add(addRec);
                }
            }


            return true;
        }
        /// <summary>
        /// Writes _comFs back to stored settings; without this call, changes made by KansokuWrite
        /// or SetComFs are not kept.
        /// </summary>
        public void JdanDataFini()
        {
            SaveCommonFs();
        }

        public JdnKanJokyo GetKanJokyo()
        {
            return _kanJoky;
        }
        /// <summary>
        /// Replaces the reference rather than copying fields, then stores the values in the project
        /// settings.
        /// </summary>
        public void PutKanJokyo(JdnKanJokyo jokyo)
        {
            _kanJoky = jokyo;
            SaveKanJokyo(_kanJoky);
        }

        public DatabaseExtensions.DbJudanBMJoho GetBM_Joho()
        {
            return _bm_Joho;
        }
        /// <summary>
        /// The caller's object is stamped with this part and the current time and kept as the
        /// current BM data. If a row exists, the stored row is fetched and only the name, value,
        /// date and Hoho fields are copied into it, so its key is kept; otherwise the caller's
        /// object is inserted as a new row.
        /// </summary>
        public void PutBM_Joho(DatabaseExtensions.DbJudanBMJoho bm)
        {
            bm.PartId = _partId;
            bm.KansokuDate = DateTime.Now;

            _bm_Joho = bm;


            bool result = false;
            if (HasBMJoho(_partId))
            {
                var ok = Database.SelectFirst<DatabaseExtensions.DbJudanBMJoho>(WhereSelector.Gen("PartId", _partId, Comparison.Equal));
                ok.KansokuDate = bm.KansokuDate;
                ok.Sbm_Name = bm.Sbm_Name;
                ok.Sbm_Hyo = bm.Sbm_Hyo;
                ok.Ebm_Name = bm.Ebm_Name;
                ok.Ebm_Hyo = bm.Ebm_Hyo;
                ok.Hoho = bm.Hoho;
                result = Database.Update<DatabaseExtensions.DbJudanBMJoho>(ok);
            }
            else
            {
                result = Database.Insert<DatabaseExtensions.DbJudanBMJoho>(bm);
            }
        }
        public bool HasBMJoho(int partId)
        {
            var selector = WhereSelector.Gen("PartId", partId, Comparison.Equal);
            var bm = Database.SelectFirst<DatabaseExtensions.DbJudanBMJoho>(selector);
            return bm != null;
        }

        public double GetOuroSBMLen()
        {
            return _oSbmLen;
        }
        public double GetOuroEBMLen()
        {
            return _oEbmLen;
        }

        /// <summary>
        /// Counts the name list selected by the flag.
        /// </summary>
        public int CntTpName()
        {
            if (GetTpOuro()) return _oNmTbl.Count;
            else return _fNmTbl.Count;
        }
        public JdnNameRec GetTpName(int idx)
        {
            if (GetTpOuro()) return _oNmTbl[idx];
            else return _fNmTbl[idx];
        }
        /// <summary>
        /// Each name is kept sorted by TpIdx and then by Tuika. The loop stops at the first entry
        /// with the same Sok_Name, in which case nothing is added and that entry's index is
        /// returned. Otherwise the name goes before the first entry with a larger TpIdx, or with
        /// the same TpIdx and a larger Tuika, or at the end. nmRec.Sok_Name must not be null,
        /// because Equals is called on it.
        /// </summary>
        public int AddTpName(JdnNameRec nmRec)
        {
            int i = 0;
            List<JdnNameRec> nmTbl = GetTpOuro() ? _oNmTbl : _fNmTbl;

            bool addFlg = false;

            int iCount = nmTbl.Count;
            for (i = 0; i < iCount; i++)
            {
                if (nmRec.Sok_Name.Equals(nmTbl[i].Sok_Name))
                {
                    addFlg = true;
                    break;
                }
                if (nmRec.TpIdx < nmTbl[i].TpIdx)
                {
                    nmTbl.Insert(i, nmRec);
                    addFlg = true;
                    break;
                }
                if (nmRec.TpIdx == nmTbl[i].TpIdx && nmRec.Tuika < nmTbl[i].Tuika)
                {
                    nmTbl.Insert(i, nmRec);
                    addFlg = true;
                    break;
                }
            }
            if (!addFlg)
            {
                nmTbl.Add(nmRec);
                i = nmTbl.Count - 1;
            }

            // The list is trimmed back to five. For example, with five entries and a new one
            // appended at index 5, iCount is 6 and iR starts at 0, so the oldest entry is removed
            // and the method returns 4. If the new entry landed at index 2 instead, the entry at
            // index 5 is removed and 2 is returned.
            iCount = nmTbl.Count;
            if (iCount > 5)
            {
                if (i >= 5)
                {
                    for (int iR = iCount - (i + 1); iR >= 0; iR--)
                    {
                        nmTbl.RemoveAt(iR);
                    }
                    i = nmTbl.Count - 1;
                }
                else
                {
                    for (int iR = 5; iR < iCount; iR++)
                    {
                        nmTbl.RemoveAt(iR);
                    }
                }
            }
            return i;
        }
        /// <summary>
        /// Moves every name at or after tpIdx up by one so that names still point at their records
        /// after InsTpData puts a new record at tpIdx.
        /// </summary>
        public int InsTpName(int tpIdx)
        {
            List<JdnNameRec> nmTbl = GetTpOuro() ? _oNmTbl : _fNmTbl;

            int iCount = nmTbl.Count;
            for (int i = 0; i < iCount; i++)
            {
                if (nmTbl[i].TpIdx >= tpIdx)
                {
                    nmTbl[i].TpIdx++;
                }
            }

            return 0;
        }
        /// <summary>
        /// Walks backwards so that RemoveAt does not skip entries. Names of the removed record are
        /// dropped, and later ones shift down by one to match the shorter record list. For example,
        /// tpIdx 2 turns TpIdx values 1, 2, 3 into 1, 3 removed... more precisely, 1 stays, 2 is
        /// removed and 3 becomes 2.
        /// </summary>
        public int DelTpName(int tpIdx)
        {
            List<JdnNameRec> nmTbl = GetTpOuro() ? _oNmTbl : _fNmTbl;

            int iCount = nmTbl.Count;
            for (int i = iCount; i > 0; i--)
            {
                if (nmTbl[i - 1].TpIdx == tpIdx)
                {
                    nmTbl.RemoveAt(i - 1);
                }
                else if (nmTbl[i - 1].TpIdx > tpIdx)
                {
                    nmTbl[i - 1].TpIdx--;
                }
            }

            return 0;
        }
        /// <summary>
        /// Removes only the last name whose SijunId equals the entry's TblId and returns its index,
        /// or -1 if there is none.
        /// </summary>
        public int DelTpName(JdnSijunRec rec)
        {
            List<JdnNameRec> nmTbl = GetTpOuro() ? _oNmTbl : _fNmTbl;

            int iCount = nmTbl.Count;
            for (int i = iCount - 1; i >= 0; i--)
            {
                if (nmTbl[i].SijunId == rec.TblId)
                {
                    nmTbl.RemoveAt(i);
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Stored in RegJudan so that the default name and Tuika outlast this object.
        /// </summary>
        public void SetDefTpName(string sokName, double tuika)
        {
            var reg = ProjectManager.GetContainer<RegJudan>();

            reg.DefTpName = sokName;
            reg.DefTpTui = tuika;

            ProjectManager.SetContainer<RegJudan>(reg);
        }
        public void GetDefTpName(ref string sokName, ref double tuika)
        {
            var reg = ProjectManager.GetContainer<RegJudan>();

            sokName = reg.DefTpName;
            tuika = reg.DefTpTui;
        }


        public void SetTpOuro(bool ouro)
        {
            _tpOuro = ouro;
        }
        public bool GetTpOuro()
        {
            return _tpOuro;
        }
        /// <summary>
        /// Count of the record table selected by the flag, which GetTpData, SetTpData and DelTpData
        /// use as their bound.
        /// </summary>
        public int GetTpCnt()
        {
            if (GetTpOuro()) return _oTpTbl.Count;
            else return _fTpTbl.Count;
        }
        public int AllTpCnt()
        {
            return _oTpTbl.Count + _fTpTbl.Count;
        }
        public void SetTpIdx(int idx)
        {
            if (GetTpOuro()) _oTpIdx = idx;
            else _fTpIdx = idx;
        }
        public int GetTpIdx()
        {
            return GetTpOuro() ? _oTpIdx : _fTpIdx;
        }
        /// <summary>
        /// An index at or past the end yields a new Miteigi record that is not stored, which is how
        /// callers see a record slot that has not been written yet.
        /// </summary>
        public JdnTpRec GetTpData(int idx)
        {
            JdnTpRec tpRec = null;

            if (idx < GetTpCnt())
            {
                if (GetTpOuro()) tpRec = _oTpTbl[idx];
                else tpRec = _fTpTbl[idx];
            }
            else
            {
                tpRec = new JdnTpRec();
                tpRec.Knd = JTbl_Knd.Miteigi;
            }

            return tpRec;
        }
        /// <summary>
        /// An index past the end appends instead; AddTpData drops the record without notice once
        /// JTP_MAX is reached.
        /// </summary>
        public void SetTpData(int idx, JdnTpRec tpRec)
        {
            if (idx < GetTpCnt())
            {
                if (GetTpOuro()) _oTpTbl[idx] = tpRec;
                else _fTpTbl[idx] = tpRec;
            }
            else
            {
                AddTpData(tpRec);
            }
        }
        public void AddTpData(JdnTpRec tpRec)
        {
            if (GetTpCnt() < JTP_MAX)
            {
                if (GetTpOuro()) _oTpTbl.Add(tpRec);
                else _fTpTbl.Add(tpRec);
            }
        }
        /// <summary>
        /// A Kizon record also loses its setti row in the database, while an Ins_Dat record exists
        /// only in memory. The names are then renumbered through DelTpName. An index past the end
        /// does nothing, and 0 is always returned.
        /// </summary>
        public int DelTpData(int idx)
        {
            if (idx < GetTpCnt())
            {
                List<JdnTpRec> tpTbl = GetTpOuro() ? _oTpTbl : _fTpTbl;
                switch (tpTbl[idx].Knd)
                {
                    case JTbl_Knd.Kizon:
                        {
                            var selector = WhereSelector.Gen("Id", tpTbl[idx].SettiId, Comparison.Equal);
                            var jonho = Database.SelectFirst<DatabaseExtensions.DbJudanSettiJoho>(selector);
                            if (jonho != null)
                            {
                                Database.Delete<DatabaseExtensions.DbJudanSettiJoho>(jonho);
                            }
                        }
                        break;
                    case JTbl_Knd.Ins_Dat:
                        break;
                }

                tpTbl.RemoveAt(idx);
                DelTpName(idx);
            }

            return 0;
        }
        /// <summary>
        /// Puts a clone of the record at idx just before it, marked Ins_Dat, and shifts the names
        /// to match. idx must be within the table, because the indexer is read before anything is
        /// checked.
        /// </summary>
        public int InsTpData(int idx)
        {
            List<JdnTpRec> tpTbl = GetTpOuro() ? _oTpTbl : _fTpTbl;

            JdnTpRec tpRec = tpTbl[idx].Clone() as JdnTpRec;
            tpRec.Knd = JTbl_Knd.Ins_Dat;
            tpTbl.Insert(idx, tpRec);

            InsTpName(idx);

            return 0;
        }
        /// <summary>
        /// Advances the current index but never past JTP_MAX - 1, i.e. 99.
        /// </summary>
        public void SetNextTpIdx()
        {
            if (GetTpOuro()) _oTpIdx = Math.Min(_oTpIdx + 1, JTP_MAX - 1);
            else _fTpIdx = Math.Min(_fTpIdx + 1, JTP_MAX - 1);
        }
        /// <summary>
        /// Points the index at the next free slot. For example, 3 records give index 3 and 100
        /// records give 99.
        /// </summary>
        public void SetNewTpIdx()
        {
            if (GetTpOuro()) _oTpIdx = Math.Min(GetTpCnt(), JTP_MAX - 1);
            else _fTpIdx = Math.Min(GetTpCnt(), JTP_MAX - 1);
        }

        public void SetNewTpKnd(J_KKND knd)
        {
            _kan_Knd = knd;
        }
        public J_KKND GetTpKnd()
        {
            return _kan_Knd;
        }


        /// <summary>
        /// Rebuilds _sjnTbl for the current record. Only a Kizon record reads stored rows, and it
        /// also takes _kan_Knd from its setti row. Miteigi and Ins_Dat records leave the list
        /// empty, so every entry is then written as new by KansokuWrite.
        /// </summary>
        public int KansokuLoad()
        {
            _sjnTbl.Clear();

            _sok_Knd = J_SKND.SOK;

            JdnTpRec tpRec = GetTpData(GetTpIdx());
            switch (tpRec.Knd)
            {
                case JTbl_Knd.Kizon:
                    {
                        var setti_selector = WhereSelector.Gen("Id", tpRec.SettiId, Comparison.Equal);
                        var setti_joho
                            = Database.SelectFirst<DatabaseExtensions.DbJudanSettiJoho>(setti_selector);
                        if (setti_joho != null)
                        {
                            _kan_Knd = (J_KKND)setti_joho.Kan_Knd;

                            var addSjRec = new JdnSijunRec();
                            addSjRec.Knd = JTbl_Knd.Setti;
                            addSjRec.TblId = setti_joho.Id;
                            _sjnTbl.Add(addSjRec);

                            setti_selector = WhereSelector.Gen("SettiId", tpRec.SettiId, Comparison.Equal);
                            var order_by = OrderBySelector.Gen("OrderNo");
                            IEnumerable<DatabaseExtensions.DbJudanSijunJoho> sijunTbl
                                = Database.Select<DatabaseExtensions.DbJudanSijunJoho>
                                    (setti_selector, order_by);
                            foreach (var sjunTp in sijunTbl)
                            {
                                addSjRec = new JdnSijunRec();
                                addSjRec.Knd = JTbl_Knd.Sijun;
                                addSjRec.TblId = sjunTp.Id;
                                addSjRec.OrderNo = sjunTp.OrderNo;
                                _sjnTbl.Add(addSjRec);
                            }
                        }
                    }
                    break;
                case JTbl_Knd.Miteigi:
                    // 読み込みしない
                    break;
                case JTbl_Knd.Ins_Dat:
                    // 読み込みしない
                    break;
            }

            return 0;
        }
        public int KansokuCnt()
        {
            return _sjnTbl.Count;
        }
        /// <summary>
        /// Fills dat for entry idx. A stored Setti or Sijun entry is read from the database and 0
        /// is returned. For an Ins_Dat entry or an index past the end, defaults are written into
        /// dat and 1 is returned, so callers can tell new input from stored input.
        /// </summary>
        public int KansokuRead(int idx, out JInput_Work dat)
        {
            dat = new JInput_Work();
            dat.Knd = JTbl_Knd.Miteigi;

            JdnTpRec tp = GetTpData(GetTpIdx());

            if (idx < KansokuCnt())
            {
                var selector = WhereSelector.Gen("Id", _sjnTbl[idx].TblId, Comparison.Equal);
                switch (_sjnTbl[idx].Knd)
                {
                    case JTbl_Knd.Setti:
                        dat.SettiJoho = Database.SelectFirst<DatabaseExtensions.DbJudanSettiJoho>(selector);
                        dat.Knd = JTbl_Knd.Setti;
                        break;
                    case JTbl_Knd.Sijun:
                        dat.SijunJoho = Database.SelectFirst<DatabaseExtensions.DbJudanSijunJoho>(selector);
                        dat.Knd = JTbl_Knd.Sijun;
                        break;
                }

                // 挿入データ
                if (_sjnTbl[idx].Knd == JTbl_Knd.Setti || _sjnTbl[idx].Knd == JTbl_Knd.Sijun) return 0;

                dat.Knd = _sjnTbl[idx].Knd;
            }
            // Index 0 is always the setti entry; its Sok_Knd default is 1 when the current table
            // has no names and 2 otherwise.
            if (idx == 0)
            {
                dat.SettiJoho.Kan_Knd = (int)_kan_Knd;
                dat.SettiJoho.Sok_Knd = CntTpName() == 0 ? 1 : 2;
            }
            else
            {
                // The POLE or EBM kind set by the last KansokuWrite carries over to the next
                // entry; any other kind falls back to SOK.
                if (_sok_Knd != J_SKND.POLE && _sok_Knd != J_SKND.EBM) _sok_Knd = J_SKND.SOK;

                dat.SijunJoho.Kan_Knd = (int)_kan_Knd;
                dat.SijunJoho.Sok_Knd = (int)_sok_Knd;

                dat.SijunJoho.Kh_Knd = _comKh;
                dat.SijunJoho.Tp = false;
            }

            return 1;
        }
        /// <summary>
        /// Writes entry idx in one of three ways: it updates a stored row and returns 1 if the
        /// update fails, it inserts a row for an Ins_Dat placeholder, or it appends a new entry
        /// past the end. Sijun inserts take SettiId from entry 0, so the setti entry must be
        /// written before any sijun entry. Afterwards the shared Fs, Kh and sok kind values and the
        /// name list are updated from dat.
        /// </summary>
        public int KansokuWrite(int idx, JInput_Work dat)
        {
            JdnTpRec tp = GetTpData(GetTpIdx());

            if (idx < KansokuCnt())
            {
                if (_sjnTbl[idx].Knd != JTbl_Knd.Ins_Dat)
                {
                    switch (dat.Knd)
                    {
                        case JTbl_Knd.Setti:
                            if (Database.Update<DatabaseExtensions.DbJudanSettiJoho>(dat.SettiJoho) == false)
                                return 1;
                            break;
                        case JTbl_Knd.Sijun:
                            dat.SijunJoho.OrderNo = _sjnTbl[idx].OrderNo;
                            if (Database.Update<DatabaseExtensions.DbJudanSijunJoho>(dat.SijunJoho) == false)
                                return 1;
                            break;
                    }
                }
                else
                {
                    int newTblId = -1;
                    switch (dat.Knd)
                    {
                        case JTbl_Knd.Setti:
                            dat.SettiJoho.PartId = _partId;
                            dat.SettiJoho.IsOuro = GetTpOuro();
                            if (Database.Insert<DatabaseExtensions.DbJudanSettiJoho>(dat.SettiJoho))
                                newTblId = dat.SettiJoho.Id;
                            break;
                        case JTbl_Knd.Sijun:
                            // The placeholder already holds the OrderNo that KansokuIns gave it;
                            // the loop below stores the shifted OrderNo of every later entry so
                            // the database matches memory.
                            dat.SijunJoho.SettiId = _sjnTbl[0].TblId;
                            dat.SijunJoho.OrderNo = _sjnTbl[idx].OrderNo;
                            if (Database.Insert<DatabaseExtensions.DbJudanSijunJoho>(dat.SijunJoho))
                                newTblId = dat.SijunJoho.Id;

                            for (int iP = idx + 1; iP < _sjnTbl.Count; iP++)
                            {
                                var selector = WhereSelector.Gen("Id", _sjnTbl[iP].TblId, Comparison.Equal);
                                var sijunJoho
                                    = Database.SelectFirst<DatabaseExtensions.DbJudanSijunJoho>(selector);
                                if (sijunJoho != null)
                                {
                                    sijunJoho.OrderNo = _sjnTbl[iP].OrderNo;

                                    Database.Update<DatabaseExtensions.DbJudanSijunJoho>(sijunJoho);
                                }
                            }
                            break;
                    }

                    // The placeholder becomes an ordinary entry for the new row; TblId stays -1 if
                    // the insert failed.
                    _sjnTbl[idx].Knd = dat.Knd;
                    _sjnTbl[idx].TblId = newTblId;
                }
                DelTpName(_sjnTbl[idx]);
            }
            else
            {
                int newTblId = -1;
                switch (dat.Knd)
                {
                    case JTbl_Knd.Setti:
                        dat.SettiJoho.PartId = _partId;
                        dat.SettiJoho.IsOuro = GetTpOuro();
                        if (Database.Insert<DatabaseExtensions.DbJudanSettiJoho>(dat.SettiJoho))
                            newTblId = dat.SettiJoho.Id;
                        break;
                    case JTbl_Knd.Sijun:
                        // A new entry past the end takes its index as OrderNo, so entry 3 is
                        // stored with OrderNo 3.
                        dat.SijunJoho.SettiId = _sjnTbl[0].TblId;
                        dat.SijunJoho.OrderNo = idx;
                        if (Database.Insert<DatabaseExtensions.DbJudanSijunJoho>(dat.SijunJoho))
                            newTblId = dat.SijunJoho.Id;
                        break;
                }

                // Writing setti entry 0 of a new record turns the current record into a Kizon
                // record that points at the new row; SetTpData appends it when the index is past
                // the end.
                if (idx == 0)
                {
                    tp.Knd = JTbl_Knd.Kizon;
                    tp.SettiId = dat.SettiJoho.Id;

                    tp.Kan_Knd = dat.SettiJoho.Kan_Knd;
                    tp.Sok_Knd = dat.SettiJoho.Sok_Knd;
                    tp.Sok_Name = dat.SettiJoho.Sok_Name;
                    tp.Tuika = dat.SettiJoho.Tuika;
                    SetTpData(GetTpIdx(), tp);
                }

                var addSjRec = new JdnSijunRec();
                addSjRec.Knd = dat.Knd;
                addSjRec.TblId = newTblId;
                addSjRec.OrderNo = idx;

                _sjnTbl.Add(addSjRec);

                DelTpName(addSjRec);
            }

            // When Kan_Knd is 1, the entered Fs becomes the shared value. On later entries POLE
            // readings leave _comFs and _comKh unchanged, and other kinds update one or the other
            // depending on Kan_Knd.
            if (idx == 0)
            {
                if (dat.SettiJoho.Kan_Knd == 1)
                {
                    _comFs = dat.SettiJoho.Fs;
                }
            }
            else
            {
                _sok_Knd = (J_SKND)dat.SijunJoho.Sok_Knd;

                if (dat.SijunJoho.Sok_Knd != (int)J_SKND.POLE)
                {
                    if (dat.SijunJoho.Kan_Knd == 1)
                    {
                        _comFs = dat.SijunJoho.Fs;
                    }
                    else
                    {
                        _comKh = dat.SijunJoho.Kh_Knd;
                    }
                }

                // A Tp-flagged sijun reading becomes a name candidate for the current record
                // index.
                if (dat.SijunJoho.Tp)
                {
                    JdnNameRec nmRec = new JdnNameRec();
                    nmRec.TpIdx = GetTpIdx();
                    nmRec.Kan_Knd = dat.SijunJoho.Kan_Knd;
                    nmRec.Sok_Knd = dat.SijunJoho.Sok_Knd;
                    nmRec.Sok_Name = dat.SijunJoho.Sok_Name;
                    nmRec.Tuika = dat.SijunJoho.Tuika;

                    AddTpName(nmRec);
                }
            }

            return 0;
        }
        /// <summary>
        /// Only Sijun and Ins_Dat entries are removed; a Setti entry at idx is left as it is. Later
        /// entries are renumbered starting from the removed OrderNo. For example, orders 1, 2, 3, 4
        /// with the entry of order 2 removed leave 1, 2, 3, and for Sijun entries the new numbers
        /// are also written to their rows.
        /// </summary>
        public int KansokuDel(int idx)
        {
            JdnTpRec tp = GetTpData(idx);

            switch (_sjnTbl[idx].Knd)
            {
                case JTbl_Knd.Sijun:
                    {
                        var selector = WhereSelector.Gen("Id", _sjnTbl[idx].TblId, Comparison.Equal);
                        var sijunJoho = Database.SelectFirst<DatabaseExtensions.DbJudanSijunJoho>(selector);
                        if (sijunJoho != null)
                        {
                            Database.Delete<DatabaseExtensions.DbJudanSijunJoho>(sijunJoho);
                        }

                        int iOd = _sjnTbl[idx].OrderNo;
                        _sjnTbl.RemoveAt(idx);

                        for (int iP = idx; iP < _sjnTbl.Count; iP++)
                        {
                            _sjnTbl[iP].OrderNo = iOd++;

                            selector = WhereSelector.Gen("Id", _sjnTbl[iP].TblId, Comparison.Equal);
                            sijunJoho = Database.SelectFirst<DatabaseExtensions.DbJudanSijunJoho>(selector);
                            if (sijunJoho != null)
                            {
                                sijunJoho.OrderNo = _sjnTbl[iP].OrderNo;

                                Database.Update<DatabaseExtensions.DbJudanSijunJoho>(sijunJoho);
                            }
                        }
                    }
                    break;
                case JTbl_Knd.Ins_Dat:
                    {
                        int iOd = _sjnTbl[idx].OrderNo;
                        _sjnTbl.RemoveAt(idx);

                        for (int iP = idx; iP < _sjnTbl.Count; iP++)
                        {
                            _sjnTbl[iP].OrderNo = iOd++;
                        }
                    }
                    break;
            }

            return 0;
        }
        /// <summary>
        /// Puts an Ins_Dat clone before entry idx and renumbers the entries after it. For example,
        /// orders 1, 2, 3 with an insert at the entry of order 2 give 1, 2 (placeholder), 3, 4.
        /// Nothing is written to the database until KansokuWrite handles the placeholder.
        /// </summary>
        public int KansokuIns(int idx)
        {
            JdnSijunRec sjRec = _sjnTbl[idx].Clone() as JdnSijunRec;
            sjRec.Knd = JTbl_Knd.Ins_Dat;
            _sjnTbl.Insert(idx, sjRec);

            int iOd = sjRec.OrderNo;
            for (int iP = idx + 1; iP < _sjnTbl.Count; iP++)
            {
                _sjnTbl[iP].OrderNo = ++iOd;
            }
            return 0;
        }


        /// <summary>
        /// Flattens the part's setti rows with the given flag into a list of (SettiId, SijunId)
        /// pairs, with both levels in OrderNo order, for KansokuSjnRead to index.
        /// </summary>
        public int KansokuSjnLoad(bool ouro)
        {
            _sjnsTbl.Clear();

            var setti_selector = WhereSelector.Gen("PartId", _partId, Comparison.Equal);
            setti_selector.And("IsOuro", ouro, Comparison.Equal);

            var order_by = OrderBySelector.Gen("OrderNo");
            IEnumerable<DatabaseExtensions.DbJudanSettiJoho> settiTbl
                = Database.Select<DatabaseExtensions.DbJudanSettiJoho>(setti_selector, order_by);
            if (settiTbl != null)
            {
                foreach (var settiTp in settiTbl)
                {
                    setti_selector = WhereSelector.Gen("SettiId", settiTp.Id, Comparison.Equal);

                    IEnumerable<DatabaseExtensions.DbJudanSijunJoho> sijunTbl
                        = Database.Select<DatabaseExtensions.DbJudanSijunJoho>
                            (setti_selector, order_by);
                    if (sijunTbl != null)
                    {
                        foreach (DatabaseExtensions.DbJudanSijunJoho sijunTp in sijunTbl)
                        {
                            var addSjsRec = new JdnSijunsRec();
                            addSjsRec.SettiId = settiTp.Id;
                            addSjsRec.SijunId = sijunTp.Id;
                            _sjnsTbl.Add(addSjsRec);
                        }
                    }
                }
            }

            return 0;
        }
        public int KansokuSjnCnt()
        {
            return _sjnsTbl.Count;
        }
        /// <summary>
        /// Fetches the row again on every call; it returns null for an index past the end.
        /// </summary>
        public DatabaseExtensions.DbJudanSijunJoho KansokuSjnRead(int idx)
        {
            DatabaseExtensions.DbJudanSijunJoho sijunJoho = null;

            if (idx < KansokuSjnCnt())
            {
                var selector = WhereSelector.Gen("Id", _sjnsTbl[idx].SijunId, Comparison.Equal);
                sijunJoho = Database.SelectFirst<DatabaseExtensions.DbJudanSijunJoho>(selector);
            }

            return sijunJoho;
        }




        public double GetComFs()
        {
            return _comFs;
        }
        /// <summary>
        /// A NaN value is ignored, so the previous shared value stays.
        /// </summary>
        public void SetComFs(double fs)
        {
            if (Double.IsNaN(fs)) return;
            _comFs = fs;
        }
        public bool GetStnInp()
        {
            return _stnInp;
        }
        public void SetStnInp(bool stnInp)
        {
            _stnInp = stnInp;
        }


        public int KessenCnt()
        {
            return _ksnTbl.Count;
        }
        public DatabaseExtensions.DbJudanKessenJoho KessenRead(int idx)
        {
            DatabaseExtensions.DbJudanKessenJoho ksnRec = null;

            if (idx < KessenCnt())
            {
                var selector = WhereSelector.Gen("Id", _ksnTbl[idx].TblId, Comparison.Equal);
                ksnRec = Database.SelectFirst<DatabaseExtensions.DbJudanKessenJoho>(selector);
            }

            return ksnRec;
        }
        /// <summary>
        /// Inserts the row for this part and appends its Id, reading ksn.Id after the insert.
        /// </summary>
        public int KessenWrite(int idx, DatabaseExtensions.DbJudanKessenJoho ksn)
        {
            ksn.PartId = _partId;
            Database.Insert<DatabaseExtensions.DbJudanKessenJoho>(ksn);

            var addKsnRec = new JdnKsnRec();
            addKsnRec.Knd = JTbl_Knd.Kizon;
            addKsnRec.TblId = ksn.Id;
            _ksnTbl.Add(addKsnRec);

            return 0;
        }
        /// <summary>
        /// Deletes every entry after lastIdx, from the end backwards so that removals do not shift
        /// the indexes still to be visited. For example, 5 entries with lastIdx 2 lose entries 4
        /// and 3, and lastIdx -1 removes them all. An entry whose row cannot be found stays in the
        /// list.
        /// </summary>
        public int KessenRemove(int lastIdx)
        {
            int iCnt = KessenCnt();
            for (int iP = iCnt; iP > 0; iP--)
            {
                if ((iP - 1) > lastIdx)
                {
                    var selector = WhereSelector.Gen("Id", _ksnTbl[iP - 1].TblId, Comparison.Equal);
                    var delKsn
                        = Database.SelectFirst<DatabaseExtensions.DbJudanKessenJoho>(selector);
                    if (delKsn != null)
                    {
                        Database.Delete<DatabaseExtensions.DbJudanKessenJoho>(delKsn);
                        _ksnTbl.RemoveAt(iP - 1);
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Deletes all the part's kessen rows in one transaction, including rows the in-memory list
        /// never held, and then empties the list.
        /// </summary>
        public void KessenClear()
        {
            var selector = WhereSelector.Gen("PartId", _partId, Comparison.Equal);
            IEnumerable<DatabaseExtensions.DbJudanKessenJoho> ksnTbl
                = Database.Select<DatabaseExtensions.DbJudanKessenJoho>(selector);
            if (ksnTbl != null)
            {
                Database.BeginTransaction();
                foreach (DatabaseExtensions.DbJudanKessenJoho delKsn in ksnTbl)
                {
                    Database.Delete<DatabaseExtensions.DbJudanKessenJoho>(delKsn);
                }
                Database.Commit();
            }
            _ksnTbl.Clear();
        }


        public int SokuCnt()
        {
            return _oSkTbl.Count;
        }
        public DatabaseExtensions.DbJudanJsokuJoho SokuRead(int idx)
        {
            DatabaseExtensions.DbJudanJsokuJoho sok = null;

            if (idx < SokuCnt())
            {
                var selector = WhereSelector.Gen("Id", _oSkTbl[idx].TblId, Comparison.Equal);
                sok = Database.SelectFirst<DatabaseExtensions.DbJudanJsokuJoho>(selector);
            }
            return sok;
        }
        /// <summary>
        /// An index inside the list updates the row given, returning 0 on success and 1 on failure;
        /// any other index inserts it and appends its Id. Only the o-side list is used.
        /// </summary>
        public int SokuWrite(int idx, DatabaseExtensions.DbJudanJsokuJoho sok)
        {
            sok.PartId = _partId;

            if (idx < SokuCnt())
            {
                return Database.Update<DatabaseExtensions.DbJudanJsokuJoho>(sok) ? 0 : 1;
            }
            else
            {
                Database.Insert<DatabaseExtensions.DbJudanJsokuJoho>(sok);

                var addSkRec = new JdnSokuRec();
                addSkRec.Knd = JTbl_Knd.Kizon;
                addSkRec.TblId = sok.Id;

                _oSkTbl.Add(addSkRec);

                return 0;
            }
        }
        /// <summary>
        /// Same backwards trimming as KessenRemove, applied to the jsoku rows and _oSkTbl.
        /// </summary>
        public int SokuClear(int lastIdx)
        {
            int iCnt = SokuCnt();
            for (int iP = iCnt; iP > 0; iP--)
            {
                if ((iP - 1) > lastIdx)
                {
                    var selector = WhereSelector.Gen("Id", _oSkTbl[iP - 1].TblId, Comparison.Equal);
                    var delSok
                        = Database.SelectFirst<DatabaseExtensions.DbJudanJsokuJoho>(selector);
                    if (delSok != null)
                    {
                        Database.Delete<DatabaseExtensions.DbJudanJsokuJoho>(delSok);
                        _oSkTbl.RemoveAt(iP - 1);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// First pass over o-side setti rows: each SOK or O_POLE sijun reading that has a name or a
        /// Tuika below NULL_VAL becomes an f-side candidate with Got false. The lengths are also
        /// recorded along the way, and when several rows match, the later one is kept. Second pass:
        /// each f-side sijun reading marks the first candidate with the same name and a Tuika
        /// within ZERO as Got.
        /// </summary>
        public int FukuSokuLoad()
        {
            _fSkTbl.Clear();

            var setti_selector = WhereSelector.Gen("PartId", _partId, Comparison.Equal);
            setti_selector.And("IsOuro", true, Comparison.Equal);

            var order_by = OrderBySelector.Gen("OrderNo");
            IEnumerable<DatabaseExtensions.DbJudanSettiJoho> settiTbl
                = Database.Select<DatabaseExtensions.DbJudanSettiJoho>(setti_selector, order_by);
            foreach (var settiTp in settiTbl)
            {
                if (settiTp.Sok_Knd == 1)
                {
                    _oSbmLen = settiTp.Tuika;
                }

                setti_selector = WhereSelector.Gen("SettiId", settiTp.Id, Comparison.Equal);

                IEnumerable<DatabaseExtensions.DbJudanSijunJoho> sijunTbl
                    = Database.Select<DatabaseExtensions.DbJudanSijunJoho>
                        (setti_selector, order_by);
                foreach (var sjunTp in sijunTbl)
                {
                    if (sjunTp.Sok_Knd == (int)J_SKND.SOK ||
                        sjunTp.Sok_Knd == (int)J_SKND.O_POLE)
                    {
                        if (sjunTp.Tuika < JudanSyubo.NULL_VAL ||
                            string.IsNullOrEmpty(sjunTp.Sok_Name) == false)
                        {
                            var fSkRec = new DatabaseExtensions.DbJudanJsokuJoho();
                            fSkRec.Sok_Name = sjunTp.Sok_Name;
                            fSkRec.Tuika = sjunTp.Tuika;
                            fSkRec.Got = false;

                            _fSkTbl.Add(fSkRec);
                        }
                    }
                    else if (sjunTp.Sok_Knd == (int)J_SKND.EBM)
                    {
                        _oEbmLen = sjunTp.Tuika;
                    }
                }
            }

            // Only candidates from the first pass are matched; the count is fixed here before the
            // second pass.
            int iFukuOuroSokCnt = _fSkTbl.Count;

            setti_selector = WhereSelector.Gen("PartId", _partId, Comparison.Equal);
            setti_selector.And("IsOuro", false, Comparison.Equal);

            IEnumerable<DatabaseExtensions.DbJudanSettiJoho> settiFukuTbl
                = Database.Select<DatabaseExtensions.DbJudanSettiJoho>(setti_selector, order_by);
            foreach (var settiFukuTp in settiFukuTbl)
            {
                setti_selector = WhereSelector.Gen("SettiId", settiFukuTp.Id, Comparison.Equal);

                IEnumerable<DatabaseExtensions.DbJudanSijunJoho> sijunTbl
                    = Database.Select<DatabaseExtensions.DbJudanSijunJoho>
                        (setti_selector, order_by);
                foreach (DatabaseExtensions.DbJudanSijunJoho sijunFukuTp in sijunTbl)
                {
                    for (int i = 0; i < iFukuOuroSokCnt; i++)
                    {
                        // 往復の追加観測済
                        DatabaseExtensions.DbJudanJsokuJoho ouroSok = _fSkTbl[i];
                        if (string.Equals(ouroSok.Sok_Name, sijunFukuTp.Sok_Name) &&
                            Math.Abs(ouroSok.Tuika - sijunFukuTp.Tuika) < JudanSyubo.ZERO)
                        {
                            _fSkTbl[i].Got = true;
                            break;
                        }
                    }
                }
            }

            return 0;
        }
        public int FukuSokCnt()
        {
            return _fSkTbl.Count;
        }
        public DatabaseExtensions.DbJudanJsokuJoho FukuSokuRead(int idx)
        {
            if (idx < FukuSokCnt())
            {
                return _fSkTbl[idx];
            }
            return null;
        }
        /// <summary>
        /// Replaces a candidate in memory only, and returns -1 without storing anything when the
        /// index is past the end.
        /// </summary>
        public int FukuSokuWrite(int idx, DatabaseExtensions.DbJudanJsokuJoho sok)
        {
            if (idx < FukuSokCnt())
            {
                _fSkTbl[idx] = sok;
                return 0;
            }

            return -1;
        }



        /// <summary>
        /// For example, Sta_Pic 20, no 3 and plus 5.5 give 65.5.
        /// </summary>
        public void StaToTui(int no, double plus, ref double tuika)
        {
            tuika = ((double)no * _kanJoky.Sta_Pic) + plus;
        }
        /// <summary>
        /// Splits a distance into a station number and an offset in [0, Sta_Pic). Non-negative
        /// values are truncated, so 65.5 gives 3 and 5.5. Negative values use the floor, so -5
        /// gives -1 and 15, rather than 0 and -5.
        /// </summary>
        public void TuiToSta(double tuika, ref int no, ref double plus)
        {
            if (tuika >= 0)
            {
                no = (int)(tuika / _kanJoky.Sta_Pic);
                plus = tuika % _kanJoky.Sta_Pic;
            }
            else
            {
                no = (int)(Math.Floor(tuika / _kanJoky.Sta_Pic));
                plus = tuika - Math.Floor(tuika / _kanJoky.Sta_Pic) * _kanJoky.Sta_Pic;
            }
        }
        /// <summary>
        /// Snaps to the next Cal_Pic step strictly above tuika (up) or strictly below it (down)
        /// within the station. For example, Sta_Pic 20, Cal_Pic 5 and tuika 67 give 3 + 10 going
        /// up. At 77 the step reaches 80, so the result is station 4 + 0. Both loops need a
        /// positive Cal_Pic to end.
        /// </summary>
        public void TuiToSta(double tuika, ref int no_, ref double plus_, bool up)
        {
            int curNo = 0;
            double curPlus = 0;
            TuiToSta(tuika, ref curNo, ref curPlus);
            if (up)
            {
                for (int test = 0; ; test++)
                {
                    long sss = curNo * _kanJoky.Sta_Pic + test * _kanJoky.Cal_Pic;

                    if (sss >= (curNo + 1) * _kanJoky.Sta_Pic)
                    {
                        no_ = curNo + 1;
                        plus_ = 0.0;
                        break;
                    }
                    else if (sss > tuika)
                    {
                        no_ = curNo;
                        plus_ = test * _kanJoky.Cal_Pic;
                        break;
                    }
                }
            }
            else
            {
                // A value on a station going down steps back into the previous station. For
                // example, 60 gives 2 + 15 with Sta_Pic 20 and Cal_Pic 5.
                if (Math.Abs(tuika - curNo * _kanJoky.Sta_Pic) < 0.00001)
                {
                    no_ = curNo - 1;
                    plus_ = _kanJoky.Sta_Pic - _kanJoky.Cal_Pic;
                }
                else
                {
                    // Counts down from the next station. For example, tuika 67 tries 80, 75, 70,
                    // then stops at 65 with test 3, giving plus (20/5 - 3) * 5 = 5. The division
                    // here is between the same integer values that the long assignment requires.
                    for (int test = 0; ; test++)
                    {
                        long sss = (curNo + 1) * _kanJoky.Sta_Pic - test * _kanJoky.Cal_Pic;

                        if (sss < curNo * _kanJoky.Sta_Pic)
                        {
                            no_ = curNo;
                            plus_ = 0.0;
                            break;
                        }
                        else if (sss < tuika)
                        {
                            no_ = curNo;
                            plus_ = (_kanJoky.Sta_Pic / _kanJoky.Cal_Pic - test) * _kanJoky.Cal_Pic;
                            break;
                        }
                    }
                }
            }
        }

        #region 文字設定

        /// <summary>
        /// Cuts the string to max_wrd characters; source must not be null.
        /// </summary>
        private string _setLength(string source, int max_wrd)
        {
            if (max_wrd < source.Length) source = source.Substring(0, max_wrd);
            return source;
        }

        #endregion 

        /// <summary>
        /// Builds the name as the Sok_Name prefix followed by the station number, plus "+" and the
        /// offset with three decimals when the offset is at least 0.00001, then cuts it to 12
        /// characters. For example, prefix "A", no 3 and plus 0 give "A3".
        /// </summary>
        public void MakSokNam(int no, double plus, ref string sokName)
        {
            string strLin;
            if (plus < 0.00001)
            {
                strLin = string.Format("{0}{1:d}", _kanJoky.Sok_Name, no);
            }
            else
            {
                double roundPlus = RoundUtility.Numeric(plus);
                strLin = string.Format("{0}{1:d}+{2:F3}", _kanJoky.Sok_Name, no, roundPlus);
            }
            sokName = _setLength(strLin, 12);
        }
        /// <summary>
        /// Reverses MakSokNam. The name must be longer than the prefix, start with it and continue
        /// with digits. Any text after the first "+" is parsed as the offset; a failed parse leaves
        /// 0 and a negative one becomes 0. With prefix "A" and Sta_Pic 20, "A3+5.5" gives 65.5. In
        /// every other case tuika is left as NaN.
        /// </summary>
        public void MakTuika(string name, ref double tuika)
        {
            tuika = Double.NaN;
            int konLen = _kanJoky.Sok_Name.Length;
            if (konLen < name.Length)
            {
                int iP = 0;
                for (iP = 0; iP < konLen; iP++)
                {
                    if (name[iP] != _kanJoky.Sok_Name[iP])
                    {
                        break;
                    }
                }
                if (iP == konLen)
                {
                    int iE = konLen;
                    while (iE < name.Length && Char.IsDigit(name[iE])) iE++;
                    string wrd = name.Substring(konLen, iE - konLen);
                    int staNo;
                    if (Int32.TryParse(wrd, out staNo))
                    {
                        double plus = 0;
                        for (int i = konLen; i < name.Length; i++)
                        {
                            if (name[i] == '+')
                            {
                                wrd = name.Substring(i + 1);
                                Double.TryParse(wrd, out plus);
                                if (plus < 0) plus = 0;
                                break;
                            }
                        }
                        StaToTui(staNo, plus, ref tuika);
                    }
                }
            }
        }

        /// <summary>
        /// The test depends on the stored VerticalAngleOffset: T0 accepts dms strictly between 0
        /// and 180, and H0 accepts values below 90 or above 270. Any other setting returns false.
        /// </summary>
        public bool JSeihanChk(double dms)
        {
            bool result = false;

            var reg = ProjectManager.GetContainer<RegInst>();
            switch (reg.VerticalAngleOffset)
            {
                case VerticalOffset.T0:
                    if (dms > 0.0 && dms < 180.0) result = true;
                    break;
                case VerticalOffset.H0:
                    if (dms < 90.0 || dms > 270.0) result = true;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Any Kan_Knd other than LV takes the TS branch. Jdn_NulSokDat is called before the fields
        /// below are set, so these values take precedence over anything it writes.
        /// </summary>
        public void GetSokDat(DatabaseExtensions.DbJudanSettiJoho joho, JsokDat sok)
        {
            if (joho.Kan_Knd == (int)J_KKND.LV)
            {
                JudanServiceModel.Jdn_NulSokDat(J_KKND.LV, sok);

                sok.Lv.Staff = joho.Fs;
            }
            else
            {
                JudanServiceModel.Jdn_NulSokDat(J_KKND.TS, sok);

                sok.Ts.Moku = joho.Fs;
                sok.Ts.Sui_Ang = joho.Ha;
                sok.Ts.Ens_Ang = joho.Va;
                sok.Ts.Kyori = joho.Sd;
            }

            sok.Sok_Knd = (J_SKND)joho.Sok_Knd;
            sok.Sok_Name = joho.Sok_Name;
            sok.Tuika = joho.Tuika;
        }

        public void GetSokDat(DatabaseExtensions.DbJudanSijunJoho joho, JsokDat sok)
        {
            if (joho.Kan_Knd == (int)J_KKND.LV)
            {
                JudanServiceModel.Jdn_NulSokDat(J_KKND.LV, sok);

                sok.Lv.Staff = joho.Fs;

                // Any non-zero Kh_Knd becomes true.
                sok.Lv.Is_Kui = Convert.ToBoolean(joho.Kh_Knd);
                sok.Lv.Kui_Cho = joho.Kh;

                sok.Lv.Memo = joho.Memo;
            }
            else
            {
                JudanServiceModel.Jdn_NulSokDat(J_KKND.TS, sok);

                sok.Ts.Moku = joho.Fs;
                sok.Ts.Sui_Ang = joho.Ha;
                sok.Ts.Ens_Ang = joho.Va;
                sok.Ts.Kyori = joho.Sd;

                sok.Ts.Kui_Cho = joho.Kh;

                sok.Ts.Memo = joho.Memo;
            }

            sok.Sok_Knd = (J_SKND)joho.Sok_Knd;
            sok.Sok_Name = joho.Sok_Name;
            sok.Tuika = joho.Tuika;
        }

        /// <summary>
        /// Anything other than a Setti entry, including Miteigi, is read as sijun data.
        /// </summary>
        public void GetSokDat(JInput_Work joho, JsokDat sok)
        {
            if (joho.Knd == JTbl_Knd.Setti) GetSokDat(joho.SettiJoho, sok);
            else GetSokDat(joho.SijunJoho, sok);
        }

        /// <summary>
        /// If either stored value is zero, both come back as 1.
        /// </summary>
        public void GetTateYoko(ref int tate, ref int yoko)
        {
            var reg = ProjectManager.GetContainer<RegJudan>();

            var wrk_tate = reg.KakTate;
            var wrk_yoko = reg.KakYoko;

            if (wrk_tate * wrk_yoko == 0)
            {
                tate = 1;
                yoko = 1;
            }
            else
            {
                tate = wrk_tate;
                yoko = wrk_yoko;
            }
        }
        public void SetTateYoko(int tate, int yoko)
        {
            var reg = ProjectManager.GetContainer<RegJudan>();

            reg.KakTate = tate;
            reg.KakYoko = yoko;

            ProjectManager.SetContainer<RegJudan>(reg);
        }


        /// <summary>
        /// Five stored slots where -999.0 marks an empty one. Slots are listed from Fs4 down to
        /// Fs0, so the value added most recently comes first.
        /// </summary>
        public List<double> GetFsList()
        {
            List<double> fsList = new List<double>();

            var reg = ProjectManager.GetContainer<RegOdan>();

            if (reg.Fs4 != -999.0)
            {
                fsList.Add(reg.Fs4);
            }
            if (reg.Fs3 != -999.0)
            {
                fsList.Add(reg.Fs3);
            }
            if (reg.Fs2 != -999.0)
            {
                fsList.Add(reg.Fs2);
            }
            if (reg.Fs1 != -999.0)
            {
                fsList.Add(reg.Fs1);
            }
            if (reg.Fs0 != -999.0)
            {
                fsList.Add(reg.Fs0);
            }

            return fsList;
        }
        /// <summary>
        /// The loop looks for an exact match in slots Fs0 to Fs4, putting fs in the first empty
        /// slot if there is none, and leaves the slots unchanged on a match. When all five are full
        /// and none matches, the slots shift down and fs goes into Fs4. For example, 1.5, 1.6, 1.7,
        /// 1.8, 1.9 plus 2.0 give 1.6, 1.7, 1.8, 1.9, 2.0. NaN is ignored.
        /// </summary>
        public void SetFsToList(double fs)
        {
            if (Double.IsNaN(fs)) return;

            var reg = ProjectManager.GetContainer<RegOdan>();

            bool bUpdated = false;
            if (reg.Fs0 == -999.0 && !bUpdated)
            {
                reg.Fs0 = fs;
                bUpdated = true;
            }
            else if (reg.Fs0 == fs)
            {
                bUpdated = true;
            }

            if (reg.Fs1 == -999.0 && !bUpdated)
            {
                reg.Fs1 = fs;
                bUpdated = true;
            }
            else if (reg.Fs1 == fs)
            {
                bUpdated = true;
            }

            if (reg.Fs2 == -999.0 && !bUpdated)
            {
                reg.Fs2 = fs;
                bUpdated = true;
            }
            else if (reg.Fs2 == fs)
            {
                bUpdated = true;
            }

            if (reg.Fs3 == -999.0 && !bUpdated)
            {
                reg.Fs3 = fs;
                bUpdated = true;
            }
            else if (reg.Fs3 == fs)
            {
                bUpdated = true;
            }

            if (reg.Fs4 == -999.0 && !bUpdated)
            {
                reg.Fs4 = fs;
                bUpdated = true;
            }
            else if (reg.Fs4 == fs)
            {
                bUpdated = true;
            }

            if (!bUpdated)
            {
                reg.Fs0 = reg.Fs1;
                reg.Fs1 = reg.Fs2;
                reg.Fs2 = reg.Fs3;
                reg.Fs3 = reg.Fs4;
                reg.Fs4 = fs;
            }

            ProjectManager.SetContainer<RegOdan>(reg);
        }

        /// <summary>
        /// Returns the DbPart row whose Id is the part loaded by JdanDataLoad, or whatever
        /// SelectFirst gives when none exists.
        /// </summary>
        public DatabaseExtensions.DbPart GetCurPart()
        {
            var selector = WhereSelector.Gen("Id", _partId, Comparison.Equal);
            return Database.SelectFirst<DatabaseExtensions.DbPart>(selector);
        }
        #endregion
    }
}
