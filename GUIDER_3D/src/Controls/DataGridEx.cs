/*
 * Extends DataGrid so that a double-click on a cell runs DoubleClickCommand with that cell's
 * DataContext, the row item. It also stops touch panning from reporting boundary feedback.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace ProjectSally.Controls
{
    public partial class DataGridEx : DataGrid
    {
        public static readonly DependencyProperty DoubleClickCommandProperty =
            DependencyProperty.Register("DoubleClickCommand", typeof(ICommand), typeof(DataGridEx));

        public ICommand DoubleClickCommand
        {
            get { return (ICommand)GetValue(DoubleClickCommandProperty); }
            set { SetValue(DoubleClickCommandProperty, value); }
        }

        public DataGridEx()
        {
            MouseDoubleClick += new MouseButtonEventHandler(DataGridEx_MouseDoubleClick);
        }

        private void DataGridEx_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement src = e.MouseDevice.DirectlyOver as FrameworkElement;

            if (src != null)
            {
                // Only the element directly under the pointer is checked, through its logical or
                // templated parent. A double-click on something nested deeper inside the cell
                // finds no cell and does nothing.
                DataGridCell cell = src.Parent as DataGridCell;
                if (cell == null)
                {
                    cell = src.TemplatedParent as DataGridCell;
                }

                if (cell != null)
                {
                    if (DoubleClickCommand != null && DoubleClickCommand.CanExecute(cell.DataContext))
                    {
                        DoubleClickCommand.Execute(cell.DataContext);
                    }
                }
            }
        }

        protected override void OnManipulationBoundaryFeedback(ManipulationBoundaryFeedbackEventArgs e)
        {
            // Marking the feedback as handled keeps the window from shifting when a touch pan
            // reaches the end of the scroll range.
            e.Handled = true;
        }
    }
}
