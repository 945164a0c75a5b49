/*
 * Backs a popup that takes a distance and a relative height. AcceptCommand returns them as the
 * popup result in the array {Distance, RelativeHeight}, in that order, and then hides the popup,
 * with the base OK handling turned off.
 */
using Melvovex;
using std = System;
using System.Windows;
using System.Windows.Controls;
using ProjectSally.Model;
using ProjectSally.View;
using ProjectSally.ViewModel;
using ProjectSally.Properties;

namespace ProjectSally.ViewModel
{
  public class TSModeKadodashi1PointOffsetViewModel : BasePopupViewModel
  {
    private double _distance;
    public double Distance
    {
      get => _distance;
      set => Set(ref _distance, value);
    }

    private double _relativeHeight;
    public double RelativeHeight
    {
      get => _relativeHeight;
      set => Set(ref _relativeHeight, value);
    }

    public SyncCommand AcceptCommand { get; }
    public TSModeKadodashi1PointOffsetViewModel() : base(Model.PopupType.Kadodashi1PointOffset)
    {
      AcceptCommand = new SyncCommand(Accept);
      UseOk = false;
    }

    private void Accept()
    {
      Popup.SetPopupResult(new double[] { Distance, RelativeHeight });
      Popup.Hide();
    }
  }
}
