/*
 * Two view models drive a stakeout on a total station, sharing state only through the singleton
 * TSModeDataModel. The input screen takes the target either as horizontal angle and distance (page
 * 0) or as X/Y coordinates (page 1), each with an optional height. It checks the input, derives
 * the other form from the instrument position, saves both with SetSokuInfo and jumps to
 * TSModeSokSuiheiViewModel. The guidance screen reads that saved info into target angles and
 * distances. On each idle-angle sensor event or measurement it compares them with MeasureData,
 * shows the offsets or angle residuals with arrows, saves the offsets with SetSokuData and asks
 * for the near or normal sound.
 */
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;

namespace ProjectSally.ViewModel
{
	/// <summary>
	/// Input screen with two pages. _currentPage selects which fields are checked and which button
	/// set is shown.
	/// </summary>
	public class TSModeSokInputViewModel : BaseTSModeProgramViewModel {

		private double _angle;
		private double _distance;
		private double _relativeHeight;
		/// <summary>
		/// Both check flags are loaded from the same instInfo.Mod3. Only the flag for the current
		/// page is used when checking input and when opening the target-height popup.
		/// </summary>
		private bool _checkRelativeHeight;
		private double _x;
		private double _y;
		private double _z;
		private bool _checkZ;

		public double Angle { get { return _angle; } set { Set(ref _angle, value); } }
		public double Distance { get { return _distance; } set { Set(ref _distance, value); } }
		public double RelativeHeight { get { return _relativeHeight; } set { Set(ref _relativeHeight, value); } }
		public bool CheckRelativeHeight
		{
			get { return _checkRelativeHeight; }
			set
			{
				// Button 2 text follows the flag, so turning height off hides the target-height
				// button. The text is set before the value is stored.
				if(value) SetButtonText(2, Resources.TargetHeight);
				else SetButtonText(2, string.Empty);
				Set(ref _checkRelativeHeight, value);
			}
		}
		public double X { get { return _x; } set { Set(ref _x, value); } }
		public double Y { get { return _y; } set { Set(ref _y, value); } }
		public double Z { get { return _z; } set { Set(ref _z, value); } }
		public bool CheckZ
		{
			get { return _checkZ; }
			set
			{
				if(value) SetButtonText(2, Resources.TargetHeight);
				else SetButtonText(2, string.Empty);
				Set(ref _checkZ, value);
			}
		}

		/// <summary>
		/// These are computed from _currentPage and have no setter, so ChangePage raises their
		/// change notifications by hand.
		/// </summary>
		public bool IsPage0 { get => _currentPage == 0; }
		public bool IsPage1 { get => _currentPage == 1; }

		private int _currentPage = 0;

		

		public TSModeDataModel Model { get => TSModeDataModel.Instance(); }

		public TSModeSokInputViewModel()
		{

		}

		/// <summary>
		/// ChangePage runs before the check flags are assigned, so the CheckZ setter has the last
		/// word on button 2. If Mod3 is false, ButtonUpdate first shows TargetHeight and CheckZ =
		/// false then clears it.
		/// </summary>
		public override void OnShown()
		{
			var instInfo = Model.GetSokuInfo();
			if(instInfo.InpA) ChangePage(0);
			else ChangePage(1);

			Angle = instInfo.A;
			Distance = instInfo.E;
			RelativeHeight = instInfo.H;
			X = instInfo.X;
			Y = instInfo.Y;
			Z = instInfo.Z;
			bool b = instInfo.Mod3;
			CheckRelativeHeight = b;
			CheckZ = b;
		}

		public override async void OnButton0()
		{
			await ProgramEnd();
		}

