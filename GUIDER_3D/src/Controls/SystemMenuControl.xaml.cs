/*
 * Fills a context menu named contextmenu in the XAML from the MenuItems property. Each assignment
 * clears the menu and adds the new sequence's items in order. Items are copied only when the
 * property is assigned, so later additions to the same collection object don't reach the menu. The
 * constructor assigns an empty list, which leaves the menu empty at start.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.Controls
{
    /// <summary>
    /// システムメニューコントロール
    /// </summary>
    public partial class SystemMenuControl : UserControl
    {
        #region// プロパティ

        public static readonly DependencyProperty MenuItemsProperty = DependencyProperty.Register("MenuItems", typeof(IEnumerable<MenuItem>), typeof(SystemMenuControl), new PropertyMetadata(null, OnMenuItemsPropertyChangedCallback));
        /// <summary>メニューアイテム</summary>
        public IEnumerable<MenuItem> MenuItems
        {
            get { return (IEnumerable<MenuItem>)this.GetValue(MenuItemsProperty); }
            set { this.SetValue(MenuItemsProperty, value); }
        }

        private static void OnMenuItemsPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SystemMenuControl ctrl = d as SystemMenuControl;
            if (ctrl != null)
            {
                ctrl.contextmenu.Items.Clear();
                // Assigning null leaves the menu cleared.
                if (e.NewValue == null) return;
                foreach (MenuItem item in (IEnumerable<MenuItem>)e.NewValue)
                {
                    ctrl.contextmenu.Items.Add(item);
                }
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemMenuControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the callback uses contextmenu, which
            // InitializeComponent creates.
            this.MenuItems = new List<MenuItem>();
        }
    }
}
