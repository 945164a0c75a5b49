/*
 * Popup that edits the stakeout conditions kept in the RegStakeout container. OnShown copies the
 * six settings into bindable properties, and OnAccept copies them back and stores the container
 * with SetContainer. Closing without accept therefore leaves the container unchanged, and the next
 * OnShown discards the edits. The sound command plays the VeryNear sound so it can be heard before
 * choosing.
 */
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    public class StakeoutConditionViewModel : BasePopupViewModel
    {
        #region properties

        public bool ViewFromPrism
        {
            get { return _viewFromPrism; }
            set { Set(ref _viewFromPrism, value); }
        }
        private bool _viewFromPrism;

        public bool ChangeTracking
        {
            get { return _changeTracking; }
            set { Set(ref _changeTracking, value); }
        }
        private bool _changeTracking;

        public bool TrackingCentimeters
        {
            get { return _trackingCentimeters; }
            set { Set(ref _trackingCentimeters, value); }
        }
        private bool _trackingCentimeters;

        public bool MeasureOnce
        {
            get { return _measureOnce; }
            set { Set(ref _measureOnce, value); }
        }
        private bool _measureOnce;

        public bool ChangeSound
        {
            get { return _changeSound; }
            set { Set(ref _changeSound, value); }
        }
        private bool _changeSound;

        public double NearRange
        {
            get { return _nearRange; }
            set { Set(ref _nearRange, value); }
        }
        private double _nearRange;

        public SyncCommand SoundCommand { get; }

        #endregion

        // ctor
        public StakeoutConditionViewModel()
            : base(PopupType.StakeoutCondition)
        {
            SoundCommand = new SyncCommand(PlaySound);
        }

        // override
        public override void OnShown()
        {
            // The container is read on every showing, so values always start from what is stored.
            RegStakeout reg = ProjectManager.GetContainer<RegStakeout>();
            ViewFromPrism    = reg.ViewFromPrism;
            ChangeTracking   = reg.ChangeTracking;
            TrackingCentimeters = reg.TrackingCentimeters;
            MeasureOnce = reg.MeasureOnce;
            ChangeSound = reg.ChangeSound;
            NearRange        = reg.NearRange;
        }

        // override
        public override bool OnAccept()
        {
            // Fetches the container again and overwrites all six fields before storing it.
            RegStakeout reg = ProjectManager.GetContainer<RegStakeout>();
            reg.ViewFromPrism   = ViewFromPrism;
            reg.ChangeTracking  = ChangeTracking;
            reg.TrackingCentimeters = TrackingCentimeters;
            reg.MeasureOnce = MeasureOnce;
            reg.ChangeSound = ChangeSound;
            reg.NearRange       = NearRange;
            ProjectManager.SetContainer(reg, false);
            // The base class's accept result is returned.
            return base.OnAccept();
        }

        // execute
        private void PlaySound()
        {
            // Plays the same sound type as a near point, as a preview.
            SoundManager.Play(SoundType.VeryNear);
        }
    }
}
