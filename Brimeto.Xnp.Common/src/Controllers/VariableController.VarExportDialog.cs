/*
 * Shows a set of variable entries in an editable grid and writes them to the file path given to
 * the constructor. The caller's items feed the grid through a BindingList, with an OK button above
 * it. If Fmt is Xml when the form loads, each item's Data is written at once and the dialog
 * closes. Otherwise the user edits the grid, and OK serializes the whole list as one VarExportData
 * document. Fmt must be set before the dialog is shown, since only the Load handler reads it.
 */
namespace Brimeto.Xnp.Common.Controllers
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;

    using static Brimeto.Xnp.Common.Controllers.VariableController;

    public class VarExportDialog : Form
    {
        private string m_fileName = string.Empty;
        /// <summary>
        /// Defaults to Binary, which makes the Load handler do nothing, so the file is then written
        /// only when OK is clicked.
        /// </summary>
        private ExportFormat m_fmt = ExportFormat.Binary;

        public ExportFormat Fmt
        {
            get { return m_fmt; }
            set { m_fmt = value; }
        }

        public VarExportDialog(string fileName, IList<VarExportItem> items)
        {
            this.m_fileName = fileName;
            // The BindingList wraps the caller's list rather than copying it, and is the one
            // source for the grid and for both writers.
            this.m_items = new BindingList<VarExportItem>(items);
            this.SuspendLayout();

            // Panel1 holds the OK button and keeps its height when the form is resized; Panel2
            // holds the grid and takes the rest of the space.
            this.m_splitMain = new SplitContainer
            {
                Dock = DockStyle.Fill,
                FixedPanel = FixedPanel.Panel1,
                Orientation = Orientation.Horizontal
            };
            this.m_splitMain.Panel1.SuspendLayout();
            this.m_splitMain.Panel2.SuspendLayout();
            this.m_splitMain.SuspendLayout();

            // Columns are added by hand below because AutoGenerateColumns is off; adding and
            // deleting rows are disabled so the user cannot change which items are listed, and at
            // most one full row is selected.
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

            // Docked to fill the padded Panel1, so this Location and Size are overridden; its
            // DialogResult closes the modal dialog with OK once btnOk_Click has run.
            this.m_btnOk = new Button()
            {
                Location = new Point(164, 7),
                Size = new Size(75, 23),
                Text = "OK",
                Dock = DockStyle.Fill,
                DialogResult = DialogResult.OK
            };

            // Offers every ImportConditionType value; ValueType makes the cell hold the enum
            // itself, so it converts back onto the bound Condition property.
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

            // Category stays editable and is shown with the N0 format, for example 12345 as 12,345
            // under an English culture.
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

            var col3 = new DataGridViewCheckBoxColumn()
            {
                DataPropertyName = "Persist",
                HeaderText = "Persist"
            };

            var col4 = new DataGridViewCheckBoxColumn()
            {
                DataPropertyName = "Temporary",
                HeaderText = "Temporary"
            };
            // Display order follows this Add order, not the variable names: InterfaceId,
            // VariableId, Category, Condition, Persist, Temporary.
            this.m_dataView.Columns.Add(col0);
            this.m_dataView.Columns.Add(col1);
            this.m_dataView.Columns.Add(col5);
            this.m_dataView.Columns.Add(col2);
            this.m_dataView.Columns.Add(col3);
            this.m_dataView.Columns.Add(col4);

            ((System.ComponentModel.ISupportInitialize)(this.m_dataView)).EndInit();

            this.m_splitMain.Panel1.Controls.Add(this.m_btnOk);
            this.m_splitMain.Panel2.Controls.Add(this.m_dataView);

            this.m_splitMain.SplitterDistance = 33;
            this.m_splitMain.SplitterWidth = 1;
            this.m_splitMain.Panel1.Padding = new Padding(8, 4, 8, 3);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(621, 261);
            this.Controls.Add(this.m_splitMain);
            this.Name = "Form1";
            this.Text = "Form1";
            m_splitMain.Panel1.ResumeLayout(false);
            m_splitMain.Panel2.ResumeLayout(false);
            m_splitMain.ResumeLayout(false);
            this.ResumeLayout(false);

            this.m_btnOk.Click += btnOk_Click;

            this.Load += VarExportDialog_OnLoad;
        }

        private void VarExportDialog_OnLoad(object sender, System.EventArgs e)
        {
            // Xml mode writes each item's Data string back to back with no separator or wrapper;
            // setting DialogResult then ends the modal dialog before the user can edit anything.
            if (Fmt == ExportFormat.Xml)
            {
                using (var file = new FileStream(m_fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
                {
                    using (var wr = new StreamWriter(file, Encoding.UTF8))
                    {
                        foreach (var item in m_items)
                        {
                            wr.Write(item.Data);
                        }
                    }
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Collects every grid row, including the user's edits, into one VarExportData and
            // serializes it as UTF-8 XML; FileMode.Create replaces any existing file.
            VarExportData data = new VarExportData();
            data.VariableList.AddRange(m_items);

            using (var file = new FileStream(m_fileName, System.IO.FileMode.Create, FileAccess.ReadWrite))
            {
                using (var wr = new StreamWriter(file, Encoding.UTF8))
                {
                    var x = new XmlSerializer(typeof(VarExportData));
                    x.Serialize(wr, data);
                    System.Console.WriteLine("Saved content size: {0}", file.Length);
                }
            }
        }

        private DataGridView m_dataView;
        private SplitContainer m_splitMain;
        private Button m_btnOk;
        private BindingList<VarExportItem> m_items;


        public enum ExportFormat
        {
            None,
            Binary,
            Xml,
        }
    }
}
