/*
 * Coordinate input control whose number and name boxes report edits through ValueSelected and
 * focus through GotForcus, plus a data holder and event-args type carrying an index and a
 * coordinate.
 */
using System;
using System.Windows;

namespace ProjectSally.Controls
{
    public class ZahyoInputControl : CoordInputControl
    {
        public event EventHandler ValueSelected;
        public event EventHandler GotForcus;
        public ZahyoInputControl()
        {
            // LostFocus goes to the same handlers as ValueChanged, so ValueSelected is raised on
            // each change and again on leaving a box, whenever that box holds a value.
            NoTextBox.ValueChanged += NoTextBox_ValueChanged;
            NameTextBox.ValueChanged += NameTextBox_ValueChanged;
            NoTextBox.LostFocus += NoTextBox_ValueChanged;
            NameTextBox.LostFocus += NameTextBox_ValueChanged;
            NoTextBox.GotFocus += NoTextBox_GotForcus;
            NameTextBox.GotFocus += NameTextBox_GotForcus;

            // The name box is display-only and tinted to set it apart.
            NameTextBox.IsReadOnly = true;
            NameTextBox.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 197));
        }

        /// <summary>
        /// NaN means no number entered; when the control has no Value yet, NoTextBox_LostFocus is
        /// called with null args before subscribers are told.
        /// </summary>
        private void NoTextBox_ValueChanged(object sender, EventArgs e)
        {
            if (!Double.IsNaN(NoTextBox.Value))
            {
                if (Value == null) NoTextBox_LostFocus(NoTextBox, null);
                ValueSelected?.Invoke(this, EventArgs.Empty);
            }
        }

        private void NameTextBox_ValueChanged(object sender, EventArgs e)
        {
            if (NameTextBox.Value != null)
            {
                if (Value == null) NameTextBox_LostFocus(NameTextBox, null);
                ValueSelected?.Invoke(this, EventArgs.Empty);
            }
        }

        private void NoTextBox_GotForcus(object sender, RoutedEventArgs e)
        {
            GotForcus?.Invoke(this, EventArgs.Empty);
        }

        private void NameTextBox_GotForcus(object sender, RoutedEventArgs e)
        {
            GotForcus?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ZahyoInputData
    {
        public int Index { get; set; }
        public DatabaseExtensions.DbCoordinateExt Coord { get; set; }
    }

    public class ZahyoInputEventArgs : EventArgs
    {
        /// <summary>
        /// Value starts non-null so handlers can set Index and Coord directly.
        /// </summary>
        public ZahyoInputData Value { get; set; } = new ZahyoInputData();
        public ZahyoInputEventArgs() : base()
        {

        }
    }
}
