using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brimeto.Xnp.Common.UserControls.TemperatureUserControl
{
    /// <summary>
    /// Lets the user choose which temperature curves are drawn. The form works on the curve
    /// dictionary of the temperature control itself, so a change of Visible shows at once after
    /// SelectionChanged.
    /// </summary>
    public partial class FormSelectTemperatures : Form
    {
        private readonly Dictionary<uint, TemperatureCurve> _temperatureCurves;

        /// <summary>
        /// Set while the list is rebuilt, so the checks set from the curves raise no event.
        /// </summary>
        private bool _updating;

        public event EventHandler SelectionChanged;

        public FormSelectTemperatures(Dictionary<uint, TemperatureCurve> temperatureCurves)
        {
            InitializeComponent();
            _temperatureCurves = temperatureCurves;
            UpdateView();
        }

        /// <summary>
        /// Rebuilds the list from the curves, ordered by key, each checked when visible.
        /// </summary>
        public void UpdateView()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(UpdateView));
                return;
            }

            _updating = true;
            checkedListBoxTemperatures.BeginUpdate();
            checkedListBoxTemperatures.Items.Clear();
            foreach (var pair in _temperatureCurves.OrderBy(p => p.Key))
            {
                checkedListBoxTemperatures.Items.Add(pair.Value, pair.Value.Visible);
            }
            checkedListBoxTemperatures.EndUpdate();
            _updating = false;
        }

        private void CheckedListBoxTemperaturesItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_updating)
            {
                return;
            }

            var curve = checkedListBoxTemperatures.Items[e.Index] as TemperatureCurve;
            if (curve != null)
            {
                curve.Visible = e.NewValue == CheckState.Checked;
                OnSelectionChanged();
            }
        }

        /// <summary>
        /// Closing only hides the form, so the owner can show the same instance again.
        /// </summary>
        private void FormSelectTemperaturesFormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void OnSelectionChanged()
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }
    }
}
