/*
 * Drives a re-measure screen in a pairwise survey workflow, building on the back-sight view model
 * and holding a re-measure model that is the data source for the screen. OnRecord and OnMeasure
 * fill that model's horizontal and vertical angles and one or two slope distances from the
 * sensor's MeasureData. DoRecode checks those values, writes a collimation record, then either
 * loads the next data or ends with an accuracy-check popup and a jump to another screen. The
 * inherited flags _isP2, _isRecode, _isReMeasure, _isSD1 and _inputType are shared state across
 * all handlers, and _isP2 decides what each soft button does.
 */
using Melvovex.Calc;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;
using ProjectSally.View.UserControls;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Melvovex.Media.Media3D;

namespace ProjectSally.ViewModel
{
	public class PlaneSurveyReMeasureViewModel : PlaneSurveyBackSightViewModel
	{
		private PlaneSurveyPointInfoReMeasureModel _model = null;
		public PlaneSurveyPointInfoReMeasureModel Model { get { return _model; } }
		public bool IsSDChecked
		{
			get
			{
				return _model.IsSDChecked;
			}
		}

		/// <summary>
		/// The label binds to Model.StrTsuikaiType with this view model as source, so it refreshes
		/// whenever "Model" is raised, as OnShown and DataChange do. Flip sensor events stay
		/// subscribed until Dispose.
		/// </summary>
		public PlaneSurveyReMeasureViewModel()
		{
			Label label = new Label() { Style = Application.Current.Resources["Label3DStyle"] as Style };
			Binding binding = new Binding("Model.StrTsuikaiType") { Source = this };
			label.SetBinding(ContentControl.ContentProperty, binding);
			SubContent = label;
			_model = new PlaneSurveyPointInfoReMeasureModel();
			SubscribeSensorEvent(SensorEventType.Flip);
		}

		public override void Dispose()
		{
			UnsubscribeSensorEvent();
			base.Dispose();
		}

		public override void OnButton0()
		{
			SetSubMenu();
		}

		/// <summary>
		/// On the P2 page ending is refused. On P1 the end data is saved first, and the screen
		/// jumps only if the accuracy check returns true and a search point exists; back-sight
		/// types go to the back-sight screen, all other types go to PlaneSurveyViewModel2.
		/// </summary>
		public async override void OnButton1()
		{
			if (_isP2)
			{
				await App.Error(Resources.Confirm, Resources.AlertTsuikaiDoNotEnd, IconType.Error, true);
				return;
			}
			_parentModel.RecodeEndData();
			if (await BaseViewModel.Popup.ShowAsync<bool>(PopupType.PlaneSurveyAccuracyCheck, null, new PopupType[] { PopupType.PlaneSurveySetting, PopupType.PlaneSurveyPrismSetting }))
			{
				if (_parentModel.SearchPoint != null)
				{
					if (_parentModel.SearchPoint.TsuikaiType == TsuikaiPointType.BackSight ||
						_parentModel.SearchPoint.TsuikaiType == TsuikaiPointType.BackSightReMeasure)
					{
						await DirectJump(typeof(PlaneSurveyBackSightViewModel));
					}
					else
					{
						await DirectJump(typeof(PlaneSurveyViewModel2));
					}
				}
			}
		}

		/// <summary>
		/// On P2 the instrument is turned with TrunToBack(true). After a failure it stops with an
		/// error; after success it turns with TrunTo only if the user confirms.
		/// </summary>
		public async override void OnButton2()
		{
			if (_isP2)
			{
				bool result = await _model.TrunToBack(true);
				if (!result)
				{
					await App.Error(Resources.Confirm, Resources.AlertFailedTrun, IconType.Error, true);
					return;
				}
				if(await App.Confirm(Resources.Confirm, Resources.AlertCheckBS, IconType.Confirm))
				{
					await _model.TrunTo();
				}
			}
			else
			{
				BaseViewModel.Popup.Show(PopupType.PlaneSurveyConfirmView, PlaneSurveyInstPointModel.Instance().CurrentStation);
			}
		}

		public async override void OnButton3()
		{
			if (_isP2)
			{
				await BaseViewModel.Popup.ShowAsync<PlaneSurveyPointInfoBaseModel>(PopupType.PlaneSurveyMeasurePointList, true);
			}
			else
			{
			}
		}

		public override void OnButton4()
		{
			if (_isP2)
			{
			}
			else
			{
				// Loads the previous data, then enables Prev again only while a measured point
				// still exists.
				_model.UpdateData();
				_inputType = _model.InputType;
				if (!_isP2) SetButtonEnabled(4, _model.MeasuredPointIsExist());
			}
		}

		public async override void OnButton5()
		{
			if (_isP2)
			{

			}
			else
			{
				// A nonzero ID means the current data is already stored; if Compare fails,
				// _inputType 1 goes to DoRecode instead of the model's own type. isNext true keeps
				// the record sound silent.
				if (_model.ID != 0)
				{
					if (!_model.Compare())
					{
						_inputType = 1;
					}
				}
				await DoRecode(true);
				if (!_isP2) SetButtonEnabled(4, _model.MeasuredPointIsExist());
			}
		}

