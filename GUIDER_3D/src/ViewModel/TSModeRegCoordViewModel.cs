/*
 * Backs a popup that chooses the point number and name under which a coordinate is registered in
 * the shared TSModeDataModel instance. OnShown resets the model to id -1 with an empty name and
 * clears No to NaN. Regist may ask before overwriting an existing coordinate, then stores the
 * choice, sets the result to true and hides the popup, while OnClose sets the result to false.
 */
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;

namespace ProjectSally.ViewModel
{
  public class TSModeRegCoordViewModel : BasePopupViewModel
  {
    private double _no;
    /// <summary>
    /// 計算点番号を設定/取得
    /// </summary>
    public double No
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

    /// <summary>
    /// 登録ボタンクリック時のコマンド
    /// </summary>
    public SyncCommand RegistCommand { get; }

    /// <summary>
    /// コンストラクタ
    /// 登録ボタンのクリック時の処理を設定し、親クラスの初期化処理を行う
    /// </summary>
    public TSModeRegCoordViewModel() : base(PopupType.RegCoord)
    {
      RegistCommand = new SyncCommand(Regist);
      UseOk = false;
    }

    public override void OnShown()
    {
      var model = Model.TSModeDataModel.Instance();
      model.RegistCoordId = -1;
      model.RegistCoordName = string.Empty;
      No = Double.NaN;
      Name = string.Empty;
    }

    /// <summary>
    /// 登録ボタンクリック時に、計算点番号をモデルに登録する
    /// 上書き設定が有効かつ同一名がすでに存在する場合は、確認を行う
    /// </summary>
    private async void Regist()
    {
      // With no number entered, the command does nothing and shows no message.
      if (double.IsNaN(No)) return;
      var reg = ProjectManager.GetContainer<RegInput>();

      if (reg.Overwrite)
      {
        // The existing record is looked up by number or by name, following the registration input
        // type.
        var dbCoord = reg.Input == InputType.No ?
        Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen(nameof(DbCoordinateExt.No), No, Comparison.Equal)) :
        Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen(nameof(DbCoordinateExt.Name), Name, Comparison.Equal));
        if (dbCoord != null)
        {
          // Only a record whose X and Y are not deleted (and, for name input, also not empty)
          // triggers the prompt; any other input type never prompts.
          if ((reg.Input == InputType.No && (!dbCoord.X.IsDeleted() && !dbCoord.Y.IsDeleted())) ||
            (reg.Input == InputType.Name && (!dbCoord.X.IsDeleted() && !dbCoord.Y.IsDeleted() && !dbCoord.X.IsEmpty() && !dbCoord.Y.IsEmpty())))
          {
            // The title shows the record padded, e.g. number 12 and name BM1 give "(  12:
            // BM1)"; declining leaves the model untouched and the popup open.
            if (!await App.Warning(Resources.UpdateConfirm + '(' + dbCoord.No.ToString().PadLeft(4) + ':' + dbCoord.Name.PadLeft(16) + ')', Resources.ConfirmUpdateCoord, IconType.Warning))
            {
              return;
            }
          }
        }
      }
      var model = Model.TSModeDataModel.Instance();
      // Convert.ToInt32 rounds to the nearest integer with ties to even, so 3.7 becomes 4 and 2.5
      // becomes 2.
      model.RegistCoordId = System.Convert.ToInt32(No);
      model.RegistCoordName = Name;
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
