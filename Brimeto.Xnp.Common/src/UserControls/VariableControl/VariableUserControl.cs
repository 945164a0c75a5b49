/*
 * Shows two grids, one of available variables and one of selected variables, plus a property grid
 * for the chosen variable, and turns each button click, row entry, double-click and Return key
 * into a public event, leaving all data work to subscribers. Subscribers push data back through
 * the setter-only properties VariableList, SelectedList and PropertyGridItem; only the last two
 * move themselves onto the UI thread with BeginInvoke. Refresh runs both from its button and
 * whenever visibility changes. Tooltips for the device command buttons are read from
 * DescriptionAttribute on request types, and the text box under the available grid follows that
 * grid's current row through a CellFormatting handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Views;

namespace Brimeto.Xnp.Common.UserControls.VariableControl
{
    public partial class VariableUserControl : UserControl, IVariableView
    {
        /// <summary>
        /// Event for Refresh button click
        /// </summary>
        public event EventHandler RefreshButtonClicked;

        /// <summary>
        /// Event for Select button click
        /// </summary>
        public event EventHandler SelectButtonClicked;

        /// <summary>
        /// Event for Pt Commit button click
        /// </summary>
        public event EventHandler PtCommitButtonClicked;

        /// <summary>
        /// Event for T Commit button click
        /// </summary>
        public event EventHandler TCommitButtonClicked;

        /// <summary>
        /// Event for Pt Clear button click
        /// </summary>
        public event EventHandler PtClearButtonClicked;

        /// <summary>
        /// Event for PVarStore button click
        /// </summary>
        public event EventHandler PVarStoreButtonClicked;

        /// <summary>
        /// Event for PVarClear button click
        /// </summary>
        public event EventHandler PVarClearButtonClicked;

        /// <summary>
        /// Event for PVarGet button click
        /// </summary>
        public event EventHandler PVarGetButtonClicked;

        /// <summary>
        /// Event for TVarGet button click
        /// </summary>
        public event EventHandler TVarGetButtonClicked;

        /// <summary>
        /// Event for ExportButton button click
        /// </summary>
        public event EventHandler ExportButtonClicked;

        /// <summary>
        /// Event for ImportButton button click
        /// </summary>
        public event EventHandler ImportButtonClicked;

        /// <summary>
        /// Event for selected item in the variable list changed
        /// </summary>
        public event EventHandler<DataGridViewCellEventArgs> VariableListItemChanged;

        /// <summary>
        /// Event for selected item in the selected list changed
        /// </summary>
        public event EventHandler<DataGridViewCellEventArgs> SelectedListItemChanged;

        /// <summary>
        /// InitializeComponent must run first because the tooltip setup and the extra handler use
        /// controls it creates. VariableGrid ends up with two CellFormatting handlers, the
        /// designer's tooltip handler and the description handler added here.
        /// </summary>
        public VariableUserControl()
        {
            InitializeComponent();
            SetButtonToolTipTexts();
            VariableGrid.CellFormatting += SetDescriptionTextOnDataGridCellFormatting;
        }

        /// <summary>
        /// Shares DoRefresh with VisibleChanged, so both paths raise RefreshButtonClicked and then
        /// move focus the same way.
        /// </summary>
        private void ButtonRefreshClick(object sender, EventArgs e)
        {
            DoRefresh();
        }

        /// <summary>
        /// SelectButtonClicked is also raised by double-clicking a cell and by pressing Return in
        /// either grid, so subscribers cannot tell which gesture caused it.
        /// </summary>
        private void ButtonSelectClick(object sender, EventArgs e)
        {
            if (SelectButtonClicked != null) SelectButtonClicked(this, new EventArgs());
        }

        /// <summary>
        /// Like the other command handlers, raises its event with this control as sender and empty
        /// args; with no subscriber the click does nothing.
        /// </summary>
        private void ButtonPVarGetClick(object sender, EventArgs e)
        {
            if (PVarGetButtonClicked != null) PVarGetButtonClicked(this, new EventArgs());
        }

        private void ButtonTVarGetClick(object sender, EventArgs e)
        {
            if (TVarGetButtonClicked != null) TVarGetButtonClicked(this, new EventArgs());
        }

        private void ButtonPtCommitClick(object sender, EventArgs e)
        {
            if (PtCommitButtonClicked != null) PtCommitButtonClicked(this, new EventArgs());
        }

        private void ButtonTCommitClick(object sender, EventArgs e)
        {
            if (TCommitButtonClicked != null) TCommitButtonClicked(this, new EventArgs());
        }

        private void ButtonPtClearClick(object sender, EventArgs e)
        {
            if (PtClearButtonClicked != null) PtClearButtonClicked(this, new EventArgs());
        }

        private void ButtonPVarStoreClick(object sender, EventArgs e)
        {
            if (PVarStoreButtonClicked != null) PVarStoreButtonClicked(this, new EventArgs());
        }

        private void ButtonPVarClearClick(object sender, EventArgs e)
        {
            if (PVarClearButtonClicked != null) PVarClearButtonClicked(this, new EventArgs());
        }

        /// <summary>
        /// Setter only, and unlike SelectedList it does not check InvokeRequired, so callers on
        /// other threads must marshal themselves.
        /// </summary>
        public BindingList<VariableItem> VariableList
        {
            set
            {
                // The column lookups below rely on the grid generating columns named after
                // VariableItem properties; any name not found is simply skipped.
                VariableGrid.DataSource = value;

                /* Hide unused columns in Variables grid*/
                if (VariableGrid.Columns["Variable"] != null)
                {
                    DataGridViewColumn dataGridViewColumn = VariableGrid.Columns["Variable"];
                    if (dataGridViewColumn != null)
                    {
                        dataGridViewColumn.Visible = false;
                    }
                }
                if (VariableGrid.Columns["Enabled"] != null)
                {
                    
                    DataGridViewColumn dataGridViewColumn = VariableGrid.Columns["Enabled"];
                    if (dataGridViewColumn != null)
                    {
                        dataGridViewColumn.Visible = false;
                    }
                    // Row styles are set only here, so they reflect the Enabled values at the
                    // moment the list is assigned.
                    foreach (DataGridViewRow dataGridViewRow in this.VariableGrid.Rows)
                    {
                        // A null value counts as disabled, and a non-null value must be a bool for
                        // the cast to succeed; true gives regular black 12-pixel Arial, anything
                        // else italic dark gray.
                        var enabled = dataGridViewRow.Cells["Enabled"].Value != null && (bool)dataGridViewRow.Cells["Enabled"].Value;
                        if (enabled)
                        {
                            dataGridViewRow.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
                            dataGridViewRow.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        }
                        else
                        {
                            dataGridViewRow.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel, 0);
                            dataGridViewRow.DefaultCellStyle.ForeColor = System.Drawing.Color.DarkGray;
                        }
                    }
                    
                    
                }
                /*In order to make it obvious for the user which variable has been changed, but not been stored an highlight is used*/
                if (VariableGrid.Columns["MarkedForPersist"] != null)
                {

                    DataGridViewColumn dataGridViewColumn = VariableGrid.Columns["MarkedForPersist"];
                    if (dataGridViewColumn != null)
                    {
                        dataGridViewColumn.Visible = false;
                    }
                    foreach (DataGridViewRow dataGridViewRow in this.VariableGrid.Rows)
                    {
                        if (dataGridViewRow.Cells["MarkedForPersist"] != null)
                        {
                            // True gives a light cyan background to flag a changed but unstored
                            // variable; false or null resets it to white.
                            var marked = dataGridViewRow.Cells["MarkedForPersist"].Value != null && (bool)dataGridViewRow.Cells["MarkedForPersist"].Value;
                            dataGridViewRow.DefaultCellStyle.BackColor = marked ? System.Drawing.Color.LightCyan : System.Drawing.Color.White;
                        }
                    }
                }
            }
        }



        public BindingList<VariableItem> SelectedList
        {
            set
            {
                // From a non-UI thread the setter re-enters itself through BeginInvoke and returns
                // at once, so the grid updates later, after the caller has moved on.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((Action)(() =>
                    {
                        this.SelectedList = value;
                    }));
                    return;
                }
                SelectedGrid.DataSource = value;

                /* Hide unused columns in Selected grid*/
                if (SelectedGrid.Columns["Variable"] != null)
                {
                    SelectedGrid.Columns["Variable"].Visible = false;
                }
                if (SelectedGrid.Columns["Enabled"] != null)
                {
                    SelectedGrid.Columns["Enabled"].Visible = false;
                }
                if (SelectedGrid.Columns["MarkedForPersist"] != null)
                {
                    SelectedGrid.Columns["MarkedForPersist"].Visible = false;
                }
                // Selects and scrolls to the last row so the most recently added variable is
                // visible; with three rows, index 2 is selected. An empty list skips this.
                if (SelectedGrid.Rows.Count > 0)
                {
                    SelectedGrid.ClearSelection();
                    var index = SelectedGrid.Rows.Count - 1;
                    SelectedGrid.Rows[index].Selected = true;
                    SelectedGrid.FirstDisplayedScrollingRowIndex = index;
                }
            }
        }

        /// <summary>
        /// Forwards the grid's own event args so subscribers get the row index that was entered.
        /// </summary>
        private void VariableSelectGridRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (VariableListItemChanged != null) VariableListItemChanged(this, e);
        }

        private void SelectedGridRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (SelectedListItemChanged != null) SelectedListItemChanged(this, e);
        }

        public VariableItem PropertyGridItem
        {
            set
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((Action)(() =>
                    {
                        this.PropertyGridItem = value;
                    }));
                    return;
                }


                // The property grid edits value.Variable rather than the item wrapper; null clears
                // it, but only when something is shown.
                if (value != null)
                    PropertyGrid.SelectedObject = value.Variable;
                else if (PropertyGrid != null && PropertyGrid.SelectedObject != null)
                    PropertyGrid.SelectedObject = null;
            }
        }

        /// <summary>
        /// Shown without an owner window, so the box is not tied to the parent form.
        /// </summary>
        public void ShowMessageBox(string message)
        {
            MessageBox.Show(message);
        }

        /// <summary>
        /// Double-clicking a cell acts exactly like the Select button.
        /// </summary>
        private void VariableGridCellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SelectButtonClicked != null) SelectButtonClicked(this, new EventArgs());
        }

        /// <summary>
        /// VisibleChanged fires on hiding as well as showing, so a refresh is raised on both
        /// transitions.
        /// </summary>
        private void VariableUserControlVisibleChanged(object sender, EventArgs e)
        {
            DoRefresh();
        }

        /// <summary>
        /// Subscribers run synchronously here, so the list is already repopulated before focus
        /// moves to the group box and then the grid.
        /// </summary>
        private void DoRefresh()
        {
            if (RefreshButtonClicked != null) RefreshButtonClicked(this, new EventArgs());

            // Set focus on variable grid after re-populating list
            groupBox_AvailableVariables.Focus();
            VariableGrid.Focus();
        }

        /// <summary>
        /// Shared by both grids; a cell's tooltip is the Description of the item at its row, so
        /// with five items row 4 shows items[4].Description. Grids bound to another source type get
        /// no tooltip.
        /// </summary>
        private void SetToolTipTextOnDataGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView != null)
            {
                var varItems = dataGridView.DataSource as BindingList<VariableItem>;
                if (varItems != null && varItems.Count > e.RowIndex)
                {
                    dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = varItems[e.RowIndex].Description;
                }
            }
        }

        /// <summary>
        /// Runs for every cell the grid formats, so the box text is rewritten many times per
        /// repaint, always to the same current-row description.
        /// </summary>
        private void SetDescriptionTextOnDataGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView != null)
            {
                // The box is cleared first, so it stays empty when the current row has no
                // matching item. Its text comes from the grid's current row, not from the
                // cell being formatted.
                richTextBox_AvailableVariables.Text = string.Empty; ;
                var varItems = dataGridView.DataSource as BindingList<VariableItem>;
                // With no current cell the index is -1, so the cleared box stays empty.
                var rowIndex = dataGridView.CurrentCell != null ? dataGridView.CurrentCell.RowIndex : -1;
                if (varItems != null && rowIndex >= 0 && varItems.Count > rowIndex)
                {
                    richTextBox_AvailableVariables.Text = varItems[rowIndex].Description;
                }
            }
        }

        /// <summary>
        /// The seven device command buttons take their text from the matching request type, and a
        /// type without a DescriptionAttribute yields an empty tooltip; the other four buttons use
        /// fixed text.
        /// </summary>
        private void SetButtonToolTipTexts()
        {
            toolTip.SetToolTip(button_PVarClear, GetDescriptionAttribute(typeof(Core.Variables.PVarClear_Request)));
            toolTip.SetToolTip(button_PVarGet, GetDescriptionAttribute(typeof(Core.Variables.PVarGet_Request)));
            toolTip.SetToolTip(button_PVarStore, GetDescriptionAttribute(typeof(Core.Variables.PVarStore_Request)));
            toolTip.SetToolTip(button_PtClear, GetDescriptionAttribute(typeof(Core.Variables.PtVarClearCommit_Request)));
            toolTip.SetToolTip(button_PtCommit, GetDescriptionAttribute(typeof(Core.Variables.PtVarCommit_Request)));
            toolTip.SetToolTip(button_TCommit, GetDescriptionAttribute(typeof(Core.Variables.TVarCommit_Request)));
            toolTip.SetToolTip(button_TVarGet, GetDescriptionAttribute(typeof(Core.Variables.TVarGet_Request)));
            toolTip.SetToolTip(button_refresh, "Reload the list with available variables from current device and clear the list with selected variables");
            toolTip.SetToolTip(button_select, "Add selected variable from available list to the list with selected variables");
            toolTip.SetToolTip(button_import, "Import variables from file.");
            toolTip.SetToolTip(button_exportSelected, "Export selected variables to file.");
        }

        /// <summary>
        /// Returns the first DescriptionAttribute found, inherited ones included, or an empty
        /// string when there is none.
        /// </summary>
        private string GetDescriptionAttribute(Type t)
        {
            string attributeString = string.Empty;
            foreach (var attr in t.GetCustomAttributes(true).OfType<DescriptionAttribute>())
            {
                attributeString = attr.Description;
                break;
            }
            return attributeString;
        }

        /// <summary>
        /// Unlike the other command handlers, passes the clicked button as sender rather than this
        /// control.
        /// </summary>
        private void ButtontnExportSelectedClick(object sender, EventArgs e)
        {
            var handler = this.ExportButtonClicked;
            if (handler != null) handler(sender, new EventArgs());
        }

        /// <summary>
        /// Also passes the button as sender, as the export handler does.
        /// </summary>
        private void ButtonImportClick(object sender, EventArgs e)
        {
            var handler = this.ImportButtonClicked;
            if (handler != null) handler(sender, new EventArgs());
        }

        /// <summary>
        /// Return acts as Select and Tab jumps to the selected grid; Handled is set so the grid
        /// does not also do its own processing of that key.
        /// </summary>
        private void VariableGridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (SelectButtonClicked != null) SelectButtonClicked(this, new EventArgs());
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Tab)
            {
                SelectedGrid.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Return here raises the same Select event as in the available grid, and Tab returns focus
        /// to the available grid.
        /// </summary>
        private void SelectedGridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (SelectButtonClicked != null) SelectButtonClicked(this, new EventArgs());
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Tab)
            {
                VariableGrid.Focus();
                e.Handled = true;
            }
        }

    }
}
