/*
 * A user control for picking or entering one survey coordinate by point number and name, shown
 * under a label that depends on the point mode. Typing into the No or Name box and leaving it
 * resolves the entry against the coordinate table. An existing row is adopted, and otherwise a new
 * DbCoordinateExt is created. The result goes into the two-way bindable Value. The RegInput
 * container decides which box drives the lookup: No (numeric, NaN meaning empty) or Name. A long
 * press on the driving box opens a context menu of coordinate popups, and SaveCoord writes back to
 * the table only when IsSaveToDB is set.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using ProjectSally.Manager;
using Melvovex.Database;

namespace ProjectSally.Controls
{
	/// <summary>
	/// 座標入力用のコントロール
	/// </summary>
	public partial class CoordInputControl : UserControl
	{
		/// <summary>
		/// Built once in CreateContextMenu and shared by both text boxes; TextBox_LongPressed only
		/// repositions and opens it.
		/// </summary>
		private ContextMenu _contextMenu;

		/// <summary>
		/// Shows the input button only while the control is not in registration mode; registration
		/// mode collapses the button regardless of this flag.
		/// </summary>
		public bool IsInputable
		{
			get { return (bool)GetValue(IsInputableProperty); }
			set { SetValue(IsInputableProperty, value); }
		}

		public static readonly DependencyProperty IsInputableProperty =
			DependencyProperty.Register("IsInputable", typeof(bool), typeof(CoordInputControl), new PropertyMetadata(false, OnIsInputablePropertyChangedCallback));

		public PointMode PointMode
		{
			get { return (PointMode)GetValue(PointModeProperty); }
			set { SetValue(PointModeProperty, value); }
		}

		public static readonly DependencyProperty PointModeProperty =
			DependencyProperty.Register("PointMode", typeof(PointMode), typeof(CoordInputControl), new PropertyMetadata(PointMode.Observation, OnPointModePropertyChangedCallback));

		public DbCoordinateExt Value
		{
			get { return (DbCoordinateExt)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		/// <summary>
		/// Reuses the PointMode callback so that changing the custom label refreshes the title; the
		/// text only appears while PointMode is Custom.
		/// </summary>
		public static readonly DependencyProperty CustomPointTextProperty =
			DependencyProperty.Register("CustomPointText", typeof(string), typeof(CoordInputControl), new PropertyMetadata("", OnPointModePropertyChangedCallback));

		/// <summary>
		/// Binds two-way by default, so setting Value from the lost-focus handlers pushes the
		/// resolved coordinate back to the bound source. Its callback rewrites both text boxes.
		/// </summary>
		public static readonly DependencyProperty ValueProperty =
			DependencyProperty.Register("Value", typeof(DbCoordinateExt), typeof(CoordInputControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValuePropertyChangedCallback));

		public bool Is2D
		{
			get { return (bool)GetValue(Is2DProperty); }
			set { SetValue(Is2DProperty, value); }
		}

		public static readonly DependencyProperty Is2DProperty =
			DependencyProperty.Register("Is2D", typeof(bool), typeof(CoordInputControl), new PropertyMetadata(false));

		public string CustomPointText
		{
			get { return (string)GetValue(CustomPointTextProperty); }
			set { SetValue(CustomPointTextProperty, value); }
		}

		public bool IsNecessary
		{
			get { return (bool)GetValue(IsNecessaryProperty); }
			set { SetValue(IsNecessaryProperty, value); }
		}

		public static readonly DependencyProperty IsNecessaryProperty =
			DependencyProperty.Register("IsNecessary", typeof(bool), typeof(CoordInputControl), new PropertyMetadata(true, OnIsNecessaryPropertyChangedCallback));


		public bool IsRegistMode
		{
			get { return (bool)GetValue(IsRegistModeProperty); }
			set { SetValue(IsRegistModeProperty, value); }
		}

		public static readonly DependencyProperty IsRegistModeProperty =
			DependencyProperty.Register("IsRegistMode", typeof(bool), typeof(CoordInputControl), new PropertyMetadata(false, OnIsRegistModePropertyChangedCallback));

		/// <summary>
		/// Width of the title column; the change callback applies it as the column's MinWidth minus
		/// 2.
		/// </summary>
		public double TitleWidth
		{
			get { return (double)GetValue(TitleWidthProperty); }
			set { SetValue(TitleWidthProperty, value); }
		}

		public static readonly DependencyProperty TitleWidthProperty =
			DependencyProperty.Register("TitleWidth", typeof(double), typeof(CoordInputControl), new PropertyMetadata(0.0, OnTitleWidthPropertyChangedCallback));

		public PopupType ReturnPopup
		{
			get { return (PopupType)GetValue(ReturnPopupProperty); }
			set { SetValue(ReturnPopupProperty, value); }
		}

		public static readonly DependencyProperty ReturnPopupProperty =
			DependencyProperty.Register("ReturnPopup", typeof(PopupType), typeof(CoordInputControl), new PropertyMetadata(PopupType.None));

		public TextAlignment TextAlignment
		{
			get { return (TextAlignment)GetValue(TextAlignmentProperty); }
			set { SetValue(TextAlignmentProperty, value); }
		}

		public static readonly DependencyProperty TextAlignmentProperty =
			DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(CoordInputControl), new PropertyMetadata(TextAlignment.Right, OnTextAlignmentPropertyChangedCallback));

		/// <summary>
		/// Gates SaveCoord; while false, the lost-focus handlers resolve and display coordinates
		/// without writing a No/Name pair back.
		/// </summary>
		public bool IsSaveToDB
		{
			get { return (bool)GetValue(IsSaveToDBProperty); }
			set { SetValue(IsSaveToDBProperty, value); }
		}

		public static readonly DependencyProperty IsSaveToDBProperty =
			DependencyProperty.Register("IsSaveToDB", typeof(bool), typeof(CoordInputControl), new PropertyMetadata(false));

		/// <summary>
		/// Invoked with a null EventArgs after the lost-focus handlers finish updating Value, so a
		/// listener reads the resolved coordinate.
		/// </summary>
		public Action<object, System.EventArgs> OnInpuLostForcus
		{
			get { return (Action<object, System.EventArgs>)GetValue(OnInpuLostForcusProperty); }
			set { SetValue(OnInpuLostForcusProperty, value); }
		}

		public static readonly DependencyProperty OnInpuLostForcusProperty =
			DependencyProperty.Register("OnInpuLostForcus", typeof(Action<object, System.EventArgs>), typeof(CoordInputControl), new PropertyMetadata(null));

		public bool IsInputEnable
		{
			get { return (bool)GetValue(IsInputEnableProperty); }
			set { SetValue(IsInputEnableProperty, value); }
		}

		public static readonly DependencyProperty IsInputEnableProperty =
			DependencyProperty.Register("IsInputEnable", typeof(bool), typeof(CoordInputControl), new PropertyMetadata(true));

		/// <summary>
		/// When false, a long press is ignored and the context menu never opens.
		/// </summary>
		public bool IsLongPressEnable
		{
			get { return (bool)GetValue(IsLongPressEnableProperty); }
			set { SetValue(IsLongPressEnableProperty, value); }
		}

		public static readonly DependencyProperty IsLongPressEnableProperty =
			DependencyProperty.Register("IsLongPressEnable", typeof(bool), typeof(CoordInputControl), new PropertyMetadata(true));

		public CoordInputControl()
		{
			InitializeComponent();

			// 初期値設定
			NoTextBox.Value = double.NaN;
			NameTextBox.Value = "";
			PointText.Text = Properties.Resources.ObservationPoint;
			InputButton.Content = Properties.Resources.ObservationPoint;

			// 設定をロード
			this.IsVisibleChanged += (s, e) =>
			{
				if (IsVisible)
				{
					var input = ProjectManager.GetContainer<RegInput>();
					if (input != null)
					{
						// In Name input mode the number is assigned automatically, so the No box
						// becomes display-only.
						NoTextBox.IsReadOnly = input.Input == ViewModel.InputType.Name;

						if (input.Input == ViewModel.InputType.No)
						{
							NoTextBox.LongPressed += TextBox_LongPressed;
						}
						else
						{
							NameTextBox.LongPressed += TextBox_LongPressed;
						}
					}
				}
				else
				{
					// Removing from both boxes covers either mode without remembering which one
					// was subscribed.
					NoTextBox.LongPressed -= TextBox_LongPressed;
					NameTextBox.LongPressed -= TextBox_LongPressed;
				}
			};

			// コンテキストメニュー
			CreateContextMenu();
			// Lets bindings inside MainGrid resolve against this control's own dependency
			// properties.
			MainGrid.DataContext = this;
		}


		/// <summary>
		/// コンテキストメニューの作成
		/// </summary>
		private void CreateContextMenu()
		{
			// コンテキストメニュー作成
			_contextMenu = new ContextMenu();
			// Styles are looked up from application resources; a missing key yields null and
			// leaves the default style.
			_contextMenu.Style = Application.Current.Resources[typeof(ContextMenu)] as Style;

			// 座標一覧メニュー
			var item1 = new MenuItem()
			{
				Header = Properties.Resources.CoordInputContextMenu1,
				Style = Application.Current.Resources["ContextMenuItemStyle"] as Style,
				FontSize = (double)new FontSizeConverter().ConvertFrom("12pt")
			};
			// Opens the coordinate list popup; cancelling returns null and leaves the current
			// Value untouched.
			item1.Click += async (s, e) =>
			{
				var select = await PopupMasterModel.Instance().PopupAsync<DbCoordinateExt>(PopupType.ListCoordForCIC, ReturnPopup);
				if (select != null)
				{
					Value = select;
					NoTextBox.Value = select.No;
					NameTextBox.Value = select.Name;
				}
			};

			// 座標入力メニュー
			var item2 = new MenuItem()
			{
				Header = Properties.Resources.CoordInputContextMenu2,
				Style = Application.Current.Resources["ContextMenuItemStyle"] as Style,
				FontSize = (double)new FontSizeConverter().ConvertFrom("12pt")
			};
			// After the coordinate input popup closes, the No lookup is rerun so a coordinate
			// created there under the typed number is picked up.
			item2.Click += async (s, e) =>
			{
				var result = await PopupMasterModel.Instance().PopupAsync<object>(PopupType.InputCoordForCIC, ReturnPopup);
				NoTextBox_LostFocus(null, null);
			};

			var menu = new Separator() { Style = Application.Current.Resources[typeof(Separator)] as Style };

			_contextMenu.Items.Add(item1);
			_contextMenu.Items.Add(menu);
			_contextMenu.Items.Add(item2);
		}

		/// <summary>
		/// Noテキストボックスのフォーカス消失時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void NoTextBox_LostFocus(object sender, RoutedEventArgs e)
		{
			// In Name input mode the No box is read-only and NameTextBox_LostFocus does the
			// resolving, so nothing happens here.
			if (ProjectManager.GetContainer<RegInput>().Input == ViewModel.InputType.Name) return;

			if (double.IsNaN(NoTextBox.Value))
			{
				// 入力されていない場合は値をクリア
				Value = null;
			}
			else
			{
				// 入力されている場合は、既存の座標を選択するか、新規に入力したものを表示する
				var coords = Database.Select<DbCoordinateExt>();
				// Zero is treated as point 1 and fractional input is truncated. For example, 0
				// looks up point 1, and 3.7 looks up point 3.
				int no = NoTextBox.Value == 0 ? 1 : (int)NoTextBox.Value;
				var exist = coords.FirstOrDefault(x => x.No == no);
				if (exist != null)
				{
					// 既存の座標を表示
					Value = exist;

					// 既存の座標名を表示
					NameTextBox.Value = exist.Name;
				}
				else
				{
					// 新規入力を既存の座標であるように見せる
					if (NoTextBox.Value == 0) NoTextBox.Value = 1;
					// The new coordinate is only held in Value here; it reaches the table through
					// SaveCoord and only when IsSaveToDB is set. Assigning Value makes its
					// callback rewrite the No box to the truncated number.
					var input = new DbCoordinateExt(no);
					Value = input;
					NameTextBox.Value = "";
				}
				// Both branches leave Value non-null, so its No and Name are always available
				// here.
				SaveCoord(Value.No, Value.Name);
				if (OnInpuLostForcus != null) OnInpuLostForcus.Invoke(this, null);
			}
		}

		/// <summary>
		/// Noテキストボックスのフォーカス消失時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void NoTextBox_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
		{
			NoTextBox_LostFocus(NoTextBox, new RoutedEventArgs());
		}

		/// <summary>
		/// Nameテキストボックスのフォーカス消失時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void NameTextBox_LostFocus(object sender, RoutedEventArgs e)
		{
			// In Name input mode the name is the key: a match adopts the stored point. Otherwise a
			// new point gets the next free number and is stored at once with AddCoord, whatever
			// IsSaveToDB says.
			if (ProjectManager.GetContainer<RegInput>().Input == ViewModel.InputType.Name)
			{
				var obs = Database.Select<DbCoordinateExt>();
				var exist = obs.FirstOrDefault(x => x.Name == NameTextBox.Value);
				if (exist != null)
				{
					// 既存の座標を表示
					Value = exist;
					NoTextBox.Value = exist.No;
					NameTextBox.Value = exist.Name;
				}
				else
				{
					// 次のPointNumberを決定する
					int no = CoordDataModel.GetEmptyPointNo();

					// 新規入力を保存して表示する
					var input = new DbCoordinateExt(no, NameTextBox.Value);
					// Storing immediately reserves the number, so the next GetEmptyPointNo call
					// does not hand it out again.
					CoordDataModel.Instance().AddCoord(input);  // Noを保存
					Value = input;
				}
			}
			else
			{
				// In No input mode the name only relabels the coordinate already chosen through
				// the No box.
				if (Value != null)
				{
					// Nameの値を反映
					var coord = Value;
					coord.Name = NameTextBox.Value;
					Value = coord;
				}

				// A name is saved only when a number has been entered.
				if (!double.IsNaN(NoTextBox.Value))
				{
					SaveCoord(Value.No, Value.Name);
				}
			}
			if (OnInpuLostForcus != null) OnInpuLostForcus.Invoke(this, null);
		}

		/// <summary>
		/// Nameテキストボックスのフォーカス消失時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void NameTextBox_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
		{
			NameTextBox_LostFocus(NameTextBox, new RoutedEventArgs());
		}

		#region --- Instance Method ---

		/// <summary>
		/// IsInputable変更時
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void OnIsInputablePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = d as CoordInputControl;
			// Hidden rather than Collapsed keeps the button's space, so the text boxes do not
			// shift when it toggles.
			if (control != null)
			{
				// 入力ボタンの表示切り替え
				control.InputButton.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Hidden;
			}
		}

		/// <summary>
		/// PointMode変更時
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void OnPointModePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = d as CoordInputControl;
			if (control != null)
			{
				control.InternalUpdatePointMode();
			}
		}

		/// <summary>
		/// Maps the mode to the localized title used on both the label and the input button.
		/// </summary>
		private void InternalUpdatePointMode()
		{
			// モード変更時の値を更新
			string value = "";
			switch (PointMode)
			{
				case PointMode.Observation:
					value = Properties.Resources.ObservationPoint;
					break;
				case PointMode.Known:
					value = Properties.Resources.KnownPoint;
					break;
				case PointMode.Instrument:
					value = Properties.Resources.InstrumentPoint;
					break;
				case PointMode.BackSight:
					value = Properties.Resources.BacksightPoint;
					break;
				case PointMode.Registration:
					value = Properties.Resources.RegistPoint;
					break;
				case PointMode.Stakeout:
					value = Properties.Resources.StakeoutPoint;
					break;
				case PointMode.Custom:
					value = CustomPointText;
					break;
				// Unlisted modes leave both the label and the button empty.
				default:
					break;
			}
			PointText.Text = value;
			InputButton.Content = value;
		}

		/// <summary>
		/// Value変更時
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void OnValuePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = d as CoordInputControl;
			if (control != null)
			{
				// A null Value resets the boxes to their empty state: NaN number and empty name.
				var newValue = e.NewValue as DbCoordinateExt;
				if (newValue != null)
				{
					control.NoTextBox.Value = newValue.No;
					control.NameTextBox.Value = newValue.Name;
				}
				else
				{
					control.NoTextBox.Value = double.NaN;
					control.NameTextBox.Value = "";
				}
			}
		}

		/// <summary>
		/// Mandatory変更時
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void OnIsNecessaryPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = d as CoordInputControl;
			if (control != null)
			{
				control.NoTextBox.IsNecessary = (bool)e.NewValue;
				control.NameTextBox.IsNecessary = (bool)e.NewValue;
			}
		}

		/// <summary>
		/// 登録モード変更時
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void OnIsRegistModePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = d as CoordInputControl;
			if (control != null)
			{
				// Registration mode hides the title and button, shows the No and Name captions,
				// and stacks the Name box on a second row spanning three columns. The other branch
				// restores the single-row layout.
				if ((bool)e.NewValue == true)
				{
					// === 登録モード時 ==============================================================================
					control.PointText.Visibility = Visibility.Collapsed;

					control.InputButton.Visibility = Visibility.Collapsed;

					control.RegistNoText.Visibility = Visibility.Visible;
					control.RegistNameText.Visibility = Visibility.Visible;

					Grid.SetColumnSpan(control.NoTextBox, 3);

					Grid.SetRow(control.NameTextBox, 1);
					Grid.SetColumn(control.NameTextBox, 1);
					Grid.SetColumnSpan(control.NameTextBox, 3);

					control.NoTextBox.Margin = new Thickness(2, 1, 2, 1);
					control.NameTextBox.Margin = new Thickness(2, 1, 2, 1);
					// ==============================================================================================
				}
				else
				{
					// === 基本モード時 ==============================================================================
					control.PointText.Visibility = Visibility.Visible;

					// Leaving registration mode takes the button's visibility from IsInputable
					// again.
					control.InputButton.Visibility = (control.IsInputable) ? Visibility.Visible : Visibility.Hidden;

					control.RegistNoText.Visibility = Visibility.Collapsed;
					control.RegistNameText.Visibility = Visibility.Collapsed;

					Grid.SetColumnSpan(control.NoTextBox, 1);

					Grid.SetRow(control.NameTextBox, 0);
					Grid.SetColumn(control.NameTextBox, 3);
					Grid.SetColumnSpan(control.NameTextBox, 1);

					control.NoTextBox.Margin = new Thickness(4);
					control.NameTextBox.Margin = new Thickness(4);
					// ==============================================================================================
				}
			}
		}

		/// <summary>
		/// タイトル幅変更時
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void OnTitleWidthPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = d as CoordInputControl;
			if (control != null)
			{
				// For example, a TitleWidth of 100 gives the title column a minimum width of 98.
				control.TitleColumn.MinWidth = (double)e.NewValue - 2;
			}
		}

		/// <summary>
		/// タイトルテキストの配置変更時
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void OnTextAlignmentPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = d as CoordInputControl;
			if (control != null)
			{
				var newValue = (TextAlignment)e.NewValue;
				// Justify is laid out like Left, with a 1-unit left margin; Right and Center use
				// no margin.
				if (newValue == TextAlignment.Right)
				{
					control.PointText.HorizontalAlignment = HorizontalAlignment.Right;
					control.PointText.Margin = new Thickness(0);
				}
				if (newValue == TextAlignment.Left || newValue == TextAlignment.Justify)
				{
					control.PointText.HorizontalAlignment = HorizontalAlignment.Left;
					control.PointText.Margin = new Thickness(1, 0, 0, 0);
				}
				if (newValue == TextAlignment.Center)
				{
					control.PointText.HorizontalAlignment = HorizontalAlignment.Center;
					control.PointText.Margin = new Thickness(0);
				}
			}
		}

		/// <summary>
		/// 入力ボタンのクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void InputButton_Click(object sender, RoutedEventArgs e)
		{
			var obs = Database.Select<DbCoordinateExt>();
			// Matches by the raw No box value without the 0-to-1 mapping used on lost focus; a NaN
			// box never matches.
			var exist = obs.FirstOrDefault(x => x.No == NoTextBox.Value);
			DbCoordinateExt attr;
			if (exist != null)
			{
				// 既存の座標を使用
				attr = exist;
			}
			else
			{
				// With no stored match, the box that drives input must be filled. Otherwise an
				// error naming the point type is shown and no editor opens.
				if (ProjectManager.GetContainer<RegInput>().Input == ViewModel.InputType.No)
				{
					if (double.IsNaN(NoTextBox.Value))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertSelectCoord, PointText.Text));
						return;
					}
					// Falls back to the unsaved coordinate held in Value.
					attr = Value;
				}
				else
				{
					if (string.IsNullOrEmpty(NameTextBox.Value))
					{
						await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertSelectCoord, PointText.Text));
						return;
					}
					attr = Value;
				}
			}

			// The edit popup receives the coordinate, the 2D flag and the popup to return to as
			// one object array.
			var attribute = new object[] { attr, Is2D, ReturnPopup };
			var result = await PopupMasterModel.Instance().PopupAsync<DbCoordinateExt>(PopupType.EditCoordForCIC, attribute);

			// The table is queried again because the editor may have created or changed the point;
			// a match refreshes Value and both boxes.
			obs = Database.Select<DbCoordinateExt>();
			exist = obs.FirstOrDefault(x => x.No == NoTextBox.Value);
			if (exist != null)
			{
				// 既存の座標を使用
				Value = exist;
				NoTextBox.Value = exist.No;
				NameTextBox.Value = exist.Name;

			}
		}
		#endregion

		private void TextBox_LongPressed(object sender, EventArgs e)
		{
			if(IsLongPressEnable)
			{
				// Anchors the shared menu below whichever text box was long-pressed.
				_contextMenu.PlacementTarget = sender as UIElement;
				_contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
				_contextMenu.IsOpen = true;
			}
		}

		private void SaveCoord(int no, string name)
		{
			if (IsSaveToDB)
			{
				// An existing point is rewritten only when its name differs, so an unchanged entry
				// causes no write. A missing number is added as a new coordinate.
				var exist = CoordDataModel.GetPoint(no);
				if (exist != null)
				{
					// 既存の座標がある場合
					if (exist.Name != name)
					{
						// 座標名が異なる場合は上書きして、記録する
						exist.Name = name;
						CoordDataModel.Instance().AddCoord(exist);
					}
				}
				else
				{
					// 座標がない場合は記録する
					CoordDataModel.Instance().AddCoord(new DbCoordinateExt(no, name));
				}
			}
		}
	}
}
