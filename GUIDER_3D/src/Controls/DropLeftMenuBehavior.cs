/*
 * Works like the drop-down behavior but opens the ContextMenu to the left of the ToggleButton. The
 * accessors read and write DropLeftMenuProperty. The change callback sets the menu's placement and
 * target, then binds the button's IsChecked to the menu's IsOpen, which is two-way by default, so
 * the button and the menu open and close together.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace ProjectSally.Controls
{
    /// <summary>
    /// 左方向ドロップメニュー機能
    /// </summary>
    public static class DropLeftMenuBehavior
    {
        public static readonly DependencyProperty DropLeftMenuProperty = DependencyProperty.RegisterAttached("DropLeftMenu", typeof(ContextMenu), typeof(DropLeftMenuBehavior), new PropertyMetadata(null, OnDropLeftMenuPropertyChangedCallback));

        public static void SetDropDownMenu(ToggleButton button, ContextMenu dropleftMenu)
        {
            button.SetValue(DropLeftMenuProperty, dropleftMenu);
        }

        public static ContextMenu GetDropDownMenu(ToggleButton button)
        {
            return button.GetValue(DropLeftMenuProperty) as ContextMenu;
        }

        private static void OnDropLeftMenuPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = d as ToggleButton;
            if (button == null) return;
            var dropleftMenu = e.NewValue as ContextMenu;
            // A null new value returns early and leaves the earlier placement and binding
            // unchanged.
            if (dropleftMenu == null) return;
            // PlacementMode.Left puts the menu beside the button on its left edge instead of below
            // it.
            dropleftMenu.Placement = PlacementMode.Left;
            dropleftMenu.PlacementTarget = button;
            button.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsOpen") { Source = dropleftMenu });
        }
    }
}
