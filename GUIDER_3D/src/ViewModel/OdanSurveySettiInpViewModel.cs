/*
 * Edits the setup record of the current TP, in one of three forms chosen by the stored Hoho value.
 * TST takes Snm and Ih, TSK takes Snm with Fs, Ha, Va and Sd, and LV takes Snm and Vd.
 * SettiDataDisp selects the model's current TP and reads its slot 0 into m_Data. It sets m_Teisei
 * when a stored record was found, which decides whether Delete or Prev is offered. Next validates
 * that form, writes m_Data back to slot 0, then jumps to the survey-line check or the observation
 * screen. OnRecord starts a measurement, and the next OnMeasure fills the angles, records the shot
 * and runs Next.
 */
using Melvovex;
using Melvovex.Calc;
using ProjectSally.Model;
using ProjectSally.Ssi;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
  internal class OdanSurveySettiInpViewModel : OdanSurveyViewModel
  {
    #region Propertyの定義
    public string Count
    {
      get { return _count; }
      set { Set(ref _count, value); }
    }
    private string _count;
    public string Snm
    {
      get { return _snm; }
      set { Set(ref _snm, value); }
    }
    private string _snm;

    public double Ih
    {
      get { return _ih; }
      set { Set(ref _ih, value); }
    }
    private double _ih;

    public bool CheckW
    {
      get { return _checkW; }
      set
      {
        Set(ref _checkW, value);
      }
    }
    private bool _checkW;

    public double W
    {
      get { return _w; }
      set { Set(ref _w, value); }
    }
    private double _w;

    public bool UseSessen
    {
      get { return _useSessen; }
      set { Set(ref _useSessen, value); }
    }
    private bool _useSessen;

    public double Fs
    {
      get { return _fs; }
      set { Set(ref _fs, value); }
    }
    private double _fs;

    public double Ha
    {
      get { return _ha; }
      set { Set(ref _ha, value); }
    }
    private double _ha;

    public double Va
    {
      get { return _va; }
      set { Set(ref _va, value); }
    }
    public double _va;

    public double Sd
    {
      get { return _sd; }
      set { Set(ref _sd, value); }
    }
    private double _sd;

    public double Vd
    {
      get { return _vd; }
      set { Set(ref _vd, value); }
    }
    private double _vd;

    //SUB
    public List<string> KnmItems
    {
      get { return _knmItems; }
      set { Set(ref _knmItems, value); }
    }
    /// <summary>
    /// Names offered in the Snm combo box, rebuilt on each OnShown from known points and TP names.
    /// </summary>
    List<string> _knmItems = new List<string>();

    public List<double> FsItems
    {
      get { return _fsItems; }
      set { Set(ref _fsItems, value); }
    }
    List<double> _fsItems = new List<double>();

    public bool IsDirectly
    {
      get { return _isDirectly; }
      set { Set(ref _isDirectly, value); }
    }
    bool _isDirectly = false;
    public bool IsIndirectly
    {
      get { return _isIndirectly; }
      set { Set(ref _isIndirectly, value); }
    }
    bool _isIndirectly = false;
    public bool IsLevel
    {
      get { return _isLevel; }
      set { Set(ref _isLevel, value); }
    }
    bool _isLevel = false;
    public bool IsNotLevel
    {
      get { return _isNotLevel; }
      set { Set(ref _isNotLevel, value); }
    }
    bool _isNotLevel = false;



    #endregion
    // 変数定義
    private OInput_Work m_Data;
    /// <summary>
    /// m_Idx is the TP index shown, and m_Data holds that TP's slot-0 record as read by
    /// SettiDataDisp and written by OnButton5.
    /// </summary>
    private int m_Idx;
    /// <summary>
    /// True when KansokuRead found a stored record. Delete then works and Prev is hidden.
    /// </summary>
    private bool m_Teisei;

    /// <summary>
    /// Set by OnRecord so that only the next measurement is recorded. Any other measurement just
    /// updates Sd.
    /// </summary>
    bool m_IsRecord = false;

    #region コンストラクタ・デストラクタ

    public OdanSurveySettiInpViewModel()
      : base()
    {
    }
    ~OdanSurveySettiInpViewModel()
    {
    }

    #endregion
    #region 開始と終了

    public override void OnShown()
    {
      SetButtonText(0, Properties.Resources.End);
      SetButtonText(1, Properties.Resources.Search);
      SetButtonText(3, Properties.Resources.Delete);

      SetButtonText(4, Properties.Resources.Prev);
      SetButtonText(5, Properties.Resources.Next);

      // Fsコンボボックス用のリストを更新
      var fslist = _model.GetFsList();
      FsItems = fslist;

      // 観測名コンボボックスに設定する値をDBから取得
      var nlist = new List<string>();
      // Known-point names come first, then every non-empty TP name. Null known-point records are
      // skipped.
      for (int i = 0; i < _model.GetKichiCnt(); i++)
      {
        var kichi = _model.KichiRead(i);
        if (kichi != null)
          nlist.Add(kichi.Knm);
      }
      for (int i = 0; i < _model.GetTpNameCnt(); i++)
      {
        var name = _model.GetTpName(i);
        if (!name.Equals(string.Empty))
          nlist.Add(name);
      }
      // リストから6件に制限する
      if (nlist.Count > 6)
        nlist.RemoveRange(0, nlist.Count - 6);

      // Only the last six names are kept. With nine names the first three are removed, so later TP
      // names win over earlier known points.
      KnmItems = nlist;

      // 表示データセット
      SettiDataDisp();

      // 連続観測中であれば測定画面に遷移
      if (_model.GetTrkContinue())
      {
        // Measurement is requested only while continuous observation is on and the stakeout
        // registry has ChangeTracking set.
        if (ProjectManager.GetContainer<RegStakeout>().ChangeTracking)
        {
          Request<InstrumentStatusViewModel>(RequestType.TrkMeasure);
        }
      }
    }

    /// <summary>
    /// 前に戻るボタンクリック時のイベント
    /// </summary>
    public override async void OnButton0()
    { //キャンセル
      // Measurement is stopped before leaving, as in every other button handler except Next, which
      // saves Fs first.
      await StopMeasure();
      
      await DirectJump(typeof(OdanSurveySagyoViewModel));
    }
    //TP検索ボタンクリック
    /// <summary>
    /// 検索ボタンクリック時のイベント
    /// </summary>
    public override async void OnButton1()
    { //TP検索
      await StopMeasure();
      bool ret = await Popup.ShowAsync<bool>(PopupType.OdanSurveyTpSearch);
      if (ret)
      {
        // The chosen id becomes the model's TP index. An id past the stored TPs means a new TP,
        // which starts at setup selection.
        int idx = _model.TpSearch_SelectedId;
        _model.SetTpIdx(idx);
        if (idx < _model.GetTpCnt())
        {
          // 設定値セット
          SettiDataDisp();
        }
        else
        {
          // 新規追加
          await DirectJump(typeof(OdanSurveySettiSelViewModel));
        }
      }
    }

    /// <summary>
    /// 削除ボタンクリック時のイベント
    /// </summary>
    public override async void OnButton3()
    { //削除
      await StopMeasure();

      // Delete is possible only for a stored record.
      if (m_Teisei)
      {
        var ret = await App.Confirm(Properties.Resources.Confirm, Properties.Resources.AlertOdanDeleteTPData, View.IconType.Confirm, true);
        if (ret)
        {
          // 削除
          _model.TpDel(m_Idx);
          // After deletion the same index holds the next TP, if there is one.
          if (m_Idx < _model.GetTpCnt())
          {
            SettiDataDisp();
          }
          else
          {
            // 新規追加
            await DirectJump(typeof(OdanSurveySettiSelViewModel));
          }
        }
      }
    }

    /// <summary>
    /// 前へボタンクリック時のイベント
    /// </summary>
    public override async void OnButton4()
    {
      await StopMeasure();

      // Prev is only for a new record and returns to setup selection.
      if (!m_Teisei)
      {
        await DirectJump(typeof(OdanSurveySettiSelViewModel));
      }
    }

    /// <summary>
    /// 次へボタンクリック時のイベント
    /// </summary>
    public override async void OnButton5()
    {
      // Fs goes into the model's Fs list before validation, so it is kept even when Next is
      // refused.
      _model.SetFsToList(Fs);

      await StopMeasure();

      bool moveToSokusenChk = false;

      // A Hoho outside the three cases skips all validation, and m_Data is written as it was
      // loaded.
      SettiType type = (SettiType)m_Data.Setti.Hoho;
      switch (type)
      {
        case SettiType.TST:
          if (Snm.Equals(string.Empty))
          {
            await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputSetupPointName, View.IconType.Error, true);
            return;
          }
          if (double.IsNaN(Ih))
          {
            await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputInstrumentHeight, View.IconType.Error, true);
            return;
          }
          m_Data.Setti.Snm = Snm;
          // For TST the Ih value is stored in Setti.Fs and the angles and distance are zeroed.
          m_Data.Setti.Fs = Ih;
          m_Data.Setti.Ha = 0;
          m_Data.Setti.Va = 0;
          m_Data.Setti.Sd = 0;
          if (CheckW)
          {
            // The line-width check needs a connected instrument. Without one, the check box is
            // cleared and Next stops.
            if (!ConnectionManager.IsConnected)
            {
              await App.Error(Properties.Resources.ConnectionError, Properties.Resources.AlertOdanCantCheckSurveyLine, View.IconType.Error, true);
              CheckW = false;
              return;
            }
            if (double.IsNaN(W))
            {
              await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputSurveyLineWidth, View.IconType.Error, true);
              return;
            }
            bool sokusenMsgFlg = true;
            // When the last survey-line check used this same form and the same UseSessen, the user
            // may reuse it. Answering yes skips OdanSurveySokusenChkViewModel.
            if (_model.GetSokusenSetti() == SettiType.TST)
            {
              if (UseSessen == _model.GetSokusenSessen())
              {
                var ret = await App.Confirm(Properties.Resources.Confirm, Properties.Resources.AlertUsePrevSurveyLineSetting, View.IconType.Confirm, true);
                if (ret)
                {
                  sokusenMsgFlg = false;
                }
              }
            }
            if (sokusenMsgFlg)
            {
              moveToSokusenChk = true;
            }
          }
          _model.SetSokusenChk(CheckW);
          // A NaN width here only happens with CheckW off, because a NaN width with CheckW on
          // returned earlier. In that case the width 0.1 is stored.
          if (double.IsNaN(W))
            _model.SetSokusenHaba(0.1);
          else
            _model.SetSokusenHaba(W);
          _model.SetSokusenSessen(UseSessen);

          break;

        case SettiType.TSK:
          if (Snm.Equals(string.Empty))
          {
            await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputBacksightName, View.IconType.Error, true);
            return;
          }
          if (double.IsNaN(Fs))
          {
            await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputForesightHeight, View.IconType.Error, true);
            return;
          }
          if (double.IsNaN(Ha))
          {
            await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputHorizontalAngle, View.IconType.Error, true);
            return;
          }
          if (double.IsNaN(Va))
          {
            await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputVerticalAngle, View.IconType.Error, true);
            return;
          }
          if (double.IsNaN(Sd))
          {
            await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputSlopeDistance, View.IconType.Error, true);
            return;
          }
          m_Data.Setti.Snm = Snm;
          m_Data.Setti.Fs = Fs;
          m_Data.Setti.Ha = Ha;
          m_Data.Setti.Va = Va;
          m_Data.Setti.Sd = Sd;
          if (CheckW)
          {
            if (!ConnectionManager.IsConnected)
            {
              await App.Error(Properties.Resources.ConnectionError, Properties.Resources.AlertOdanCantCheckSurveyLine, View.IconType.Error, true);
              CheckW = false;
              return;
            }
            // The base is set with the sessen stored before this call. UseSessen is written to the
            // model only after the checks pass.
            bool sessen = _model.GetSokusenSessen();
            _model.SetSokusenBase(0, Ha, Va, Sd, sessen);
            if (double.IsNaN(W))
            {
              await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputSurveyLineWidth, View.IconType.Error, true);
              return;
            }
            bool sokusenMsgFlg = true;
            if (_model.GetSokusenSetti() == SettiType.TSK)
            {
              if (UseSessen == _model.GetSokusenSessen())
              {
                var ret = await App.Confirm(Properties.Resources.Confirm, Properties.Resources.AlertUsePrevSurveyLineSetting, View.IconType.Confirm, true);
                if (ret)
                {
                  sokusenMsgFlg = false;
                }
              }
            }
            if (sokusenMsgFlg)
            {
              moveToSokusenChk = true;
            }
          }
          // TSK also keeps its Fs in the model as TSK_Fs.
          _model.TSK_Fs = Fs;
          _model.SetSokusenChk(CheckW);
          if (double.IsNaN(W))
            _model.SetSokusenHaba(0.1);
          else
            _model.SetSokusenHaba(W);
          _model.SetSokusenSessen(UseSessen);
          break;

        case SettiType.LV:
          if (Snm.Equals(string.Empty))
          {
            await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputBacksightName, View.IconType.Error, true);
            return;
          }
          if (double.IsNaN(Vd))
          {
            await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputBacksightHeight, View.IconType.Error, true);
            return;
          }
          m_Data.Setti.Snm = Snm;
          // For LV, Vd is stored in Setti.Fs. The survey-line settings in the model are left
          // unchanged.
          m_Data.Setti.Fs = Vd;
          m_Data.Setti.Ha = 0;
          m_Data.Setti.Va = 0;
          m_Data.Setti.Sd = 0;
          break;
      }
      // Every form is marked OsettiD and written back to slot 0 of the current TP.
      m_Data.Knd = Otbl_Knd.OsettiD;

      // TPデータ更新
      await _model.KansokuWrite(0, m_Data);

      // The survey-line check screen comes first only when the check is on and the previous
      // setting was not reused.
      if (moveToSokusenChk)
        await DirectJump(typeof(OdanSurveySokusenChkViewModel));
      else
      {
        await DirectJump(typeof(OdanSurveyKansokuViewModel));
      }
    }

    #endregion

    private void SettiDataDisp()
    {
      m_Idx = _model.GetTpIdx();
      _model.TpDataSet(m_Idx);
      // KansokuRead returning 0 is taken as finding a stored record.
      m_Teisei = _model.KansokuRead(0, out m_Data) == 0;

      SettiType type = (SettiType)m_Data.Setti.Hoho;
      if (m_Teisei)
      {
        Snm = m_Data.Setti.Snm;
        switch (type)
        {
          case SettiType.TST:
            Ih = m_Data.Setti.Fs;
            break;
          case SettiType.TSK:
            Fs = m_Data.Setti.Fs;
            Ha = m_Data.Setti.Ha;
            Va = m_Data.Setti.Va;
            Sd = m_Data.Setti.Sd;
            break;
          case SettiType.LV:
            Vd = m_Data.Setti.Fs;
            break;
        }
        SetButtonText(3, Properties.Resources.Delete);
        SetButtonText(4, string.Empty);
      }
      else
      {
        // 前の観測名から探す
        string nextName = _model.GetNextSnm();
        // A new record starts with the suggested next name, Ih 1, the predicted Fs, and NaN in the
        // other inputs. NaN inputs are rejected by Next.
        Snm = nextName;
        Ih = 1;
        Fs = _model.GetComFs(); // 予測値
        Vd = double.NaN;
        Ha = double.NaN;
        Va = double.NaN;
        Sd = double.NaN;

        SetButtonText(3, string.Empty);
        SetButtonText(4, Properties.Resources.Prev);
      }
      // The survey-line options always come from the model, whether the record is new or stored.
      CheckW = _model.GetSokusenChk();
      UseSessen = _model.GetSokusenSessen();
      W = _model.GetSokusenHaba();
      SetGamen(type);

      // Both numbers are zero-padded to three digits. Index 4 of 12 TPs shows "005 / 012".
      Count = (m_Idx + 1).ToString().PadLeft(3, '0') + " / " + _model.GetTpCnt().ToString().PadLeft(3, '0');
    }
    /// <summary>
    /// For the three known forms, exactly one of IsDirectly, IsIndirectly and IsLevel is true, and
    /// IsNotLevel is the opposite of IsLevel. Any other value leaves all four flags unchanged.
    /// </summary>
    private void SetGamen(SettiType type)
    {
      switch (type)
      {
        case SettiType.TST:
          IsDirectly = true;
          IsIndirectly = false;
          IsLevel = false;
          IsNotLevel = true;
          break;
        case SettiType.TSK:
          IsDirectly = false;
          IsIndirectly = true;
          IsLevel = false;
          IsNotLevel = true;
          break;
        case SettiType.LV:
          IsDirectly = false;
          IsIndirectly = false;
          IsLevel = true;
          IsNotLevel = false;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// A blank Fs becomes 0 when the field loses focus.
    /// </summary>
    public void FsLostFocused()
    {
      if (double.IsNaN(Fs))
      {
        Fs = 0;
      }
    }

    public override async void OnMeasure()
    {
      // Sd follows every measurement, even when nothing is being recorded.
      Sd = MeasureData.SD;
      if (m_IsRecord == true)
      {
        // The flag is reset first, so a later measurement does not record a second time.
        m_IsRecord = false;
        await StopMeasure();
        // The instrument gives angles in radians, and they are converted to DMS for the Ha and Va
        // fields.
        Ha = AngUtil.RadToDms(MeasureData.HA);
        Va = AngUtil.RadToDms(MeasureData.VA);
        await RecAndShot("横断観測", null);
        await Task.Run(() => System.Threading.Thread.Sleep(100));
        // OnButton5 is async void, so Next runs its validation and write without being awaited
        // here.
        OnButton5();
      }
    }

    public override async void OnRecord()
    {
      // Only the flag is set here. The recording itself happens in OnMeasure once the measurement
      // arrives.
      m_IsRecord = true;
      await StartMeasure();
    }
  }
}
