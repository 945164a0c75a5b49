/*
 * Lets the user page through and edit the known points of the current cross-section survey part,
 * one record per index. DispKichiDat fills the bound fields from the stored record at _Idx, or
 * from a fresh blank record when _Idx is past the stored count. Next validates the inputs, writes
 * them at _Idx and advances. The height-survey button hands _Kichi to the model as
 * CurrentKichiJoho, and observed heights come back through it when HyokoObservated is set.
 */
using Melvovex.Calc;
using ProjectSally.Ssi;
using ProjectSally.Model;
using SharpDX;

namespace ProjectSally.ViewModel
{
  internal class OdanSurveyKichiViewModel : OdanSurveyViewModel
  {
    /// <summary>
    /// Zero-based index of the shown record. When it equals GetKichiCnt(), the screen shows a new
    /// record that is not stored yet.
    /// </summary>
    private int _Idx;
    /// <summary>
    /// Record being edited: either the stored one read at _Idx or one made by KichiInit. OnButton5
    /// copies the inputs into it before writing it back.
    /// </summary>
    private DatabaseExtensions.DbOdanKichiJoho _Kichi;

    #region Propertyの定義
    public string Count
    {
      get { return _count; }
      set { Set(ref _count, value); }
    }
    private string _count;

    public string Knm
    {
      get { return _knm; }
      set { Set(ref _knm, value); }
    }
    private string _knm;

    public double Kyori
    {
      get { return _kyori; }
      set { Set(ref _kyori, value); }
    }
    private double _kyori;

    public double Hyoko
    {
      get { return _hyoko; }
      set { Set(ref _hyoko, value); }
    }
    private double _hyoko;

    public double KHyoko
    {
      get { return _khyoko; }
      set { Set(ref _khyoko, value); }
    }
    private double _khyoko;

    public SayuType Sayu
    {
      get { return _sayu; }
      set { Set(ref _sayu, value); }
    }
    private SayuType _sayu;

    #endregion
    public OdanSurveyKichiViewModel()
    {
      _Idx = 0;
    }

    public override void OnShown()
    {
      // 下詰めで
      SetButtonText(0, Properties.Resources.End);
      SetButtonText(1, Properties.Resources.HeightSurvey);

      SetButtonText(4, Properties.Resources.Prev);
      SetButtonText(5, Properties.Resources.Next);

      DispKichiDat();
    }

