// Stand-in for FlexCell.Grid, a commercial WinForms grid control that no package registry serves.
// Written from calnotra's own calls (notes: ext.md §1): a cell store (row 0 = column headers,
// column 0 = row numbers), rows/columns, selection, merges, formatting, sorting, events and files.
// This part holds the store and the members the program calls; GridView.cs draws the grid and takes
// the mouse and keys, GridFile.cs saves, opens and exports it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace FlexCell
{
    public partial class Grid : UserControl
    {
        public class CellChangeEventArgs : EventArgs
        {
            public CellChangeEventArgs(int row, int col) { Row = row; Col = col; }
            public int Row { get; }
            public int Col { get; }
        }

        public class RowColChangeEventArgs : EventArgs
        {
            public RowColChangeEventArgs(int row, int col) { Row = row; Col = col; }
            public int Row { get; }
            public int Col { get; }
        }

        /// <summary>Raised before the cursor leaves a cell; Cancel keeps it there.</summary>
        public class LeaveCellEventArgs : EventArgs
        {
            public LeaveCellEventArgs(int row, int col) { Row = row; Col = col; }
            public int Row { get; }
            public int Col { get; }
            public bool Cancel { get; set; }
        }

        /// <summary>Raised before a cell edited by the user takes its new text.</summary>
        public class CellChangingEventArgs : EventArgs
        {
            public CellChangingEventArgs(int row, int col) { Row = row; Col = col; }
            public int Row { get; }
            public int Col { get; }
        }

        public delegate void CellChangeEventHandler(object Sender, CellChangeEventArgs e);
        public delegate void RowColChangeEventHandler(object Sender, RowColChangeEventArgs e);
        public delegate void LeaveCellEventHandler(object Sender, LeaveCellEventArgs e);
        public delegate void CellChangingEventHandler(object Sender, CellChangingEventArgs e);
        public delegate void DoubleClickEventHandler(object Sender, EventArgs e);
        public delegate void KeyDownEventHandler(object Sender, KeyEventArgs e);

        /// <summary>A cell's text changed, by the user or by code.</summary>
        public event CellChangeEventHandler CellChange;
        /// <summary>The cursor (active cell) moved.</summary>
        public event RowColChangeEventHandler RowColChange;
        public event LeaveCellEventHandler LeaveCell;
        public event CellChangingEventHandler CellChanging;
        public new event DoubleClickEventHandler DoubleClick;
        public new event KeyDownEventHandler KeyDown;

        readonly List<RowData> rows = new List<RowData>();
        readonly List<ColumnData> cols = new List<ColumnData>();
        readonly List<MergeArea> merges = new List<MergeArea>();
        // The cursor, and the selection as dragged (sel R1/C1 = where it started).
        int activeRow, activeCol, selR1, selC1, selR2, selC2;
        int fixedCols = 1, frozenRows, frozenCols;
        short defaultRowHeight = 20;
        bool autoRedraw = true;
        Font defaultFont;

        public Grid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            // Not a focus container: after editing, the focus comes back to the grid, not to the hidden editor.
            SetStyle(ControlStyles.ContainerControl, false);
            BackColor = Color.White;
            InitView();
            Rows = 10;
            Cols = 5;
            SelectRange(1, 1, 1, 1, false);
        }

        // ---- rows, columns, cells ----

        public int Rows
        {
            get => rows.Count;
            set
            {
                value = Math.Max(1, value);
                if (value > rows.Count) InsertRows(rows.Count, value - rows.Count);
                else if (value < rows.Count) RemoveRows(value, rows.Count - value);
            }
        }

        public int Cols
        {
            get => cols.Count;
            set
            {
                value = Math.Max(1, value);
                if (value < cols.Count) { RemoveCols(value, cols.Count - value); return; }
                CancelEdit();
                while (cols.Count < value)
                {
                    cols.Add(new ColumnData { Width = (short)(cols.Count == 0 ? 40 : 75) });
                    foreach (var rd in rows) rd.Cells.Add(null);
                }
                LayoutChanged();
            }
        }

        public Cell Cell(int row, int col) => new Cell(this, row, col);
        public Column Column(int col) => new Column(this, col);
        public Row Row(int row) => new Row(this, row);
        public Range Range(int firstRow, int firstCol, int lastRow, int lastCol) => new Range(this, firstRow, firstCol, lastRow, lastCol);
        public Range Selection => new Range(this, selR1, selC1, selR2, selC2);

        /// <summary>The drop-down list used by the cells of a ComboBox column.</summary>
        public ComboBox ComboBox(int col) => ColumnAt(col).Combo ??= new ComboBox();

        /// <summary>Inserts count empty rows before row; the rows from there move down.</summary>
        public void InsertRow(int row, int count) => InsertRows(row, count);
        public void RemoveItem(int row) => RemoveRows(row, 1);

        public int FixedCols { get => fixedCols; set { fixedCols = Math.Max(0, value); LayoutChanged(); } }
        public int FrozenRows { get => frozenRows; set { frozenRows = Math.Max(0, value); LayoutChanged(); } }
        public int FrozenCols { get => frozenCols; set { frozenCols = Math.Max(0, value); LayoutChanged(); } }
        public short DefaultRowHeight { get => defaultRowHeight; set { defaultRowHeight = Math.Max((short)1, value); LayoutChanged(); } }
        /// <summary>The last column is drawn wide enough to fill the control.</summary>
        public bool ExtendLastCol { get; set; }

        // ---- looks and behaviour ----

        public new Font DefaultFont { get => defaultFont ?? Font; set { defaultFont = value; fonts.Clear(); Repaint(); } }
        public Color GridColor { get; set; } = Color.FromArgb(192, 192, 192);
        public new BorderStyleEnum BorderStyle { get; set; } = BorderStyleEnum.FixedSingle;
        public DrawModeEnum DrawMode { get; set; }
        public FixedRowColStyleEnum FixedRowColStyle { get; set; }
        /// <summary>Focus rectangle drawn while the grid is Locked.</summary>
        public FocusRectEnum ReadonlyFocusRect { get; set; }
        public bool DisplayFocusRect { get; set; } = true;
        public bool DisplayRowArrow { get; set; }
        public bool DisplayRowNumber { get; set; }
        public bool DisplayDateTimeMask { get; set; }
        public Image CheckedImage { get; set; }
        public Image UncheckedImage { get; set; }
        /// <summary>While false the grid is not repainted; setting it true repaints once.</summary>
        public bool AutoRedraw { get => autoRedraw; set { autoRedraw = value; if (value) LayoutChanged(); } }
        /// <summary>No cell can be edited by the user.</summary>
        public bool Locked { get; set; }
        public SelectionModeEnum SelectionMode { get; set; }
        public MoveToEnum EnterKeyMoveTo { get; set; }
        /// <summary>Ctrl+V pastes tab-separated clipboard text from the cursor on.</summary>
        public ClipboardDataEnum AllowUserPaste { get; set; }
        public PageSetup PageSetup { get; } = new PageSetup();
        public ReportTitles ReportTitles { get; } = new ReportTitles();

        // Printing belongs to a printer; none is installed here, so the user is told so.
        public void PrintPreview() => NoPrinter();
        public void ShowPageSetupDialog() => NoPrinter();
        void NoPrinter() => MessageBox.Show(this, "没有安装打印机，不能打印。", "打印", MessageBoxButtons.OK, MessageBoxIcon.Information);

        // ---- the store ----

        internal CellData Peek(int row, int col) => rows[row].Cells[col];
        internal CellData Data(int row, int col) => rows[row].Cells[col] ??= new CellData();
        internal ColumnData ColumnAt(int col) => cols[col];
        internal RowData RowAt(int row) => rows[row];
        internal int RowHeight(int row) => rows[row].Height > 0 ? rows[row].Height : defaultRowHeight;
        internal int ColWidth(int col) => cols[col].Visible ? Math.Max((int)cols[col].Width, 0) : 0;
        internal string GetText(int row, int col) => Peek(row, col)?.Text ?? "";

        internal void SetText(int row, int col, string text)
        {
            text ??= "";
            var d = Data(row, col);
            if (d.Text == text) return;
            d.Text = text;
            Repaint();
            CellChange?.Invoke(this, new CellChangeEventArgs(row, col));
        }

        internal void InsertRows(int at, int count)
        {
            if (count <= 0) return;
            CancelEdit();
            at = Math.Max(0, Math.Min(at, rows.Count));
            var added = new RowData[count];
            for (int i = 0; i < count; i++)
            {
                added[i] = new RowData();
                added[i].Cells.AddRange(new CellData[cols.Count]);
            }
            rows.InsertRange(at, added);
            if (rows.Count > count) ShiftMerges(true, at, count);
            LayoutChanged();
        }

        /// <summary>Removes rows (never row 0, the header).</summary>
        internal void RemoveRows(int at, int count)
        {
            if (at < 1) { count -= 1 - at; at = 1; }
            count = Math.Min(count, rows.Count - at);
            if (count <= 0) return;
            CancelEdit();
            rows.RemoveRange(at, count);
            ShiftMerges(true, at, -count);
            LayoutChanged();
        }

        /// <summary>Removes columns (never column 0, the row numbers).</summary>
        internal void RemoveCols(int at, int count)
        {
            if (at < 1) { count -= 1 - at; at = 1; }
            count = Math.Min(count, cols.Count - at);
            if (count <= 0) return;
            CancelEdit();
            cols.RemoveRange(at, count);
            foreach (var rd in rows) rd.Cells.RemoveRange(at, count);
            ShiftMerges(false, at, -count);
            LayoutChanged();
        }

        // Moves merged areas after rows/columns were inserted (count > 0) or removed (count < 0) at `at`.
        void ShiftMerges(bool rowAxis, int at, int count)
        {
            for (int i = merges.Count - 1; i >= 0; i--)
            {
                var m = merges[i];
                int a = rowAxis ? m.R1 : m.C1, b = rowAxis ? m.R2 : m.C2;
                if (count > 0) { if (a >= at) a += count; if (b >= at) b += count; }
                else
                {
                    int k = -count;
                    if (a >= at) a = Math.Max(at, a - k);
                    if (b >= at) b = b >= at + k ? b - k : at - 1;
                }
                if (rowAxis) { m.R1 = a; m.R2 = b; } else { m.C1 = a; m.C2 = b; }
                if (b < a || (m.R1 == m.R2 && m.C1 == m.C2)) merges.RemoveAt(i);
            }
        }

        internal MergeArea MergeAt(int row, int col)
        {
            foreach (var m in merges)
                if (row >= m.R1 && row <= m.R2 && col >= m.C1 && col <= m.C2) return m;
            return null;
        }

        /// <summary>Merges the range into one cell (showing its top-left text), or splits what overlaps it.</summary>
        internal void SetMerge(Range r, bool merge)
        {
            merges.RemoveAll(m => m.R1 <= r.Bottom && m.R2 >= r.Top && m.C1 <= r.Right && m.C2 >= r.Left);
            if (merge && (r.Top != r.Bottom || r.Left != r.Right))
                merges.Add(new MergeArea { R1 = r.Top, C1 = r.Left, R2 = r.Bottom, C2 = r.Right });
            Repaint();
        }

        internal static int EdgeIndex(EdgeEnum edge) => edge switch
        {
            EdgeEnum.EdgeLeft => 0, EdgeEnum.EdgeTop => 1, EdgeEnum.EdgeRight => 2, EdgeEnum.EdgeBottom => 3, _ => -1
        };

        /// <summary>
        /// Moves the cursor to (r1,c1) and selects through (r2,c2); RowColChange is raised when the
        /// cursor moved.
        /// </summary>
        internal void SelectRange(int r1, int c1, int r2, int c2, bool scroll)
        {
            r1 = Clamp(r1, Rows); r2 = Clamp(r2, Rows); c1 = Clamp(c1, Cols); c2 = Clamp(c2, Cols);
            bool moved = r1 != activeRow || c1 != activeCol;
            activeRow = selR1 = r1; activeCol = selC1 = c1; selR2 = r2; selC2 = c2;
            if (SelectionMode == SelectionModeEnum.ByRow) { selC1 = Math.Min(fixedCols, Cols - 1); selC2 = Cols - 1; }
            if (scroll) ScrollIntoView(r1, c1);
            Repaint();
            if (moved) RowColChange?.Invoke(this, new RowColChangeEventArgs(activeRow, activeCol));
        }

        static int Clamp(int v, int count) => Math.Max(0, Math.Min(v, count - 1));

        void ClampSelection()
        {
            activeRow = Clamp(activeRow, Rows); activeCol = Clamp(activeCol, Cols);
            selR1 = Clamp(selR1, Rows); selR2 = Clamp(selR2, Rows); selC1 = Clamp(selC1, Cols); selC2 = Clamp(selC2, Cols);
        }

        internal void AutoFitColumn(int col)
        {
            int w = cols[col].CellType == CellTypeEnum.CheckBox ? 20 : 10;
            for (int r = 0; r < rows.Count; r++)
            {
                string text = DisplayText(r, col);
                if (text.Length > 0)
                    w = Math.Max(w, TextRenderer.MeasureText(text, CellFont(Peek(r, col))).Width);
            }
            cols[col].Width = (short)Math.Min(short.MaxValue, w + 6);
            LayoutChanged();
        }

        /// <summary>Reorders rows 1..Rows-1 by the column's text (numbers by value, before text; dates by date).</summary>
        internal void SortByColumn(int col, SortEnum order)
        {
            CancelEdit();
            if (rows.Count < 3) return;
            var comparer = Comparer<string>.Create(CompareText);
            var data = rows.GetRange(1, rows.Count - 1);
            Func<RowData, string> key = rd => rd.Cells[col]?.Text ?? "";
            var sorted = order == SortEnum.Ascending ? data.OrderBy(key, comparer).ToList() : data.OrderByDescending(key, comparer).ToList();
            rows.RemoveRange(1, rows.Count - 1);
            rows.AddRange(sorted);
            Repaint();
        }

        static int CompareText(string a, string b)
        {
            bool na = double.TryParse(a, out double x), nb = double.TryParse(b, out double y);
            if (na && nb) return x.CompareTo(y);
            if (na != nb) return na ? -1 : 1;
            if (DateTime.TryParse(a, out DateTime da) && DateTime.TryParse(b, out DateTime db)) return da.CompareTo(db);
            return string.Compare(a, b, StringComparison.CurrentCulture);
        }

        internal void CopyToClipboard(Range r)
        {
            var sb = new StringBuilder();
            for (int i = Math.Max(0, r.Top); i <= r.Bottom && i < Rows; i++)
            {
                if (sb.Length > 0) sb.Append("\r\n");
                for (int j = Math.Max(0, r.Left); j <= r.Right && j < Cols; j++)
                    sb.Append(j > Math.Max(0, r.Left) ? "\t" : "").Append(GetText(i, j));
            }
            Clipboard.SetDataObject(sb.ToString(), true);
        }

        void Paste()
        {
            if (AllowUserPaste == ClipboardDataEnum.None || Locked || !Clipboard.ContainsText()) return;
            string[] lines = Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            for (int i = 0; i < lines.Length && activeRow + i < Rows; i++)
            {
                string[] parts = lines[i].Split('\t');
                for (int j = 0; j < parts.Length && activeCol + j < Cols; j++)
                    if (CanEdit(activeRow + i, activeCol + j)) SetText(activeRow + i, activeCol + j, parts[j]);
            }
        }

        internal bool CanEdit(int row, int col) =>
            !Locked && row >= 1 && row < Rows && col >= fixedCols && col < Cols && ColWidth(col) > 0;
    }
}