		/// <summary>
		/// Only page 1 uses button 1. After the reference-coordinate popup closes, X/Y/Z are copied
		/// only if a ReferencePoint was set.
		/// </summary>
		public override async void OnButton1()
		{
			if(_currentPage == 1)
			{
				await Popup.ShowAsync<bool>(PopupType.RefCoord, null);
				if(Model.ReferencePoint != null)
				{
					X = Model.ReferencePoint.X;
					Y = Model.ReferencePoint.Y;
					Z = Model.ReferencePoint.Z;
				}
			}
		}

		/// <summary>
		/// Opens the target-height popup only when height is enabled on the current page.
		/// JknInputHasNo is cleared before the popup is shown.
		/// </summary>
		public override void OnButton2()
		{
			switch(_currentPage)
			{
				case 0:
					if(CheckRelativeHeight)
					{
						Model.JknInputHasNo = false;
						Popup.Show(PopupType.JknCoord, null);
					}
					break;
				case 1:
					if(CheckZ)
					{
						Model.JknInputHasNo = false;
						Popup.Show(PopupType.JknCoord, null);
					}
					break;
			}
		}

		/// <summary>
		/// Any NaN field stops with an error dialog before anything is saved. Otherwise both
		/// representations are written into instInfo, so the next screen can use either form.
		/// </summary>
		public override async void OnButton3()
		{
			// Angle distで入力された場合もあると困るので
			// Coordが入力された場合はAngle distを計算してしまったほうが
			// コントロールからConfirm時の座標を決めやすい?
			var instInfo = Model.GetSokuInfo();
			switch(_currentPage)
			{
				case 0:
					// 入力チェック
					if(double.IsNaN(Angle))
					{
						await App.Error(Resources.InputError, Resources.AlertInputAngle);
						return;
					}
					if(double.IsNaN(Distance))
					{
						await App.Error(Resources.InputError, Resources.AlertInputDistance);
						return;
					}
					if(CheckRelativeHeight)
					{
						if(double.IsNaN(RelativeHeight))
						{
							await App.Error(Resources.InputError, Resources.AlertInputRelativeHeight);
							return;
						}
					}

					// 座標変換していれる
					instInfo.Mod3 = CheckRelativeHeight;
					instInfo.A = Angle;
					instInfo.E = Distance;
					// H and Z first take the relative height. Z is later replaced by the computed
					// coordinate at the end of the block.
					instInfo.H = CheckRelativeHeight ? RelativeHeight : double.NaN;
					instInfo.X = 0.0;
					instInfo.Y = 0.0;
					instInfo.Z = CheckRelativeHeight ? RelativeHeight : double.NaN;
					{
						double dblInstHeight;
						Xyz xyzInst;
						Model.GetInstInfo(out xyzInst, out dblInstHeight);

						// 角度距離から座標計算
						var dblHA = AngUtil.DmsToRad(instInfo.A);
						double dblVA = 0.0;
						// The vertical angle passed with the entered distance depends on the
						// registered vertical-angle convention: 90 degrees (in radians) under
						// ZenithZero, 0 otherwise.
						if(ProjectManager.GetContainer<RegInst>().VerticalAngleOffset == VerticalOffset.ZenithZero)
						{
							dblVA = AngUtil.DegToRad(90.0);
						}
						else
						{
							dblVA = 0.0;
						}
						var dblSD = instInfo.E;
						// The target is computed from the instrument position, the entered
						// horizontal angle (converted from DMS) and the distance, then rounded. Z
						// is kept only when height is enabled.
						var ret = BasicCalc.CalcCoordinate(xyzInst, new Avd(dblHA, dblVA, dblSD));
						ret = RoundUtility.Coordinate(ret);
						instInfo.X = ret.X;
						instInfo.Y = ret.Y;
						instInfo.Z = CheckRelativeHeight ? ret.Z : double.NaN;
					}
					break;
				case 1:
					// 入力チェック
					if(double.IsNaN(X))
					{
						await App.Error(Resources.InputError, Resources.AlertInputX);
						return;
					}
					if(double.IsNaN(Y))
					{
						await App.Error(Resources.InputError, Resources.AlertInputY);
						return;
					}
					if(CheckZ)
					{
						if(double.IsNaN(Z))
						{
							await App.Error(Resources.InputError, Resources.AlertInputZ);
							return;
						}
					}

					// 座標変換していれる
					instInfo.Mod3 = CheckZ;
					instInfo.X = X;
					instInfo.Y = Y;
					instInfo.Z = CheckZ ? Z : double.NaN;
					instInfo.A = 0.0;
					instInfo.E = 0.0;
					// H is 0 or NaN here only as a placeholder until the computed vertical
					// distance replaces it below.
					instInfo.H = CheckZ ? 0.0 : double.NaN;
					{
						double dblInstHeight;
						Xyz xyzInst;
						Model.GetInstInfo(out xyzInst, out dblInstHeight);

						// With CheckZ off, the target Z is NaN. The vertical distance computed
						// from it is then dropped, because H is set to NaN.
						var xyzTarget = new Xyz(instInfo.X, instInfo.Y, instInfo.Z);

						var dblHA = BasicCalc.HorizontalAngle(xyzInst, xyzTarget);
						var dblHD = BasicCalc.HorizontalDistance(xyzInst, xyzTarget);
						var dblVD = BasicCalc.VerticalDistance(xyzInst, xyzTarget);
						// The angle is stored back in DMS, matching how page 0 stores A, and the
						// distances are rounded the same way.
						instInfo.A = AngUtil.RadToDms(dblHA);
						instInfo.E = RoundUtility.Distance(dblHD);
						instInfo.H = CheckZ ? RoundUtility.Height(dblVD) : double.NaN;
					}
					break;
			}

			// Reached only after all checks pass, so a failed entry never changes the stored info.
			Model.SetSokuInfo(instInfo);
			await DirectJump(typeof(TSModeSokSuiheiViewModel));
		}


