/*
 * Reads a VarExportData XML file into a grid of its variables and lets the user answer with Import
 * All or Import Selected. The constructor builds the grid bound to m_items and a bottom button
 * row, then calls ImportFile, so the file is read before the dialog is ever shown. The buttons
 * only set a DialogResult and close: Yes for all, OK for selected. The caller then reads the rows
 * back through GetItems.
 */
namespace Brimeto.Xnp.Common.Controllers
{
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    using static Brimeto.Xnp.Common.Controllers.VariableController;

    public class VarImportDialog : Form
    {
        private string m_fileName = string.Empty;

        public VarImportDialog(string fileName)
        {
            this.m_fileName = fileName;
            // Starts empty and is bound to the grid before ImportFile fills it, so loaded rows
            // appear through the binding without rebinding.
            this.m_items = new BindingList<VarExportItem>();
            this.SuspendLayout();

            // Panel2, the button row, keeps its height on resize, while Panel1 with the grid takes
            // the rest.
            this.m_splitMain = new SplitContainer
            {
                Dock = DockStyle.Fill,
                FixedPanel = FixedPanel.Panel2,
                Orientation = Orientation.Horizontal,
                SplitterWidth = 1
            };
            this.m_splitMain.Panel1.SuspendLayout();
            this.m_splitMain.Panel2.SuspendLayout();
            this.m_splitMain.SuspendLayout();

            this.m_splitMain.Panel1.Padding = new Padding(8, 4, 8, 3);
            this.m_splitMain.Panel2.Padding = new Padding(8, 4, 8, 3);

            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button2 = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            // 
            // flowLayoutPanel1
            //   
            this.flowLayoutPanel1.AutoSize = true;
            // With AutoSize and GrowAndShrink the panel sizes itself to its buttons, and bottom
            // docking keeps it at the bottom of Panel2.
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Dock = DockStyle.Bottom;
            // RightToLeft places the first added control at the right edge, so Import All sits
            // rightmost with Import Selected to its left; the flow layout overrides the Location
            // values below.
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(424, 29);
            this.flowLayoutPanel1.WrapContents = false;

            // 
            // button1
            // 
            this.button1 = new System.Windows.Forms.Button();
            this.button1.Location = new System.Drawing.Point(346, 3);
            this.button1.Name = "m_btnImportAll";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Import All";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Margin = new Padding(3, 6, 3, 6);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.flowLayoutPanel1.Controls.Add(this.button1);

            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(265, 3);
            this.button2.Name = "m_btnImportSelected";
            this.button2.Size = new System.Drawing.Size(120, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Import Selected";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Margin = new Padding(3, 6, 3, 6);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.flowLayoutPanel1.Controls.Add(this.button2);

            // Built like the export grid but without the Persist and Temporary columns, so it
            // shows InterfaceId, VariableId, Category and Condition in that Add order, with
            // Category and Condition left editable.
            this.m_dataView = new DataGridView
            {
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
                MultiSelect = false,
                RowHeadersVisible = false,
                DataSource = this.m_items,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            };
            ((System.ComponentModel.ISupportInitialize)(this.m_dataView)).BeginInit();

            var col2 = new DataGridViewComboBoxColumn
            {
                HeaderText = "Condition",
                DataPropertyName = "Condition",
                DataSource = System.Enum.GetValues(typeof(ImportConditionType)),
                ValueType = typeof(ImportConditionType)
            };

            var col0 = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "InterfaceId",
                HeaderText = "InterfaceId",
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable
            };

            var col1 = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "VariableId",
                HeaderText = "VariableId",
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable
            };

            var col5 = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Category",
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Format = "N0"
                },
                HeaderText = "Category",
                SortMode = DataGridViewColumnSortMode.NotSortable
            };
            this.m_dataView.Columns.Add(col0);
            this.m_dataView.Columns.Add(col1);
            this.m_dataView.Columns.Add(col5);
            this.m_dataView.Columns.Add(col2);

            ((System.ComponentModel.ISupportInitialize)(this.m_dataView)).EndInit();

            this.m_splitMain.Panel1.Controls.Add(this.m_dataView);
            this.m_splitMain.Panel2.Controls.Add(this.flowLayoutPanel1);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(621, 261);
            this.Controls.Add(this.m_splitMain);
            this.Name = "Form1";
            this.Text = "Form1";
            this.flowLayoutPanel1.ResumeLayout(false);
            m_splitMain.Panel1.ResumeLayout(false);
            m_splitMain.Panel2.ResumeLayout(false);
            m_splitMain.ResumeLayout(false);
            this.ResumeLayout(false);

            // Runs inside the constructor, so a missing file or XML the serializer cannot read
            // throws out of the constructor and no dialog object is returned.
            ImportFile();
        }

        /// <summary>
        /// Yes stands for Import All; the caller has to tell it apart from OK, which button2_Click
        /// uses for Import Selected.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Close();
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Opens the file read-only as UTF-8 and deserializes one VarExportData. Existing rows are
        /// replaced only when the file holds at least one variable. A null result, a null Variables
        /// array or an empty one leaves m_items as it was, which right after construction is empty.
        /// </summary>
        private void ImportFile()
        {
            using (var file = new FileStream(m_fileName, FileMode.Open, FileAccess.Read))
            {
                using (var rd = new StreamReader(file, Encoding.UTF8))
                {
                    var x = new XmlSerializer(typeof(VarExportData));
                    VarExportData data = x.Deserialize(rd) as VarExportData;
                    if (data != null)
                    {
                        if (data.Variables != null && data.Variables.Length > 0)
                        {
                            m_items.Clear();
                            foreach (VarExportItem item in data.Variables)
                            {
                                // Each Add raises ListChanged on the BindingList, which the bound
                                // grid follows row by row.
                                m_items.Add(item);
                            }
                        }
                    }
                }
            }
        }

        private BindingList<VarExportItem> m_items;

        private FlowLayoutPanel flowLayoutPanel1;
        private Button button1;
        private Button button2;
        private DataGridView m_dataView;
        private SplitContainer m_splitMain;

        /// <summary>
        /// Builds a new array from the current list with LINQ, so later changes to the grid's list
        /// do not resize an array already handed out.
        /// </summary>
        public VarExportItem[] GetItems(bool onlySelected)
        {
            return m_items.ToArray();
        }
    }
}
