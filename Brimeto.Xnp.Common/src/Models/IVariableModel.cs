/*
 * Declares a model of two variable lists, the full list and a selected list, each with a current
 * item.
 */
using System;
using System.ComponentModel;
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Models
{
    public interface IVariableModel
    {
        #region Public properties

        BindingList<VariableItem> VariableList { get; set; }

        BindingList<VariableItem> SelectedList { get; set; }
        VariableItem SelectedListCurrentItem { get; set; }
        /// <summary>
        /// VariableListCurrentItem is the only property here without a matching change event, so
        /// listeners must read it on demand.
        /// </summary>
        VariableItem VariableListCurrentItem { get; set; }

        #endregion

        #region Public event methods

        event EventHandler VariableListChanged;

        event EventHandler SelectedListChanged;

        event EventHandler SelectedListCurrentItemChanged;

        #endregion
    }
}