		public override void OnShown()
		{
			// SetSubMenu inverts _isP2, so setting it to true here makes the screen open on the P1
			// page.
			_isP2 = true;
			_model.Init();
			_inputType = _model.InputType;
			_model.StrTsuikaiType = Resources.BacksightPoint;
			SetSubMenu();
			SetPrism();
			RaisePropertyChanged("Model");
		}

		public async override void OnMeasure()
		{
			// _isRecode is set only by OnRecord; without it, readings just update the distances on
			// display. Example: SD2 is editable and both distances are NaN, so the first reading
			// goes to SD1 and the method returns; the next reading goes to SD2 and is recorded.
			if (_isRecode)
			{
				_model.HA = AngUtil.RadToDms(MeasureData.HA);
				if (_model.IsNeedVertical)
				{
					_model.VA = AngUtil.RadToDms(MeasureData.VA);
				}
				_inputType = 9;
				if (_model.IsNeedDistance && _model.IsSDChecked)
				{
					if (_isReMeasure)
					{
						await StopMeasure();
						_model.SD2 = MeasureData.SD;
						_isReMeasure = false;
					}
					else
					{
						if (double.IsNaN(_model.SD1) || double.IsNaN(_model.SD2))
						{
							_model.SD1 = MeasureData.SD;
							if (!_model.IsSD2ReadOnly)
							{
								_isReMeasure = true;
								return;
							}
						}
					}
				}
				await StopMeasure();
				await DoRecode(false);
				_isRecode = false;
			}
			else
			{
				if (_model.IsNeedDistance && _model.IsSDChecked)
				{
					if (_model.IsSD2ReadOnly)
					{
						_model.SD1 = MeasureData.SD;
					}
					else
					{
						// When SD2 is editable, live readings alternate: SD1, then SD2, then SD1
						// again, toggled by _isSD1.
						_model.SD1 = _isSD1 ? MeasureData.SD : _model.SD1;
						_model.SD2 = !_isSD1 ? MeasureData.SD : _model.SD2;
						_isSD1 = !_isSD1;
					}
				}
			}
		}

		public async override void OnRecord()
		{
			// A distance is missing when SD1 is NaN, or when SD2 is editable and NaN. Example: SD1
			// = 12.3 and SD2 is NaN, so _isReMeasure becomes true and the next reading fills SD2.
			if (_model.IsNeedDistance && _model.IsSDChecked &&
				(double.IsNaN(_model.SD1) || (!_model.IsSD2ReadOnly && double.IsNaN(_model.SD2))))
			{
				_isRecode = true;
				_isReMeasure = !double.IsNaN(_model.SD1);
				await StartMeasure();
			}
			else
			{
				_inputType = 9;
				// Only angles still NaN are filled from the current sensor data, so angles already
				// captured are kept.
				if (double.IsNaN(_model.HA))
				{
					_model.HA = AngUtil.RadToDms(MeasureData.HA);
				}
				if (double.IsNaN(_model.VA))
				{
					_model.VA = AngUtil.RadToDms(MeasureData.VA);
				}
				await StopMeasure();
				await DoRecode(false);
			}
		}

		protected override void DataChange()
		{
			_model.ChangeData();
			RaisePropertyChanged("Model");
		}

		protected async override void FCodeChange()
		{
			// The current F code is passed in as the popup's initial value, and the popup result
			// replaces it.
			_model.FCode = await BaseViewModel.Popup.ShowAsync<double>(PopupType.PlaneSurveyFCodeList, _model.FCode);
		}

