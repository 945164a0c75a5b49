namespace ProjectSally.ViewModel
{
	// The view models the popup views CalibrationCoordinate, EasyLevel, InstrumentHeightPro, Leveling,
	// OffsetSettingSpatch, OrientationSetting2CSolo and Targets read from their DataContext. Those views
	// are made by no master model and show nothing of a view model; the classes hold no members.

	public class CalibrationCoordinateViewModel : BasePopupViewModel
	{
		public CalibrationCoordinateViewModel() : base(ProjectSally.Model.PopupType.CalibCoord) { }
	}

	public class EasyLevelViewModel : BasePopupViewModel
	{
		public EasyLevelViewModel() : base(ProjectSally.Model.PopupType.EasyLevel) { }
	}

	public class InstrumentHeightProViewModel : BaseViewModel { }

	public class LevelingViewModel : BaseViewModel { }

	public class OffsetSettingSpatchViewModel : BaseViewModel { }

	public class OrientationSetting2CSoloViewModel : BaseViewModel { }

	public class TargetsViewModel : BaseViewModel { }
}
