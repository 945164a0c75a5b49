/*
 * Declares a variable editing view that raises button events for refresh, select, get, commit,
 * clear, store, export and import. It also raises cell-change events for both grids. It displays
 * the full variable list, the selected list and one item in a property grid, and can show a
 * message box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Views
{
    public interface IVariableView
    {
        #region Events

        event EventHandler RefreshButtonClicked;
        event EventHandler SelectButtonClicked;
        event EventHandler PVarGetButtonClicked;
        event EventHandler TVarGetButtonClicked;
        event EventHandler PtCommitButtonClicked;
        event EventHandler TCommitButtonClicked;
        event EventHandler PtClearButtonClicked;
        event EventHandler PVarStoreButtonClicked;
        event EventHandler PVarClearButtonClicked;
        event EventHandler ExportButtonClicked;
        event EventHandler ImportButtonClicked;
        /// <summary>
        /// Both cell events carry DataGridViewCellEventArgs, giving the row and column index of the
        /// changed cell in the matching grid.
        /// </summary>
        event EventHandler<DataGridViewCellEventArgs> VariableListItemChanged;
        event EventHandler<DataGridViewCellEventArgs> SelectedListItemChanged;
        #endregion

        #region Properties

        /// <summary>
        /// All three properties are set-only, so the view only shows these values and hands edits
        /// back through its events.
        /// </summary>
        BindingList<VariableItem> VariableList { set; }

        BindingList<VariableItem> SelectedList { set; }

        VariableItem PropertyGridItem { set; }

        #endregion

        #region Methods

        void ShowMessageBox(string message);

        #endregion
    }
}
