/*
 * Keeps database-stored parts in step with their measurement and result data: it creates and
 * renames part rows, deletes a part together with its program-specific rows, and recalculates
 * parts. Deletion and calculation both dispatch by reflection, building a private static method
 * name from the part's ProgramType and invoking it with the part id. The public delete overloads
 * run every per-part delete inside one database transaction, logging and rolling back when
 * anything throws. Calculation handlers read measurement rows and write results either as field
 * book rows or as coordinates through the CoordDataModel singleton. Every path that adds, renames
 * or deletes a part row then calls PartRecordModel.Instance().Update().
 */
using Melvovex;
using Melvovex.Calc;
using Melvovex.Database;
using ProjectSally.AccessObject;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Model.SlideShow;
using ProjectSally.Properties;
using ProjectSally.Sde;
using ProjectSally.View;
using ProjectSally.ViewModel;
using Melvovex.TotalStation.Calc;
using Melvovex.TotalStation.Calc.Pairwise;
using Melvovex.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ProjectSally
{
	/// <summary>
	/// Holds no fields; all state lives in the Database and the singleton models it calls.
	/// </summary>
	public static class PartManager
	{
		/// <summary>
		/// The id is read from the object after Database.Insert, and the part list is refreshed
		/// only after the row is written.
		/// </summary>
		public static int InsertPart(string partName, ProgramType type)
		{
			DbPart part = new DbPart(partName, type);
			Database.Insert<DbPart>(part);
			PartRecordModel.Instance().Update();
			return part.Id;
		}

		/// <summary>
		/// Mutates the caller's object in place, stamping UpdateDate with local DateTime.Now before
		/// writing it back.
		/// </summary>
		public static int UpdatePart(DbPart part, string partName)
		{
			part.Name = partName;
			part.UpdateDate = DateTime.Now;
			Database.Update<DbPart>(part);
			PartRecordModel.Instance().Update();
			return part.Id;
		}

		/// <summary>
		/// When no row has this Id, nothing is written and no refresh happens, but partId is still
		/// returned, so the return value does not show whether a row existed.
		/// </summary>
		public static int UpdatePart(int partId, string partName)
		{
			WhereSelector selector = WhereSelector.Gen("Id", partId, Comparison.Eq);
			DbPart part = Database.SelectFirst<DbPart>(selector);
			if (part != null) {
				part.Name = partName;
				part.UpdateDate = DateTime.Now;
				Database.Update<DbPart>(part);
				PartRecordModel.Instance().Update();
			}
			return partId;
		}

		/// <summary>
		/// All ids share one transaction, so a throw on any id rolls back the rows of every id in
		/// the call. The exception is logged and not rethrown, so callers cannot see the failure.
		/// An empty array begins and commits an empty transaction.
		/// </summary>
		public static void DeletePart(params int[] ids)
		{
			try {
				Database.BeginTransaction();

				// Each id goes through the private DeletePart(int), which loads the row and then
				// dispatches on its ProgramType.
				foreach (var id in ids) {
					DeletePart(id);
				}
				Database.Commit();
			} catch (Exception ex) {
				Logger.Error(ex);
				Database.Rollback();
			}
		}

		/// <summary>
		/// Same transaction, logging and rollback handling as the id overload, but it starts from
		/// already loaded part objects.
		/// </summary>
		public static void DeletePart(params DbPart[] parts)
		{
			try {
				Database.BeginTransaction();

				foreach (var part in parts) {
					DeletePart(part);
				}
				Database.Commit();
			} catch (Exception ex) {
				Logger.Error(ex);
				Database.Rollback();
			}
		}

		/// <summary>
		/// Parts are calculated one after another, each awaited before the next starts. The result
		/// is true when at least one part found a Calculate handler. If the first id resolves to a
		/// handler and the second does not, the loop sees true then false and returns true. An
		/// empty array returns false.
		/// </summary>
		public static async Task<bool> CalculatePart(params int[] ids)
		{
			var ret = false;
			foreach (var id in ids) {
				var r = await CalculatePart(id);
				if (r) {
					ret = true;
				}
			}
			return ret;
		}

		/// <summary>
		/// The SelectFirst result is passed on unchecked, so the id must belong to an existing
		/// part.
		/// </summary>
		private static void DeletePart(int id)
		{
			WhereSelector selector = WhereSelector.Gen("Id", id, Comparison.Eq);
			DbPart part = Database.SelectFirst<DbPart>(selector);
			DeletePart(part);
		}

		/// <summary>
		/// The type-specific rows are removed first, then the part row itself, and only then is the
		/// part list refreshed.
		/// </summary>
		private static void DeletePart(DbPart part)
		{
			DeletePart(part.Id, part.ProgramType);
			Database.Delete(part);
			PartRecordModel.Instance().Update();
		}

		private static void DeletePart(int id, ProgramType type)
		{
			// The enum name is spliced into the method name, so ProgramType.Stakeout looks up
			// "DeleteStakeoutPart". Renaming an enum member or a handler therefore breaks the
			// lookup without any compile error.
			MethodInfo info = typeof(PartManager).GetMethod("Delete" + type.ToString() + "Part", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
			if (info != null) {
				// The handler is static, so the target is null. Any exception it throws reaches
				// the caller wrapped by Invoke, which makes the public overload roll back the
				// batch.
				info.Invoke(null, new object[] { id });
			} else {
				// A ProgramType with no matching handler throws here, which rolls back the whole
				// batch.
				throw new Exception("パート削除の関数が定義されていません。");
			}
		}

		/// <summary>
		/// Only the first DbTsuikaiInfo row of the part is handled. Its stations' collimation rows
		/// are gathered, then collimations, stations and the info row are deleted in that order.
		/// </summary>
		private static void DeletePlaneSurveyPart(int id)
		{
			var info = Database.Select<DbTsuikaiInfo>(WhereSelector.Gen("PartId", id, Comparison.Eq)).FirstOrDefault();
			if (info != null) {
				var stationList = Database.Select<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", info.Id, Comparison.Eq));
				List<DbCollimationData> collimationList = [];
				foreach (var station in stationList) {
					collimationList.AddRange(Database.Select<DbCollimationData>(WhereSelector.Gen("TsuikaiStationID", station.Id, Comparison.Eq)));
				}
				Database.Delete(collimationList);
				Database.Delete(stationList);
				Database.Delete(info);
			}
			// The DbRodeInfo row is looked up by part id on its own, so it is deleted even when no
			// DbTsuikaiInfo row exists.
			var rode = Database.Select<DbRodeInfo>(WhereSelector.Gen("PartId", id, Comparison.Eq)).FirstOrDefault();
			if (rode != null) {
				Database.Delete(rode);
			}
		}

		/// <summary>
		/// Rows go from panorama data to scans to the station. The scan and panorama objects stay
		/// in memory after their rows are deleted, because their file names are still needed to
		/// remove the stored files.
		/// </summary>
		private static void DeletePointSurveyPart(int id)
		{
			var station = Database.Select<DbScanStation>(WhereSelector.Gen("PartId", id, Comparison.Eq)).FirstOrDefault();
			if (station != null) {
				var scanList = Database.Select<DbScanData>(WhereSelector.Gen("ScanStationId", station.Id, Comparison.Eq));
				List<DbPanoramaData> panoramaList = [];
				foreach (var scan in scanList) {
					panoramaList.AddRange(Database.Select<DbPanoramaData>(WhereSelector.Gen("ScanDataId", scan.Id, Comparison.Eq)));
				}
				Database.Delete(panoramaList);
				Database.Delete(scanList);
				Database.Delete(station);
				foreach (var data in scanList) {
					// Each scan is removed from the Sde store under the "/Sde.rwi/" prefix
					// followed by the scan's file name.
					SdeManager.DeleteScan("/Sde.rwi/" + data.FileName);
				}
				foreach (var data in panoramaList) {
					var path = System.IO.Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, ProjectManager.CurrentProject.Name + " Files", data.FileName);
					if (System.IO.File.Exists(path)) {
						System.IO.File.Delete(path);
					}
				}
			}
		}

		/// <summary>
		/// The instrument coordinate rows (data rows before their header) and the instrument height
		/// row are looked up separately, so either one is deleted even when the other is absent.
		/// </summary>
		private static void DeleteCalcInstrumentCoordPart(int id)
		{
			var instInfo = Database.Select<DbCalcInstCoord>(WhereSelector.Gen("PartId", id, Comparison.Eq)).FirstOrDefault();
			if (instInfo != null) {
				var instDataList = Database.Select<DbCalcInstData>(WhereSelector.Gen("CalcInstID", instInfo.Id, Comparison.Eq));
				Database.Delete(instDataList);
				Database.Delete(instInfo);
			}

			var instHeight = Database.Select<DbCalcInstHeight>(WhereSelector.Gen("PartId", id, Comparison.Eq)).FirstOrDefault();
			if (instHeight != null) {
				Database.Delete(instHeight);
			}
		}

		/// <summary>
		/// Collect data rows are keyed by the info row's id and are deleted before the info row.
		/// </summary>
		private static void DeleteCoordCollectPart(int id)
		{
			var info = Database.Select<DbCoordCollect>(WhereSelector.Gen("PartId", id, Comparison.Eq)).FirstOrDefault();
			if (info != null) {
				List<DbCollectData> dataList = [];
				dataList.AddRange(Database.Select<DbCollectData>(WhereSelector.Gen("CoordCollectID", info.Id, Comparison.Eq)));
				Database.Delete(dataList);
				Database.Delete(info);
			}
		}

		/// <summary>
		/// Setup data rows are keyed by SetupId and are deleted before the setup row.
		/// </summary>
		private static void DeleteStakeoutPart(int id)
		{
			var setup = Database.Select<DbStakeoutSetup>(WhereSelector.Gen("PartId", id, Comparison.Eq)).FirstOrDefault();
			if (setup != null) {
				Database.Delete(Database.Select<DbStakeoutData>(WhereSelector.Gen("SetupId", setup.Id, Comparison.Eq)));
				Database.Delete(setup);
			}
		}

		/// <summary>
		/// Only the first head row is deleted. The kessen and kichi rows are keyed directly by part
		/// id, and the sijun rows are reached through each setti row and deleted before them.
		/// </summary>
		private static void DeleteOdanSurveyPart(int id)
		{
			var info = Database.Select<DbOdanHeadJoho>(WhereSelector.Gen("PartId", id, Comparison.Eq)).FirstOrDefault();
			if (info != null) Database.Delete(info);


			var joho = Database.Select<DbOdanKessenJoho>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			Database.Delete(joho);

			var kichi = Database.Select<DbOdanKichiJoho>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			Database.Delete(kichi);

			var setti = Database.Select<DbOdanSettiJoho>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			List<DbOdanSijunJoho> sijun = [];
			foreach (var row in setti) {
				sijun.AddRange(Database.Select<DbOdanSijunJoho>(WhereSelector.Gen("SettiId", row.Id, Comparison.Eq)));
			}
			Database.Delete(sijun);
			Database.Delete(setti);
		}

		/// <summary>
		/// All four child tables are keyed by JokenId. Without a joken row for the part, nothing is
		/// deleted.
		/// </summary>
		private static void DeleteKyokaiSurveyPart(int id)
		{
			var info = Database.Select<DbKyokaiJokenJoho>(WhereSelector.Gen("PartId", id, Comparison.Eq)).FirstOrDefault();
			if (info != null) {
				var joho = Database.Select<DbKyokaiKyokakuJoho>(WhereSelector.Gen("JokenId", info.Id, Comparison.Eq));
				Database.Delete(joho);

				var kichi = Database.Select<DbKyokaiChokusetsuJoho>(WhereSelector.Gen("JokenId", info.Id, Comparison.Eq));
				Database.Delete(kichi);

				var setti = Database.Select<DbKyokaiHensinJoho>(WhereSelector.Gen("JokenId", info.Id, Comparison.Eq));
				Database.Delete(setti);

				var tape = Database.Select<DbKyokaiTapeJoho>(WhereSelector.Gen("JokenId", info.Id, Comparison.Eq));
				Database.Delete(tape);

				Database.Delete(info);
			}
		}

		/// <summary>
		/// Follows the same table layout and deletion order as DeleteOdanSurveyPart, using the
		/// Judan tables.
		/// </summary>
		private static void DeleteJudanSurveyPart(int id)
		{
			var info = Database.Select<DbJudanBMJoho>(WhereSelector.Gen("PartId", id, Comparison.Eq)).FirstOrDefault();
			if (info != null) Database.Delete(info);


			var joho = Database.Select<DbJudanKessenJoho>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			Database.Delete(joho);

			var kichi = Database.Select<DbJudanJsokuJoho>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			Database.Delete(kichi);

			var setti = Database.Select<DbJudanSettiJoho>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			List<DbJudanSijunJoho> sijun = [];
			foreach (var row in setti) {
				sijun.AddRange(Database.Select<DbJudanSijunJoho>(WhereSelector.Gen("SettiId", row.Id, Comparison.Eq)));
			}
			Database.Delete(sijun);
			Database.Delete(setti);
		}

		/// <summary>
		/// KoutenType is stored as an integer and cast to the enum to choose the detail table. Only
		/// the first detail row per info row is deleted, and a value with no case leaves data null,
		/// so only the info row goes.
		/// </summary>
		private static void DeleteKoutenPart(int id)
		{
			var info = Database.Select<DbKoutenInfoData>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			if (info != null) {
				foreach (var row in info) {
					DbKoutenBaseData? data = null;
					var condition = WhereSelector.Gen("InfoId", row.Id, Comparison.Eq);
					var type = (KoutenType)row.KoutenType;
					switch (type) {
					case KoutenType.En2:
						data = Database.SelectFirst<DbKoutenEn2Data>(condition);
						break;
					case KoutenType.Ensen:
						data = Database.SelectFirst<DbKoutenEnsenData>(condition);
						break;
					case KoutenType.Nbun:
						data = Database.SelectFirst<DbKoutenNbunData>(condition);
						break;
					case KoutenType.Sui:
						data = Database.SelectFirst<DbKoutenSuiData>(condition);
						break;
					case KoutenType.Ten2:
						data = Database.SelectFirst<DbKoutenTen2Data>(condition);
						break;
					case KoutenType.Ten4:
						data = Database.SelectFirst<DbKoutenTen4Data>(condition);
						break;
					}
					if (data != null) {
						Database.Delete(data);
					}
					Database.Delete(row);
				}
			}
		}

		/// <summary>
		/// Deletes every DbZahyoMenData row of the part one at a time.
		/// </summary>
		private static void DeleteMensekiZahyoPart(int id)
		{
			var info = Database.Select<DbZahyoMenData>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			if (info != null) {
				foreach (var row in info) {
					Database.Delete(row);
				}
			}
		}

		/// <summary>
		/// Same pattern as DeleteMensekiZahyoPart, over DbD3menData rows.
		/// </summary>
		private static void DeleteMenseki3DPart(int id)
		{
			var info = Database.Select<DbD3menData>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			if (info != null) {
				foreach (var row in info) {
					Database.Delete(row);
				}
			}
		}

		/// <summary>
		/// Same pattern as DeleteMensekiZahyoPart, over DbHeronMenData rows.
		/// </summary>
		private static void DeleteMensekiHeronPart(int id)
		{
			var info = Database.Select<DbHeronMenData>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			if (info != null) {
				foreach (var row in info) {
					Database.Delete(row);
				}
			}
		}

		private static void DeleteTraversePart(int id)
		{
			// Only the first traverse info row is handled. Its five child tables share the same
			// InfoId selector and are cleared before the info row is deleted.
			var row = Database.SelectFirst<DbTrvInfoData>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			if (row != null) {
				var selector = WhereSelector.Gen("InfoId", row.Id, Comparison.Eq);
				var dataHeigou = Database.Select<DbTrvHeigoData>(selector);
				if (dataHeigou != null) {
					Database.Delete(dataHeigou);
				}
				var dataKetugou = Database.Select<DbTrvKetugoData>(selector);
				if (dataKetugou != null) {
					Database.Delete(dataKetugou);
				}
				var dataKaihou = Database.Select<DbTrvKaihoData>(selector);
				if (dataKaihou != null) {
					Database.Delete(dataKaihou);
				}
				var dataHousya = Database.Select<DbTrvHoushaData>(selector);
				if (dataHousya != null) {
					Database.Delete(dataHousya);
				}
				var dataCoord = Database.Select<DbTrvTargetCoordData>(selector);
				if (dataCoord != null) {
					Database.Delete(dataCoord);
				}
				Database.Delete(row);
			}
		}

		private static void DeleteZahyoHenkanPart(int id)
		{
			// The first matrix row is deleted on its own. Each data info row's selected rows are
			// then gathered and deleted before the data info rows.
			var row = Database.SelectFirst<DbZHenkanMatrixData>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			if (row != null) {
				Database.Delete(row);
			}
			var dataInfo = Database.Select<DbZHenkanDataInfo>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			List<DbZHenkanSelectedData> selectedList = [];
			foreach (var info in dataInfo) {
				selectedList.AddRange(Database.Select<DbZHenkanSelectedData>(WhereSelector.Gen("DataInfoId", info.Id, Comparison.Eq)));
			}
			Database.Delete(selectedList);
			Database.Delete(dataInfo);
		}

		private static async Task<bool> CalculatePart(int id)
		{
			// The part row must exist, because its id and ProgramType are read without a null
			// check.
			WhereSelector selector = WhereSelector.Gen("Id", id, Comparison.Eq);
			DbPart part = Database.SelectFirst<DbPart>(selector);
			return await CalculatePart(part.Id, part.ProgramType);
		}

		private static async Task<bool> CalculatePart(int id, ProgramType type)
		{
			// The name is built as "Calculate" + enum name + "Part". A type without such a method
			// returns false rather than throwing, unlike the delete dispatch.
			MethodInfo? info = typeof(PartManager).GetMethod("Calculate" + type.ToString() + "Part", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
			if (info != null) {
				// The invoked result is cast to Task and awaited, so every Calculate handler must
				// return a Task. True means the handler ran to completion.
				await (Task)info.Invoke(null, [id]);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs synchronously and returns a completed Task to fit the dispatch signature. Stations
		/// are processed in their Order value, and a station whose instrument coordinate is not
		/// found is skipped.
		/// </summary>
		private static Task CalculatePlaneSurveyPart(int id)
		{
			var info = Database.SelectFirst<DbTsuikaiInfo>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			if (info == null)
				return Task.CompletedTask;
			var stations = Database.Select<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", info.Id, Comparison.Eq)).OrderBy(x => x.Order);
			foreach (var station in stations) {
				var instCoord = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", station.InstCoordNo, Comparison.Eq)).FirstOrDefault();
				var collimations = Database.Select<DbCollimationData>(WhereSelector.Gen("TsuikaiStationID", station.Id, Comparison.Eq));
				if (instCoord == null || collimations == null)
					continue;
				List<PairwiseContainer> pwcList = new();
				// Sets 0 through 5 are read by TsuikaiNumber, and each set number becomes the
				// PairwiseCount of its measurements. Rows with TsuikaiType 1 or 4 supply the
				// backsight (the last one wins), and rows with 2 or 5 are the targets.
				for (int i = 0; i < 6; i++) {
					var tsuikai = collimations.Where(x => x.TsuikaiNumber == i);
					var basis = tsuikai.Where(x => x.TsuikaiType == 1 || x.TsuikaiType == 4).LastOrDefault();
					var basisNos = tsuikai.Where(x => x.TsuikaiType == 2 || x.TsuikaiType == 5);
					foreach (var nmeas in basisNos) {
						// Containers are matched on the target number after the bar only. If set 0
						// has backsight 10 and target 20, the key is "10|20". If set 1 has
						// backsight 11 and target 20, its measurements still go into "10|20".
						PairwiseContainer? pwc = pwcList.Where(x => x.Key.Split('|')[1] == nmeas.CoordNo.ToString()).LastOrDefault();
						if (pwc == null) {
							pwc = new PairwiseContainer() { Key = (basis == null ? "0" : basis.CoordNo.ToString()) + "|" + nmeas.CoordNo.ToString(), ScaleFactor = station.Scale, Elevation = station.Elevation }; // 垂直鏡のみのパターンを考慮
							pwcList.Add(pwc);
						}
						// Without a backsight row, the backsight measurement uses zero angles and
						// the key begins with "0".
						pwc.AddMeasurement(new PairwiseMeasurementBacksight(basis == null ? 0 : basis.HA, basis == null ? 0 : basis.VA) { PairwiseCount = (PairwiseCount)i });
						pwc.AddMeasurement(new PairwiseMeasurementLr(nmeas.HA, nmeas.VA) { PairwiseCount = (PairwiseCount)i });
						// A distance measurement is added only for sets 0 and 1. Empty SD1 or SD2
						// values become NaN.
						if (i < 2) {
							pwc.AddMeasurement(new PairwiseMeasurementLr(nmeas.HA, nmeas.VA, nmeas.SD1.IsEmpty() ? double.NaN : nmeas.SD1, nmeas.SD2.IsEmpty() ? double.NaN : nmeas.SD2) { PairwiseCount = (PairwiseCount)i });
						}
					}
				}
				// The field book rows for this instrument are loaded once per station and then
				// searched in memory.
				var fb = Database.Select<DbFieldBook>(WhereSelector.Gen("InstrumentId", instCoord.Id, Comparison.Eq));
				foreach (var pwc in pwcList) {
					// The key is split back into point numbers. A "0" backsight makes point No 0
					// the backsight, which is created below if it is absent.
					int ptNo1 = int.Parse(pwc.Key.Split('|')[0]);
					int ptNo2 = int.Parse(pwc.Key.Split('|')[1]);
					var bpnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ptNo1, Comparison.Eq)).FirstOrDefault();
					if (bpnt == null) {
						// A missing point is added through CoordDataModel and then read back, so
						// the database Id is available for the field book match.
						bpnt = new DbCoordinateExt(ptNo1, "");
						CoordDataModel.Instance().AddCoord(bpnt);
						bpnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ptNo1, Comparison.Eq)).FirstOrDefault();
					}
					var spnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ptNo2, Comparison.Eq)).FirstOrDefault();
					if (spnt == null) {
						spnt = new DbCoordinateExt(ptNo2, "");
						CoordDataModel.Instance().AddCoord(spnt);
						spnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ptNo2, Comparison.Eq)).FirstOrDefault();
					}
					var fbData = fb.Where(x => x.BacksightId == bpnt.Id && x.CollimationId == spnt.Id).FirstOrDefault();
					if (fbData == null) {
						// A new field book row is only written at InsertOrUpdate, so it is never
						// stored if the container is skipped just below.
						fbData = new DbFieldBook(instCoord.Id, bpnt.Id, spnt.Id);
					}
					// Containers whose CanCalculate is anything but PairwiseStatus.Normal produce
					// no field book entry.
					if ((pwc.CanCalculate() != PairwiseStatus.Normal))
						continue;
					pwc.AverageHa(out var ha);
					pwc.AverageVa(out var va);
					pwc.AverageSd(out var sd);
					fbData.HorizontalAngle = ha;
					// The stored vertical angle is 0 or π/2 depending on the instrument's
					// VerticalAngleOffset. The averaged va is used only to reduce the distance.
					fbData.VerticalAngle = ProjectManager.GetContainer<RegInst>().VerticalAngleOffset == VerticalOffset.H0 ? 0 : Math.PI / 2.0;
					// The distance is reduced to horizontal, corrected for curvature and
					// refraction, then projected and scaled with this station's own elevation and
					// scale. That reduced value is what goes into SlopeDistance.
					var hd = BasicCalc.HorizontalDistance(sd, va);
					hd = CorrectionCalc.CurvatureRefractionToHD(hd, sd, va);
					hd = CorrectionCalc.ForceProjectionToHD(hd, station.Elevation);
					hd = CorrectionCalc.ForceScaleToHD(hd, station.Scale);
					fbData.SlopeDistance = hd;
					Database.InsertOrUpdate<DbFieldBook>(fbData);
					// The field book list is reloaded after every single write.
					FieldBookDataModel.Instance().InitFieldBookList();
				}
			}
			return Task.CompletedTask;
		}

		/// <summary>
		/// Returns silently when the collect info row or the part row is missing. Invalid
		/// instrument or backsight points stop the run with an error dialog before any coordinate
		/// changes.
		/// </summary>
		private static async Task CalculateCoordCollectPart(int id)
		{
			var info = Database.SelectFirst<DbCoordCollect>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			if(info == null) { return; }
			var part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", id, Comparison.Eq));
			if (part == null) { return; }
				
			bool validInst = false;
			bool vaildBack = false;
			// Starts true, so the instrument's Z only matters when Calc3D is set.
			bool validZCoord = true;
			DbCoordinateExt? instCoord = null;
			DbCoordinateExt? backCoord = null;
			validInst = CheckCoord(info.InstCoordNo, ref instCoord);
			vaildBack = CheckCoord(info.BackCoordNo, ref backCoord);
			if(instCoord != null && info.Calc3D) {
				validZCoord = instCoord.IsValid3D;
			}

			// The dialog title is "Id:Name", e.g. part 12 named Site gives "12:Site".
			var partName = string.Format("{0}:{1}", part.Id.ToString(), part.Name);
			if(!await CheckError(validInst, vaildBack, validZCoord, partName)) {
				return;
			}

			WhereSelector selector = WhereSelector.Gen("CoordCollectID", info.Id, Comparison.Eq);
			var list = Database.Select<DbCollectData>(selector).ToList();
			foreach (var item in list) {
				// CheckError passes only when both flags are true, and CheckCoord sets a flag only
				// for a non-null point, so the null-forgiving operators hold. The loop stops at
				// the first row that UpdateCoord rejects.
				if(!UpdateCoord(info, item, instCoord!, backCoord!)) {
					break;
				}
			}
		}

		/// <summary>
		/// The ref argument always receives the SelectFirst result, even when it exists but IsValid
		/// is false and the method returns false.
		/// </summary>
		private static bool CheckCoord(int no, ref DbCoordinateExt coord)
		{
			WhereSelector selector = WhereSelector.Gen("No", no, Comparison.Eq);
			coord = Database.SelectFirst<DbCoordinateExt>(selector);
			if (coord == null)
				return false;
			if (!coord.IsValid)
				return false; // 欠損
			return true;
		}

		/// <summary>
		/// Only one message is chosen, in priority order. Missing instrument and backsight points
		/// show both texts; missing Z plus a missing backsight shows those two; otherwise the first
		/// single failure in the order instrument, backsight, Z is shown. The error dialog is
		/// awaited before returning false.
		/// </summary>
		private static async Task<bool> CheckError(bool validInst, bool vaildBack, bool validZCoord, string partName)
		{
			string mes = string.Empty;
			if (!validInst && !vaildBack) {
				// 機械点と後視点が存在しない
				mes = Resources.AlertNoExistInstPoint + Environment.NewLine + Resources.AlertNoExistBackPoint;
			} else if (!validZCoord && !vaildBack) {
				// 機械点：Zが存在しない　後視点：存在しない
				mes = Resources.AlertNoExistCoordZ + Environment.NewLine + Resources.AlertNoExistBackPoint;
			} else if (!validInst) {
				// 機械点のみ存在しない
				mes = Resources.AlertNoExistInstPoint;
			} else if (!vaildBack) {
				// 後視点のみ存在しない
				mes = Resources.AlertNoExistBackPoint;
			} else if (!validZCoord) {
				// 機械点のZ座標のみ存在しない
				mes = Resources.AlertNoExistCoordZ;
			}
			if (!string.IsNullOrEmpty(mes)) {
				// 処理進めませんエラー
				await App.Error(partName, mes, IconType.Error, true);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Radiates one observed point from the instrument, oriented by the instrument-to-backsight
		/// bearing. It returns false on an empty SD or an unknown target number, and otherwise
		/// returns AddCoord's result.
		/// </summary>
		public static bool UpdateCoord(DbCoordCollect info, DbCollectData data, DbCoordinateExt instCoord, DbCoordinateExt backCoord)
		{
			var ha = data.HA;
			var va = data.VA;
			var sd = data.SD;
			if (sd.IsEmpty())
				return false;

			// Uses the project-level ProjectionToHD and ScaleToHD, not the Force variants with
			// station values used for the plane survey, and rounds the result.
			var hd = BasicCalc.HorizontalDistance(sd, va);
			hd = CorrectionCalc.CurvatureRefractionToHD(hd, sd, va);
			hd = CorrectionCalc.ProjectionToHD(hd);
			hd = CorrectionCalc.ScaleToHD(hd);
			hd = RoundUtility.Distance(hd);

			var vd = BasicCalc.VerticalDistance(sd, va);
			vd = RoundUtility.Distance(vd);
			var hoffset = 0.0; // 工事用機械点で補正値4000は想定しないです。
			var bearing = BasicCalc.DirectionAngle(instCoord.GetPoint(0), backCoord.GetPoint(0));
			// With hoffset at 0, the angle is the observed HA plus the bearing. A bearing of π/6
			// and an HA of π/4 give 5π/12 before normalizing.
			var angle = ha - hoffset + bearing;
			angle = AngUtil.Normalize(angle);
			WhereSelector selector = WhereSelector.Gen("No", data.CoordNo, Comparison.Eq);
			var pnt = Database.SelectFirst<DbCoordinateExt>(selector);
			if (pnt == null)
				return false;

			// X follows cos and Y follows sin. With hd 100 and angle π/2, X stays at the
			// instrument's X and Y grows by 100.
			var coord = new DbCoordinateExt(pnt.No, pnt.Name, pnt.X, pnt.Y, pnt.Z) {
				X = hd * Math.Cos(angle) + instCoord.X,
				Y = hd * Math.Sin(angle) + instCoord.Y,
			};
			// An empty instrument Z is set to 0 on the caller's object, so later rows in the same
			// loop see 0 as well.
			instCoord.Z = instCoord.Z.IsEmpty() ? 0 : instCoord.Z;
			var instHi = info.Calc3D ? info.Hi : 0.0;
			var targetHi = info.Calc3D ? data.TH : 0.0;
			// Heights count only in 3D mode. With vd 1.2, instrument Z 10, Hi 1.5 and TH 1.7, Z
			// comes to 11.0.
			coord.Z = vd + instCoord.Z + instHi - targetHi;
			var xyz = RoundUtility.Coordinate(coord.GetPoint(0));

			// With RecodeType 2, X and Y keep their stored values and only Z is written. With 1, Z
			// is kept and only X and Y change. Any other value writes all three.
			pnt.X = data.RecodeType != 2 ? xyz.X : pnt.X;
			pnt.Y = data.RecodeType != 2 ? xyz.Y : pnt.Y;
			pnt.Z = data.RecodeType != 1 ? xyz.Z : pnt.Z;

			return CoordDataModel.Instance().AddCoord(pnt);
		}

		/// <summary>
		/// Results are gathered in coordList and saved together at the end. Inputs that fail
		/// geometrically are skipped silently, while missing or invalid input points raise an error
		/// dialog and the row is skipped.
		/// </summary>
		private static async Task CalculateKoutenPart(int id)
		{
			var koutenList = Database.Select<DbKoutenInfoData>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			if (koutenList == null || !koutenList.Any())
				return;

			List<DbCoordinateExt> coordList = new List<DbCoordinateExt>();

			foreach (var row in koutenList) {
				DbKoutenBaseData? data = null;
				var condition = WhereSelector.Gen("InfoId", row.Id, Comparison.Eq);
				var type = (KoutenType)row.KoutenType;
				switch (type) {
				case KoutenType.En2:
					data = Database.SelectFirst<DbKoutenEn2Data>(condition);
					break;
				case KoutenType.Ensen:
					data = Database.SelectFirst<DbKoutenEnsenData>(condition);
					break;
				case KoutenType.Nbun:
					data = Database.SelectFirst<DbKoutenNbunData>(condition);
					break;
				case KoutenType.Sui:
					data = Database.SelectFirst<DbKoutenSuiData>(condition);
					break;
				case KoutenType.Ten2:
					data = Database.SelectFirst<DbKoutenTen2Data>(condition);
					break;
				case KoutenType.Ten4:
					data = Database.SelectFirst<DbKoutenTen4Data>(condition);
					break;
				}
				if (data == null)
					continue;
				// Skipped unless P1No or P2No is positive. A and B must exist and be valid, and
				// each positive output number reuses its stored point or creates a new one.
				if (data is DbKoutenEn2Data en2Data) {
					if (en2Data.P1No <= 0 && en2Data.P2No <= 0)
						continue;
					var apnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", en2Data.ANo, Comparison.Eq)).FirstOrDefault();
					var bpnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", en2Data.BNo, Comparison.Eq)).FirstOrDefault();
					var ppnt1 = en2Data.P1No > 0 ? Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", en2Data.P1No, Comparison.Eq)).FirstOrDefault() : null;
					var ppnt2 = en2Data.P2No > 0 ? Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", en2Data.P2No, Comparison.Eq)).FirstOrDefault() : null;
					if (apnt != null && apnt.IsValid && bpnt != null && bpnt.IsValid) {
						if (GeomCalc.KoutenEn2(apnt.X, apnt.Y, en2Data.ARadius, bpnt.X, bpnt.Y, en2Data.BRadius, out var kekka)) {
							if (en2Data.P1No > 0) {
								if (ppnt1 == null)
									ppnt1 = new DbCoordinateExt(en2Data.P1No, en2Data.P1Name);
								ppnt1.X = kekka.X1;
								ppnt1.Y = kekka.Y1;
								// A Z flagged by IsDeleted is replaced by 1e-37 before the point
								// is queued; the same step appears in every branch below.
								if (ppnt1.Z.IsDeleted()) {
									ppnt1.Z = 0.0000000000000000000000000000000000001;
								}
								ppnt1.Name = en2Data.P1Name;
								coordList.Add(ppnt1);
							}
							if (en2Data.P2No > 0) {
								if (ppnt2 == null)
									ppnt2 = new DbCoordinateExt(en2Data.P2No, en2Data.P2Name);
								ppnt2.X = kekka.X2;
								ppnt2.Y = kekka.Y2;
								if (ppnt2.Z.IsDeleted()) {
									ppnt2.Z = 0.0000000000000000000000000000000000001;
								}
								ppnt2.Name = en2Data.P2Name;
								coordList.Add(ppnt2);
							}
						}
					} else {
						await App.Error(Resources.InputError, Resources.AlertNoExistCoord, IconType.Error, true);
						continue;
						
					}
				} else if (data is DbKoutenEnsenData ensenData) {
					// Needs C, A and B to exist and be valid. Outputs P1 and P2 follow the same
					// create-or-reuse rule as En2.
					if (ensenData.P1No <= 0 && ensenData.P2No <= 0)
						continue;
					var cpnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ensenData.CNo, Comparison.Eq)).FirstOrDefault();
					var apnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ensenData.ANo, Comparison.Eq)).FirstOrDefault();
					var bpnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ensenData.BNo, Comparison.Eq)).FirstOrDefault();
					var ppnt1 = ensenData.P1No > 0 ? Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ensenData.P1No, Comparison.Eq)).FirstOrDefault() : null;
					var ppnt2 = ensenData.P2No > 0 ? Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ensenData.P2No, Comparison.Eq)).FirstOrDefault() : null;
					if (cpnt != null && cpnt.IsValid && apnt != null && apnt.IsValid && bpnt != null && bpnt.IsValid) {
						if (GeomCalc.KoutenEnsen(cpnt.X, cpnt.Y, ensenData.CRadius, apnt.X, apnt.Y, bpnt.X, bpnt.Y, out var kekka)) {
							if (ensenData.P1No > 0) {
								if (ppnt1 == null)
									ppnt1 = new DbCoordinateExt(ensenData.P1No, ensenData.P1Name);
								ppnt1.X = kekka.X1;
								ppnt1.Y = kekka.Y1;
								if (ppnt1.Z.IsDeleted()) {
									ppnt1.Z = 0.0000000000000000000000000000000000001;
								}
								ppnt1.Name = ensenData.P1Name;
								coordList.Add(ppnt1);
							}
							if (ensenData.P2No > 0) {
								if (ppnt2 == null)
									ppnt2 = new DbCoordinateExt(ensenData.P2No, ensenData.P2Name);
								ppnt2.X = kekka.X2;
								ppnt2.Y = kekka.Y2;
								if (ppnt2.Z.IsDeleted()) {
									ppnt2.Z = 0.0000000000000000000000000000000000001;
								}
								ppnt2.Name = ensenData.P2Name;
								coordList.Add(ppnt2);
							}
						}
					} else {
						await App.Error(Resources.InputError, Resources.AlertNoExistCoord, IconType.Error, true);
						continue;
					}
				} else if (data is DbKoutenNbunData nbunData) {
					// SNo is the starting number. GetNbunLabel returns one number and one name for
					// each division point that KoutenNbun produced, and the two lists are indexed
					// together.
					if (nbunData.SNo <= 0)
						continue;
					var apnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", nbunData.ANo, Comparison.Eq)).FirstOrDefault();
					var bpnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", nbunData.BNo, Comparison.Eq)).FirstOrDefault();
					if (apnt != null && apnt.IsValid && bpnt != null && bpnt.IsValid) {
						if (GeomCalc.KoutenNbun(apnt.X, apnt.Y, bpnt.X, bpnt.Y, nbunData.Bun, out var kekka)) {
							KoutenModel.GetNbunLabel(nbunData.SNo, nbunData.SName, kekka.NBun.Count, out var pnos, out var names);
							for (int i = 0; i < pnos.Count; i++) {
								var coord = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", pnos[i], Comparison.Eq)).FirstOrDefault();
								if (coord == null)
									coord = new DbCoordinateExt(pnos[i], names[i]);
								coord.X = kekka.NBun[i].X;
								coord.Y = kekka.NBun[i].Y;
								if (coord.Z.IsDeleted()) {
									coord.Z = 0.0000000000000000000000000000000000001;
								}
								coord.Name = names[i];
								coordList.Add(coord);
							}
						}
					} else {
						await App.Error(Resources.InputError, Resources.AlertNoExistCoord, IconType.Error, true);
						continue;
					}
				} else if (data is DbKoutenSuiData suiData) {
					if (suiData.INo <= 0 && suiData.MNo <= 0)
						continue;
					var apnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", suiData.ANo, Comparison.Eq)).FirstOrDefault();
					var bpnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", suiData.BNo, Comparison.Eq)).FirstOrDefault();
					var ipnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", suiData.INo, Comparison.Eq)).FirstOrDefault();
					var mpnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", suiData.MNo, Comparison.Eq)).FirstOrDefault();
					if (apnt != null && apnt.IsValid && bpnt != null && bpnt.IsValid) {
						if (GeomCalc.KoutenSui(apnt.X, apnt.Y, bpnt.X, bpnt.Y, suiData.IsPlus, suiData.Length, suiData.IsLeft, suiData.Width, out var kekka)) {
							if (suiData.INo > 0) {
								if (ipnt == null)
									ipnt = new DbCoordinateExt(suiData.INo, suiData.IName);
								ipnt.X = kekka.IX;
								ipnt.Y = kekka.IY;
								if (ipnt.Z.IsDeleted()) {
									ipnt.Z = 0.0000000000000000000000000000000000001;
								}
								ipnt.Name = suiData.IName;
								coordList.Add(ipnt);
							}
							if (suiData.MNo > 0) {
								if (mpnt == null)
									mpnt = new DbCoordinateExt(suiData.MNo, suiData.MName);
								mpnt.X = kekka.MX;
								mpnt.Y = kekka.MY;
								if (mpnt.Z.IsDeleted()) {
									mpnt.Z = 0.0000000000000000000000000000000000001;
								}
								mpnt.Name = suiData.MName;
								coordList.Add(mpnt);
							}
						}
					} else {
						await App.Error(Resources.InputError, Resources.AlertNoExistCoord, IconType.Error, true);
						continue;
					}
				} else if (data is DbKoutenTen2Data ten2Data) {
					// One output point P, computed from A and B with the two angles AAng and BAng.
					if (ten2Data.PNo <= 0)
						continue;
					var apnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ten2Data.ANo, Comparison.Eq)).FirstOrDefault();
					var bpnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ten2Data.BNo, Comparison.Eq)).FirstOrDefault();
					var ppnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ten2Data.PNo, Comparison.Eq)).FirstOrDefault();
					if (apnt != null && apnt.IsValid && bpnt != null && bpnt.IsValid) {
						if (GeomCalc.KoutenTen2(apnt.X, apnt.Y, ten2Data.AAng, bpnt.X, bpnt.Y, ten2Data.BAng, out var kekka)) {
							if (ppnt == null)
								ppnt = new DbCoordinateExt(ten2Data.PNo, ten2Data.PName);
							ppnt.X = kekka.X;
							ppnt.Y = kekka.Y;
							if (ppnt.Z.IsDeleted()) {
								ppnt.Z = 0.0000000000000000000000000000000000001;
							}
							ppnt.Name = ten2Data.PName;
							coordList.Add(ppnt);
						}
					} else {
						await App.Error(Resources.InputError, Resources.AlertNoExistCoord, IconType.Error, true);
						continue;
					}
				} else if (data is DbKoutenTen4Data ten4Data) {
					// All four input points must exist and be valid before P is computed.
					if (ten4Data.PNo <= 0)
						continue;
					var apnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ten4Data.ANo, Comparison.Eq)).FirstOrDefault();
					var bpnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ten4Data.BNo, Comparison.Eq)).FirstOrDefault();
					var cpnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ten4Data.CNo, Comparison.Eq)).FirstOrDefault();
					var dpnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ten4Data.DNo, Comparison.Eq)).FirstOrDefault();
					var ppnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ten4Data.PNo, Comparison.Eq)).FirstOrDefault();
					if (apnt != null && apnt.IsValid && bpnt != null && bpnt.IsValid && cpnt != null && cpnt.IsValid && dpnt != null && dpnt.IsValid) {
						if (GeomCalc.KoutenTen4(apnt.X, apnt.Y, bpnt.X, bpnt.Y, ten4Data.ABLeft, ten4Data.ABWidth, cpnt.X, cpnt.Y, dpnt.X, dpnt.Y, ten4Data.CDLeft, ten4Data.CDWidth, out var kekka)) {
							if (ppnt == null)
								ppnt = new DbCoordinateExt(ten4Data.PNo, ten4Data.PName);
							ppnt.X = kekka.X;
							ppnt.Y = kekka.Y;
							if (ppnt.Z.IsDeleted()) {
								ppnt.Z = 0.0000000000000000000000000000000000001;
							}
							ppnt.Name = ten4Data.PName;
							coordList.Add(ppnt);
						}
					} else {
						await App.Error(Resources.InputError, Resources.AlertNoExistCoord, IconType.Error, true);
						continue;
					}
				}
			}
			// The whole list, which may be empty, is passed once to the confirming save, and then
			// the coordinate list is reloaded.
			await CoordDataModel.Instance().AddCoordListWithConfirm(coordList);
			CoordDataModel.Instance().InitCoordList();
		}

		/// <summary>
		/// No traverse rows for the part gives an error dialog. For each row, TrvCalcModel opens
		/// the part's data by part id and calculates only when CanCalcTrv returns true.
		/// </summary>
		private static async Task CalculateTraversePart(int id)
		{
			var traverseList = Database.Select<DbTrvInfoData>(WhereSelector.Gen("PartId", id, Comparison.Eq));
			if (traverseList == null || !traverseList.Any()) {
				await App.Error(Resources.InputError, Resources.AlertCantCalculateNoData, IconType.Error, true);
				return;
			}
			foreach (var row in traverseList) {
				TrvCalcModel.Instance().OpenData(id);
				var ret = await TrvCalcModel.Instance().CanCalcTrv();
				if (!ret)
					continue;
				await TrvCalcModel.Instance().CalcTrv();
			}
		}
	}
}
