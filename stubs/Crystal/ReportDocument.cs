// Stand-in for Crystal Reports (a report renderer, not rebuilt): ExportToHttpResponse writes a
// plain one-page PDF listing the data source's columns and values, as an attachment.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;

namespace CrystalDecisions.Shared
{
    // Not set (0), a report prints portrait.
    public enum PaperOrientation { Landscape = 1 }
    public enum ExportFormatType { PortableDocFormat }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class PrintOptions
    {
        public CrystalDecisions.Shared.PaperOrientation PaperOrientation { get; set; }
    }

    public class ReportDocument : IDisposable
    {
        DataTable source;
        public ReportDocument() { PrintOptions = new PrintOptions(); }
        public PrintOptions PrintOptions { get; private set; }
        /// <summary>
        /// The report file is ignored here, so no layout is used; Crystal's Load opens the report
        /// file that the export is drawn from.
        /// </summary>
        public void Load(string filename) { }
        public void SetDataSource(DataTable dataTable) { source = dataTable; }
        /// <summary>
        /// Logon details are ignored here.
        /// </summary>
        public void SetDatabaseLogon(string user, string password, string server, string database, bool ignoreCase) { }
        public void Dispose() { source = null; }

        public void ExportToHttpResponse(CrystalDecisions.Shared.ExportFormatType formatType, HttpResponse response, bool asAttachment, string attachmentName)
        {
            var lines = new List<string>();
            // Instead of the report's layout, each non-empty value becomes a "column: value" line,
            // all on one page.
            foreach (DataRow row in source.Rows)
                foreach (DataColumn column in source.Columns)
                    if (Convert.ToString(row[column]) != "") lines.Add(column.ColumnName + ": " + row[column]);
            bool landscape = PrintOptions.PaperOrientation == CrystalDecisions.Shared.PaperOrientation.Landscape;
            var text = new StringBuilder("BT /F1 8 Tf 30 " + (landscape ? 570 : 810) + " Td 10 TL\n");
            foreach (string line in lines)
                text.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
            text.Append("ET");
            byte[] pdf = Pdf(text.ToString(), landscape ? "842 595" : "595 842");
            response.Clear();
            response.ContentType = "application/pdf";
            response.AddHeader("Content-Disposition", (asAttachment ? "attachment" : "inline") + "; filename=\"" + attachmentName + ".pdf\"");
            response.BinaryWrite(pdf);
            response.End();
        }

        static byte[] Pdf(string content, string size)
        {
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + size + "] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + Encoding.GetEncoding(28591).GetByteCount(content) + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(Encoding.GetEncoding(28591).GetByteCount(pdf.ToString()));
                pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xref = Encoding.GetEncoding(28591).GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Encoding.GetEncoding(28591).GetBytes(pdf.ToString());
        }
    }
}
