/*
 * Drives the intersection-calculation screen. It loads one stored record from the KoutenModel into
 * bindable inputs, checks them, runs the matching GeomCalc routine and, once the user accepts the
 * result popup, overwrites or appends that record. The model's calculation kind decides which
 * inputs take part: two centres with radii, a centre with radius and two points, an N-part
 * division of A-B, a distance and width move from line A-B, two points with direction angles, or
 * two lines each offset by a width. OnShown refills the inputs for the model's current index, and
 * each button path that changes the index calls it again. DataPut runs NextCheck before CalcKouten
 * because the calculation dereferences the points without null checks.
 */
using HelixToolkit.Wpf.SharpDX.Core;
using Melvovex.NET.Extension;
using ProjectSally.CommonIDF;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.View;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Brimeto.Ssi.Core.Portable.Types;

namespace ProjectSally.ViewModel
{
	/// <summary>
	/// 交点計算画面のビューモデル
	/// </summary>
	public class KoutenReferenceViewModel : BaseProgramViewModel
	{
		#region プロパティ

		/// <summary>
		/// Copied from the model's kind in OnShown. Every switch in NextCheck, CalcKouten and
		/// DataPut branches on this copy, not on the model's value.
		/// </summary>
		private KoutenType _currentKoutenType;
		/// <summary>
		/// 交点計算の種別
		/// </summary>
		public KoutenType CurrentKoutenType
		{
			get
			{
				return _currentKoutenType;
			}
			set
			{
				Set(ref _currentKoutenType, value);
			}
		}

		/// <summary>
		/// Holds the bracketed position text that DispCount builds, for example "[  5/ 12]".
		/// </summary>
		private string _count; 
		/// <summary>
		/// 交点計算データカウント
		/// </summary>
		public string Count
		{
			get
			{
				return _count;
			}
			set
			{
				Set(ref _count, value);
			}
		}

		/// <summary>
		/// Every kind uses A and B. NextCheck tests each of them for null, then for IsValid, and
		/// then whether the two coincide.
		/// </summary>
		private DbCoordinateExt _apt = null;
		/// <summary>
		/// A点
		/// </summary>
		public DbCoordinateExt APt
		{
			get
			{
				return _apt;
			}
			set
			{
				Set(ref _apt, value);
			}
		}
		
		private DbCoordinateExt _bpt = null;
		/// <summary>
		/// B点
		/// </summary>
		public DbCoordinateExt BPt
		{
			get
			{
				return _bpt;
			}
			set
			{
				Set(ref _bpt, value);
			}
		}

		/// <summary>
		/// Serves as the centre in the Ensen kind and as the first end of the second line in Ten4.
		/// OnShown(false) keeps it for Ensen.
		/// </summary>
		private DbCoordinateExt _cpt = null;
		/// <summary>
		/// 中心点
		/// </summary>
		public DbCoordinateExt CPt
		{
			get
			{
				return _cpt;
			}
			set
			{
				Set(ref _cpt, value);
			}
		}
		/// <summary>
		/// Only the Ten4 kind reads it. OnShown clears it whatever doCleanup is.
		/// </summary>
		private DbCoordinateExt _dpt = null;
		/// <summary>
		/// D点
		/// </summary>
		public DbCoordinateExt DPt
		{
			get
			{
				return _dpt;
			}
			set
			{
				Set(ref _dpt, value);
			}
		}

		/// <summary>
		/// The angles feed only the Ten2 kind, and OnShown resets both to 0.
		/// </summary>
		private double _aAng = 0;
		/// <summary>
		/// A点方向角
		/// </summary>
		public double AAng
		{
			get
			{
				return _aAng;
			}
			set
			{
				Set(ref _aAng, value);
			}
		}
		/// <summary>
		/// A点半径
		/// </summary>
		private double _aRadius = 0;
		/// <summary>
		/// ARadius and BRadius feed only En2. NextCheck rejects NaN but lets 0 and negative values
		/// through to GeomCalc.
		/// </summary>
		public double ARadius
		{
			get
			{
				return _aRadius;
			}
			set
			{
				Set(ref _aRadius, value);
			}
		}

		/// <summary>
		/// Pairs with BPt in Ten2 and is stored as BAng in the record.
		/// </summary>
		private double _bAng = 0;
		/// <summary>
		/// B点方向角
		/// </summary>
		public double BAng
		{
			get
			{
				return _bAng;
			}
			set
			{
				Set(ref _bAng, value);
			}
		}
		/// <summary>
		/// B点半径
		/// </summary>
		private double _bRadius = 0;
		public double BRadius
		{
			get
			{
				return _bRadius;
			}
			set
			{
				Set(ref _bRadius, value);
			}
		}

		/// <summary>
		/// 左右（左線）
		/// </summary>
		private SayuType _l1Sayu = SayuType.L;
		/// <summary>
		/// L1Sayu and L1Width give the side and offset of line A-B in Ten4. They are stored as
		/// ABLeft, which is true for L, and as ABWidth.
		/// </summary>
		public SayuType L1Sayu
		{
			get
			{
				return _l1Sayu;
			}
			set
			{
				Set(ref _l1Sayu, value);
			}
		}
		/// <summary>
		/// 幅（左線）
		/// </summary>
		private double _l1Width = 0;
		public double L1Width
		{
			get
			{
				return _l1Width;
			}
			set
			{
				Set(ref _l1Width, value);
			}
		}
		
		/// <summary>
		/// C点半径
		/// </summary>
		private double _cRadius = 0;
		/// <summary>
		/// Radius around CPt, used only by Ensen. OnShown(false) keeps it for that kind.
		/// </summary>
		public double CRadius
		{
			get
			{
				return _cRadius;
			}
			set
			{
				Set(ref _cRadius, value);
			}
		}

