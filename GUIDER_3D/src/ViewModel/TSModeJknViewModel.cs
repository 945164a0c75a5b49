/*
 * Backs a popup that collects a reference point number and name plus a foresight height,
 * exchanging them with the shared TSModeDataModel instance held in _model. OnShown loads the
 * height list and common height, and shows and loads No and Name only when JknInputHasNo is true.
 * Regist writes the values back, sets the popup result to true and hides the popup, while OnClose
 * sets the result to false.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System.Collections.Generic;
using System.Windows;
using WhereSelector = Melvovex.Database.WhereSelector;

namespace ProjectSally.ViewModel
{
  public class TSModeJknViewModel : BasePopupViewModel
  {
    private int _no;
    /// <summary>
    /// 計算点番号を設定/取得
    /// </summary>
    public int No
    {
      get => _no;
      set => Set(ref _no, value);
    }

    private string _name;
    /// <summary>
    /// 計算点名称を設定/取得
    /// </summary>
    public string Name
    {
      get => _name;
      set => Set(ref _name, value);
    }

    private double _fs;
    /// <summary>
    /// 前視標高を設定/取得
    /// </summary>
    public double Fs
    {
      get => _fs;
      set => Set(ref _fs, value);
    }

    private List<double> _fsList;
    /// <summary>
    /// 前視標高のドロップダウンリストを設定/取得
    /// </summary>
    public List<double> FsList
    {
      get => _fsList;
      set => Set(ref _fsList, value);
    }

    private Visibility _coordVisibility;
    /// <summary>
    /// 番号欄の可視属性を設定/取得
    /// </summary>
    public Visibility CoordVisibility
    {
      get => _coordVisibility;
      set => Set(ref _coordVisibility, value);
    }

    /// <summary>
    /// 登録ボタンクリック時のコマンド
    /// </summary>
    public SyncCommand RegistCommand { get; }

    /// <summary>
    /// モデル
    /// </summary>
    private Model.TSModeDataModel _model = Model.TSModeDataModel.Instance();


    /// <summary>
    /// コンストラクタ
    /// 登録ボタンのクリック時の処理を設定し、親クラスの初期化処理を行う
    /// </summary>
    public TSModeJknViewModel() : base(PopupType.RegCoord)
    {
      RegistCommand = new SyncCommand(Regist);
      // The popup is finished through RegistCommand, which sets the result and hides the popup
      // itself.
      UseOk = false;
    }

    /// <summary>
    /// 後視点入力必須(器械点入力時)であるなら、番号欄を表示する
    /// 表示時に計器高を表示できるようにする
    /// </summary>
    public override void OnShown()
    {
      if (_model.JknInputHasNo)
      {
        CoordVisibility = System.Windows.Visibility.Visible;
        No = _model.RegistCoordId;
        Name = _model.RegistCoordName ?? string.Empty;
      }
      else
      {
        // No and Name are not reloaded in this branch, so they keep whatever values they already
        // held.
        CoordVisibility = System.Windows.Visibility.Collapsed;
      }

      // 値を更新し画面に反映
      FsList = _model.GetFsList();
      Fs = _model.GetCommonFs();
      base.OnShown();
    }

    /// <summary>
    /// 登録ボタンクリック時に、計算点番号をモデルに登録する
    /// </summary>
    private async void Regist()
    {
      if (double.IsNaN(No))
      {
        await App.Error(Resources.InputError, Resources.AlertInputReferencePoint);
        return;
      }
      // A missing foresight height shows an error and leaves the popup open with nothing written
      // to the model.
      if (double.IsNaN(Fs))
      {
        await App.Error(Resources.InputError, Resources.AlertInputForesightHeight);
        return;
      }
      _model.RegistCoordId = No;
      // A null Name is stored as an empty string.
      _model.RegistCoordName = Name ?? string.Empty;
      _model.SetCommonFs(Fs);
      _model.SetFsToList(Fs);
      Popup.SetPopupResult(true);
      Popup.Hide();
    }

    /// <summary>
    /// OnClose(キャンセルされたか、ダイアログのバツボタンが押された時に呼ばれる)時に、
    /// 戻り値としてfalseを返す
    /// </summary>
    /// <returns></returns>
    public override bool OnClose()
    {
      Popup.SetPopupResult(false);
      return base.OnClose();
    }
  }
}
