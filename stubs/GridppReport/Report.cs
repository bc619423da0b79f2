// Stand-in for the Grid++Report COM report engine (grproLib: the GridppReport object, its detail grid,
// recordset and fields, and the enums the program uses). It keeps the layout the program builds (title,
// report header/footer, detail grid with typed fields, paper settings), keeps records appended in code,
// fetches the query's records through System.Data.SqlClient when the report is shown (then raises
// ProcessBegin), shows the sub-reports put in SubReports below it, and saves/loads its own plain text
// template format. There is no rendering or print engine.
// The project's own interop declarations (calnotra/src/grproLib/grproLib.cs) are compiled into
// this library next to this file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace grproLib
{
    // grproLib.cs marks its interfaces [TypeIdentifier] (embedded COM interop types). This class, found
    // first by name inside namespace grproLib, takes that attribute's place, so the interfaces compile
    // here as ordinary interfaces that other assemblies can see and managed classes implement.
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Delegate)]
    public sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }

    public interface IGRObject { }
    public interface IGRSection : IGRObject { }
    public interface IGRTextBox : IGRObject { }

    // Named in grproLib.cs only; the program sets none of their values.
    public enum GRControlType { }
    public enum GRCenterStyle { }
    public enum GRTextAlign { }
    public enum GRSystemVarType { }

    public enum GRFieldType { grftString, grftInteger, grftDateTime, grftBinary }
    public enum GRPaperOrientation { grpoPortrait, grpoLandscape }
    public enum GRColumnPrintAdaptMethod { grcpamToNewPage }

    public class GRPrinter
    {
        public int PaperSize { get; set; }
        public GRPaperOrientation PaperOrientation { get; set; }
    }

    public class GRColumnBand
    {
        public double Height { get; set; }
    }

    public class GRDetailGrid
    {
        private readonly GRRecordset recordset = new GRRecordset();
        public IGRRecordset Recordset { get { return recordset; } }
        public GRColumnPrintAdaptMethod PrintAdaptMethod { get; set; }
        public GRColumnBand ColumnTitle { get; } = new GRColumnBand();
        public GRColumnBand ColumnContent { get; } = new GRColumnBand();
    }

    public class GRField : IGRField
    {
        private readonly GRRecordset owner;
        internal readonly int Index;
        internal GRField(GRRecordset owner, int index, string name, GRFieldType type)
        {
            this.owner = owner; Index = index; Name = name; FieldType = type;
        }
        public string Name { get; set; }
        public GRFieldType FieldType { get; set; }
        // The value in the record being appended, else in the last posted record.
        public object Value
        {
            get { object[] r = owner.CurrentRow(); return r == null ? null : r[Index]; }
            set
            {
                object[] r = owner.CurrentRow();
                if (r == null) throw new InvalidOperationException("No current record: call Append first.");
                r[Index] = value;
            }
        }
    }

    public class GRFields : IGRFields
    {
        internal readonly List<GRField> List = new List<GRField>();
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
        public int Count { get { return List.Count; } }
    }

    public class GRRecordset : IGRRecordset
    {
        private readonly GRFields fields = new GRFields();
        // Posted records, one value per field; the first `fetched` came from QuerySQL.
        internal readonly List<object[]> Rows = new List<object[]>();
        private int fetched;
        private object[] editing;

        public IGRFields Fields { get { return fields; } }
        public string ConnectionString { get; set; }
        public string QuerySQL { get; set; }
        public int RecordCount { get { return Rows.Count; } }

        internal object[] CurrentRow()
        {
            return editing ?? (Rows.Count > 0 ? Rows[Rows.Count - 1] : null);
        }

        public void Append() { editing = new object[fields.Count]; }

        public void Post()
        {
            if (editing == null) return;
            Rows.Add(editing);
            editing = null;
        }

        public IGRField AddField(string Name, GRFieldType FieldType)
        {
            GRField f = new GRField(this, fields.Count, Name, FieldType);
            fields.List.Add(f);
            for (int i = 0; i < Rows.Count; i++)
            {
                object[] r = Rows[i];
                Array.Resize(ref r, fields.Count);
                Rows[i] = r;
            }
            if (editing != null) Array.Resize(ref editing, fields.Count);
            return f;
        }

        public void RemoveAllFields()
        {
            fields.List.Clear();
            Rows.Clear();
            fetched = 0;
            editing = null;
        }

        // Runs QuerySQL over SqlClient and puts its rows in place of the ones an earlier fetch brought;
        // records appended in code stay after them. With no fields yet, the result's columns become fields.
        internal void Fetch(string reportConnectionString)
        {
            string cs = string.IsNullOrEmpty(ConnectionString) ? reportConnectionString : ConnectionString;
            if (string.IsNullOrEmpty(QuerySQL) || string.IsNullOrEmpty(cs)) return;
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(cs))
            using (SqlDataAdapter da = new SqlDataAdapter(QuerySQL, conn))
                da.Fill(dt);
            if (fields.Count == 0)
                foreach (DataColumn c in dt.Columns)
                    AddField(c.ColumnName, c.DataType == typeof(byte[]) ? GRFieldType.grftBinary
                        : c.DataType == typeof(DateTime) ? GRFieldType.grftDateTime
                        : c.DataType == typeof(int) ? GRFieldType.grftInteger : GRFieldType.grftString);
            Rows.RemoveRange(0, fetched);
            fetched = dt.Rows.Count;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                object[] r = new object[fields.Count];
                foreach (GRField f in fields.List)
                {
                    int c = dt.Columns.IndexOf(f.Name);
                    if (c >= 0 && dt.Rows[i][c] != DBNull.Value) r[f.Index] = dt.Rows[i][c];
                }
                Rows.Insert(i, r);
            }
        }
    }

    public class GridppReport
    {
        public string Title { get; set; }
        public string ConnectionString { get; set; }
        internal bool HasReportHeader { get; private set; }
        internal bool HasReportFooter { get; private set; }
        public GRDetailGrid DetailGrid { get; private set; }
        public GRPrinter Printer { get; private set; } = new GRPrinter();
        public bool PrintAsDesignPaper { get; set; }
        public int DesignPaperSize { get; set; }
        public GRPaperOrientation DesignPaperOrientation { get; set; }
        // Raised each time the report is shown, after its records are fetched.
        public event _IGridppReportEvents_ProcessBeginEventHandler ProcessBegin;
        // Reports shown below this one (the stand-in's place for sub-report controls; not saved in templates).
        public List<GridppReport> SubReports { get; } = new List<GridppReport>();

        public void Clear()
        {
            Title = ConnectionString = null;
            HasReportHeader = HasReportFooter = PrintAsDesignPaper = false;
            DetailGrid = null;
            Printer = new GRPrinter();
            DesignPaperSize = 0;
            DesignPaperOrientation = GRPaperOrientation.grpoPortrait;
            SubReports.Clear();
        }

        public void InsertReportHeader() { HasReportHeader = true; }
        public void InsertReportFooter() { HasReportFooter = true; }
        public void InsertDetailGrid() { if (DetailGrid == null) DetailGrid = new GRDetailGrid(); }

        // Fetches the detail grid's records (see GRRecordset.Fetch), then raises ProcessBegin; done whenever
        // the report is shown.
        internal void FetchRecords()
        {
            if (DetailGrid != null) ((GRRecordset)DetailGrid.Recordset).Fetch(ConnectionString);
            if (ProcessBegin != null) ProcessBegin();
        }

        // Shows the report's content in a plain window (modal when showModal); printing itself is a device.
        public void PrintPreview(bool showModal)
        {
            Form f = new Form { Text = string.IsNullOrEmpty(Title) ? "打印预览" : Title, Width = 800, Height = 600 };
            AxgrproLib.GRReportView view = new AxgrproLib.GRReportView { Dock = DockStyle.Fill };
            f.Controls.Add(view);
            view.Report = this;
            if (showModal) { using (f) f.ShowDialog(); }
            else f.Show();
        }

        // Template file: UTF-8 text, first line "GridppReport stand-in 1", then one "Key=Value" per line
        // (Key is the property path; \\, \n, \r, \t escaped in values), each field as
        // "DetailGrid.Recordset.Field=<name>\t<GRFieldType>". Records are data, not layout, and are not saved.
        public void SaveToFile(string fileName)
        {
            StringBuilder sb = new StringBuilder(Signature + "\n");
            Action<string, object> put = (k, v) =>
                sb.Append(k).Append('=').Append(Escape(Convert.ToString(v, CultureInfo.InvariantCulture))).Append('\n');
            put("Title", Title);
            put("ConnectionString", ConnectionString);
            put("ReportHeader", HasReportHeader);
            put("ReportFooter", HasReportFooter);
            put("PrintAsDesignPaper", PrintAsDesignPaper);
            put("DesignPaperSize", DesignPaperSize);
            put("DesignPaperOrientation", DesignPaperOrientation);
            put("Printer.PaperSize", Printer.PaperSize);
            put("Printer.PaperOrientation", Printer.PaperOrientation);
            if (DetailGrid != null)
            {
                put("DetailGrid", true);
                put("DetailGrid.PrintAdaptMethod", DetailGrid.PrintAdaptMethod);
                put("DetailGrid.ColumnTitle.Height", DetailGrid.ColumnTitle.Height);
                put("DetailGrid.ColumnContent.Height", DetailGrid.ColumnContent.Height);
                put("DetailGrid.Recordset.ConnectionString", DetailGrid.Recordset.ConnectionString);
                put("DetailGrid.Recordset.QuerySQL", DetailGrid.Recordset.QuerySQL);
                foreach (GRField f in DetailGrid.Recordset.Fields)
                    put("DetailGrid.Recordset.Field", f.Name + "\t" + f.FieldType);
            }
            File.WriteAllText(fileName, sb.ToString(), new UTF8Encoding(false));
        }

        // Reads a file written by SaveToFile (false, leaving the report empty, for any other file);
        // lines it does not know are skipped.
        public bool LoadFromFile(string fileName)
        {
            Clear();
            string[] lines = File.ReadAllLines(fileName, Encoding.UTF8);
            if (lines.Length == 0 || lines[0] != Signature) return false;
            foreach (string line in lines)
            {
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string k = line.Substring(0, eq), v = Unescape(line.Substring(eq + 1));
                if (k.StartsWith("DetailGrid.")) InsertDetailGrid();
                switch (k)
                {
                    case "Title": Title = v; break;
                    case "ConnectionString": ConnectionString = v; break;
                    case "ReportHeader": HasReportHeader = v == "True"; break;
                    case "ReportFooter": HasReportFooter = v == "True"; break;
                    case "PrintAsDesignPaper": PrintAsDesignPaper = v == "True"; break;
                    case "DesignPaperSize": DesignPaperSize = int.Parse(v); break;
                    case "DesignPaperOrientation": DesignPaperOrientation = Parse<GRPaperOrientation>(v); break;
                    case "Printer.PaperSize": Printer.PaperSize = int.Parse(v); break;
                    case "Printer.PaperOrientation": Printer.PaperOrientation = Parse<GRPaperOrientation>(v); break;
                    case "DetailGrid": if (v == "True") InsertDetailGrid(); break;
                    case "DetailGrid.PrintAdaptMethod": DetailGrid.PrintAdaptMethod = Parse<GRColumnPrintAdaptMethod>(v); break;
                    case "DetailGrid.ColumnTitle.Height": DetailGrid.ColumnTitle.Height = double.Parse(v, CultureInfo.InvariantCulture); break;
                    case "DetailGrid.ColumnContent.Height": DetailGrid.ColumnContent.Height = double.Parse(v, CultureInfo.InvariantCulture); break;
                    case "DetailGrid.Recordset.ConnectionString": DetailGrid.Recordset.ConnectionString = v; break;
                    case "DetailGrid.Recordset.QuerySQL": DetailGrid.Recordset.QuerySQL = v; break;
                    case "DetailGrid.Recordset.Field":
                        string[] p = v.Split('\t');
                        DetailGrid.Recordset.AddField(p[0], p.Length > 1 ? Parse<GRFieldType>(p[1]) : GRFieldType.grftString);
                        break;
                }
            }
            return true;
        }

        private const string Signature = "GridppReport stand-in 1";

        private static T Parse<T>(string v) { return (T)Enum.Parse(typeof(T), v); }

        private static string Escape(string s)
        {
            return (s ?? "").Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace("\t", "\\t");
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    c = n == 'n' ? '\n' : n == 'r' ? '\r' : n == 't' ? '\t' : n;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
