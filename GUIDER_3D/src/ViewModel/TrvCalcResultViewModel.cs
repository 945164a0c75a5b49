/*
 * Backs a popup showing the result of a traverse calculation held by the TrvCalcModel instance.
 * OnShown picks the caption for the current calculation type and calls ShowInfo, which formats the
 * values from GetCalcVal into display strings and then calls DispKakuzu. DispKakuzu builds VData,
 * an ordered list of plot points: known and reference points as triangles, traverse points as
 * circles, each copied with X and Y exchanged. Each item's LineIndex names the earlier list item
 * it connects to, or -1 for none.
 */
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using System;
using System.Collections.Generic;

namespace ProjectSally.ViewModel
{
  internal class TrvCalcResultViewModel : BasePopupViewModel
  {
    private Model.TrvCalcType _currentTrvCalcType;
    /// <summary>
    /// 結果画面の計算タイプ(Heigo:閉合、Housha:放射、Kaiho:開放、Ketugo:結合)を設定/取得
    /// </summary>
    public Model.TrvCalcType CurrentTrvCalcType
    {
      get => _currentTrvCalcType;
      set => Set(ref _currentTrvCalcType, value);
    }

    private string _calcType;
    /// <summary>
    /// 計算種別の文字列を設定/取得
    /// </summary>
    public string CalcType
    {
      get => _calcType;
      set => Set(ref _calcType, value);
    }

    private string _angSum;
    /// <summary>
    /// 水平角合計の文字列を設定/取得
    /// </summary>
    public string AngSum
    {
      get => _angSum;
      set => Set(ref _angSum, value);
    }

    private string _lenSum;
    /// <summary>
    /// 距離合計の文字列を設定/取得
    /// </summary>
    public string LenSum
    {
      get => _lenSum;
      set => Set(ref _lenSum, value);
    }

    private string _cnt;
    /// <summary>
    /// 辺数の文字列を設定/取得
    /// </summary>
    public string Cnt
    {
      get => _cnt;
      set => Set(ref _cnt, value);
    }

    private string _seido;
    /// <summary>
    /// 精度の文字列を設定/取得
    /// </summary>
    public string Seido
    {
      get => _seido;
      set => Set(ref _seido, value);
    }

    private string _angGosa;
    /// <summary>
    /// 閉合水平角の文字列を設定/取得
    /// </summary>
    public string AngGosa
    {
      get => _angGosa;
      set => Set(ref _angGosa, value);
    }

    private string _lenGosa;
    /// <summary>
    /// 閉合距離の文字列を設定/取得
    /// </summary>
    public string LenGosa
    {
      get => _lenGosa;
      set => Set(ref _lenGosa, value);
    }

    private string _exGosa;
    /// <summary>
    /// 東西距離の文字列を設定/取得
    /// </summary>
    public string ExGosa
    {
      get => _exGosa;
      set => Set(ref _exGosa, value);
    }

    private string _eyGosa;
    /// <summary>
    /// 南北距離の文字列を設定/取得
    /// </summary>
    public string EyGosa
    {
      get => _eyGosa;
      set => Set(ref _eyGosa, value);
    }

    private List<TrvCalcVisualData> _vData;
    /// <summary>
    /// 計算結果可視化に使用するデータリストを設定/取得
    /// </summary>
    public List<TrvCalcVisualData> VData
    {
      get => _vData;
      set => Set(ref _vData, value);
    }

    /// <summary>
    /// プロジェクトより引き継ぐモデル
    /// </summary>
    private Model.TrvCalcModel _model = Model.TrvCalcModel.Instance();

    /// <summary>
    /// コンストラクタ
    /// Popupとして親クラスの初期化処理を行う
    /// </summary>
    public TrvCalcResultViewModel() : base(Model.PopupType.TrvCalcResult)
    { }

    /// <summary>
    /// OnShown処理（ヘッダ表示部、観測値表示部、結果表示部を更新する）
    /// </summary>
    public override void OnShown()
    {
      CurrentTrvCalcType = Model.TrvCalcModel.Instance().CurrentTrvCalcType;
      // There is no default branch, so an unlisted type leaves CalcType at its previous text.
      switch (CurrentTrvCalcType)
      {
        case Model.TrvCalcType.Heigo:
          CalcType = Properties.Resources.ClosingTraverse;
          break;
        case Model.TrvCalcType.Housha:
          CalcType = Properties.Resources.RadialTraverse;
          break;
        case Model.TrvCalcType.Kaiho:
          CalcType = Properties.Resources.OpenTraverse;
          break;
        case Model.TrvCalcType.Ketugo:
          CalcType = Properties.Resources.JointTraverse;
          break;
      }
      ShowInfo();
    }

