/*
 * Builds one row of the backsight measurement list. It holds a number, a name and a display index
 * from the caller, plus the horizontal and vertical angles in DMS form. When a slope distance was
 * measured, it also holds that distance and a horizontal distance derived from it.
 */
using Melvovex.Calc;
using Melvovex.TotalStation.Calc.Resection;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using System;

namespace ProjectSally.ViewModel
{
	/// <summary>
	/// 後視点測定データクラス
	/// </summary>
	public class MeasureInstdata : BasePopupViewModel
	{
		/// <summary>
		/// Position in the list, given by the caller starting at 1; it is shown only through
		/// Indexstr.
		/// </summary>
		private int _index = 1;
		public int Index
		{
			get
			{
				return _index;
			}

			set
			{
				Set(ref _index, value, nameof(Index));
			}
		}

		public string Indexstr
		{
			get
			{
				// Indexstr is computed on read and has no change notice of its own.
				return string.Format(Resources.PointCountNoName, _index.ToString(), _no.ToString(), _name);
			}
		}

		private int _no = 1;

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
		/// 名称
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

		private bool _isSD = true;
		public bool IsSD
		{
			get
			{
				return _isSD;
			}

			set
			{
				Set(ref _isSD, value, nameof(IsSD));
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
		/// 高度角
		/// </summary>
		private double _va = double.NaN;
		public double VA
		{
			get
			{
				return _va;
			}

			set
			{
				Set(ref _va, value, nameof(VA));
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
		/// 水平距離
		/// </summary>
		private double _hd = double.NaN;
		public double HD
		{
			get
			{
				return _hd;
			}

			set
			{
				Set(ref _hd, value, nameof(HD));
			}
		}

		/// <summary>
		/// Both info and coord must be non-null.
		/// </summary>
		public MeasureInstdata(int index, ResectionMeasurement info, DbCoordinateExt coord) : base(PopupType.InstMeasureList)
		{
			_index = index;

			No = coord.No;
			Name = coord.Name;

			HA = AngUtil.RadToDms(info.Ha);
			VA = AngUtil.RadToDms(info.Va);

			// An empty slope distance leaves SD and HD as NaN and sets IsSD false.
			if (info.Sd.IsEmpty() == false)
			{
				SD = RoundUtility.Distance(info.Sd);

				// HD is the rounded SD times the rounded sine of Va, with Va in radians. For
				// example, Va of π/2 gives a sine of 1, so SD 100.000 gives HD 100.000 if that
				// rounding leaves 1 unchanged. Math.Abs keeps HD non-negative.
				double coef = RoundUtility.Antilogarithm(Math.Sin(info.Va));
				HD = RoundUtility.Distance(Math.Abs(SD * coef));
				IsSD = true;
			}
			else
			{
				IsSD = false;
			}
		}
	}
}
