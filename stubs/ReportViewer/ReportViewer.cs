// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control), which no package registry
// here serves. It renders no layout and does not print: RefreshReport reads the report definition's
// DataSets and shows, as text, each Field's value for every item of the data source of that name.
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        public string ReportPath { get; set; }
        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();
    }

    public class ReportViewer : UserControl
    {
        private TextBox txtReport = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

        public ReportViewer()
        {
            Controls.Add(txtReport);
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        /// <summary>
        /// Here RefreshReport reads the file and fills the text box before it returns, on the
        /// caller's thread. The real control processes the report in the background and signals the
        /// end through its RenderingComplete event.
        /// </summary>
        public void RefreshReport()
        {
            XElement xReport = XElement.Load(LocalReport.ReportPath);
            XNamespace ns = xReport.Name.Namespace;
            StringBuilder strText = new StringBuilder();

            foreach (XElement xDataSet in xReport.Descendants(ns + "DataSet"))
            {
                string strName = (string)xDataSet.Attribute("Name");
                ReportDataSource objSource = LocalReport.DataSources.FirstOrDefault(d => d.Name == strName);
                if (objSource == null)
                {
                    txtReport.Text = "No data source was supplied for the report's DataSet '" + strName + "'.";
                    return;
                }
                strText.AppendLine("[" + strName + "]");
                foreach (object objItem in (IEnumerable)objSource.Value)
                {
                    foreach (XElement xField in xDataSet.Descendants(ns + "Field"))
                    {
                        object objValue = objItem.GetType().GetProperty((string)xField.Element(ns + "DataField")).GetValue(objItem);
                        strText.AppendLine((string)xField.Attribute("Name") + ": " + objValue);
                    }
                    strText.AppendLine();
                }
            }
            txtReport.Text = strText.ToString();
        }
    }
}