		/// <summary>
		/// 左右（右線）
		/// </summary>
		private SayuType _l2Sayu = SayuType.L;
		/// <summary>
		/// L2Sayu and L2Width give the side and offset of line C-D in Ten4, stored as CDLeft and
		/// CDWidth.
		/// </summary>
		public SayuType L2Sayu
		{
			get
			{
				return _l2Sayu;
			}
			set
			{
				Set(ref _l2Sayu, value);
			}
		}
		/// <summary>
		/// 幅（右線）
		/// </summary>
		private double _l2Width = 0;
		public double L2Width
		{
			get
			{
				return _l2Width;
			}
			set
			{
				Set(ref _l2Width, value);
			}
		}

		/// <summary>
		/// 分割数
		/// </summary>
		private double _splitCount;
		/// <summary>
		/// A double so that NaN can mark a value not yet entered. OnShown sets NaN, and a stored
		/// count below 2 is also shown as NaN. CalcKouten truncates the value with an int cast, so
		/// 3.7 becomes 3.
		/// </summary>
		public double SplitCount
		{
			get
			{
				return _splitCount;
			}
			set
			{
				Set(ref _splitCount, value);
			}
		}

		/// <summary>
		/// 前後
		/// </summary>
		private ZengoType _moveZengo = ZengoType.Front;
		/// <summary>
		/// MoveZengo, MoveKyori, MoveSayu and MoveWidth are the Sui inputs. When saved, Front maps
		/// to IsPlus true and L maps to IsLeft true.
		/// </summary>
		public ZengoType MoveZengo
		{
			get
			{
				return _moveZengo;
			}
			set
			{
				Set(ref _moveZengo, value);
			}
		}
		/// <summary>
		/// 距離
		/// </summary>
		private double _moveKyori = 0;
		public double MoveKyori
		{
			get
			{
				return _moveKyori;
			}
			set
			{
				Set(ref _moveKyori, value);
			}
		}
		/// <summary>
		/// 左右
		/// </summary>
		private SayuType _moveSayu = SayuType.L;
		public SayuType MoveSayu
		{
			get
			{
				return _moveSayu;
			}
			set
			{
				Set(ref _moveSayu, value);
			}
		}
		/// <summary>
		/// 幅
		/// </summary>
		private double _moveWidth = 0;
		public double MoveWidth
		{
			get
			{
				return _moveWidth;
			}
			set
			{
				Set(ref _moveWidth, value);
			}
		}
		#endregion

		#region メンバ変数

		/// <summary>
		/// Fetched once through KoutenModel.Instance(). All record navigation, storage and the
		/// result hand-off to the popup go through it, so its state outlives each OnShown call.
		/// </summary>
		readonly KoutenModel _model = KoutenModel.Instance();

		#endregion
		/// <summary>
		/// Passes ProgramType.Kouten to BaseProgramViewModel.
		/// </summary>
		public KoutenReferenceViewModel() : base(ProjectSally.ProgramType.Kouten)
		{
		}

		/// <summary>
		/// カウント表示文字列を生成
		/// </summary>
		private void DispCount()
		{
			// Converts the zero-based index to one-based and right-aligns each number to width 3.
			// For example, index 4 with 12 records gives "[  5/ 12]".
			var cur = _model.CurrentIdx() + 1;
			var max = _model.InfoDataCnt();
			Count = "[" + string.Format("{0, 3}", cur) + "/" + string.Format("{0, 3}", max) + "]";
		}

