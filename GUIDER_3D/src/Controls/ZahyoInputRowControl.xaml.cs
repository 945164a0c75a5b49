/*
 * Shows one row of coordinate input: a sequence number (OrderNo) and an input field (InputCoord)
 * filled from a ZahyoInputData. The data arrives through Value, which can be set directly, bound
 * two-way, or copied from a ZahyoInputData DataContext. Its callback writes Index + 1 to the
 * number and Coord to the input field. Two handlers for the input field raise CoordSelected and
 * GotForcus, and each passes the row's Index so a parent can tell which row raised it.
 */
using ProjectSally.DatabaseExtensions;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.Controls
{
    /// <summary>
    /// 座標入力行コントロール
    /// </summary>
    public partial class ZahyoInputRowControl : UserControl
    {
        #region// イベント

        /// <summary>
        /// Both events use this delegate. e.Value carries the row index and, for a selection, the
        /// chosen coordinate.
        /// </summary>
        public delegate void ZahyoInputEventHandler(object sender, ZahyoInputEventArgs e);
        /// <summary>座標選択イベント</summary>
        public event ZahyoInputEventHandler CoordSelected;
        /// <summary>フォーカス遷移イベント</summary>
        public event ZahyoInputEventHandler GotForcus;

        #endregion

        #region// プロパティ

        /// <summary>
        /// Has no callback, and nothing in this class reads it.
        /// </summary>
        public static readonly DependencyProperty SelectedProperty = DependencyProperty.Register("Selected", typeof(bool), typeof(ZahyoInputRowControl), new PropertyMetadata(false)); /// <summary>選択</summary>
        public bool Selected
        {
            get { return (bool)this.GetValue(SelectedProperty); }
            set { this.SetValue(SelectedProperty, value); }
        }

        /// <summary>
        /// Two-way by default, so a selection written back to Value reaches the bound source.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(ZahyoInputData), typeof(ZahyoInputRowControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValuePropertyChangedCallback)); /// <summary>値</summary>
        public ZahyoInputData Value
        {
            get { return (ZahyoInputData)this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ZahyoInputRowControl()
        {
            InitializeComponent();
        }

        #region//イベントハンドラ

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var data = this.DataContext as ZahyoInputData;
            // Only a ZahyoInputData DataContext is copied. Any other DataContext, null included,
            // leaves Value as it was.
            if (data != null)
            {
                this.Value = data;
            }
        }

        private static void OnValuePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as ZahyoInputRowControl;
            if (ctrl != null)
            {
                // Index is zero-based, so Index 0 shows "1". A null value blanks the number and
                // clears the input.
                ZahyoInputData data = e.NewValue as ZahyoInputData;
                if (data != null)
                {
                    // 連番
                    ctrl.OrderNo.Text = (data.Index + 1).ToString();
                    // 入力
                    ctrl.InputCoord.Value = data.Coord;
                }
                else
                {
                    // 連番
                    ctrl.OrderNo.Text = string.Empty;
                    // 入力
                    ctrl.InputCoord.Value = null;
                }
            }
        }

        private void InputCoord_ValueSelected(object sender, EventArgs e)
        {
            // Raises nothing when either the input field or the row has no value.
            if (this.InputCoord.Value != null && this.Value != null)
            {
                // Relies on ZahyoInputEventArgs creating its own Value object, which is filled
                // right after construction.
                ZahyoInputEventArgs args = new ZahyoInputEventArgs() { };
                args.Value.Index = this.Value.Index;
                args.Value.Coord = this.InputCoord.Value;
                // The null-conditional call skips raising when no handler is attached.
                this.CoordSelected?.Invoke(this, args);
            }
        }

        private void InputCoord_GotForcus(object sender, EventArgs e)
        {
            if (this.Value != null)
            {
                ZahyoInputEventArgs args = new ZahyoInputEventArgs() { };
                args.Value.Index = this.Value.Index;
                // A focus event carries only the row index, with no coordinate.
                args.Value.Coord = null;
                this.GotForcus?.Invoke(this, args);
            }
        }

        #endregion
    }
}
