/*
 * Holds instrument-side state as a single shared instance: the prism constants, which live in the
 * RegInst settings container, plus the last instrument point, backsight point and instrument
 * height that callers set. SetGz stores those three values together with a direction angle into
 * the RegGzG3D container, and GetGz and the four station and backsight getters read them back.
 * LastInstrumentPoint and LastBacksightPoint must be set before SetGz is called, otherwise it only
 * clears the stored values.
 */
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using Melvovex.Calc;

namespace ProjectSally.Model
{
	public class InstrumentDataModel : BaseModel
	{
		#region INSTANCE 

		static InstrumentDataModel _instance;

		private InstrumentDataModel()
		{
		}

		public static InstrumentDataModel Instance()
		{
			if (_instance == null) _instance = new InstrumentDataModel();

			return _instance;
		}
		#endregion


		public string AutoConnectDevice {

			get {
				return _autoConnectDevice;
			}
			set {
				Set(ref _autoConnectDevice, value);
			}
		}
		string _autoConnectDevice = "";

		/// <summary>
		/// Both constants are read from the settings container on every access and have no backing
		/// field, so SetPrismConstant raises their change events itself.
		/// </summary>
		public int PrismConst {
			get => ProjectManager.GetContainer<RegInst>().PrismConst;
		}
		public int NonPrismConst {
			get => ProjectManager.GetContainer<RegInst>().NonPrismConst;
		}

		public string ProjectName {
			get {
				return _projectName;
			}
			set {
				Set(ref _projectName, value);
			}
		}

		string _projectName;


		public DbCoordinateExt LastInstrumentPoint { get; set; }
		public DbCoordinateExt LastBacksightPoint { get; set; }
		public double LastInstrumentHeight { get; set; }


		public AutoLockState AutoLockState { get; set; }

		#region PUBLIC

		/// <summary>
		/// 定数を設定保存
		/// </summary>
		/// <param name="pc"></param>
		/// <param name="npc"></param>
		public void SetPrismConstant(int pc, int npc)
		{
			var r = ProjectManager.GetContainer<RegInst>();
			r.PrismConst = pc;
			r.NonPrismConst = npc;
			// Writes the changed container back before notifying, so listeners reading PrismConst
			// or NonPrismConst get the new values.
			ProjectManager.SetContainer<RegInst>(r, false);
			RaisePropertyChanged(nameof(PrismConst));
			RaisePropertyChanged(nameof(NonPrismConst));
		}

		public bool GetGz(
			out bool isFromGz, 
			out int stationNo, 
			out int backsightNo, 
			out double stationHeight,
			out bool isBottomNotch,
			out double direction)
		{
			isFromGz = false;
			stationNo = 0;
			backsightNo = 0;
			stationHeight = 0;
			isBottomNotch = false;
			direction = 0;

			var reg = ProjectManager.GetContainer<RegGzG3D>();
			// With no station or no backsight stored the method returns false and every out value
			// stays at its zero or false default.
			if (reg.StationNo == 0 || reg.BacksightNo == 0) {
				return false;
			}

			stationNo = reg.StationNo;
			backsightNo = reg.BacksightNo;
			stationHeight = reg.StationHi;
			direction = reg.DirectionAngle;
			isBottomNotch = reg.IsBottomNotch;
			isFromGz = reg.IsFromGZ;

			return true;
		}

		public void SetGz(double directionAngle, bool isBottomNotch, bool isFromGz)
		{
			var reg = ProjectManager.GetContainer<RegGzG3D>();

			// Every field is reset and saved first, so a call without both last points leaves the
			// stored data empty instead of stale.
			reg.StationNo = 0;
			reg.StationName = "";
			reg.StationX = 0;
			reg.StationY = 0;
			reg.StationZ = 0;
			reg.BacksightNo = 0;
			reg.BacksightName = "";
			reg.BacksightX = 0;
			reg.BacksightY = 0;
			reg.BacksightZ = 0;
			reg.StationHi = 0;
			reg.DirectionAngle = 0;
			reg.IsBottomNotch = false;
			reg.IsFromGZ = false;

			ProjectManager.SetContainer<RegGzG3D>(reg, false);

			if (LastInstrumentPoint == null ||  LastBacksightPoint == null) {
			} else {

				reg.StationNo = LastInstrumentPoint.No;
				reg.StationName = LastInstrumentPoint.Name;
				reg.StationX = LastInstrumentPoint.X;
				reg.StationY = LastInstrumentPoint.Y;
				// Z is copied only from points valid in 3D; otherwise it stays at the 0 written
				// above.
				if (LastInstrumentPoint.IsValid3D) {
					reg.StationZ = LastInstrumentPoint.Z;
				}

				reg.BacksightNo = LastBacksightPoint.No;
				reg.BacksightName = LastBacksightPoint.Name;
				reg.BacksightX = LastBacksightPoint.X;
				reg.BacksightY = LastBacksightPoint.Y;
				if (LastBacksightPoint.IsValid3D) {
					reg.BacksightZ = LastBacksightPoint.Z;
				}
				reg.StationHi = LastInstrumentHeight;
				reg.DirectionAngle = directionAngle;
				reg.IsBottomNotch = isBottomNotch;
				reg.IsFromGZ = isFromGz;

				// Data coming from this source never keeps the bottom-notch flag, whatever was
				// passed in.
				if (isFromGz) {
					reg.IsBottomNotch = false;
				}

				ProjectManager.SetContainer<RegGzG3D>(reg, true);

			}
		}

		public Xyz GetGzStationPoint()
		{
			var reg= ProjectManager.GetContainer<RegGzG3D>();

			// Each of these getters returns null unless the stored data is flagged as coming from
			// this source, even when station and backsight numbers are stored.
			if (!reg.IsFromGZ) {
				return null;
			}

			return new Xyz(reg.StationX, reg.StationY, reg.StationZ);
		}

		public DbCoordinateExt GetGzStationDbPoint()
		{
			var reg = ProjectManager.GetContainer<RegGzG3D>();

			if (!reg.IsFromGZ) {
				return null;
			}

			return new DbCoordinateExt(reg.StationNo,  reg.StationName , reg.StationX, reg.StationY, reg.StationZ);

		}


		public Xyz GetGzBacksightPoint()
		{
			var reg = ProjectManager.GetContainer<RegGzG3D>();

			if (!reg.IsFromGZ) {
				return null;
			}

			return new Xyz(reg.BacksightX, reg.BacksightY, reg.BacksightZ);
		}

		public DbCoordinateExt GetGzBacksightDbPoint()
		{
			var reg = ProjectManager.GetContainer<RegGzG3D>();

			if (!reg.IsFromGZ) {
				return null;
			}

			return new DbCoordinateExt(reg.BacksightNo, reg.BacksightName, reg.BacksightX, reg.BacksightY, reg.BacksightZ);

		}



		#endregion
	}
}