		public override void OnShown()
		{
			// Navigation reloads always use full cleanup.
			OnShown(true);
		}
		public void OnShown(bool doCleanup)
		{
			// 前回計算時の値を維持
			var maintainA = true;
			var maintainB = true;
			var maintainC = true;
			var maintainAR = true;
			var maintainBR = true;
			var maintainCR = true;
			// A true flag means the field is reset below; false means the value survives. A flag
			// turns false only when doCleanup is false: A and B for Ten4 and Sui, and C with its
			// radius for Ensen. maintainAR and maintainBR never change, so ARadius and BRadius are
			// always set to 0.
			if (_model.CurrentKoutenType == KoutenType.Ten4)
			{
				if (!doCleanup)
				{
					maintainA = false;
					maintainB = false;
				}
			}
			else if (_model.CurrentKoutenType == KoutenType.Sui)
			{
				if (!doCleanup)
				{
					maintainA = false;
					maintainB = false;
				}
			}
			else if (_model.CurrentKoutenType == KoutenType.Ensen)
			{
				if (!doCleanup)
				{
					maintainC = false;
					maintainCR = false;
				}
			}
			// Any point kept here is overwritten by the switch below whenever a stored record
			// exists for the current position.
			APt = maintainA ? null : APt;
			BPt = maintainB ? null : BPt;
			CPt = maintainC ? null : CPt;
			DPt = null;
			AAng = 0;
			ARadius = maintainAR ? 0 : ARadius;
			BAng = 0;
			BRadius = maintainBR ? 0 : BRadius;
			L1Sayu = SayuType.L;
			L1Width = 0;
			CRadius = maintainCR ? 0 : CRadius;
			L2Sayu = SayuType.L;
			L2Width = 0;
			// NaN marks the division count as not entered, which NextCheck reports. The other
			// numeric inputs start at 0 and so pass its NaN checks.
			SplitCount = double.NaN;
			MoveZengo = ZengoType.Front;
			MoveKyori = 0;
			MoveSayu = SayuType.L;
			MoveWidth = 0;
			// Slot 2 gets an empty label. Slots 0, 1, 3, 4 and 5 match the OnButton0, 1, 3, 4 and
			// 5 overrides below.
			SetButtonText(0, Properties.Resources.End);
			SetButtonText(1, Properties.Resources.Search);
			SetButtonText(2, string.Empty);
			SetButtonText(3, Properties.Resources.Delete);
			SetButtonText(4, Properties.Resources.Prev);
			SetButtonText(5, Properties.Resources.Calculate);
			DispCount();
			// The switch below and all later validation use this copied kind.
			CurrentKoutenType = _model.CurrentKoutenType;

			var isExistData = false;
			switch (CurrentKoutenType)
			{
				case KoutenType.En2: //入口計算（円）
					SubTitle = Properties.Resources.KoutenEn2;
					DbKoutenEn2Data rowEn2 = new DbKoutenEn2Data();
					// GetKoutenData fills the row by reference, and its result decides whether
					// stored values replace the defaults. The stored point numbers ANo and BNo are
					// turned into coordinates with GetPnt.
					isExistData = _model.GetKoutenData(ref rowEn2);
					if (isExistData)
					{
						DbCoordinateExt dbPtA = new DbCoordinateExt();
						// GetPnt fills each newly created coordinate by reference. Whether each
						// resolved point is registered is tested later by NextCheck through
						// IsValid.
						_model.GetPnt(rowEn2.ANo, ref dbPtA);
						DbCoordinateExt dbPtB = new DbCoordinateExt();
						_model.GetPnt(rowEn2.BNo, ref dbPtB);
						APt = dbPtA;
						ARadius = rowEn2.ARadius;
						BPt = dbPtB;
						BRadius = rowEn2.BRadius;
					}
					break;
				case KoutenType.Ensen: //入口計算（偏心）
					SubTitle = Properties.Resources.KoutenEnsen;
					DbKoutenEnsenData rowEnsen = new DbKoutenEnsenData();
					isExistData = _model.GetKoutenData(ref rowEnsen);
					if (isExistData)
					{
						DbCoordinateExt dbPtA = new DbCoordinateExt();
						_model.GetPnt(rowEnsen.ANo, ref dbPtA);
						DbCoordinateExt dbPtB = new DbCoordinateExt();
						_model.GetPnt(rowEnsen.BNo, ref dbPtB);
						DbCoordinateExt dbPtC = new DbCoordinateExt();
						_model.GetPnt(rowEnsen.CNo, ref dbPtC);
						APt = dbPtA;
						BPt = dbPtB;
						CPt = dbPtC;
						CRadius = rowEnsen.CRadius;
					}
					break;
				case KoutenType.Nbun: //入口計算（N分）
					SubTitle = Properties.Resources.KoutenNbun;
					DbKoutenNbunData rowNbun = new DbKoutenNbunData();
					isExistData = _model.GetKoutenData(ref rowNbun);
					if (isExistData)
					{
						DbCoordinateExt dbPtA = new DbCoordinateExt();
						_model.GetPnt(rowNbun.ANo, ref dbPtA);
						DbCoordinateExt dbPtB = new DbCoordinateExt();
						_model.GetPnt(rowNbun.BNo, ref dbPtB);
						APt = dbPtA;
						BPt = dbPtB;
						// A stored count of 0 or 1 is shown as not entered, so the user must type
						// a new count; a stored 5 is shown as 5.
						if (rowNbun.Bun < 2) SplitCount = double.NaN;
						else SplitCount = rowNbun.Bun;
					}
					break;
				case KoutenType.Sui: //入口計算（水抜）
					SubTitle = Properties.Resources.KoutenSui;
					DbKoutenSuiData rowSui = new DbKoutenSuiData();
					isExistData = _model.GetKoutenData(ref rowSui);
					if (isExistData)
					{
						DbCoordinateExt dbPtA = new DbCoordinateExt();
						_model.GetPnt(rowSui.ANo, ref dbPtA);
						DbCoordinateExt dbPtB = new DbCoordinateExt();
						_model.GetPnt(rowSui.BNo, ref dbPtB);
						APt = dbPtA;
						BPt = dbPtB;
						// Booleans in the stored row are mapped back to the selector enums: IsPlus
						// true gives Front and IsLeft true gives L.
						MoveZengo = rowSui.IsPlus ? ZengoType.Front : ZengoType.Rear;
						MoveKyori = rowSui.Length;
						MoveSayu = rowSui.IsLeft ? SayuType.L : SayuType.R;
						MoveWidth = rowSui.Width;
					}
					break;
				case KoutenType.Ten2: //入口計算（定点）
					SubTitle = Properties.Resources.KoutenTen2;
					DbKoutenTen2Data rowT2 = new DbKoutenTen2Data();
					isExistData = _model.GetKoutenData(ref rowT2);
					if (isExistData)
					{
						DbCoordinateExt dbPtA = new DbCoordinateExt();
						_model.GetPnt(rowT2.ANo, ref dbPtA);
						DbCoordinateExt dbPtB = new DbCoordinateExt();
						_model.GetPnt(rowT2.BNo, ref dbPtB);
						APt = dbPtA;
						AAng = rowT2.AAng;
						BPt = dbPtB;
						BAng = rowT2.BAng;
					}
					break;
				case KoutenType.Ten4: //入口計算（定線）
					SubTitle = Properties.Resources.IntersectionCalc4Point;
					DbKoutenTen4Data rowT4 = new DbKoutenTen4Data();
					isExistData = _model.GetKoutenData(ref rowT4);
					if (isExistData)
					{
						DbCoordinateExt dbPtA = new DbCoordinateExt();
						_model.GetPnt(rowT4.ANo, ref dbPtA);
						DbCoordinateExt dbPtB = new DbCoordinateExt();
						_model.GetPnt(rowT4.BNo, ref dbPtB);
						APt = dbPtA;
						BPt = dbPtB;
						L1Sayu = rowT4.ABLeft ? SayuType.L : SayuType.R;
						L1Width = rowT4.ABWidth;
						DbCoordinateExt dbPtC = new DbCoordinateExt();
						_model.GetPnt(rowT4.CNo, ref dbPtC);
						DbCoordinateExt dbPtD = new DbCoordinateExt();
						_model.GetPnt(rowT4.DNo, ref dbPtD);
						CPt = dbPtC;
						DPt = dbPtD;
						L2Sayu = rowT4.CDLeft ? SayuType.L : SayuType.R;
						L2Width = rowT4.CDWidth;
					}
					break;
				default:
					break;
			}

			UpdateSubtitle();

			// Delete is enabled only when a stored record was loaded. A kind that falls to the
			// default case never enables it.
			if (isExistData) SetButtonEnabled(3, true);//削除
			else SetButtonEnabled(3, false);//削除

		}