		#region private

		/// <summary>
		/// Sets the page, refreshes the button captions and notifies both visibility properties.
		/// </summary>
		private void ChangePage(int page)
		{
			_currentPage = page;
			ButtonUpdate();

			RaisePropertyChanged("IsPage0");
			RaisePropertyChanged("IsPage1");
		}

		private void ButtonUpdate()
		{
			switch(_currentPage)
			{
				case 0:
					SetButtonText(0, Resources.End);
					SetButtonText(1, string.Empty);
					SetButtonText(2, Resources.TargetHeight);
					SetButtonText(3, Resources.Start);
					break;
				case 1:
					SetButtonText(0, Resources.End);
					SetButtonText(1, Resources.Reference);
					SetButtonText(2, Resources.TargetHeight);
					SetButtonText(3, Resources.Start);
					break;
			}
		}

		#endregion


	}

	//-------------------------------------------------------------

	public class TSModeSokKousaViewModel : BaseTSModeProgramViewModel
	{

		#region public
		//===============================================
		// Binding用
		//===============================================
		private string _capHa_Lr;
		/// <summary>
		/// Caption and value strings bound to the three guidance rows: left/right or HA, front/back
		/// or HD, and up/down or VD.
		/// </summary>
		private string _ha_Lr_Val;
		private string _capHd_Fr;
		private string _hd_Fr_Val;
		private string _capVd_Ud;
		private string _vd_Ud_Val;
		/// <summary>
		/// Arrow bitmaps for the three rows. null hides the arrow.
		/// </summary>
		private System.Drawing.Bitmap _haArrowImage;
		private System.Drawing.Bitmap _hdArrowImage;
		private System.Drawing.Bitmap _vdArrowImage;
		/// <summary>
		/// Guards against running the display and sound update twice at once from OnMeasure.
		/// </summary>
		private bool _isMeasuring;
		/// <summary>
		/// Target values from SetupData: _Ha and _Va in radians, _Hd and _Vd in metres.
		/// </summary>
		private double _Ha;
		private double _Hd;
		private double _Va;
		private double _Vd;

