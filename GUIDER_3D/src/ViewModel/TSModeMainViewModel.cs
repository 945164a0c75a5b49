/*
 * Drives a total-station mode screen with four mutually exclusive mode flags, a three-page
 * soft-key bar and live X/Y/Z coordinate strings. Measurement events from MeasureData reach
 * OnMeasure, which computes and rounds a coordinate and counts measurements against a configured
 * limit. In XYZ mode, after OnRecord has set the record flag, OnMeasure may ask before
 * overwriting, upserts the point, optionally takes a photo and moves on to the next number and
 * name. Idle-angle events recompute the coordinate from the live angles and clear IsValid when the
 * horizontal angle drifts more than one degree from the last measured one. GetVisible must be
 * assigned before the first measurement event, because OnMeasure invokes it without a check.
 */
#region

using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Melvovex;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;

#endregion

namespace ProjectSally.ViewModel
{
	public class TSModeMainViewModel : BaseViewModel
	{
		/// <summary>
		/// OnMeasure awaits this on every measurement event. A false result clears the measured
		/// angle and leaves the coordinate strings unchanged.
		/// </summary>
		public Func<Task<bool>> GetVisible;
		#region プロパティ

		#region IsAVD

		/// <summary>
		/// Each mode setter writes all four backing fields directly, so setting one to true clears
		/// the other three. ModeCheck then receives this property's name through CallerMemberName.
		/// For example, setting IsAVD to false while it is the only flag set leaves no flag set, so
		/// ModeCheck turns IsAVD back on.
		/// </summary>
		public bool IsAVD
		{
			get => _isAVD;
			set
			{
				_isAVD = value;
				_isAEh = false;
				_isLEP = false;
				_isXYZ = false;
				ModeCheck();
			}
		}

		#endregion

		#region IsAEh

		private bool _isAEh;

		public bool IsAEh
		{
			get => _isAEh;
			set
			{
				_isAVD = false;
				_isAEh = value;
				_isLEP = false;
				_isXYZ = false;
				ModeCheck();
			}
		}

		#endregion

		#region IsLEP

		private bool _isLEP;

		public bool IsLEP
		{
			get => _isLEP;
			set
			{
				_isAVD = false;
				_isAEh = false;
				_isLEP = value;
				_isXYZ = false;
				ModeCheck();
			}
		}

		#endregion

		#region IsXYZ

		private bool _isXYZ;

		public bool IsXYZ
		{
			get => _isXYZ;
			set
			{
				_isAVD = false;
				_isAEh = false;
				_isLEP = false;
				_isXYZ = value;
				ModeCheck();
			}
		}

		#endregion


		#region IsValid

		private bool _isValid = true;

		/// <summary>
		/// The four combined flags have no backing fields, so they are re-notified here and in
		/// IsSdx whenever either input changes.
		/// </summary>
		public bool IsValid
		{
			get => _isValid;
			set
			{
				Set(ref _isValid, value, nameof(IsValid));
				RaisePropertyChanged(nameof(IsInvalid));
				RaisePropertyChanged(nameof(IsValidColon));
				RaisePropertyChanged(nameof(IsInvalidColon));
				RaisePropertyChanged(nameof(IsValidSdx));
				RaisePropertyChanged(nameof(IsInvalidSdx));
			}
		}

		public bool IsInvalid => !IsValid;

		/// <summary>
		/// The four combinations split IsValid by IsSdx. With IsValid true and IsSdx false, only
		/// IsValidColon is true.
		/// </summary>
		public bool IsValidColon => IsValid && !IsSdx;

		public bool IsInvalidColon => IsInvalid && !IsSdx;

		#endregion

		#region IsSdx

		private bool _isSdx;

		public bool IsSdx
		{
			get => _isSdx;
			set
			{
				Set(ref _isSdx, value, nameof(IsSdx));
				RaisePropertyChanged(nameof(IsValidColon));
				RaisePropertyChanged(nameof(IsInvalidColon));
				RaisePropertyChanged(nameof(IsValidSdx));
				RaisePropertyChanged(nameof(IsInvalidSdx));
			}
		}

		#endregion

		#region StrX

		private string _strX = string.Empty;

