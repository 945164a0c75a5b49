/*
 * Result screen for the instrument coordinate calculation. On show it reads the resection result
 * and any earlier coordinate info from the shared CalcInstrumentCoordModel, then shows the
 * computed X, Y and Z, the gaps, and a plot of the instrument and backsight points. Z is the
 * rounded computed height minus H; it drops to NaN, with H read-only, when the result has no
 * height. Registering writes the point to the coordinate data and saves the program data under a
 * part. It then sets InstrumentData's station, height, last backsight and Gz, and ends the
 * program.
 */
using Melvovex.Calc;
using Melvovex.Database;
using Melvovex.TotalStation.Calc.Resection;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ProjectSally.ViewModel
{
	/// <summary>
	/// 器械点座標算出結果画面用ViewModelクラス
	/// </summary>
	public class CalcInstrumentCoordResultViewModel : BaseProgramViewModel
	{
		private DbCoordinateExt _selectCoord;
		public DbCoordinateExt SelectCoord
		{
			get
			{
				return _selectCoord;
			}

			set
			{
				Set(ref _selectCoord, value, nameof(SelectCoord));
			}
		}

		/// <summary>
		/// This is the instrument height. Setting it recomputes Z from _baseCoord unless the result
		/// is 2D; e.g. a base Z of 12.345 with H 1.5 gives 10.845 before RoundUtility.Height is
		/// applied. DisplayInit sets H before it refreshes _baseCoord and later sets Z again, so
		/// the Z computed at that first assignment does not last.
		/// </summary>
		private double _h = 0.0f;
		public double H
		{
			get
			{
				return _h;
			}

			set
			{
				Set(ref _h, value, nameof(H));
                if (Is2DReadOnly == false)
                {
                    Z = RoundUtility.Height(_baseCoord.Z - H);
                }
			}
		}

		private double _x;
		public double X
		{
			get
			{
				return _x;
			}

			set
			{
				Set(ref _x, value, nameof(X));
			}
		}

		private double _y;
		public double Y
		{
			get
			{
				return _y;
			}

			set
			{
				Set(ref _y, value, nameof(Y));
			}
		}

		private double _z;
		public double Z
		{
			get
			{
				return _z;
			}

			set
			{
				Set(ref _z, value, nameof(Z));
			}
		}

		private double _deltax = 0;
		public double DeltaX
		{
			get
			{
				return _deltax;
			}

			set
			{
				Set(ref _deltax, value, nameof(DeltaX));
			}
		}

		private double _deltay = 0;
		public double DeltaY
		{
			get
			{
				return _deltay;
			}

			set
			{
				Set(ref _deltay, value, nameof(DeltaY));
			}
		}

		private double _deltaz = 0;
		public double DeltaZ
		{
			get
			{
				return _deltaz;
			}

			set
			{
				Set(ref _deltaz, value, nameof(DeltaZ));
			}
		}

		/// <summary>
		/// True when the registration setting identifies points by name; set in DisplayInit.
		/// </summary>
		private bool _isNoReadOnly = false;
		public bool IsNoReadOnly
		{
			get
			{
				return _isNoReadOnly;
			}

			set
			{
				Set(ref _isNoReadOnly, value, nameof(IsNoReadOnly));
			}
		}

		/// <summary>
		/// True when the resection result has no height. In that case Z and H are NaN, and changes
		/// to H leave Z alone.
		/// </summary>
		private bool _is2DReadOnly = false;
		public bool Is2DReadOnly
		{
			get
			{
				return _is2DReadOnly;
			}

			set
			{
				Set(ref _is2DReadOnly, value, nameof(Is2DReadOnly));
			}
		}


		private List<VisualData> _resultData = null;
		public List<VisualData> ResultData
		{
			get
			{
				return _resultData;
			}

			set
			{
				Set(ref _resultData, value, nameof(ResultData));
			}
		}


		/// <summary>
		/// Holds the rounded resection result, which is the X, Y and height source for both the
		/// displayed Z and registration. It stays an empty coordinate until a result is read.
		/// </summary>
		private DbCoordinateExt _baseCoord = new DbCoordinateExt();
		public DesignData RectDesign => new DesignData { Mode = InputType.Name };

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CalcInstrumentCoordResultViewModel() : base(ProgramType.CalcInstrumentCoord)
		{
			SetButtonText(0, Resources.End);
			SetButtonText(2, Resources.Detail);
			SetButtonText(4, Resources.Prev);
			SetButtonText(5, Resources.Regist);
		}

		/// <summary>
		/// 「終了」押下
		/// </summary>
		public override async void OnButton0()
		{
			await ProgramEnd();
		}

		public override void OnButton2()
		{
			Popup.Show(PopupType.InstMeasureDetailList, null);
		}

		/// <summary>
		/// 「一つ前に戻る」押下
		/// </summary>
		public override async void OnButton4()
		{
			await PrevPage();
		}

		/// <summary>
		/// 「XY座標登録」押下
		/// </summary>
		public override async void OnButton5()
		{

			// In name mode, a point cannot be stored without a name.
			if (ProjectManager.GetContainer<RegInput>().Input == InputType.Name)
			{
				if (string.IsNullOrEmpty(_selectCoord.Name))
				{
					await App.Error(Resources.Confirm, Resources.AlertInputName, IconType.Error, true, "");
					return ;
				}
			}

			// When overwriting is enabled and a point with the same number or name already exists
			// with live X and Y, the user must confirm the update.
			if (ProjectManager.GetContainer<RegInput>().Overwrite)
			{
				if (GetPoint())
				{
					if (!await App.Warning(Resources.UpdateConfirm + "(" + _selectCoord.No.ToString().PadLeft(4) + ":" + _selectCoord.Name.PadLeft(16) + ")", Resources.ConfirmUpdateCoord, IconType.Warning, true))
						return ;
				}
			}
			double tmpZ;

            //標高からINS高を引いて任意点座標の標高にする
            tmpZ = _baseCoord.Z;
            if (!((double.IsNaN(_baseCoord.Z) == true) || (double.IsNaN(H) == true) ))
            {
                tmpZ -= H;
                tmpZ = RoundUtility.Height(tmpZ);
            }
            if (double.IsNaN(tmpZ))
            {
                tmpZ = 1e-37;
            }

            DbCoordinateExt coord = new DbCoordinateExt(_selectCoord.No, _selectCoord.Name, _baseCoord.X, _baseCoord.Y, tmpZ);
			if (CoordDataModel.AddCoord(coord))
			{
				// Program data are saved under the current part, or under a new part when none is
				// selected.
				int partid = 0;
				DbPart part = GetPart();
				if (part == null)
					partid = NewPart(ProgramType.CalcInstrumentCoord);
				else
					partid = ExistPart();

				if (!CalcInstrumentCoordModel.Instance().AddDB(partid, _selectCoord.No, H))
				{
					await App.Error(Resources.Confirm, Resources.AlertFailedToRegistDatabase, IconType.Error, true, "");
					return ;
				}

				SoundManager.Play(SoundType.RecData);

				// The instrument point is read back from CurrentCoordinates by number;
				// FirstOrDefault yields the type's default if no point has that number.
				InstrumentData.LastInstrumentPoint = CoordDataModel.CurrentCoordinates.FirstOrDefault(x => x.No == _selectCoord.No);
				InstrumentData.LastInstrumentHeight = H;
                
				// The last selected backsight becomes the new backsight, and the horizontal angle
				// of the last measurement sets Gz. Last() throws if either list is empty.
				InstrumentData.LastBacksightPoint = CalcInstrumentCoordModel.Instance().SelectCoordList.Last();

				InstrumentData.SetGz(CalcInstrumentCoordModel.Instance().PointInfoList.Last().Ha, false, false);

				await ProgramEnd();
			}
			else
			{
				await App.Error(Resources.Confirm, Resources.AlertFailedToRegistCoord, IconType.Error, true, "");
			}
		}

		/// <summary>
		/// 表示時処理
		/// </summary>
		public override void OnShown()
		{
			DisplayInit();

			base.OnShown();
		}

		/// <summary>
		/// 初期表示データ設定処理
		/// </summary>
		private void DisplayInit()
		{
			// Earlier coordinate info, when present, supplies the point and H; otherwise a new
			// point gets the next free number and H starts at 0.
			var calc = CalcInstrumentCoordModel.Instance().CoordInfo;

			if (calc != null)
			{
				SelectCoord = calc.Coord;
				H = calc.Hi;
			}
			else
			{
				DbCoordinateExt coord = new DbCoordinateExt(CoordDataModel.GetEmptyPointNo());

				SelectCoord = coord;

				H = 0d;
			}

			if (ProjectManager.GetContainer<RegInput>().Input == InputType.Name)
			{
				IsNoReadOnly = true;
			}
			else
			{
				IsNoReadOnly = false;
			}

			DbCoordinateExt calcCoord = null;
			var result = CalcInstrumentCoordModel.Instance().ResectionResult;
			if (result != null)
			{
				// calcCoord only carries the gap, so its Z can be tested for emptiness below.
				calcCoord = new DbCoordinateExt(result.Gap.X, result.Gap.Y, result.Gap.Z);

				DeltaX = result.Gap.X;
				DeltaY = result.Gap.Y;

				// An empty height gap is shown as NaN rather than its stored value.
				DeltaZ = (result.Gap.Z.IsEmpty()) ? double.NaN : result.Gap.Z;

				var r = result.Result;
				var calcCrd = RoundUtility.Coordinate(new Xyz(r.X, r.Y, r.Z));
				_baseCoord = new DbCoordinateExt(calcCrd.X, calcCrd.Y, calcCrd.Z);

				X = _baseCoord.X;
				Y = _baseCoord.Y;

				// Without a height gap the result is treated as 2D. Is2DReadOnly is set before H,
				// so the H setter skips recomputing Z.
				if (calcCoord.Z.IsEmpty())
				{
					this.Z = double.NaN;
					Is2DReadOnly = true;
					H = double.NaN;
				}
				else
				{
					// Z is recomputed here from the fresh base, because the earlier H assignment
					// used the previous base.
					this.Z = RoundUtility.Height(_baseCoord.Z - H);
					Is2DReadOnly = false;
				}
				this.ResultData = null;

				// Builds the plot data: the computed instrument point as a rectangle comes first,
				// then each selected backsight as an ellipse with LineIndex 0.
				var resultData = new List<VisualData> {
					new VisualData
					{
						Coordinate = new DbCoordinateExt(this.X, this.Y, this.Z),
						Design = Design.Rectangle,
						Line = Connect.Normal,
					}
				};
				int index = 0;
				foreach (var points in CalcInstrumentCoordModel.Instance().SelectCoordList)
				{
					resultData.Add(new VisualData
					{
						Coordinate = points,
						Design = Design.Ellipse,
						Line = Connect.Normal,
						LineIndex = 0,
					});
					index++;
				}

				this.ResultData = resultData;
			}
		}


		/// <summary>
		/// Reports whether a point matching the selected number (number mode) or name (otherwise)
		/// exists with X and Y not marked deleted.
		/// </summary>
		public bool GetPoint()
		{
			DbCoordinateExt coord = null;
			if (ProjectManager.GetContainer<RegInput>().Input == InputType.No)
			{
				coord = CoordDataModel.GetPoint(_selectCoord.No);
			}
			else
			{
				coord = CoordDataModel.GetPoint(_selectCoord.Name);
			}
			return (coord != null && !coord.X.IsDeleted() && !coord.Y.IsDeleted());
		}
	}
}