    public override async void OnButton0()
    {
      await DirectJump(typeof(OdanSurveySagyoViewModel));
    }
    public override async void OnButton1()
    {
      // The flag is cleared before the jump, so only a height taken on the height-survey screen
      // sets it again.
      _model.HyokoObservated = false;
      _model.CurrentKichiJoho = _Kichi;

      await DirectJump(typeof(OdanSurveyHyokoViewModel));
    }
    public override async void OnButton3()
    {
      // Nothing can be deleted on the new-record slot, where _Idx equals the stored count.
      if (_Idx < _model.GetKichiCnt())
      {
        bool ret = await App.Confirm(Properties.Resources.Confirm, Properties.Resources.AlertOdanDelKnownPointConfirm, View.IconType.Confirm, true);
        if (ret)
        {
          // 削除
          _model.KichiDel(_Idx);
          // Reloading the same index shows the record that moved into it, or a blank record if the
          // deleted one was the last.
          DispKichiDat();
        }
      }
    }
    public override async void OnButton4()
    {
      if (_Idx > 0)
      {
        _Idx--;
        DispKichiDat();
      }
      else
      {
        await DirectJump(typeof(OdanSurveySagyoViewModel));
      }
    }
    public override async void OnButton5()
    {
      // Fields are checked in the order name, distance, ground height, KHyoko. NaN marks a field
      // left blank, and the first blank field stops the save with its own error.
      if (Knm.Equals(string.Empty))
      {
        await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputKnownPointName, View.IconType.Error, true);
        return;
      }
      if (double.IsNaN(this.Kyori))
      {
        await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputOdanDistance, View.IconType.Error, true);
        return;
      }
      if (double.IsNaN(this.Hyoko))
      {
        await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputGroundHeight, View.IconType.Error, true);
        return;
      }
      if (double.IsNaN(this.KHyoko))
      {
        await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputPipeElevation, View.IconType.Error, true);
        return;
      }

      _Kichi.Knm = this.Knm;
      _Kichi.Sayu = (int)this.Sayu;
      _Kichi.Kyori = this.Kyori;
      _Kichi.Hyoko = this.Hyoko;
      _Kichi.KHyoko = this.KHyoko;

      await _model.KichiWrite(_Idx, _Kichi);

      // Saving at index KICHITEN_MAX - 1 returns to the work screen. Saving at any lower index
      // moves to the next slot.
      if (_Idx + 1 < OdanSurveyModel.KICHITEN_MAX)
      {
        _Idx++;
        DispKichiDat();
      }
      else
      {
        await DirectJump(typeof(OdanSurveySagyoViewModel));
      }
    }

    private void DispKichiDat()
    {
      if (_Idx < _model.GetKichiCnt())
      {
        _Kichi = _model.KichiRead(_Idx);
        Knm  = _Kichi.Knm;
        Kyori = _Kichi.Kyori;
        Hyoko = _Kichi.Hyoko;
        KHyoko = _Kichi.KHyoko;

        // The property passes through BK before taking the stored value. If Set notifies only on a
        // changed value, a binding is still told of the stored value when it matches the previous
        // one, unless both are BK.
        Sayu = SayuType.BK;
        Sayu = (SayuType)_Kichi.Sayu;

        SetButtonText(3, Properties.Resources.Delete);
      }
      else
      {
        // 初期化
        KichiInit();
        // The record holds zeros but the screen shows NaN, so OnButton5 refuses the entry until
        // each value is typed in.
        Knm = string.Empty;
        Kyori = double.NaN;
        Hyoko = double.NaN;
        KHyoko = double.NaN;

        SetButtonText(3, string.Empty);
      }

      // 観測で高さを取得した場合
      if (_model.HyokoObservated)
      {
        // Observed heights replace the ones just loaded. Clearing the flag makes this happen only
        // once.
        Hyoko = _model.CurrentKichiJoho.Hyoko;
        KHyoko = _model.CurrentKichiJoho.KHyoko;
        _model.HyokoObservated = false;
      }

      DispKichiCnt();
    }
    private void KichiInit()
    {
      _Kichi = new DatabaseExtensions.DbOdanKichiJoho();

      _Kichi.PartId = _model.PartId;
      _Kichi.Knm = string.Empty;
      _Kichi.Sayu = 0;
      _Kichi.Kyori = 0d;
      _Kichi.Hyoko = 0d;
      _Kichi.KHyoko = 0d;
      _Kichi.KFlg = false;
      _Kichi.KichiH = 0d;
      _Kichi.KichiFs = 0d;
      _Kichi.KichiVa = 0d;
      _Kichi.KichiSd = 0d;
      _Kichi.Hoho = 0;
      _Kichi.KesanH = 0d;
      _Kichi.KesanKh = 0d;
      _Kichi.KesanVa = 0d;
      _Kichi.KesanSd = 0d;
    }
    public void KHyokoFocused()
    {
      // When the pipe elevation gets focus while blank, it is prefilled with the ground height. If
      // Hyoko is also blank, it stays NaN.
      if (double.IsNaN(KHyoko))
      {
        KHyoko = Hyoko;
      }
    }

    private void DispKichiCnt()
    {
      // With _Idx 2 and 5 stored records this shows "3 / 5". On the new slot after them it shows
      // "6 / 5".
      Count = string.Format("{0} / {1}", _Idx + 1, _model.GetKichiCnt());
    }
  }
}