		//===============================================
		// Binding用
		//===============================================
		public string CapHa_Lr
		{
			get { return _capHa_Lr; }
			set { Set(ref _capHa_Lr, value); }
		}
		public string Ha_Lr_Val
		{
			get { return _ha_Lr_Val; }
			set { Set(ref _ha_Lr_Val, value); }
		}
		public string CapHd_Fr
		{
			get { return _capHd_Fr; }
			set { Set(ref _capHd_Fr, value); }
		}
		public string Hd_Fr_Val
		{
			get { return _hd_Fr_Val; }
			set { Set(ref _hd_Fr_Val, value); }
		}
		public string CapVd_Ud
		{
			get { return _capVd_Ud; }
			set { Set(ref _capVd_Ud, value); }
		}
		public string Vd_Ud_Val
		{
			get { return _vd_Ud_Val; }
			set { Set(ref _vd_Ud_Val, value); }
		}
		public System.Drawing.Bitmap HaArrowImage
		{
			get { return _haArrowImage; }
			set { Set(ref _haArrowImage, value); }
		}
		public System.Drawing.Bitmap HdArrowImage
		{
			get { return _hdArrowImage; }
			set { Set(ref _hdArrowImage, value); }
		}
		public System.Drawing.Bitmap VdArrowImage
		{
			get { return _vdArrowImage; }
			set { Set(ref _vdArrowImage, value); }
		}

		public SyncCommand ChangeDispModeCommand { get; }
		#endregion

		#region private
		/// <summary>
		/// Display mode: 0 shows left/right and front/back offsets, 1 shows the angle residual and
		/// HD difference.
		/// </summary>
		private int _dspMode = 0;
		/// <summary>
		/// Direction indices: -1 not yet computed, 0 on target, 1 and 2 the two directions.
		/// UpdateAngle maps them to arrows.
		/// </summary>
		private int _nIdxHa = 0;
		private int _nIdxHd = 0;
		private int _nIdxVd = 0;
		private int _nIdxLr = 0;
		private int _nIdxFr = 0;
		private int _nIdxUd = 0;

		public TSModeDataModel Model { get => TSModeDataModel.Instance(); }

		#endregion

		#region public

		/// <summary>
		/// Buttons 0 and 3 are fixed. Button 2 is added in OnShown only when height is in use.
		/// </summary>
		public TSModeSokKousaViewModel()
		{
			ChangeDispModeCommand = new SyncCommand(ChangeDispMode);
			SetButtonText(0, Resources.End);
			SetButtonText(3, Resources.Turn);
		}
		/// <summary>
		/// SetupData must fill the targets before the sensor subscription and the measurement
		/// start, because both lead to UpdateAngle reading them.
		/// </summary>
		public override async void OnShown()
		{
			ChangeTitle(Resources.Stakeout);
			// ターゲット高変更ボタン表示切替
			var instInfo = Model.GetSokuInfo();
			if(instInfo.Mod3)
			{
				SetButtonText(2, Resources.TargetHeight);
			}
			SetupData();
			Model.MeasureCount = 0;
			SubscribeSensorEvent(Ssi.SensorEventType.IdleAngles);

			// measure
			await StartMeasure();
		}
		/// <summary>
		/// Stops the angle events and sets the instrument sound back to normal when leaving.
		/// </summary>
		public override void OnEnd()
		{
			UnsubscribeSensorEvent();
			Request<InstrumentStatusViewModel>(RequestType.NormalSound);
		}



		/// <summary>
		/// Cycles 0 → 1 → 0. SetupData clears the rows, and the next angle event redraws them in
		/// the new mode.
		/// </summary>
		private void ChangeDispMode()
		{
			_dspMode++;
			if(_dspMode > 1) _dspMode = 0;
			SetupData();
		}

		public override async void OnButton0()
		{
			await DirectJump(typeof(TSModeSokInputViewModel));
		}


