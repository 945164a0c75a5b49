/*
 * Presents one field-book record and its pairwise observation container as a result row: a status
 * mark and message, the instrument, backsight and collimation point numbers, the averaged
 * horizontal angle and a corrected horizontal distance. Every property is computed when it is
 * read. The point numbers each run a coordinate query by the record's ids, and the angle and
 * distance average the container's measurements each time.
 */
using Melvovex.Calc;
using Melvovex.Database;
using Melvovex.TotalStation.Calc.Pairwise;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using Melvovex.TotalStation.Calc;
using CoordDataModel = ProjectSally.Model.CoordDataModel;

namespace ProjectSally.ViewModel
{
	public class PlaneSurveyCalcFieldBookResult
	{
		private PairwiseContainer _data;
		private DbFieldBook _fb;

		/// <summary>
		/// Shows "○" only when the container reports Ok, and "×" for every other status.
		/// </summary>
		public string Kekka => _data.CanCalculate() == PairwiseStatus.Ok ? "○" : "×";
		public string Error => Make_msg();
		public int InstPntNo => Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Id", _fb.InstrumentId)).No;
		public int BackPntNo => Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Id", _fb.BacksightId)).No;
		public int CollPntNo => Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Id", _fb.CollimationId)).No;
		public string Ha => AngUtil.RadToDmsHyphen(AverageHa());
		public string Hd => CalcHd();

		public PlaneSurveyCalcFieldBookResult(DbFieldBook fb, PairwiseContainer data)
		{
			_fb = fb;
			_data = data;
		}
		private double AverageHa()
		{
			double ha;
			_data.AverageHa(out ha);
			return ha;
		}
		private double AverageVa()
		{
			double va;
			_data.AverageVa(out va);
			return va;
		}
		private double AverageSd()
		{
			double sd;
			_data.AverageSd(out sd);
			return sd;
		}
		/// <summary>
		/// Turns the averaged slope distance and vertical angle into a horizontal distance, then
		/// applies curvature and refraction, projection at the container's elevation and its scale
		/// factor. The value is rounded and formatted to three decimals, the same chain the
		/// calculation view model stores.
		/// </summary>
		private string CalcHd()
		{
			double hd = BasicCalc.HorizontalDistance(AverageSd(), AverageVa());
			hd = CorrectionCalc.CurvatureRefractionToHD(hd, AverageSd(), AverageVa());
			hd = CorrectionCalc.ForceProjectionToHD(hd, _data.Elevation);
			hd = CorrectionCalc.ForceScaleToHD(hd, _data.ScaleFactor);
			return RoundUtility.Distance(hd).ToString("F3");
		}
		/// <summary>
		/// Ok, and any status not listed here, fall through to an empty message.
		/// </summary>
		private string Make_msg()
		{
			switch (_data.CanCalculate())
			{
				case PairwiseStatus.Ok:
					break;
				case PairwiseStatus.LackOfBacksightObservation:
					return "後視点の観測対回が足りません";
				case PairwiseStatus.InterruptedObservation:
					return "観測が途中で終了されています";
				case PairwiseStatus.BadBacksightObservation:
					return "後視点が正常に観測されていません";
				case PairwiseStatus.BadCollimationObservation:
					return "視準点が正常に観測されていません";
			}
			return "";
		}
	}
}
