/*
 * Stores calibration readings for each instrument and derives linear correction parameters from
 * them. The readings are horizontal and vertical angles in radians, taken on face 1 and face 2 at
 * three positions named Data05m, Data10m and DataInf. They are kept in one static set keyed by
 * serial and saved as Kentei.xml under App.RootDir. Deserialize replaces the set from that file.
 * SetParameter replaces one serial's record, stamps it with the current time and rewrites the
 * whole file. GetL1Parameter, GetL2Parameter, GetTime and IsExistSerial only read the shared set,
 * so they see stored data only after Deserialize has run.
 */
using Melvovex.Calc;
using Melvovex.Container;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace ProjectSally.Model
{
    /// <summary>
    ///     検定情報を保存する
    /// </summary>
    public static class KenteiDataSerializer
    {
        #region 検定データ
        /// <summary>
        /// One serial's record: four angles at each of the three positions, plus the local time at
        /// which SetParameter created it.
        /// </summary>
        [XmlRoot("Data")]
        public class KenteiData
        {
            #region プロパティ

            [XmlElement("Data05m")]
            public KenteiDataItem Data05m { get; set; }

            [XmlElement("Data10m")]
            public KenteiDataItem Data10m { get; set; }

            [XmlElement("DataInf")]
            public KenteiDataItem DataInf { get; set; }

            [XmlElement("LastWrite")]
            public DateTime Time { get; set; }

            #endregion

            #region メソッド

            /// <summary>
            /// Each of the twelve getters walks position, then angle kind, then face, and returns
            /// Rad. Any exception, such as a null element left by a partial XML record, is
            /// swallowed and gives 0. A damaged record therefore feeds zeros into the L1 and L2
            /// arithmetic instead of failing.
            /// </summary>
            public double GetHa05mFace1()
            {
                try { return this.Data05m.HzAngle.Face1.Rad; }
                catch { return 0; }
            }
            public double GetHa05mFace2()
            {
                try { return this.Data05m.HzAngle.Face2.Rad; }
                catch { return 0; }
            }

            public double GetVa05mFace1()
            {
                try { return this.Data05m.VtAngle.Face1.Rad; }
                catch { return 0; }
            }
            public double GetVa05mFace2()
            {
                try { return this.Data05m.VtAngle.Face2.Rad; }
                catch { return 0; }
            }

            public double GetHa10mFace1()
            {
                try { return this.Data10m.HzAngle.Face1.Rad; }
                catch { return 0; }
            }
            public double GetHa10mFace2()
            {
                try { return this.Data10m.HzAngle.Face2.Rad; }
                catch { return 0; }
            }

            public double GetVa10mFace1()
            {
                try { return this.Data10m.VtAngle.Face1.Rad; }
                catch { return 0; }
            }
            public double GetVa10mFace2()
            {
                try { return this.Data10m.VtAngle.Face2.Rad; }
                catch { return 0; }
            }

            public double GetHaInfFace1()
            {
                try { return this.DataInf.HzAngle.Face1.Rad; }
                catch { return 0; }
            }
            public double GetHaInfFace2()
            {
                try { return this.DataInf.HzAngle.Face2.Rad; }
                catch { return 0; }
            }

            public double GetVaInfFace1()
            {
                try { return this.DataInf.VtAngle.Face1.Rad; }
                catch { return 0; }
            }
            public double GetVaInfFace2()
            {
                try { return this.DataInf.VtAngle.Face2.Rad; }
                catch { return 0; }
            }

            #endregion
        }

        public class KenteiDataItem
        {
            [XmlElement("HzAngle")]
            public KenteiDataItemHaVa HzAngle { get; set; }
            [XmlElement("VtAngle")]
            public KenteiDataItemHaVa VtAngle { get; set; }
        }
        public class KenteiDataItemHaVa
        {
            [XmlElement("Face1")]
            public KenteiDataItemFace Face1 { get; set; }
            [XmlElement("Face2")]
            public KenteiDataItemFace Face2 { get; set; }
        }
        /// <summary>
        /// Only Rad is read by the calculations; SetParameter fills Dms from Rad through
        /// AngUtil.RadToDmsHyphen, so the two stay consistent only when written by that method.
        /// </summary>
        public class KenteiDataItemFace
        {
            [XmlAttribute("dms")]
            public string Dms { get; set; }
            [XmlAttribute("rad")]
            public double Rad { get; set; }
        }
        #endregion

        #region メンバ
        
        public class KenteiDataSet
        {
            /// <summary>
            /// Keyed by instrument serial. The code relies on ContainsKey, the indexer, Remove and
            /// Add on this container.
            /// </summary>
            public DictionaryData<string, KenteiData> Data { get; set; } = new DictionaryData<string, KenteiData>();
        }
        /// <summary>
        /// Shared by every method here; it starts empty, so lookups return false until Deserialize
        /// loads the file or SetParameter adds an entry.
        /// </summary>
        private static KenteiDataSet _dataSet = new KenteiDataSet();

        #endregion

        #region メソッド

        /// <summary>
        /// XMLを読み込み
        /// </summary>
        public static void Deserialize()
        {
            // The set is reset before the file check, so a missing file leaves an empty set
            // instead of older in-memory data. If Deserialize throws, the set also stays empty and
            // the exception reaches the caller.
            _dataSet = new KenteiDataSet();

            string xmlPath = Path.Combine(App.RootDir, "Kentei.xml");
            if (File.Exists(xmlPath))
            {
                XmlSerializer s = new XmlSerializer(typeof(KenteiDataSet));
                using (StreamReader sr = new StreamReader(xmlPath))
                {
                    _dataSet = (KenteiDataSet)s.Deserialize(sr);
                }
            }
        }

        /// <summary>
        /// XMLへ保存
        /// </summary>
        private static void Serialize()
        {
            // StreamWriter replaces the file with the current set. Entries that exist only in the
            // file, not in memory, are therefore lost on the next save.
            string xmlPath = Path.Combine(App.RootDir, "Kentei.xml");
            XmlSerializer s = new XmlSerializer(typeof(KenteiDataSet));
            using (StreamWriter sw = new StreamWriter(xmlPath))
            {
                s.Serialize(sw, _dataSet);
            }
        }

        /// <summary>
        /// L1検定結果取得
        /// </summary>
        /// <param name="serial">機器のシリアル</param>
        /// <param name="l1ha">Haオフセット</param>
        /// <param name="l1hb">Hzオフセット</param>
        /// <param name="l1va">Vaオフセット</param>
        /// <param name="l1vb">Vzオフセット</param>
        /// <returns>取得成否</returns>
        public static bool GetL1Parameter(string serial, out double l1ha, out double l1hb, out double l1va, out double l1vb)
        {
            // All outputs are zeroed first, so a caller that ignores a false result still gets 0
            // for each parameter.
            l1ha = l1hb = l1va = l1vb = 0;
            if (_dataSet.Data.ContainsKey(serial))
            {
                // L1 uses only the Data05m and Data10m positions; DataInf readings do not affect
                // it.
                double ha05mFace1 = _dataSet.Data[serial].GetHa05mFace1();
                double ha05mFace2 = _dataSet.Data[serial].GetHa05mFace2();
                double ha10mFace1 = _dataSet.Data[serial].GetHa10mFace1();
                double ha10mFace2 = _dataSet.Data[serial].GetHa10mFace2();

                double va05mFace1 = _dataSet.Data[serial].GetVa05mFace1();
                double va05mFace2 = _dataSet.Data[serial].GetVa05mFace2();
                double va10mFace1 = _dataSet.Data[serial].GetVa10mFace1();
                double va10mFace2 = _dataSet.Data[serial].GetVa10mFace2();

                // 各位置ごとの較差
                double val05 = ha05mFace2 - ha05mFace1 + (ha05mFace2 > ha05mFace1 ? -Math.PI : Math.PI);
                double val10 = ha10mFace2 - ha10mFace1 + (ha10mFace2 > ha10mFace1 ? -Math.PI : Math.PI);
                // A face 1 and face 2 vertical pair should sum to a full turn, so the sum minus 2π
                // is the residual. Example: 1.5700 + 4.7140 − 6.28319 ≈ 0.00081.
                double va005  =  va05mFace1 + va05mFace2 - (2 * Math.PI);
                double va010  =  va10mFace1 + va10mFace2 - (2 * Math.PI);

                // 傾斜
                l1ha = (val10 - val05) / (10 - 5);
                l1hb = val05 - l1ha * 5;
                l1va = (va010 - va005) / (10 - 5);
                l1vb = va005 - l1va * 5;
                return true;
            }
            return false;
        }
        /// <summary>
        /// L2検定結果取得
        /// </summary>
        /// <param name="serial">機器のシリアル</param>
        /// <param name="l2ha">Haオフセット</param>
        /// <param name="l2hb">Hzオフセット</param>
        /// <param name="l2va">Vaオフセット</param>
        /// <param name="l2vb">Vzオフセット</param>
        /// <returns>取得成否</returns>
        public static bool GetL2Parameter(string serial, out double l2ha, out double l2hb, out double l2va, out double l2vb)
        {
            // The outputs default to 0 as in GetL1Parameter; this method reads only the Data10m
            // and DataInf positions.
            l2ha = l2hb = l2va = l2vb = 0;
            if (_dataSet.Data.ContainsKey(serial))
            {
                double ha10mFace1 = _dataSet.Data[serial].GetHa10mFace1();
                double ha10mFace2 = _dataSet.Data[serial].GetHa10mFace2();
                double haInfFace1 = _dataSet.Data[serial].GetHaInfFace1();
                double haInfFace2 = _dataSet.Data[serial].GetHaInfFace2();

                double va10mFace1 = _dataSet.Data[serial].GetVa10mFace1();
                double va10mFace2 = _dataSet.Data[serial].GetVa10mFace2();
                double vaInfFace1 = _dataSet.Data[serial].GetVaInfFace1();
                double vaInfFace2 = _dataSet.Data[serial].GetVaInfFace2();

                // 各位置ごとの較差
                double val10 = ha10mFace2 - ha10mFace1 + (ha10mFace2 > ha10mFace1 ? -Math.PI : Math.PI);
                double valInf = haInfFace2 - haInfFace1 + (haInfFace2 > haInfFace1 ? -Math.PI : Math.PI);
                double va010 = va10mFace1 + va10mFace2 - (2 * Math.PI);
                double vaInf = vaInfFace1 + vaInfFace2 - (2 * Math.PI);

                // 傾斜
                l2ha = (valInf - val10) / 190;
                l2hb = val10 - l2ha * 10;
                // The vertical parameters use the same 10-to-200 fit on the summed-face residuals.
                l2va = (vaInf - va010) / 190;
                l2vb = va010 - l2va * 10;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 日時取得
        /// </summary>
        /// <param name="serial">機器のシリアル</param>
        /// <param name="dt">最終更新日時</param>
        /// <returns>取得成否</returns>
        public static bool GetTime(string serial, out DateTime dt)
        {
            // On a miss, dt holds the current time rather than a sentinel, so callers must check
            // the return value to tell a stored time from a default.
            dt = DateTime.Now;
            if (_dataSet.Data.ContainsKey(serial))
            {
                // This is the time SetParameter wrote, or whatever LastWrite held in the loaded
                // file.
                dt = _dataSet.Data[serial].Time;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定したシリアルの器械が存在するか確認
        /// </summary>
        public static bool IsExistSerial(string serial)
        {
            // Same key test the getters use, so a true result means the getters will find a
            // record. Its fields may still be partly null after loading a hand-edited file.
            return _dataSet.Data.ContainsKey(serial);
        }

        #endregion

        #region アプリ

        /// <summary>
        /// The parameters alternate horizontal and vertical per face at each position (ha, va, ha,
        /// va). A call with values in face or kind order would store them under the wrong elements
        /// without any error.
        /// </summary>
        public static void SetParameter(string serial, double ha05mFace1, double va05mFace1, double ha05mFace2, double va05mFace2,
            double ha10mFace1, double va10mFace1, double ha10mFace2, double va10mFace2,
            double haInfFace1, double vaInfFace1, double haInfFace2, double vaInfFace2)
        {
            // Removing before Add makes a repeated serial replace its earlier record entirely,
            // including its time stamp.
            if (_dataSet.Data.ContainsKey(serial))
            {
                _dataSet.Data.Remove(serial);
            }

            // All twelve faces are created, so records written here never trigger the zero
            // fallback in the getters.
            _dataSet.Data.Add(serial, new KenteiData()
            {
                Data05m = new KenteiDataItem() 
                { 
                    HzAngle = new KenteiDataItemHaVa()
                    {
                        Face1 = new KenteiDataItemFace()
                        { Rad = ha05mFace1, Dms = AngUtil.RadToDmsHyphen(ha05mFace1) },
                        Face2 = new KenteiDataItemFace()
                        { Rad = ha05mFace2, Dms = AngUtil.RadToDmsHyphen(ha05mFace2) }
                    },
                    VtAngle = new KenteiDataItemHaVa()
                    {
                        Face1 = new KenteiDataItemFace()
                        { Rad = va05mFace1, Dms = AngUtil.RadToDmsHyphen(va05mFace1) },
                        Face2 = new KenteiDataItemFace()
                        { Rad = va05mFace2, Dms = AngUtil.RadToDmsHyphen(va05mFace2) }
                    }
                },
                Data10m = new KenteiDataItem()
                {
                    HzAngle = new KenteiDataItemHaVa()
                    {
                        Face1 = new KenteiDataItemFace()
                        { Rad = ha10mFace1, Dms = AngUtil.RadToDmsHyphen(ha10mFace1) },
                        Face2 = new KenteiDataItemFace()
                        { Rad = ha10mFace2, Dms = AngUtil.RadToDmsHyphen(ha10mFace2) }
                    },
                    VtAngle = new KenteiDataItemHaVa()
                    {
                        Face1 = new KenteiDataItemFace()
                        { Rad = va10mFace1, Dms = AngUtil.RadToDmsHyphen(va10mFace1) },
                        Face2 = new KenteiDataItemFace()
                        { Rad = va10mFace2, Dms = AngUtil.RadToDmsHyphen(va10mFace2) }
                    }
                },
                DataInf = new KenteiDataItem()
                {
                    HzAngle = new KenteiDataItemHaVa()
                    {
                        Face1 = new KenteiDataItemFace()
                        { Rad = haInfFace1, Dms = AngUtil.RadToDmsHyphen(haInfFace1) },
                        Face2 = new KenteiDataItemFace()
                        { Rad = haInfFace2, Dms = AngUtil.RadToDmsHyphen(haInfFace2) }
                    },
                    VtAngle = new KenteiDataItemHaVa()
                    {
                        Face1 = new KenteiDataItemFace()
                        { Rad = vaInfFace1, Dms = AngUtil.RadToDmsHyphen(vaInfFace1) },
                        Face2 = new KenteiDataItemFace()
                        { Rad = vaInfFace2, Dms = AngUtil.RadToDmsHyphen(vaInfFace2) }
                    }
                },
                Time = DateTime.Now
            });
            // The whole set is saved after every change. Calling SetParameter before Deserialize
            // would overwrite the file with only the entries currently in memory.
            Serialize();
        }

        #endregion
    }
}