		/// <summary>
		/// After the target-height popup returns true, SetupData runs again so _Vd and _Va reflect
		/// the new height.
		/// </summary>
		public override async void OnButton2()
		{
			var instInfo = Model.GetSokuInfo();
			if(instInfo.Mod3)
			{
				Model.JknInputHasNo = false;
				var result = await Popup.ShowAsync<bool>(PopupType.JknCoord, null);
				if(result)
				{
					SetupData();
				}
			}
		}

		/// <summary>
		/// With height in use, turns to both target angles. Without it, turns only horizontally and
		/// keeps the current vertical angle.
		/// </summary>
		public override void OnButton3()
		{
			// turn
			var instInfo = Model.GetSokuInfo();
			if(instInfo.Mod3)
			{
				if(!double.IsNaN(_Ha) && !double.IsNaN(_Va))
				{
					Ssi.ServoManager.TurnToAngles(_Ha, _Va);
				}
			}
			else
			{
				if(!double.IsNaN(_Ha))
				{
					Ssi.ServoManager.TurnToAngles(_Ha, MeasureData.VA);
				}
			}
		}

		protected override void FacadeIdleAngles(Brimeto.Ssi.HaVaAngles e)
		{
			UpdateAngle();
		}

		/// <summary>
		/// If single measurement is configured and tracking is off, measuring is stopped first. The
		/// display and sound are still refreshed with the latest data.
		/// </summary>
		public override async void OnMeasure()
		{
			bool once = ProjectManager.GetContainer<RegStakeout>().MeasureOnce;
			if(once && !Ssi.TrackingManager.IsTracking)
			{
				await StopMeasure();
			}

			if(_isMeasuring) return;
			_isMeasuring = true;
			UpdateAngle();
			UpdateDist();
			_isMeasuring = false;
		}

		/// <summary>
		/// Resets the measurement count and marks the measurement for recording before starting
		/// again.
		/// </summary>
		public override async void OnRecord()
		{
			Model.MeasureCount = 0;
			Model.OnRec = true;
			await StartMeasure();
		}

		#endregion

		#region private
		/// <summary>
		/// _Vd is the stored height plus GetCommonFs minus the instrument height. _Va is a
		/// zenith-style angle: 90° minus atan2(Vd, Hd). For example, Vd = 1 and Hd = 1 give 45°,
		/// and Vd = -1 gives 135°.
		/// </summary>
		private void SetupData()
		{
			var instInfo = Model.GetSokuInfo();
			_Ha = RoundUtility.Angle(AngUtil.DmsToRad(instInfo.A));
			_Hd = RoundUtility.Distance(instInfo.E);
			if(instInfo.Mod3)
			{
				Xyz xyz;
				double dblInstHeight;
				Model.GetInstInfo(out xyz, out dblInstHeight);
				_Vd = instInfo.H + Model.GetCommonFs() - dblInstHeight;//本点座標-器械高-プリズム高
				if(_Vd < 0.0)
				{
					_Va = AngUtil.DegToRad(90.0) + Math.Atan2(Math.Abs(_Vd), _Hd);
				}
				else
				{
					_Va = AngUtil.DegToRad(90.0) - Math.Atan2(_Vd, _Hd);
				}
			}
			else
			{
				// Without height, the vertical target follows the current reading, and VD is 0.
				_Va = MeasureData.VA;
				_Vd = 0.0;
			}

			CapHa_Lr = string.Empty;
			Ha_Lr_Val = string.Empty;
			CapHd_Fr = string.Empty;
			Hd_Fr_Val = string.Empty;
			CapVd_Ud = string.Empty;
			Vd_Ud_Val = string.Empty;
			HaArrowImage = null;
			HdArrowImage = null;
			VdArrowImage = null;
			// Setting -1 makes every direction switch in UpdateAngle match no case until indices
			// are recomputed.
			_nIdxHa = -1;
			_nIdxHd = -1;
			_nIdxVd = -1;
			_nIdxLr = -1;
			_nIdxFr = -1;
			_nIdxUd = -1;
		}