		public string StrX
		{
			get => _strX;
			set => Set(ref _strX, value, nameof(StrX));
		}

		#endregion

		#region StrY

		private string _strY = string.Empty;

		public string StrY
		{
			get => _strY;
			set => Set(ref _strY, value, nameof(StrY));
		}

		#endregion

		#region StrZ

		private string _strZ = string.Empty;

		public string StrZ
		{
			get => _strZ;
			set => Set(ref _strZ, value, nameof(StrZ));
		}

		#endregion

		#region ZahyoCaption

		/// <summary>
		/// These are readonly and start as NaN; CheckCoord tests all three for NaN.
		/// </summary>
		private readonly double _x = double.NaN;
		private readonly double _y = double.NaN;
		private readonly double _z = double.NaN;

		/// <summary>
		/// SetupZhy builds this caption from the registration number, the registration name and the
		/// common target height.
		/// </summary>
		private string _zahyoCaption;

		public string ZahyoCaption
		{
			get => _zahyoCaption;
			set => Set(ref _zahyoCaption, value, nameof(ZahyoCaption));
		}
		#endregion

		#region IsValidSdx

		public bool IsValidSdx => IsValid && IsSdx;

		public bool IsInvalidSdx => IsInvalid && IsSdx;

		#endregion

		#region Button0Content

		private string _button0Content;

		public string Button0Content
		{
			get => _button0Content;
			set => Set(ref _button0Content, value, nameof(Button0Content));
		}

		#endregion

		#region Button1Content

		private string _button1Content;

		public string Button1Content
		{
			get => _button1Content;
			set => Set(ref _button1Content, value, nameof(Button1Content));
		}

		#endregion

		#region Button2Content

		private string _button2Content;

		public string Button2Content
		{
			get => _button2Content;
			set => Set(ref _button2Content, value, nameof(Button2Content));
		}

		#endregion

		#region Button3Content

		private string _button3Content;

		public string Button3Content
		{
			get => _button3Content;
			set => Set(ref _button3Content, value, nameof(Button3Content));
		}

		#endregion

		#region Button0Enable

		private bool _button0Enable;

		public bool Button0Enable
		{
			get => _button0Enable;
			set => Set(ref _button0Enable, value, nameof(Button0Enable));
		}

		#endregion

		#region Button1Enable

		private bool _button1Enable;

		public bool Button1Enable
		{
			get => _button1Enable;
			set => Set(ref _button1Enable, value, nameof(Button1Enable));
		}

		#endregion

		#region Button2Enable

		private bool _button2Enable;

		public bool Button2Enable
		{
			get => _button2Enable;
			set => Set(ref _button2Enable, value, nameof(Button2Enable));
		}

		#endregion

		#region Button3Enable

		/// <summary>
		/// This starts enabled, unlike the other three buttons; OnButton3 never changes it.
		/// </summary>
		private bool _button3Enable = true;

		public bool Button3Enable
		{
			get => _button3Enable;
			set => Set(ref _button3Enable, value, nameof(Button3Enable));
		}

		#endregion

		public SyncCommand Button0Command { get; }
		public SyncCommand Button1Command { get; }
		public SyncCommand Button2Command { get; }
		public SyncCommand Button3Command { get; }
		public SyncCommand ButtonZhyCommand { get; }

		/// <summary>
		/// Each access resolves the singleton again through Instance().
		/// </summary>
		private Model.TSModeDataModel Model => ProjectSally.Model.TSModeDataModel.Instance();

		#endregion

		#region 変数

		/// <summary>
		/// This holds the current soft-key page, from 1 to 3; the constructor overrides the initial
		/// value.
		/// </summary>
		private int _currentPage = 1;
		/// <summary>
		/// NaN means there is no usable measurement; FacadeIdleAngles does nothing while it stays
		/// NaN.
		/// </summary>
		private double _measuredAngle = double.NaN;

		private bool _isAVD = true;

		#endregion

		#region コンストラクタ

