/*
 * Builds one row of the resection detail list. The row shows the backsight's number and name with
 * the horizontal angle, distance and height gaps taken from the measurement's Gap, rounded for
 * display.
 */
using Melvovex.Calc;
using Melvovex.TotalStation.Calc.Resection;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;

namespace ProjectSally.ViewModel
{
	/// <summary>
	/// 後視点測定データ詳細クラス
	/// </summary>
	public class MeasureInstDetaildata : BaseViewModel
	{
		/// <summary>
		/// Joins number and name for display; e.g. number 12 and name BS1 give "12：BS1".
		/// </summary>
		public string Indexstr
		{
			get
			{
				return string.Format("{0}：{1}", _no.ToString(), _name);
			}
		}

		private int _no = 1;
		/// <summary>
		/// 観測点番号
		/// </summary>
		public int No
		{
			get
			{
				return _no;
			}

			set
			{
				Set(ref _no, value, nameof(No));
			}
		}

		private string _name = string.Empty;
		/// <summary>
		/// 観測点名称
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}

			set
			{
				Set(ref _name, value, nameof(Name));
			}
		}

		/// <summary>
		/// 水平角
		/// </summary>
		private double _ha = double.NaN;
		public double HA
		{
			get
			{
				return _ha;
			}

			set
			{
				Set(ref _ha, value, nameof(HA));
			}
		}
		/// <summary>
		/// 斜距離
		/// </summary>
		private double _sd = double.NaN;
		public double SD
		{
			get
			{
				return _sd;
			}

			set
			{
				Set(ref _sd, value, nameof(SD));
			}
		}
		/// <summary>
		/// 高低差
		/// </summary>
		private double _vd = double.NaN;
		public double VD
		{
			get
			{
				return _vd;
			}

			set
			{
				Set(ref _vd, value, nameof(VD));
			}
		}

		private bool _isSDExist;
		public bool IsSDExist
		{
			get
			{
				return _isSDExist;
			}

			set
			{
				Set(ref _isSDExist, value, nameof(IsSDExist));
			}
		}

		private bool _isVDExist;
		public bool IsVDExist
		{
			get
			{
				return _isVDExist;
			}

			set
			{
				Set(ref _isVDExist, value, nameof(IsVDExist));
			}
		}

		/// <summary>
		/// coord must be non-null. With a null info, the angle and both distances stay NaN and both
		/// flags stay false.
		/// </summary>
		public MeasureInstDetaildata(ResectionMeasurement info, DbCoordinateExt coord)
		{
			No = coord.No;
			Name = coord.Name;


			if (info != null)
			{
				// The gap angle is rounded in radians before conversion to DMS form.
				HA = AngUtil.RadToDms(RoundUtility.Angle(info.Gap.Ha));

				// A gap of exactly 0 marks the value as absent. SD is filled from the horizontal
				// distance gap Hd, and VD from Vd.
				IsSDExist = (0 != info.Gap.Hd) ? true : false;
				SD = RoundUtility.Distance(info.Gap.Hd);
	

				IsVDExist = (0 != info.Gap.Vd) ? true : false;
				VD = RoundUtility.Distance(info.Gap.Vd);
			}
		}
	}
}
