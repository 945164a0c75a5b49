namespace Brimeto.Xnp.Common.UserControls.CapabilitiesUserControl
{
  partial class CapabilitiesUserControl
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.button_GetCapabilities = new System.Windows.Forms.Button();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.groupBox_Capabilites = new System.Windows.Forms.GroupBox();
      this.panel_OperationalSummary = new System.Windows.Forms.Panel();
      this.splitContainer_CapabilityListAndDetails = new System.Windows.Forms.SplitContainer();
      this.panel_CapabilitiesList = new System.Windows.Forms.Panel();
      this.listBox_Capabilities = new System.Windows.Forms.ListBox();
      this.panel_Description = new System.Windows.Forms.Panel();
      this.richTextBox_CapabilityDescription = new System.Windows.Forms.RichTextBox();
      this.comboBox_CapabilitiesFilter = new System.Windows.Forms.ComboBox();
      this.splitContainer_DetailsAndDependencies = new System.Windows.Forms.SplitContainer();
      this.groupBox_CapabilityDetails = new System.Windows.Forms.GroupBox();
      this.propertyGrid_CapabilityDetails = new System.Windows.Forms.PropertyGrid();
      this.splitContainer_DependentAndDependencies = new System.Windows.Forms.SplitContainer();
      this.groupBox_Dependents = new System.Windows.Forms.GroupBox();
      this.listBox_Dependents = new System.Windows.Forms.ListBox();
      this.groupBox_Dependencies = new System.Windows.Forms.GroupBox();
      this.listBox_Dependencies = new System.Windows.Forms.ListBox();
      this.radioButton_SortByName = new System.Windows.Forms.RadioButton();
      this.radioButton_SortById = new System.Windows.Forms.RadioButton();
      this.radioButton_SortByStatus = new System.Windows.Forms.RadioButton();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.groupBox_Capabilites.SuspendLayout();
      this.splitContainer_CapabilityListAndDetails.Panel1.SuspendLayout();
      this.splitContainer_CapabilityListAndDetails.Panel2.SuspendLayout();
      this.splitContainer_CapabilityListAndDetails.SuspendLayout();
      this.panel_CapabilitiesList.SuspendLayout();
      this.panel_Description.SuspendLayout();
      this.splitContainer_DetailsAndDependencies.Panel1.SuspendLayout();
      this.splitContainer_DetailsAndDependencies.Panel2.SuspendLayout();
      this.splitContainer_DetailsAndDependencies.SuspendLayout();
      this.groupBox_CapabilityDetails.SuspendLayout();
      this.splitContainer_DependentAndDependencies.Panel1.SuspendLayout();
      this.splitContainer_DependentAndDependencies.Panel2.SuspendLayout();
      this.splitContainer_DependentAndDependencies.SuspendLayout();
      this.groupBox_Dependents.SuspendLayout();
      this.groupBox_Dependencies.SuspendLayout();
      this.SuspendLayout();
      // 
      // button_GetCapabilities
      // 
      this.button_GetCapabilities.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.button_GetCapabilities.Location = new System.Drawing.Point(10, 480);
      this.button_GetCapabilities.Name = "button_GetCapabilities";
      this.button_GetCapabilities.Size = new System.Drawing.Size(75, 23);
      this.button_GetCapabilities.TabIndex = 0;
      this.button_GetCapabilities.Text = "Get";
      this.button_GetCapabilities.UseVisualStyleBackColor = true;
      this.button_GetCapabilities.Click += new System.EventHandler(this.ButtonGetCapabilitiesClick);
      // 
      // splitContainer1
      // 
      this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.splitContainer1.Location = new System.Drawing.Point(3, 3);
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.groupBox_Capabilites);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.splitContainer_DetailsAndDependencies);
      this.splitContainer1.Size = new System.Drawing.Size(996, 474);
      this.splitContainer1.SplitterDistance = 479;
      this.splitContainer1.TabIndex = 2;
      // 
      // groupBox_Capabilites
      // 
      this.groupBox_Capabilites.Controls.Add(this.panel_OperationalSummary);
      this.groupBox_Capabilites.Controls.Add(this.splitContainer_CapabilityListAndDetails);
      this.groupBox_Capabilites.Controls.Add(this.comboBox_CapabilitiesFilter);
      this.groupBox_Capabilites.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox_Capabilites.Location = new System.Drawing.Point(0, 0);
      this.groupBox_Capabilites.Name = "groupBox_Capabilites";
      this.groupBox_Capabilites.Size = new System.Drawing.Size(479, 474);
      this.groupBox_Capabilites.TabIndex = 2;
      this.groupBox_Capabilites.TabStop = false;
      this.groupBox_Capabilites.Text = "Capabilities";
      // 
      // panel_OperationalSummary
      // 
      this.panel_OperationalSummary.BackColor = System.Drawing.SystemColors.Window;
      this.panel_OperationalSummary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel_OperationalSummary.Location = new System.Drawing.Point(6, 21);
      this.panel_OperationalSummary.Name = "panel_OperationalSummary";
      this.panel_OperationalSummary.Size = new System.Drawing.Size(14, 22);
      this.panel_OperationalSummary.TabIndex = 5;
      this.panel_OperationalSummary.DoubleClick += new System.EventHandler(this.PanelOperationalSummaryDoubleClick);
      // 
      // splitContainer_CapabilityListAndDetails
      // 
      this.splitContainer_CapabilityListAndDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.splitContainer_CapabilityListAndDetails.Location = new System.Drawing.Point(6, 48);
      this.splitContainer_CapabilityListAndDetails.Name = "splitContainer_CapabilityListAndDetails";
      this.splitContainer_CapabilityListAndDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer_CapabilityListAndDetails.Panel1
      // 
      this.splitContainer_CapabilityListAndDetails.Panel1.Controls.Add(this.panel_CapabilitiesList);
      // 
      // splitContainer_CapabilityListAndDetails.Panel2
      // 
      this.splitContainer_CapabilityListAndDetails.Panel2.Controls.Add(this.panel_Description);
      this.splitContainer_CapabilityListAndDetails.Size = new System.Drawing.Size(467, 416);
      this.splitContainer_CapabilityListAndDetails.SplitterDistance = 316;
      this.splitContainer_CapabilityListAndDetails.SplitterWidth = 3;
      this.splitContainer_CapabilityListAndDetails.TabIndex = 2;
      this.splitContainer_CapabilityListAndDetails.Resize += new System.EventHandler(this.SplitContainerCapabilityListAndDetailsResize);
      // 
      // panel_CapabilitiesList
      // 
      this.panel_CapabilitiesList.BackColor = System.Drawing.SystemColors.Window;
      this.panel_CapabilitiesList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel_CapabilitiesList.Controls.Add(this.listBox_Capabilities);
      this.panel_CapabilitiesList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel_CapabilitiesList.Location = new System.Drawing.Point(0, 0);
      this.panel_CapabilitiesList.Name = "panel_CapabilitiesList";
      this.panel_CapabilitiesList.Size = new System.Drawing.Size(467, 316);
      this.panel_CapabilitiesList.TabIndex = 1;
      // 
      // listBox_Capabilities
      // 
      this.listBox_Capabilities.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.listBox_Capabilities.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listBox_Capabilities.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.listBox_Capabilities.FormattingEnabled = true;
      this.listBox_Capabilities.Location = new System.Drawing.Point(0, 0);
      this.listBox_Capabilities.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
      this.listBox_Capabilities.Name = "listBox_Capabilities";
      this.listBox_Capabilities.Size = new System.Drawing.Size(465, 312);
      this.listBox_Capabilities.TabIndex = 0;
      this.listBox_Capabilities.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ListBoxCapabilitiesCustomDrawItem);
      this.listBox_Capabilities.SelectedIndexChanged += new System.EventHandler(this.ListBoxCapabilitiesSelectedIndexChanged);
      // 
      // panel_Description
      // 
      this.panel_Description.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel_Description.Controls.Add(this.richTextBox_CapabilityDescription);
      this.panel_Description.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel_Description.Location = new System.Drawing.Point(0, 0);
      this.panel_Description.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
      this.panel_Description.Name = "panel_Description";
      this.panel_Description.Size = new System.Drawing.Size(467, 97);
      this.panel_Description.TabIndex = 1;
      // 
      // richTextBox_CapabilityDescription
      // 
      this.richTextBox_CapabilityDescription.BackColor = System.Drawing.SystemColors.Control;
      this.richTextBox_CapabilityDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.richTextBox_CapabilityDescription.Dock = System.Windows.Forms.DockStyle.Fill;
      this.richTextBox_CapabilityDescription.Location = new System.Drawing.Point(0, 0);
      this.richTextBox_CapabilityDescription.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
      this.richTextBox_CapabilityDescription.Name = "richTextBox_CapabilityDescription";
      this.richTextBox_CapabilityDescription.Size = new System.Drawing.Size(465, 95);
      this.richTextBox_CapabilityDescription.TabIndex = 0;
      this.richTextBox_CapabilityDescription.Text = "";
      // 
      // comboBox_CapabilitiesFilter
      // 
      this.comboBox_CapabilitiesFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBox_CapabilitiesFilter.FormattingEnabled = true;
      this.comboBox_CapabilitiesFilter.Location = new System.Drawing.Point(27, 21);
      this.comboBox_CapabilitiesFilter.Name = "comboBox_CapabilitiesFilter";
      this.comboBox_CapabilitiesFilter.Size = new System.Drawing.Size(446, 21);
      this.comboBox_CapabilitiesFilter.TabIndex = 1;
      this.comboBox_CapabilitiesFilter.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCapabilitiesFilterSelectedIndexChanged);
      // 
      // splitContainer_DetailsAndDependencies
      // 
      this.splitContainer_DetailsAndDependencies.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer_DetailsAndDependencies.Location = new System.Drawing.Point(0, 0);
      this.splitContainer_DetailsAndDependencies.Name = "splitContainer_DetailsAndDependencies";
      this.splitContainer_DetailsAndDependencies.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer_DetailsAndDependencies.Panel1
      // 
      this.splitContainer_DetailsAndDependencies.Panel1.Controls.Add(this.groupBox_CapabilityDetails);
      // 
      // splitContainer_DetailsAndDependencies.Panel2
      // 
      this.splitContainer_DetailsAndDependencies.Panel2.Controls.Add(this.splitContainer_DependentAndDependencies);
      this.splitContainer_DetailsAndDependencies.Size = new System.Drawing.Size(513, 474);
      this.splitContainer_DetailsAndDependencies.SplitterDistance = 310;
      this.splitContainer_DetailsAndDependencies.TabIndex = 3;
      // 
      // groupBox_CapabilityDetails
      // 
      this.groupBox_CapabilityDetails.Controls.Add(this.propertyGrid_CapabilityDetails);
      this.groupBox_CapabilityDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox_CapabilityDetails.Location = new System.Drawing.Point(0, 0);
      this.groupBox_CapabilityDetails.Name = "groupBox_CapabilityDetails";
      this.groupBox_CapabilityDetails.Size = new System.Drawing.Size(513, 310);
      this.groupBox_CapabilityDetails.TabIndex = 2;
      this.groupBox_CapabilityDetails.TabStop = false;
      this.groupBox_CapabilityDetails.Text = "Capability Details";
      // 
      // propertyGrid_CapabilityDetails
      // 
      this.propertyGrid_CapabilityDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.propertyGrid_CapabilityDetails.Location = new System.Drawing.Point(3, 16);
      this.propertyGrid_CapabilityDetails.Name = "propertyGrid_CapabilityDetails";
      this.propertyGrid_CapabilityDetails.Size = new System.Drawing.Size(507, 291);
      this.propertyGrid_CapabilityDetails.TabIndex = 1;
      this.propertyGrid_CapabilityDetails.ToolbarVisible = false;
      // 
      // splitContainer_DependentAndDependencies
      // 
      this.splitContainer_DependentAndDependencies.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer_DependentAndDependencies.Location = new System.Drawing.Point(0, 0);
      this.splitContainer_DependentAndDependencies.Name = "splitContainer_DependentAndDependencies";
      // 
      // splitContainer_DependentAndDependencies.Panel1
      // 
      this.splitContainer_DependentAndDependencies.Panel1.Controls.Add(this.groupBox_Dependents);
      // 
      // splitContainer_DependentAndDependencies.Panel2
      // 
      this.splitContainer_DependentAndDependencies.Panel2.Controls.Add(this.groupBox_Dependencies);
      this.splitContainer_DependentAndDependencies.Size = new System.Drawing.Size(513, 160);
      this.splitContainer_DependentAndDependencies.SplitterDistance = 252;
      this.splitContainer_DependentAndDependencies.TabIndex = 0;
      // 
      // groupBox_Dependents
      // 
      this.groupBox_Dependents.Controls.Add(this.listBox_Dependents);
      this.groupBox_Dependents.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox_Dependents.Location = new System.Drawing.Point(0, 0);
      this.groupBox_Dependents.Name = "groupBox_Dependents";
      this.groupBox_Dependents.Size = new System.Drawing.Size(252, 160);
      this.groupBox_Dependents.TabIndex = 0;
      this.groupBox_Dependents.TabStop = false;
      this.groupBox_Dependents.Text = "Dependents";
      // 
      // listBox_Dependents
      // 
      this.listBox_Dependents.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listBox_Dependents.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.listBox_Dependents.FormattingEnabled = true;
      this.listBox_Dependents.Location = new System.Drawing.Point(3, 16);
      this.listBox_Dependents.Name = "listBox_Dependents";
      this.listBox_Dependents.Size = new System.Drawing.Size(246, 134);
      this.listBox_Dependents.TabIndex = 2;
      this.listBox_Dependents.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListBoxDependentsAndDependenciesMouseDoubleClick);
      this.listBox_Dependents.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ListBoxCapabilitiesCustomDrawItem);
      // 
      // groupBox_Dependencies
      // 
      this.groupBox_Dependencies.Controls.Add(this.listBox_Dependencies);
      this.groupBox_Dependencies.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox_Dependencies.Location = new System.Drawing.Point(0, 0);
      this.groupBox_Dependencies.Name = "groupBox_Dependencies";
      this.groupBox_Dependencies.Size = new System.Drawing.Size(257, 160);
      this.groupBox_Dependencies.TabIndex = 0;
      this.groupBox_Dependencies.TabStop = false;
      this.groupBox_Dependencies.Text = "Dependencies";
      // 
      // listBox_Dependencies
      // 
      this.listBox_Dependencies.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listBox_Dependencies.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.listBox_Dependencies.FormattingEnabled = true;
      this.listBox_Dependencies.Location = new System.Drawing.Point(3, 16);
      this.listBox_Dependencies.Name = "listBox_Dependencies";
      this.listBox_Dependencies.Size = new System.Drawing.Size(251, 134);
      this.listBox_Dependencies.TabIndex = 2;
      this.listBox_Dependencies.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListBoxDependentsAndDependenciesMouseDoubleClick);
      this.listBox_Dependencies.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ListBoxCapabilitiesCustomDrawItem);
      // 
      // radioButton_SortByName
      // 
      this.radioButton_SortByName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.radioButton_SortByName.AutoSize = true;
      this.radioButton_SortByName.Location = new System.Drawing.Point(168, 483);
      this.radioButton_SortByName.Name = "radioButton_SortByName";
      this.radioButton_SortByName.Size = new System.Drawing.Size(90, 17);
      this.radioButton_SortByName.TabIndex = 3;
      this.radioButton_SortByName.Text = "Sort By Name";
      this.radioButton_SortByName.UseVisualStyleBackColor = true;
      this.radioButton_SortByName.CheckedChanged += new System.EventHandler(this.RadioButtonSortByNameCheckedChanged);
      // 
      // radioButton_SortById
      // 
      this.radioButton_SortById.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.radioButton_SortById.AutoSize = true;
      this.radioButton_SortById.Checked = true;
      this.radioButton_SortById.Location = new System.Drawing.Point(91, 483);
      this.radioButton_SortById.Name = "radioButton_SortById";
      this.radioButton_SortById.Size = new System.Drawing.Size(71, 17);
      this.radioButton_SortById.TabIndex = 3;
      this.radioButton_SortById.TabStop = true;
      this.radioButton_SortById.Text = "Sort By Id";
      this.radioButton_SortById.UseVisualStyleBackColor = true;
      this.radioButton_SortById.CheckedChanged += new System.EventHandler(this.RadioButtonSortByIdCheckedChanged);
      // 
      // radioButton_SortByStatus
      // 
      this.radioButton_SortByStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.radioButton_SortByStatus.AutoSize = true;
      this.radioButton_SortByStatus.Location = new System.Drawing.Point(264, 483);
      this.radioButton_SortByStatus.Name = "radioButton_SortByStatus";
      this.radioButton_SortByStatus.Size = new System.Drawing.Size(92, 17);
      this.radioButton_SortByStatus.TabIndex = 4;
      this.radioButton_SortByStatus.TabStop = true;
      this.radioButton_SortByStatus.Text = "Sort By Status";
      this.radioButton_SortByStatus.UseVisualStyleBackColor = true;
      this.radioButton_SortByStatus.CheckedChanged += new System.EventHandler(this.RadioButtonSortByStatusCheckedChanged);
      // 
      // CapabilitiesUserControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.radioButton_SortByStatus);
      this.Controls.Add(this.radioButton_SortById);
      this.Controls.Add(this.radioButton_SortByName);
      this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.button_GetCapabilities);
      this.Name = "CapabilitiesUserControl";
      this.Size = new System.Drawing.Size(1002, 506);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.groupBox_Capabilites.ResumeLayout(false);
      this.splitContainer_CapabilityListAndDetails.Panel1.ResumeLayout(false);
      this.splitContainer_CapabilityListAndDetails.Panel2.ResumeLayout(false);
      this.splitContainer_CapabilityListAndDetails.ResumeLayout(false);
      this.panel_CapabilitiesList.ResumeLayout(false);
      this.panel_Description.ResumeLayout(false);
      this.splitContainer_DetailsAndDependencies.Panel1.ResumeLayout(false);
      this.splitContainer_DetailsAndDependencies.Panel2.ResumeLayout(false);
      this.splitContainer_DetailsAndDependencies.ResumeLayout(false);
      this.groupBox_CapabilityDetails.ResumeLayout(false);
      this.splitContainer_DependentAndDependencies.Panel1.ResumeLayout(false);
      this.splitContainer_DependentAndDependencies.Panel2.ResumeLayout(false);
      this.splitContainer_DependentAndDependencies.ResumeLayout(false);
      this.groupBox_Dependents.ResumeLayout(false);
      this.groupBox_Dependencies.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Button button_GetCapabilities;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.ListBox listBox_Capabilities;
    private System.Windows.Forms.PropertyGrid propertyGrid_CapabilityDetails;
    private System.Windows.Forms.GroupBox groupBox_Capabilites;
    private System.Windows.Forms.ComboBox comboBox_CapabilitiesFilter;
    private System.Windows.Forms.GroupBox groupBox_CapabilityDetails;
    private System.Windows.Forms.RadioButton radioButton_SortByName;
    private System.Windows.Forms.RadioButton radioButton_SortById;
    private System.Windows.Forms.RadioButton radioButton_SortByStatus;
    private System.Windows.Forms.ListBox listBox_Dependencies;
    private System.Windows.Forms.ListBox listBox_Dependents;
    private System.Windows.Forms.SplitContainer splitContainer_DetailsAndDependencies;
    private System.Windows.Forms.SplitContainer splitContainer_DependentAndDependencies;
    private System.Windows.Forms.GroupBox groupBox_Dependents;
    private System.Windows.Forms.GroupBox groupBox_Dependencies;
    private System.Windows.Forms.SplitContainer splitContainer_CapabilityListAndDetails;
    private System.Windows.Forms.RichTextBox richTextBox_CapabilityDescription;
    private System.Windows.Forms.Panel panel_Description;
    private System.Windows.Forms.Panel panel_CapabilitiesList;
    private System.Windows.Forms.Panel panel_OperationalSummary;
  }
}
