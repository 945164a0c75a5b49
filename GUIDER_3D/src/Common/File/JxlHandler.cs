/*
 * Builds a JXL job file from the project database. Export resets the shared static state, writes
 * the header, then walks each scan station. Depending on whether the station has collected points,
 * resection rows, instrument and backsight coordinates, or caller-selected scans, it writes
 * station, observation, camera, panorama and scanning records. Every point goes through
 * FindPointRecord, which caches written points in _keyins so each name is written once. The
 * station writers append measurements and their instrument points to two parallel lists, which
 * Export pairs by index at the end into reduction records, while GetPointName decides every
 * point's name.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.Device;
using ProjectSally.Sde;
using ProjectSally.TotalStation.Calc;
using Melvovex;
using Melvovex.Calc;
using Melvovex.Database;
using Melvovex.TotalStation.Calc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Jxl;
using Brimeto.Jxl.CoordinateSystem;
using Brimeto.Jxl.Job;
using Brimeto.Jxl.TotalStation;
using Brimeto.Jxl.Types;
using Brimeto.Jxl.Vision;
using PrismType = Brimeto.Jxl.Types.PrismType;

namespace ProjectSally.Common.File
{
    /// <summary>
    /// All working state is static and is set at the start of Export. The private helpers assume
    /// Export has already filled _keyins, _allPoints, _instruments and _measurements, so calling
    /// them outside Export would meet null lists.
    /// </summary>
    public static class JxlHandler
    {
        /// <summary>
        /// Every usable database coordinate, as a key-in record. It is only searched, never written
        /// as a whole, so only points that a station or observation refers to reach the file.
        /// </summary>
        private static IEnumerable<JXLPointKeyinRecord> _allPoints;
        /// <summary>
        /// Point records already written to the file in this export, in write order. Besides key-in
        /// records it holds azimuth-only records, so a lookup can return either type.
        /// </summary>
        private static List<JXLPointRecord> _keyins;
        /// <summary>
        /// Instrument point for each entry of _measurements, at the same index.
        /// </summary>
        private static List<JXLPointRecord> _instruments;
        /// <summary>
        /// Measurements that get a reduction record at the end of Export; collected observations
        /// are not added here.
        /// </summary>
        private static List<JXLTotalStationMeasurementRecord> _measurements;
        /// <summary>
        /// Read once per export from the input setting; GetPointName switches between name-based
        /// and number-based labels on it.
        /// </summary>
        private static bool _isNameMode;
        /// <summary>
        /// Counter behind the generated StationNNNN and BackSightNNNN names. The 0000 format pads
        /// to four digits, so 1 becomes Station0001, and values above 9999 simply print more
        /// digits.
        /// </summary>
        private static int _freeIndex = 1;
        /// <summary>
        /// Base name for the .jxl file and prefix for the relative image and scan paths written
        /// into records, as "&lt;name&gt; Files\...".
        /// </summary>
        private static string _fileName = "";
        /// <summary>
        /// Maps a coordinate Id to its generated NoName_n label; the map's count supplies the next
        /// n.
        /// </summary>
        private static Dictionary<int, string> _nonameDict = new Dictionary<int, string>();

        /// <summary>
        /// Camera names matched by GetCameraConstant; Overview also picks the fallback lens model
        /// for panorama cameras.
        /// </summary>
        private const string Overview = "Overview";
        private const string Primary = "Primary";
        private const string Tele = "Tele";

        /// <summary>
        /// JXLファイルの出力
        /// </summary>
        public static async Task Export(IEnumerable<DbScanData> enableScanData, string fileName = "")
        {
            // The whole build runs as one task on the thread pool, and the database reads and the
            // file write inside it are called without await. An exception thrown inside surfaces
            // through the awaited task.
            await Task.Run(() =>
            {
                // Export keeps its state in static fields, which are reset here on every call, so
                // two exports must not run at once.
                _isNameMode = ProjectManager.GetContainer<RegInput>().Input == ViewModel.InputType.Name;
                _fileName = fileName;
                // Cleared before the point list is built, so NoName numbering starts at 1 for each
                // export.
                _nonameDict.Clear();
                // A null or empty fileName falls back to the current project name, which then
                // names the file and prefixes every relative path in it.
                if (string.IsNullOrEmpty(_fileName))
                {
                    _fileName = ProjectManager.CurrentProject.Name;
                }
                // Reset together with _keyins, so generated names and the written-point cache
                // start fresh for each export.
                _freeIndex = 1;
                _keyins = new List<JXLPointRecord>();
                // Only coordinates with X and Y set and no deleted axis become candidate key-in
                // points; ToList makes the name lookup run once, which also fixes the NoName
                // numbering order.
                _allPoints = Database.Select<DbCoordinateExt>().
                    Where(x => !x.X.IsEmpty() &&
                               !x.Y.IsEmpty() &&
                               !x.X.IsDeleted() &&
                               !x.Y.IsDeleted() &&
                               !x.Z.IsDeleted()).
                    Select(x => new JXLPointKeyinRecord
                    {
                        Name = GetPointName(x),
                        Northing = x.X,
                        Easting = x.Y,
                        Elevation = x.Z,
                    }).ToList();

                // Creates the folder that the jxl.Write call at the end writes into.
                App.CreateDirectory(App.RootDir + ProjectManager.CurrentProject.Name);

                // JXLファイルの生成　ヘッダー情報書き込み
                var jxl = InitialJXL();

                // Both lists start empty for each export, so index pairing begins at zero.
                _instruments = new List<JXLPointRecord>();
                _measurements = new List<JXLTotalStationMeasurementRecord>();
                // ステーションデータ取得
                var scanStations = Database.Select<DbScanStation>();
                // Stations are visited in the order the database returns them, and each one writes
                // its records at once. That order is therefore the file order, and a shared point
                // record is written with the first station that refers to it.
                foreach (var table in Database.Select<DbScanStation>())
                {
                    // Becomes true once the collect branch has written this station's setup.
                    var notCheckInstAndBS = false;
                    // ポイントデータの取得 from DB
                    var collectSelector = WhereSelector.Gen("ScanStationId", table.Id);
                    // A station with collected points gets its full setup here; notCheckInstAndBS
                    // keeps the later branches from writing the station a second time.
                    if (Database.Count<DbScanCollect>(collectSelector) > 0)
                    {
                        // StationRecord must come first so that the collected observations follow
                        // their station setup in the file.
                        StationRecord(jxl, table);
                        CollectRecord(jxl, table);
                        notCheckInstAndBS = true;
                    }

                    // スキャン取得 from DB
                    var scanDatas = Database.Select<DbScanData>(collectSelector);
                    // Scans of this station that the caller selected. For example, if the station
                    // has scans with Id 3 and 4 and the caller passes only 4, this holds just the
                    // scan with Id 4.
                    List<DbScanData> checkedData = new List<DbScanData>();
                    foreach (var scan in scanDatas)
                    {
                        // Only scans the caller passed in are written; matching is by Id.
                        if (enableScanData.Count(x => x.Id == scan.Id) > 0)
                        {
                            checkedData.Add(scan);
                        }
                    }
                    // There are three outcomes. Selected scans on an unoriented station give a
                    // free scan station plus the scans. Selected scans on an oriented station give
                    // a setup, unless one is already written, plus the scans. No selected scans
                    // give a setup only when the station is oriented.
                    if (checkedData.Count() > 0)
                    {
                        // A station without both an instrument and a backsight coordinate cannot
                        // be oriented, so it is written as a free scan station with generated
                        // names.
                        if (table.InstCoordId == 0 || table.BSCoordId == 0)
                        {
                            // JXL
                            ScanStationRecord(jxl, table);
                            // The scans follow the scan station record, whose generated name came
                            // from _freeIndex before it was incremented.
                            ScanRecord(jxl, checkedData);
                        }
                        else
                        {
                            // JXL
                            if (!notCheckInstAndBS)
                            {
                                StationRecord(jxl, table);
                            }
                            // The scans are written after the station setup, or after the
                            // collected observations when the collect branch ran.
                            ScanRecord(jxl, checkedData);
                        }
                    }
                    else if (table.InstCoordId != 0 && table.BSCoordId != 0)
                    {
                        if (!notCheckInstAndBS)
                        {
                            StationRecord(jxl, table);
                        }
                    }
                }
                // A second time zone record goes after the stations; InitialJXL has already
                // written one in the header.
                var tz = new JXLTimeZoneRecord { HoursToUTC = -9, Name = "東京（標準時）" };
                jxl.Add(tz);

                // _measurements and _instruments are appended in lockstep by ScanStationRecord,
                // StationSetupRecord and ResectionRecord, one instrument entry per measurement, so
                // index i pairs a measurement with the instrument point of its station. Adding a
                // measurement without its instrument entry, or the reverse, shifts every later
                // pairing.
                for (int i = 0; i < _measurements.Count; ++i)
                {
                    // Only key-in points carry coordinates; an azimuth-only or other point record
                    // yields a grid record holding just the name.
                    if (_instruments[i] is JXLPointKeyinRecord pr)  // 器械点のみ座標値を設定する
                    {
                        // The grid record takes its name from the measurement, which is the
                        // observed or backsight point, while its coordinates come from the
                        // instrument point at the same index.
                        jxl.AddReductionsRecord(_measurements[i],
                            new JXLPointGridRecord
                            {
                                Name = _measurements[i].Name,
                                Northing = pr.Northing,
                                Easting = pr.Easting,
                                Elevation = pr.Elevation
                            });
                    }
                    else
                    {
                        jxl.AddReductionsRecord(_measurements[i],
                            new JXLPointGridRecord
                            {
                                Name = _measurements[i].Name,
                            });
                    }
                }

                // JXLファイルの出力
                jxl.Write(App.RootDir + ProjectManager.CurrentProject.Name + "\\" + _fileName + ".jxl");
            });

            // Export waits a further second after the write task finishes before it returns.
            await Task.Delay(1000);
        }

        /// <summary>
        /// JXLファイルの初期化
        /// ヘッダー情報の生成
        ///   バージョン情報／ユニット情報／補正情報／地球楕円体情報／
        ///   投影座標系情報／パス情報
        /// </summary>
        private static JXL InitialJXL()
        {
            // アプリケーションの情報を取得
            var _assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Version can be null only if the assembly has none; the ?? covers the string form.
            string version = _assembly.GetName().Version.ToString() ?? "";

            // JXLファイルの作成
            var jxl = new JXL("GUIDER 3D", version);

            // ユニット情報の追加
            var unit = new JXLUnitsRecord();
            // A units record with default settings opens the header. The header order is units,
            // feature coding, corrections, coordinate system, job properties, linked and active
            // map files, then time zone.
            jxl.Add(unit);

            // A feature coding record with default settings.
            var code = new JXLFeatureCodingRecord();
            jxl.Add(code);

            // 補正情報の追加（球面補正なしをセットする）
            const bool applySeaLevelCorrection = false;
            // Together with no sea-level correction, distances are written as ground distances.
            const DistanceDisplayType distDisplayType = DistanceDisplayType.GroundDistance;
            var correct = new JXLCorrectionsRecord
            {
                ApplySeaLevelCorrection = applySeaLevelCorrection,
                Distances = distDisplayType
            };
            jxl.Add(correct);

            // 投影座標系情報の追加（ローカル座標系として縮尺１を使う）
            const double localScaleFactor = 1.0;
            // The ellipsoid, datum and adjustment records keep their defaults. The scale-only
            // projection with factor 1.0 means the projection does not rescale the key-in
            // northings and eastings.
            var ellipsoid = new JXLEllipsoidRecord();
            var projection = new JXLScaleOnlyProjectionRecord
            {
                Scale = localScaleFactor
            };
            var datum = new JXLNoDatumRecord();
            var horizAdjustment = new JXLHorizontalAdjustmentRecord();
            var vertAdjustment = new JXLVerticalAdjustmentRecord();
            // System, zone and datum names are all left empty.
            var coordSystem = new JXLCoordinateSystemRecord
            {
                SystemName = "",
                ZoneName = "",
                DatumName = ""
            };

            // The six coordinate-system parts are added in one call, in this order.
            jxl.AddCoordinateSystem(ellipsoid, projection, datum, horizAdjustment, vertAdjustment, coordSystem);

            jxl.Add(new JXLJobPropertiesRecord());
            jxl.Add(new JXLLinkedFilesRecord());
            jxl.Add(new JXLActiveMapFilesRecord());

            // 時差
            jxl.Add(new JXLTimeZoneRecord { HoursToUTC = -9, Name = "東京（標準時）" });

            // Export appends the stations to this same object, so the header records come first in
            // the file.
            return jxl;
        }

        /// <summary>
        /// Returns the first record for which the predicate holds; every caller matches by name.
        /// </summary>
        private static JXLPointRecord FindPointRecord(JXL jxl, Func<JXLPointRecord, bool> @delegate)
        {
            // Each point is written to the file at most once. A cached record is returned before
            // the full coordinate list is searched, and a hit in _allPoints is added to both the
            // file and the cache.
            var p = _keyins.FirstOrDefault(@delegate);
            if (p == null)
            {
                // If two coordinates produce the same name, the first one in _allPoints is used
                // and the later one is never written.
                p = _allPoints.FirstOrDefault(@delegate);
                if (p != null)
                {
                    // Every entry of _allPoints is a JXLPointKeyinRecord, so this cast does not
                    // yield null.
                    jxl.Add(p as JXLPointKeyinRecord);
                    _keyins.Add(p);
                }
            }
            // Null means the name is in neither list. Callers then write a placeholder key-in and,
            // where they need the record, look it up again.
            return p;
        }

        /// <summary>
        /// Writes a placeholder point with all three coordinates set to defValue, which is NaN for
        /// generated scan stations and 0 elsewhere. The point is cached, so later lookups by this
        /// name return it instead of searching _allPoints.
        /// </summary>
        private static void AddPointKeyinRecord(JXL jxl, string pointName, double defValue)
        {
            var pkey = new JXLPointKeyinRecord
            {
                Name = pointName,
                Northing = defValue,
                Easting = defValue,
                Elevation = defValue,
            };
            jxl.Add(pkey);
            _keyins.Add(pkey);
        }

        /// <summary>
        /// Writes a point defined only by an azimuth from sourcePointName and caches it like a
        /// key-in. The source is resolved first through FindPointRecord, so it is already in the
        /// file. If no point has that name, SourcePoint is null.
        /// </summary>
        private static void JXLPointAzimuthOnlyRecord(JXL jxl, string pointName, string sourcePointName)
        {
            var pkey = new JXLPointAzimuthOnlyRecord
            {
                Name = pointName,
                SourcePoint = FindPointRecord(jxl, x => x.Name == sourcePointName)
            };
            jxl.Add(pkey);
            _keyins.Add(pkey);
        }

        /// <summary>
        /// JXLにトータルステーションのレコードを追加
        /// </summary>
        /// <param name="jxl"></param>
        private static JXLInstrumentRecord InstrumentRecord(JXL jxl, DbScanStation table)
        {
            // 傾斜補正の状態レコード
            jxl.Add(new JXLTiltCompensatorStatusRecord { Enabled = table.IsEnabledCompensator() });

            // Instrumentレコード
            var ir = new JXLInstrumentRecord
            {
                Type = table.Model.Contains("SX12") ? "BrimetoSX12" : "BrimetoSX10",
                RefractiveIndex = CorrectionCalc.RefractiveIndex,
                CarrierWavelength = CorrectionCalc.CarrierWaveLength,
                HorizontalAnglePrecision = (1.34722e-09).ToRadians(),
                VerticalAnglePrecision = (1.34722e-09).ToRadians(),
                EDMPrecision = 0.001,
                EDMppm = 1.5,
                Model = table.Model,
                Serial = table.Serial,
                FirmwareVersion = table.Firmware,
                InstrumentAppliedHorizontalCollimation = double.NaN,
                InstrumentAppliedVerticalCollimation = double.NaN,
                TrunionAxisTiltCorrection = 0,
                InstrumentAppliedAutolockHorizontalCollimation = 0,
                InstrumentAppliedAutolockVerticalCollimation = 0,
                InstrumentAppliedEDMConstant = 0,
                AtmosphericCorrectionCoefficient = double.NaN,
            };

            // The type is picked by a substring test on table.Model, and any model that fails the
            // test gets the second type. Collimation and the atmospheric coefficient are written
            // as NaN, and the trunnion, autolock and EDM constants as 0.
            jxl.Add(ir);

            // Returned so the station record can refer to it.
            return ir;
        }

        /// <summary>
        /// JXLに大気補正レコードを追加
        /// </summary>
        /// <param name="jxl"></param>
        private static JXLAtmosphereRecord AtmosphereRecord(JXL jxl)
        {
            // Pressure, temperature and refraction coefficient come from the correction settings,
            // and the ppm from CorrectionCalc.CalcPPM. Curvature, refraction and ppm on raw
            // distances are all marked as not applied.
            var ar = new JXLAtmosphereRecord
            {
                Pressure = ProjectManager.GetContainer<RegCorr>().Pressure,  // hPa
                Temperature = ProjectManager.GetContainer<RegCorr>().Temperature, // degC
                PPM = CorrectionCalc.CalcPPM(),     // mm/km
                ApplyEarthCurvature = false,
                ApplyRefraction = false,
                RefractionCoefficient = ProjectManager.GetContainer<RegCorr>().CurvatureConstant,
                PressureReadFromInstrument = false
                   ,
                ApplyPPMToRawDistances = false,
            };
            // Every station writer calls this, so each station gets its own atmosphere record even
            // when the settings are the same.
            jxl.Add(ar);

            return ar;
        }

        /// <summary>
        /// JXLにステーションレコードを追加
        /// </summary>
        /// <param name="jxl"></param>
        private static void StationRecord(JXL jxl, DbScanStation table)
        {
            // 器械 レコードを追加
            var ir = InstrumentRecord(jxl, table);

            // 気象補正 レコードを追加
            var ar = AtmosphereRecord(jxl);

            //  選択したポイント データを取得
            var sel = WhereSelector.Gen("ScanStationId", table.Id);
            // Resection
            var count = Database.Count<DbScanResection>(sel);
            // A station that has resection rows is written as a free-station resection; otherwise
            // it is written as a known station with a backsight.
            if (count == 0)
            {
                // The known-station path adds one measurement and its instrument entry.
                StationSetupRecord(jxl, table, ir, ar);
            }
            else
            {
                // The resection path adds one measurement and one instrument entry for each
                // resection measurement.
                ResectionRecord(jxl, table, ir, ar);
            }
        }

        /// <summary>
        /// Writes a station with no known instrument or backsight coordinate. It uses generated
        /// names, zero height, and a single zero-angle backsight to an azimuth-only point tied to
        /// the station, and it adds one measurement to _measurements.
        /// </summary>
        private static void ScanStationRecord(JXL jxl, DbScanStation table)
        {
            // 器械 レコードを追加
            var ir = InstrumentRecord(jxl, table);

            // 気象補正 レコードを追加
            var ar = AtmosphereRecord(jxl);

            // _freeIndex numbers the generated station and backsight names; it rises only after a
            // whole scan-only station has been written, so StationNNNN and BackSightNNNN always
            // share a number.
            var instPntName = $"Station{_freeIndex:0000}";

            // 器械点レコードを追加
            var instPnt = FindPointRecord(jxl, x => x.Name == instPntName);
            // A station without coordinates gets a key-in point with NaN coordinates; the second
            // lookup then finds it in _keyins.
            if (instPnt == null)
            {
                AddPointKeyinRecord(jxl, instPntName, double.NaN);
            }
            instPnt = FindPointRecord(jxl, x => x.Name == instPntName);
            if (instPnt != null)
            {
                // Paired with the backsight measurement added further down.
                _instruments.Add(instPnt);
            }

            // レコード ステーションを追加
            var ks = new JXLScanStation
            {
                InstrumentRecord = ir,
                AtmosphereRecord = ar,
                StationName = instPntName,
                StationHeight = 0,
                NumberOfMeasurements = 1,
                NumberOfPoints = 1,
                FixScale = false,
                ScaleFactor = ProjectManager.GetContainer<RegCorr>().ScaleFactor
            };
            // Here the station height is 0 and FixScale is false, whereas the known-station setup
            // takes the height from the station and FixScale from the settings.
            jxl.Add(ks);

            // 参照方向角レコードを追加
            var bsPntName = $"BackSight{_freeIndex:0000}";
            // Normally a miss, since each BackSightNNNN name is new. The azimuth-only backsight
            // then refers to the station point written above.
            var bsPnt = FindPointRecord(jxl, x => x.Name == bsPntName);
            if (bsPnt == null)
            {
                JXLPointAzimuthOnlyRecord(jxl, bsPntName, instPntName);
            }
            var backBearing = new JXLBackBearingRecord
            {
                BacksightName = bsPntName,
                Orientation =
                {
                    HorizontalCircleOrientatedFace1 = 0,
                    OrientationOffset = 0, // ラジアン
                    OrientationStdDev = double.NaN
                }
            };
            // The orientation is all zero, with no standard deviation.
            jxl.Add(backBearing);

            // ターゲット レコードを追加
            var prism = new JXLTargetRecord
            {
                Type = PrismType.HiPerPrism,
                PrismConstant = 0 / 1000.0 // ミリメートルからメートルへの変換
            };
            // The prism constant here evaluates to 0.
            jxl.Add(prism);

            // Backsight observation with only HA set, at 0; it is the measurement that Export
            // later pairs with this station's point.
            var msrData = new JXLTotalStationMeasurementRecord
            {
                Name = bsPntName,
                Target = prism,
                BackSight = true,
                HA = 0.0,
            };
            jxl.Add(msrData);
            _measurements.Add(msrData);

            var residual = new JXLStationResidualsRecord();
            // Residuals with value 2 are written for the backsight alone, matching the
            // known-station setup.
            residual.AddResdiuals(msrData, 2, 0, 0, 0, 0, 0, 0);
            jxl.Add(residual);

            // Incremented last, so the first free station is Station0001 with BackSight0001 and
            // the second is Station0002 with BackSight0002.
            _freeIndex++;
        }

        /// <summary>
        /// Writes a known-station setup: the instrument point from InstCoordId, the backsight point
        /// from BSCoordId, the orientation, the prism, one backsight measurement with residuals,
        /// and an optional camera image. Both coordinate rows are read with FirstOrDefault and used
        /// directly for names and bearings.
        /// </summary>
        private static void StationSetupRecord(JXL jxl, DbScanStation table, JXLInstrumentRecord ir, JXLAtmosphereRecord ar)
        {
            //  選択したポイント データを取得
            var instCoord = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", table.InstCoordId)).FirstOrDefault();
            var instPntName = GetPointName(instCoord);

            // 器械点レコードを追加
            var instPnt = FindPointRecord(jxl, x => x.Name == instPntName);
            if (instPnt == null)
            {
                // An instrument point missing from the coordinate list is written with zero
                // coordinates rather than NaN.
                AddPointKeyinRecord(jxl, instPntName, 0);
            }
            // The repeat lookup returns either the point found above or the placeholder just
            // added.
            instPnt = FindPointRecord(jxl, x => x.Name == instPntName);
            if (instPnt != null)
            {
                _instruments.Add(instPnt);
            }

            // レコード ステーションを追加
            var ks = new JXLKnownStationRecord
            {
                InstrumentRecord = ir,
                AtmosphereRecord = ar,
                StationName = instPntName,
                StationHeight = table.GetTrueHeight(),
                MeasuredHeight = table.Hi,
                HeightMeasurement = table.IsBottomNotch() ? HeightMeasurementType.BottomNotch : HeightMeasurementType.TrueHeight,
                NumberOfMeasurements = 1,
                NumberOfPoints = 1,
                FixScale = ProjectManager.GetContainer<RegCorr>().Scale,
                ScaleFactor = ProjectManager.GetContainer<RegCorr>().ScaleFactor
            };
            // StationHeight comes from GetTrueHeight while MeasuredHeight keeps the raw Hi.
            // HeightMeasurement records whether Hi was taken to the bottom notch or as true
            // height.
            jxl.Add(ks);

            //  選択したポイント データを取得
            var bsCoord = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", table.BSCoordId)).FirstOrDefault();
            var bsPntName = GetPointName(bsCoord);

            // 基準方向レコードを追加
            var bsPnt = FindPointRecord(jxl, x => x.Name == bsPntName);
            if (bsPnt == null)
            {
                // A missing backsight point is written with zero coordinates, but that record does
                // not feed the bearing below, which uses bsCoord directly.
                AddPointKeyinRecord(jxl, bsPntName, 0);
            }
            // The instrument point is taken at height Hi and the backsight point at 0, and
            // DirectionAngle gives the direction from p1 to p2.
            var p1 = instCoord.GetPoint(table.Hi);
            var p2 = bsCoord.GetPoint(0);
            var hangle = table.BSAngle;
            var bearing = BasicCalc.DirectionAngle(p1, p2);
            // left is the bearing minus the backsight circle reading, and backBearing works out to
            // hangle again. For example, a bearing of 1.2 rad and BSAngle 0.5 rad give left 0.7
            // and backBearing 0.5.
            var left = bearing - hangle;
            var backBearing = bearing - left;
            var backBearingRecord = new JXLBackBearingRecord
            {
                BacksightName = bsPntName,
                Orientation =
                {
                    HorizontalCircleOrientatedFace1 = backBearing,
                    OrientationOffset = left,
                    OrientationStdDev = double.NaN
                }
            };

            jxl.Add(backBearingRecord);

            // ターゲット レコードを追加
            var prism = new JXLTargetRecord
            {
                Type = PrismType.HiPerPrism,
                PrismConstant = ProjectManager.GetContainer<RegInst>().IsPrism ? -ProjectManager.GetContainer<RegInst>().PrismConst / 1000.0 : -ProjectManager.GetContainer<RegInst>().NonPrismConst / 1000.0 // ミリメートルからメートルへの変換
            };
            // The prism or non-prism setting in millimetres is negated and converted to metres, so
            // a setting of 30 becomes -0.03.
            jxl.Add(prism);

            // msr レコードを追加
            var msrData = new JXLTotalStationMeasurementRecord
            {
                Name = bsPntName,
                Target = prism,
                BackSight = true,
                HA = backBearing
            };

            jxl.Add(msrData);
            // Its HA is backBearing, which equals the station's BSAngle; Export pairs this
            // measurement with the instrument point added above.
            _measurements.Add(msrData);

            var residual = new JXLStationResidualsRecord();
            residual.AddResdiuals(msrData, 2, 0, 0, 0, 0, 0, 0);
            jxl.Add(residual);

            // カメラ情報
            var sel = WhereSelector.Gen("ScanStationId", table.Id);
            // Only the first station-setup shot of the station is used. Without one, the method
            // ends here, after the measurement and residuals.
            sel.And("ShotType", ShotType.StationSetup);
            var shotData = Database.SelectFirst<DbScanShot>(sel);
            if (shotData == null) return;
            // The shot's own camera name selects the fallback constants.
            var camera = CreateCameraRecord(jxl, shotData, shotData.Camera);
            // A zero width or height becomes 2592 by 1944, and the source rectangle follows the
            // same rule. FileName stays empty and the relative path goes into FileNameModified.
            var img = new JXLImageFromPointRecord
            {
                Camera = camera,
                PointRecord = msrData,
                FileName = string.Empty,
                FileNameModified = _fileName + " Files\\" + shotData.FileName,
                Width = (uint)(shotData.Width == 0 ? 2592 : shotData.Width),
                Height = (uint)(shotData.Height == 0 ? 1944 : shotData.Height),
                SourceX = (uint)shotData.SourceX,
                SourceY = (uint)shotData.SourceY,
                SourceWidth = (uint)(shotData.SourceWidth == 0 ? 2592 : shotData.SourceWidth),
                SourceHeight = (uint)(shotData.SourceHeight == 0 ? 1944 : shotData.SourceHeight),
                ImageType = ImageType.Normal,
                Rotated180 = shotData.IsFlip,
                TelescopeOffset =
                {
                    X = shotData.TeleOffsetX,
                    Y = shotData.TeleOffsetY,
                    Z = shotData.TeleOffsetZ
                },
                TelescopeAngle =
                {
                    XX = shotData.XX,
                    YY = shotData.YY,
                    ZZ = shotData.ZZ
                }
            };
            jxl.Add(img);
        }

        /// <summary>
        /// Writes a free station resected from several observations, using only the first resection
        /// row of the station. The first measurement's point serves as the backsight for the
        /// orientation record. Every measurement becomes an observation, and all their horizontal
        /// angles are shifted by one common offset.
        /// </summary>
        private static void ResectionRecord(JXL jxl, DbScanStation table, JXLInstrumentRecord ir, JXLAtmosphereRecord ar)
        {
            //  選択したポイント データを取得
            var resection = Database.Select<DbScanResection>(WhereSelector.Gen("ScanStationId", table.Id)).FirstOrDefault();
            // With no resection row or no measurements, nothing more is written for this station,
            // even though its instrument and atmosphere records already exist.
            if (resection == null) return;
            var measurements = Database.Select<DbScanResectionMeasurement>(WhereSelector.Gen("ScanResectionId", resection.Id));
            if (measurements == null || !measurements.Any()) return;
            // The station point comes from the resection's PointId, not from table.InstCoordId.
            var instCoord = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", resection.PointId)).FirstOrDefault();
            var instPntName = GetPointName(instCoord);

            // 器械点レコードを追加
            var instPnt = FindPointRecord(jxl, x => x.Name == instPntName);
            if (instPnt == null)
            {
                AddPointKeyinRecord(jxl, instPntName, 0);
            }
            // Unlike the known-station path, this point is not added to _instruments here; the
            // loop below adds it once per measurement.
            instPnt = FindPointRecord(jxl, x => x.Name == instPntName);

            // レコード ステーションを追加
            var ks = new JXLFreeStationSinglePointAdjustmentRecord
            {
                InstrumentRecord = ir,
                AtmosphereRecord = ar,
                StationName = instPntName,
                StationHeight = table.IsBottomNotch() ? DbScanStation.CalcTrueHeight(resection.InstrumentHeight) : resection.InstrumentHeight,
                MeasuredHeight = resection.InstrumentHeight,
                HeightMeasurement = table.IsBottomNotch() ? HeightMeasurementType.BottomNotch : HeightMeasurementType.TrueHeight,
                NumberOfMeasurements = measurements.Count(),
                NumberOfPoints = measurements.Count(),
                FixScale = ProjectManager.GetContainer<RegCorr>().Scale,
                ScaleFactor = ProjectManager.GetContainer<RegCorr>().ScaleFactor
            };
            // StationHeight converts InstrumentHeight with CalcTrueHeight when the station uses
            // the bottom notch and takes it as is otherwise. Both counts equal the number of
            // resection measurements, so three measurements give 3 and 3.
            jxl.Add(ks);

            //  選択したポイント データを取得
            var bsCoord = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", measurements.First().PointId)).FirstOrDefault();
            // The first resection measurement's point doubles as the backsight.
            var bsPntName = GetPointName(bsCoord);

            // 基準方向レコードを追加
            var bsPnt = FindPointRecord(jxl, x => x.Name == bsPntName);
            if (bsPnt == null)
            {
                AddPointKeyinRecord(jxl, bsPntName, 0);
            }
            // The orientation uses the station's Hi and BSAngle, not resection.InstrumentHeight.
            var p1 = instCoord.GetPoint(table.Hi);
            var p2 = bsCoord.GetPoint(0);
            var hangle = table.BSAngle;
            var bearing = BasicCalc.DirectionAngle(p1, p2);
            // Same orientation arithmetic as the known-station setup: backBearing equals
            // table.BSAngle and left carries the offset to the grid bearing.
            var left = bearing - hangle;
            var backBearing = bearing - left;
            var backBearingRecord = new JXLBackBearingRecord
            {
                BacksightName = bsPntName,
                Orientation =
                {
                    HorizontalCircleOrientatedFace1 = backBearing,
                    OrientationOffset = left,
                    OrientationStdDev = double.NaN
                }
            };
            jxl.Add(backBearingRecord);

            // Gathers this station's observations for the single residuals record written after
            // the loop.
            var jxlMeasurements = new List<JXLTotalStationMeasurementRecord>();
            // Stays 0 until the first measurement sets it.
            double offTheta = 0;

            foreach (var measurement in measurements)
            {
                // The instrument point is appended once per resection measurement so that
                // _instruments stays the same length as _measurements, which grows by one in this
                // loop.
                var instPnt2 = FindPointRecord(jxl, x => x.Name == instPntName);
                if (instPnt2 != null)
                {
                    _instruments.Add(instPnt2);
                }

                // Each measurement picks its own target: a prism or a DR target. The constant is
                // negated and converted to metres, so 30 mm becomes -0.03.
                var prism = new JXLTargetRecord
                {
                    Type = measurement.IsPrismTarget ? PrismType.HiPerPrism : PrismType.DRTarget,
                    PrismConstant = -measurement.PrismConstant / 1000.0, // ミリメートルからメートルへの変換
                    TargetHeight = measurement.TargetHeight
                };
                jxl.Add(prism);

                //  選択したポイント データを取得
                var measureCoord = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", measurement.PointId)).FirstOrDefault();
                var measurePointName = GetPointName(measureCoord);

                // measureデータレコード
                var measurePnt = FindPointRecord(jxl, x => x.Name == measurePointName);
                if (measurePnt == null)
                {
                    // An observed point that is not among the usable coordinates gets a
                    // zero-coordinate placeholder.
                    AddPointKeyinRecord(jxl, measurePointName, 0);
                }

                // HotfixのためのBSAngleをAdd
                if (!jxlMeasurements.Any())
                {
                    // The first measurement fixes offTheta so that its horizontal angle becomes
                    // table.BSAngle; every later angle is shifted by the same amount. For example,
                    // with a first reading of 1.0 rad and BSAngle 0.2 rad, offTheta is 0.8 and a
                    // later reading of 2.5 rad is written as 1.7 rad.
                    offTheta = (measurement.HorizontalAngle - table.BSAngle).Normalize();
                }

                // The shifted angle is normalized again, since subtracting offTheta can leave it
                // outside the range that Normalize produces.
                var ha = measurement.HorizontalAngle - offTheta;
                ha = ha.Normalize();

                // Every resection observation is flagged as a backsight and carries the observed
                // point's database coordinates along with HA, VA and SD.
                var msrData = new JXLTotalStationMeasurementRecord
                {
                    Name = measurePointName,
                    Target = prism,
                    Northing = measureCoord.X, // 北
                    Easting = measureCoord.Y, // 東
                    Elevation = measureCoord.Z, // 高さ
                    BackSight = true,
                    HA = ha,
                    VA = measurement.VerticalAngle,
                    SD = measurement.SlopeDistance + measurement.PrismConstant / 1000.0 // ミリメートルからメートルへの変換
                };

                // SD adds the prism constant back in metres, so 25.000 m with 30 mm gives 25.030
                // m, while the target record holds the negated constant.
                jxl.Add(msrData);
                jxlMeasurements.Add(msrData);
                // Matches the instrument entry added at the top of this iteration.
                _measurements.Add(msrData);

                // カメラ情報
                var sel = WhereSelector.Gen("ScanStationId", table.Id);
                // Every resection shot of this station aimed at this point is attached to the
                // observation, with one camera record per shot.
                sel.And("ShotType", ShotType.Resection);
                sel.And("PointId", measureCoord.Id);
                var dat = Database.Select<DbScanShot>(sel);
                foreach (var shotData in dat)
                {
                    var camera = CreateCameraRecord(jxl, shotData, shotData.Camera);
                    var img = new JXLImageFromPointRecord
                    {
                        Camera = camera,
                        PointRecord = msrData,
                        FileName = string.Empty,
                        FileNameModified = _fileName + " Files\\" + shotData.FileName,
                        Width = (uint)(shotData.Width == 0 ? 2592 : shotData.Width),
                        Height = (uint)(shotData.Height == 0 ? 1944 : shotData.Height),
                        SourceX = (uint)shotData.SourceX,
                        SourceY = (uint)shotData.SourceY,
                        SourceWidth = (uint)(shotData.SourceWidth == 0 ? 2592 : shotData.SourceWidth),
                        SourceHeight = (uint)(shotData.SourceHeight == 0 ? 1944 : shotData.SourceHeight),
                        ImageType = ImageType.Normal,
                        Rotated180 = shotData.IsFlip,
                        TelescopeOffset =
                        {
                            X = shotData.TeleOffsetX,
                            Y = shotData.TeleOffsetY,
                            Z = shotData.TeleOffsetZ
                        },
                        TelescopeAngle =
                        {
                            XX = shotData.XX,
                            YY = shotData.YY,
                            ZZ = shotData.ZZ
                        }
                    };
                    jxl.Add(img);
                }
            }

            // The resected station position is written after all of its observations.
            var pr = new JXLPointResectionRecord
            {
                Name = instPntName,
                Northing = instCoord.X,
                Easting = instCoord.Y,
                Elevation = instCoord.Z
            };
            jxl.Add(pr);

            var residual = new JXLStationResidualsRecord();
            foreach (var jxlMeasurement in jxlMeasurements)
            {
                // Each resection observation gets residuals with value 3, where the backsight
                // setup uses 2.
                residual.AddResdiuals(jxlMeasurement, 3, 0, 0, 0, 0, 0, 0);
            }
            // One residuals record covers all observations of this station.
            jxl.Add(residual);
        }

        /// <summary>
        /// JXLにコレクトレコードを追加
        /// </summary>
        /// <param name="jxl"></param>
        private static void CollectRecord(JXL jxl, DbScanStation table)
        {
            // Writes every collected observation of the station after its setup. Each observation
            // gets its own target record, a placeholder point when its coordinate is not among the
            // usable ones, and every collect shot aimed at that point.
            var sel = WhereSelector.Gen("ScanStationId", table.Id);
            var dat = Database.Select<DbScanCollect>(sel);
            // Collected observations go into the file but not into _measurements, so no reduction
            // record is written for them and the instrument list stays aligned.
            foreach (var measurement in dat)
            {
                // ターゲット レコードを追加
                var prism = new JXLTargetRecord
                {
                    Type = measurement.IsPrismTarget ? PrismType.HiPerPrism : PrismType.DRTarget,
                    PrismConstant = -measurement.PrismConstant / 1000.0, // ミリメートルからメートルへの変換
                    TargetHeight = measurement.TargetHeight
                };
                jxl.Add(prism);

                //  選択したポイント データを取得
                var measureCoord = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Id", measurement.PointId));
                var measurePointName = GetPointName(measureCoord);

                // measureデータレコード
                var instPnt = FindPointRecord(jxl, x => x.Name == measurePointName);
                // This lookup is for the observed point, and a miss writes a zero-coordinate
                // placeholder.
                if (instPnt == null)
                {
                    AddPointKeyinRecord(jxl, measurePointName, 0);
                }

                // msr レコードを追加
                var msrData = new JXLTotalStationMeasurementRecord
                {
                    Name = measurePointName,
                    Target = prism,
                    BackSight = false,
                    HA = measurement.HorizontalAngle,
                    VA = measurement.VerticalAngle,
                    SD = measurement.SlopeDistance + measurement.PrismConstant / 1000.0,  // ミリメートルからメートルへの変換
                    Northing = measureCoord.X, // 北
                    Easting = measureCoord.Y, // 東
                    Elevation = measureCoord.Z, // 高さ
                };

                // Written with BackSight false and the raw horizontal angle, without the offTheta
                // shift that the resection path applies.
                jxl.Add(msrData);

                // カメラ情報
                var sel2 = WhereSelector.Gen("ScanStationId", table.Id);
                // Shots are matched by station, the Collect shot type and the observed
                // coordinate's Id.
                sel2.And("ShotType", ShotType.Collect);
                sel2.And("PointId", measureCoord.Id);
                var dat2 = Database.Select<DbScanShot>(sel2);
                foreach (var shotData in dat2)
                {
                    var camera = CreateCameraRecord(jxl, shotData, shotData.Camera);
                    var img = new JXLImageFromPointRecord
                    {
                        Camera = camera,
                        PointRecord = msrData,
                        FileName = string.Empty,
                        FileNameModified = _fileName + " Files\\" + shotData.FileName,
                        Width = (uint)(shotData.Width == 0 ? 2592 : shotData.Width),
                        Height = (uint)(shotData.Height == 0 ? 1944 : shotData.Height),
                        SourceX = (uint)shotData.SourceX,
                        SourceY = (uint)shotData.SourceY,
                        SourceWidth = (uint)(shotData.SourceWidth == 0 ? 2592 : shotData.SourceWidth),
                        SourceHeight = (uint)(shotData.SourceHeight == 0 ? 1944 : shotData.SourceHeight),
                        ImageType = ImageType.Normal,
                        Rotated180 = shotData.IsFlip,
                        TelescopeOffset =
                        {
                            X = shotData.TeleOffsetX,
                            Y = shotData.TeleOffsetY,
                            Z = shotData.TeleOffsetZ
                        },
                        TelescopeAngle =
                        {
                            XX = shotData.XX,
                            YY = shotData.YY,
                            ZZ = shotData.ZZ
                        }
                    };
                    jxl.Add(img);
                }
            }
        }

        /// <summary>
        /// Writes the scanning records of the given scans in list order. When a scan has matching
        /// panorama images, those are written before each of its scanning records.
        /// </summary>
        private static void ScanRecord(JXL jxl, List<DbScanData> scans)
        {
            foreach (var data in scans)
            {
                var scanningRecords = new List<JXLScanningRecord>();
                // A scan can span several files separated by ';'; empty pieces are dropped.
                var files = data.FileName.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var file in files)
                {
                    // The point count is read from the scan file under /Sde.rwi/ and cast to int
                    // for the record.
                    long num = SdeManager.GetScanPointsCount("/Sde.rwi/" + file);
                    // The horizontal and vertical steps share one value derived from Density. The
                    // file path written is relative, under "<name> Files\Sde.rwi".
                    var ks = new JXLScanningRecord
                    {
                        ScanType = (ScanType)data.FrameType,
                        FileName = _fileName + " Files\\Sde.rwi\\" + file,
                        NumberOfPoints = (int)num,
                        HorizontalStep = (0.05729577951308 * (data.Density / 0.001)).ToRadians(),  // mdeg -> radians
                        VerticalStep = (0.05729577951308 * (data.Density / 0.001)).ToRadians(),  // mdeg -> radians
                        Note = data.ProgramVersion
                    };
                    scanningRecords.Add(ks);
                }
                var selector = WhereSelector.Gen("ScanDataId", data.Id);
                // Only panorama images whose file name starts with the scan's camera name belong
                // to this scan.
                var panoramaDatum = Database.Select<DbPanoramaData>(selector).Where(x => x.FileName.StartsWith(data.PanoramaCamera));
                // With no matching panoramas, the else branch adds the scanning records on their
                // own.
                if (panoramaDatum.Count() > 0)
                {
                    // Camera, panorama and images are repeated for every file of a multi-file
                    // scan, because created is reset per scanning record; a scan split into two
                    // files writes its panorama images twice.
                    foreach (var scanningRecord in scanningRecords)
                    {
                        int cameraId = 0;
                        var created = false;
                        JXLCameraRecord2 camera = null;
                        JXLPanoramaRecord panorama = null;
                        foreach (var panoramaData in panoramaDatum)
                        {
                            // One camera and one panorama record are made per scanning record,
                            // before its first image; every image then refers to them.
                            if (!created)
                            {
                                // PanoramaレコードJXLCamera
                                camera = CreateCameraRecord(jxl, panoramaData, data.PanoramaCamera);
                                // The scan ID is taken from the camera Id plus the image count
                                // plus 2, written as 8 hex digits.
                                cameraId = camera.Id + panoramaDatum.Count() + 2;
                                // For example, a camera Id of 10 with 5 images gives 17, written
                                // as 00000011.
                                panorama = new JXLPanoramaRecord
                                {
                                    FrameType = (ScanType)data.FrameType,
                                    ScanID = $"{cameraId:X8}",
                                    AtDistance = data.AtDistance,
                                    Overlap = data.Overlap.ToString(),
                                    Resolution = "0",
                                    FixedExposure = data.FixedExposure,
                                    NumberOfImages = panoramaDatum.Count()
                                };
                                // The panorama record goes in before the images that refer to it.
                                jxl.Add(panorama);
                                created = true;
                            }
                            // 各画像ファイルレコードJXLImageFromPano
                            var img = new JXLImageFromPanoramaRecord
                            {
                                Camera = camera,
                                PanoramaItem = panorama,
                                FileName = _fileName + " Files\\" + panoramaData.FileName,
                                FileNameModified = string.Empty,
                                HorizontalAngle = panoramaData.HorizontalAngle,
                                VerticalAngle = panoramaData.VerticalAngle,
                                Width = (uint)(panoramaData.Width == 0 ? 2592 : panoramaData.Width),
                                Height = (uint)(panoramaData.Height == 0 ? 1944 : panoramaData.Height),
                                SourceX = (uint)panoramaData.SourceX,
                                SourceY = (uint)panoramaData.SourceY,
                                SourceWidth = (uint)(panoramaData.SourceWidth == 0 ? 2592 : panoramaData.SourceWidth),
                                SourceHeight = (uint)(panoramaData.SourceHeight == 0 ? 1944 : panoramaData.SourceHeight),
                                ImageType = ImageType.Normal,
                                Rotated180 = panoramaData.IsFlip,
                                TelescopeOffset = { X = panoramaData.TeleOffsetX, Y = panoramaData.TeleOffsetY, Z = panoramaData.TeleOffsetZ },
                                TelescopeAngle = { XX = panoramaData.XX, YY = panoramaData.YY, ZZ = panoramaData.ZZ }
                            };
                            jxl.Add(img);
                        }
                        // ScanレコードJXLScanRecord
                        jxl.Add(scanningRecord);
                    }
                }
                else
                {
                    scanningRecords.ForEach(scanRecord => jxl.Add(scanRecord));
                }
            }
        }

        /// <summary>
        /// カメラパラメータから、Cameraを作って追加します。
        /// </summary>
        /// <param name="jxl">JXLファイルにカメラを追加します</param>
        /// <param name="data">カメラに相当するデータ</param>
        /// <param name="camera">カメラの名前。Overview, Primary, Teleのいずれか</param>
        private static JXLCameraRecord2 CreateCameraRecord(JXL jxl, DbPanoramaData data, string camera)
        {
            // Unlike the shot overload, the panorama's stored lens model and camera Id take
            // precedence. "Rectilinear" and "FTheta" are read as given, and any other text falls
            // back to FTheta for Overview and Rectilinear for other names.
            var constant = GetCameraConstant(camera);

            // CameraDesignレコードJXLCameraDesign
            var design = new JXLCameraDesignRecord
            {
                Type = "Camera: " + camera,
                WidthPixel = (uint)(data.Width == 0 ? 2592 : data.Width), // pixel
                HeightPixel = (uint)(data.Height == 0 ? 1944 : data.Height), // pixel
                PixelSize = data.PixelSize == 0 ? 1.4e-6 : data.PixelSize, // meter
                LensModel = (data.LensModel == "Rectilinear" ? LensModelType.Rectilinear : (data.LensModel == "FTheta" ? LensModelType.FTheta : ((camera == Overview) ? LensModelType.FTheta : LensModelType.Rectilinear))),
                NominalFocalLength = 0, // meter none
            };
            // The design record goes in before the camera record that refers to it.
            jxl.Add(design);
            // CameraレコードJXLCamera
            var cam = new JXLCameraRecord2
            {
                CameraDesign = design,
                CameraPosition = (data.CameraId == 0 ? constant.Position : data.CameraId),
                Optics = {
                    IdealAngularMagnification = (data.AngularMagnification == 0 ? 1 : data.AngularMagnification), // dimensionless
                    AngleSymmetricDistortion =
                    {
                        Order3 = (data.Order3 == 0 ? constant.Order3 : data.Order3), // deg^-2
                        Order5 = (data.Order5 == 0 ? constant.Order5 : data.Order5),  // deg^-4
                        Order7 = (data.Order7 == 0 ? constant.Order7 : data.Order7),  // deg^-6
                        Order9 = (data.Order9 == 0 ? constant.Order9 : data.Order9),  // deg^-8
                    },
                    AngleDecenteringDistortion = {
                        Column = (data.OrderColumn == 0 ? constant.Column : data.OrderColumn), // deg^-1
                        Row = (data.OrderRow == 0 ? constant.Row : data.OrderRow)},  // deg^-1
                },
                Geometry =
                {
                    PerspectiveCenterPixels =
                    {
                        PrincipalPointColumn = (data.PrincipalColumn == 0 ? 1296 : data.PrincipalColumn), // pixels
                        PrincipalPointRow = (data.PrincipalRow == 0 ? 972 : data.PrincipalRow), // pixels
                        PrincipalDistance = (data.PrincipalDistance == 0 ? constant.Distance : data.PrincipalDistance) // pixels
                    },
                    VectorOffset =
                    {
                        X = (data.VectorOffsetX == 0 ? constant.VectorX : data.VectorOffsetX),// meters
                        Y = (data.VectorOffsetY == 0 ? constant.VectorY : data.VectorOffsetY),// meters
                        Z = (data.VectorOffsetZ == 0 ? constant.VectorZ : data.VectorOffsetZ) // meters
                    },
                    BiVectorAngle =
                    {
                        XX = (data.VectorAngleX == 0 ? constant.VectorXX : data.VectorAngleX), // degrees
                        YY = (data.VectorAngleY == 0 ? constant.VectorYY : data.VectorAngleY), // degrees
                        ZZ = (data.VectorAngleZ == 0 ? constant.VectorZZ : data.VectorAngleZ)  // degrees
                    }
                }
            };
            // Each zero field in the data is replaced by the camera constant. The principal point
            // falls back to 1296 and 972 and the magnification to 1, so an Order3 of 0 on an
            // Overview camera writes the Overview Order3 constant.
            jxl.Add(cam);

            return cam;
        }

        private static JXLCameraRecord2 CreateCameraRecord(JXL jxl, DbScanShot data, string camera)
        {
            // The result is null for any name other than Overview, Primary or Tele, and reading
            // constant.Position below would then throw.
            var constant = GetCameraConstant(camera);

            // CameraDesignレコードJXLCameraDesign
            var design = new JXLCameraDesignRecord
            {
                Type = "Camera: " + camera,
                WidthPixel = (uint)(data.Width == 0 ? 2592 : data.Width), // pixel
                HeightPixel = (uint)(data.Height == 0 ? 1944 : data.Height), // pixel
                PixelSize = data.PixelSize == 0 ? 1.4e-6 : data.PixelSize, // meter
                LensModel = constant.Lens,
                NominalFocalLength = 0, // meter none
            };
            // Lens model and camera position come only from the constants here, while the shot's
            // other calibration fields override the constants when nonzero.
            jxl.Add(design);
            // CameraレコードJXLCamera
            var cam = new JXLCameraRecord2
            {
                CameraDesign = design,
                CameraPosition = constant.Position,
                Optics = {
                    IdealAngularMagnification = (data.AngularMagnification == 0 ? 1 : data.AngularMagnification), // dimensionless
                    AngleSymmetricDistortion =
                    {
                        Order3 = (data.Order3 == 0 ? constant.Order3 : data.Order3), // deg^-2
                        Order5 = (data.Order5 == 0 ? constant.Order5 : data.Order5),  // deg^-4
                        Order7 = (data.Order7 == 0 ? constant.Order7 : data.Order7),  // deg^-6
                        Order9 = (data.Order9 == 0 ? constant.Order9 : data.Order9),  // deg^-8
                    },
                    AngleDecenteringDistortion = {
                        Column = (data.OrderColumn == 0 ? constant.Column : data.OrderColumn), // deg^-1
                        Row = (data.OrderRow == 0 ? constant.Row : data.OrderRow)},  // deg^-1
                },
                Geometry =
                {
                    PerspectiveCenterPixels =
                    {
                        PrincipalPointColumn = (data.PrincipalColumn == 0 ? 1296 : data.PrincipalColumn), // pixels
                        PrincipalPointRow = (data.PrincipalRow == 0 ? 972 : data.PrincipalRow), // pixels
                        PrincipalDistance = (data.PrincipalDistance == 0 ? constant.Distance : data.PrincipalDistance) // pixels
                    },
                    VectorOffset =
                    {
                        X = (data.VectorOffsetX == 0 ? constant.VectorX : data.VectorOffsetX),// meters
                        Y = (data.VectorOffsetY == 0 ? constant.VectorY : data.VectorOffsetY),// meters
                        Z = (data.VectorOffsetZ == 0 ? constant.VectorZ : data.VectorOffsetZ) // meters
                    },
                    BiVectorAngle =
                    {
                        XX = (data.VectorAngleX == 0 ? constant.VectorXX : data.VectorAngleX), // degrees
                        YY = (data.VectorAngleY == 0 ? constant.VectorYY : data.VectorAngleY), // degrees
                        ZZ = (data.VectorAngleZ == 0 ? constant.VectorZZ : data.VectorAngleZ)  // degrees
                    }
                }
            };
            jxl.Add(cam);

            return cam;
        }

        /// <summary>
        /// Matches the exact, case-sensitive names Overview, Primary and Tele, and creates a new
        /// constants object on each call.
        /// </summary>
        private static ICameraConstant GetCameraConstant(string camera)
        {
            switch (camera)
            {
                case Overview:
                    return new OverviewCameraConstant();
                case Primary:
                    return new PrimaryCameraConstant();
                case Tele:
                    return new TeleCameraConstant();
            }
            return null;
        }

        /// <summary>
        /// The result serves as the point's identity in every lookup, so two coordinates that map
        /// to the same string are treated as one point.
        /// </summary>
        private static string GetPointName(DbCoordinateExt coord)
        {
            if (!_isNameMode)
            {
                // Without name mode the point number is used, with the cleaned name added in
                // parentheses when there is one, e.g. "12(A_1)".
                return string.IsNullOrEmpty(coord.Name) ? coord.No.ToString() : $"{coord.No}({coord.Name.ReplaceInvalidChar('_')})";
            }
            else
            {
                if (string.IsNullOrEmpty(coord.Name))
                {
                    // In name mode an unnamed point gets NoName_n keyed by coordinate Id, so the
                    // same point always gets the same name within one export.
                    if (!_nonameDict.ContainsKey(coord.Id))
                    {
                        // n counts the distinct unnamed coordinates met so far, so the third
                        // unnamed Id gets NoName_3.
                        var number = _nonameDict.Count + 1;
                        _nonameDict.Add(coord.Id, $"NoName_{number}");
                    }
                    return _nonameDict[coord.Id];
                }
                else
                {
                    // Named points use only the cleaned name, so two names that differ only in
                    // replaced characters become the same point.
                    return coord.Name.ReplaceInvalidChar('_');
                }
            }
        }

        #region Camera Constant

        /// <summary>
        /// Fallback calibration values for each camera, used where the stored shot or panorama data
        /// holds zero.
        /// </summary>
        private interface ICameraConstant
        {
            /// <summary>
            /// Lens model written for shot cameras.
            /// </summary>
            LensModelType Lens { get; }
            /// <summary>
            /// Camera position, used when a panorama has no CameraId and for every shot.
            /// </summary>
            int Position { get; }
            /// <summary>
            /// Symmetric distortion terms, in the units the camera records note (deg^-2 to deg^-8).
            /// </summary>
            double Order3 { get; }
            double Order5 { get; }
            double Order7 { get; }
            double Order9 { get; }
            /// <summary>
            /// Decentering distortion terms, in deg^-1.
            /// </summary>
            double Column { get; }
            double Row { get; }
            /// <summary>
            /// Principal distance, in pixels.
            /// </summary>
            double Distance { get; }
            /// <summary>
            /// Vector offset, in metres.
            /// </summary>
            double VectorX { get; }
            double VectorY { get; }
            double VectorZ { get; }
            /// <summary>
            /// Bi-vector angles, in degrees.
            /// </summary>
            double VectorXX { get; }
            double VectorYY { get; }
            double VectorZZ { get; }
        }

        /// <summary>
        /// Constants for the Overview camera, the only one of the three that uses FTheta.
        /// </summary>
        private class OverviewCameraConstant : ICameraConstant
        {
            public LensModelType Lens => LensModelType.FTheta;
            public int Position => 4;
            public double Order3 => 0.02008428875569;
            public double Order5 => 0.01345812021659;
            public double Order7 => 0.01179923402304;
            public double Order9 => 0;
            public double Column => -0.00021724929176;
            public double Row => -0.00049502287105;
            public double Distance => 2588.6692694725;
            public double VectorX => 0.033;
            public double VectorY => 0.06866;
            public double VectorZ => -0.04201;
            public double VectorXX => 1.2089230517322;
            public double VectorYY => 1.205513325829;
            public double VectorZZ => -1.2082523212792;
        }

        /// <summary>
        /// Constants for the Primary camera.
        /// </summary>
        private class PrimaryCameraConstant : ICameraConstant
        {
            public LensModelType Lens => LensModelType.Rectilinear;
            public int Position => 6;
            public double Order3 => 0.38925776163556;
            public double Order5 => -2.6805158137153;
            public double Order7 => 57.547334772397;
            public double Order9 => 0;
            public double Column => -0.00268854950338;
            public double Row => -0.00161750212683;
            public double Distance => 11261.158756366;
            public double VectorX => -0.03747;
            public double VectorY => 0.05221;
            public double VectorZ => -0.04392;
            public double VectorXX => 1.20185450372;
            public double VectorYY => 1.2125085091356;
            public double VectorZZ => -1.2222602184801;
        }

        /// <summary>
        /// Constants for the Tele camera. Its decentering terms and X and Z offsets are 0, so a
        /// shot with zeros there still writes zeros.
        /// </summary>
        private class TeleCameraConstant : ICameraConstant
        {
            public LensModelType Lens => LensModelType.Rectilinear;
            public int Position => 5;
            public double Order3 => -3.776508;
            public double Order5 => -7.083984;
            public double Order7 => -14.589517;
            public double Order9 => 0;
            public double Column => 0;
            public double Row => 0;
            public double Distance => -59730.378808149;
            public double VectorX => 0;
            public double VectorY => -0.07929;
            public double VectorZ => 0;
            public double VectorXX => 1.2086818478652;
            public double VectorYY => 1.2092488032356;
            public double VectorZZ => -1.2088854004022;
        }

        #endregion
    }
}
