using System;
using System.ComponentModel;
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Models
{
    /// <summary>
    /// A model to keep information of variables in. Such as a list of names.
    /// </summary>
    public class VariableModel : IVariableModel
    {

        private BindingList<VariableItem> _variableList;


        private BindingList<VariableItem> _selectedList;


        //The current item in the selected list
        private VariableItem _selectedListCurrentItem;

        
        private VariableItem _variableListCurrentItem;

        
        public event EventHandler VariableListChanged;
       
        public event EventHandler SelectedListChanged;

        public event EventHandler SelectedListCurrentItemChanged;

        public VariableModel()
        {
            _variableList = new BindingList<VariableItem>();
            _selectedList = new BindingList<VariableItem>();
            // Both current items start as null until the form selects something.
            _selectedListCurrentItem = null;
            _variableListCurrentItem = null;
        }
        /// <summary>
        /// A reference to the variable list left on the form 
        /// </summary>
        public System.ComponentModel.BindingList<VariableItem> VariableList
        {
            get
            {
                return _variableList;
            }
            set
            {
                // Only replacing the whole list raises VariableListChanged. Adding or removing
                // items in the BindingList raises only its own ListChanged event.
                _variableList = value;
                OnVariableListChanged();
            }
        }
        public void OnVariableListChanged()
        {
            if (VariableListChanged != null)
            {
                VariableListChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// A reference to the selected variable list on the right side of the form
        /// </summary>
        public BindingList<VariableItem> SelectedList
        {
            get
            {
                return _selectedList;
            }
            set
            {
                // Only replacing the whole list raises SelectedListChanged. Changes to its items
                // raise only the BindingList's own ListChanged event.
                _selectedList = value;
                OnSelectedListChanged();
            }
        }
        public void OnSelectedListChanged()
        {
            if (SelectedListChanged != null)
            {
                SelectedListChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// The current item selected in the variable list left on the form 
        /// </summary>
        public VariableItem VariableListCurrentItem
        {
            get
            {
                return _variableListCurrentItem;
            }
            set
            {
                // Unlike SelectedListCurrentItem, setting this raises no event, so nothing is
                // notified when it changes.
                _variableListCurrentItem = value;
            }
        }
        /// <summary>
        /// The current item in the selected list
        /// </summary>
        public VariableItem SelectedListCurrentItem
        {
            get
            {
                return _selectedListCurrentItem;
            }
            set
            {
                _selectedListCurrentItem = value;
                // Raised on every assignment, including null and the item that is already current.
                if (SelectedListCurrentItemChanged != null)
                {
                    SelectedListCurrentItemChanged(this, new EventArgs());
                }
            }
        }
    }
}