		/// <summary>
		/// Compares the targets with the current MeasureData readings, fills the direction indices
		/// and bound strings, and saves the offsets to the model.
		/// </summary>
		private void UpdateAngle()
		{
			double stdHaTemp = MeasureData.HA;
			double stdHdTemp = MeasureData.HD;
			double stdVdTemp = MeasureData.VD;

			CapHa_Lr = string.Empty;
			Ha_Lr_Val = string.Empty;
			CapHd_Fr = string.Empty;
			Hd_Fr_Val = string.Empty;
			CapVd_Ud = string.Empty;
			Vd_Ud_Val = string.Empty;
			HaArrowImage = null;
			HdArrowImage = null;
			VdArrowImage = null;
			_nIdxHa = -1;
			_nIdxHd = -1;
			_nIdxVd = -1;
			_nIdxLr = -1;
			_nIdxFr = -1;
			_nIdxUd = -1;

			double dLeft = 0;
			double dRight = 0;
			double dFront = 0;
			double dBack = 0;
			double dUp = 0;
			double dDown = 0;
			double dHd = 0;
			double fLrVal = 0;

			GetZanHA(_Ha, stdHaTemp, out double zanHa, out double _, out _nIdxHa);
			// Target HD minus measured HD. Its sign maps to index 1 or 2, and the mapping is
			// swapped when ViewFromPrism is set.
			fLrVal = RoundUtility.Distance(_Hd - stdHdTemp);
			dHd = fLrVal;
			// The 1e-37 threshold matches only a value that rounded to exactly zero.
			if(Math.Abs(fLrVal) < 1e-37) _nIdxHd = 0;
			else
			{
				if(ProjectManager.GetContainer<RegStakeout>().ViewFromPrism)
				{
					if(fLrVal < 0) _nIdxHd = 2;
					else _nIdxHd = 1;
				}
				else
				{
					if(fLrVal < 0) _nIdxHd = 1;
					else _nIdxHd = 2;
				}
			}
			// 上下
			var fUdVal = RoundUtility.Height(_Vd - stdVdTemp);
			dUp = fUdVal;
			if(Math.Abs(fUdVal) < 1e-37) _nIdxVd = 0;
			else
			{
				if(fUdVal < 0) _nIdxVd = 2;
				else _nIdxVd = 1;
			}
			//---------------------------
			// 真横左右
			fLrVal = RoundUtility.Distance(_Hd * Math.Sin(zanHa));
			dRight = fLrVal;
			if(Math.Abs(fLrVal) < 1e-37) _nIdxLr = 0;
			else
			{
				if(ProjectManager.GetContainer<RegStakeout>().ViewFromPrism)
				{
					if(fLrVal < 0) _nIdxLr = 2;
					else _nIdxLr = 1;
				}
				else
				{
					if(fLrVal < 0) _nIdxLr = 1;
					else _nIdxLr = 2;
				}
			}
			// 前後
			var fFrVal = RoundUtility.Distance(_Hd - stdHdTemp * Math.Cos(zanHa));
			dFront = fFrVal;
			if(Math.Abs(fFrVal) < 1e-37) _nIdxFr = 0;
			else
			{
				if(fFrVal < 0) _nIdxFr = 2;
				else _nIdxFr = 1;
			}
			// 上下
			fUdVal = RoundUtility.Height(_Vd - stdVdTemp);
			dDown = fUdVal;
			if(Math.Abs(fUdVal) < 1e-37) _nIdxUd = 0;
			else
			{
				if(fUdVal < 0) _nIdxUd = 2;
				else _nIdxUd = 1;
			}

			// データ保存
			Model.SetSokuData(dLeft, dRight, dFront, dDown, dBack, dUp, dHd);

			var instInfo = Model.GetSokuInfo();

			// 方向は中杭として+のみ表示
			string strDigit = "{0:F3}";
			// Three decimals by default, two when TrackingCentimeters is set. Values are shown as
			// absolute numbers with " m".
			if(ProjectManager.GetContainer<RegStakeout>().TrackingCentimeters) strDigit = "{0:F2}";
			if(_dspMode == 0)
			{
				// 左右
				switch(_nIdxLr)
				{
					case 0:
						CapHa_Lr = Properties.Resources.ToLeft;
						HaArrowImage = Properties.Resources.arrow_ok;
						break;
					case 1:
						CapHa_Lr = Properties.Resources.ToLeft;
						HaArrowImage = Properties.Resources.arrow_left;
						break;
					case 2:
						CapHa_Lr = Properties.Resources.ToRight;
						HaArrowImage = Properties.Resources.arrow_right;
						break;
				}
				fLrVal = Math.Abs(fLrVal);
				Ha_Lr_Val = string.Format(strDigit, fLrVal) + " m";

				// 前後
				var prism = ProjectManager.GetContainer<RegStakeout>().ViewFromPrism;
				switch(_nIdxFr)
				{
					case 0:
						CapHd_Fr = Properties.Resources.ToBack;
						HdArrowImage = Properties.Resources.arrow_ok;
						break;
					case 1:
						CapHd_Fr = Properties.Resources.ToBack;
						// The arrow image flips with ViewFromPrism, but the caption does not.
						HdArrowImage = prism ? Properties.Resources.arrow_front : Properties.Resources.arrow_back;
						break;
					case 2:
						CapHd_Fr = Properties.Resources.ToFront;
						HdArrowImage = prism ? Properties.Resources.arrow_back : Properties.Resources.arrow_front;
						break;
				}
				fFrVal = Math.Abs(fFrVal);
				Hd_Fr_Val = string.Format(strDigit, fFrVal) + " m";
				if(instInfo.Mod3)
				{
					switch(_nIdxUd)
					{
						case 0:
							CapVd_Ud = Properties.Resources.ToUp;
							VdArrowImage = Properties.Resources.arrow_ok;
							break;
						case 1:
							CapVd_Ud = Properties.Resources.ToUp;
							VdArrowImage = Properties.Resources.arrow_up;
							break;
						case 2:
							CapVd_Ud = Properties.Resources.ToDown;
							VdArrowImage = Properties.Resources.arrow_down;
							break;
					}
					fUdVal = Math.Abs(fUdVal);
					Vd_Ud_Val = string.Format(strDigit, fUdVal) + " m";
				}
				else
				{
					CapVd_Ud = string.Empty;
					VdArrowImage = null;
					Vd_Ud_Val = string.Empty;
				}
			}
			else
			{
				// 角度表示
				CapHa_Lr = Resources.AlphaHA;
				CapHd_Fr = Resources.AlphaHD;
				// 左右
				switch(_nIdxHa)
				{
					case 0:
						HaArrowImage = Properties.Resources.arrow_ok;
						break;
					case 1:
						HaArrowImage = Properties.Resources.arrow_left;
						break;
					case 2:
						HaArrowImage = Properties.Resources.arrow_right;
						break;
				}
				zanHa = Math.Abs(zanHa);
				zanHa = RoundUtility.Angle(zanHa);
				// A residual that rounds to exactly zero is written directly as "0-00-00".
				if(zanHa == 0) Ha_Lr_Val = "0-00-00";
				else Ha_Lr_Val = AngUtil.RadToDmsHyphen(zanHa);

				// 前後
				switch(_nIdxHd)
				{
					case 0:
						HdArrowImage = Properties.Resources.arrow_ok;
						break;
					case 1:
						HdArrowImage = Properties.Resources.arrow_front;
						break;
					case 2:
						HdArrowImage = Properties.Resources.arrow_back;
						break;
				}
				dHd = Math.Abs(dHd);
				Hd_Fr_Val = string.Format(strDigit, dHd) + " m";
				if(instInfo.Mod3)
				{
					switch(_nIdxVd)
					{
						case 0:
							VdArrowImage = Properties.Resources.arrow_ok;
							break;
						case 1:
							VdArrowImage = Properties.Resources.arrow_up;
							break;
						case 2:
							VdArrowImage = Properties.Resources.arrow_down;
							break;
					}
					CapVd_Ud = Resources.AlphaVD;
					fUdVal = Math.Abs(fUdVal);
					Vd_Ud_Val = string.Format(strDigit, fUdVal) + " m";
				}
				else
				{
					VdArrowImage = null;
					CapVd_Ud = string.Empty;
					Vd_Ud_Val = string.Empty;
				}
			}
		}

