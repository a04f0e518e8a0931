// Stand-in for the report renderer Microsoft.Reporting.WinForms (ReportViewer with local .rdlc
// report definitions), which cannot be had here. No report definition is read: the viewer shows
// each data source's rows in a grid, one column per public property of the row objects (read by
// reflection, so anonymous row types work too).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>A named list of rows for the report.</summary>
    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        public string DisplayName { get; set; }
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
    }

    /// <summary>Shows the local report's data sources, one tab with a grid for each.</summary>
    public class ReportViewer : UserControl
    {
        public LocalReport LocalReport { get; } = new LocalReport();
        private readonly TabControl lapok = new TabControl { Dock = DockStyle.Fill };

        public ReportViewer()
        {
            Controls.Add(lapok);
        }

        /// <summary>The grids shown, one per data source.</summary>
        public IEnumerable<DataGridView> Racsok => lapok.TabPages.Cast<TabPage>().Select(l => (DataGridView)l.Controls[0]);

        public void RefreshReport()
        {
            lapok.TabPages.Clear();
            foreach (ReportDataSource forras in LocalReport.DataSources)
            {
                var racs = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
                foreach (object sor in (IEnumerable)forras.Value ?? new object[0])
                {
                    PropertyInfo[] mezok = sor.GetType().GetProperties();
                    foreach (PropertyInfo p in mezok.Where(p => !racs.Columns.Contains(p.Name)))
                        racs.Columns.Add(p.Name, p.Name);
                    int i = racs.Rows.Add();
                    foreach (PropertyInfo p in mezok)
                        racs.Rows[i].Cells[p.Name].Value = p.GetValue(sor);
                }
                var lap = new TabPage(forras.Name);
                lap.Controls.Add(racs);
                lapok.TabPages.Add(lap);
            }
        }
    }
}
