/*
 * One row of the scan list, linking a rendered Brimeto.Sde.Model to its DbScanData row, found by
 * FileName. Setting IsVisible or ScanColor writes through: visibility goes to the scan row for
 * group members and to RegScan.GroupVisible otherwise, and colour goes to the model and is stored
 * in the row. The Set*Color methods switch the model's colour mode and raise CanSelectScanColor so
 * the view rechecks it. Model must be set before any colour or bounding-box call.
 */
namespace ProjectSally.ViewModel
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Windows.Media;
	using System.Windows.Media.Media3D;
	using Melvovex.Database;
	using ProjectSally.DatabaseExtensions;
	using SdeColorMode = Brimeto.Sde.SdeColorMode;

	/// <summary>
	/// スキャン一覧の項目
	/// </summary>
	public class ScanStationItem : INotifyPropertyChanged
	{
		#region フィールド定義
		private bool _isVisible;
		private Color _scanColor;
		private Color _defaultColor;
		private bool _isHeaderEnabled = true;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ScanStationItem(bool isVisible = true)
		{
			// Only the field is set, so building an item writes nothing to the database or
			// registry.
			_isVisible = isVisible;
		}
		#endregion

		public event PropertyChangedEventHandler PropertyChanged;

		#region プロパティ定義

		public List<Rect3D> StationIncludedBoundingBoxes { get; set; } = new List<Rect3D>();

		public string ScanIndex { get; set; }

		public string StationName { get; set; }

		public bool IsGroupMember { get; set; }

		public bool IsHeaderEnabled
		{
			get => _isHeaderEnabled;
			set
			{
				_isHeaderEnabled = value;
				RaisePropertyChanged("IsHeaderEnabled");
			}
		}

		/// <summary>
		/// 表示フラグ
		/// </summary>
		public bool IsVisible
		{
			get { return _isVisible; }
			set
			{
				_isVisible = value;
				// Otherwise the value is stored in RegScan.GroupVisible under the part of
				// ScanIndex before the first colon, e.g. "3:1" gives key "3"; a ScanIndex with no
				// colon is used whole.
				if (IsGroupMember)
				{
					DbScanData scanData = SelectScanData();
					if (scanData != null)
					{
						scanData.ScanVisible = value;
						Database.Update(scanData);
					}
				}
				else
				{
					RegScan regScan = ProjectManager.GetContainer<RegScan>();
					string groupKey = ScanIndex.Split(':')[0];
					regScan.GroupVisible[groupKey] = value;
					ProjectManager.SetContainer(regScan, false);
				}
				RaisePropertyChanged("IsVisible");
			}
		}

		/// <summary>
		/// スキャン色
		/// </summary>
		public Color ScanColor
		{
			get { return _scanColor; }
			set
			{
				_scanColor = value;
				// Alpha 0 means no fixed colour: the model falls back to intensity mode and is
				// given opaque black; any other alpha selects fixed mode with blending.
				SdeColorMode colorMode = _scanColor.A != 0 ? SdeColorMode.Fixed : SdeColorMode.Intensity;
				if (colorMode == SdeColorMode.Fixed)
				{
					Model.SetBlending(-0.2, 1d, 0.4);
				}
				Color color = _scanColor.A != 0 ? _scanColor : Color.FromArgb(255, 0, 0, 0);
				Model.SetColorMode(colorMode);
				Model.SetColor(color);

				DbScanData scanData = SelectScanData();
				if (scanData != null)
				{
					// Stored as "A,R,G,B", e.g. "255,0,128,255"; SetScanColor parses this back.
					scanData.ScanColor = string.Format("{0},{1},{2},{3}", value.A, value.R, value.G, value.B);
					Database.Update(scanData);
				}
				RaisePropertyChanged("ScanColor");
			}
		}

		public bool CanSelectScanColor
		{
			get
			{
				RegCommon common = ProjectManager.GetContainer<RegCommon>();
				// A colour can be picked only for a visible scan while ScanColorMode is 0 and
				// per-station colours are off.
				return _isVisible && common.ScanColorMode == 0 && !common.IsStationScanColor;
			}
		}

		public string FileName { get; set; }

		public Brimeto.Sde.Model Model { get; set; }

		public StationItem StationItem { get; set; }

		public Color DefaultColor
		{
			get => _defaultColor;
			set
			{
				_defaultColor = value;
				// Sets the field directly, so the model is not recoloured and nothing is saved.
				_scanColor = value;
			}
		}
		#endregion

		#region メソッド

		public void SetBoundingBoxes()
		{
			// Replaces the list with the model's single box.
			StationIncludedBoundingBoxes.Clear();
			StationIncludedBoundingBoxes.Add(Model.BoundingBox);
		}

		protected virtual void RaisePropertyChanged([CallerMemberName] string name = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}

		/// <summary>
		/// DBの表示フラグを反映します
		/// </summary>
		public void UpdateIsVisible()
		{
			// Reads the stored flag without the IsVisible setter, so nothing is written back.
			DbScanData scanData = SelectScanData();
			if (scanData != null)
			{
				_isVisible = scanData.ScanVisible;
				RaisePropertyChanged("IsVisible");
			}
			RaisePropertyChanged("CanSelectScanColor");
		}

		public void SetGrayScaleIntensityColor()
		{
			Model.SetColorMode(SdeColorMode.Intensity);
			RaisePropertyChanged("CanSelectScanColor");
		}

		public void SetColorCodedIntensityColor()
		{
			Model.SetColorMode(SdeColorMode.ColorCodedIntensity);
			RaisePropertyChanged("CanSelectScanColor");
		}

		public void SetHeightColor()
		{
			Model.SetColorMode(SdeColorMode.Height);
			RaisePropertyChanged("CanSelectScanColor");
		}

		/// <summary>
		/// DBに保存したスキャン色で表示します
		/// </summary>
		public void SetScanColor()
		{
			// Fixed mode and blending are applied before the row lookup, so without a row the
			// model stays in fixed mode with no new colour set.
			Model.SetColorMode(SdeColorMode.Fixed);
			Model.SetBlending(-0.2, 1d, 0.4);

			DbScanData scanData = SelectScanData();
			if (scanData == null)
			{
				RaisePropertyChanged("CanSelectScanColor");
				return;
			}
			// A DB row needs a colour string of four comma-separated parts, each from 0 to
			// 255; otherwise this throws.
			string[] argb = scanData.ScanColor.Split(',');
			byte alpha = byte.Parse(argb[0]);
			byte red = byte.Parse(argb[1]);
			byte green = byte.Parse(argb[2]);
			byte blue = byte.Parse(argb[3]);
			Model.SetColor(Color.FromArgb(alpha, red, green, blue));
			RaisePropertyChanged("CanSelectScanColor");
		}

		public void SetStationColor(Color color)
		{
			Model.SetColorMode(SdeColorMode.Fixed);
			Model.SetBlending(-0.2, 1d, 0.4);
			Model.SetColor(color);
			RaisePropertyChanged("CanSelectScanColor");
		}

		private DbScanData SelectScanData()
		{
			IWhereSelector selector = WhereSelector.Gen("FileName", FileName, Comparison.Equal);
			// Returns the first row with a matching FileName, or null when there is none; callers
			// check for null.
			return Database.SelectFirst<DbScanData>(selector);
		}
		#endregion
	}
}
