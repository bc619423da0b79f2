// Stand-in for Grid++Report's ActiveX controls (AxgrproLib.AxGRPrintViewer, AxgrproLib.AxGRDisplayViewer,
// AxgrdesLib.AxGRDesigner). AxHost cannot create controls under Mono, so these are plain UserControls
// that show the report's title, sections and detail grid (field names and records) in a table, and its
// sub-reports below it.
// The designer edits nothing; it shows the layout it is given.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using grproLib;

namespace AxgrproLib
{
    public class GRReportView : UserControl, ISupportInitialize
    {
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 32, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Label info = new Label { Dock = DockStyle.Bottom, Height = 22 };
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, BackgroundColor = SystemColors.Window
        };
        private GridppReport report;
        private readonly List<GRReportView> subViews = new List<GRReportView>();

        public GRReportView()
        {
            title.Font = new Font(Font.FontFamily, 14f, FontStyle.Bold);
            Controls.Add(grid);
            Controls.Add(title);
            Controls.Add(info);
        }

        // The ActiveX persisted state; kept (null accepted) and not read.
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        // Setting the report fetches its records (GridppReport.FetchRecords) and shows it.
        public GridppReport Report
        {
            get { return report; }
            set
            {
                report = value;
                grid.Columns.Clear();
                title.Text = info.Text = "";
                foreach (GRReportView v in subViews) { Controls.Remove(v); v.Dispose(); }
                subViews.Clear();
                if (report == null) return;
                report.FetchRecords();
                title.Text = report.Title;
                GRDetailGrid dg = report.DetailGrid;
                info.Text = (report.HasReportHeader ? "报表头  " : "") + (dg != null ? "明细网格  " : "")
                    + (report.HasReportFooter ? "报表尾  " : "") + (dg != null ? "记录数: " + dg.Recordset.RecordCount : "")
                    + (report.DesignPaperOrientation == GRPaperOrientation.grpoLandscape ? "  横向" : "");
                foreach (GridppReport s in report.SubReports)
                {
                    GRReportView v = new GRReportView { Dock = DockStyle.Bottom, Height = 160 };
                    Controls.Add(v);
                    subViews.Add(v);
                    v.Report = s;
                }
                if (dg == null) return;
                GRRecordset rs = (GRRecordset)dg.Recordset;
                foreach (GRField f in rs.Fields)
                    grid.Columns.Add("c" + grid.Columns.Count, f.Name);
                if (grid.Columns.Count == 0) return;
                foreach (object[] row in rs.Rows)
                {
                    object[] cells = new object[row.Length];
                    for (int i = 0; i < row.Length; i++)
                        cells[i] = row[i] is byte[] b ? "(" + b.Length + " 字节)" : row[i];
                    grid.Rows.Add(cells);
                }
            }
        }
    }

    public class AxGRPrintViewer : GRReportView { }

    public class AxGRDisplayViewer : GRReportView { }
}

namespace AxgrdesLib
{
    public class AxGRDesigner : AxgrproLib.GRReportView
    {
        public bool AsFormUI { get; set; }

        // Commits pending designer edits to the report; this designer makes none, so there is nothing to commit.
        public void Post() { }
    }
}
