using System.Collections.Generic;
using System.IO;
using Microsoft.Reporting.WinForms;

namespace Ber
{
    /// <summary>
    /// Base of the reports: the report definition, the name of its data source, the file name of
    /// the output, and the rows (AdatForras).
    /// </summary>
    public abstract class RiportAlap
    {
        private string fileNev;

        public string DefinicioNev { get; protected set; }

        public string AdatForrasNev { get; protected set; }

        /// <summary>The output's file name without extension; by default the definition's name.</summary>
        public string FileNev
        {
            get => fileNev ?? Path.GetFileNameWithoutExtension(DefinicioNev);
            protected set => fileNev = value;
        }

        public virtual List<ReportDataSource> AdatForras()
        {
            return new List<ReportDataSource>();
        }
    }
}
