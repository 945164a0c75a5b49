/*
 * Extends ListBox so that releasing the mouse over the currently selected item runs Command with
 * that item's Content. It also stops touch panning from reporting boundary feedback.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ProjectSally.Controls
{
    public partial class ListBoxEx : ListBox
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(ListBoxEx));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            // 当たり判定
            DependencyObject dep = ContainerFromElement((Visual)e.OriginalSource);
            // ContainerFromElement returns the ListBoxItem that holds the clicked visual, or null
            // when the release happened outside any item.
            if (dep != null)
            {
                var element = dep as FrameworkElement;

                if (element != null)
                {
                    // 当たり判定 ListBoxItem
                    ListBoxItem lbItem = element as ListBoxItem;

                    //当たり判定 ListBoxItem
                    if (lbItem != null)
                    {
                        // 選択判定
                        if (lbItem.Content == this.SelectedItem)
                        {
                            // Command が null でない、かつ実行可能
                            if (this.Command != null && this.Command.CanExecute(lbItem.Content))
                            {
                                // Command実行
                                this.Command.Execute(lbItem.Content);
                            }
                        }
                    }
                }
            }
        }

        protected override void OnManipulationBoundaryFeedback(ManipulationBoundaryFeedbackEventArgs e)
        {
            e.Handled = true;
        }
    }
}
