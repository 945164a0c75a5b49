/*
 * Runs the work screen for one cross-section survey part, editing its added distance Tuika and its
 * name Snm. OnShown takes the current part or creates one, and SetData loads the model, the header
 * values and the auto-name flag from RegOdan. Each command first runs NextCheck, which validates
 * Tuika, updates the part name and writes the header, before moving on. Moving on means jumping to
 * setup selection or the known-point screen, or opening the connection popups. The new-section
 * button stores the next start distance in the registry and starts a fresh part.
 */
using Melvovex.Calc;
using ProjectSally.Ssi;
using Brimeto.Ssi.Interfaces.Servo;
using System;
using System.Threading.Tasks;
using ProjectSally.Model;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace ProjectSally.ViewModel
{
  public class OdanSurveySagyoViewModel : OdanSurveyViewModel
  {
    #region Propertyの定義
    public SyncCommand SettiSelCommand { get; }
    public SyncCommand KichiCommand { get; }
    public SyncCommand KessenCommand { get; }
    public SyncCommand NameSetCommand { get; }
    public SyncCommand CompIngCommand { get; }
    public double Tuika
    {
      get { return _tuika; }
      set { Set(ref _tuika, value); }
    }
    private double _tuika;

    public string Snm
    {
      get { return _snm; }
      set { Set(ref _snm, value); }
    }
    private string _snm;

    public bool MakeSnm
    {
      get { return _makeSnm; }
      set
      {
        // The auto-naming choice is written to the registry on every change made through this
        // property. SetData later replaces it with the stored value.
        Set(ref _makeSnm, value);
        // レジストリに保存
        var reg = ProjectManager.GetContainer<RegOdan>();
        reg.AutoFlg = value;
        ProjectManager.SetContainer(reg, false);
      }
    }
    private bool _makeSnm;
    #endregion
    #region 開始と終了

    public OdanSurveySagyoViewModel()
    {
      SettiSelCommand = new SyncCommand(SettiSel);
      KichiCommand = new SyncCommand(Kichi);
      KessenCommand = new SyncCommand(Kessen);
      NameSetCommand = new SyncCommand(NameSet);
      CompIngCommand = new SyncCommand(CompIng);

      Tuika = 0;
      Snm = string.Empty;
      // The field is set directly so that construction does not write the registry, as the MakeSnm
      // setter would.
      _makeSnm = false;
    }

    /// <summary>
    /// データの取り出し
    /// </summary>
    private async void SetData(int partId)
    {
      // The model is loaded first, so HeadRead uses the PartId that OdanDataLoad leaves in the
      // model.
      await _model.OdanDataLoad(partId);
      var headInf = _model.HeadRead(_model.PartId);

      Tuika = headInf.Tuika;
      Snm = headInf.PartName;

      // レジストリから読み込む
      var reg = ProjectManager.GetContainer<RegOdan>();
      MakeSnm = reg.AutoFlg;

      // The new-section button is offered only once this part has at least one TP.
      if (_model.GetTpCnt() > 0)
      {
        SetButtonText(5, Properties.Resources.OdanNewSection);
      }
      else
      {
        SetButtonText(5, string.Empty);
      }

      SetButtonText(0, Properties.Resources.End);
      SetButtonText(1, Properties.Resources.OdanWidthSetting);
      SetButtonText(2, Properties.Resources.TrkSetting);
    }

    public override void OnShown()
    {
      // ヘッダ情報がなければ作成

      int partId;
      // A part is created only when none exists yet. Otherwise the current part's Id is reloaded.
      if (GetPart() == null)
      {
        partId = NewPart(ProgramType.OdanSurvey);
      }
      else
      {
        partId = GetPart().Id;
      }

      // SetData is async void and is not awaited. base.OnShown runs as soon as SetData reaches its
      // first unfinished await.
      SetData(partId);

      base.OnShown();
    }

    public override void OnEnd()
    {
      // レジストリに保存
      var reg = ProjectManager.GetContainer<RegOdan>();
      // The flag is written again on leaving, so the last value is kept even if no change went
      // through the setter.
      reg.AutoFlg = MakeSnm;
      ProjectManager.SetContainer(reg, false);


      base.OnEnd();
    }

    public override void OnButton0()
    {
      Program.End();
    }

    public override void OnButton1()
    {
      Popup.Show(PopupType.OdanSurveyHabaSet);
    }

    public override void OnButton2()
    {
      Popup.Show(PopupType.OdanSurveyTrkSet);
    }

    public override void OnButton5()
    {
      if (_model.GetTpCnt() > 0)
      {
        // レジストリから起点を取得して次の追加距離を計算する
        var reg = ProjectManager.GetContainer<RegOdan>();
        // The next section's start is worked out from the current Tuika and the registry's Sta. It
        // is kept in NextTuikaL before the new part is created and loaded.
        double tuika = _model.NextTuikaComp(Tuika, reg.Sta);
        reg.NextTuikaL = tuika;
        ProjectManager.SetContainer(reg, false);

        int partId = NewPart(ProgramType.OdanSurvey);
        SetData(partId);
      }
    }
    #endregion

    /// <summary>
    /// 追加距離→距離標と端数の算出
    /// </summary>
    /// <param name="pitch"></param>
    /// <param name="tuika"></param>
    /// <param name="no"></param>
    /// <param name="plus"></param>
    public static void TuiToSta(int pitch, double tuika, out int no, out double plus)
    {
      // Gives the station count and the remainder for pitch. Example: pitch 20, tuika 45 gives no
      // 2 and plus 5.
      no = 0;
      plus = 0;
      if (tuika >= 0)
      {
        no = (int)(tuika / pitch);
        plus = tuika % pitch;
      }
      else
      {
        // Flooring keeps plus between 0 and pitch for negative distances. Example: tuika -5, pitch
        // 20 gives no -1 and plus 15.
        no = (int)Math.Floor(tuika / pitch);
        plus = tuika - (Math.Floor(tuika / pitch) * pitch);
      }
    }

    // 次へまでのチェック
    private async Task<bool> NextCheck()
    {
      // A NaN Tuika means the distance is blank, which blocks every command that goes through this
      // check.
      if (double.IsNaN(Tuika))
      {
        await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputAddingDistance, View.IconType.Error, true);
        return false;
      }

      // 測線名称の取得
      var part = GetPart();
      // A failed name update stops the check before the header is written.
      if (!UpdatePartName(part, Snm))
        return false;

      // The command goes ahead only if HeadWrite reports success.
      return await _model.HeadWrite(Tuika, Snm);
    }

    private async void SettiSel()
    {
      if (!await NextCheck())
        return;

      // Servoの状態によってフェイスを合わせる
      if (ServoManager.ServoState == default(TurnToState))
      {
        // The face is changed only when ServoState equals the default TurnToState value.
        ServoManager.ChangeFace();
      }

      await DirectJump(typeof(OdanSurveySettiSelViewModel));
    }
    private async void Kichi()
    {
      if (!await NextCheck())
        return;

      await DirectJump(typeof(OdanSurveyKichiViewModel));
    }
    private async void NameSet()
    {
      // The popup's result is ignored. The header is saved through NextCheck in either case.
      await Popup.ShowAsync<bool>(PopupType.OdanSurveyNameSet);
      // 保存
      await NextCheck();
    }
    private async void CompIng()
    {
      if (!await NextCheck())
        return;

      // Finishing needs at least one TP. The connection popup opens only after confirmation, and
      // only when connection data exists.
      if (_model.GetTpCnt() > 0)
      {
        // 連続観測を終了しますか？
        var ret = await Popup.ShowAsync<bool>(PopupType.OdanSurveyCompIng);
        if (ret)
        {
          await App.Information(Properties.Resources.Confirm, Properties.Resources.AlertFinishConnectionCreate, View.IconType.Information, true);
          if (_model.GetKessenCnt() > 0)
          {
            // 結線データ入力画面に遷移
            Popup.Show(PopupType.OdanSurveyKessen);
          }
        }
        else
        {
          await App.Error(Properties.Resources.Error, Properties.Resources.AlertOdanCancelConnection, View.IconType.Error, true);
        }
      }
      else
      {
        await App.Error(Properties.Resources.Error, Properties.Resources.AlertOdanObsDataIsNotEnought, View.IconType.Error, true);
      }
    }
    private async void Kessen()
    {
      if (!await NextCheck())
        return;

      // Without connection data there is nothing to edit, so an error is shown instead.
      if (_model.GetKessenCnt() > 0)
      {
        // 結線データ入力画面に遷移
        Popup.Show(PopupType.OdanSurveyKessen);
      }
      else
      {

        await App.Error(Properties.Resources.Error, Properties.Resources.AlertDoCreateConnection, View.IconType.Error, true);
      }
    }

    public void SnmFocused()
    {
      // A name is generated only when Tuika is entered, Snm is empty and auto-naming is on, so
      // typed names are never overwritten.
      if (double.IsNaN(Tuika))
        return;
      if (!Snm.Equals(string.Empty))
        return;
      if (!MakeSnm)
        return;

      // 起点情報をレジストリから取得する。
      var reg = ProjectManager.GetContainer<RegOdan>();

      var pitch = reg.Sta;
      int no;
      double plus;

      //距離を丸める
      var tuika = Tuika;
      // Rounding first keeps the station and remainder consistent with the distance as displayed.
      tuika = RoundUtility.Distance(tuika);

      TuiToSta(pitch, tuika, out no, out plus);
      var fk = reg.FKname;
      string name;

      // With pitch 20, a rounded Tuika of 40 gives FKname followed by "2". A Tuika of 45 gives
      // FKname, "2+" and the remainder 5 as formatted by RndUtil.Numeric.
      if (plus > 0)
      {
        string numText = Melvovex.Calc.RndUtil.Numeric(plus, Digit.One, Rounding.Off).ToString();
        name = string.Format("{0}{1}+{2}", fk, no, numText);
      }
      else
      {
        name = string.Format("{0}{1}", fk, no);
      }
      // Names longer than 12 characters keep only their first 12.
      if (name.Length > 12)
      {
        name = name.Substring(0, 12);
      }
      Snm = name;
    }
  }
}
