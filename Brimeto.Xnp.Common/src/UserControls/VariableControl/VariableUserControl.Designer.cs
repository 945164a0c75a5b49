namespace Brimeto.Xnp.Common.UserControls.VariableControl
{
    partial class VariableUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.VariableGrid = new System.Windows.Forms.DataGridView();
            this.button_refresh = new System.Windows.Forms.Button();
            this.SelectedGrid = new System.Windows.Forms.DataGridView();
            this.button_select = new System.Windows.Forms.Button();
            this.PropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.button_PVarGet = new System.Windows.Forms.Button();
            this.button_TVarGet = new System.Windows.Forms.Button();
            this.button_TCommit = new System.Windows.Forms.Button();
            this.button_PtCommit = new System.Windows.Forms.Button();
            this.button_PtClear = new System.Windows.Forms.Button();
            this.button_PVarStore = new System.Windows.Forms.Button();
            this.button_PVarClear = new System.Windows.Forms.Button();
            this.groupBox_AvailableVariables = new System.Windows.Forms.GroupBox();
            this.splitContainer_AvailableVariables = new System.Windows.Forms.SplitContainer();
            this.richTextBox_AvailableVariables = new System.Windows.Forms.RichTextBox();
            this.groupBox_SelectedVariables = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer_Main = new System.Windows.Forms.SplitContainer();
            this.button_import = new System.Windows.Forms.Button();
            this.button_exportSelected = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.VariableGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectedGrid)).BeginInit();
            this.groupBox_AvailableVariables.SuspendLayout();
            this.splitContainer_AvailableVariables.Panel1.SuspendLayout();
            this.splitContainer_AvailableVariables.Panel2.SuspendLayout();
            this.splitContainer_AvailableVariables.SuspendLayout();
            this.groupBox_SelectedVariables.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer_Main.Panel1.SuspendLayout();
            this.splitContainer_Main.Panel2.SuspendLayout();
            this.splitContainer_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // VariableGrid
            // 
            this.VariableGrid.AllowUserToResizeRows = false;
            this.VariableGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.VariableGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.VariableGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VariableGrid.Location = new System.Drawing.Point(0, 0);
            this.VariableGrid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.VariableGrid.MultiSelect = false;
            this.VariableGrid.Name = "VariableGrid";
            this.VariableGrid.ReadOnly = true;
            this.VariableGrid.RowHeadersVisible = false;
            this.VariableGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.VariableGrid.RowTemplate.Height = 24;
            this.VariableGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.VariableGrid.ShowEditingIcon = false;
            this.VariableGrid.Size = new System.Drawing.Size(287, 346);
            this.VariableGrid.TabIndex = 0;
            this.VariableGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.VariableSelectGridRowEnter);
            this.VariableGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.VariableGridCellContentDoubleClick);
            this.VariableGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.SetToolTipTextOnDataGridCellFormatting);
            this.VariableGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VariableGridKeyDown);
            // 
            // button_refresh
            // 
            this.button_refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_refresh.Location = new System.Drawing.Point(301, 16);
            this.button_refresh.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_refresh.Name = "button_refresh";
            this.button_refresh.Size = new System.Drawing.Size(85, 23);
            this.button_refresh.TabIndex = 1;
            this.button_refresh.Text = "&Refresh";
            this.button_refresh.UseVisualStyleBackColor = true;
            this.button_refresh.Click += new System.EventHandler(this.ButtonRefreshClick);
            // 
            // SelectedGrid
            // 
            this.SelectedGrid.AllowUserToResizeRows = false;
            this.SelectedGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.SelectedGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SelectedGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectedGrid.Location = new System.Drawing.Point(0, 0);
            this.SelectedGrid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.SelectedGrid.Name = "SelectedGrid";
            this.SelectedGrid.ReadOnly = true;
            this.SelectedGrid.RowHeadersVisible = false;
            this.SelectedGrid.RowTemplate.Height = 24;
            this.SelectedGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SelectedGrid.Size = new System.Drawing.Size(333, 126);
            this.SelectedGrid.TabIndex = 2;
            this.SelectedGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.SelectedGridRowEnter);
            this.SelectedGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.SetToolTipTextOnDataGridCellFormatting);
            this.SelectedGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectedGridKeyDown);
            // 
            // button_select
            // 
            this.button_select.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_select.Location = new System.Drawing.Point(301, 45);
            this.button_select.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_select.Name = "button_select";
            this.button_select.Size = new System.Drawing.Size(85, 23);
            this.button_select.TabIndex = 3;
            this.button_select.Text = "&Select ->";
            this.button_select.UseVisualStyleBackColor = true;
            this.button_select.Click += new System.EventHandler(this.ButtonSelectClick);
            // 
            // PropertyGrid
            // 
            this.PropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.PropertyGrid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.PropertyGrid.Name = "PropertyGrid";
            this.PropertyGrid.Size = new System.Drawing.Size(333, 354);
            this.PropertyGrid.TabIndex = 4;
            this.PropertyGrid.ToolbarVisible = false;
            // 
            // button_PVarGet
            // 
            this.button_PVarGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_PVarGet.Location = new System.Drawing.Point(344, 16);
            this.button_PVarGet.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_PVarGet.Name = "button_PVarGet";
            this.button_PVarGet.Size = new System.Drawing.Size(85, 23);
            this.button_PVarGet.TabIndex = 5;
            this.button_PVarGet.Text = "PVarGet";
            this.button_PVarGet.UseVisualStyleBackColor = true;
            this.button_PVarGet.Click += new System.EventHandler(this.ButtonPVarGetClick);
            // 
            // button_TVarGet
            // 
            this.button_TVarGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_TVarGet.Location = new System.Drawing.Point(344, 43);
            this.button_TVarGet.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_TVarGet.Name = "button_TVarGet";
            this.button_TVarGet.Size = new System.Drawing.Size(85, 23);
            this.button_TVarGet.TabIndex = 6;
            this.button_TVarGet.Text = "TVarGet";
            this.button_TVarGet.UseVisualStyleBackColor = true;
            this.button_TVarGet.Click += new System.EventHandler(this.ButtonTVarGetClick);
            // 
            // button_TCommit
            // 
            this.button_TCommit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_TCommit.Location = new System.Drawing.Point(344, 85);
            this.button_TCommit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_TCommit.Name = "button_TCommit";
            this.button_TCommit.Size = new System.Drawing.Size(85, 23);
            this.button_TCommit.TabIndex = 7;
            this.button_TCommit.Text = "TCommit";
            this.button_TCommit.UseVisualStyleBackColor = true;
            this.button_TCommit.Click += new System.EventHandler(this.ButtonTCommitClick);
            // 
            // button_PtCommit
            // 
            this.button_PtCommit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_PtCommit.Location = new System.Drawing.Point(344, 112);
            this.button_PtCommit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_PtCommit.Name = "button_PtCommit";
            this.button_PtCommit.Size = new System.Drawing.Size(85, 23);
            this.button_PtCommit.TabIndex = 8;
            this.button_PtCommit.Text = "PtCommit";
            this.button_PtCommit.UseVisualStyleBackColor = true;
            this.button_PtCommit.Click += new System.EventHandler(this.ButtonPtCommitClick);
            // 
            // button_PtClear
            // 
            this.button_PtClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_PtClear.Location = new System.Drawing.Point(344, 155);
            this.button_PtClear.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_PtClear.Name = "button_PtClear";
            this.button_PtClear.Size = new System.Drawing.Size(85, 23);
            this.button_PtClear.TabIndex = 9;
            this.button_PtClear.Text = "PtClearCommit";
            this.button_PtClear.UseVisualStyleBackColor = true;
            this.button_PtClear.Click += new System.EventHandler(this.ButtonPtClearClick);
            // 
            // button_PVarStore
            // 
            this.button_PVarStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_PVarStore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_PVarStore.Location = new System.Drawing.Point(344, 195);
            this.button_PVarStore.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_PVarStore.Name = "button_PVarStore";
            this.button_PVarStore.Size = new System.Drawing.Size(85, 23);
            this.button_PVarStore.TabIndex = 10;
            this.button_PVarStore.Text = "PVarStore";
            this.button_PVarStore.UseVisualStyleBackColor = true;
            this.button_PVarStore.Click += new System.EventHandler(this.ButtonPVarStoreClick);
            // 
            // button_PVarClear
            // 
            this.button_PVarClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_PVarClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_PVarClear.Location = new System.Drawing.Point(344, 222);
            this.button_PVarClear.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_PVarClear.Name = "button_PVarClear";
            this.button_PVarClear.Size = new System.Drawing.Size(85, 23);
            this.button_PVarClear.TabIndex = 11;
            this.button_PVarClear.Text = "PVarClear";
            this.button_PVarClear.UseVisualStyleBackColor = true;
            this.button_PVarClear.Click += new System.EventHandler(this.ButtonPVarClearClick);
            // 
            // groupBox_AvailableVariables
            // 
            this.groupBox_AvailableVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_AvailableVariables.Controls.Add(this.splitContainer_AvailableVariables);
            this.groupBox_AvailableVariables.Location = new System.Drawing.Point(3, 3);
            this.groupBox_AvailableVariables.Name = "groupBox_AvailableVariables";
            this.groupBox_AvailableVariables.Size = new System.Drawing.Size(293, 500);
            this.groupBox_AvailableVariables.TabIndex = 0;
            this.groupBox_AvailableVariables.TabStop = false;
            this.groupBox_AvailableVariables.Text = "Available Variables";
            // 
            // splitContainer_AvailableVariables
            // 
            this.splitContainer_AvailableVariables.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.splitContainer_AvailableVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_AvailableVariables.Location = new System.Drawing.Point(3, 16);
            this.splitContainer_AvailableVariables.Name = "splitContainer_AvailableVariables";
            this.splitContainer_AvailableVariables.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_AvailableVariables.Panel1
            // 
            this.splitContainer_AvailableVariables.Panel1.Controls.Add(this.VariableGrid);
            // 
            // splitContainer_AvailableVariables.Panel2
            // 
            this.splitContainer_AvailableVariables.Panel2.Controls.Add(this.richTextBox_AvailableVariables);
            this.splitContainer_AvailableVariables.Size = new System.Drawing.Size(287, 481);
            this.splitContainer_AvailableVariables.SplitterDistance = 346;
            this.splitContainer_AvailableVariables.TabIndex = 0;
            // 
            // richTextBox_AvailableVariables
            // 
            this.richTextBox_AvailableVariables.AcceptsTab = true;
            this.richTextBox_AvailableVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_AvailableVariables.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_AvailableVariables.Name = "richTextBox_AvailableVariables";
            this.richTextBox_AvailableVariables.ReadOnly = true;
            this.richTextBox_AvailableVariables.Size = new System.Drawing.Size(287, 131);
            this.richTextBox_AvailableVariables.TabIndex = 0;
            this.richTextBox_AvailableVariables.Text = "";
            // 
            // groupBox_SelectedVariables
            // 
            this.groupBox_SelectedVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_SelectedVariables.Controls.Add(this.splitContainer1);
            this.groupBox_SelectedVariables.Location = new System.Drawing.Point(0, 0);
            this.groupBox_SelectedVariables.Name = "groupBox_SelectedVariables";
            this.groupBox_SelectedVariables.Size = new System.Drawing.Size(339, 503);
            this.groupBox_SelectedVariables.TabIndex = 13;
            this.groupBox_SelectedVariables.TabStop = false;
            this.groupBox_SelectedVariables.Text = "Selected Variables";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 16);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.SelectedGrid);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.PropertyGrid);
            this.splitContainer1.Size = new System.Drawing.Size(333, 484);
            this.splitContainer1.SplitterDistance = 126;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer_Main
            // 
            this.splitContainer_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Main.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Main.Name = "splitContainer_Main";
            // 
            // splitContainer_Main.Panel1
            // 
            this.splitContainer_Main.Panel1.Controls.Add(this.groupBox_AvailableVariables);
            this.splitContainer_Main.Panel1.Controls.Add(this.button_select);
            this.splitContainer_Main.Panel1.Controls.Add(this.button_refresh);
            // 
            // splitContainer_Main.Panel2
            // 
            this.splitContainer_Main.Panel2.Controls.Add(this.button_import);
            this.splitContainer_Main.Panel2.Controls.Add(this.button_exportSelected);
            this.splitContainer_Main.Panel2.Controls.Add(this.groupBox_SelectedVariables);
            this.splitContainer_Main.Panel2.Controls.Add(this.button_PVarClear);
            this.splitContainer_Main.Panel2.Controls.Add(this.button_PVarGet);
            this.splitContainer_Main.Panel2.Controls.Add(this.button_PtCommit);
            this.splitContainer_Main.Panel2.Controls.Add(this.button_PVarStore);
            this.splitContainer_Main.Panel2.Controls.Add(this.button_TCommit);
            this.splitContainer_Main.Panel2.Controls.Add(this.button_TVarGet);
            this.splitContainer_Main.Panel2.Controls.Add(this.button_PtClear);
            this.splitContainer_Main.Size = new System.Drawing.Size(823, 506);
            this.splitContainer_Main.SplitterDistance = 388;
            this.splitContainer_Main.TabIndex = 14;
            // 
            // button_import
            // 
            this.button_import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_import.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_import.Location = new System.Drawing.Point(344, 358);
            this.button_import.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_import.Name = "button_import";
            this.button_import.Size = new System.Drawing.Size(85, 23);
            this.button_import.TabIndex = 15;
            this.button_import.Text = "Import...";
            this.button_import.UseVisualStyleBackColor = true;
            this.button_import.Click += new System.EventHandler(this.ButtonImportClick);
            // 
            // button_exportSelected
            // 
            this.button_exportSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_exportSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_exportSelected.Location = new System.Drawing.Point(344, 331);
            this.button_exportSelected.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_exportSelected.Name = "button_exportSelected";
            this.button_exportSelected.Size = new System.Drawing.Size(85, 23);
            this.button_exportSelected.TabIndex = 14;
            this.button_exportSelected.Text = "Export...";
            this.button_exportSelected.UseVisualStyleBackColor = true;
            this.button_exportSelected.Click += new System.EventHandler(this.ButtontnExportSelectedClick);
            // 
            // VariableUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.splitContainer_Main);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "VariableUserControl";
            this.Size = new System.Drawing.Size(823, 506);
            this.VisibleChanged += new System.EventHandler(this.VariableUserControlVisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.VariableGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectedGrid)).EndInit();
            this.groupBox_AvailableVariables.ResumeLayout(false);
            this.splitContainer_AvailableVariables.Panel1.ResumeLayout(false);
            this.splitContainer_AvailableVariables.Panel2.ResumeLayout(false);
            this.splitContainer_AvailableVariables.ResumeLayout(false);
            this.groupBox_SelectedVariables.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer_Main.Panel1.ResumeLayout(false);
            this.splitContainer_Main.Panel2.ResumeLayout(false);
            this.splitContainer_Main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView VariableGrid;
        private System.Windows.Forms.Button button_refresh;
        private System.Windows.Forms.DataGridView SelectedGrid;
        private System.Windows.Forms.Button button_select;
        private System.Windows.Forms.PropertyGrid PropertyGrid;
        private System.Windows.Forms.Button button_PVarGet;
        private System.Windows.Forms.Button button_TVarGet;
        private System.Windows.Forms.Button button_TCommit;
        private System.Windows.Forms.Button button_PtCommit;
        private System.Windows.Forms.Button button_PtClear;
        private System.Windows.Forms.Button button_PVarStore;
        private System.Windows.Forms.Button button_PVarClear;
        private System.Windows.Forms.GroupBox groupBox_AvailableVariables;
        private System.Windows.Forms.GroupBox groupBox_SelectedVariables;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.SplitContainer splitContainer_Main;
        private System.Windows.Forms.SplitContainer splitContainer_AvailableVariables;
        private System.Windows.Forms.RichTextBox richTextBox_AvailableVariables;
        private System.Windows.Forms.Button button_import;
        private System.Windows.Forms.Button button_exportSelected;
    }
}