		/// <summary>
		/// 同じ点の入力がないかをチェック
		/// </summary>
		/// <param name="pt1"></param>
		/// <param name="pt2"></param>
		/// <returns></returns>
		private bool NearXYEqual(DbCoordinateExt pt1, DbCoordinateExt pt2)
		{
			// Only X and Y are compared. Both differences must be under GeomCalc.ZERO, so a gap of
			// ZERO or more on either axis makes the points distinct.
			double dX = Math.Abs(pt2.X - pt1.X);
			double dY = Math.Abs(pt2.Y - pt1.Y);
			return (dX < GeomCalc.ZERO && dY < GeomCalc.ZERO);
		}

		public async Task<bool> NextCheck()
		{
			// Checks run in a fixed order for each kind: missing points and NaN inputs first, then
			// IsValid on each point, then coincident points. The first failure awaits an error
			// dialog and returns false. Inputs that pass, and kinds without a case, return true.
			switch (CurrentKoutenType)
			{
				case KoutenType.En2: //入口計算（円）
					if (APt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.CenterA), IconType.Error, true);
						return false;
					}
					if (Double.IsNaN(ARadius))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformInput, Properties.Resources.RadiusEn1), IconType.Error, true);
						return false;
					}
					if (BPt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.CenterB), IconType.Error, true);
						return false;
					}
					if (Double.IsNaN(BRadius))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformInput, Properties.Resources.RadiusEn2), IconType.Error, true);
						return false;
					}
					// IsValid is tested only after every null check for this kind, so these
					// dereferences cannot meet a null point.
					if (!APt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.CenterA), IconType.Error, true);
						return false;
					}
					if (!BPt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.CenterB), IconType.Error, true);
						return false;
					}
					// Rejects A and B that lie within GeomCalc.ZERO on both axes, for example two
					// centres both at (10, 20).
					if (NearXYEqual(APt, BPt))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformCantCalculateSameCoord, Properties.Resources.Center), IconType.Error, true);
						return false;
					}
					break;
				case KoutenType.Ensen: //入口計算（偏心）
					if (CPt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.CenterPoint), IconType.Error, true);
						return false;
					}
					if (Double.IsNaN(CRadius))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformInput, Properties.Resources.Radius), IconType.Error, true);
						return false;
					}
					if (APt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.APoint), IconType.Error, true);
						return false;
					}
					if (BPt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.BPoint), IconType.Error, true);
						return false;
					}
					if (!CPt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.CenterPoint), IconType.Error, true);
						return false;
					}
					if (!APt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.APoint), IconType.Error, true);
						return false;
					}
					if (!BPt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.BPoint), IconType.Error, true);
						return false;
					}
					// Only A and B are compared, so the centre may coincide with either of them.
					if (NearXYEqual(APt, BPt))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformCantCalculateSameCoord, string.Empty), IconType.Error, true);
						return false;
					}
					break;
				case KoutenType.Nbun: //入口計算（N分）
					if (APt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.APoint), IconType.Error, true);
						return false;
					}
					if (BPt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.BPoint), IconType.Error, true);
						return false;
					}
					if (Double.IsNaN(SplitCount))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformInput, Properties.Resources.SplitCount), IconType.Error, true);
						return false;
					}
					if (!APt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.APoint), IconType.Error, true);
						return false;
					}
					if (!BPt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.BPoint), IconType.Error, true);
						return false;
					}
					if (NearXYEqual(APt, BPt))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformCantCalculateSameCoord, string.Empty), IconType.Error, true);
						return false;
					}
					break;
				case KoutenType.Sui: //入口計算（水抜）
					if (APt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.APoint), IconType.Error, true);
						return false;
					}
					if (BPt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.BPoint), IconType.Error, true);
						return false;
					}
					if (Double.IsNaN(MoveKyori))
					{
						await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputMovingDistance, IconType.Error, true);
						return false;
					}
					if (Double.IsNaN(MoveWidth))
					{
						await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputMovingWidening, IconType.Error, true);
						return false;
					}
					// Rejected only when both magnitudes are below GeomCalc.ZERO. A distance of 0
					// with a width of 1.5 passes, and negative values pass too.
					if (Math.Abs(MoveKyori) < GeomCalc.ZERO && Math.Abs(MoveWidth) < GeomCalc.ZERO)
					{
						await App.Error(Properties.Resources.InputError, Properties.Resources.AlertConfirmDistanceWidening, IconType.Error, true);
						return false;
					}
					if (!APt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.APoint), IconType.Error, true);
						return false;
					}
					if (!BPt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.BPoint), IconType.Error, true);
						return false;
					}
					if (NearXYEqual(APt, BPt))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformCantCalculateSameCoord, string.Empty), IconType.Error, true);
						return false;
					}
					break;
				case KoutenType.Ten2: //入口計算（定点）
					if (APt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.APoint), IconType.Error, true);
						return false;
					}
					if (Double.IsNaN(AAng))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInputPointDirectionAngle, Properties.Resources.APoint), IconType.Error, true);
						return false;
					}
					if (BPt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.BPoint), IconType.Error, true);
						return false;
					}
					if (Double.IsNaN(BAng))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInputPointDirectionAngle, Properties.Resources.BPoint), IconType.Error, true);
						return false;
					}
					if (!APt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.APoint), IconType.Error, true);
						return false;
					}
					if (!BPt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.BPoint), IconType.Error, true);
						return false;
					}
					if (NearXYEqual(APt, BPt))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformCantCalculateSameCoord, string.Empty), IconType.Error, true);
						return false;
					}
					break;
				case KoutenType.Ten4: //入口計算（定線）
					if (APt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.APoint), IconType.Error, true);
						return false;
					}
					if (BPt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.BPoint), IconType.Error, true);
						return false;
					}
					if (Double.IsNaN(L1Width))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInputPointWidening, Properties.Resources.Baseline1), IconType.Error, true);
						return false;
					}
					if (CPt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.CPoint), IconType.Error, true);
						return false;
					}
					if (DPt == null)
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.DPoint), IconType.Error, true);
						return false;
					}
					if (Double.IsNaN(L2Width))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInputPointWidening, Properties.Resources.Baseline2), IconType.Error, true);
						return false;
					}
					if (!APt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.APoint), IconType.Error, true);
						return false;
					}
					if (!BPt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.BPoint), IconType.Error, true);
						return false;
					}
					if (!CPt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.CPoint), IconType.Error, true);
						return false;
					}
					if (!DPt.IsValid)
					{
						await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.DPoint), IconType.Error, true);
						return false;
					}
					// Only the two ends within each line are compared, so a point shared between
					// line A-B and line C-D passes.
					if (NearXYEqual(APt, BPt))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformCantCalculateSameCoord, Properties.Resources.LineABStartEndPoint), IconType.Error, true);
						return false;
					}
					if (NearXYEqual(CPt, DPt))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformCantCalculateSameCoord, Properties.Resources.LineCDStartEndPoint), IconType.Error, true);
						return false;
					}
					break;
				default:
					break;
			}

			return true;
		}

		/// <summary>
		/// 交点計算の計算
		/// </summary>
		/// <param name="curIdx"></param>
		/// <returns></returns>
		public GeomCalc.KekkaBase CalcKouten(int curIdx, ref DbKoutenBaseData baseRow)
		{
			// Returns null when the kind has no case or the GeomCalc routine returns false.
			// baseRow is assigned before the calculation, so the caller receives the row even when
			// the result is null. Expects NextCheck to have passed, since APt, BPt, CPt and DPt
			// are dereferenced without null checks.
			GeomCalc.KekkaBase kekkaBase = null;
			switch (CurrentKoutenType)
			{
				case KoutenType.En2: //入口計算（円）
					{
						DbKoutenEn2Data row = new DbKoutenEn2Data();
						// Result point numbers and names start at 0 and empty. They are copied
						// from the record at curIdx only when it exists and its data has this row
						// type, so recalculating a stored entry keeps its result point identities.
						row.P1No = 0;
						row.P1Name = string.Empty;
						row.P2No = 0;
						row.P2Name = string.Empty;
						if (_model.IsExistData(curIdx))
						{
							var info = _model.GetInfoData(curIdx);
							var dbData = info.Data as DbKoutenEn2Data;
							if (dbData != null)
							{
								row.P1No = dbData.P1No;
								row.P1Name = dbData.P1Name;
								row.P2No = dbData.P2No;
								row.P2Name = dbData.P2Name;
							}
						}
						// The row stores point numbers, while the coordinates are passed to
						// GeomCalc separately below.
						row.ANo = APt.No;
						row.ARadius = ARadius;
						row.BNo = BPt.No;
						row.BRadius = BRadius;

						var x1 = APt.X;
						var y1 = APt.Y;

						var x2 = BPt.X;
						var y2 = BPt.Y;

						baseRow = row;
						GeomCalc.KekkaEn2 kekka;
						if (GeomCalc.KoutenEn2(x1, y1, row.ARadius, x2, y2, row.BRadius, out kekka))
						{
							kekkaBase = kekka;
						}

					}
					break;
				case KoutenType.Ensen: //入口計算（偏心）
					{
						DbKoutenEnsenData row = new DbKoutenEnsenData();
						row.P1No = 0;
						row.P1Name = string.Empty;
						row.P2No = 0;
						row.P2Name = string.Empty;
						if (_model.IsExistData(curIdx))
						{
							var info = _model.GetInfoData(curIdx);
							var dbData = info.Data as DbKoutenEnsenData;
							if (dbData != null)
							{
								row.P1No = dbData.P1No;
								row.P1Name = dbData.P1Name;
								row.P2No = dbData.P2No;
								row.P2Name = dbData.P2Name;
							}
						}
						row.CNo = CPt.No;
						row.CRadius = CRadius;
						row.ANo = APt.No;
						row.BNo = BPt.No;

						var xv = CPt.X;
						var yv = CPt.Y;

						var xi1 = APt.X;
						var yi1 = APt.Y;

						var xi2 = BPt.X;
						var yi2 = BPt.Y;

						baseRow = row;
						GeomCalc.KekkaEnsen kekka;
						if (GeomCalc.KoutenEnsen(xv, yv, row.CRadius, xi1, yi1, xi2, yi2, out kekka))
						{
							kekkaBase = kekka;
						}
					}
					break;
				case KoutenType.Nbun: //入口計算（N分）
					{
						DbKoutenNbunData row = new DbKoutenNbunData();
						row.SNo = 0;
						row.SName = string.Empty;
						if (_model.IsExistData(curIdx))
						{
							var info = _model.GetInfoData(curIdx);
							var dbData = info.Data as DbKoutenNbunData;
							if (dbData != null)
							{
								row.SNo = dbData.SNo;
								row.SName = dbData.SName;
							}
						}
						row.ANo = APt.No;
						row.BNo = BPt.No;
						// The cast truncates toward zero, for example 4.9 becomes 4. NextCheck has
						// excluded NaN but not values below 2.
						row.Bun = (int)SplitCount;

						var x1 = APt.X;
						var y1 = APt.Y;

						var x2 = BPt.X;
						var y2 = BPt.Y;

						baseRow = row;
						GeomCalc.KekkaNbun kekka;
						if (GeomCalc.KoutenNbun(x1, y1, x2, y2, row.Bun, out kekka))
						{
							kekkaBase = kekka;
						}
					}
					break;
				case KoutenType.Sui: //入口計算（水抜）
					{
						DbKoutenSuiData row = new DbKoutenSuiData();
						row.INo = 0;
						row.IName = string.Empty;
						row.MNo = 0;
						row.MName = string.Empty;
						if (_model.IsExistData(curIdx))
						{
							var info = _model.GetInfoData(curIdx);
							var dbData = info.Data as DbKoutenSuiData;
							if (dbData != null)
							{
								row.INo = dbData.INo;
								row.IName = dbData.IName;
								row.MNo = dbData.MNo;
								row.MName = dbData.MName;
							}
						}
						row.ANo = APt.No; 
						row.BNo = BPt.No;
						// The selector enums are stored as booleans: Front gives IsPlus true and
						// Rear false, and L gives IsLeft true.
						row.IsPlus = (MoveZengo == ZengoType.Front);
						row.Length = MoveKyori;
						row.IsLeft = (MoveSayu == SayuType.L);
						row.Width = MoveWidth;

						var x1 = APt.X;
						var y1 = APt.Y;

						var x2 = BPt.X;
						var y2 = BPt.Y;

						baseRow = row;
						GeomCalc.KekkaSui kekka;
						if (GeomCalc.KoutenSui(x1, y1, x2, y2, row.IsPlus, row.Length, row.IsLeft, row.Width, out kekka))
						{
							kekkaBase = kekka;
						}
					}
					break;
				case KoutenType.Ten2: //入口計算（定点）
					{
						DbKoutenTen2Data row = new DbKoutenTen2Data();
						row.PNo = 0;
						row.PName = string.Empty;
						if (_model.IsExistData(curIdx))
						{
							var info = _model.GetInfoData(curIdx);
							var dbData = info.Data as DbKoutenTen2Data;
							if (dbData != null)
							{
								row.PNo = dbData.PNo;
								row.PName = dbData.PName;
							}
						}
						row.ANo = APt.No;
						row.AAng = AAng;
						row.BNo = BPt.No;
						row.BAng = BAng;

						var x1 = APt.X;
						var y1 = APt.Y;

						var x2 = BPt.X;
						var y2 = BPt.Y;

						baseRow = row;
						GeomCalc.KekkaTen2 kekka;
						if (GeomCalc.KoutenTen2(x1, y1, row.AAng, x2, y2, row.BAng, out kekka))
						{
							kekkaBase = kekka;
						}
					}
					break;
				case KoutenType.Ten4: //入口計算（定線）
					{
						DbKoutenTen4Data row = new DbKoutenTen4Data();
						row.PNo = 0;
						row.PName = string.Empty;
						if (_model.IsExistData())
						{
							var info = _model.GetInfoData(curIdx);
							var dbData = info.Data as DbKoutenTen4Data;
							if (dbData != null)
							{
								row.PNo = dbData.PNo;
								row.PName = dbData.PName;
							}
						}
						row.ANo = APt.No;
						row.BNo = BPt.No;
						row.ABLeft = (L1Sayu == SayuType.L);
						row.ABWidth = L1Width;
						row.CNo = CPt.No;
						row.DNo = DPt.No;
						row.CDLeft = (L2Sayu == SayuType.L);
						row.CDWidth = L2Width;

						var x1 = APt.X;
						var y1 = APt.Y;

						var x2 = BPt.X;
						var y2 = BPt.Y;

						var x3 = CPt.X;
						var y3 = CPt.Y;

						var x4 = DPt.X;
						var y4 = DPt.Y;

						baseRow = row;
						GeomCalc.KekkaTen4 kekka;
						// Both lines are passed with their side and width. The result is kept only
						// when KoutenTen4 returns true.
						if (GeomCalc.KoutenTen4(x1, y1, x2, y2, row.ABLeft, row.ABWidth, x3, y3, x4, y4, row.CDLeft, row.CDWidth, out kekka))
						{
							kekkaBase = kekka;
						}
					}
					break;
				default:
					break;
			}

			return kekkaBase;
		}

		public async Task<bool> DataPut()
		{
			var ret = await NextCheck();
			// LastIndex is recorded before any add, so the max-size warning below fires only when
			// this call grew the list.
			var savedLastIndex = _model.LastIndex;
			if (ret)
			{
				var curIdx = _model.CurrentIdx();
				DbKoutenBaseData rowBase = null;
				// rowBase receives the unsaved row, and kekkaBase is null on failure, which each
				// case reports.
				var kekkaBase = CalcKouten(curIdx, ref rowBase);
				switch (CurrentKoutenType)
				{
					case KoutenType.En2: //入口計算（円）
						{
							DbKoutenEn2Data row = rowBase as DbKoutenEn2Data;
							GeomCalc.KekkaEn2 kekka = kekkaBase as GeomCalc.KekkaEn2;
							if (kekka == null || row == null)
							{
								await App.Error(Properties.Resources.Error, Properties.Resources.AlertCantCalculate, IconType.Error, true);
								return false;
							}
							// The result and row are placed on the shared model before the result
							// popup opens. The popup's bool answer decides whether the row is
							// saved.
							_model.Kekka = kekka;
							_model.TmpData = row;
							ret = await Popup.ShowAsync<bool>(PopupType.KoutenResult);
							if (ret)
							{
								// If the current position holds a record, it is overwritten in
								// place and the index advances by one; when the next position has
								// no record, A, B and both widths are cleared. Otherwise the row
								// is appended and the index moves to NewIndex.
								if (_model.IsExistData())
								{
									_model.PutInfoData(curIdx, row);
									// For example, saving at index 2 moves to index 3. The inputs
									// are cleared only when index 3 has no record.
									_model.SetCurrentIdx(_model.CurrentIdx() + 1);
									if (!_model.IsExistData())
									{
										APt = null;
										L1Width = 0;
										BPt = null;
										L2Width = 0;
									}
								}
								else
								{
									// A new KoutenPartInfo wraps the row. The index moves and the
									// inputs clear only when AddInfoData returns true.
									KoutenPartInfo pInfo = new KoutenPartInfo();
									pInfo.Data = row; 
									if (_model.AddInfoData(pInfo))
									{
										_model.SetCurrentIdx(_model.NewIndex);
										APt = null;
										L1Width = 0;
										BPt = null;
										L2Width = 0;
									}
								}
							}
						}
						break;
					case KoutenType.Ensen: //入口計算（偏心）
						{
							DbKoutenEnsenData row = rowBase as DbKoutenEnsenData;
							GeomCalc.KekkaEnsen kekka = kekkaBase as GeomCalc.KekkaEnsen;
							if (kekka == null || row == null)
							{
								// This kind reports a failed calculation under the InputError
								// title; the other kinds use Error.
								await App.Error(Properties.Resources.InputError, Properties.Resources.AlertCantCalculate, IconType.Error, true);
								return false;
							}
							_model.TmpData = row;
							_model.Kekka = kekka;
							ret = await Popup.ShowAsync<bool>(PopupType.KoutenResult);
							if (ret)
							{
								if (_model.IsExistData())
								{
									_model.PutInfoData(curIdx, row);
									_model.SetCurrentIdx(_model.CurrentIdx() + 1);
									if (!_model.IsExistData())
									{
										APt = null;
										BPt = null;
									}
								}
								else
								{
									KoutenPartInfo pInfo = new KoutenPartInfo();
									pInfo.Data = row;
									if (_model.AddInfoData(pInfo))
									{
										_model.SetCurrentIdx(_model.NewIndex);
										APt = null;
										BPt = null;
									}
								}

							}

						}
						break;
					case KoutenType.Nbun: //入口計算（N分）
						{
							DbKoutenNbunData row = rowBase as DbKoutenNbunData;
							GeomCalc.KekkaNbun kekka = kekkaBase as GeomCalc.KekkaNbun;
							if (kekka == null || row == null)
							{
								await App.Error(Properties.Resources.Error, Properties.Resources.AlertCantCalculate, IconType.Error, true);
								return false;
							}
							_model.Kekka = kekka;
							_model.TmpData = row;
							ret = await Popup.ShowAsync<bool>(PopupType.KoutenResult);
							if (ret)
							{
								if (_model.IsExistData())
								{
									_model.PutInfoData(curIdx, row);
									_model.SetCurrentIdx(_model.CurrentIdx() + 1);
									if (!_model.IsExistData())
									{
										APt = null;
										BPt = null;
										SplitCount = double.NaN;
									}
								}
								else
								{
									KoutenPartInfo pInfo = new KoutenPartInfo();
									pInfo.Data = row;
									if (_model.AddInfoData(pInfo))
									{
										_model.SetCurrentIdx(_model.NewIndex);
										APt = null;
										BPt = null;
										SplitCount = double.NaN;
									}
								}

							}
						}
						break;
					case KoutenType.Sui: //入口計算（水抜）
						{
							var row = rowBase as DbKoutenSuiData;
							GeomCalc.KekkaSui kekka = kekkaBase as GeomCalc.KekkaSui;
							if (kekka == null || row == null)
							{
								await App.Error(Properties.Resources.Error, Properties.Resources.AlertCantCalculate, IconType.Error, true);
								return false;
							}
							_model.Kekka = kekka;
							_model.TmpData = row;
							ret = await Popup.ShowAsync<bool>(PopupType.KoutenResult);
							if (ret)
							{
								if (_model.IsExistData())
								{
									_model.PutInfoData(curIdx, row);
									_model.SetCurrentIdx(_model.CurrentIdx() + 1);
									if (!_model.IsExistData())
									{
										// For Sui the points stay, and only the distance and width
										// are cleared.
										MoveKyori = 0;
										MoveWidth = 0;
									}
								}
								else
								{
									KoutenPartInfo pInfo = new KoutenPartInfo();
									pInfo.Data = row;
									if (_model.AddInfoData(pInfo))
									{
										_model.SetCurrentIdx(_model.NewIndex);
										MoveKyori = 0;
										MoveWidth = 0;
									}
								}
							}
						}
						break;
					case KoutenType.Ten2: //入口計算（定点）
						{
							DbKoutenTen2Data row = rowBase as DbKoutenTen2Data;
							GeomCalc.KekkaTen2 kekka = kekkaBase as GeomCalc.KekkaTen2;
							if (kekka == null || row == null)
							{
								await App.Error(Properties.Resources.Error, Properties.Resources.AlertCantCalculate, IconType.Error, true);
								return false;
							}
							_model.Kekka = kekka;
							_model.TmpData = row;
							ret = await Popup.ShowAsync<bool>(PopupType.KoutenResult);
							if (ret)
							{
								if (_model.IsExistData())
								{
									_model.PutInfoData(curIdx, row);
									_model.SetCurrentIdx(_model.CurrentIdx() + 1);
									if (!_model.IsExistData())
									{
										APt = null;
										AAng = 0;
										BPt = null;
										BAng = 0;
									}
								}
								else
								{
									KoutenPartInfo pInfo = new KoutenPartInfo();
									pInfo.Data = row;
									if (_model.AddInfoData(pInfo))
									{
										_model.SetCurrentIdx(_model.NewIndex);
										APt = null;
										AAng = 0;
										BPt = null;
										BAng = 0;
									}
								}
							}
						}
						break;
					case KoutenType.Ten4: //入口計算（定線）
						{
							DbKoutenTen4Data row = rowBase as DbKoutenTen4Data;
							GeomCalc.KekkaTen4 kekka = kekkaBase as GeomCalc.KekkaTen4;
							if (kekka == null || row == null)
							{
								await App.Error(Properties.Resources.Error, Properties.Resources.AlertCantCalculate, IconType.Error, true);
								return false;
							}
							_model.Kekka = kekka;
							_model.TmpData = row;
							ret = await Popup.ShowAsync<bool>(PopupType.KoutenResult);
							if (ret)
							{
								if (_model.IsExistData())
								{
									_model.PutInfoData(curIdx, row);
									_model.SetCurrentIdx(_model.CurrentIdx() + 1);
									if (!_model.IsExistData())
									{
										// For Ten4, line A-B and its offset stay, and only the
										// second line is cleared.
										CPt = null;
										DPt = null;
										L2Width = 0;
									}
								}
								else
								{
									KoutenPartInfo pInfo = new KoutenPartInfo();
									pInfo.Data = row;
									if (_model.AddInfoData(pInfo))
									{
										_model.SetCurrentIdx(_model.NewIndex);
										CPt = null;
										DPt = null;
										L2Width = 0;
									}
								}

							}

						}
						break;
					default:
						break;
				}
				// The Delete button follows whether the new current index holds a record.
				if (!_model.IsExistData())
				{
					SetButtonEnabled(3, false);//削除
				}
				else
				{
					SetButtonEnabled(3, true);//削除
				}
				DispCount();

				// When the list is full, the warning appears only if LastIndex grew during this
				// call, for example from 7 to 8. If the current position then holds no record, the
				// index is moved to LastIndex. DispCount ran before that move, and the
				// OnShown(false) that follows a true return shows the new position.
				if (_model.IsReachedMaxSize())
				{
					if (savedLastIndex < _model.LastIndex)
					{
						await App.Warning(Properties.Resources.Confirm, Properties.Resources.AlertMaxDataCount, IconType.Warning, true);

					}
					if (!_model.IsExistData())
					{
						_model.SetCurrentIdx(_model.LastIndex);
					}
				}

			}
			// False when validation fails, the calculation fails or the result popup returns
			// false. OnButton5 reloads only on true.
			return ret;
		}

		public override void OnButton0()
		{
			Program.End();
		}

		public override async void OnButton1()
		{
			// Retry and SearchIndex are reset before the search popup and read after it closes.
			// Retry returns to KoutenMainViewModel; otherwise the chosen index is loaded with full
			// cleanup.
			_model.Retry = false;
			_model.SearchIndex = -1;
			bool ret = await Popup.ShowAsync<bool>(PopupType.KoutenSearch);
			if (ret)
			{
				if (_model.Retry)
				{
					await DirectJump(typeof(ViewModel.KoutenMainViewModel));
				}
				else
				{
					_model.SetCurrentIdx(_model.SearchIndex);
					OnShown();
				}
			}
		}

		public override async void OnButton3()
		{
			// Permanent deletion of the current index happens only after the user confirms.
			var ret = await App.Confirm(Properties.Resources.Confirm, Properties.Resources.AlertDeleteSelectionDataPermanent, IconType.Confirm, true);//交点計算データを完全に削除しますか？
			if (ret)
			{
				_model.DelInfoData(_model.CurrentIdx());
				// Once the last record is gone, the screen returns to KoutenMainViewModel instead
				// of reloading an empty list. Otherwise OnShown reloads whatever the model's
				// current index now points to.
				if (_model.IsEmpty())
				{
					await DirectJump(typeof(ViewModel.KoutenMainViewModel));
					return;
				}
				OnShown();
			}
		}

		public override async void OnButton4()
		{
			// At the first record, Prev leaves for KoutenMainViewModel. Otherwise it steps back
			// one, for example from index 3 to 2, and reloads with full cleanup.
			if (_model.CurrentIdx() == 0)
			{
				await DirectJump(typeof(ViewModel.KoutenMainViewModel));
			}
			else
			{
				_model.SetCurrentIdx(_model.CurrentIdx() - 1);
				OnShown();
			}
		}

		public override async void OnButton5()
		{
			// After a saved calculation, OnShown(false) keeps A and B for Ten4 and Sui, and the
			// centre and radius for Ensen, unless the new current index has its own record.
			var ret = await DataPut();
			if (ret)
			{
				OnShown(false);
			}
		}

	}
}
