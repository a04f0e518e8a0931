using Microsoft.Reporting.WinForms;

namespace Ber.CustomControls
{
    /// <summary>The program's report viewer: shows the rows of its report (FoRiport).</summary>
    public class ReportViewerEx : ReportViewer
    {
        public RiportAlap FoRiport { get; set; }

        /// <summary>Reads the report's data sources and shows them.</summary>
        public void Betolt()
        {
            LocalReport.DisplayName = FoRiport.FileNev;
            LocalReport.DataSources.Clear();
            LocalReport.DataSources.AddRange(FoRiport.AdatForras());
            RefreshReport();
        }
    }
}
