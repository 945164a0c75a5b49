using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ProjectSally.Controls
{
    /// <summary>
    /// The pop-up key pad of the authentication code boxes, shared like NumericKeyboard's: an
    /// AuthCodeBox that sets IsEnabled opens one AuthCodeKeyboardControl on a mouse-up while it has
    /// focus, and the pad is dropped when the box loses focus.
    /// </summary>
    public static class AuthCodeKeyboard
    {
        /// <summary>
        /// The one open pad, or null when none is shown.
        /// </summary>
        private static AuthCodeKeyboardControl _keyboard;

        public static readonly DependencyProperty PlacementProperty = DependencyProperty.RegisterAttached(
            "Placement", typeof(PlacementMode), typeof(AuthCodeKeyboard), new FrameworkPropertyMetadata(PlacementMode.Bottom, PlacementPropertyChangedCallback));
        public static readonly DependencyProperty PlacementTargetProperty = DependencyProperty.RegisterAttached(
            "PlacementTarget", typeof(UIElement), typeof(AuthCodeKeyboard), new FrameworkPropertyMetadata(null, PlacementTargetPropertyChangedCallback));
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached(
            "IsEnabled", typeof(bool), typeof(AuthCodeKeyboard), new FrameworkPropertyMetadata(false, IsEnabledPropertyChangedCallback));

        public static PlacementMode GetPlacement(DependencyObject element)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            return (PlacementMode)element.GetValue(PlacementProperty);
        }

        public static void SetPlacement(DependencyObject element, PlacementMode value)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            element.SetValue(PlacementProperty, value);
        }

        public static UIElement GetPlacementTarget(DependencyObject element)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            return (UIElement)element.GetValue(PlacementTargetProperty);
        }

        public static void SetPlacementTarget(DependencyObject element, UIElement value)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            element.SetValue(PlacementTargetProperty, value);
        }

        public static void SetIsEnabled(DependencyObject element, bool value)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            element.SetValue(IsEnabledProperty, value);
        }

        private static void PlacementPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement element && _keyboard != null)
                _keyboard.Placement = GetPlacement(element);
        }

        private static void PlacementTargetPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement element && _keyboard != null)
                _keyboard.PlacementTarget = GetPlacementTarget(element);
        }

        private static void IsEnabledPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as FrameworkElement;
            if (element == null)
                return;
            if ((bool)e.NewValue && !(bool)e.OldValue)
            {
                element.AddHandler(UIElement.MouseUpEvent, new RoutedEventHandler(OnMouseUp), true);
                element.AddHandler(UIElement.LostKeyboardFocusEvent, new KeyboardFocusChangedEventHandler(OnLostKeyboardFocus), true);
                element.AddHandler(FrameworkElement.SizeChangedEvent, new SizeChangedEventHandler(OnSizeChanged), true);
            }
            else if (!(bool)e.NewValue && (bool)e.OldValue)
            {
                element.RemoveHandler(UIElement.MouseUpEvent, new RoutedEventHandler(OnMouseUp));
                element.RemoveHandler(UIElement.LostKeyboardFocusEvent, new KeyboardFocusChangedEventHandler(OnLostKeyboardFocus));
                element.RemoveHandler(FrameworkElement.SizeChangedEvent, new SizeChangedEventHandler(OnSizeChanged));
            }
        }

        private static void OnMouseUp(object sender, RoutedEventArgs e)
        {
            var box = sender as AuthCodeBox;
            if (box == null || !box.GetFocusState() || _keyboard != null)
                return;
            _keyboard = new AuthCodeKeyboardControl
            {
                Placement = GetPlacement(box),
                PlacementTarget = GetPlacementTarget(box),
                StaysOpen = true,
                State = KeyboardState.Normal,
            };
            _keyboard.IsOpen = true;
            // The first key replaces the old code instead of adding to it.
            box.SelectAll();
        }

        public static void OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (sender is FrameworkElement && _keyboard != null)
            {
                _keyboard.IsOpen = false;
                _keyboard = null;
            }
        }

        private static void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (_keyboard != null && _keyboard.State == KeyboardState.Normal)
                _keyboard.LocationChange();
        }
    }
}
