/*
 * Extends ToggleButton with two registered dependency properties, an icon element and a margin for
 * it, which styles or templates can read through bindings; the class adds no behavior beyond
 * storing them.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace ProjectSally.Controls
{
    /// <summary>
    /// 機能ボタン
    /// </summary>
    public class CommandToggleButton: ToggleButton
    {
        /// <summary>
        /// Registered without metadata, so the default is null and a change runs no callback.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(FrameworkElement), typeof(CommandToggleButton)); /// <summary>アイコン</summary>
        public FrameworkElement Icon
        {
            get { return (FrameworkElement)this.GetValue(IconProperty); }
            set { this.SetValue(IconProperty, value); }
        }

        /// <summary>
        /// Without metadata the default is default(Thickness), a margin of zero on all sides.
        /// </summary>
        public static readonly DependencyProperty IconMarginProperty = DependencyProperty.Register("IconMargin", typeof(Thickness), typeof(CommandToggleButton)); /// <summary>アイコンマージン</summary>
        public Thickness IconMargin
        {
            get { return (Thickness)this.GetValue(IconMarginProperty); }
            set { this.SetValue(IconMarginProperty, value); }
        }
    }
}
