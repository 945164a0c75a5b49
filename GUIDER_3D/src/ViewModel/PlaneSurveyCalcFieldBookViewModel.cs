/*
 * A popup lists the stations of the part passed in as Attribute, one checkable row per station,
 * and calculates field-book entries for the checked ones. Calculate runs on a background task. It
 * groups each station's collimation rows into pairwise containers keyed by backsight and
 * collimation point numbers, writes averaged angle and corrected distance into DbFieldBook
 * records, and passes all containers to the result popup. SelectAll and the rows' IsChecked stay
 * in step through the OnSelectedChanged callback each row holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melvovex.Database;
using Melvovex.TotalStation.Calc.Pairwise;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using ProjectSally.DataModel;

namespace ProjectSally.ViewModel
{
	public class PlaneSurveyCalcFieldBookViewModel : BasePopupViewModel
	{
		private bool _selectAll;
		/// <summary>
		/// Setting this pushes the value to every row, and each row's setter then calls
		/// OnSelectedChanged, which writes _selectAll directly.
		/// </summary>
		public bool SelectAll
		{
			get { return _selectAll; }
			set
			{
				Set(ref _selectAll, value, "SelectAll");
				if (DataList != null)
				{
					foreach (TsuikaiDataProvider p in DataList)
					{
						p.IsChecked = value;
					}
				}
			}
		}
		private List<TsuikaiDataProvider> _dataList;
		public List<TsuikaiDataProvider> DataList
		{
			get { return _dataList; }
			set { Set(ref _dataList, value, "DataList"); }
		}

		public SyncCommand CalculateCommand { get; }
		public SyncCommand<TsuikaiDataProvider> DoubleClickCommand { get; }
		public PlaneSurveyCalcFieldBookViewModel() : base(PopupType.PlaneSurveyCalcFieldBook)
		{
			CalculateCommand = new SyncCommand(Calculate);
			DoubleClickCommand = new SyncCommand<TsuikaiDataProvider>(DoubleClick);
		}

		/// <summary>
		/// Rebuilds the rows from the database each time the popup opens. When Attribute is not a
		/// DbPart the list stays empty. Rows are sorted by the station's Order value.
		/// </summary>
		public override void OnShown()
		{
			DataList = null;
			List<TsuikaiDataProvider> tslist = new List<TsuikaiDataProvider>();
			if (Attribute is DbPart)
			{
				DbPart part = Attribute as DbPart;
				DbTsuikaiInfo dbti = Database.SelectFirst<DbTsuikaiInfo>(WhereSelector.Gen("PartId", part.Id));
				IEnumerable<DbTsuikaiStation> tss = Database.Select<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", dbti.Id));
				foreach (DbTsuikaiStation ts in tss)
				{
					tslist.Add(new TsuikaiDataProvider(ts, OnSelectedChanged));
				}
				tslist = tslist.OrderBy(x => x.Indexstr).ToList();
			}
			DataList = tslist;
			// Every row starts checked, so the field is set directly rather than through the
			// setter, which would touch every row again.
			_selectAll = true;
			RaisePropertyChanged("SelectAll");
		}

		private async void Calculate()
		{
			// With nothing checked, an error is shown and no progress or task is started.
			if (DataList.Count(x => x.IsChecked) == 0)
			{
				// エラーメッセージ表示（計算する対回数が選択されていない旨）
				await App.Error(Resources.SelectError, Resources.AlertSelectCalcData);
				return;
			}
			// プログレス表示
			Progress.Show("野帳計算中...");
			List<PlaneSurveyCalcFieldBookResult> rslist = new List<PlaneSurveyCalcFieldBookResult>();
			await Task.Run(() =>
			{
				foreach (TsuikaiDataProvider tsui in DataList)
				{
					if (!tsui.IsChecked)
					{
						continue;
					}
					DbTsuikaiStation tss = tsui.DbData;

					// Stations whose instrument point number has no coordinate record are skipped.
					DbCoordinateExt itcd = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", tss.InstCoordNo)).FirstOrDefault();
					if (itcd == null)
					{
						continue;
					}
					var coldatas = Database.Select<DbCollimationData>(WhereSelector.Gen("TsuikaiStationID", tss.Id));
					if (coldatas == null)
					{
						continue;
					}
					List<PairwiseContainer> cal_data = new List<PairwiseContainer>();
					// Walks pair counts 0 to 5. For each count, the backsight is the last
					// backsight or backsight re-measure row with that count, so a later re-measure
					// wins.
					for (int i = 0; i < 6; i++)
					{
						var tsuikai_coldatas = coldatas.Where(x => x.TsuikaiNumber == i);
						DbCollimationData back_data = tsuikai_coldatas.Where(x => (x.TsuikaiType == (int)TsuikaiPointType.BackSight || x.TsuikaiType == (int)TsuikaiPointType.BackSightReMeasure)).LastOrDefault();
						IEnumerable<DbCollimationData> dataList = tsuikai_coldatas.Where(x => x.TsuikaiType == (int)TsuikaiPointType.Collimation || x.TsuikaiType == (int)TsuikaiPointType.CollimationReMeasure);
						foreach (DbCollimationData data in dataList)
						{
							// Keys look like "12|34", meaning backsight 12 and collimation 34, or
							// "0|34" when there is no backsight. The lookup compares only the
							// collimation part. One container therefore gathers that point's rows
							// across all counts, and its key keeps the backsight from the count
							// that created it.
							var dd = cal_data.Where(x => x.Key.Split('|')[1] == data.CoordNo.ToString()).LastOrDefault();
							if (dd == null)
							{
								dd = new PairwiseContainer
								{
									Key = (back_data == null ? "0" : back_data.CoordNo.ToString()) + "|" + data.CoordNo.ToString(),
									ScaleFactor = tss.Scale,
									Elevation = tss.Elevation,
								};
								cal_data.Add(dd);
							}
							// Every collimation row adds a backsight measurement with the same
							// count. A missing backsight contributes 0.0 for both angles.
							dd.AddMeasurement(new PairwiseMeasurementBacksight(back_data == null ? 0.0 : back_data.HA, back_data == null ? 0.0 : back_data.VA) { PairwiseCount = (PairwiseCount)i });
							dd.AddMeasurement(new PairwiseMeasurementLr(data.HA, data.VA) { PairwiseCount = (PairwiseCount)i });
							// For counts 0 and 1 a measurement carrying slope distances SD1 and
							// SD2 is also added, with empty values passed as NaN.
							if (i < 2)
							{
								dd.AddMeasurement(new PairwiseMeasurementLr(data.HA, data.VA, data.SD1.IsEmpty() ? double.NaN : data.SD1, data.SD2.IsEmpty() ? double.NaN : data.SD2) { PairwiseCount = (PairwiseCount)i });
							}
						}
					}
					// Existing field books for this instrument point are loaded once per station
					// and then matched per pair.
					IEnumerable<DbFieldBook> fb_list = Database.Select<DbFieldBook>(WhereSelector.Gen("InstrumentId", itcd.Id));

					foreach (var da in cal_data)
					{
						// Splits the key back into point numbers. A "0" backsight resolves to
						// point number 0.
						int bscd = int.Parse(da.Key.Split('|')[0]);
						int colcd = int.Parse(da.Key.Split('|')[1]);
						DbCoordinateExt bpnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", bscd)).FirstOrDefault();
						// Missing points are created with an empty name and then read back so
						// their database Id is available.
						if (bpnt == null)
						{
							// pntがない場合は登録されていないので作成する
							bpnt = new DbCoordinateExt(bscd, "");
							CoordDataModel.AddCoord(bpnt);
							bpnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", bscd)).FirstOrDefault();
						}
						DbCoordinateExt spnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", colcd)).FirstOrDefault();
						if (spnt == null)
						{
							// pntがない場合は登録されていないので作成する
							spnt = new DbCoordinateExt(colcd, "");
							CoordDataModel.AddCoord(spnt);
							spnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", colcd)).FirstOrDefault();
						}
						// Reuses the field book with the same backsight and collimation ids, or
						// starts a new one for this instrument.
						DbFieldBook fb = fb_list.Where(x => x.BacksightId == bpnt.Id && x.CollimationId == spnt.Id).FirstOrDefault();
						if (fb == null)
						{
							fb = new DbFieldBook(itcd.Id, bpnt.Id, spnt.Id);
						}
						// The result row is added before the status check, so pairs that cannot be
						// calculated still appear in the result popup with their message.
						rslist.Add(new PlaneSurveyCalcFieldBookResult(fb, da));
						if (da.CanCalculate() != 0)
						{
							// 計算できない(PairwiseMeasurementの値が正常でない)
							continue;
						}
						double ha;
						da.AverageHa(out ha);
						double va;
						da.AverageVa(out va);
						double sd;
						da.AverageSd(out sd);

						fb.HorizontalAngle = ha;
						// The stored vertical angle is 0 or π/2 depending on the instrument's
						// vertical offset setting. It is not the measured average.
						fb.VerticalAngle = ProjectManager.GetContainer<RegInst>().VerticalAngleOffset == VerticalOffset.HorizAt90 ? 0.0 : Math.PI / 2.0;
						// The same correction chain as the result row, using the station's
						// elevation and scale. The rounded horizontal distance is stored in
						// SlopeDistance.
						double hd = BasicCalc.HorizontalDistance(sd, va);
						hd = CorrectionCalc.CurvatureRefractionToHD(hd, sd, va);
						hd = CorrectionCalc.ForceProjectionToHD(hd, tss.Elevation);
						hd = CorrectionCalc.ForceScaleToHD(hd, tss.Scale);

						fb.SlopeDistance = RoundUtility.Distance(hd);
						// Each pair is written and the shared field-book list is reloaded before
						// the next pair.
						Database.InsertOrUpdate(fb);
						FieldBookDataModel.Instance().InitFieldBookList();
					}
				}
			});
			Progress.Hide();
			// The result popup receives every collected row, including ones that could not be
			// calculated.
			Popup.Show(PopupType.PlaneSurveyCalcFieldBookResult, rslist);
		}

		private void DoubleClick(TsuikaiDataProvider provider)
		{
			provider.IsChecked = !provider.IsChecked;
		}

		/// <summary>
		/// Recomputes the header state from the rows. All checked gives true and anything else
		/// gives false. The field is written directly so the SelectAll setter does not re-check
		/// every row.
		/// </summary>
		private void OnSelectedChanged()
		{
			if (DataList.Count == DataList.Count(x => x.IsChecked))
			{
				_selectAll = true;
				RaisePropertyChanged("SelectAll");
			}
			else if (DataList.Count(x => x.IsChecked) == 0 || DataList.Count != DataList.Count(x => x.IsChecked))
			{
				_selectAll = false;
				RaisePropertyChanged("SelectAll");
			}
		}
	}

	/// <summary>
	/// One checkable station row. The names and the backsight number are looked up in the database
	/// on each read.
	/// </summary>
	public class TsuikaiDataProvider : BaseModel
	{
		public DbTsuikaiStation DbData { get; private set; }
		public int Indexstr => DbData.Order;
		public int InstrumentNo => DbData.InstCoordNo;
		public string InstrumentName => GetCoordName();
		public int BacksightNo => GetBacksightNo();
		public string BacksightName => GetBacksightName();

		private bool _isChecked = true;
		public bool IsChecked
		{
			get { return _isChecked; }
			set
			{
				Set(ref _isChecked, value, "IsChecked");
				// The owner is notified after every assignment, including the bulk ones made by
				// SelectAll.
				_selectChanged?.Invoke();
			}
		}
		private System.Action _selectChanged;
		public TsuikaiDataProvider(DbTsuikaiStation ts, System.Action selectChanged)
		{
			DbData = ts;
			_selectChanged = selectChanged;
		}

		private string GetCoordName()
		{
			WhereSelector ws = WhereSelector.Gen("No", InstrumentNo);
			DbCoordinateExt coord = Database.SelectFirst<DbCoordinateExt>(ws);
			if (coord != null)
			{
				return coord.Name;
			}
			return "";
		}

		/// <summary>
		/// Returns the point number of the station's first backsight or backsight re-measure row in
		/// query order, or 0 when there is none.
		/// </summary>
		private int GetBacksightNo()
		{
			WhereSelector ws = WhereSelector.Gen("TsuikaiStationID", DbData.Id);
			IEnumerable<DbCollimationData> cd = Database.Select<DbCollimationData>(ws);
			DbCollimationData firstback = cd.Where(x => x.TsuikaiType == (int)TsuikaiPointType.BackSight || x.TsuikaiType == (int)TsuikaiPointType.BackSightReMeasure).FirstOrDefault();
			if (firstback != null)
			{
				return firstback.CoordNo;
			}
			return 0;
		}
		/// <summary>
		/// Returns an empty string when the station has no backsight row or its point has no
		/// coordinate record.
		/// </summary>
		private string GetBacksightName()
		{
			WhereSelector ws = WhereSelector.Gen("TsuikaiStationID", DbData.Id);
			IEnumerable<DbCollimationData> cd = Database.Select<DbCollimationData>(ws);
			DbCollimationData firstback = cd.Where(x => x.TsuikaiType == (int)TsuikaiPointType.BackSight || x.TsuikaiType == (int)TsuikaiPointType.BackSightReMeasure).FirstOrDefault();
			if (firstback != null)
			{
				ws = WhereSelector.Gen("No", firstback.CoordNo);
				DbCoordinateExt backcoord = Database.SelectFirst<DbCoordinateExt>(ws);
				if (backcoord != null)
				{
					return backcoord.Name;
				}
			}
			return "";

		}
	}
}
