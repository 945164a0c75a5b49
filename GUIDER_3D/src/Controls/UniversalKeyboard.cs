using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Melvovex.Shared;
using ProjectSally.Controls;

namespace ProjectSally.Controls
{
    /// <summary>
    ///     Provides the UniversalKeyboard attached properties.
    ///     UniversalKeyboard allows for UniversalKeyboards that target string textboxes.
    /// </summary>
    public static class UniversalKeyboard
    {
        /// <summary>
        /// The on-screen keyboard that is currently in use
        /// </summary>
        private static UniversalKeyboardControl _keyboard;

        /// <summary>
        /// Minimum width of the keypad
        /// </summary>
        static readonly double MinWidth = 686;

        /// <summary>
        /// Mininum height of the keypad
        /// </summary>
        static readonly double MinHeight = 238 ;
        #region UniversalKeyboard

        #region Placement

        /// <summary>
        ///     Gets or sets the preferred primary popup placement used to display the on-screen NumericKeyboard.
        ///     System-wide repositioning logic may swap the preferred primary placement with the preferred
        ///     secondary placement if the popup does not fit completely inside the work area.
        ///     This attached property supports UniversalKeyboard and is intended to be set on a StringTextBox.
        /// </summary>
        public static readonly DependencyProperty PlacementProperty = DependencyProperty.RegisterAttached("Placement", typeof(PlacementMode), typeof(UniversalKeyboard), new FrameworkPropertyMetadata(PlacementMode.Bottom, PlacementPropertyChangedCallback));

        /// <summary>
        ///     Gets the value of the Placement attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard whose property value is to be retrieved.</param>
        /// <returns><see cref="PlacementMode" /></returns>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static PlacementMode GetPlacement(DependencyObject element)
        {
            // Every accessor rejects a null element up front, so callers get ArgumentNullException
            // naming "element" instead of a NullReferenceException from GetValue.
            if (element == null) throw new ArgumentNullException("element");
            return (PlacementMode)element.GetValue(PlacementProperty);
        }

        /// <summary>
        ///     Sets the value of the Placement attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard to which to write the attached property value.</param>
        /// <param name="value"><see cref="PlacementMode" /></param>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        public static void SetPlacement(DependencyObject element, PlacementMode value)
        {
            if (element == null) throw new ArgumentNullException("element");
            element.SetValue(PlacementProperty, value);
        }

        /// <summary>
        ///     Called when the Placement property changes.
        /// </summary>
        /// <param name="d">DependencyObject</param>
        /// <param name="e">DependencyPropertyChangedEventArgs</param>
        private static void PlacementPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // All the per-box change callbacks share one rule: a change is pushed to the keyboard
            // only while a keyboard instance exists. Otherwise the value just stays on the element
            // and is read when the next keyboard is built from it.
            var targetElement = d as FrameworkElement;
            if (targetElement != null && _keyboard != null)
            {
                // The value is re-read through the getter instead of taken from e.NewValue, so the
                // keyboard gets the element's effective value after any coercion.
                _keyboard.Placement = GetPlacement(targetElement);
            }
        }

        #endregion

        #region PlacementTarget

        /// <summary>
        ///     Gets or sets the UIElement relative to which the on-screen NumericKeyboard is positioned upon
        ///     opening.
        /// </summary>
        /// <remarks>
        ///     If this UIElement is null, positioning is relative to the root visual.
        /// </remarks>
        /// <remarks>
        ///     Use this member with Placement to achieve the desired positioning of the
        ///     on-screen NumericKeyboard. When setting this property to an attached property where the
        ///     attached property does not have the AffectsMeasure flag in its
        ///     metadata, then some modifications are required to the attached
        ///     property in order for it to work.
        ///     In the register method for the attached property call
        ///     AddOwner with a FrameworkPropertyMetadataOptions value of
        ///     AffectsMeasure.
        /// </remarks>
        public static readonly DependencyProperty PlacementTargetProperty = DependencyProperty.RegisterAttached("PlacementTarget", typeof(UIElement), typeof(UniversalKeyboard), new FrameworkPropertyMetadata(null, PlacementTargetPropertyChangedCallback));

