// STAND-IN: a small working replacement for the outside XmlViewer.XmlGrid control that the Setup
// tab uses. It shows every attribute of every element of an XML file in an editable grid, writes
// each edit into the loaded document at once, shows the document's values again each time it is
// shown, and saves the document on BtnSave_Click.
using System;
using System.Windows.Forms;
using System.Xml;

namespace XmlViewer
{
    public class XmlGrid : UserControl
    {
        private readonly string m_path;
        private readonly XmlDocument m_document = new XmlDocument();
        private readonly DataGridView m_grid = new DataGridView();

        public XmlGrid(string path)
        {
            m_path = path;
            m_document.Load(path);
            XmlGridDocument = new XmlGridDocument(m_document.DocumentElement);

            m_grid.Name = "dataGridViewXml";
            m_grid.Dock = DockStyle.Fill;
            m_grid.AllowUserToAddRows = false;
            m_grid.AllowUserToDeleteRows = false;
            m_grid.RowHeadersVisible = false;
            m_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            m_grid.Columns.Add("Element", "Element");
            m_grid.Columns.Add("Attribute", "Attribute");
            m_grid.Columns.Add("Value", "Value");
            m_grid.Columns[0].ReadOnly = true;
            m_grid.Columns[1].ReadOnly = true;
            AddRows(m_document.DocumentElement);
            m_grid.CellValueChanged += Grid_CellValueChanged;
            Controls.Add(m_grid);
        }

        public XmlGridDocument XmlGridDocument { get; private set; }

        /// <summary>Writes the document, with every edit made so far, back to its file.</summary>
        public void BtnSave_Click()
        {
            m_document.Save(m_path);
        }

        /// <summary>Each time the grid is shown, its values are read again from the document.</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                foreach (DataGridViewRow row in m_grid.Rows)
                {
                    row.Cells[2].Value = ((XmlAttribute)row.Tag).Value;
                }
            }
            base.OnVisibleChanged(e);
        }

        private void AddRows(XmlElement element)
        {
            foreach (XmlAttribute attribute in element.Attributes)
            {
                int row = m_grid.Rows.Add(element.Name, attribute.Name, attribute.Value);
                m_grid.Rows[row].Tag = attribute;
            }
            foreach (XmlNode child in element.ChildNodes)
            {
                XmlElement childElement = child as XmlElement;
                if (childElement != null)
                {
                    AddRows(childElement);
                }
            }
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 2)
            {
                object value = m_grid.Rows[e.RowIndex].Cells[2].Value;
                ((XmlAttribute)m_grid.Rows[e.RowIndex].Tag).Value = value == null ? string.Empty : value.ToString();
            }
        }
    }

    public class XmlGridDocument
    {
        public XmlGridDocument(XmlNode root)
        {
            RootNode = new XmlGridNode(root);
        }

        public XmlGridNode RootNode { get; private set; }
    }

    public class XmlGridNode
    {
        public XmlGridNode(XmlNode node)
        {
            XmlNode = node;
        }

        public XmlNode XmlNode { get; private set; }
    }
}