    /// <summary>
    /// 計算結果表示用モデルから情報を取得し、画面に表示する
    /// </summary>
    private void ShowInfo()
    {
      // The out arguments match by position, so their order must follow GetCalcVal; exSum feeds
      // ExGosa, and l becomes the denominator of the precision ratio.
      _model.GetCalcVal(out var angSum, out var lenSum, out var angGosa, out var lenGosa,
      out var exSum, out var eyGosa, out var l, out var cnt);

      // Angles keep four decimals and distances three, formatted with the current culture's
      // decimal separator.
      AngGosa = (angGosa + Model.TrvCalcModel.ZERO).ToString("0.0000");
      LenGosa = (lenGosa + Model.TrvCalcModel.ZERO).ToString("0.000") + "m";
      ExGosa = (exSum + Model.TrvCalcModel.ZERO).ToString("0.000");
      EyGosa = (eyGosa + Model.TrvCalcModel.ZERO).ToString("0.000");
      AngSum = (angSum + Model.TrvCalcModel.ZERO).ToString("0.0000");
      LenSum = (lenSum + Model.TrvCalcModel.ZERO).ToString("0.000") + "m";
      // The count is right-aligned to four characters, e.g. 7 becomes "   7点", and l = 25000 gives
      // "1/ 25000".
      Cnt = string.Format("{0,4}", cnt.ToString()) + "点";
      Seido = string.Format("1/ {0}", l);
      DispKakuzu();
    }