		public TSModeMainViewModel()
		{
			Button0Command = new(OnButton0);
			Button1Command = new(OnButton1);
			Button2Command = new(OnButton2);
			Button3Command = new(OnButton3);
			ButtonZhyCommand = new(OnButtonZhy);

			// Setting page 3 first makes OnButton3 take its else branch, which loads the page-1
			// labels and sets _currentPage to 1.
			_currentPage = 3;
			OnButton3();

			// After this, measurement, record and idle-angle events flow into OnMeasure, OnRecord
			// and FacadeIdleAngles.
			MeasureData.SubscribeMeasureEvent(OnMeasure);
			MeasureData.SubscribeRecordEvent(OnRecord);
			SubscribeSensorEvent(Ssi.SensorEventType.IdleAngles);
		}
		#endregion

		public void OnShown()
		{
			SetNextCoordIdName();
			SetupZhy();
		}

		/// <summary>
		/// If the caller's change left no mode set, the flag named by propName is turned back on.
		/// All four flags are then notified, because each setter bypasses Set.
		/// </summary>
		private void ModeCheck([CallerMemberName] string propName = null)
		{
			if (!_isAVD && !_isAEh && !_isLEP && !_isXYZ)
			{
				switch (propName)
				{
					case nameof(IsAVD): _isAVD = true; break;
					case nameof(IsAEh): _isAEh = true; break;
					case nameof(IsLEP): _isLEP = true; break;
					case nameof(IsXYZ): _isXYZ = true; break;
				}
			}

			RaisePropertyChanged(nameof(IsAVD));
			RaisePropertyChanged(nameof(IsAEh));
			RaisePropertyChanged(nameof(IsLEP));
			RaisePropertyChanged(nameof(IsXYZ));
		}

		/// <summary>
		/// The program started depends on the current page; any other page value starts nothing.
		/// </summary>
		private void OnButton0()
		{
			if (_currentPage == 1)
				Program.Start(ProgramType.TSMode_Kisetsu);
			else if (_currentPage == 2)
				Program.Start(ProgramType.TSMode_Taihen);
			else if (_currentPage == 3)
				Program.Start(ProgramType.TSMode_Kadodashi);
		}

		private void OnButton1()
		{
			if (_currentPage == 1)
				Program.Start(ProgramType.TSMode_Sokusetsu);
			else if (_currentPage == 2)
				Program.Start(ProgramType.TSMode_EnkakuSok);
			else if (_currentPage == 3)
				Program.Start(ProgramType.TSMode_Shindashi);
		}

		/// <summary>
		/// Page 3 has an empty label here, and pressing the button on that page starts nothing.
		/// </summary>
		private void OnButton2()
		{
			if (_currentPage == 1)
				Program.Start(ProgramType.TSMode_Settei);
			else if (_currentPage == 2)
				Program.Start(ProgramType.TSMode_ZahyoHkn);
		}

		/// <summary>
		/// Cycles 1→2→3→1. Each branch loads the labels for the page it switches to, so
		/// Button3Content shows the new page number.
		/// </summary>
		private void OnButton3()
		{
			if (_currentPage == 1)
			{
				Button0Content = Properties.Resources.Opposite;
				Button1Content = Properties.Resources.MeasHeight;
				Button2Content = Properties.Resources.P_Z;
				Button3Content = @"P2/3";
				Button0Enable = true;
				Button1Enable = true;
				Button2Enable = true;
				_currentPage = 2;
			}
			else if (_currentPage == 2)
			{
				Button0Content = Properties.Resources.Squirrel;
				Button1Content = Properties.Resources.Centering;
				Button2Content = @"";
				Button3Content = @"P3/3";
				Button0Enable = true;
				Button1Enable = true;
				Button2Enable = true;
				_currentPage = 3;
			}
			else
			{
				Button0Content = Properties.Resources.StationSetupShort;
				Button1Content = Properties.Resources.Stakeout;
				Button2Content = Properties.Resources.Setting;
				Button3Content = @"P1/3";
				Button0Enable = true;
				Button1Enable = true;
				Button2Enable = true;
				_currentPage = 1;
			}
		}