        /// <summary>
        ///     Gets the value of the PlacementTarget attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard whose property value is to be retrieved.</param>
        /// <returns><see cref="UIElement" /></returns>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static UIElement GetPlacementTarget(DependencyObject element)
        {
            if (element == null) throw new ArgumentNullException("element");
            return (UIElement)element.GetValue(PlacementTargetProperty);
        }

        /// <summary>
        ///     Sets the value of the PlacementTarget attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard to which to write the attached property value.</param>
        /// <param name="value"><see cref="UIElement" /></param>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        public static void SetPlacementTarget(DependencyObject element, UIElement value)
        {
            if (element == null) throw new ArgumentNullException("element");
            element.SetValue(PlacementTargetProperty, value);
        }

        /// <summary>
        /// Like the other forwarding callbacks, this copies the changed value to whichever keyboard
        /// is currently shown, even if that keyboard was opened for a different box than d.
        /// </summary>
        private static void PlacementTargetPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var targetElement = d as FrameworkElement;
            if (targetElement != null && _keyboard != null)
            {
                // A null target is passed through unchanged; the Popup-style placement then works
                // relative to the root visual, as the property remarks describe.
                _keyboard.PlacementTarget = GetPlacementTarget(targetElement);
            }
        }

        #endregion

        #region PlacementRectangle

        /// <summary>
        ///     Gets or sets the origin of the on-screen UniversalKeyboard if Custom placement is
        ///     specified.
        /// </summary>
        /// <remarks>
        ///     This is a convenience property similar to what Popup offers.  It is
        ///     designed to work with the Custom PlacementMode.  It is more convenient
        ///     than using CustomPopupPlacementCallback as the consumer does not have to know
        ///     about System.Windows.Point, Popup.PopupPrimaryAxis, or Popup.PopupSecondaryAxis.
        ///     Also, setting this property results in clearing the CustomPopupPlacementCallback
        ///     property (and vice versa).
        /// </remarks>
        public static readonly DependencyProperty PlacementRectangleProperty = DependencyProperty.RegisterAttached("PlacementRectangle", typeof(Rect), typeof(UniversalKeyboard), new FrameworkPropertyMetadata(Rect.Empty, PlacementRectanglePropertyChangedCallback));

        /// <summary>
        ///     Gets the value of the PlacementRectangle attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard whose property value is to be retrieved.</param>
        /// <returns><see cref="Rect" /></returns>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static Rect GetPlacementRectangle(DependencyObject element)
        {
            if (element == null) throw new ArgumentNullException("element");
            return (Rect)element.GetValue(PlacementRectangleProperty);
        }

        /// <summary>
        ///     Sets the value of the PlacementRectangle attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard to which to write the attached property value.</param>
        /// <param name="value"><see cref="Rect" /></param>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        public static void SetPlacementRectangle(DependencyObject element, Rect value)
        {
            if (element == null) throw new ArgumentNullException("element");
            element.SetValue(PlacementRectangleProperty, value);
        }

        private static void PlacementRectanglePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var targetElement = d as FrameworkElement;
            if (targetElement != null && _keyboard != null)
            {
                // Rect.Empty is the default and is passed through as is, so without Custom
                // placement the rectangle has no effect.
                _keyboard.PlacementRectangle = GetPlacementRectangle(targetElement);
            }
        }

        #endregion

        #region HorizontalOffset

        /// <summary>
        ///     Gets or sets a value indicating the horiztonal distance between the target
        ///     point or origin relative to the placement target where the on-screen NumericKeyboard
        ///     is to be displayed.
        /// </summary>
        public static readonly DependencyProperty HorizontalOffsetProperty = DependencyProperty.RegisterAttached("HorizontalOffset", typeof(double), typeof(UniversalKeyboard), new FrameworkPropertyMetadata(0d, HorizontalOffsetPropertyChangedCallback));

        /// <summary>
        ///     Gets the value of the HorizontalOffset attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard whose property value is to be retrieved.</param>
        /// <returns><see cref="double" /></returns>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static double GetHorizontalOffset(DependencyObject element)
        {
            if (element == null) throw new ArgumentNullException("element");
            return (double)element.GetValue(HorizontalOffsetProperty);
        }

        /// <summary>
        ///     Sets the value of the HorizontalOffset attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard to which to write the attached property value.</param>
        /// <param name="value"><see cref="double" /></param>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        public static void SetHorizontalOffset(DependencyObject element, double value)
        {
            if (element == null) throw new ArgumentNullException("element");
            element.SetValue(HorizontalOffsetProperty, value);
        }

        private static void HorizontalOffsetPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var targetElement = d as FrameworkElement;
            if (targetElement != null && _keyboard != null)
            {
                _keyboard.HorizontalOffset = GetHorizontalOffset(targetElement);
            }
        }

        #endregion

        #region VerticalOffset

        /// <summary>
        ///     Gets or sets a value indicating the vertical distance between the target
        ///     point or origin relative to the placement target where the on-screen NumericKeyboard
        ///     should be displayed.
        /// </summary>
        public static readonly DependencyProperty VerticalOffsetProperty = DependencyProperty.RegisterAttached("VerticalOffset", typeof(double), typeof(UniversalKeyboard), new FrameworkPropertyMetadata(0d, VerticalOffsetPropertyChangedCallback));

        /// <summary>
        ///     Gets the value of the VerticalOffset attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard whose property value is to be retrieved.</param>
        /// <returns><see cref="double" /></returns>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static double GetVerticalOffset(DependencyObject element)
        {
            if (element == null) throw new ArgumentNullException("element");
            return (double)element.GetValue(VerticalOffsetProperty);
        }

        /// <summary>
        ///     Sets the value of the VerticalOffset attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard to which to write the attached property value.</param>
        /// <param name="value"><see cref="double" /></param>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        public static void SetVerticalOffset(DependencyObject element, double value)
        {
            if (element == null) throw new ArgumentNullException("element");
            element.SetValue(VerticalOffsetProperty, value);
        }

        private static void VerticalOffsetPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var targetElement = d as FrameworkElement;
            if (targetElement != null && _keyboard != null)
            {
                _keyboard.VerticalOffset = GetVerticalOffset(targetElement);
            }
        }

        #endregion

        #region CustomPopupPlacementCallback

        /// <summary>
        ///     Gets or sets the Popup.CustomPopupPlacementCallback to use for the on-screen NumericKeyboard.
        ///     Use this member to implement custom placement algorithms for the on-screen NumericKeyboard.
        /// </summary>
        public static readonly DependencyProperty CustomPopupPlacementCallbackProperty = DependencyProperty.RegisterAttached("CustomPopupPlacementCallback", typeof(CustomPopupPlacementCallback), typeof(UniversalKeyboard), new FrameworkPropertyMetadata(null, CustomPopupPlacementCallbackPropertyChangedCallback));

        /// <summary>
        ///     Gets the value of the CustomPopupPlacementCallback attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard whose property value is to be retrieved.</param>
        /// <returns><see cref="CustomPopupPlacementCallback" /></returns>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static CustomPopupPlacementCallback GetCustomPopupPlacementCallback(DependencyObject element)
        {
            if (element == null) throw new ArgumentNullException("element");
            return (CustomPopupPlacementCallback)element.GetValue(CustomPopupPlacementCallbackProperty);
        }

        /// <summary>
        ///     Sets the value of the CustomPopupPlacementCallback attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard to which to write the attached property value.</param>
        /// <param name="value"><see cref="CustomPopupPlacementCallback" /></param>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        public static void SetCustomPopupPlacementCallback(DependencyObject element, CustomPopupPlacementCallback value)
        {
            if (element == null) throw new ArgumentNullException("element");
            element.SetValue(CustomPopupPlacementCallbackProperty, value);
        }

        private static void CustomPopupPlacementCallbackPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var targetElement = d as FrameworkElement;
            if (targetElement != null && _keyboard != null)
            {
                _keyboard.CustomPopupPlacementCallback = GetCustomPopupPlacementCallback(targetElement);
            }
        }

        #endregion
        #region State

        /// <summary>
        ///     Gets or sets the state of the NumericKeyboard: Minimized or Normal.
        /// </summary>
        public static readonly DependencyProperty StateProperty = DependencyProperty.RegisterAttached("State", typeof(KeyboardState), typeof(UniversalKeyboard), new FrameworkPropertyMetadata(KeyboardState.Normal, StatePropertyChangedCallback));

        /// <summary>
        ///     Gets the value of the State attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard whose property value is to be retrieved.</param>
        /// <returns><see cref="KeyboardState" /></returns>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static KeyboardState GetState(DependencyObject element)
        {
            if (element == null) throw new ArgumentNullException("element");
            return (KeyboardState)element.GetValue(StateProperty);
        }

        /// <summary>
        ///     Sets the value of the State attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard to which to write the attached property value.</param>
        /// <param name="value"><see cref="KeyboardState" /></param>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        public static void SetState(DependencyObject element, KeyboardState value)
        {
            if (element == null) throw new ArgumentNullException("element");
            element.SetValue(StateProperty, value);
        }

        private static void StatePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var targetElement = d as FrameworkElement;
            if (targetElement != null && _keyboard != null)
            {
                // Setting State here minimizes or restores a keyboard that is already shown.
                // Opening on tap still depends on the State read in OnMouseUp.
                _keyboard.State = GetState(targetElement);
            }
        }

        #endregion
        #region Height

        /// <summary>
        ///     Gets or sets the Height of the UniversalKeyboard.
        /// </summary>
        public static readonly DependencyProperty HeightProperty = DependencyProperty.RegisterAttached("Height", typeof(double), typeof(UniversalKeyboard), new FrameworkPropertyMetadata(MinHeight, HeightPropertyChangedCallback, NumericKeyboard.CoerceHeight));

        /// <summary>
        ///     Gets the value of the Height attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard whose property value is to be retrieved.</param>
        /// <returns><see cref="double" /></returns>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static double GetHeight(DependencyObject element)
        {
            if (element == null) throw new ArgumentNullException("element");
            return (double)element.GetValue(HeightProperty);
        }

        /// <summary>
        ///     Sets the value of the Height attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard to which to write the attached property value.</param>
        /// <param name="value"><see cref="double" /></param>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        public static void SetHeight(DependencyObject element, double value)
        {
            if (element == null) throw new ArgumentNullException("element");
            element.SetValue(HeightProperty, value);
        }

        private static void HeightPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var targetElement = d as FrameworkElement;
            if (targetElement != null && _keyboard != null)
            {
                // The keyboard's Height is updated here, while a new keyboard receives the size
                // through NormalHeight and NormalWidth.
                _keyboard.Height = GetHeight(targetElement);
            }
        }

        #endregion

        #region Width

        /// <summary>
        ///     Gets of sets the Width of the on-screen NumericKeyboard.
        /// </summary>
        public static readonly DependencyProperty WidthProperty = DependencyProperty.RegisterAttached("Width", typeof(double), typeof(UniversalKeyboard), new FrameworkPropertyMetadata(MinWidth, WidthPropertyChangedCallback, NumericKeyboard.CoerceWidth));

        /// <summary>
        ///     Gets the value of the Width attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard whose property value is to be retrieved.</param>
        /// <returns><see cref="double" /></returns>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static double GetWidth(DependencyObject element)
        {
            if (element == null) throw new ArgumentNullException("element");
            return (double)element.GetValue(WidthProperty);
        }

        /// <summary>
        ///     Sets the value of the Width attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The NumericKeyboard to which to write the attached property value.</param>
        /// <param name="value"><see cref="double" /></param>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        public static void SetWidth(DependencyObject element, double value)
        {
            if (element == null) throw new ArgumentNullException("element");
            element.SetValue(WidthProperty, value);
        }

        private static void WidthPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var targetElement = d as FrameworkElement;
            if (targetElement != null && _keyboard != null)
            {
                _keyboard.Width = GetWidth(targetElement);
            }
        }

        /// <summary>
        /// Ensures that the supplied Height is valid
        /// </summary>
        /// <param name="d">The StringBox that this value is being applied to</param>
        /// <param name="value">The current value that the Height is going to be set to</param>
        /// <returns>A result that  determines if the value that was passed in, is valid</returns>
        public static object CoerceHeight(DependencyObject d, object value)
        {
            // Coercion only raises the value, never lowers it. For example, 120 becomes 238, and
            // 300 stays 300. The value is cast straight to double, so it must already be a boxed
            // double.
            var result = value;

            //If the value is less than is less than the minimum value
            if ((double) result < MinHeight)
            {
                //Set it to the minimum value
                result = MinHeight;
            }

            return result;
        }

        /// <summary>
        /// Ensures that the supplied Width is valid
        /// </summary>
        /// <param name="d">The StringBox that this value is being applied to</param>
        /// <param name="value">The current value that the Width is going to be set to</param>
        /// <returns>A result that  determines if the value that was passed in, is valid</returns>
        public static object CoerceWidth(DependencyObject d, object value)
        {
            // Same clamp for width: 500 becomes 686, and 900 is kept as is.
            var result = value;

            //If the value is less than is less than the minimum value
            if ((double)result < MinWidth)
            {
                //Set it to the minimum value
                result = MinWidth;
            }

            return result;
        }
        #endregion

        #endregion
        #region IsEnabled

        /// <summary>
        /// Gets or sets if the Universal Keyboard has been enabled for this control
        /// </summary>
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(UniversalKeyboard), new FrameworkPropertyMetadata(false, IsEnabledPropertyChangedCallback));

        /// <summary>
        ///     Gets the value of the IsEnabled attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The element whose property value is to be retrieved.</param>
        /// <returns><see cref="bool" /></returns>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static bool GetIsEnabled(DependencyObject element)
        {
            if (element == null) throw new ArgumentNullException("element");
            return (bool)element.GetValue(IsEnabledProperty);
        }

        /// <summary>
        ///     Sets the value of the IsEnabled attached property for a UniversalKeyboard.
        /// </summary>
        /// <param name="element">The element to which to write the attached property value.</param>
        /// <param name="value"><see cref="bool" /></param>
        /// <exception cref="System.ArgumentNullException">If element is null.</exception>
        public static void SetIsEnabled(DependencyObject element, bool value)
        {
            if (element == null) throw new ArgumentNullException("element");
            element.SetValue(IsEnabledProperty, value);
        }

        /// <summary>
        /// Determines if Keyboard Input is Enabled
        /// </summary>
        /// <param name="d">The Sender</param>
        /// <param name="e">The arguments that are being sent with the message</param>
        public static void IsEnabledPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A target that is not a FrameworkElement gets no handlers, but the window lookup
            // below still runs with whatever d was cast to.
            var feUIElement = d as FrameworkElement;

            if (feUIElement != null)
            {
                // Handlers are added only on a real false-to-true transition, so setting true
                // twice cannot register OnMouseUp, OnLostKeyboardFocus and OnSizeChanged a second
                // time.
                if ((bool)e.NewValue && !((bool)e.OldValue))
                {
                    // The final true (handledEventsToo) makes these handlers run even when the
                    // text box has already marked the mouse or focus event as handled. Without it,
                    // a tap on the box would usually not reach OnMouseUp.
                    feUIElement.AddHandler(UIElement.MouseUpEvent, new RoutedEventHandler(OnMouseUp), true);
                    feUIElement.AddHandler(UIElement.LostKeyboardFocusEvent, new KeyboardFocusChangedEventHandler(OnLostKeyboardFocus), true);
                    feUIElement.AddHandler(FrameworkElement.SizeChangedEvent, new SizeChangedEventHandler(OnSizeChanged), true);
                }
                else if (!((bool)e.NewValue) && ((bool)e.OldValue))
                {
                    // Removal must use the same handler methods as AddHandler. The delegates are
                    // new instances, but they compare equal because they wrap the same static
                    // methods.
                    feUIElement.RemoveHandler(UIElement.MouseUpEvent, new RoutedEventHandler(OnMouseUp));
                    feUIElement.RemoveHandler(UIElement.LostKeyboardFocusEvent, new KeyboardFocusChangedEventHandler(OnLostKeyboardFocus));
                    feUIElement.RemoveHandler(FrameworkElement.SizeChangedEvent, new SizeChangedEventHandler(OnSizeChanged));
                }
            }

            // The window is looked up when the property changes. If the element is not yet in a
            // window at that moment, the LocationChanged subscription is made once it has loaded.
            Window window = Window.GetWindow(feUIElement);
            if (window != null)
            {
                // The same transition test as above keeps LocationChanged subscribed at most once
                // per enable. Each enabled box in a window adds its own subscription to that
                // window.
                if ((bool)e.NewValue && !((bool)e.OldValue))
                {
                    window.LocationChanged += new EventHandler(OnLocationChanged);
                }
                else if (!((bool)e.NewValue) && ((bool)e.OldValue))
                {
                    // Unsubscribing with a new delegate works here because delegate equality is
                    // based on the target and the method, not on the instance.
                    window.LocationChanged -= new EventHandler(OnLocationChanged);
                }
            }
            else if ((bool)e.NewValue && !((bool)e.OldValue))
            {
                feUIElement.Loaded += OnLoadedAttachWindow;
            }
            else if (!((bool)e.NewValue) && ((bool)e.OldValue))
            {
                feUIElement.Loaded -= OnLoadedAttachWindow;
            }
        }

        private static void OnLoadedAttachWindow(object sender, RoutedEventArgs e)
        {
            var feUIElement = sender as FrameworkElement;
            if (feUIElement == null)
                return;

            feUIElement.Loaded -= OnLoadedAttachWindow;
            Window window = Window.GetWindow(feUIElement);
            if (window != null && GetIsEnabled(feUIElement))
            {
                window.LocationChanged += new EventHandler(OnLocationChanged);
            }
        }

        /// <summary>
        /// Determines when the mouse is up
        /// </summary>
        /// <param name="sender">The Sender</param>
        /// <param name="e">The arguments that are being sent with the message</param>
        private static void OnMouseUp(object sender, RoutedEventArgs e)
        {

            // Only StringBox instances open the keyboard; other elements with IsEnabled set are
            // ignored on mouse up.
            var feUIElement = sender as FrameworkElement;

            if (feUIElement == null)
            {
                //Do Nothing
            }
            else
            {
                StringBox s = feUIElement as StringBox;

                if (s != null)
                {
                    // The keyboard opens only if the box reports focus at mouse up, so a tap that
                    // did not give focus shows nothing.
                    if (s.GetFocusState() == true)
                    {
                        // Only one keyboard exists at a time. While one is shown, further taps are
                        // ignored until OnLostKeyboardFocus clears _keyboard.
                        if (_keyboard == null)
                        {
                            // All settings are taken from the tapped box at creation time. Later
                            // changes reach this instance only through the change callbacks above.
                            _keyboard = new UniversalKeyboardControl
                            {
                                Placement = GetPlacement(feUIElement),
                                PlacementTarget = GetPlacementTarget(feUIElement),
                                PlacementRectangle = GetPlacementRectangle(feUIElement),
                                HorizontalOffset = GetHorizontalOffset(feUIElement),
                                VerticalOffset = GetVerticalOffset(feUIElement),
                                StaysOpen = true,
                                CustomPopupPlacementCallback = GetCustomPopupPlacementCallback(feUIElement),
                                State = GetState(feUIElement),
                                NormalHeight = GetHeight(feUIElement),
                                NormalWidth = GetWidth(feUIElement)
                            };

                            // A box whose saved State is Minimized still gets a keyboard instance,
                            // but it is not opened. _keyboard is therefore set while nothing is
                            // visible.
                            if (GetState(feUIElement) == KeyboardState.Normal)
                            {
                                _keyboard.IsOpen = true;
                                var sBox = feUIElement as StringBox;
                                // The text is selected only when the keyboard actually opens, so
                                // typed keys replace the current contents.
                                if (sBox != null) { sBox.SelectAll(); }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Determins when gota keyboard focus event
        /// </summary>
        /// <param name="sender">The Sender</param>
        /// <param name="e">The arguments that are being sent with the message</param>
        private static void OnGotKeyboardFocus(object sender,  KeyboardFocusChangedEventArgs e)
        {       
            // This builds the same keyboard as OnMouseUp but without the StringBox and focus
            // checks and without selecting the text.
            var feUIElement = sender as FrameworkElement;

            if (feUIElement != null)
            {
                if (_keyboard == null)
                {
                    _keyboard = new UniversalKeyboardControl
                    {
                        Placement = GetPlacement(feUIElement),
                        PlacementTarget = GetPlacementTarget(feUIElement),
                        PlacementRectangle = GetPlacementRectangle(feUIElement),
                        HorizontalOffset = GetHorizontalOffset(feUIElement),
                        VerticalOffset = GetVerticalOffset(feUIElement),
                        StaysOpen = true,
                        CustomPopupPlacementCallback = GetCustomPopupPlacementCallback(feUIElement),
                        State = GetState(feUIElement),
                        NormalHeight = GetHeight(feUIElement),
                        NormalWidth = GetWidth(feUIElement)
                    };
                    
                    if (GetState(feUIElement) == KeyboardState.Normal) _keyboard.IsOpen = true;
                }
            }
        }

        /// <summary>
        /// Determines when it is lost a keyboard focus
        /// </summary>
        /// <param name="sender">The Sender</param>
        /// <param name="e">The arguments that are being sent with the message</param>
        public static void OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var feUIElement = sender as FrameworkElement;
            if (feUIElement != null)
            {
                if (_keyboard != null)
                {
                    // The keyboard's current State is written back to the box before the keyboard
                    // is discarded, so a box minimized by the user stays minimized the next time
                    // it is tapped. This runs SetState and its callback while _keyboard is still
                    // set.
                    SetState(feUIElement, _keyboard.State);
                    // The keyboard is closed before the reference is dropped. Clearing the
                    // reference alone would leave the popup on screen.
                    _keyboard.IsOpen = false;
                    // Clearing the reference is what lets the next OnMouseUp create a fresh
                    // keyboard for whichever box gets focus next.
                    _keyboard = null;
                }
            }
        }

        /// <summary>
        /// Determines if the size has changed on the UI element
        /// </summary>
        /// <param name="sender">The Sender</param>
        /// <param name="e">The arguments that are being sent with the message</param>
        private static void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var feUIElement = sender as FrameworkElement;
            if (feUIElement != null)
            {
                // Repositioning is done only for a visible, Normal keyboard, so size changes while
                // it is minimized are ignored.
                if (_keyboard != null && _keyboard.State == KeyboardState.Normal)
                {
                    _keyboard.LocationChange();
                }
            }
        }

        /// <summary>
        /// Determines when a locaiton chnaged event occurs
        /// </summary>
        /// <param name="sender">The Sender</param>
        /// <param name="e">The arguments that are being sent with the message</param>
        private static void OnLocationChanged(object sender, EventArgs e)
        {
            // The sender here is the Window from the LocationChanged subscription. Window derives
            // from FrameworkElement, so the cast succeeds.
            var feUIElement = sender as FrameworkElement;
            if (feUIElement != null)
            {
                // The window may move while a keyboard opened for any box is shown, so only the
                // single shared keyboard is repositioned.
                if (_keyboard != null && _keyboard.State == KeyboardState.Normal)
                {
                    _keyboard.LocationChange();
                }
            }
        }

        #endregion
    }
}
