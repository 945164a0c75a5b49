/*
 * Runs the second-face observation screen of the opposite-side plane survey, where one button set
 * (the P1 menu, _isP2 false) walks through points to observe and another (the P2 menu) searches,
 * ends or picks points. OnShown and SetupList split the current route's points into _pointList,
 * the queue still to observe, and _measuredList, the points already handled, and SetNextData loads
 * the head of the queue into _model. OnMeasure and OnRecord fill the angles and distances and call
 * DoRecode, which validates and writes the point, moves it to _measuredList and loads the next
 * one. When a route runs out, DoRecode moves to the next route or ends the survey. Buttons 4 and 5
 * step backward and forward through the same two lists, and _inputType chooses whether DoRecode
 * first runs the GetVA lookup (1) or records straight from the measurement (9).
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Melvovex.Calc;
using Melvovex.UI.Windows;

using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;

using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

using System;

namespace ProjectSally.ViewModel {
  // Class --------------
  /// <summary>
  /// 【距離測量用：ViewModelクラス】planeSurvey対辺測量の2点目の追加観測を行います。
  /// </summary>
  public class PlaneSurveyF2ViewModel : PlaneSurveyBackSightViewModel {
    //#################################################.
    #region ■ Property.

    //*****************************.
    #region ● Model

    /// <summary>
    /// 追加観測用Modelを取得する。
    /// </summary>
    public PlaneSurveyPointInfoCollimationF2Model Model => _model;
    /// <summary>
    /// Created once in the constructor and then reused: SetNextData, SetNewData and AutoNoSearch
    /// load each point's data into this instance rather than replacing it.
    /// </summary>
    private PlaneSurveyPointInfoCollimationF2Model _model = null;

    /// <summary> SD測定フラグ true:SD使用 </summary>
    public bool IsSDChecked {
      // Reads through to _model, which the constructor creates, so the value follows whatever
      // point is currently loaded.
      get { return _model.IsSDChecked; }
    }

    #endregion

    #endregion

    #region ■ Field.

    /// <summary>
    /// Queue of points still to observe on the current route; the entry at index 0 is the one
    /// handed to SetNextData.
    /// </summary>
    private List<PlaneSurveyPointInfoBaseModel> _pointList = new List<PlaneSurveyPointInfoBaseModel>();
    /// <summary>
    /// Points already handled on this route, oldest first; UpdateList moves the last entry back to
    /// the front of _pointList when stepping back.
    /// </summary>
    private List<PlaneSurveyPointInfoBaseModel> _measuredList = new List<PlaneSurveyPointInfoBaseModel>();
    /// <summary>
    /// Set when DoRecode re-displays the last measured point at the end of an odd route; RemoveList
    /// then stores a copy in _measuredList, and UpdateList steps back without needing points left
    /// in the queue.
    /// </summary>
    private bool _isNewData = false;
    #endregion

    //#################################################.
    #region ■ Constructor.

    /// <summary>
    /// Bindingを行っている画面で表示する追加観測のパターンを初期化します。
    /// </summary>
    public PlaneSurveyF2ViewModel() {

      // The sub-content label binds Model.StrTsuikaiType with this as its source, so
      // RaisePropertyChanged("Model") also refreshes the label text.
      Label tmp = new Label {
        Style = Application.Current.Resources["Label3DStyle"] as Style
      };
      Binding bind3 = new Binding("Model.StrTsuikaiType") { Source = this };
      tmp.SetBinding(ContentControl.ContentProperty, bind3);

      SubContent = tmp;

      _model = new PlaneSurveyPointInfoCollimationF2Model();

      // Flip events arrive through FacadeFlip; Dispose removes this subscription.
      SubscribeSensorEvent(SensorEventType.Flip);
    }

    #endregion ------------------------

    //#################################################.
    #region ■ Method.

    #region ◆ ViewModelBaseMethod

    /// <summary>
    /// リソースの解放を行います。
    /// </summary>
    public override void Dispose() {
      // Undoes the constructor's sensor subscription before the base class releases its own
      // resources.
      UnsubscribeSensorEvent();
      base.Dispose();
    }
    #endregion

    
    /// <summary>
    /// ボタン0のイベントです。<br />
    /// 表示パターンの変更を行います。
    /// </summary>
    public override void OnButton0() {

      // SetSubMenu inverts _isP2, so this button switches between the P1 and P2 menus.
      SetSubMenu();
    }

    /// <summary>
    /// ボタン1のイベントです。<br />
    /// 追加測量終了を行います。
    /// </summary>
    public override async void OnButton1() {
      // In the P2 menu this button ends the whole additional survey; in the P1 menu it ends only
      // the current pairwise observation.
      if( _isP2 ) {
        // Confirmation is asked only when the parent reports empty end data; declining leaves
        // everything unchanged.
        if( _parentModel.IsNullEndData() == true ) {
          if( await App.Confirm( Resources.Confirm, Resources.AlertTsuikaiEnd,
                                 IconType.Confirm, true ) == false ) return;
        }

        // Resets the measurement flags and sets _isP2 true before leaving the screen.
        FlagClear();

        //点名が入力されていないデータを削除
        _parentModel.TsuikaiDataClear();

        await DirectJump( typeof( PlaneSurveyInstPointViewModel ) );
        return;
      }

      //対辺測量追加モードの場合、追加完了確認へ

      if ( _parentModel.CurrentPointList.Any(x => !(x is PlaneSurveyPointInfoBackSightModel) && x.DataType != TsuikaiType.Situation) == false ) return;

      // Three-way prompt: yes runs the accuracy check, no skips it, and cancel (null) aborts at
      // the next line.
      SoundManager.Play( SoundType.TsuikaiSeido);
      bool? res = await App.YesNoCancelAlert(
                                             Resources.TsuikaiAccuracyCheckConfirm,
                                             Resources.AlertTsuikaiAccuracyCheck,
                                             IconType.Confirm, false );
      if( res == null ) return;

      if( res == true ) {
        //精度チェック
        if( await Popup.ShowAsync<bool>( PopupType.PlaneSurveyAccuracyCheck, null,
                                         new PopupType[] { PopupType.PlaneSurveySetting, PopupType.PlaneSurveyPrismSetting } ) == true ) {

          // After a passed check, the next screen depends on SearchPoint: none goes to NextPage,
          // BackSight and BackSightReMeasure points open the back-sight screen, and any other
          // point opens PlaneSurveyViewModel2.
          if( _parentModel.SearchPoint == null ) {
            await NextPage();
          } else {
            if( _parentModel.SearchPoint.TsuikaiType == TsuikaiPointType.BackSight ||
                _parentModel.SearchPoint.TsuikaiType == TsuikaiPointType.BackSightReMeasure ) {
              await DirectJump( typeof( PlaneSurveyBackSightViewModel ) );
            } else {
              await DirectJump( typeof( PlaneSurveyViewModel2 ) );
            }
          }
          // If the check popup returns false, execution falls through to the route test below, the
          // same as answering no.
          return;
        }
      }

      // True means another route remains, so OnShown reloads the lists; otherwise the end data is
      // recorded, rows without a point name are removed and the instrument-point screen opens.
      if ( _model.CheckNextTsuikai() ) {
        // 精度チェックでキャンセルを押下した場合
        OnShown();
      } else {
        _parentModel.RecodeEndData();

        //点名が入力されていないデータを削除
        _parentModel.TsuikaiDataClear();

        await DirectJump( typeof( PlaneSurveyInstPointViewModel ) );
      }
    }

    /// <summary>
    /// ボタン2のイベントです。<br />
    /// 点確認へ
    /// </summary>
    public override void OnButton2() {
      // Button 2 does nothing in the P2 menu, where SetSubMenu also disables it.
      if( _isP2 ) {
        return;
      }

      Popup.Show( PopupType.PlaneSurveyConfirmView, PlaneSurveyInstPointModel.Instance().CurrentStation );
    }

    /// <summary>
    /// ボタン3のイベントです。<br />
    /// 点検索または対辺測量自動モードの場合に対辺自動探索を行います。
    /// </summary>
    public override async void OnButton3() {
      // The P2 menu lets the user pick a point from the list; a cancelled popup returns null and
      // nothing changes.
      if( _isP2 ) {
        PlaneSurveyPointInfoBaseModel sPoint = await Popup.ShowAsync<PlaneSurveyPointInfoBaseModel>( PopupType.PlaneSurveyMeasurePointList );
        if( sPoint == null ) return;

        // SearchPoint and TsuikaiNumber are set first, so the target screen or SetupList starts
        // from the picked point.
        _parentModel.SearchPoint = sPoint;
        _parentModel.TsuikaiNumber = sPoint.TsuikaiNumber;

        // For a point picked while new: route 0 opens PlaneSurveyViewModel2, route 1 rebuilds the
        // list only when _model already holds a recorded point (ID != 0), and other route numbers
        // do nothing here.
        if( _parentModel.IsNewPoint ) {
          switch( sPoint.TsuikaiNumber ) {
            case 0://B観測
              await DirectJump( typeof( PlaneSurveyViewModel2 ) );
              break;
            case 1://操作中から選択の場合、計測値一覧をセットアップ
              if( _model.ID != 0 ) {
                SetupNewList();
              }
              break;
          }
        } else {
          switch( sPoint.TsuikaiNumber ) {
            case 0:
              //(Bs, Bse, Bs(再), Bse(再)はPlaneSurveyBackSightViewModel
              if( sPoint.TsuikaiType == TsuikaiPointType.BackSight ||
                  sPoint.TsuikaiType == TsuikaiPointType.BackSightReMeasure ) {
                await DirectJump( typeof( PlaneSurveyBackSightViewModel ) );
              } else {
                //それ以外はPlaneSurveyViewModel2
                await DirectJump( typeof( PlaneSurveyViewModel2 ) );
              }
              break;
            // Any route other than 0 stays on this screen; OnShown rebuilds the lists around the
            // SearchPoint set above.
            default://B観測以外の場合は点名一覧をセットアップ
              OnShown();
              break;
          }
        }
      } else {
        // In the P1 menu this button runs the automatic opposite-side search instead.
        await DoAutoTsuikai();
      }
    }

    /// <summary>
    /// ボタン4のイベントです。<br />
    /// 観測経路での次の測定点を表示します。
    /// </summary>
    public override async void OnButton4() {
      // Button 4 (Prev) acts only in the P1 menu.
      if( _isP2 ) {
        return;
      }


      // Stepping back: with _pointList [C] and _measuredList [A, B], UpdateList gives _pointList
      // [B, C] and _measuredList [A], and B is loaded into _model.
      if( UpdateList() ) {
        _model.SetNextData( _pointList[0],_parentModel.TsuikaiNumber );
        _inputType = _model.InputType;
      } else {
        // Nothing is left to step back to on this route: route 0 stops, route 1 returns to route
        // 0's screen at the last point of PointList1r, and higher routes reload the previous route
        // through SetPrevList.
        switch( _parentModel.TsuikaiNumber ) {
          case 0:
            return;

          case 1:
            --_parentModel.TsuikaiNumber;
            _parentModel.SetPointList1r();

            _parentModel.SearchPoint = _parentModel.PointList1r.LastOrDefault();

            await PrevPage();
            break;

          default:
            // SetPrevList lowers TsuikaiNumber by one; on success it puts that route's last point
            // at the head of _pointList.
            if( SetPrevList() ) {
              _model.SetNextData( _pointList[0],_parentModel.TsuikaiNumber );
              _inputType = _model.InputType;
            }
            break;
        }
      }
    }

    /// <summary>
    /// ボタン5のイベントです。<br />
    /// 観測経路での次の測定点を表示します。
    /// </summary>
    public override async void OnButton5() {
      // Button 5 (Next) acts only in the P1 menu.
      if( _isP2 ) {
        return;
      }

      //前の画面に戻ったところで再計測した場合のチェック
      if( _model.ID != 0 ) {
        PlaneSurveyPointInfoBaseModel tmp = _parentModel.CurrentPointList
                                                      .Where( x => x.TsuikaiNumber == _parentModel.TsuikaiNumber &&
                                                                   x.SelectCoord.No == _model.SelectCoord.No &&
                                                                   x.DataType == _model.DataType ).FirstOrDefault();
        if( _model.DataCompare( tmp ) == false ) {
          _inputType = 1;
        }
      }

      // Records the loaded point and advances to the next point in the queue.
      await DoRecode( true );
    }

    /// <summary>
    /// ビューからイベント発行時の画面遷移を追加します。
    /// </summary>
    public override void OnShown() {
      // Setting _isP2 true here makes SetSubMenu's toggle end at false, so OnShown always leaves
      // the P1 menu showing.
      _isP2 = true;
      SetSubMenu();


      #region -::計測値一覧をセットアップ::-
      //操作中から選択の場合
      if( _parentModel.IsNewPoint ) {
        // SetupNewList clears IsNewPoint before doing anything else, so its own call back into
        // OnShown takes the other branch.
        SetupNewList();
      } else {
        // With a SearchPoint the route is split around it. Without one the queue is the previous
        // route's points (TsuikaiNumber - 1), reversed on routes 1, 3 and 5; for example, route 3
        // observes route 2's points in reverse order.
        if( _parentModel.SearchPoint != null ) {
          SetupList();
        } else {
          _pointList.Clear();
          _measuredList.Clear();
          _pointList = _model.GetTsuikaiNumberList( _parentModel.TsuikaiNumber - 1, false );

          switch( _parentModel.TsuikaiNumber ) {
            case 1:
            case 3:
            case 5:
              _pointList.Reverse();
              break;
          }

        }
        // An empty queue leaves _model holding whatever it had before.
        if( _pointList.Count != 0 ) {

          _model.SetNextData( _pointList[0],_parentModel.TsuikaiNumber );
          _inputType = _model.InputType;
        }
      }
      #endregion

      //全てのプロパティがUPDATEされ画面が再描画される
      RaisePropertyChanged("Model");
    }

    /// <summary>
    /// 測定の開始と停止を処理を行います。
    /// </summary>
    public override async void OnMeasure() {
      // _isRecode is set by OnRecord when a required distance is missing, and this branch
      // completes that pending record.
      if( _isRecode ) {
        // 9 marks a record taken from the measurement; DoRecode plays the RecData sound only for
        // this value.
        _inputType = 9;

        //SDを使用する場合
        if( _model.IsSDChecked && _model.IsNeedDistance ) {
          if( _isReMeasure ) {//SD再測定
            await StopMeasure();
            _model.SD2 = MeasureData.SD;
            _isReMeasure = false;
          } else {
            //再測定終了
            if( double.IsNaN( _model.SD1 ) || double.IsNaN( _model.SD2 ) ) {
              _model.SD1 = MeasureData.SD;
              //SD2を未入力で使用の場合SD2にSD１をセットして終了する
              if( _model.IsSD2ReadOnly == false ) {
                _isReMeasure = true;
                return;
              }
            }
          }
        }
        // Angles arrive in radians and are stored in DMS; VA is taken only when the point needs a
        // vertical angle.
        _model.HA = AngUtil.RadToDms( MeasureData.HA );
        if( _model.IsNeedVertical ) {
          _model.VA = AngUtil.RadToDms( MeasureData.VA );
        }
        // Measuring stops before the write; _isSD1 is reset so the next free measurement starts
        // again at SD1.
        await StopMeasure();
        await DoRecode();
        _isRecode = false;
        _isSD1 = true;

      } else {//予測点へ移動後SDを計る場合

        //SDを使用する場合
        if( _model.IsSDChecked && _model.IsNeedDistance ) {
          // Outside a record, each reading fills SD1 when SD2 is read-only; otherwise readings
          // alternate SD1, SD2, SD1, and so on, toggled by _isSD1.
          if( _model.IsSD2ReadOnly ) {
            _model.SD1 = MeasureData.SD;
          } else {
            _model.SD1 = _isSD1 ? MeasureData.SD : _model.SD1;
            _model.SD2 = !_isSD1 ? MeasureData.SD : _model.SD2;
            _isSD1 = !_isSD1;
          }
        }
      }
    }

    /// <summary>
    /// 記録処理
    /// </summary>
    public override async void OnRecord() {

      // First identifies which point was sighted from the current angles; a failed search or a
      // cancelled choice stops the record.
      if( await AutoNoSearch( MeasureData.HA,MeasureData.VA ) == false ) return;

      //SDを使用する場合
      if( _model.IsSDChecked && _model.IsNeedDistance &&
        ( double.IsNaN( _model.SD1 ) ||
          ( _model.IsSD2ReadOnly == false && double.IsNaN( _model.SD2 ) ) ) ) {

        // A required distance is missing, so measuring starts and OnMeasure finishes the record.
        _isRecode = true;
        // When SD1 already holds a value, the next reading is routed to SD2.
        _isReMeasure = !double.IsNaN( _model.SD1 );//SD1に数値が存在する場合、再測定
        await StartMeasure();

      } else {//走査解析をしない場合は、記録ボタンのみ有効
        // Only angles still NaN are filled from the measurement, so angles already in the model
        // are kept.
        _inputType = 9;
        if( double.IsNaN( _model.HA ) ) {
          _model.HA = AngUtil.RadToDms( MeasureData.HA );
        }

        if( double.IsNaN( _model.VA ) ) {
          _model.VA = AngUtil.RadToDms( MeasureData.VA );
        }

        await StopMeasure();

        await DoRecode();
      }
    }

    /// <summary>
    /// 面１画面用Flip処理実装部
    /// </summary>
    protected override void FacadeFlip(bool e)
    {
       // Flip events are forwarded only once _model exists.
       if (_model != null) {
           OnF1Filp(e);

       }
       

    }

    /// <summary>
    /// 対辺ＰＤＡ画面用Flip処理実装部
    /// </summary>
    protected override async void DataChange() {
      //次の点を求める、終わったら点名一覧の先頭に戻る
      PlaneSurveyPointInfoBaseModel sPoint = SearchPoint(_parentModel.TsuikaiNumber + 1);
      // Looks on the next route first; if nothing is found, wraps around to route 0, and if that
      // also finds nothing, returns without changing anything.
      if( sPoint == null ) {
        sPoint = SearchPoint( 0 );
      }
      if( sPoint == null ) return;

      // Route 0 opens the back-sight screen or PlaneSurveyViewModel2 according to the point type;
      // other routes reload this screen through OnShown.
      _parentModel.SearchPoint = sPoint;
      _parentModel.TsuikaiNumber = sPoint.TsuikaiNumber;

      switch( sPoint.TsuikaiNumber ) {
        case 0:
          //(Bs, Bse, Bs(再), Bse(再)はPlaneSurveyBackSightViewModel
          if( sPoint.TsuikaiType == TsuikaiPointType.BackSight ||
              sPoint.TsuikaiType == TsuikaiPointType.BackSightReMeasure ) {
            await DirectJump( typeof( PlaneSurveyBackSightViewModel ) );
          } else {
            //それ以外はPlaneSurveyViewModel2
            await DirectJump( typeof( PlaneSurveyViewModel2 ) );
          }
          break;
        default:
          OnShown();
          break;
      }
    }

    /// <summary>
    /// 指定した経路、指定した種類の次の点を返します。
    /// </summary>
    /// <param name="tsukainumber">追加測量経路番号</param>
    /// <returns></returns>
    private PlaneSurveyPointInfoBaseModel SearchPoint( int tsukainumber ) {

      // A BackSight model looks for the BackSightReMeasure point and a Collimation model for the
      // CollimationReMeasure point with the same Order; other types skip this step. Example: a
      // Collimation model with Order 2 on route 3 first looks for CollimationReMeasure Order 2,
      // then for Collimation Order 2.
      TsuikaiPointType SearchtsuikaiType = TsuikaiPointType.BackSightReMeasure;
      List<PlaneSurveyPointInfoBaseModel> sList = new List<PlaneSurveyPointInfoBaseModel>();

      switch( _model.TsuikaiType ) {
        case TsuikaiPointType.BackSight://BS, BS(再)
          sList = _parentModel.CurrentPointList
                              .Where( x => x.TsuikaiNumber == tsukainumber &&
                                           x.TsuikaiType == SearchtsuikaiType &&
                                           x.Order == _model.Order )
                              .ToList();
          break;

        case TsuikaiPointType.Collimation://B, B(再)
          SearchtsuikaiType = TsuikaiPointType.CollimationReMeasure;
          sList = _parentModel.CurrentPointList
                              .Where( x => x.TsuikaiNumber == tsukainumber &&
                                           x.TsuikaiType == SearchtsuikaiType &&
                                           x.Order == _model.Order )
                              .ToList();
          break;
      }

      if( sList.Count > 0 ) {
        return sList[0];
      } else {
        sList = _parentModel.CurrentPointList
                            .Where( x => x.TsuikaiNumber == tsukainumber &&
                                         x.TsuikaiType == _model.TsuikaiType &&
                                         x.Order == _model.Order )
                            .ToList();
        if( sList.Count > 0 ) {
          return sList[0];
        }
      }
      return null;
    }

    /// <summary>
    /// データベースへ登録します。
    /// </summary>
    private async Task<bool> DoRecode( bool isNext = false ) {

      #region ---------- ■ 入力チェックと文言を設定する。 -----

      // Checks run in order (coordinate, HA, VA and the F2 check, then distances); the first
      // failure shows an error and returns false before anything is written.
      if( _model.SelectCoord == null ) {
        await App.Error( Resources.InputError, Resources.AlertSelectObservePoint, IconType.Error, true );
        return false;
      }
      if( double.IsNaN( _model.HA ) ) {
        await App.Error( Resources.InputError, Resources.AlertMeasHorizontalAngle, IconType.Error, true );
        return false;
      }

      if( _model.IsNeedVertical ) {
        if( double.IsNaN( _model.VA ) ) {
          await App.Error( Resources.InputError, Resources.AlertMeasVerticalAngle, IconType.Error, true );
          return false;
        }

        //V0 + F2 = 180で再測定された場合に比較
        if ( _model.ID == 0) {   // 記録モードか
          if ( !_model.CheckF2Data() ) {
            await App.Error( Resources.InputError, Resources.AlertMeasureF2, IconType.Error, true );
            return false;
          }
        }
      }

      //SDを使用する場合
      if( _model.IsSDChecked && _model.IsNeedDistance ) {
        // Only SD1 is required when SD2 is read-only; otherwise both SD1 and SD2 are required.
        bool res = true;
        if( _model.IsSD2ReadOnly ) {
          if( double.IsNaN( _model.SD1 ) ) res = false;
        } else {
          if( double.IsNaN( _model.SD1 ) || double.IsNaN( _model.SD2 ) ) res = false;
        }
        if( res == false ) {
          await App.Error( Resources.InputError, Resources.AlertMeasDistance, IconType.Error, true );
          return false;
        }
      }


      //自動点検索有りで使用時、データベースを検索する前に測定データからセットする為300ミリ秒待つ
      await Task.Run(() => System.Threading.Thread.Sleep(300));


      //自動点検索有りでの記録時にのみ、計測点を捜索
      if( _inputType == 1 ) {
        // The GetVA lookup runs only for _inputType 1; a failure beeps and aborts before writing.
        if( !_model.GetVA() ) {
          SoundManager.Play( SoundType.Beep );
          await App.Error( Resources.SearchError, Resources.AlertTsuikaiDataFailed, IconType.Error, true );
          return false;
        }
      }

      #endregion ---------- 入力チェックと文言を設定する。 -----

      // Writes with the current _inputType and type; a failure aborts before either list changes.
      if( !_model.RecodeCollimationData( _inputType, _model.TsuikaiType ) ) {
        await App.Error( Resources.InputError, Resources.AlertFailedToRegistDatabase, IconType.Error, true );
        return false;
      }
      if( _inputType == 9 ) SoundManager.Play( SoundType.RecData );

      // Moves the recorded point from the queue to _measuredList, matched by coordinate number and
      // data type.
      RemoveList(_model);


      // If points remain, the next one is loaded and the flip handling runs for it.
      if( _pointList.Count != 0 ) {
        _model.SetNextData( _pointList[0], _parentModel.TsuikaiNumber );
        _inputType = _model.InputType;

        OnF1Filp(null);
        return true;
      }

      // The route is finished at this point. With automatic ending, number = TsuikaiNumber / 2 +
      // 1, so routes 1, 3 and 5 give 1, 2 and 3 by integer division (3 / 2 + 1 = 2) and play the
      // matching sound.
      RegTsuikai reg = ProjectManager.GetContainer<RegTsuikai>();
      if( reg.IsTsuikaiEndAuto ) {

        int number = _parentModel.TsuikaiNumber / 2 + 1;
        switch( _parentModel.TsuikaiNumber ) {
          case 1:
          case 3:
          case 5:
            if( number == 1 ) SoundManager.Play( SoundType.Tsuikai1 );
            if( number == 2 ) SoundManager.Play( SoundType.Tsuikai2 );
            if( number == 3 ) SoundManager.Play( SoundType.Tsuikai3 );
            break;
        }


        // True means another route follows. Otherwise, when data other than back sights and
        // situation points exists, the accuracy check is offered as in OnButton1.
        if( _model.SetNextTsuikai( reg.IsTsuikaiEndAuto ) ) {
          OnShown();
        } else {
          if( _parentModel.CurrentPointList.Any(x => !(x is PlaneSurveyPointInfoBackSightModel) && x.DataType != TsuikaiType.Situation) ) {
            //精度チェック
            SoundManager.Play( SoundType.TsuikaiSeido );
            bool? ret = await App.YesNoCancelAlert(
                          Resources.TsuikaiAccuracyCheckConfirm,
                          Resources.AlertTsuikaiAccuracyCheck,
                          IconType.Confirm, false );
            // Unlike OnButton1, answering no, cancelling or failing the check here all fall
            // through to ending the survey.
            if( ret == true ) {
              //精度チェック
              if( await Popup.ShowAsync<bool>( PopupType.PlaneSurveyAccuracyCheck, null,
                                               new PopupType[] { PopupType.PlaneSurveySetting,
                                                                 PopupType.PlaneSurveyPrismSetting } ) == true ) {

                if( _parentModel.SearchPoint == null ) {
                  await NextPage();
                } else {
                  if( _parentModel.SearchPoint.TsuikaiType == TsuikaiPointType.BackSight ||
                      _parentModel.SearchPoint.TsuikaiType == TsuikaiPointType.BackSightReMeasure ) {
                    await DirectJump( typeof( PlaneSurveyBackSightViewModel ) );
                  } else {
                    await DirectJump( typeof( PlaneSurveyViewModel2 ) );
                  }
                }

                return true;
              }
            }
          }
          _parentModel.RecodeEndData();
          _parentModel.TsuikaiDataClear();
          await DirectJump( typeof( PlaneSurveyInstPointViewModel ) );
        }
      } else {

        // Without automatic ending, CheckNoEndNextTsuikai decides whether to reload. If not,
        // routes 1, 3 and 5 re-display the last measured non-back-sight point, and even routes try
        // SetNextTsuikai(false).
        if( _model.CheckNoEndNextTsuikai() ) {
          OnShown();
        } else {

          //結果を表示して、最後に計測したデータを表示する（Ｂ観測より後の場合)
          if( _parentModel.TsuikaiNumber == 1 || _parentModel.TsuikaiNumber == 3 || _parentModel.TsuikaiNumber == 5 ) {

            // LastOrDefault picks the most recently handled entry, skipping BackSight points.
            PlaneSurveyPointInfoBaseModel item = _measuredList
                                    .Where( x => x.TsuikaiType != TsuikaiPointType.BackSight )
                                    .LastOrDefault();
            if( item != null ) {
              _model.SetNewData( item, _parentModel.TsuikaiNumber );
              RaisePropertyChanged( "Model" );
              // Marks this as a re-display, so the next RemoveList stores a copy and UpdateList
              // steps back differently.
              _isNewData = true;
            }
          } else {
            if( _model.SetNextTsuikai( false ) ) {
              OnShown();
            }
          }
        }
      }

      return true;
    }


    /// <summary>
    /// Ａ５２オン時の自動点検索を行います。
    /// </summary>
    private async Task<bool> AutoNoSearch( double ha, double va ) {
      // GetTsuikaiNumber fills sameList with the candidates matching the angles, given the points
      // already measured; false means no match.
      List<PlaneSurveyPointInfoBaseModel> sameList = new List<PlaneSurveyPointInfoBaseModel>();

      if( _model.GetTsuikaiNumber( ha, va, ref sameList, _measuredList ) == false ) {
        SoundManager.Play( SoundType.TsuikaiData );
        await App.Error( Resources.SearchError, Resources.AlertTsuikaiDataFailed, IconType.Error, true );
        return false;
      }

      //検索結果が１件以上ある場合は選択させる
      PlaneSurveyPointInfoBaseModel result = sameList[0];
      // Several candidates are offered in a popup, and cancelling it stops the record; a single
      // candidate is used directly.
      if( sameList.Count > 1 ) {
        SoundManager.Play( SoundType.TsuikaiSame );
        result = await Popup.ShowAsync<PlaneSurveyPointInfoBaseModel>( PopupType.PlaneSurveyCheckPointList, sameList );
        if( result == null ) {
          return false;
        }
      }

      //前の画面に戻ったところで再計測した場合のチェック
      //２回目は距離の入力フラグが解除される
      if( _model.ID != 0 ) {
        // When _model was already recorded, its ID becomes the stored row's ID for the chosen
        // point on this route, or 0 if that point has none, so DoRecode's ID == 0 test follows the
        // chosen point.
        PlaneSurveyPointInfoBaseModel tmp = _parentModel.CurrentPointList
                                      .Where( x => x.TsuikaiNumber == _parentModel.TsuikaiNumber &&
                                                   x.SelectCoord.No == result.SelectCoord.No &&
                                                   x.DataType == result.DataType ).FirstOrDefault();
        if( tmp == null ) _model.ID = 0;
        else _model.ID = tmp.ID;
      }


      // Only the identity fields change; the measured angles and distances already in _model stay.
      _model.SelectCoord = result.SelectCoord;
      _model.TsuikaiType = result.TsuikaiType;
      _model.DataType = result.DataType;

      return true;
    }

    /// <summary>
    ///  一覧をセットアップを行います。
    /// </summary>
    private void SetupNewList() {
      // Cleared first because OnShown calls back into this method while IsNewPoint is true;
      // without this the two would call each other repeatedly.
      _parentModel.IsNewPoint = false;

      if( _parentModel.SearchPoint == null ) {
        OnShown();
        return;
      }
      // If the searched point heads the queue already recorded (ID != 0) and others follow, it is
      // moved to _measuredList so an unrecorded point comes first.
      SetupList();
      if( _pointList.Count > 1 ) {
        if( _pointList[0].ID != 0 ) {
          RemoveList( _pointList[0] );
        }
      }

      if( _pointList.Count > 0 ) {
        _model.SetNextData( _pointList[0],_parentModel.TsuikaiNumber );
        _inputType = _model.InputType;
      }
    }

    /// <summary>
    ///  計測値一覧をセットアップを行います。
    /// </summary>
    private void SetupList() {
      // tsuikaiList holds the rows stored for this route; tmpList is route 0's list, used as the
      // order template and reversed on routes 1, 3 and 5.
      List<PlaneSurveyPointInfoBaseModel> tsuikaiList = _model.GetTsuikaiNumberList( _parentModel.TsuikaiNumber, true );
      List<PlaneSurveyPointInfoBaseModel> tmpList = _model.GetTsuikaiNumberList( 0, true );

      if( _parentModel.TsuikaiNumber == 1 || _parentModel.TsuikaiNumber == 3 || _parentModel.TsuikaiNumber == 5 ) {
        tmpList.Reverse();
      }

      //Bs,Bs(再)が未測定だった場合
      if( tsuikaiList.Count != tmpList.Count ) {
        //データが入ってないことを意味する点名一覧と順番一覧のマージリストを作成
        List<PlaneSurveyPointInfoBaseModel> mergeList = new List<PlaneSurveyPointInfoBaseModel>();
        foreach( PlaneSurveyPointInfoBaseModel item in tmpList ) {
          // Each template Order takes its stored row or, when none exists, a new collimation entry
          // copied from the template and assigned to this route.
          PlaneSurveyPointInfoBaseModel info = tsuikaiList.Where( x => x.Order == item.Order ).FirstOrDefault();
          if( info != null ) {
            mergeList.Add( info );
          } else {
            PlaneSurveyPointInfoCollimationModel tmp = new PlaneSurveyPointInfoCollimationModel {
              Order = item.Order,
              DataType = item.DataType,
              TsuikaiType = item.TsuikaiType,
              SelectCoord = item.SelectCoord,
              TsuikaiStationID = item.TsuikaiStationID,
              TsuikaiNumber = _parentModel.TsuikaiNumber,
            };
            mergeList.Add( tmp );
          }
        }
        tsuikaiList = mergeList;

      } else {
        // When the counts match, the stored list is reversed on odd routes instead.
        switch( _parentModel.TsuikaiNumber ) {
          case 1:
          case 3:
          case 5:
            tsuikaiList.Reverse();
            break;
        }
      }

      _pointList.Clear();
      _measuredList.Clear();
      bool IsChange = true;
      foreach( PlaneSurveyPointInfoBaseModel item in tsuikaiList ) {
        if( IsChange == false ) {
          _pointList.Add( item );
          continue;
        } else {
          // Requires a non-null SearchPoint; callers check this first. Before the searched ID,
          // unrecorded rows go to the queue and recorded ones to _measuredList; the searched row
          // and all that follow join the queue. Example: IDs [5, 0, 7, 8] with SearchPoint 7 give
          // _measuredList [5] and _pointList [0, 7, 8].
          if( _parentModel.SearchPoint.ID == item.ID ) {
            _pointList.Add( item );
            IsChange = false;
            continue;
          }
          if( item.ID == 0 ) {
            _pointList.Add( item );
          } else {
            _measuredList.Add( item );
          }
        }
      }

      // Cleared so later OnShown calls take the previous-route path.
      _parentModel.SearchPoint = null;
    }

    /// <summary>
    /// リストから該当のデータを削除し計測済みリストに登録します。
    /// </summary>
    /// <param name="model">削除対象のデータ</param>
    private void RemoveList( PlaneSurveyPointInfoBaseModel model ) {
      // Only the first match by coordinate number and data type moves; if none matches, a copy is
      // kept only during a re-display.
      if( model == null ) return;

      for( int i = 0;i < _pointList.Count;i++ ) {
        if( model.SelectCoord.No == _pointList[i].SelectCoord.No &&
            model.DataType == _pointList[i].DataType ) {
          _measuredList.Add( _pointList[i] );
          _pointList.RemoveAt( i );
          return;
        }
      }

      //新規データ
      if( _isNewData ) {
        // Stores what CopyData returns rather than _model itself, which is reloaded for later
        // points.
        PlaneSurveyPointInfoBaseModel tmp = _model.CopyData( model );
        _measuredList.Add( tmp );
      }
    }

    /// <summary>
    /// リストを調整します。
    /// </summary>
    /// <returns>true:成功 false：失敗(前の点に戻れない)</returns>
    private bool UpdateList() {
      //新規入力の場合は一つ戻る
      if( _isNewData ) {
        // During a re-display the step back happens even when the queue is empty, and the flag is
        // cleared.
        if( _measuredList.Count > 0 ) {
          _pointList.Insert( 0,_measuredList[_measuredList.Count - 1] );
          _measuredList.RemoveAt( _measuredList.Count - 1 );
        }
        _isNewData = false;
      } else {
        //リストの残が無い、一覧リストが無い場合は折り返さない
        if( _pointList.Count == 0 || _measuredList.Count == 0 ) {
          return false;
        }
        _pointList.Insert( 0,_measuredList[_measuredList.Count - 1] );
        _measuredList.RemoveAt( _measuredList.Count - 1 );
      }

      return true;
    }

    /// <summary>
    /// 経路をここから開始時の観測点残リストを作成します。
    /// </summary>
    /// <returns>true:成功 false：失敗（再計測が無い又は最初の経路ではない）</returns>
    private bool SetPrevList() {
      // Decremented before the lookup and left decremented even when it fails. On success, route 2
      // with [A, B, C] gives _pointList [C] and _measuredList [A, B].
      _parentModel.TsuikaiNumber--;

      List<PlaneSurveyPointInfoBaseModel> tsuikaiList = _parentModel.GetTsuikaiNumberList( _parentModel.TsuikaiNumber );

      if( tsuikaiList.Count != 0 ) {
        _measuredList.Clear();
        _pointList.Clear();
        PlaneSurveyPointInfoBaseModel item = tsuikaiList.LastOrDefault();
        if( item != null ) {
          //一覧の最後のセット
          _pointList.Add( item );
          //取得したリストから該当と一致する項目を削除
          tsuikaiList.RemoveAt( tsuikaiList.Count - 1 );
          //残りを計測済リストにセット
          _measuredList = tsuikaiList;
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// 各フラグをクリアします。
    /// </summary>
    private void FlagClear() {
      // _inputType 1 makes the next record run the GetVA lookup, and _isSD1 makes the next free
      // reading fill SD1.
      _isP2 = true;
      _inputType = 1;
      _isSD1 = true;
      _isRecode = false;
      _isReMeasure = false;
    }

    /// <summary>
    /// ボタンのサブメニューを表示を切り替えます。
    /// </summary>
    private void SetSubMenu() {
      // True shows the P2 menu (search enabled; insert and delete shown but disabled); false shows
      // the P1 observation menu.
      _isP2 = !_isP2;

      if( _isP2 ) {
        SetButtonText( 0 ,"P1→");
        SetButtonText( 1 ,Resources.End );
        SetButtonText( 2 ,"" );
        SetButtonText( 3 ,Resources.Search );
        SetButtonText( 4 ,Resources.Insert );
        SetButtonText( 5 ,Resources.Delete );
        SetButtonEnabled( 2 ,false );
        SetButtonEnabled( 3 ,true );
        SetButtonEnabled( 4 ,false );
        SetButtonEnabled( 5 ,false );
      } else {
        SetButtonText( 0 ,"P2→" );
        SetButtonText( 1 ,Resources.EndPairwise );
        SetButtonText( 2 ,Resources.ConfirmView );
        SetButtonText( 3 ,Resources.Auto );
        SetButtonText( 4 ,Resources.Prev );
        SetButtonText( 5 ,Resources.Next );
        SetButtonEnabled( 2 ,true );

        // Auto is enabled only while route 0 has fewer than two BackSight or Collimation points;
        // for example, one of each makes 2 and disables it.
        if( _parentModel.CurrentPointList.Count(x => x.TsuikaiNumber == 0 && 
                                              (x.TsuikaiType == TsuikaiPointType.BackSight || x.TsuikaiType == TsuikaiPointType.Collimation)) < 2 ) 
          SetButtonEnabled( 3 ,true );
        else
          SetButtonEnabled( 3 ,false );

        SetButtonEnabled( 4 ,true );
        SetButtonEnabled( 5 ,true );
      }
    }

    #endregion ------------------------
  }
}
