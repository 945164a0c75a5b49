using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// レーザー設定: the strength of the laser pointer (0 standard, 1 high, 2 low, as TargetsManager reads it
    /// when it switches the pointer on).
    /// </summary>
    public class LaserSettingViewModel : BasePopupViewModel
    {
        private int _strength;
        /// <summary>
        /// レーザー光の強度
        /// </summary>
        public int Strength
        {
            get { return _strength; }
            set { Set(ref _strength, value); }
        }

        public LaserSettingViewModel() : base(PopupType.LaserSetting)
        {
        }

        public override void OnShown()
        {
            Strength = ProjectManager.GetContainer<RegLaserAdvanced>().Strength;
        }

        public override bool OnAccept()
        {
            var laser = ProjectManager.GetContainer<RegLaserAdvanced>();
            laser.Strength = Strength;
            ProjectManager.SetContainer(laser, true);
            return base.OnAccept();
        }
    }
}
