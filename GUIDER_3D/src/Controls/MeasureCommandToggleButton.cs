/*
 * Adds to CommandToggleButton an integer measurement state that selects one of four visual states
 * in the ActiveStates group, plus two boolean flags stored for templates. Each MeasureState change
 * builds an action that calls VisualStateManager.GoToState with the matching state name. Until the
 * template is applied these actions are queued in _deferredActions. OnApplyTemplate then queues
 * one more for the current state, lets the base apply the template, replays the queue in order,
 * and sets the list to null. After that, later changes go to their state at once.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace ProjectSally.Controls
{
    /// <summary>
    /// 測定機能ボタン
    /// </summary>
    [TemplateVisualState(GroupName = "ActiveStates", Name = "StandardOff")]
    [TemplateVisualState(GroupName = "ActiveStates", Name = "StandardOn")]
    [TemplateVisualState(GroupName = "ActiveStates", Name = "TrackingOff")]
    [TemplateVisualState(GroupName = "ActiveStates", Name = "TrackingOn")]
    public class MeasureCommandToggleButton : CommandToggleButton
    {
        /// <summary>
        /// The default 0 maps to StandardOff. Any value other than 0, 1 or 2, negatives included,
        /// falls through to TrackingOn.
        /// </summary>
        public static readonly DependencyProperty MeasureStateProperty = DependencyProperty.Register("MeasureState", typeof(int), typeof(MeasureCommandToggleButton), new PropertyMetadata(0, OnMeasureStatePropertyChangedCallback)); /// <summary>測定状態(0:標準測定オフ 1:標準測定オン 2:追尾測定オフ 3:追尾測定オン)</summary>
        public int MeasureState
        {
            get { return (int)this.GetValue(MeasureStateProperty); }
            set { this.SetValue(MeasureStateProperty, value); }
        }

        public static readonly DependencyProperty IsPrismProperty = DependencyProperty.Register("IsPrism", typeof(bool), typeof(MeasureCommandToggleButton), new PropertyMetadata(true)); /// <summary>プリズム測定</summary>
        public bool IsPrism
        {
            get { return (bool)this.GetValue(IsPrismProperty); }
            set { this.SetValue(IsPrismProperty, value); }
        }

        /// <summary>
        /// Neither flag has a callback, so changing one never changes the visual state here.
        /// </summary>
        public static readonly DependencyProperty LaserEnabledProperty = DependencyProperty.Register("LaserEnabled", typeof(bool), typeof(MeasureCommandToggleButton), new PropertyMetadata(false)); /// <summary>レーザーポインタ有効/無効</summary>
        public bool LaserEnabled
        {
            get { return (bool)this.GetValue(LaserEnabledProperty); }
            set { this.SetValue(LaserEnabledProperty, value); }
        }

        private static void OnMeasureStatePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MeasureCommandToggleButton ctrl = d as MeasureCommandToggleButton;
            if (ctrl == null) return;
            ctrl.InternalUpdateMeasureState();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MeasureCommandToggleButton()
        {
        }

        /// <summary>
        /// Non-null only until the first OnApplyTemplate. A null list means states are applied
        /// immediately.
        /// </summary>
        private List<Action> _deferredActions = new List<Action>();
        /// <summary>
        /// Picks the state name from MeasureState and either queues the call or runs it, depending
        /// on whether the template has been applied yet.
        /// </summary>
        private void InternalUpdateMeasureState()
        {
            Action action;
            if (this.MeasureState == 0) action = new Action(()=> { VisualStateManager.GoToState(this, "StandardOff", true); });
            else if(this.MeasureState == 1) action = new Action(()=> { VisualStateManager.GoToState(this, "StandardOn", true); });
            else if(this.MeasureState == 2) action = new Action(()=> { VisualStateManager.GoToState(this, "TrackingOff", true); });
            else action = new Action(() => { VisualStateManager.GoToState(this, "TrackingOn", true); });
            // Queuing avoids calling GoToState before the template's state groups exist.
            if (_deferredActions != null) _deferredActions.Add(action);
            else action.Invoke();
        }

        /// <summary>
        /// テンプレートを適用する。
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Queues the current state even when MeasureState never left its default, so a fresh
            // template starts in StandardOff.
            this.InternalUpdateMeasureState();
            base.OnApplyTemplate();
            // Runs in call order, so the action queued just above, for the current state, is the
            // one that holds.
            if (_deferredActions != null) _deferredActions.ForEach(x => x.Invoke());
            // On any later OnApplyTemplate the list is null, so the call above switches state
            // directly.
            _deferredActions = null;
        }
    }
}