		/// <summary>
		/// Checks run in this order: selected point, horizontal angle, vertical angle and its
		/// range, then distances. Each failure shows one error and returns false before anything is
		/// written.
		/// </summary>
		private async Task<bool> DoRecode(bool isNext = false)
		{
			if (_model.SelectCoord == null)
			{
				await App.Error(Resources.InputError, Resources.AlertSelectObservePoint, IconType.Error, true);
				return false;
			}
			if (double.IsNaN(_model.HA))
			{
				await App.Error(Resources.InputError, Resources.AlertMeasHorizontalAngle, IconType.Error, true);
				return false;
			}
			if (_model.IsNeedVertical)
			{
				if (double.IsNaN(_model.VA))
				{
					await App.Error(Resources.InputError, Resources.AlertMeasVerticalAngle, IconType.Error, true);
					return false;
				}
				if (!_model.CheckVerticalAngle())
				{
					// For TsuikaiNumber 0, 3 and 4 the F1 alert is shown, and for 1, 2 and 5 the
					// F2 alert. Any other number fails with no message.
					switch (_model.TsuikaiNumber)
					{
						case 0:
						case 3:
						case 4:
							await App.Error(Resources.InputError, Resources.AlertMeasureF1, IconType.Error, true);
							return false;
						case 1:
						case 2:
						case 5:
							await App.Error(Resources.InputError, Resources.AlertMeasureF2, IconType.Error, true);
							return false;
						default:
							return false;
					}
				}
			}
			if (_model.IsNeedDistance && _model.IsSDChecked)
			{
				bool res = true;
				// When SD2 is read-only only SD1 is required; otherwise both must be set.
				if (_model.IsSD2ReadOnly)
				{
					if(double.IsNaN(_model.SD1)) res = false;
				}
				else
				{
					if (double.IsNaN(_model.SD1) || double.IsNaN(_model.SD2)) res = false;
				}
				if (!res)
				{
					await App.Error(Resources.InputError, Resources.AlertMeasDistance, IconType.Error, true);
					return false;
				}
				if (_model.IsFirstMeasure)
					_model.SetMeasureInfo();
			}
			// A 300 ms wait runs on the thread pool, so the UI thread is not blocked before the
			// database write.
			await Task.Run(() => Thread.Sleep(300));
			if (!_model.RecodeCollimationData(_model.TsuikaiNumber, _inputType, _model.TsuikaiType))
			{
				await App.Error(Resources.InputError, Resources.AlertFailedToRegistDatabase, IconType.Error, true);
				return false;
			}

			if (_inputType == 9 && !isNext) SoundManager.Play(SoundType.RecData);

			// DeleteData runs only after a successful write, and SetNextData returning false means
			// no data remains.
			_model.DeleteData(_inputType);
			if (!_isP2) SetButtonEnabled(4, _model.MeasuredPointIsExist());
			if (!_model.SetNextData())
			{
				// Numbers 1 to 3 each play their own sound; other values play none.
				if (_parentModel.ReMeasureTsuikaiNumber == 1) SoundManager.Play(SoundType.Tsuikai1Sai);
				if (_parentModel.ReMeasureTsuikaiNumber == 2) SoundManager.Play(SoundType.Tsuikai2Sai);
				if (_parentModel.ReMeasureTsuikaiNumber == 3) SoundManager.Play(SoundType.Tsuikai3Sai);

				if (await BaseViewModel.Popup.ShowAsync<bool>(PopupType.PlaneSurveyAccuracyCheck, null, new PopupType[] { PopupType.PlaneSurveySetting, PopupType.PlaneSurveyPrismSetting }))
				{
					if (_parentModel.SearchPoint == null)
					{
						// With no search point, accepting restarts the screen through OnShown.
						// Declining instead saves end data, clears the pairwise data and returns
						// to the instrument-point screen.
						OnShown();
					}
					else
					{
						if (_parentModel.SearchPoint.TsuikaiType == TsuikaiPointType.BackSight ||
						_parentModel.SearchPoint.TsuikaiType == TsuikaiPointType.BackSightReMeasure)
						{
							await DirectJump(typeof(PlaneSurveyBackSightViewModel));
						}
						else
						{
							await DirectJump(typeof(PlaneSurveyViewModel2));
						}
					}
					return true;
				}
				_parentModel.RecodeEndData();
				_parentModel.TsuikaiDataClear();
				await DirectJump(typeof(PlaneSurveyInstPointViewModel));
			}
			return true;
		}

		private void FlagClear()
		{
			// _isP2 true means the next SetSubMenu call shows the P1 page.
			_isP2 = true;
			_inputType = 1;
			_isSD1 = true;
			_isRecode = false;
			_isReMeasure = false;
		}

		private void SetSubMenu()
		{
			_isP2 = !_isP2;
			if (_isP2)
			{
				SetButtonText(0, "P1→");
				SetButtonText(1, Resources.End);
				// On P2, button 2 is disabled unless TsuikaiNumber is 0 and the type is
				// CollimationReMeasure; in that case it keeps whatever enabled state it had
				// before.
				if (_model.TsuikaiNumber == 0 && _model.TsuikaiType == TsuikaiPointType.CollimationReMeasure)
				{
					SetButtonText(2, "");
				}
				else
				{
					SetButtonText(2, "");
					SetButtonEnabled(2, false);
				}
				SetButtonText(3, Resources.Search);
				SetButtonText(4, Resources.Insert);
				SetButtonText(5, Resources.Delete);
				SetButtonEnabled(3, true);
				SetButtonEnabled(4, false);
				SetButtonEnabled(5, false);
			}
			else
			{
				SetButtonText(0, "P2→");
				SetButtonText(1, Resources.EndPairwise);
				SetButtonText(2, "");
				SetButtonText(3, "");
				SetButtonText(4, Resources.Prev);
				SetButtonText(5, Resources.Next);
				SetButtonEnabled(2, false);
				SetButtonEnabled(3, false);
				// On P1, Prev is enabled only when a measured point exists, and Next is always
				// enabled.
				SetButtonEnabled(4, _model.MeasuredPointIsExist());
				SetButtonEnabled(5, true);
			}
		}
	}
}
