/*
 * Backs a popup that takes a distance and a choice between point 1 and point 2. AcceptCommand
 * returns them as the popup result {Distance, 0 for point 1 or 1 otherwise} and hides the popup.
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
  public class TSModeKadodashi2PointOffsetViewModel : BasePopupViewModel
  {
    private double _distance;
    public double Distance
    {
      get => _distance;
      set => Set(ref _distance, value);
    }

    private bool _isPoint1 = true;
    public bool IsPoint1
    {
      get => _isPoint1;
      set
      {
        Set(ref _isPoint1, value);
        // Clearing point 1 forces point 2 on, so one option stays selected; setting IsPoint2 never
        // changes IsPoint1.
        if (!value)
        {
          if (!IsPoint2) IsPoint2 = true;
        }
      }
    }

    private bool _isPoint2; 
    public bool IsPoint2
    {
      get => _isPoint2;
      set => Set(ref _isPoint2, value);
    }

    public SyncCommand AcceptCommand { get; }
    public TSModeKadodashi2PointOffsetViewModel() : base(Model.PopupType.Kadodashi2PointOffset)
    {
      AcceptCommand = new SyncCommand(Accept);
      UseOk = false;
    }

    private void Accept()
    {
      Popup.SetPopupResult(new double[] { Distance, IsPoint1 ? 0 : 1 });
      Popup.Hide();
    }
  }
}