    /// <summary>
    /// 可視化を行うデータを作成し、セットする
    /// </summary>
    private void DispKakuzu()
    {
      // dt supplies the traverse point numbers, which are added in list order.
      var dt = _model.GetPartInfo();
      // A new list is built on every call and assigned to VData at the end; an unmatched type
      // yields an empty list.
      var list = new List<TrvCalcVisualData>();
      // i counts only the points actually found, so each item's Index equals its list position and
      // i - 1 is the item added just before.
      int i = 0;
      switch (_model.CurrentTrvCalcType)
      {
        // Closed traverse: the start point SNo comes first as a filled triangle with no link, then
        // each found point is chained to the one before it; if SNo is missing, the first traverse
        // point gets LineIndex -1.
        case Model.TrvCalcType.Heigo:
          var heigo = new DbTrvHeigoData();
          _model.GetTrvData(ref heigo);

          var hknPnt = new DbCoordinateExt();
          if (_model.GetPnt(heigo.SNo, ref hknPnt))
          {
            // A new object receives the swapped coordinates, so the record filled by GetPnt is
            // left unchanged.
            var hknhPnt = new DbCoordinateExt();
            hknhPnt.X = hknPnt.Y;
            hknhPnt.Y = hknPnt.X;
            hknhPnt.Z = hknPnt.Z;
            list.Add(new TrvCalcVisualData() { Index = i, Caption = hknPnt.No.ToString(), Coordinate = hknhPnt, Design = TrvCalcDesign.Triangle_Fill, Line = TrvCalcConnect.Main, LineIndex = -1 });
            i++;
          }

          foreach (var n in dt.PointNoList)
          {
            var pnt = new DbCoordinateExt();
            if (_model.GetPnt(n, ref pnt))
            {
              var pnth = new DbCoordinateExt();
              pnth.X = pnt.Y;
              pnth.Y = pnt.X;
              pnth.Z = pnt.Z;
              // LineIndex i - 1 chains each point to the previously added item; for the first
              // traverse point, that item is the start point.
              list.Add(new TrvCalcVisualData() { Index = i, Caption = pnt.No.ToString(), Coordinate = pnth, Design = TrvCalcDesign.Circle_Empty, Line = TrvCalcConnect.Main, LineIndex = i - 1 });
              i++;
            }
          }
          break;
        // Radial traverse: KNo is the filled-triangle hub, and every later item, including BNo,
        // links to item 0, forming a star; if KNo is missing, item 0 is whichever point was added
        // first.
        case Model.TrvCalcType.Housha:
          var household = new DbTrvHoushaData();
          _model.GetTrvData(ref household);
          var hxPnt = new DbCoordinateExt();
          if (_model.GetPnt(household.KNo, ref hxPnt))
          {
            var hxhPnt = new DbCoordinateExt();
            hxhPnt.X = hxPnt.Y;
            hxhPnt.Y = hxPnt.X;
            hxhPnt.Z = hxPnt.Z;
            list.Add(new TrvCalcVisualData() { Index = i, Caption = hxPnt.No.ToString(), Coordinate = hxhPnt, Design = TrvCalcDesign.Triangle_Fill, Line = TrvCalcConnect.Main, LineIndex = -1 });
            i++;
          }
          var bPnt = new DbCoordinateExt();
          // The reference point is drawn only when GetPnt succeeds and the record is non-null and
          // valid.
          if (_model.GetPnt(household.BNo, ref bPnt) && bPnt != null && bPnt.IsValid)
          {
            var bhPnt = new DbCoordinateExt();
            bhPnt.X = bPnt.Y;
            bhPnt.Y = bPnt.X;
            bhPnt.Z = bPnt.Z;
            list.Add(new TrvCalcVisualData() { Index = i, Caption = bPnt.No.ToString(), Coordinate = bhPnt, Design = TrvCalcDesign.Triangle_Empty, Line = TrvCalcConnect.Main, LineIndex = 0 });
            i++;
          }
          foreach (var n in dt.PointNoList)
          {
            var pnt = new DbCoordinateExt();
            if (_model.GetPnt(n, ref pnt))
            {
              var pnth = new DbCoordinateExt();
              pnth.X = pnt.Y;
              pnth.Y = pnt.X;
              pnth.Z = pnt.Z;
              list.Add(new TrvCalcVisualData() { Index = i, Caption = pnt.No.ToString(), Coordinate = pnth, Design = TrvCalcDesign.Circle_Empty, Line = TrvCalcConnect.Main, LineIndex = 0 });
              i++;
            }
          }
          break;
        // Open traverse: the reference point BNo, when valid, is drawn first with no link, then
        // SNo links to it, then each point chains onward; without BNo, SNo gets LineIndex -1.
        case Model.TrvCalcType.Kaiho:
          var kaiho = new DbTrvKaihoData();
          _model.GetTrvData(ref kaiho);

          var kknPnt = new DbCoordinateExt();
          if (_model.GetPnt(kaiho.BNo, ref kknPnt) && kknPnt != null && kknPnt.IsValid)
          {
            var kknhPnt = new DbCoordinateExt();
            kknhPnt.X = kknPnt.Y;
            kknhPnt.Y = kknPnt.X;
            kknhPnt.Z = kknPnt.Z;
            list.Add(new TrvCalcVisualData() { Index = i, Caption = kknPnt.No.ToString(), Coordinate = kknhPnt, Design = TrvCalcDesign.Triangle_Empty, Line = TrvCalcConnect.Main, LineIndex = -1 });
            i++;
          }

          DbCoordinateExt dkPnt = new DbCoordinateExt();
          if (_model.GetPnt(kaiho.SNo, ref dkPnt))
          {
            var dknhPnt = new DbCoordinateExt();
            dknhPnt.X = dkPnt.Y;
            dknhPnt.Y = dkPnt.X;
            dknhPnt.Z = dkPnt.Z;
            list.Add(new TrvCalcVisualData() { Index = i, Caption = dkPnt.No.ToString(), Coordinate = dknhPnt, Design = TrvCalcDesign.Triangle_Fill, Line = TrvCalcConnect.Main, LineIndex = i - 1 });
            i++;
          }
          foreach (var n in dt.PointNoList)
          {
            var pnt = new DbCoordinateExt();
            if (_model.GetPnt(n, ref pnt))
            {
              var pnth = new DbCoordinateExt();
              pnth.X = pnt.Y;
              pnth.Y = pnt.X;
              pnth.Z = pnt.Z;
              list.Add(new TrvCalcVisualData() { Index = i, Caption = pnt.No.ToString(), Coordinate = pnth, Design = TrvCalcDesign.Circle_Empty, Line = TrvCalcConnect.Main, LineIndex = i - 1 });
              i++;
            }
          }
          break;
        // Joint traverse: the chain runs Bno, SNo, the traverse points, ENo, then TNo, each linked
        // to the item before it; reference points are drawn as empty triangles, and only when
        // valid.
        case Model.TrvCalcType.Ketugo:
          var ketugo = new DbTrvKetugoData();
          _model.GetTrvData(ref ketugo);
          var bkPnt = new DbCoordinateExt();
          if (_model.GetPnt(ketugo.Bno, ref bkPnt) && bkPnt != null && bkPnt.IsValid)
          {
            var bkhPnt = new DbCoordinateExt();
            bkhPnt.X = bkPnt.Y;
            bkhPnt.Y = bkPnt.X;
            bkhPnt.Z = bkPnt.Z;
            list.Add(new TrvCalcVisualData() { Index = i, Caption = bkPnt.No.ToString(), Coordinate = bkhPnt, Design = TrvCalcDesign.Triangle_Empty, Line = TrvCalcConnect.Main, LineIndex = -1 });
            i++;
          }
          var dktPnt = new DbCoordinateExt();
          if (_model.GetPnt(ketugo.SNo, ref dktPnt))
          {
            var dkthPnt = new DbCoordinateExt();
            dkthPnt.X = dktPnt.Y;
            dkthPnt.Y = dktPnt.X;
            dkthPnt.Z = dktPnt.Z;
            list.Add(new TrvCalcVisualData() { Index = i, Caption = dktPnt.No.ToString(), Coordinate = dkthPnt, Design = TrvCalcDesign.Triangle_Fill, Line = TrvCalcConnect.Main, LineIndex = i - 1 });
            i++;
          }
          foreach (var n in dt.PointNoList)
          {
            var pnt = new DbCoordinateExt();
            if (_model.GetPnt(n, ref pnt))
            {
              var pnth = new DbCoordinateExt();
              pnth.X = pnt.Y;
              pnth.Y = pnt.X;
              pnth.Z = pnt.Z;
              // ENo and TNo are skipped here so they are added once, after the chain; e.g. Bno 1,
              // SNo 2, points 3, 4, 5, 9 with ENo 5 and TNo 9 gives 1, 2, 3, 4, 5, 9 at indices 0
              // to 5, with Bno at -1 and each other LineIndex one less than its index.
              if (n != ketugo.ENo && n != ketugo.TNo)
              {
                list.Add(new TrvCalcVisualData() { Index = i, Caption = pnt.No.ToString(), Coordinate = pnth, Design = TrvCalcDesign.Circle_Empty, Line = TrvCalcConnect.Main, LineIndex = i - 1 });
                i++;
              }
            }
          }
          var enPnt = new DbCoordinateExt();
          if (_model.GetPnt(ketugo.ENo, ref enPnt))
          {
            var enhPnt = new DbCoordinateExt();
            enhPnt.X = enPnt.Y;
            enhPnt.Y = enPnt.X;
            enhPnt.Z = enPnt.Z;
            // ENo links to the last chained point, or to SNo when no intermediate point was found.
            list.Add(new TrvCalcVisualData() { Index = i, Caption = enPnt.No.ToString(), Coordinate = enhPnt, Design = TrvCalcDesign.Triangle_Fill, Line = TrvCalcConnect.Main, LineIndex = i - 1 });
            i++;
          }

          var btPnt = new DbCoordinateExt();
          if (_model.GetPnt(ketugo.TNo, ref btPnt) && btPnt != null && btPnt.IsValid)
          {
            var bthPnt = new DbCoordinateExt();
            bthPnt.X = btPnt.Y;
            bthPnt.Y = btPnt.X;
            bthPnt.Z = btPnt.Z;
            // TNo is added last, and only when valid, linked to whatever item was added just
            // before.
            list.Add(new TrvCalcVisualData() { Index = i, Caption = btPnt.No.ToString(), Coordinate = bthPnt, Design = TrvCalcDesign.Triangle_Empty, Line = TrvCalcConnect.Main, LineIndex = i - 1 });
            i++;
          }
          break;
      }
      // 値を更新
      VData = list;
    }
  }
}
