/*
 * Shows the capabilities a supervisor reports and lets the user browse them by filter, sort order
 * and dependency links. Init must run first: it subscribes to connection changes, and connecting
 * or disconnecting enables the control and clears it. The Get button fetches the capabilities,
 * builds the node map and filter lists, and fills the combo box. Choosing a filter fills the main
 * list. Selecting an entry there fills the property grid, the description and the dependents and
 * dependencies lists, which are looked up in the shared node map. Sorting reorders every filter
 * list in place and then redraws the main list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Brimeto.Xnp.Common.Commands;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper.Reflection;

namespace Brimeto.Xnp.Common.UserControls.CapabilitiesUserControl
{
  public partial class CapabilitiesUserControl : UserControl
  {
    private IXnpClientModel _xnpClientModel;
    private ILogModel _logModel;
    /// <summary>
    /// Keyed by CapabilityTreeNode.CapabilityNodeId. UpdateDependencyView reads it with the
    /// indexer, so each wrapper shown must have its id here or the lookup throws.
    /// </summary>
    private Dictionary<UInt64, CapabilityTreeNode> _capabilityTreeNodes;

    /// <summary>
    /// Both lists are kept as fields because PanelOperationalSummaryDoubleClick compares the combo
    /// box selection by reference against these exact instances.
    /// </summary>
    private CapabilityWrapperList _allCapabilityWrapperList;
    private CapabilityWrapperList _errorCapabilityWrapperList;

    /// <summary>
    /// Memory for the error-list toggle: the filter to return to and the capability to reselect.
    /// </summary>
    private CapabilityWrapperList _oldCapabilityWrapperList;
    private CapabilityWrapper _oldSelectedCapability;

    public CapabilitiesUserControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The control stays disabled until the model reports a connection change.
    /// </summary>
    public void Init(IXnpClientModel xnpClientModel, ILogModel logModel)
    {
      _xnpClientModel = xnpClientModel;
      _xnpClientModel.ConnectedToSupervisorChanged += new EventHandler(XnpClientModelConnectedToSupervisorChanged);
      _logModel = logModel;

      Enabled = false;
    }

    private void XnpClientModelConnectedToSupervisorChanged(object sender, EventArgs e)
    {
      if (InvokeRequired)
      {
        // Due to synchronous update
        BeginInvoke(new MethodInvoker(() => XnpClientModelConnectedToSupervisorChanged(sender, e)));
        return;
      }

      // Both connecting and disconnecting clear the view, so entries from an earlier session are
      // never left on screen.
      Enabled = _xnpClientModel.ConnectedToSupervisor;
      ClearAllCapabilities();
    }

    private void ButtonGetCapabilitiesClick(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;

      // This is read before ClearAllCapabilities empties the combo box. The new lists are new
      // objects, so the previous filter can only be found again by its display text.
      String lastSelectedFilterItemText = comboBox_CapabilitiesFilter.GetItemText(comboBox_CapabilitiesFilter.SelectedItem);

      ClearAllCapabilities();

      Brimeto.Core.Supervisor.GetCapabilitiesV2_Response supervisorCapabilitiesResponse;
      var requestInfo = SupervisorCommands.GetCapabilities(_xnpClientModel, _logModel, out supervisorCapabilitiesResponse);
      if (requestInfo.IsOk)
      {
        comboBox_CapabilitiesFilter.Items.Clear();

        LogOk("Got capabilities..." + supervisorCapabilitiesResponse.DetectedCapabilities);
        _capabilityTreeNodes = CapabilityHelper.BuildCapabilityTree(supervisorCapabilitiesResponse, false);

        // Every filter list below adds wrappers taken from this list rather than new ones. A
        // selected wrapper is therefore the same object in every filter, and
        // UpdateCapabilitiesList can restore it after a filter switch.
        _allCapabilityWrapperList = new CapabilityWrapperList("All Capabilities");
        foreach (var pair in _capabilityTreeNodes)
        {
          _allCapabilityWrapperList.Add(new CapabilityWrapper(pair.Value));
        }

        var actualCapabilities = new CapabilityWrapperList("Actual Capabilities");
        foreach (var capability in _allCapabilityWrapperList.Where(capability => capability.IsActual))
        {
          actualCapabilities.Add(capability);
        }
        comboBox_CapabilitiesFilter.Items.Add(actualCapabilities);

        var detectedCapabilities = new CapabilityWrapperList("Detected Capabilities");
        // Detected leaves out actual capabilities. The error list takes every capability whose
        // status is not Valid, whether actual or not.
        foreach (var capability in _allCapabilityWrapperList.Where(capability => capability.Capability.Valid == Brimeto.Core.CommonTypes.CapabilityStatus.Valid && !capability.IsActual))
        {
          detectedCapabilities.Add(capability);
        }
        comboBox_CapabilitiesFilter.Items.Add(detectedCapabilities);

        _errorCapabilityWrapperList = new CapabilityWrapperList("Error Capabilities");
        foreach (var capability in _allCapabilityWrapperList.Where(capability => capability.Capability.Valid != Brimeto.Core.CommonTypes.CapabilityStatus.Valid))
        {
          _errorCapabilityWrapperList.Add(capability);
        }
        comboBox_CapabilitiesFilter.Items.Add(_errorCapabilityWrapperList);

        var firstErrorCapabilities = new CapabilityWrapperList("First Error Capabilities");
        foreach (var capability in _allCapabilityWrapperList.Where(capability => capability.IsFirstError))
        {
          firstErrorCapabilities.Add(capability);
        }
        comboBox_CapabilitiesFilter.Items.Add(firstErrorCapabilities);

        // One extra filter per reporting device. A capability joins it only when both its reporter
        // type and its serial match that device's entry.
        foreach (var capabilityListV2 in supervisorCapabilitiesResponse.DetectedCapabilities)
        {
          var deviceType = (byte) capabilityListV2.DeviceType;
          var deviceSerial = (uint) capabilityListV2.DeviceSerial;

          var reporterCapabilityList = new CapabilityWrapperList(string.Format("Capabilities reported by {0} [{1}:{2}]", DeviceSetupHelper.GetDeviceName(deviceType), deviceType, deviceSerial));

          bool IsReportedCapability(CapabilityWrapper capability)
          {
            return capability.Capability.Reporter.Type == deviceType && capability.Capability.Reporter.Serial == deviceSerial;
          }
          foreach (var capability in _allCapabilityWrapperList.Where(IsReportedCapability))
          {
            reporterCapabilityList.Add(capability);
          }
          comboBox_CapabilitiesFilter.Items.Add(reporterCapabilityList);
        }

        // The All list is inserted last but at position 0, so it appears first. Selecting index 0
        // raises SelectedIndexChanged, which fills the main list.
        comboBox_CapabilitiesFilter.Items.Insert(0, _allCapabilityWrapperList);

        comboBox_CapabilitiesFilter.SelectedIndex = 0;

        // remember last selected filter
        foreach (var comboBoxItem in comboBox_CapabilitiesFilter.Items)
        {
          String itemText = comboBox_CapabilitiesFilter.GetItemText(comboBoxItem);
          // Example: if "Error Capabilities" was chosen before Get, the new list of that name is
          // selected again. A device list comes back only if the same device type and serial
          // report again. With no match, All stays selected.
          if (itemText.Equals(lastSelectedFilterItemText))
          {
            comboBox_CapabilitiesFilter.SelectedItem = comboBoxItem;
            break;
          }
        }

        // Light coral if at least one capability is not Valid, light green otherwise.
        panel_OperationalSummary.BackColor = _errorCapabilityWrapperList.Any() ? Color.LightCoral : Color.LightGreen;
      }
      else
      {
        LogFailed("Failed to get capabilities " + requestInfo);
      }

      // This also runs after a failed request. The combo box is then empty, so
      // UpdateCapabilitiesList returns without changing anything.
      SortCapabilities();

      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Sorts every filter list in place using whichever radio button is checked, then refreshes the
    /// main list. Switching buttons raises CheckedChanged on both the old and the new button, and
    /// each run sorts by the newly checked one.
    /// </summary>
    private void SortCapabilities()
    {
      foreach (var item in comboBox_CapabilitiesFilter.Items)
      {
        if (item is CapabilityWrapperList)
        {
          if (radioButton_SortById.Checked)
          {
            (item as CapabilityWrapperList).SortById();
          }
          else if (radioButton_SortByName.Checked)
          {
            (item as CapabilityWrapperList).SortByName();
          }
          else if (radioButton_SortByStatus.Checked)
          {
            (item as CapabilityWrapperList).SortByStatus();
          }
        }
      }

      UpdateCapabilitiesList();
    }

    private void ComboBoxCapabilitiesFilterSelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateCapabilitiesList();
    }

    private void RadioButtonSortByIdCheckedChanged(object sender, EventArgs e)
    {
      SortCapabilities();
    }

    private void RadioButtonSortByNameCheckedChanged(object sender, EventArgs e)
    {
      SortCapabilities();
    }

    private void RadioButtonSortByStatusCheckedChanged(object sender, EventArgs e)
    {
      SortCapabilities();
    }

    private void ClearAllCapabilities()
    {
      comboBox_CapabilitiesFilter.Items.Clear();
      listBox_Capabilities.Items.Clear();
      listBox_Dependencies.Items.Clear();
      listBox_Dependents.Items.Clear();
      propertyGrid_CapabilityDetails.SelectedObject = null;

      richTextBox_CapabilityDescription.Clear();
      panel_OperationalSummary.BackColor = SystemColors.Window;

      // Clearing the toggle memory stops a later double-click from switching back to a list from
      // an earlier fetch.
      _allCapabilityWrapperList = _oldCapabilityWrapperList = null;
      _oldSelectedCapability = null;

      groupBox_CapabilityDetails.Text = "Capability Details";
    }

    private void UpdateCapabilitiesList()
    {
      // Returns when no list is selected, for example right after the combo box was emptied.
      if (!(comboBox_CapabilitiesFilter.SelectedItem is CapabilityWrapperList comboBoxItem))
      {
        return;
      }

      // Remember to select last selected device after filter update
      var lastSelectedListBoxItem = listBox_Capabilities.SelectedItem;

      // Update
      listBox_Capabilities.Items.Clear();
      // Details are cleared here. If the earlier selection is found in the new filter, restoring
      // it raises SelectedIndexChanged, which fills them again.
      propertyGrid_CapabilityDetails.SelectedObject = null;
      richTextBox_CapabilityDescription.Clear();
      foreach (var capability in comboBoxItem)
      {
        listBox_Capabilities.Items.Add(capability);
      }

      // Restore last selected
      listBox_Capabilities.SelectedItem = lastSelectedListBoxItem;

      // If the earlier item is not in this filter, nothing is selected and the null argument only
      // empties both dependency lists.
      UpdateDependencyView(listBox_Capabilities.SelectedItem as CapabilityWrapper);
    }

    private void ListBoxCapabilitiesSelectedIndexChanged(object sender, EventArgs e)
    {
      propertyGrid_CapabilityDetails.SelectedObject = null;
      groupBox_CapabilityDetails.Text = "Capability Details";
      var capabilityWrapper = listBox_Capabilities.SelectedItem as CapabilityWrapper;
      if (capabilityWrapper != null)
      {
        propertyGrid_CapabilityDetails.SelectedObject = capabilityWrapper;

        richTextBox_CapabilityDescription.Clear();
        // The RTF shows the name in bold, a line break, then the descriptor text for the
        // capability id, which goes into the RTF unchanged.
        var rtf = new StringBuilder();
        rtf.Append(@"{\rtf1\ansi ");
        rtf.Append(string.Format(@"\b {0} \b0", capabilityWrapper.Capability.Name));
        rtf.Append(@"\line ");
        rtf.Append(DeviceSetupHelper.GetCapabilityDescriptor(capabilityWrapper.Capability.Id).Description);
        rtf.Append("}");
        richTextBox_CapabilityDescription.Rtf = rtf.ToString();

        propertyGrid_CapabilityDetails.ExpandAllGridItems();
        // The group box title is reset above, so the name of only one capability is appended at a
        // time.
        groupBox_CapabilityDetails.Text += ": " + capabilityWrapper;

        UpdateDependencyView(capabilityWrapper);
      }
    }

    private void UpdateDependencyView(CapabilityWrapper capabilityWrapper)
    {
      listBox_Dependents.Items.Clear();
      listBox_Dependencies.Items.Clear();

      if (capabilityWrapper != null)
      {
        var id = CapabilityTreeNode.CapabilityNodeId(capabilityWrapper.Capability);
        // The dependency lists get new wrappers, not the ones in the filter lists. Double-clicking
        // them therefore finds the matching main-list entry by node id, not by reference.
        var tmp = _capabilityTreeNodes[id];

        foreach (var node in tmp.Dependents)
        {
          listBox_Dependents.Items.Add(new CapabilityWrapper(node));
        }

        foreach (var node in tmp.Dependencies)
        {
          listBox_Dependencies.Items.Add(new CapabilityWrapper(node));
        }
      }
    }

    /// <summary>
    /// Shared by all three capability list boxes. Each row gets a colored square, its text, and an
    /// "F" over the square for a first-error capability.
    /// </summary>
    private void ListBoxCapabilitiesCustomDrawItem(object sender, DrawItemEventArgs e)
    {
      var listBox = sender as ListBox;
      if (listBox == null)
      {
        return;
      }

      if (e.Index < 0 || e.Index >= listBox.Items.Count)
      {
        return;
      }

      var text = "---";
      var color = e.BackColor;

      var capabilityWrapper = listBox.Items[e.Index] as CapabilityWrapper;
      if (capabilityWrapper != null)
      {
        text = capabilityWrapper.ToString();
        // Later checks win. A NotSupported capability is light coral even when actual, and a
        // PublicSubsystemService is light gray whatever its status.
        color = capabilityWrapper.IsActual ? Color.LightGreen : Color.Yellow;
        if (capabilityWrapper.Capability.Valid == Brimeto.Core.CommonTypes.CapabilityStatus.NotSupported)
        {
          color = Color.LightCoral;
        }
        if (capabilityWrapper.Capability.Type == Brimeto.Core.CommonTypes.CapabilityType.PublicSubsystemService)
        {
          color = Color.LightGray;
        }
      }

      //Background
      e.DrawBackground();

      //Device status LED
      var g = e.Graphics;
      var rect = e.Bounds;
      // The swatch is a square of the row height. With a 13-pixel row it is 13×13, and the text
      // starts 13 pixels to its right.
      rect.Width = rect.Height;
      g.FillRectangle(new SolidBrush(color), rect);

      //Device text
      g.DrawString(text, e.Font, new SolidBrush(e.ForeColor), rect.X + rect.Height, rect.Y);

      // First error
      if (capabilityWrapper != null && capabilityWrapper.IsFirstError)
      {
        g.DrawString("F", e.Font, new SolidBrush(e.ForeColor), rect.X + 2, rect.Y);
      }

      //Cue
      e.DrawFocusRectangle();
    }

    private void LogOk(string message)
    {
      _logModel.LogString = new LogMessage(message, LogFormat.OK);
    }

    private void LogFailed(string message)
    {
      _logModel.LogString = new LogMessage(message, LogFormat.Failed);
    }

    private void ListBoxDependentsAndDependenciesMouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (!(sender is ListBox listBox))
      {
        return;
      }

      // IndexFromPoint returns -1 when the click falls below the last item.
      var index = listBox.IndexFromPoint(e.Location);
      if (index != -1)
      {
        var capabilityWrapper = listBox.Items[index] as CapabilityWrapper;
        if (capabilityWrapper == null)
        {
          return;
        }

        // Only the main list as currently filtered is searched. If the capability is filtered out,
        // the double-click changes nothing.
        var id = CapabilityTreeNode.CapabilityNodeId(capabilityWrapper.Capability);
        // ReSharper disable once ForCanBeConvertedToForeach
        for (var i = 0; i < listBox_Capabilities.Items.Count; i++)
        {
          var capability = listBox_Capabilities.Items[i] as CapabilityWrapper;
          if (CapabilityTreeNode.CapabilityNodeId(capability.Capability) == id)
          {
            listBox_Capabilities.SelectedItem = capability;
            break;
          }
        }
      }
    }

    private void SplitContainerCapabilityListAndDetailsResize(object sender, EventArgs e)
    {
      // Keeps the description pane a fixed height under the list. A height of 416 puts the
      // splitter at 354, and the pane gets the remaining 62 pixels minus the 3-pixel splitter.
      // Heights of 62 or less leave the splitter where it is.
      var splitterPosition = splitContainer_CapabilityListAndDetails.Height - 62;
      if (splitterPosition > 0)
      {
        splitContainer_CapabilityListAndDetails.SplitterDistance = splitterPosition;
      }
    }

    /// <summary>
    /// Double-clicking the summary panel toggles between the error list and the filter shown before
    /// it. It falls back to All when there is no earlier filter. The selected capability is saved
    /// first, so the same capability is reselected after the switch.
    /// </summary>
    private void PanelOperationalSummaryDoubleClick(object sender, EventArgs e)
    {
      if (listBox_Capabilities.SelectedItem != null)
      {
        // With nothing selected, the capability saved on an earlier double-click is kept and
        // reselected below.
        _oldSelectedCapability = listBox_Capabilities.SelectedItem as CapabilityWrapper;
      }

      if (comboBox_CapabilitiesFilter.SelectedItem == _errorCapabilityWrapperList)
      {
        if (_oldCapabilityWrapperList != null)
        {
          comboBox_CapabilitiesFilter.SelectedItem = _oldCapabilityWrapperList;
        }
        else if (_allCapabilityWrapperList != null)
        {
          comboBox_CapabilitiesFilter.SelectedItem = _allCapabilityWrapperList;
        }
      }
      else
      {
        // Before any fetch the error list is null, so nothing switches.
        if (_errorCapabilityWrapperList != null)
        {
          _oldCapabilityWrapperList = comboBox_CapabilitiesFilter.SelectedItem as CapabilityWrapperList;
          comboBox_CapabilitiesFilter.SelectedItem = _errorCapabilityWrapperList;
        }
      }
      listBox_Capabilities.SelectedItem = _oldSelectedCapability;
    }
  }
}
