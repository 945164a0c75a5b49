/*
 * Keeps one traverse calculation in memory and in the database. The state is the part's info row,
 * a type-specific row holding start, backsight and end points and directions, and an ordered list
 * of target point numbers. OpenData loads that state, the Put, Add, Ins and Del methods edit it,
 * and AutoCalcPno can rebuild the point list by chaining field-book records. CalcTrv then runs a
 * fixed pipeline: SetZahyo sets start and end positions and directions, SetYacho reads horizontal
 * angle and distance per station into _cRec, SetSigma sums them and finds the angular misclosure,
 * CalAngle carries directions into coordinates, CalKyori spreads the coordinate misclosure by
 * distance, and PutZahyo writes the points. The stages share _pInf, _cInf, _cRec and _cCnt on one
 * shared instance, so they must run in that order.
 */
using Melvovex.Calc;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Properties;
using ProjectSally.View;
using ProjectSally.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ProjectSally.Model
{
    public class TrvCalcModel
    {
        /// <summary>
        /// Threshold below which the total distance counts as zero in SetSigma, which keeps
        /// CalKyori from dividing by it.
        /// </summary>
        public static readonly double ZERO = 1e-7;
        /// <summary>
        /// Marker for an unset point number. The GetTrvData fallbacks fill it in, and CalcAngle and
        /// AutoCalcPno test for it.
        /// </summary>
        public static readonly int NULL_VAL = 999999999;
        /// <summary>
        /// Cap on the target point list in AddPno, InsPno, AutoGetPno and AutoCalcPno, and the
        /// fixed number of records in _cRec.
        /// </summary>
        public static readonly int MAX_PNT = 300;
        /// <summary>
        /// Upper and lower caps that GetCalcVal applies to the values it reports; _cInf itself
        /// keeps the unclamped values.
        /// </summary>
        public static readonly double SIGMA_AMAX = 99999.5959;
        public static readonly double SIGMA_SMAX = 99999.999;
        public static readonly double SEIDO_MAX = 999999;
        public static readonly double DELTA_SMAX = 999.999;
        public static readonly double DELTA_SMIN = -99.999;
        /// <summary>
        /// Range that ZxyCheck accepts for a computed X or Y; CalKyori stops at the first point
        /// outside it.
        /// </summary>
        public static readonly double XYZ_MIN = -9999999.9999;
        public static readonly double XYZ_MAX = 99999999.9999;
        /// <summary>
        /// MaintainAngle recomputes a stored direction only when it is greater than this, that is,
        /// when it holds NULL_VAL or more; NaN and ordinary angles fail the test.
        /// </summary>
        public static readonly int NULL_CHK = NULL_VAL - 1;

        /// <summary>
        /// Part id set by OpenData; it is zero when no part is open.
        /// </summary>
        private int _partNo = 0;

        /// <summary>
        /// Set from the part row by OpenData; it is empty when no part is open or the part row is
        /// missing.
        /// </summary>
        public string PartName { get; set; }

        /// <summary>
        /// Working state for the open part: the info row, the traverse type, the type-specific data
        /// row (one of the four DbTrv*Data classes, matched against Type by PutTrvData and by the
        /// casts elsewhere), and the ordered target point numbers.
        /// </summary>
        public class TrvCalcPartInfo
        {
            //------------------------------------------
            // Properties
            //------------------------------------------
            public DbTrvInfoData Info { get; set; }
            public TrvCalcType Type { get; set; }
            public DbTrvBaseData Data { get; set; }
            public List<int> PointNoList { get; set; } = new List<int>();
        }

        /// <summary>
        /// Results shared between stages. SetZahyo fills start and end X, Y and direction in
        /// radians, SetSigma fills the sums and the angular misclosure, and CalAngle fills the
        /// coordinate misclosure and Seido. GetCalcVal reads them out.
        /// </summary>
        public class TrvCalcInfRec
        {
            //------------------------------------------
            // Properties
            //------------------------------------------
            public double SttX { get; set; } = 0.0;
            public double SttY { get; set; } = 0.0;
            public double SttA { get; set; } = 0.0;
            public double EndX { get; set; } = 0.0;
            public double EndY { get; set; } = 0.0;
            public double EndA { get; set; } = 0.0;
            public double SigmaA { get; set; } = 0.0;
            public double SigmaS { get; set; } = 0.0;
            public double DeltaA { get; set; } = 0.0;
            public double DeltaS { get; set; } = 0.0;
            public double DeltaX { get; set; } = 0.0;
            public double DeltaY { get; set; } = 0.0;
            public double Seido { get; set; } = 0.0;
        }

        /// <summary>
        /// One station: No is the sighted point number, and Ha and Hd are the rounded horizontal
        /// angle and distance from SetYacho. Zx and Zy are the coordinates from CalAngle, which
        /// CalKyori corrects in place.
        /// </summary>
        private class TrvCalcXYRec
        {
            //------------------------------------------
            // Properties
            //------------------------------------------
            public int No { get; set; } = 0;
            public double Ha { get; set; } = 0.0;
            public double Hd { get; set; } = 0.0;
            public double Zx { get; set; } = 0.0;
            public double Zy { get; set; } = 0.0;
        }
        //------------------------------------------
        //   Variable
        //------------------------------------------
        private TrvCalcPartInfo _pInf = new TrvCalcPartInfo();
        /// <summary>
        /// Reused across calculations; each stage overwrites only the fields it owns, so values
        /// from an earlier run stay until the matching stage runs again.
        /// </summary>
        private TrvCalcInfRec _cInf = new TrvCalcInfRec();
        /// <summary>
        /// Preallocated with MAX_PNT records in the constructor and reused; only the first _cCnt
        /// entries belong to the current calculation.
        /// </summary>
        private List<TrvCalcXYRec> _cRec;
        private int _cCnt;
        /// <summary>
        /// Set by AddPno, InsPno and DelPno. SavePno rewrites the stored target rows only when it
        /// is true, and AutoCalcPno clears it because it writes the rows itself.
        /// </summary>
        private bool _pnoChange = false;
        private static TrvCalcModel _instance = null;
        /// <summary>
        /// Chosen once in the constructor; GetSnoHaHd uses it to pick sine or cosine when turning
        /// slope distance into horizontal distance.
        /// </summary>
        private bool _isTencho = false;

        //------------------------------------------
        //   Contructor
        //------------------------------------------
        private TrvCalcModel()
        {
            // Reads the instrument vertical offset setting only here, so a later change to that
            // setting does not reach the cached instance.
            var reginst = ProjectManager.GetContainer<RegInst>();
            _isTencho = (reginst.VerticalAngleOffset == Melvovex.Calc.VerticalOffset.T0);
            _cRec = new List<TrvCalcXYRec>();
            for (int i = 0; i < MAX_PNT; i++) _cRec.Add(new TrvCalcXYRec());
            _cCnt = 0;
        }
        //------------------------------------------
        //   Static Method
        //------------------------------------------
        public static TrvCalcModel Instance()
        {
            // Created lazily on first call; every caller then shares the same state, including the
            // open part and the last calculation results.
            if (_instance == null)
                _instance = new TrvCalcModel();
            return _instance;
        }

        public TrvCalcType CurrentTrvCalcType { get; set; }

        /// <summary>
        /// Saves the info row first and caches it only if the save succeeded, so a failed write
        /// leaves the previous info in place.
        /// </summary>
        public bool PutPartInfo(DbTrvInfoData data)
        {
            bool ret = Melvovex.Database.Database.InsertOrUpdate<DbTrvInfoData>(data);
            if (ret)
            {
                _pInf.Info = data;
            }
            return ret;
        }

        /// <summary>
        /// Returns the live object, not a copy; changes the caller makes show up in every later
        /// stage.
        /// </summary>
        public TrvCalcPartInfo GetPartInfo()
        {
            return _pInf;
        }

        /// <summary>
        /// Saves _pInf.Data through the typed InsertOrUpdate that matches _pInf.Type; if the data's
        /// runtime type does not match, nothing is written and false comes back. On success the new
        /// data id goes into the info row and that row is saved too, so the info points at the last
        /// saved data row.
        /// </summary>
        private bool PutTrvData()
        {
            bool ret = false;
            int id = 0;
            switch (_pInf.Type)
            {
                case TrvCalcType.Heigo:
                    if (_pInf.Data is DbTrvHeigoData)
                    {
                        DbTrvHeigoData data = _pInf.Data as DbTrvHeigoData;
                        ret = Melvovex.Database.Database.InsertOrUpdate<DbTrvHeigoData>(data);
                        if (ret) id = data.Id;
                    }
                    break;
                case TrvCalcType.Housha:
                    if (_pInf.Data is DbTrvHoushaData)
                    {
                        DbTrvHoushaData data = _pInf.Data as DbTrvHoushaData;
                        ret = Melvovex.Database.Database.InsertOrUpdate<DbTrvHoushaData>(data);
                        if (ret) id = data.Id;
                    }
                    break;
                case TrvCalcType.Kaiho:
                    if (_pInf.Data is DbTrvKaihoData)
                    {
                        DbTrvKaihoData data = _pInf.Data as DbTrvKaihoData;
                        ret = Melvovex.Database.Database.InsertOrUpdate<DbTrvKaihoData>(data);
                        if (ret) id = data.Id;
                    }
                    break;
                case TrvCalcType.Ketugo:
                    if (_pInf.Data is DbTrvKetugoData)
                    {
                        DbTrvKetugoData data = _pInf.Data as DbTrvKetugoData;
                        ret = Melvovex.Database.Database.InsertOrUpdate<DbTrvKetugoData>(data);
                        if (ret) id = data.Id;
                    }
                    break;
            }
            if (ret)
            {
                _pInf.Info.DataId = id;
                ret = PutPartInfo(_pInf.Info);
            }
            return ret;
        }



        /// <summary>
        /// Requires _pInf.Info to be set by OpenData or PutPartInfo, since its Id becomes the
        /// data's InfoId. The type and data replace the cached ones before the save, even when the
        /// save then fails.
        /// </summary>
        public bool PutTrvData(TrvCalcType type, DbTrvBaseData data)
        {
            data.InfoId = _pInf.Info.Id;
            _pInf.Type = type;
            _pInf.Data = data;
            return PutTrvData();
        }

        /// <summary>
        /// When the cached data is of this type, the ref is pointed at that same cached object and
        /// 0 is returned, so edits through it change _pInf.Data. Otherwise the caller's object gets
        /// unset values (NULL_VAL numbers, kind 1, NaN angle) and -1 is returned, so the caller
        /// must pass a non-null object.
        /// </summary>
        public int GetTrvData(ref DbTrvHeigoData data)
        {
            if (_pInf.Data is DbTrvHeigoData)
            {
                data = _pInf.Data as DbTrvHeigoData;
                return 0;
            }
            data.SNo = NULL_VAL;
            data.SKnd = 1;
            data.SAng = double.NaN;
            data.Eno = NULL_VAL;
            return -1;
        }

        /// <summary>
        /// Same contract as the other overloads: the cached object and 0 on a match, otherwise
        /// NULL_VAL for all four point numbers, kind 1, NaN for both directions, and -1.
        /// </summary>
        public int GetTrvData(ref DbTrvKetugoData data)
        {
            if (_pInf.Data is DbTrvKetugoData)
            {
                data = _pInf.Data as DbTrvKetugoData;
                return 0;
            }
            data.SNo = NULL_VAL;
            data.Bno = NULL_VAL;
            data.BKnd = 1;
            data.BAng = double.NaN;
            data.ENo = NULL_VAL;
            data.TNo = NULL_VAL;
            data.TKnd = 1;
            data.TAng = double.NaN;
            return -1;
        }

        /// <summary>
        /// Same contract; the fallback sets SNo, BNo, BKnd and BAng.
        /// </summary>
        public int GetTrvData(ref DbTrvKaihoData data)
        {
            if (_pInf.Data is DbTrvKaihoData)
            {
                data = _pInf.Data as DbTrvKaihoData;
                return 0;
            }
            data.SNo = NULL_VAL;
            data.BNo = NULL_VAL;
            data.BKnd = 1;
            data.BAng = double.NaN;
            return -1;
        }

        /// <summary>
        /// Same contract; the fallback sets KNo, BNo, BKnd and BAng.
        /// </summary>
        public int GetTrvData(ref DbTrvHoushaData data)
        {
            if (_pInf.Data is DbTrvHoushaData)
            {
                data = _pInf.Data as DbTrvHoushaData;
                return 0;
            }
            data.KNo = NULL_VAL;
            data.BNo = NULL_VAL;
            data.BKnd = 1;
            data.BAng = double.NaN;
            return -1;
        }

        /// <summary>
        /// For the current type, replaces each stored direction that holds the marker with the
        /// direction CalcAngle computes from the two named points. The data row is saved after each
        /// replacement. A direction that CalcAngle cannot compute, because a point or its
        /// coordinates are missing, is left as it was.
        /// </summary>
        public void MaintainAngle()
        {
            switch (_pInf.Type)
            {
                case TrvCalcType.Heigo:
                    DbTrvHeigoData dataHeigo = new DbTrvHeigoData();
                    // GetTrvData swaps in the cached row, so the new object here is only used when
                    // the cached data is of another type.
                    GetTrvData(ref dataHeigo);
                    if (dataHeigo.SAng > NULL_CHK)
                    {
                        double angle = dataHeigo.SAng;
                        // The kind flag sets the orientation: kind 0 makes CalcAngle turn the
                        // direction by half a turn.
                        if (CalcAngle(dataHeigo.SNo, dataHeigo.Eno, (dataHeigo.SKnd == 0), ref angle))
                        {
                            dataHeigo.SAng = angle;
                            PutTrvData(TrvCalcType.Heigo, dataHeigo);
                        }
                    }
                    break;
                case TrvCalcType.Ketugo:
                    DbTrvKetugoData dataKetugo = new DbTrvKetugoData();
                    GetTrvData(ref dataKetugo);
                    if (dataKetugo.BAng > NULL_CHK)
                    {
                        double angle = dataKetugo.BAng;
                        if (CalcAngle(dataKetugo.SNo, dataKetugo.Bno, (dataKetugo.BKnd == 0), ref angle))
                        {
                            dataKetugo.BAng = angle;
                            PutTrvData(TrvCalcType.Ketugo, dataKetugo);
                        }
                    }
                    // The second direction is checked on its own, so the row may be saved twice
                    // when both directions are replaced.
                    if (dataKetugo.TAng > NULL_CHK)
                    {
                        double angle = dataKetugo.TAng;
                        if (CalcAngle(dataKetugo.ENo, dataKetugo.TNo, (dataKetugo.TKnd == 0), ref angle))
                        {
                            dataKetugo.TAng = angle;
                            PutTrvData(TrvCalcType.Ketugo, dataKetugo);
                        }
                    }
                    break;
                case TrvCalcType.Kaiho:
                    DbTrvKaihoData dataKaiho = new DbTrvKaihoData();
                    GetTrvData(ref dataKaiho);
                    if (dataKaiho.BAng > NULL_CHK)
                    {
                        double angle = dataKaiho.BAng;
                        if (CalcAngle(dataKaiho.SNo, dataKaiho.BNo, (dataKaiho.BKnd == 0), ref angle))
                        {
                            dataKaiho.BAng = angle;
                            PutTrvData(TrvCalcType.Kaiho, dataKaiho);
                        }
                    }
                    break;
                case TrvCalcType.Housha:
                    DbTrvHoushaData dataHousha = new DbTrvHoushaData();
                    GetTrvData(ref dataHousha);
                    if (dataHousha.BAng > NULL_CHK)
                    {
                        double angle = dataHousha.BAng;
                        if (CalcAngle(dataHousha.KNo, dataHousha.BNo, (dataHousha.BKnd == 0), ref angle))
                        {
                            dataHousha.BAng = angle;
                            PutTrvData(TrvCalcType.Housha, dataHousha);
                        }
                    }
                    break;
            }
        }

        //------------------------------------------
        // データ読込み
        //------------------------------------------
        public bool OpenData(int partNo)
        {
            // With partNo > 0, loads the part, the info row, the type-specific data row and the
            // ordered target points in that order, returning false at the first missing row; state
            // read before the failure stays. With partNo <= 0, clears the cached state and returns
            // true.
            _partNo = 0;
            PartName = string.Empty;
            if (partNo > 0)
            {
                _partNo = partNo;
                DbPart part = Melvovex.Database.Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", _partNo));
                if (part == null)
                {
                    return false;
                }
                PartName = part.Name;

                // A fresh part info is created only after the part row is found, so a missing part
                // leaves the previous info in place.
                _pInf = new TrvCalcPartInfo();
                DbTrvInfoData inf = Melvovex.Database.Database.SelectFirst<DbTrvInfoData>(WhereSelector.Gen("PartId", _partNo));
                if (inf == null)
                {
                    return false;
                }
                _pInf.Info = inf;
                _pInf.Type = (TrvCalcType)inf.TrvCalcType;

                WhereSelector query = WhereSelector.Gen("InfoId", _pInf.Info.Id);
                DbTrvBaseData data = null;
                switch ((TrvCalcType)_pInf.Info.TrvCalcType)
                {
                    case TrvCalcType.Heigo:
                        data = Melvovex.Database.Database.SelectFirst<DbTrvHeigoData>(query);
                        break;
                    case TrvCalcType.Housha:
                        data = Melvovex.Database.Database.SelectFirst<DbTrvHoushaData>(query);
                        break;
                    case TrvCalcType.Kaiho:
                        data = Melvovex.Database.Database.SelectFirst<DbTrvKaihoData>(query);
                        break;
                    case TrvCalcType.Ketugo:
                        data = Melvovex.Database.Database.SelectFirst<DbTrvKetugoData>(query);
                        break;
                }
                if (data == null)
                {
                    return false;
                }
                _pInf.Data = data;
                // Runs before the point list is loaded, filling marker directions from current
                // coordinates and possibly saving the data row.
                MaintainAngle();
                _pInf.PointNoList = new List<int>();
                // Target rows store coordinate ids; they are sorted by Order and turned back into
                // point numbers, with -1 for an id no longer in the coordinate table.
                var coordList = Melvovex.Database.Database.Select<DbTrvTargetCoordData>(query).OrderBy(x => x.Order);
                foreach (var crd in coordList)
                {
                    int no = GetCoordNo(crd.CoordId);
                    _pInf.PointNoList.Add(no);
                }
            }
            else
            {
                _pInf.Info = null;
                _pInf.Type = TrvCalcType.None;
                _pInf.Data = null;
                _pInf.PointNoList?.Clear();
            }
            return true;
        }

        public TrvCalcType GetCalcType()
        {
            return _pInf.Type;
        }

        /// <summary>
        /// Number of target points; GetPnoList, SetYacho and CheckYacho treat each one as a
        /// station.
        /// </summary>
        public int GetPnoCnt()
        {
            return _pInf.PointNoList.Count;
        }

        /// <summary>
        /// Returns -1 when idx is past the end and -2 when it is negative, leaving pno at 0;
        /// GetPnoList relies on 0 meaning no point.
        /// </summary>
        public int GetPno(int idx, out int pno)
        {
            pno = 0;
            if (idx >= _pInf.PointNoList.Count) return -1;
            if (idx < 0) return -2;

            pno = _pInf.PointNoList[idx];
            return 0;
        }

        /// <summary>
        /// Returns -1 when the list already holds MAX_PNT entries and -2 for a duplicate number. It
        /// returns 1 when this addition filled the list to MAX_PNT, else 0. Only success sets
        /// _pnoChange.
        /// </summary>
        public int AddPno(int pno)
        {
            int cnt = _pInf.PointNoList.Count;
            if (cnt >= MAX_PNT) return -1;
            if (_pInf.PointNoList.Contains(pno)) return -2;

            _pnoChange = true;
            _pInf.PointNoList.Add(pno);
            cnt = _pInf.PointNoList.Count;
            if (cnt >= MAX_PNT) return 1;

            return 0;
        }

        /// <summary>
        /// Same return codes as AddPno. idx is not range-checked here, so it must lie in 0..Count,
        /// because List.Insert throws otherwise.
        /// </summary>
        public int InsPno(int idx, int pno)
        {
            int cnt = _pInf.PointNoList.Count;
            if (cnt >= MAX_PNT) return -1;
            if (_pInf.PointNoList.Contains(pno)) return -2;

            _pnoChange = true;
            _pInf.PointNoList.Insert(idx, pno);
            cnt = _pInf.PointNoList.Count;
            if (cnt >= MAX_PNT) return 1;

            return 0;
        }

        /// <summary>
        /// Returns -1 past the end and -2 for a negative idx, or 0 after removing the entry and
        /// marking the list changed.
        /// </summary>
        public int DelPno(int idx)
        {
            int cnt = _pInf.PointNoList.Count;
            if (idx >= cnt) return -1;
            if (idx < 0) return -2;

            _pnoChange = true;
            _pInf.PointNoList.RemoveAt(idx);

            return 0;
        }

        /// <summary>
        /// When the list changed, deletes every stored target row of the info and inserts one row
        /// per point in list order, with Order 0, 1, 2 and so on. A number with no coordinate row
        /// is stored with CoordId -1. The flag is cleared either way.
        /// </summary>
        private void SavePno()
        {
            if (_pnoChange)
            {
                IEnumerable<DbTrvTargetCoordData> delQry = Melvovex.Database.Database.Select<DbTrvTargetCoordData>(WhereSelector.Gen("InfoId", _pInf.Info.Id));
                if (delQry != null)
                {
                    Melvovex.Database.Database.Delete<DbTrvTargetCoordData>(delQry);
                }
                int order = 0;
                foreach (int pno in _pInf.PointNoList)
                {
                    int id = GetCoordId(pno);
                    DbTrvTargetCoordData data = new DbTrvTargetCoordData();
                    data.InfoId = _pInf.Info.Id;
                    data.CoordId = id;
                    data.Order = order++;
                    Melvovex.Database.Database.Insert<DbTrvTargetCoordData>(data);
                }
            }
            _pnoChange = false;
        }

        /// <summary>
        /// Builds the instrument (kno), backsight (bno) and sighted (sno) points for station idx.
        /// Outside Housha, the first two stations borrow from the data row and later ones slide
        /// along the list. With start 1, backsight 2 and list [101, 102, 103]: idx 0 gives 1/2/101,
        /// idx 1 gives 101/1/102, idx 2 gives 102/101/103. Housha always uses KNo and BNo, with sno
        /// taken from list[idx].
        /// </summary>
        public int GetPnoList(int idx, out int kno, out int bno, out int sno)
        {
            kno = 0;
            bno = 0;
            sno = 0;
            if (_pInf.Type == TrvCalcType.Housha)
            { // 放射
                DbTrvHoushaData data = new DbTrvHoushaData();
                GetTrvData(ref data);
                bno = data.BNo;
                kno = data.KNo;
                GetPno(idx, out sno);
            }
            else
            {
                // For Heigo the first backsight is Eno; the data row has no separate backsight
                // number.
                if (idx == 0)
                {
                    switch (_pInf.Type)
                    {
                        case TrvCalcType.Heigo:
                            {
                                DbTrvHeigoData data = new DbTrvHeigoData();
                                GetTrvData(ref data);
                                bno = data.Eno;
                                kno = data.SNo;
                                GetPno(0, out sno);
                                break;
                            }
                        case TrvCalcType.Kaiho:
                            {
                                DbTrvKaihoData data = new DbTrvKaihoData();
                                GetTrvData(ref data);
                                bno = data.BNo;
                                kno = data.SNo;
                                GetPno(0, out sno);
                                break;
                            }
                        case TrvCalcType.Ketugo:
                            {
                                DbTrvKetugoData data = new DbTrvKetugoData();
                                GetTrvData(ref data);
                                bno = data.Bno;
                                kno = data.SNo;
                                GetPno(0, out sno);
                                break;
                            }
                    }
                }
                else if (idx == 1)
                {
                    switch (_pInf.Type)
                    {
                        case TrvCalcType.Heigo:
                            {
                                DbTrvHeigoData data = new DbTrvHeigoData();
                                GetTrvData(ref data);
                                bno = data.SNo;
                                GetPno(0, out kno);
                                GetPno(1, out sno);
                                break;
                            }
                        case TrvCalcType.Kaiho:
                            {
                                DbTrvKaihoData data = new DbTrvKaihoData();
                                GetTrvData(ref data);
                                bno = data.SNo;
                                GetPno(0, out kno);
                                GetPno(1, out sno);
                                break;
                            }
                        case TrvCalcType.Ketugo:
                            {
                                DbTrvKetugoData data = new DbTrvKetugoData();
                                GetTrvData(ref data);
                                bno = data.SNo;
                                GetPno(0, out kno);
                                GetPno(1, out sno);
                                break;
                            }
                    }
                }
                else
                {
                    // From the third station on, the backsight is two entries back and the
                    // instrument one entry back.
                    GetPno(idx - 2, out bno);
                    GetPno(idx - 1, out kno);
                    GetPno(idx, out sno);
                }
            }
            // Returns -1 when any point is 0 (an index out of range, or a type matched by no case)
            // and -2 when two of the three are the same point, else 0. NULL_VAL numbers from the
            // GetTrvData fallbacks are nonzero and pass this check.
            if (kno == 0 || bno == 0 || sno == 0) return -1;
            if (kno == bno || bno == sno || sno == kno) return -2;
            return 0;
        }

        /// <summary>
        /// Looks the point up by its number; on failure coord is set to null, so callers must not
        /// reuse the object they passed in.
        /// </summary>
        public bool GetPnt(int pno, ref DbCoordinateExt coord)
        {
            if (pno <= 0)
            {
                coord = null;
                return false;
            }
            DbCoordinateExt data = Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", pno));
            if (data == null)
            {
                coord = null;
                return false;
            }
            coord = data;
            return true;
        }

        /// <summary>
        /// Same as GetPnt but by row id; AutoGetPno uses it to turn field-book ids back into point
        /// numbers.
        /// </summary>
        public bool GetPntById(int id, ref DbCoordinateExt coord)
        {
            if (id <= 0)
            {
                coord = null;
                return false;
            }
            DbCoordinateExt data = Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Id", id));
            if (data == null)
            {
                coord = null;
                return false;
            }
            coord = data;
            return true;
        }

        /// <summary>
        /// Writes the first count stations as one batch. Each keeps the name and Z of any existing
        /// point with that number, or gets an empty name and Melvovex.Constant.Empty for Z, and
        /// takes X and Y from Zx and Zy. It returns the result of the confirming add.
        /// </summary>
        private async Task<bool> PutPnt(List<TrvCalcXYRec> xyRecs, int count)
        {
            var coordList = new List<DbCoordinateExt>();
            for (int i = 0; i < count; i++)
            {
                string name = CoordDataModel.GetPoint(xyRecs[i].No)?.Name ?? "";
                double z = CoordDataModel.GetPoint(xyRecs[i].No)?.Z ?? Melvovex.Constant.Empty;
                coordList.Add(new DbCoordinateExt(xyRecs[i].No, name, xyRecs[i].Zx, xyRecs[i].Zy, z));
            }
            return await CoordDataModel.Instance().AddCoordListWithConfirm(coordList);
        }

        /// <summary>
        /// Keeps the stored name when the point already exists, otherwise writes an empty name.
        /// </summary>
        public async Task<bool> PutPnt(int pno, double x, double y)
        {
            DbCoordinateExt coord = CoordDataModel.GetPoint(pno);
            if (coord != null) { 
                return await PutPnt(coord.No, coord.Name, x, y);
            }

            return await PutPnt(pno, "", x, y);
        }

        /// <summary>
        /// Updates the existing row for pno or starts a new one; only name, X and Y change before
        /// the confirming save. pno &lt;= 0 is refused.
        /// </summary>
        public async Task<bool> PutPnt(int pno, string pname, double x, double y)
        {
            if (pno <= 0) return false;
            DbCoordinateExt row = Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", pno));
            if (row == null)
            {
                row = new DbCoordinateExt();
                row.No = pno;
            }
            row.Name = pname;
            row.X = x;
            row.Y = y;
            // A Z marked deleted is reset to Melvovex.Constant.Empty so the saved row carries a
            // defined height value.
            if (row.Z.IsDeleted()) row.Z = Melvovex.Constant.Empty;

            return await CoordDataModel.Instance().AddCoordWithConfirm(row);
        }

        /// <summary>
        /// True only when a field-book record exists for this instrument, backsight and sighted
        /// triple and its angles and distance are all numbers.
        /// </summary>
        public bool CheckAVD(int kno, int bno, int sno)
        {
            int id = SearchYachoId(kno, bno, sno);
            if (id <= 0) return false;
            return HasYachoAVD(id);
        }

        /// <summary>
        /// Outputs the stored values as they are, without DMS conversion; zeros and false come back
        /// when the record is missing or incomplete.
        /// </summary>
        public bool GetAVD(int kno, int bno, int sno, out double ha, out double va, out double sd)
        {
            ha = 0.0;
            va = 0.0;
            sd = 0.0;
            int id = SearchYachoId(kno, bno, sno);
            if (id < 0) return false;
            if (HasYachoAVD(id))
            {
                return GetYachoAVD(id, out ha, out va, out sd);
            }
            return false;
        }

        /// <summary>
        /// Combines GetPnoList and GetAVD for one station; an invalid point triple or incomplete
        /// observation gives false.
        /// </summary>
        public bool GetSnoHaHd(int idx, out int sno, out double ha, out double hd)
        {
            ha = 0.0;
            hd = 0.0;
            int kno, bno;
            int ret = GetPnoList(idx, out kno, out bno, out sno);
            if (ret != 0) return false;
            double va, sd;
            if (!GetAVD(kno, bno, sno, out ha, out va, out sd)) return false;
            // hd converts slope distance to horizontal distance. The vertical angle is read from
            // the zenith (sin) when the instrument's vertical offset is T0, and from the horizon
            // (cos) otherwise.
            hd = _isTencho ? sd * Math.Sin(va) : sd * Math.Cos(va);
            return true;
        }

        /// <summary>
        /// Sets the start coordinates and direction in radians from the data row, plus the end
        /// where used; it fails when a needed point has no coordinate row. Heigo ends where it
        /// starts, Housha and Kaiho get zeros for the end, and Ketugo ends at ENo with the TAng
        /// direction. The casts assume _pInf.Data matches _pInf.Type.
        /// </summary>
        public bool SetZahyo()
        {
            DbCoordinateExt sPt = new DbCoordinateExt();
            switch (_pInf.Type)
            {
                case TrvCalcType.Heigo:
                    {
                        DbTrvHeigoData data = _pInf.Data as DbTrvHeigoData;
                        if (!GetPnt(data.SNo, ref sPt)) return false;
                        _cInf.SttX = sPt.X;
                        _cInf.SttY = sPt.Y;
                        _cInf.SttA = AngUtil.DmsToRadNoRound(data.SAng);
                        // Kind 1 turns the stored direction by half a turn before normalizing, so
                        // 30° becomes 210°.
                        if (data.SKnd == 1)
                        {
                            _cInf.SttA += Math.PI;
                            _cInf.SttA = AngUtil.Normalize(_cInf.SttA);
                        }
                        _cInf.EndX = _cInf.SttX;
                        _cInf.EndY = _cInf.SttY;
                        _cInf.EndA = _cInf.SttA;
                    }
                    break;
                case TrvCalcType.Housha:
                    {
                        DbTrvHoushaData data = _pInf.Data as DbTrvHoushaData;
                        if (!GetPnt(data.KNo, ref sPt)) return false;
                        _cInf.SttX = sPt.X;
                        _cInf.SttY = sPt.Y;
                        _cInf.SttA = AngUtil.DmsToRadNoRound(data.BAng);
                        if (data.BKnd == 1)
                        {
                            _cInf.SttA += Math.PI;
                            _cInf.SttA = AngUtil.Normalize(_cInf.SttA);
                        }
                        _cInf.EndX = _cInf.EndY = _cInf.EndA = 0.0;
                    }
                    break;
                case TrvCalcType.Kaiho:
                    {
                        DbTrvKaihoData data = _pInf.Data as DbTrvKaihoData;
                        if (!GetPnt(data.SNo, ref sPt)) return false;
                        _cInf.SttX = sPt.X;
                        _cInf.SttY = sPt.Y;
                        _cInf.SttA = AngUtil.DmsToRadNoRound(data.BAng);
                        if (data.BKnd == 1)
                        {
                            _cInf.SttA += Math.PI;
                            _cInf.SttA = AngUtil.Normalize(_cInf.SttA);
                        }
                        _cInf.EndX = _cInf.EndY = _cInf.EndA = 0.0;
                    }
                    break;
                case TrvCalcType.Ketugo:
                    {
                        DbTrvKetugoData data = _pInf.Data as DbTrvKetugoData;
                        if (!GetPnt(data.SNo, ref sPt)) return false;
                        _cInf.SttX = sPt.X;
                        _cInf.SttY = sPt.Y;
                        _cInf.SttA = AngUtil.DmsToRadNoRound(data.BAng);
                        if (data.BKnd == 1)
                        {
                            _cInf.SttA += Math.PI;
                            _cInf.SttA = AngUtil.Normalize(_cInf.SttA);
                        }
                        // Only this type passes the start and end directions through
                        // RoundUtility.AngleDMS here.
                        _cInf.SttA = RoundUtility.AngleDMS(_cInf.SttA);
                        if (!GetPnt(data.ENo, ref sPt)) return false;
                        _cInf.EndX = sPt.X;
                        _cInf.EndY = sPt.Y;
                        _cInf.EndA = AngUtil.DmsToRadNoRound(data.TAng);
                        // The end direction is turned for kind 0, where the start direction above
                        // is turned for kind 1.
                        if (data.TKnd == 0)
                        {
                            _cInf.EndA += Math.PI;
                            _cInf.EndA = AngUtil.Normalize(_cInf.EndA);
                        }
                        _cInf.EndA = RoundUtility.AngleDMS(_cInf.EndA);
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Reads one station per target point into _cRec from index 0, passing angle and distance
        /// through RoundUtility. It stops with false at the first station lacking points or
        /// observations, leaving _cCnt at the number read so far.
        /// </summary>
        public bool SetYacho()
        {
            _cCnt = 0;
            int pCnt = GetPnoCnt();
            for (int idx = 0; idx < pCnt; idx++)
            {
                int sno;
                double ha, hd;
                if (!GetSnoHaHd(idx, out sno, out ha, out hd)) return false;
                ha = RoundUtility.AngleDMS(ha);
                hd = RoundUtility.Distance(hd);
                _cRec[_cCnt].No = sno;
                _cRec[_cCnt].Ha = ha;
                _cRec[_cCnt].Hd = hd;
                _cCnt++;
            }
            // An empty list fails, and Ketugo needs at least two stations.
            if (_cCnt == 0) return false;
            if (_pInf.Type == TrvCalcType.Ketugo && _cCnt < 2) return false;
            return true;
        }

        /// <summary>
        /// For Heigo and Ketugo, carries the start direction through every station and sums the
        /// angles and distances. It stores DeltaA as the difference between the carried direction
        /// and the expected end direction. Other types only get zeroed sums and always succeed.
        /// </summary>
        public bool SetSigma()
        {
            _cInf.SigmaA = 0.0;
            _cInf.SigmaS = 0.0;
            _cInf.DeltaA = 0.0;
            if (_pInf.Type == TrvCalcType.Heigo || _pInf.Type == TrvCalcType.Ketugo)
            {
                double angle = _cInf.SttA;
                if (_pInf.Type == TrvCalcType.Ketugo)
                { // 結合
                    DbTrvKetugoData data = _pInf.Data as DbTrvKetugoData;
                    // When the last sight is TNo, its distance in _cRec is set to zero, so it adds
                    // its angle to the carried direction but nothing to SigmaS; CalAngle and
                    // CalKyori also skip that record.
                    if (_cRec[_cCnt - 1].No == data.TNo)
                    {
                        _cRec[_cCnt - 1].Hd = 0.0;
                    }
                }
                for (int idx = 0; idx < _cCnt; idx++)
                {
                    // Each step turns by the measured angle plus half a turn: a start of 0 and Ha
                    // = π/2 give 3π/2 after normalizing.
                    angle = angle + _cRec[idx].Ha + Math.PI;
                    angle = AngUtil.Normalize(angle);
                    _cInf.SigmaA += _cRec[idx].Ha;
                    _cInf.SigmaS += _cRec[idx].Hd;
                }
                // Values past π after normalizing are shifted by -2π, so a result just under a
                // full turn, such as 2π - 0.001, is reported as -0.001.
                _cInf.DeltaA = angle - _cInf.EndA;
                _cInf.DeltaA = AngUtil.Normalize(_cInf.DeltaA);
                if (_cInf.DeltaA > Math.PI) _cInf.DeltaA -= Math.PI * 2;
                _cInf.DeltaA = RoundUtility.AngleDMS(_cInf.DeltaA);
                // A zero total distance fails here, which keeps CalKyori from dividing by SigmaS.
                if (Math.Abs(_cInf.SigmaS) < ZERO) return false;
            }
            return true;
        }

        /// <summary>
        /// Computes coordinates station by station from the start point, correcting directions by
        /// an even share of DeltaA for Heigo and Ketugo. It then stores the coordinate misclosure
        /// against the end point and the ratio Seido, and it always returns true.
        /// </summary>
        public bool CalAngle()
        {
            int cnt = _cCnt;
            if (_pInf.Type == TrvCalcType.Ketugo)
            { // 結合
                DbTrvKetugoData data = _pInf.Data as DbTrvKetugoData;
                // The closing sight to TNo takes part only in the angle check, so it gets no
                // coordinate.
                if (_cRec[_cCnt - 1].No == data.TNo) cnt--;
            }
            int n = 0;
            int tCnt = 0;
            double gosa = 0.0;
            double winc = 0.0;
            double wprv = 0.0;
            double da0 = _cInf.SttA;
            double zx = _cInf.SttX;
            double zy = _cInf.SttY;
            for (int idx = 0; idx < cnt; idx++)
            {
                switch (_pInf.Type)
                {
                    case TrvCalcType.Heigo:
                    case TrvCalcType.Ketugo:
                        {
                            n = idx + 1;
                            tCnt = _cCnt;
                            wprv = winc;
                            // winc is the cumulative correction after n of tCnt stations, and each
                            // step applies only winc - wprv: DeltaA 0.003 rad over 3 stations
                            // gives 0.001 per station. Because the cumulative value is rounded,
                            // the steps add up to the rounded total. tCnt is _cCnt, which counts
                            // any closing TNo record.
                            winc = _cInf.DeltaA * n / tCnt;
                            winc = RoundUtility.AngleDMS(winc);
                            break;
                        }
                    case TrvCalcType.Kaiho:
                        break;
                    case TrvCalcType.Housha:
                        {
                            // Each Housha station restarts from the instrument point and start
                            // direction, so every point radiates from it instead of chaining.
                            da0 = _cInf.SttA;
                            zx = _cInf.SttX;
                            zy = _cInf.SttY;
                            break;
                        }
                }
                // Kaiho never sets winc, so its directions carry no correction.
                da0 = da0 + _cRec[idx].Ha + Math.PI;
                da0 = da0 - winc + wprv;
                da0 = AngUtil.Normalize(da0);
                da0 = RoundUtility.AngleDMS(da0);
                double cos = RoundUtility.Antilogarithm(Math.Cos(da0));
                double sin = RoundUtility.Antilogarithm(Math.Sin(da0));
                // X takes the cosine and Y the sine of the direction: Hd 10 at direction π/2 gives
                // l0 ≈ 0 and m0 = 10.
                double l0 = _cRec[idx].Hd * cos;
                double m0 = _cRec[idx].Hd * sin;
                var result = RoundUtility.CoordinateWithRegCalc(l0, m0);
                l0 = result.X;
                m0 = result.Y;
                zx = zx + l0;
                zy = zy + m0;
                _cRec[idx].Zx = zx;
                _cRec[idx].Zy = zy;
            }
            switch (_pInf.Type)
            {
                case TrvCalcType.Heigo:
                case TrvCalcType.Ketugo:
                    {
                        // For Heigo the end point equals the start, so this measures how far the
                        // chain fails to close on itself.
                        _cInf.DeltaX = (zx - _cInf.EndX);
                        _cInf.DeltaY = (zy - _cInf.EndY);
                        var result1 = RoundUtility.CoordinateWithRegCalc(_cInf.DeltaX, _cInf.DeltaY);

                        _cInf.DeltaX = result1.X;
                        _cInf.DeltaY = result1.Y;
                        _cInf.DeltaS = Math.Sqrt(Math.Pow(_cInf.DeltaX, 2.0) + Math.Pow(_cInf.DeltaY, 2.0));
                        _cInf.DeltaS = RoundUtility.Distance(_cInf.DeltaS);
                        // Seido is total distance over misclosure, so 500 / 0.05 = 10000; a zero
                        // misclosure gives SEIDO_MAX.
                        _cInf.Seido = (_cInf.DeltaS > 0) ? _cInf.SigmaS / _cInf.DeltaS : SEIDO_MAX;
                        break;
                    }
                case TrvCalcType.Kaiho:
                case TrvCalcType.Housha:
                    {
                        _cInf.DeltaX = 0.0;
                        _cInf.DeltaY = 0.0;
                        _cInf.DeltaS = 0.0;
                        _cInf.Seido = 0.0;
                        break;
                    }
            }
            return true;
        }

        /// <summary>
        /// Returns -1 or -2 for X above or below range and -3 or -4 for Y, checked in that order,
        /// else 0.
        /// </summary>
        public int ZxyCheck(double x, double y)
        {
            if (x > XYZ_MAX) return -1;
            if (x < XYZ_MIN) return -2;
            if (y > XYZ_MAX) return -3;
            if (y < XYZ_MIN) return -4;
            return 0;
        }

        /// <summary>
        /// For Heigo and Ketugo, subtracts from each point the share of DeltaX and DeltaY
        /// proportional to the distance travelled so far. The last chained point therefore absorbs
        /// the full misclosure and lands on the end point. Other types only get the range check. It
        /// corrects _cRec in place, so running it twice without CalAngle in between applies the
        /// correction twice.
        /// </summary>
        public bool CalKyori()
        {
            int cnt = _cCnt;
            if (_pInf.Type == TrvCalcType.Ketugo)
            { // 結合
                DbTrvKetugoData data = _pInf.Data as DbTrvKetugoData;
                if (_cRec[_cCnt - 1].No == data.TNo) cnt--;
            }
            double w1 = 0.0;
            double xw0 = 0.0;
            double yw0 = 0.0;
            for (int idx = 0; idx < cnt; idx++)
            {
                switch (_pInf.Type)
                {
                    case TrvCalcType.Heigo:
                    case TrvCalcType.Ketugo:
                        {
                            // With SigmaS 300, DeltaX 0.03 and a first leg of 100, xw0 is 0.01 at
                            // the first point.
                            w1 = w1 + _cRec[idx].Hd;
                            xw0 = _cInf.DeltaX * w1 / _cInf.SigmaS;
                            yw0 = _cInf.DeltaY * w1 / _cInf.SigmaS;
                            var result = RoundUtility.CoordinateWithRegCalc(xw0, yw0);
                            xw0 = result.X;
                            yw0 = result.Y;
                            break;
                        }
                    case TrvCalcType.Kaiho:
                    case TrvCalcType.Housha:
                        break;
                }
                _cRec[idx].Zx = _cRec[idx].Zx - xw0;
                _cRec[idx].Zy = _cRec[idx].Zy - yw0;
                // Stops at the first out-of-range point; earlier points stay corrected and later
                // ones do not.
                int n = ZxyCheck(_cRec[idx].Zx, _cRec[idx].Zy);
                if (n != 0) return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the computed points, leaving out trailing records that name the known start or
        /// end. For Heigo a last sight back to SNo is dropped. For Ketugo a last sight to TNo drops
        /// it and the ENo record before it, and a last sight to ENo drops just that one.
        /// </summary>
        public async Task<bool> PutZahyo()
        {
            int max = _cCnt;
            if (_pInf.Type == TrvCalcType.Heigo)
            {
                DbTrvHeigoData data = _pInf.Data as DbTrvHeigoData;
                if (_cRec[_cCnt - 1].No == data.SNo) max -= 1;
            }
            else if (_pInf.Type == TrvCalcType.Ketugo)
            {
                DbTrvKetugoData data = _pInf.Data as DbTrvKetugoData;
                if (_cRec[_cCnt - 1].No == data.TNo) max -= 2;
                else if (_cRec[_cCnt - 1].No == data.ENo) max -= 1;
            }
            bool ret = await PutPnt(_cRec, max);
            if (!ret) return false;

            return true;
        }

        /// <summary>
        /// Converts the radian sums to DMS and clamps them to the caps; deltaA is not clamped.
        /// Seido is capped at SEIDO_MAX and passed through RoundUtility.Numeric before the int
        /// cast.
        /// </summary>
        public void GetCalcVal(out double sigmaA, out double sigmaS, out double deltaA, out double deltaS, out double deltaX, out double deltaY, out int seido, out int sokCnt)
        {
            sigmaA = AngUtil.RadToDms(_cInf.SigmaA);
            if (sigmaA > SIGMA_AMAX) sigmaA = SIGMA_AMAX;
            sigmaS = _cInf.SigmaS;
            if (sigmaS > SIGMA_SMAX) sigmaS = SIGMA_SMAX;
            deltaA = AngUtil.RadToDms(_cInf.DeltaA);
            deltaS = _cInf.DeltaS;
            if (deltaS > DELTA_SMAX) deltaS = DELTA_SMAX;
            deltaX = _cInf.DeltaX;
            if (deltaX < DELTA_SMIN) deltaX = DELTA_SMIN;
            else if (deltaX > DELTA_SMAX) deltaX = DELTA_SMAX;
            deltaY = _cInf.DeltaY;
            if (deltaY < DELTA_SMIN) deltaY = DELTA_SMIN;
            else if (deltaY > DELTA_SMAX) deltaY = DELTA_SMAX;
            double seidoVal = (_cInf.Seido > SEIDO_MAX) ? SEIDO_MAX : _cInf.Seido;
            seido = (int)RoundUtility.Numeric(seidoVal);
            sokCnt = _cCnt;
        }
        /// <summary>
        /// Makes a single pass over all field-book records to chain stations forward. A record
        /// whose instrument and backsight match the current ones adds its sighted point; then the
        /// old instrument becomes the backsight and the sighted point becomes the instrument. The
        /// pass stops at a record reaching e_sno, at MAX_PNT points, or when the records run out,
        /// so a chain step held only in an earlier record is missed.
        /// </summary>
        public List<int> AutoGetPno(int s_kno, int s_bno, int e_sno)
        {
            int s_kid = GetCoordId(s_kno);
            int s_bid = GetCoordId(s_bno);
            int e_sid = GetCoordId(e_sno);
            List<int> pnoList = new List<int>();
            bool ret = true;
            var fbList = Melvovex.Database.Database.Select<DbFieldBook>();
            foreach (var fb in fbList)
            {
                // On the first record and after each record that extended the chain, a direct
                // observation from the given start pair to e_sno ends the search. This check uses
                // the arguments, not the moving chain ids.
                if (ret)
                {
                    if (SearchYachoId(s_kno, s_bno, e_sno) > 0)
                        break;
                }
                ret = false;

                // Records that do not extend the chain leave ret false, so the direct-observation
                // check waits until the chain grows again.
                if (fb.InstrumentId == s_kid && fb.BacksightId == s_bid)
                {
                    if (fb.CollimationId == e_sid)
                        break;
                    DbCoordinateExt coord = new DbCoordinateExt();
                    // A sighted id with no coordinate row is skipped without moving the chain.
                    if (!GetPntById(fb.CollimationId, ref coord))
                        continue;
                    pnoList.Add(coord.No);

                    s_bid = s_kid;
                    s_kid = fb.CollimationId;
                    if (pnoList.Count == MAX_PNT)
                        break;

                    ret = true;
                }
            }
            return pnoList;
        }

        /// <summary>
        /// Collects every sighted point from records with this instrument and backsight, in record
        /// order, up to MAX_PNT; duplicates are not filtered.
        /// </summary>
        public List<int> AutoGetPno(int kno, int bno)
        {
            int s_kid = GetCoordId(kno);
            int s_bid = GetCoordId(bno);
            List<int> pnoList = new List<int>();
            var fbList = Melvovex.Database.Database.Select<DbFieldBook>();
            foreach (var fb in fbList)
            {
                if (fb.InstrumentId == s_kid && fb.BacksightId == s_bid)
                {
                    DbCoordinateExt coord = new DbCoordinateExt();
                    if (!GetPntById(fb.CollimationId, ref coord)) continue;
                    pnoList.Add(coord.No);
                    if (pnoList.Count == MAX_PNT) return pnoList;
                }
            }
            return pnoList;
        }

        /// <summary>
        /// Rebuilds the target list from the field book for the current type and replaces the
        /// stored target rows in list order. An empty search result returns false and leaves the
        /// list and rows unchanged. Heigo appends Eno then SNo, and Ketugo appends ENo and, when
        /// set, TNo; each append needs room under MAX_PNT.
        /// </summary>
        public bool AutoCalcPno()
        {
            // Cleared first because this method writes the rows itself, so a later SavePno does
            // not rewrite them.
            _pnoChange = false;
            switch (_pInf.Type)
            {
                case TrvCalcType.Heigo:
                    {
                        DbTrvHeigoData data = _pInf.Data as DbTrvHeigoData;
                        // Eno serves as both the backsight and the target that ends the chain.
                        List<int> list = AutoGetPno(data.SNo, data.Eno, data.Eno);
                        if (list.Count() == 0)
                        {
                            return false;
                        }
                        _pInf.PointNoList = list;
                        if (_pInf.PointNoList.Count < MAX_PNT)
                        {
                            // After the chain come Eno and then SNo; PutZahyo later drops a final
                            // SNo record so the start point is not overwritten.
                            _pInf.PointNoList.Add(data.Eno);
                        }
                        if (_pInf.PointNoList.Count < MAX_PNT)
                        {
                            _pInf.PointNoList.Add(data.SNo);
                        }
                    }
                    break;
                case TrvCalcType.Housha:
                    {
                        DbTrvHoushaData data = _pInf.Data as DbTrvHoushaData;
                        List<int> list = AutoGetPno(data.KNo, data.BNo);
                        if (list.Count() == 0)
                        {
                            return false;
                        }
                        _pInf.PointNoList = list;
                    }
                    break;
                case TrvCalcType.Kaiho:
                    {
                        DbTrvKaihoData data = _pInf.Data as DbTrvKaihoData;
                        List<int> list = AutoGetPno(data.SNo, data.BNo, 0);
                        if (list.Count() == 0)
                        {
                            return false;
                        }
                        _pInf.PointNoList = list;
                    }
                    break;
                case TrvCalcType.Ketugo:
                    {
                        DbTrvKetugoData data = _pInf.Data as DbTrvKetugoData;
                        List<int> list = AutoGetPno(data.SNo, data.Bno, data.ENo);
                        if (list.Count() == 0)
                        {
                            return false;
                        }
                        _pInf.PointNoList = list;
                        if (_pInf.PointNoList.Count < MAX_PNT)
                        {
                            _pInf.PointNoList.Add(data.ENo);
                        }
                        // TNo is skipped while it still holds the NULL_VAL marker.
                        if (_pInf.PointNoList.Count < MAX_PNT && data.TNo != NULL_VAL)
                        {
                            _pInf.PointNoList.Add(data.TNo);
                        }
                    }
                    break;
            }
            // Requires _pInf.Info to be loaded; a point with no coordinate row is stored with
            // CoordId -1. A type of None skips the switch and still rewrites rows from the current
            // list.
            int id = _pInf.Info.Id;
            var delQry = Melvovex.Database.Database.Select<DbTrvTargetCoordData>(WhereSelector.Gen("InfoId", id));
            Melvovex.Database.Database.Delete<DbTrvTargetCoordData>(delQry);
            for (int i = 0; i < _pInf.PointNoList.Count; i++)
            {
                DbTrvTargetCoordData data = new DbTrvTargetCoordData();
                data.InfoId = id;
                data.Order = i;
                int coordId = GetCoordId(_pInf.PointNoList[i]);
                data.CoordId = coordId;
                Melvovex.Database.Database.Insert<DbTrvTargetCoordData>(data);
            }
            return true;
        }

        /// <summary>
        /// Writes into angle the direction from point sno to point eno in DMS, turned by half a
        /// turn when in_ang is true. It fails and leaves angle unchanged when either number is
        /// NULL_VAL, a point is missing, or its X or Y equals Melvovex.Constant.Empty.
        /// </summary>
        public bool CalcAngle(int sno, int eno, bool in_ang, ref double angle)
        {
            if ((sno == NULL_VAL) || (eno == NULL_VAL)) return false;
            DbCoordinateExt coord = new DbCoordinateExt();
            if (!GetPnt(sno, ref coord)) return false;
            if ((coord.X == Melvovex.Constant.Empty) || (coord.Y == Melvovex.Constant.Empty)) return false;
            DbCoordinateExt coord1 = new DbCoordinateExt();
            if (!GetPnt(eno, ref coord1)) return false;
            if ((coord1.X == Melvovex.Constant.Empty) || (coord1.Y == Melvovex.Constant.Empty)) return false;
            var result = RoundUtility.Coordinate(coord.X, coord.Y);
            double x0 = result.X;
            double y0 = result.Y;
            var result1 = RoundUtility.Coordinate(coord1.X, coord1.Y);
            double x2 = result1.X;
            double y2 = result1.Y;
            // Only the second output of GeomCalc.Larecsub is used; the rounding and RadToDms that
            // follow treat it as radians.
            GeomCalc.Larecsub(x0, y0, x2, y2, out _, out double nt2);
            nt2 = RoundUtility.AngleDMS(nt2);
            if (in_ang)
            {
                nt2 += Math.PI;
                nt2 = AngUtil.Normalize(nt2);
                nt2 = RoundUtility.AngleDMS(nt2);
            }
            nt2 = AngUtil.RadToDms(nt2);
            angle = nt2;
            return true;
        }

        /// <summary>
        /// Full run: saves a changed target list, then runs the stages in order, stopping at the
        /// first failure; points are written only if every stage succeeded.
        /// </summary>
        public async Task<bool> CalcTrv()
        {
            SavePno();
            if (!SetZahyo()) return false;

            if (!SetYacho()) return false;

            if (!SetSigma()) return false;

            if (!CalAngle()) return false;

            if (!CalKyori()) return false;

            return await PutZahyo();
        }

        /// <summary>
        /// Runs a single stage by number, from 1 for SetZahyo to 6 for PutZahyo, so a caller can
        /// step through. The stages must still be called in order, since each reads state left by
        /// the previous one. Unknown numbers return true and do nothing, and this path never calls
        /// SavePno.
        /// </summary>
        public async Task<bool> CalcTrv(int state)
        {
            switch (state)
            {
                case 1: // 座標設定
                    {
                        if (!SetZahyo()) return false;
                        break;
                    }
                case 2: // 野帳設定
                    {
                        if (!SetYacho()) return false;
                        break;
                    }
                case 3: // σ計算
                    {
                        if (!SetSigma()) return false;
                        break;
                    }
                case 4: // 角度計算
                    {
                        if (!CalAngle()) return false;
                        break;
                    }
                case 5: // 距離計算
                    {
                        if (!CalKyori()) return false;
                        break;
                    }
                case 6: // 座標書込
                    {
                        return await PutZahyo();
                    }
            }
            return true;
        }
        /// <summary>
        /// Maps a point number to its coordinate row id, or -1 when absent.
        /// </summary>
        private int GetCoordId(int no)
        {
            DbCoordinateExt data = Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", no));
            if (data == null) return -1;
            return data.Id;
        }

        /// <summary>
        /// Maps a coordinate row id to its point number, or -1 when absent.
        /// </summary>
        private int GetCoordNo(int id)
        {
            DbCoordinateExt data = Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Id", id));
            if (data == null) return -1;
            return data.No;
        }

        /// <summary>
        /// Finds the field-book record for an instrument, backsight and sighted triple through
        /// their coordinate ids; -1 when there is none.
        /// </summary>
        private int SearchYachoId(int kno, int bno, int sno)
        {
            int kid = GetCoordId(kno);
            int bid = GetCoordId(bno);
            int sid = GetCoordId(sno);
            WhereSelector where = WhereSelector.Gen("InstrumentId", kid);
            where.And("BacksightId", bid);
            where.And("CollimationId", sid);
            DbFieldBook data = Melvovex.Database.Database.SelectFirst<DbFieldBook>(where);
            if (data == null)
            {
                return -1;
            }
            return data.Id;
        }

        /// <summary>
        /// Unlike GetYachoAVD, converts both angles to DMS.
        /// </summary>
        public bool GetYacho(int kno, int bno, int sno, out double ha, out double va, out double sd)
        {
            ha = 0.0;
            va = 0.0;
            sd = 0.0;
            int id = SearchYachoId(kno, bno, sno);
            DbFieldBook data = Melvovex.Database.Database.SelectFirst<DbFieldBook>(WhereSelector.Gen("Id", id));
            if (data == null) return false;
            ha = AngUtil.RadToDms(data.HorizontalAngle);
            va = AngUtil.RadToDms(data.VerticalAngle);
            sd = data.SlopeDistance;
            return true;
        }

        /// <summary>
        /// Points not yet in the coordinate list are created by number only before the field-book
        /// entry is added; the field-book list is reloaded afterwards.
        /// </summary>
        public void PutYacho(int kno, int bno, int sno, double ha, double va, double sd)
        {
            DbCoordinateExt pi1 = CoordDataModel.GetPoint(kno) ?? new DbCoordinateExt(kno);
            DbCoordinateExt pi2 = CoordDataModel.GetPoint(bno) ?? new DbCoordinateExt(bno);
            DbCoordinateExt pi3 = CoordDataModel.GetPoint(sno) ?? new DbCoordinateExt(sno);
            FieldBookDataModel.Instance().AddFieldBookData(pi1, pi2, pi3, ha, va, sd);
            FieldBookDataModel.Instance().InitFieldBookList();
        }

        /// <summary>
        /// A record with NaN in any of the angles or the distance counts as incomplete.
        /// </summary>
        public bool HasYachoAVD(int id)
        {
            DbFieldBook data = Melvovex.Database.Database.SelectFirst<DbFieldBook>(WhereSelector.Gen("Id", id));
            if (data == null) return false;
            return (!double.IsNaN(data.HorizontalAngle) &&
                    !double.IsNaN(data.VerticalAngle) &&
                    !double.IsNaN(data.SlopeDistance));
        }

        /// <summary>
        /// Returns the stored radians unchanged; zeros and false come back when the id is not
        /// found.
        /// </summary>
        public bool GetYachoAVD(int id, out double ha, out double va, out double sd)
        {
            ha = 0.0;
            va = 0.0;
            sd = 0.0;
            DbFieldBook data = Melvovex.Database.Database.SelectFirst<DbFieldBook>(WhereSelector.Gen("Id", id));
            if (data == null) return false;
            ha = data.HorizontalAngle;
            va = data.VerticalAngle;
            sd = data.SlopeDistance;
            return true;
        }
        /// <summary>
        /// Validates the inputs each type needs, showing one error dialog for the first problem
        /// found and returning false. data must be the DbTrv*Data class matching type, since the
        /// casts below throw otherwise.
        /// </summary>
        public async Task<bool> CheckCalcCondition(TrvCalcType type, DbTrvBaseData data)
        {
            if (data == null)
            {
                await App.Error(Resources.InputError, Resources.AlertCantCalculateNoData, IconType.Error);
                return false;
            }

            switch (type)
            {
                // 閉合トラバース
                case TrvCalcType.Heigo:
                    {
                        DbTrvHeigoData dataHeigo = (DbTrvHeigoData)data;
                        DbCoordinateExt SPt = CoordDataModel.GetPoint(dataHeigo.SNo);
                        DbCoordinateExt EPt = CoordDataModel.GetPoint(dataHeigo.Eno);
                        double Angle1 = dataHeigo.SAng;
                        if (SPt == null)
                        {
                            await App.Error(Resources.InputError, Resources.AlertSelectStartSurveyPoint, IconType.Error);
                            return false;
                        }
                        if (!SPt.IsValid)
                        {
                            await App.Error(Resources.InputError, Resources.AlertUnregistedStartSurveyPoint, IconType.Error);
                            return false;
                        }
                        if (double.IsNaN(Angle1))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputStartDirection, IconType.Error);
                            return false;
                        }
                        // Here the end point only has to exist; it is not checked with IsValid.
                        if (EPt == null)
                        {
                            await App.Error(Resources.InputError, Resources.AlertSelectLastSurveyPoint, IconType.Error);
                            return false;
                        }
                    }
                    break;
                // 放射トラバース
                case TrvCalcType.Housha:
                    {
                        DbTrvHoushaData dataHousha = (DbTrvHoushaData)data;
                        DbCoordinateExt IPt = CoordDataModel.GetPoint(dataHousha.KNo);
                        DbCoordinateExt BPt = CoordDataModel.GetPoint(dataHousha.BNo);
                        double Angle1 = dataHousha.BAng;
                        if (IPt == null)
                        {
                            await App.Error(Resources.InputError, Resources.AlertSelectInstrumentPoint, IconType.Error);
                            return false;
                        }
                        if (!IPt.IsValid)
                        {
                            await App.Error(Resources.InputError, Resources.AlertUnregistedInstrumentPoint, IconType.Error);
                            return false;
                        }
                        if (BPt == null)
                        {
                            await App.Error(Resources.InputError, Resources.AlertSelectBacksightPoint, IconType.Error);
                            return false;
                        }
                        if (double.IsNaN(Angle1))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputBacksightDirection, IconType.Error);
                            return false;
                        }
                    }
                    break;
                // 開放トラバース
                case TrvCalcType.Kaiho:
                    {
                        DbTrvKaihoData dataKaiho = (DbTrvKaihoData)data;
                        DbCoordinateExt StPt = CoordDataModel.GetPoint(dataKaiho.SNo);
                        DbCoordinateExt BkPt = CoordDataModel.GetPoint(dataKaiho.BNo);
                        double Angle1 = dataKaiho.BAng;
                        if (StPt == null)
                        {
                            await App.Error(Resources.InputError, Resources.AlertSelectStartSurveyPoint, IconType.Error);
                            return false;
                        }
                        if (!StPt.IsValid)
                        {
                            await App.Error(Resources.InputError, Resources.AlertUnregistedStartSurveyPoint, IconType.Error);
                            return false;
                        }
                        if (BkPt == null)
                        {
                            await App.Error(Resources.InputError, Resources.AlertSelectBacksightPoint, IconType.Error);
                            return false;
                        }
                        if (double.IsNaN(Angle1))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputBacksightDirection, IconType.Error);
                            return false;
                        }
                    }
                    break;
                // 結合トラバース
                case TrvCalcType.Ketugo:
                    DbTrvKetugoData dataKetugo = (DbTrvKetugoData)data;
                    DbCoordinateExt sPt = CoordDataModel.GetPoint(dataKetugo.SNo);
                    DbCoordinateExt bPt = CoordDataModel.GetPoint(dataKetugo.Bno);
                    DbCoordinateExt ePt = CoordDataModel.GetPoint(dataKetugo.ENo);
                    double Angle2 = dataKetugo.BAng;
                    double Angle3 = dataKetugo.TAng;
                    if (sPt == null)
                    {
                        await App.Error(Resources.InputError, Resources.AlertSelectStartSurveyPoint, IconType.Error);
                        return false;
                    }
                    if (!sPt.IsValid)
                    {
                        await App.Error(Resources.InputError, Resources.AlertUnregistedStartSurveyPoint, IconType.Error);
                        return false;
                    }
                    if (bPt == null)
                    {
                        await App.Error(Resources.InputError, Resources.AlertSelectBacksightPoint, IconType.Error);
                        return false;
                    }
                    if (ePt == null)
                    {
                        await App.Error(Resources.InputError, Resources.AlertSelectArrivalPoint, IconType.Error);
                        return false;
                    }
                    if (!ePt.IsValid)
                    {
                        await App.Error(Resources.InputError, Resources.AlertUnregistedEndSurveyPoint, IconType.Error);
                        return false;
                    }
                    if (double.IsNaN(Angle2))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputBacksightDirection, IconType.Error);
                        return false;
                    }
                    if (double.IsNaN(Angle3))
                    {
                        await App.Error(Resources.InputError, Resources.AlertInputMoutingDirection, IconType.Error);
                        return false;
                    }
                    break;
                // None and any other type are rejected without a message.
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Walks every station and stops at the first with an invalid point triple or missing
        /// observations; if it stopped early, one error dialog is shown.
        /// </summary>
        public async Task<bool> CheckYacho()
        {
            int cnt = GetPnoCnt();
            int idx;
            for (idx = 0; idx < cnt; idx++)
            {
                int sNo;
                int bNo;
                int kNo;
                // A nonzero result means a missing or repeated point, which counts as missing
                // field-book data here.
                int ret = GetPnoList(idx, out kNo, out bNo, out sNo);
                if (ret != 0)
                {
                    break;
                }
                if (!CheckAVD(kNo, bNo, sNo))
                {
                    break;
                }
            }
            // 野帳が取れてないとき
            if (idx != cnt)
            {
                await App.Error(Resources.Calculate, Resources.AlertSurveyPointNoFieldBook, IconType.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks in order: the type-specific inputs, a non-empty target list, then field-book data
        /// for every station; each failing step reports its own error.
        /// </summary>
        public async Task<bool> CanCalcTrv()
        {
            // 計算条件チェック
            if (!await CheckCalcCondition(_pInf.Type, _pInf.Data))
            {
                return false;
            }
            // 対象座標が無い
            if (GetPnoCnt() == 0)
            {
                await App.Error(Resources.Calculate, Resources.AlertFailToGetFieldBook, IconType.Error);
                return false;
            }
            return await CheckYacho();
        }
    }
}
