// Stand-in for Microsoft's ReportViewer (Microsoft.Reporting.WinForms), which no package registry
// here serves. It lays out no report: it lists the report's name, its parameters and the rows of
// its data sources as plain text. Only the members that the program calls are here.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource(string name, DataTable value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The real ReportDataSource keeps its Value as an object and can also take other data
        /// sources; this stub accepts only a DataTable.
        /// </summary>
        public DataTable Value { get; private set; }
    }

    public sealed class LocalReport
    {
        private readonly List<ReportDataSource> dataSources = new List<ReportDataSource>();
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        private string reportEmbeddedResource;

        /// <summary>
        /// Another report drops the parameters of the one before.
        /// </summary>
        public string ReportEmbeddedResource
        {
            get { return reportEmbeddedResource; }
            set
            {
                if (value != reportEmbeddedResource)
                {
                    parameters.Clear();
                }
                reportEmbeddedResource = value;
            }
        }

        public IList<ReportDataSource> DataSources
        {
            get { return dataSources; }
        }

        /// <summary>
        /// A parameter set again replaces the earlier value of the same name.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> values)
        {
            // Any name is accepted here, while the real LocalReport checks each name against the
            // report definition and throws for a parameter the report does not define.
            foreach (ReportParameter value in values)
            {
                parameters.RemoveAll(p => p.Name == value.Name);
                parameters.Add(value);
            }
        }

        internal string Render()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(ReportEmbeddedResource);
            foreach (ReportParameter parameter in parameters)
            {
                text.AppendLine(parameter.Name + ": " + parameter.Value);
            }
            foreach (ReportDataSource source in dataSources)
            {
                text.AppendLine();
                text.AppendLine(source.Name);
                if (source.Value == null)
                {
                    continue;
                }
                List<string> cells = new List<string>();
                foreach (DataColumn column in source.Value.Columns)
                {
                    cells.Add(column.ColumnName);
                }
                text.AppendLine(string.Join("\t", cells.ToArray()));
                foreach (DataRow row in source.Value.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        text.AppendLine(string.Join("\t", Array.ConvertAll(row.ItemArray, Convert.ToString)));
                    }
                }
            }
            return text.ToString();
        }
    }

    public sealed class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();
        private readonly TextBox page = new TextBox();

        public ReportViewer()
        {
            page.Multiline = true;
            page.ReadOnly = true;
            page.WordWrap = false;
            page.ScrollBars = ScrollBars.Both;
            page.Dock = DockStyle.Fill;
            page.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9f);
            Controls.Add(page);
        }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        public void RefreshReport()
        {
            page.Text = localReport.Render();
        }
    }
}