		/// <summary>
		/// Measurement events are ignored while another program is running or while either
		/// communication flag is set.
		/// </summary>
		private async void OnMeasure()
		{
			if (ProgramMasterModel.Instance().CurrentProgram != ProgramType.None) return;
			if (App.Comm || App.IsZeroComm) return;

			// ﾀｰｹﾞｯﾄ未捕捉の場合は画面を更新しない
			if (await GetVisible() == false)
			{
				_measuredAngle = double.NaN;
				IsSdx = false;
				IsValid = true;
				return;
			}

			// This normalized horizontal angle becomes the reference that FacadeIdleAngles
			// compares against.
			_measuredAngle = Melvovex.Calc.AngUtil.Normalize(MeasureData.HA);

			// -----計測回数情報---------------------------------------
			Model.MeasureCount++;
			// A limit of 0 means measurement is not stopped here. With a limit of 3, the third
			// event resets the count to 0 and asks InstrumentStatusViewModel to stop measuring.
			var measCnt = ProjectManager.GetContainer<RegTS>().MeasCnt;
			// The record flag is read here, before the coordinate is computed and the later awaits
			// run.
			var recFlg = Model.OnRec;
			if (measCnt == 0)
			{
				IsSdx = false;
			}
			else if (measCnt > 0 && Model.MeasureCount >= measCnt)
			{
				IsSdx = false;
				Model.MeasureCount = 0;
				Request<InstrumentStatusViewModel>(RequestType.StopMeasure);
			}
			else
			{
				IsSdx = false;
			}
			// --------------------------------------------------------

			// X,Y,Z座標の計算
			var coord = Model.CalcCoord(MeasureData.HA, MeasureData.VA, MeasureData.SD);
			// The coordinate is rounded before being formatted to three decimals, and the rounded
			// value is also what gets recorded.
			coord = RoundUtility.Coordinate(coord);

			StrX = $@"{coord.X:F3}";
			StrY = $@"{coord.Y:F3}";
			StrZ = $@"{coord.Z:F3}";

			// Recording happens only in XYZ mode after OnRecord. Measuring is stopped and the
			// count and flag are cleared first, so later events do not record the same request
			// again.
			if (IsXYZ && recFlg)
			{
				Request<InstrumentStatusViewModel>(RequestType.StopMeasure);
				Model.MeasureCount = 0;
				Model.OnRec = false;
				var zno = Model.RegistCoordId;
				var znm = Model.RegistCoordName;
				var reg = ProjectManager.GetContainer<RegInput>();
				// The existing record is looked up by number or by name, according to the input
				// setting. Declining the prompt returns without upserting; measuring has already
				// been stopped and the record flag cleared.
				if (reg.Overwrite)
				{
					// 座標上書きで使用するための取得
					var c = reg.Input == InputType.No
						? Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(Melvovex.Database.WhereSelector.Gen("No", zno))
						: Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(Melvovex.Database.WhereSelector.Gen("Name", znm));
					if (c != null)
					{
						// Because && binds tighter than ||, these are two alternatives. A lookup
						// by number asks when X and Y are not deleted. A lookup by name also
						// requires X and Y to be non-empty.
						if (reg.Input == InputType.No && (!c.X.IsDeleted() && !c.Y.IsDeleted()) ||
							reg.Input == InputType.Name && (!c.X.IsDeleted() && !c.Y.IsDeleted() && !c.X.IsEmpty() && !c.Y.IsEmpty()))
							if (!await App.Warning(Properties.Resources.UpdateConfirm + @"(" + c.No.ToString().PadLeft(4) + @":" + c.Name.PadLeft(16) + @")", Properties.Resources.ConfirmUpdateCoord))
								return;
					}
				}
				// 記録は必ず実施する(上書き範囲も含む)
				if (Model.UpsertZa(zno, znm, coord))
				{
					// 写真撮影
					await RecAndShot(zno, znm, coord);

					// This step runs only after a successful upsert and the awaited photo. If
					// UpsertZa returns false, the number, name and caption stay unchanged and no
					// sound plays.
					SetNextCoordIdName();  // 次のNoとNameをセットする
					SetupZhy();
					SoundManager.Play(SoundType.RecData);
				}
			}
		}

		// 記録の実行
		private void OnRecord()
		{
			// The request is ignored while another program runs or while the scan program is
			// visible. Otherwise it resets the count, sets the flag and starts continuous
			// measurement, so the next OnMeasure in XYZ mode records.
			if (ProgramMasterModel.Instance().CurrentProgram != ProgramType.None) return;
			if (VisibilityModel.Instance().ScanProgramVisible) return;

			Model.MeasureCount = 0;
			Model.OnRec = true;
			Request<InstrumentStatusViewModel>(RequestType.ContinuasMeasure);
		}

