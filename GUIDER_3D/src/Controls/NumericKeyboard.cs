/*
 * Attaches an on-screen numeric keyboard to WPF elements through attached properties. Setting
 * IsEnabled to true subscribes the element to mouse-up, lost-focus and size-change events, and
 * subscribes its window to LocationChanged. A mouse-up on a NumericBox or StackNumericBox whose
 * GetFocusState returns true builds a NumericKeyboardControl from the element's attached values,
 * when none exists yet. It opens that keyboard when the State is Normal. Every element shares that
 * one static keyboard. Attached-value changes are pushed to it while it exists. Losing focus
 * writes its State back to the element and discards it. Moving the window or resizing the element
 * repositions it.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ProjectSally.Controls
{
    public static class NumericKeyboard
    {
        #region Private Constants
        /// <summary>
        /// These are the floors and defaults for the attached Width and Height. They are declared
        /// above the registrations because static initializers run in text order. Placed below, the
        /// metadata defaults would read 0.
        /// </summary>
        private static readonly double MinWidth = 332;
        private static readonly double MinHeight = 238;
        #endregion

        #region Private Variables
        /// <summary>
        /// The single keyboard shared by every element. It is null until a qualifying mouse-up
        /// creates it and again after focus is lost, so at most one keyboard exists at a time.
        /// </summary>
        private static NumericKeyboardControl _keyboard;
        #endregion

        #region Public Properties
        /// <summary>
        /// Placement, target, rectangle, offsets and the custom placement callback are copied onto
        /// the keyboard's properties of the same names when it is created. Each one's changed
        /// callback also pushes later changes onto an existing keyboard.
        /// </summary>
        public static readonly DependencyProperty PlacementProperty = DependencyProperty.RegisterAttached(
            "Placement", typeof(PlacementMode), typeof(NumericKeyboard), 
            new FrameworkPropertyMetadata(PlacementMode.Bottom, new PropertyChangedCallback(PlacementPropertyChangedCallback)));

        public static readonly DependencyProperty PlacementTargetProperty = DependencyProperty.RegisterAttached(
            "PlacementTarget", typeof(UIElement), typeof(NumericKeyboard),
            new FrameworkPropertyMetadata(null, new PropertyChangedCallback(PlacementTargetPropertyChangedCallback)));

        public static readonly DependencyProperty PlacementRectangleProperty = DependencyProperty.RegisterAttached(
            "PlacementRectangle", typeof(Rect), typeof(NumericKeyboard),
            new FrameworkPropertyMetadata(Rect.Empty, new PropertyChangedCallback(PlacementRectanglePropertyChangedCallback)));

        public static readonly DependencyProperty HorizontalOffsetProperty = DependencyProperty.RegisterAttached(
            "HorizontalOffset", typeof(double), typeof(NumericKeyboard),
            new FrameworkPropertyMetadata(0.0, new PropertyChangedCallback(HorizontalOffsetPropertyChangedCallback)));

        public static readonly DependencyProperty VerticalOffsetProperty = DependencyProperty.RegisterAttached(
            "VerticalOffset", typeof(double), typeof(NumericKeyboard),
            new FrameworkPropertyMetadata(0.0, new PropertyChangedCallback(VerticalOffsetPropertyChangedCallback)));

        public static readonly DependencyProperty CustomPopupPlacementCallbackProperty = DependencyProperty.RegisterAttached(
            "CustomPopupPlacementCallback", typeof(CustomPopupPlacementCallback), typeof(NumericKeyboard),
            new FrameworkPropertyMetadata(null, new PropertyChangedCallback(CustomPopupPlacementCallbackPropertyChangedCallback)));

        /// <summary>
        /// Only in Normal state is a new keyboard opened and repositioned on moves or resizes.
        /// OnLostKeyboardFocus writes the keyboard's final State back here, so a state changed on
        /// the keyboard carries over to the next one built for this element.
        /// </summary>
        public static readonly DependencyProperty StateProperty = DependencyProperty.RegisterAttached(
            "State", typeof(KeyboardState), typeof(NumericKeyboard),
            new FrameworkPropertyMetadata(KeyboardState.Normal, new PropertyChangedCallback(StatePropertyChangedCallback)));

        /// <summary>
        /// Height and Width default to the minimums and are coerced up to them, so SetHeight(el,
        /// 200) stores 238. They seed the keyboard's NormalHeight and NormalWidth at creation.
        /// </summary>
        public static readonly DependencyProperty HeightProperty = DependencyProperty.RegisterAttached(
            "Height", typeof(double), typeof(NumericKeyboard),
            new FrameworkPropertyMetadata(MinHeight, new PropertyChangedCallback(HeightPropertyChangedCallback), new CoerceValueCallback(CoerceHeight)));

        public static readonly DependencyProperty WidthProperty = DependencyProperty.RegisterAttached(
            "Width", typeof(double), typeof(NumericKeyboard),
            new FrameworkPropertyMetadata(MinWidth, new PropertyChangedCallback(WidthPropertyChangedCallback), new CoerceValueCallback(CoerceWidth)));

        /// <summary>
        /// Nothing is wired for an element until this is set true, which runs
        /// IsEnabledPropertyChangedCallback.
        /// </summary>
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached(
            "IsEnabled", typeof(bool), typeof(NumericKeyboard),
            new FrameworkPropertyMetadata(false, new PropertyChangedCallback(IsEnabledPropertyChangedCallback)));

        /// <summary>
        /// Each Get/Set pair throws ArgumentNullException for a null element and otherwise reads or
        /// writes the attached value. A set raises the matching changed callback below only when
        /// the stored value actually changes.
        /// </summary>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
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

        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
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

        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static Rect GetPlacementRectangle(DependencyObject element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            return (Rect)element.GetValue(PlacementRectangleProperty);
        }

        public static void SetPlacementRectangle(DependencyObject element, Rect value)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            element.SetValue(PlacementRectangleProperty, value);
        }

        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static double GetHorizontalOffset(DependencyObject element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            return (double)element.GetValue(HorizontalOffsetProperty);
        }

        public static void SetHorizontalOffset(DependencyObject element, double value)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            element.SetValue(HorizontalOffsetProperty, value);
        }

        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static double GetVerticalOffset(DependencyObject element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            return (double)element.GetValue(VerticalOffsetProperty);
        }

        public static void SetVerticalOffset(DependencyObject element, double value)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            element.SetValue(VerticalOffsetProperty, value);
        }

        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static CustomPopupPlacementCallback GetCustomPopupPlacementCallback(DependencyObject element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            return (CustomPopupPlacementCallback)element.GetValue(CustomPopupPlacementCallbackProperty);
        }

        public static void SetCustomPopupPlacementCallback(DependencyObject element, CustomPopupPlacementCallback value)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            element.SetValue(CustomPopupPlacementCallbackProperty, value);
        }

        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static KeyboardState GetState(DependencyObject element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            return (KeyboardState)element.GetValue(StateProperty);
        }

        public static void SetState(DependencyObject element, KeyboardState value)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            element.SetValue(StateProperty, value);
        }

        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static double GetHeight(DependencyObject element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            return (double)element.GetValue(HeightProperty);
        }

        public static void SetHeight(DependencyObject element, double value)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            element.SetValue(HeightProperty, value);
        }

        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static double GetWidth(DependencyObject element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            return (double)element.GetValue(WidthProperty);
        }

        public static void SetWidth(DependencyObject element, double value)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            element.SetValue(WidthProperty, value);
        }

        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static bool GetIsEnabled(DependencyObject element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            return (bool)element.GetValue(IsEnabledProperty);
        }

        public static void SetIsEnabled(DependencyObject element, bool value)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            element.SetValue(IsEnabledProperty, value);
        }
        #endregion

        #region Property Changed Callback
        /// <summary>
        /// Each changed callback ignores owners that are not FrameworkElements and does nothing
        /// when no keyboard exists. Otherwise it re-reads the value from the element and assigns it
        /// to the shared keyboard, whichever element the change was made on.
        /// </summary>
        private static void PlacementPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = d as FrameworkElement;
            if (element != null)
            {
                if (_keyboard != null)
                {
                    _keyboard.Placement = GetPlacement(element);
                }
            }
        }

        private static void PlacementTargetPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = d as FrameworkElement;
            if (element != null)
            {
                if (_keyboard != null)
                {
                    _keyboard.PlacementTarget = GetPlacementTarget(element);
                }
            }
        }

        private static void PlacementRectanglePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = d as FrameworkElement;
            if (element != null)
            {
                if (_keyboard != null)
                {
                    _keyboard.PlacementRectangle = GetPlacementRectangle(element);
                }
            }
        }

        private static void HorizontalOffsetPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = d as FrameworkElement;
            if (element != null)
            {
                if (_keyboard != null)
                {
                    _keyboard.HorizontalOffset = GetHorizontalOffset(element);
                }
            }
        }

        private static void VerticalOffsetPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = d as FrameworkElement;
            if (element != null)
            {
                if (_keyboard != null)
                {
                    _keyboard.VerticalOffset = GetVerticalOffset(element);
                }
            }
        }

        private static void CustomPopupPlacementCallbackPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = d as FrameworkElement;
            if (element != null)
            {
                if (_keyboard != null)
                {
                    _keyboard.CustomPopupPlacementCallback = GetCustomPopupPlacementCallback(element);
                }
            }
        }

        private static void StatePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = d as FrameworkElement;
            if (element != null)
            {
                if (_keyboard != null)
                {
                    _keyboard.State = GetState(element);
                }
            }
        }

        /// <summary>
        /// Later size changes set the keyboard's Height and Width directly, not the NormalHeight
        /// and NormalWidth used at creation.
        /// </summary>
        private static void HeightPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = d as FrameworkElement;
            if (element != null)
            {
                if (_keyboard != null)
                {
                    _keyboard.Height = GetHeight(element);
                }
            }
        }

        private static void WidthPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = d as FrameworkElement;
            if (element != null)
            {
                if (_keyboard != null)
                {
                    _keyboard.Width = GetWidth(element);
                }
            }
        }
        #endregion

        #region Coerce Value Callback
        /// <summary>
        /// Raises any value below 238 to MinHeight. Larger values pass through unchanged, and so
        /// does NaN, because the comparison is false for it.
        /// </summary>
        public static object CoerceHeight(DependencyObject d, object value)
        {
            if ((double)value < MinHeight)
                return MinHeight;
            return value;
        }

        /// <summary>
        /// Same rule with the 332 floor: 300 becomes 332 and 400 stays 400.
        /// </summary>
        public static object CoerceWidth(DependencyObject d, object value)
        {
            if ((double)value < MinWidth)
                return MinWidth;
            return value;
        }
        #endregion

        #region Attached Property IsEnabled
        /// <summary>
        /// Adds the handlers on a false-to-true change and removes them on true-to-false. The
        /// element handlers are added with handledEventsToo set, so they still run when an inner
        /// control has already marked the event handled.
        /// </summary>
        public static void IsEnabledPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = d as FrameworkElement;
            if (element != null)
            {
                if ((bool)e.NewValue && !(bool)e.OldValue)
                {
                    element.AddHandler(UIElement.MouseUpEvent, new RoutedEventHandler(OnMouseUp), true);
                    element.AddHandler(UIElement.LostKeyboardFocusEvent, new KeyboardFocusChangedEventHandler(OnLostKeyboardFocus), true);
                    element.AddHandler(FrameworkElement.SizeChangedEvent, new SizeChangedEventHandler(OnSizeChanged), true);
                }
                else if (!(bool)e.NewValue && (bool)e.OldValue)
                {
                    // RemoveHandler matches delegates by target and method, so a new delegate for
                    // the same static method removes the one added above.
                    element.RemoveHandler(UIElement.MouseUpEvent, new RoutedEventHandler(OnMouseUp));
                    element.RemoveHandler(UIElement.LostKeyboardFocusEvent, new KeyboardFocusChangedEventHandler(OnLostKeyboardFocus));
                    element.RemoveHandler(FrameworkElement.SizeChangedEvent, new SizeChangedEventHandler(OnSizeChanged));
                }
            }
            // The window hook runs outside the element check; Window.GetWindow is given the
            // element as cast, and if the element is not yet in a window the LocationChanged hook
            // is added once the element has loaded.
            var parentWindow = Window.GetWindow(element);
            // When the element is already inside a window, that window's LocationChanged is hooked
            // at once, so moving the window repositions a Normal-state keyboard.
            if (parentWindow != null)
            {
                if ((bool)e.NewValue && !(bool)e.OldValue)
                {
                    parentWindow.LocationChanged += OnLocationChanged;
                }
                else if (!(bool)e.NewValue && (bool)e.OldValue)
                {
                    parentWindow.LocationChanged -= OnLocationChanged;
                }
            }
            else if ((bool)e.NewValue && !(bool)e.OldValue)
            {
                // The element is not in a window yet, as happens when NumericSpinner enables this
                // in its constructor, so the window hook waits for the Loaded event.
                element.Loaded += OnLoadedAttachWindow;
            }
            else if (!(bool)e.NewValue && (bool)e.OldValue)
            {
                element.Loaded -= OnLoadedAttachWindow;
            }
        }

        /// <summary>
        /// Runs once: it unsubscribes itself first, then hooks the window only if the element is
        /// still enabled. If the flag was cleared before loading, no window handler is added.
        /// </summary>
        private static void OnLoadedAttachWindow(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;
            if (element == null)
                return;

            element.Loaded -= OnLoadedAttachWindow;
            var parentWindow = Window.GetWindow(element);
            if (parentWindow != null && GetIsEnabled(element))
            {
                parentWindow.LocationChanged += OnLocationChanged;
            }
        }

        /// <summary>
        /// Acts only for a NumericBox or StackNumericBox whose GetFocusState returns true; any
        /// other element is ignored. If a keyboard already exists nothing changes, so repeated
        /// clicks never stack keyboards. A new keyboard takes every attached value from the
        /// element, and StaysOpen is set true, leaving closing to OnLostKeyboardFocus. In a state
        /// other than Normal it is created but left closed, and it still blocks a new one until
        /// focus is lost.
        /// </summary>
        private static void OnMouseUp(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;
            if (element == null)
                return;

            NumericBox testControl = element as NumericBox;
            StackNumericBox secondControl = element as StackNumericBox;
            if ((testControl != null && testControl.GetFocusState()) || (secondControl != null && secondControl.GetFocusState()))
            {
                if (_keyboard == null)
                {
                    _keyboard = new NumericKeyboardControl
                    {
                        Placement = GetPlacement(element),
                        PlacementTarget = GetPlacementTarget(element),
                        PlacementRectangle = GetPlacementRectangle(element),
                        HorizontalOffset = GetHorizontalOffset(element),
                        VerticalOffset = GetVerticalOffset(element),
                        StaysOpen = true,
                        CustomPopupPlacementCallback = GetCustomPopupPlacementCallback(element),
                        State = GetState(element),
                        NormalHeight = GetHeight(element),
                        NormalWidth = GetWidth(element)
                    }; 
                    // In Normal state the keyboard opens and the box's text is selected, so input
                    // typed next replaces the whole value.
                    if (GetState(element) == KeyboardState.Normal)
                    {
                        _keyboard.IsOpen = true;

                        NumericBox testBox = element as NumericBox;
                        if (testBox != null)
                        {
                            testBox.SelectAll();
                        }

                        StackNumericBox secondTestBox = element as StackNumericBox;
                        if (secondTestBox != null)
                        {
                            secondTestBox.SelectAll();
                        }
                    }
                }
            }
        }

        private static void OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;
            if (element != null)
            {
                if (_keyboard == null)
                {
                    _keyboard = new NumericKeyboardControl
                    {
                        Placement = GetPlacement(element),
                        PlacementTarget = GetPlacementTarget(element),
                        PlacementRectangle = GetPlacementRectangle(element),
                        HorizontalOffset = GetHorizontalOffset(element),
                        VerticalOffset = GetVerticalOffset(element),
                        StaysOpen = true,
                        CustomPopupPlacementCallback = GetCustomPopupPlacementCallback(element),
                        State = GetState(element),
                        NormalHeight = GetHeight(element),
                        NormalWidth = GetWidth(element)
                    };
                    if (GetState(element) == KeyboardState.Normal)
                        _keyboard.IsOpen = true;
                }
            }
        }

        /// <summary>
        /// Saves the keyboard's State onto the element before closing it, so OnMouseUp restores
        /// that state next time. Then it drops the keyboard so the next mouse-up builds a new one
        /// from current attached values. LostKeyboardFocus bubbles, so this also runs when a child
        /// of the element loses focus.
        /// </summary>
        public static void OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;
            if (element != null)
            {
                if (_keyboard != null)
                {
                    SetState(element, _keyboard.State);

                    _keyboard.IsOpen = false;
                    _keyboard = null;
                }
            }
        }

        /// <summary>
        /// Calls LocationChange when the element is resized, but only while the keyboard is in
        /// Normal state; in other states resizes are ignored.
        /// </summary>
        private static void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;
            if (element != null)
            {
                if (_keyboard != null)
                {
                    if (_keyboard.State == KeyboardState.Normal)
                    {
                        _keyboard.LocationChange();
                    }
                }
            }
        }

        /// <summary>
        /// The sender here is the Window, which is a FrameworkElement, so the cast succeeds and a
        /// window move repositions a Normal-state keyboard.
        /// </summary>
        private static void OnLocationChanged(object sender, EventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;
            if (element != null)
            {
                if (_keyboard != null)
                {
                    if (_keyboard.State == KeyboardState.Normal)
                    {
                        _keyboard.LocationChange();
                    }
                }
            }
        }
        #endregion
    }
}
