/*
 * Extends ListBox so that a double-click runs DoubleClickCommand and raises DoubleClicked, both
 * with the DataContext of the element under the pointer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ProjectSally.Controls
{
    public partial class DoubleClickListBox : ListBox
    {
        public static readonly DependencyProperty DoubleClickCommandProperty =
            DependencyProperty.Register("DoubleClickCommand", typeof(ICommand), typeof(DoubleClickListBox));

        public ICommand DoubleClickCommand
        {
            get { return (ICommand)GetValue(DoubleClickCommandProperty); }
            set { SetValue(DoubleClickCommandProperty, value); }
        }

        public event EventHandler DoubleClicked;

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            FrameworkElement src = e.MouseDevice.DirectlyOver as FrameworkElement;

            if (src != null)
            {
                // The DataContext comes from whatever element is hit, so over an item it is that
                // item's data. DoubleClicked fires even when the command is null or refuses to
                // execute, and it passes the DataContext as the sender.
                if (DoubleClickCommand != null && DoubleClickCommand.CanExecute(src.DataContext))
                {
                    DoubleClickCommand.Execute(src.DataContext);
                }

                DoubleClicked?.Invoke(src.DataContext, EventArgs.Empty);
            }
        }

        protected override void OnManipulationBoundaryFeedback(ManipulationBoundaryFeedbackEventArgs e)
        {
            e.Handled = true;
        }
    }
}
