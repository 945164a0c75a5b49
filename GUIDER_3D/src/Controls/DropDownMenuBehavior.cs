/*
 * Turns a ContextMenu into a drop-down for a ToggleButton. Setting the attached property runs the
 * change callback, which places the menu below the button and binds the button's IsChecked to the
 * menu's IsOpen. IsChecked binds two-way by default, so checking the button opens the menu and
 * closing the menu unchecks the button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace ProjectSally.Controls
{
    /// <summary>
    /// ドロップダウンメニュー機能
    /// </summary>
    public static class DropDownMenuBehavior
    {
        public static readonly DependencyProperty DropDownMenuProperty = DependencyProperty.RegisterAttached("DropDownMenu", typeof(ContextMenu), typeof(DropDownMenuBehavior), new PropertyMetadata(null, OnDropDownMenuPropertyChangedCallback));

        public static void SetDropDownMenu(ToggleButton button, ContextMenu dropDownMenu)
        {
            button.SetValue(DropDownMenuProperty, dropDownMenu);
        }

        public static ContextMenu GetDropDownMenu(ToggleButton button)
        {
            return button.GetValue(DropDownMenuProperty) as ContextMenu;
        }

        private static void OnDropDownMenuPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = d as ToggleButton;
            // Only ToggleButtons are wired, because IsCheckedProperty is bound below.
            if (button == null) return;
            var dropDownMenu = e.NewValue as ContextMenu;
            // Clearing the property to null returns here, so the earlier placement and binding
            // stay as they were.
            if (dropDownMenu == null) return;
            dropDownMenu.Placement = PlacementMode.Bottom;
            dropDownMenu.PlacementTarget = button;
            // The menu is the binding source, so its IsOpen decides the checked state.
            button.SetBinding(ToggleButton.IsCheckedProperty,new Binding("IsOpen"){Source=dropDownMenu});
        }
    }
}