		/// <summary>
		/// Picks the instrument sound. Only with ChangeSound on is the horizontal distance to the
		/// target checked against NearRange.
		/// </summary>
		private void UpdateDist()
		{
			var reg = ProjectManager.GetContainer<RegStakeout>();
			bool IsNear = false;
			if(reg.ChangeSound)
			{
				double stdHaTemp = MeasureData.HA;
				double stdHdTemp = MeasureData.HD;
				GetZanHA(_Ha, stdHaTemp, out double zanHa, out double _, out int _);
				var fLrVal = RoundUtility.Distance(_Hd * Math.Sin(zanHa));
				var fFrVal = RoundUtility.Distance(_Hd - stdHdTemp * Math.Cos(zanHa));

				// 中央からの誤差算出
				var err = Math.Sqrt(Math.Pow(fLrVal, 2) + Math.Pow(fFrVal, 2));
				if(err < reg.NearRange)
				{
					IsNear = true;
				}
			}
			var type = RequestType.NormalSound;
			if(IsNear)
			{
				type = RequestType.StakeoutNearSound;
			}
			Request<InstrumentStatusViewModel>(type);
		}

		/// <summary>
		/// Both angles are normalized and moved into (-180, 180] degrees, and their difference is
		/// wrapped into that range. For example, target 170° and current -170° give 340, wrapped to
		/// -20 with dirIndex 2. The reverse case gives +20 with dirIndex 1.
		/// </summary>
		protected void GetZanHA(double targetHA, double currentHA, out double zanHA, out double dblSA, out int dirIndex)
		{
			zanHA = 0.0;
			dblSA = 0.0;
			dirIndex = 0;

			double dblDegTargetHA = AngUtil.RadToDeg(Melvovex.Calc.AngUtil.Normalize(targetHA));
			double dblDegCurrentHA = AngUtil.RadToDeg(Melvovex.Calc.AngUtil.Normalize(currentHA));
			if(dblDegTargetHA > 180.0) dblDegTargetHA -= 360.0;
			if(dblDegCurrentHA > 180.0) dblDegCurrentHA -= 360.0;

			double dblDiffHA = dblDegTargetHA - dblDegCurrentHA;

			// A difference that is exactly zero when converted to seconds counts as on target
			// (index 0). Only in this case is dblSA the negated residual.
			if(AngUtil.DegToSec(dblDiffHA) == 0)
			{
				dirIndex = 0;
				zanHA = AngUtil.DegToRad(dblDiffHA);
				dblSA = -zanHA;
			}
			else
			{
				if(dblDiffHA > 0.0)
				{
					dirIndex = 1;
					if(dblDiffHA > 180.0)
					{
						dblDiffHA -= 360.0;
						dirIndex = 2;
					}
				}
				else
				{
					dirIndex = 2;
					if(dblDiffHA < -180.0)
					{
						dblDiffHA += 360.0;
						dirIndex = 1;
					}
				}
				zanHA = AngUtil.DegToRad(dblDiffHA);
				dblSA = zanHA;
			}
			return;
		}


		#endregion


	}
}
