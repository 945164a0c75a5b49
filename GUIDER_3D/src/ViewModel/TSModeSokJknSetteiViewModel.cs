/*
 * Backs a stakeout settings popup over the RegStakeout container from ProjectManager. OnShown
 * copies six settings into bindable properties, so edits stay local until OnAcceptAsync runs.
 * OnAcceptAsync validates NearRange, writes all six onto the container, stores it with
 * SetContainer, sets the result to true and hides the popup. PlayBeepCommand plays the VeryNear
 * sound on demand.
 */
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
  public class TSModeSokJknSetteiViewModel : BasePopupViewModel
  {
    private bool _viewFromPrism;
    public bool ViewFromPrism
    {
      get => _viewFromPrism;
      set => Set(ref _viewFromPrism, value);
    }

    private bool _changeTracking;
    public bool ChangeTracking
    {
      get => _changeTracking;
      set => Set(ref _changeTracking, value);
    }

    private bool _trackingCentimeters;
    public bool TrackingCentimeters
    {
      get => _trackingCentimeters;
      set => Set(ref _trackingCentimeters, value);
    }

    private bool _measureOnce;
    public bool MeasureOnce
    {
      get => _measureOnce;
      set => Set(ref _measureOnce, value);
    }

    private bool _changeSound;
    public bool ChangeSound
    {
      get => _changeSound;
      set => Set(ref _changeSound, value);
    }

    private double _nearRange;
    public double NearRange
    {
      get => _nearRange;
      set => Set(ref _nearRange, value);
    }

    public SyncCommand PlayBeepCommand { get; }
    public TSModeSokJknSetteiViewModel() : base(Model.PopupType.SokJknSettei)
    {
      PlayBeepCommand = new SyncCommand(PlayBeep);
    }

    public override void OnShown()
    {
      var model = ProjectManager.GetContainer<RegStakeout>();
      ViewFromPrism = model.ViewFromPrism;
      ChangeTracking = model.ChangeTracking;
      TrackingCentimeters = model.TrackingCentimeters;
      MeasureOnce = model.MeasureOnce;
      ChangeSound = model.ChangeSound;
      NearRange = model.NearRange;
    }

    private void PlayBeep()
    {
      SoundManager.Play(SoundType.VeryNear);
    }

    public override async Task<bool> OnAcceptAsync()
    {
      // A missing approach distance shows an error and returns false before any setting is
      // written, so the container keeps its old values.
      if (double.IsNaN(NearRange))
      {
        await App.Error(Resources.InputError, Resources.AlertInputApproachDistance);
        return false;
      }

      // The container is fetched again rather than reused from OnShown, and every field is
      // overwritten, so all six settings are saved together.
      var reg = ProjectManager.GetContainer<RegStakeout>();
      reg.ViewFromPrism = ViewFromPrism;
      reg.ChangeTracking = ChangeTracking;
      reg.TrackingCentimeters = TrackingCentimeters;
      reg.MeasureOnce = MeasureOnce;
      reg.ChangeSound = ChangeSound;
      reg.NearRange = NearRange;
      ProjectManager.SetContainer(reg, false);

      Popup.SetPopupResult(true);
      Popup.Hide();
      return true;
    }
  }
}
