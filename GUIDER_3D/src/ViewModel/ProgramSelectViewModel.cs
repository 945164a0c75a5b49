/*
 * Runs the program selection screen: the view binds ProgramCommand, and the ProgramType it
 * supplies is passed through ProgramStart to Program.Start, which launches that program. Besides
 * the command, the view model holds no state.
 */
using ProjectSally.Model;
using ProjectSally.View;

using Microsoft.WindowsAPICodePack.Dialogs;

namespace ProjectSally.ViewModel {
  // Class --------------
  /// <summary>
  /// 【視準分析モード選択：ViewModelクラス】視準分析パターン選択を行います。
  /// </summary>
  public class ProgramSelectViewModel:BaseViewModel {

    //#################################################.
    #region ■ Property.

    /// <summary> 選択したプログラムへ移動するコマンドを取得する。 </summary>
    public SyncCommand<ProgramType> ProgramCommand { get; }

    #endregion

    //#################################################.
    #region ■ Constructor.

    /// <summary>
    /// プログラム起動コマンドを初期化します。
    /// </summary>
    public ProgramSelectViewModel() {
      // The command parameter supplies the ProgramType handed to ProgramStart.
      ProgramCommand = new SyncCommand<ProgramType>( ProgramStart );
    }

    #endregion ----------------------

    //#################################################.
    #region ■ Method.
    /// <summary>
    /// プログラムの起動を行う。
    /// </summary>
    /// <param name="pt">起動プログラム。</param>
    private void ProgramStart(ProgramType pt) {
      Program.Start(pt);
    }
    #endregion ----------------------

  } // Class ----------
} // Namespace ----------
