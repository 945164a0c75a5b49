/*
 * An end-condition popup edits the RegTsuikai project settings: a pair of mutually exclusive
 * end-mode flags and two horizontal angles. OnShown loads the current settings into the
 * properties, and OnAccept writes them back through SetContainer. Closing without accepting leaves
 * the stored settings untouched.
 */
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
	public class PlaneSurveyEndConditionSettingViewModel : BasePopupViewModel
	{
		private bool _isTsuikaiEndSelect1 = false;
		private bool _isTsuikaiEndSelect2 = false;

		/// <summary>
		/// These stay NaN until Init loads the stored angles.
		/// </summary>
		protected double _back2LHA = double.NaN;
		protected double _back3rHA = double.NaN;

		public bool IsTsuikaiEndSelect1
		{
			get { return _isTsuikaiEndSelect1; }
			set
			{
				Set(ref _isTsuikaiEndSelect1, value, nameof(IsTsuikaiEndSelect1));
			}
		}

		public bool IsTsuikaiEndSelect2
		{
			get { return _isTsuikaiEndSelect2; }
			set
			{
				Set(ref _isTsuikaiEndSelect2, value, nameof(IsTsuikaiEndSelect2));
			}
		}

		public double Back2LHA
		{
			get { return _back2LHA; }
			set
			{
				Set(ref _back2LHA, value, nameof(Back2LHA));
			}
		}
		public double Back3rHA
		{
			get { return _back3rHA; }
			set
			{
				Set(ref _back3rHA, value, nameof(Back3rHA));
			}
		}

		public PlaneSurveyEndConditionSettingViewModel() : base(PopupType.PlaneSurveyEndConditionSetting)
		{
		}

		public override void OnShown()
		{
			Init();
			base.OnShown();
		}
		public override bool OnAccept()
		{
			Save();
			return base.OnAccept();
		}

		public override bool OnClose()
		{

			return base.OnClose();
		}

		private void Init()
		{
			RegTsuikai reg = ProjectManager.GetContainer<RegTsuikai>();
			// Select1 is simply the inverse of the auto flag, so both flags come from one stored
			// boolean.
			IsTsuikaiEndSelect1 = !reg.IsTsuikaiEndAuto;
			IsTsuikaiEndSelect2 = reg.IsTsuikaiEndAuto;
			Back2LHA = reg.HorizontalAngle2L;
			Back3rHA = reg.HorizontalAngle3r;
		}

		private void Save()
		{
			RegTsuikai reg = ProjectManager.GetContainer<RegTsuikai>();
			// Only Select2 is saved, since the stored setting is a single flag.
			reg.IsTsuikaiEndAuto = IsTsuikaiEndSelect2;
			reg.HorizontalAngle2L = Back2LHA;
			reg.HorizontalAngle3r = Back3rHA;
			ProjectManager.SetContainer(reg);
		}
	}
}