		// 写真を撮る
		protected async Task RecAndShot(int no, string name, Melvovex.Calc.Xyz coord)
		{
			// A photo is requested only when the record-and-shot setting is on. The method then
			// polls PhotoTaking every 10 ms, so the caller's next-number step waits until the
			// photo finishes.
			if (ProjectManager.GetContainer<RegRecAndShot>().IsRecAndShot)
			{   // 写真撮影パラメータを作成して、依頼

				var param = new PhotoParameter
				{
					Key = @"TSモード",
					IsPointSet = true,
					No = no,
					Name = name,
					X = coord.X,
					Y = coord.Y,
					Z = coord.Z
				};
				Request<VisionViewModel>(RequestType.TakePhoto, param);
				while (VisionViewModel.PhotoTaking)
					await Task.Delay(10);
			}
		}

		/// <summary>
		/// Recomputes the coordinate from the live angles and the last measured slope distance.
		/// Both angles are mapped into (-180, 180] and the wrap is folded. For example, 179.5° and
		/// 181° become 179.5 and -179, a difference of 358.5 that folds to 1.5, so IsValid becomes
		/// false.
		/// </summary>
		protected override void FacadeIdleAngles(Brimeto.Ssi.HaVaAngles e)
		{
			if (double.IsNaN(_measuredAngle)) return;

			var coord = Model.CalcCoord(e.HorizontalAngle, e.VerticalAngle, MeasureData.SD);
			coord = RoundUtility.Coordinate(coord);
			StrX = $@"{coord.X:F3}";
			StrY = $@"{coord.Y:F3}";
			StrZ = $@"{coord.Z:F3}";

			var degX = Melvovex.Calc.AngUtil.RadToDeg(_measuredAngle);
			var degY = Melvovex.Calc.AngUtil.RadToDeg(Melvovex.Calc.AngUtil.Normalize(e.HorizontalAngle));
			if (degX > 180) degX -= 360;
			if (degY > 180) degY -= 360;
			var deviate = Math.Abs(degX - degY);
			if (deviate > 180) deviate = 360 - deviate;

			if (deviate <= 1)
				IsValid = true;
			else
				IsValid = false;
		}

		/// <summary>
		/// Returns true only when none of the three values is NaN.
		/// </summary>
		private bool CheckCoord() => !double.IsNaN(_x) && !double.IsNaN(_y) && !double.IsNaN(_z);

		/// <summary>
		/// JknInputHasNo is set before the popup opens. The caption is refreshed only when the
		/// popup returns true.
		/// </summary>
		private async void OnButtonZhy()
		{
			Model.JknInputHasNo = true;
			var ret = await Popup.ShowAsync<bool>(ProjectSally.Model.PopupType.JknCoord);
			if (ret)
			{
				SetupZhy();
			}
		}

		/// <summary>
		/// GetMaxZno's result and an empty name are passed by ref to GetNextNoName. Whatever that
		/// call leaves in them becomes the next registration number and name.
		/// </summary>
		private void SetNextCoordIdName()
		{
			var maxId = Model.GetMaxZno();
			var name = string.Empty;
			ProjectSally.Model.CoordDataModel.GetNextNoName(ref maxId, ref name);
			Model.RegistCoordId = maxId;
			Model.RegistCoordName = name;
		}

		/// <summary>
		/// A null name is treated as empty, and names shorter than 13 characters are right-padded
		/// to 13. For example, "P1" gains 11 spaces; longer names are unchanged. The target height
		/// is shown with three decimals.
		/// </summary>
		private void SetupZhy()
		{
			var id = Model.RegistCoordId;
			var name = Model.RegistCoordName ?? string.Empty;
			var rFs = Model.GetCommonFs();
			if (name.Length < 13)
			{
				name = name.PadRight(13, ' ');
			}
			ZahyoCaption = $"({id} : {name})\n目標高: {rFs:0.000}";
		}
	}
}
