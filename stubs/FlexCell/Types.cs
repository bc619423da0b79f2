// Stand-in for the commercial FlexCell grid control (FlexCell.Grid and its helper types), which no
// package registry serves. Written from calnotra's own calls (notes: ext.md §1): the enums with every
// value name the program uses, and the small objects Grid hands out (Cell, Column, Row, Range,
// ComboBox, PageSetup, ReportTitle). Cell/Column/Row/Range are views onto the grid's own store.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;

namespace FlexCell
{
    [Flags]
    public enum AlignmentEnum
    {
        General = 0,
        HorizontalCenter = 2,
        CenterVertical = 0x20,
        CenterCenter = HorizontalCenter | CenterVertical,
        BlockCenter = CenterCenter,
        CenterJustified = CenterCenter,
        flexAlignCenterCenter = CenterCenter,
    }

    public enum BorderStyleEnum { None, FixedSingle, Single = FixedSingle, flexBorderFixedSingle = FixedSingle }

    public enum CellTypeEnum
    {
        TextBox, ComboBox, CheckBox, Calendar, Date,
        flexCellTypeComboBox = ComboBox, flexComboList = ComboBox,
    }

    public enum ClipboardDataEnum { None, Enabled, AllFormats }

    public enum DrawModeEnum { Normal, OwnerDraw, XPThemes, GDI, flexDMNormal = Normal, flexDrawCustom = OwnerDraw }

    [Flags]
    public enum EdgeEnum
    {
        EdgeLeft = 1, EdgeTop = 2, EdgeRight = 4, EdgeBottom = 8, EdgeInsideVertical = 16, EdgeInsideHorizontal = 32,
        xlEdgeBottom = EdgeBottom,
        Outside = EdgeLeft | EdgeTop | EdgeRight | EdgeBottom,
        InsideVertical = EdgeInsideVertical,
        InsideHorizontal = EdgeInsideHorizontal,
        Inside = InsideVertical | InsideHorizontal,
        All = Outside | Inside, EdgeAll = All, flexAllBorders = All,
    }

    public enum FixedRowColStyleEnum { Normal, Flat, UnthemedFlat, Custom, Standard, flexFixedRowColNothingMovable, flexStyleNone }

    public enum FocusRectEnum { Solid, None, Never = None, flexFocusNone = None, flexFocusRectPlain = Solid }

    /// <summary>Every line style the program names is drawn as one thin line.</summary>
    public enum LineStyleEnum { None, Thin, Solid = Thin, led_single = Thin, LineSingle = Thin, flexThin = Thin }

    public enum MoveToEnum { NextRow, Right }

    public enum SelectionModeEnum { Free, ByRow }

    public enum SortEnum { Ascending, Descending }

    /// <summary>One cell of a grid, read and written through the grid.</summary>
    public class Cell
    {
        readonly Grid grid; readonly int row, col;
        internal Cell(Grid grid, int row, int col) { this.grid = grid; this.row = row; this.col = col; }

        public string Text { get => grid.GetText(row, col); set => grid.SetText(row, col, value); }
        public string Tag { get => grid.Peek(row, col)?.Tag ?? ""; set => grid.Data(row, col).Tag = value ?? ""; }
        public string FontName { get => grid.Peek(row, col)?.FontName; set { grid.Data(row, col).FontName = value; grid.Repaint(); } }
        public float FontSize { get => grid.Peek(row, col)?.FontSize ?? 0; set { grid.Data(row, col).FontSize = value; grid.Repaint(); } }
        public Color ForeColor { get => grid.Peek(row, col)?.ForeColor ?? Color.Empty; set { grid.Data(row, col).ForeColor = value; grid.Repaint(); } }
        public AlignmentEnum Alignment { get => grid.Peek(row, col)?.Alignment ?? 0; set { grid.Data(row, col).Alignment = value; grid.Repaint(); } }

        /// <summary>The line on one edge (left, top, right or bottom) of this cell.</summary>
        public LineStyleEnum get_Border(EdgeEnum edge)
        {
            var d = grid.Peek(row, col);
            int i = Grid.EdgeIndex(edge);
            return d == null || i < 0 ? LineStyleEnum.None : d.Border[i];
        }
    }

    public class Column
    {
        readonly Grid grid; readonly int col;
        internal Column(Grid grid, int col) { this.grid = grid; this.col = col; }
        ColumnData D => grid.ColumnAt(col);

        /// <summary>Width in pixels; 0 hides the column.</summary>
        public short Width { get => D.Width; set { D.Width = value; grid.LayoutChanged(); } }
        public bool Visible { get => D.Visible; set { D.Visible = value; grid.LayoutChanged(); } }
        public CellTypeEnum CellType { get => D.CellType; set { D.CellType = value; grid.Repaint(); } }
        /// <summary>Date format used by Calendar/Date cells (default yyyy-MM-dd).</summary>
        public string FormatString { get => D.FormatString; set => D.FormatString = value ?? ""; }
        public void AutoFit() => grid.AutoFitColumn(col);
        public void Sort(SortEnum order) => grid.SortByColumn(col, order);
    }

    public class Row
    {
        readonly Grid grid; readonly int row;
        internal Row(Grid grid, int row) { this.grid = grid; this.row = row; }
        public short Height { get => (short)grid.RowHeight(row); set { grid.RowAt(row).Height = value; grid.LayoutChanged(); } }
    }

    /// <summary>
    /// A block of cells. FirstRow/FirstCol are where it starts and LastRow/LastCol where it ends, as
    /// given (a selection dragged upwards has FirstRow &gt; LastRow); the work is done on the block.
    /// </summary>
    public class Range
    {
        readonly Grid grid;
        internal Range(Grid grid, int r1, int c1, int r2, int c2) { this.grid = grid; FirstRow = r1; FirstCol = c1; LastRow = r2; LastCol = c2; }

        public int FirstRow { get; }
        public int FirstCol { get; }
        public int LastRow { get; }
        public int LastCol { get; }
        internal int Top => Math.Min(FirstRow, LastRow);
        internal int Bottom => Math.Max(FirstRow, LastRow);
        internal int Left => Math.Min(FirstCol, LastCol);
        internal int Right => Math.Max(FirstCol, LastCol);

        internal void Each(Action<CellData> set)
        {
            for (int r = Math.Max(0, Top); r <= Bottom && r < grid.Rows; r++)
                for (int c = Math.Max(0, Left); c <= Right && c < grid.Cols; c++)
                    set(grid.Data(r, c));
            grid.Repaint();
        }

        public void SelectCells() => grid.SelectRange(FirstRow, FirstCol, LastRow, LastCol, true);
        public bool MergeCells { get => grid.MergeAt(Top, Left) != null; set => grid.SetMerge(this, value); }
        public void Merge() => grid.SetMerge(this, true);
        public AlignmentEnum Alignment { get => grid.Peek(Top, Left)?.Alignment ?? 0; set => Each(d => d.Alignment = value); }
        public string FontName { get => grid.Peek(Top, Left)?.FontName; set => Each(d => d.FontName = value); }
        public float FontSize { get => grid.Peek(Top, Left)?.FontSize ?? 0; set => Each(d => d.FontSize = value); }
        public bool WrapText { get => grid.Peek(Top, Left)?.WrapText ?? false; set => Each(d => d.WrapText = value); }
        public RangeBorders Borders => new RangeBorders(this);

        /// <summary>Sets the line on the chosen edges (OR-ed EdgeEnum values) of the block.</summary>
        public void set_Borders(EdgeEnum edges, LineStyleEnum style)
        {
            for (int r = Math.Max(0, Top); r <= Bottom && r < grid.Rows; r++)
                for (int c = Math.Max(0, Left); c <= Right && c < grid.Cols; c++)
                {
                    var b = grid.Data(r, c).Border;
                    if ((edges & (c == Left ? EdgeEnum.EdgeLeft : EdgeEnum.EdgeInsideVertical)) != 0) b[0] = style;
                    if ((edges & (r == Top ? EdgeEnum.EdgeTop : EdgeEnum.EdgeInsideHorizontal)) != 0) b[1] = style;
                    if ((edges & (c == Right ? EdgeEnum.EdgeRight : EdgeEnum.EdgeInsideVertical)) != 0) b[2] = style;
                    if ((edges & (r == Bottom ? EdgeEnum.EdgeBottom : EdgeEnum.EdgeInsideHorizontal)) != 0) b[3] = style;
                }
            grid.Repaint();
        }

        /// <summary>Copies the block to the clipboard as tab-separated lines.</summary>
        public void CopyData() => grid.CopyToClipboard(this);
        public void DeleteByRow() => grid.RemoveRows(Top, Bottom - Top + 1);
        public void DeleteByCol() => grid.RemoveCols(Left, Right - Left + 1);
    }

    /// <summary>Lets callers write <c>range.Borders[edge] = style</c>.</summary>
    public class RangeBorders
    {
        readonly Range range;
        internal RangeBorders(Range range) { this.range = range; }
        public LineStyleEnum this[EdgeEnum edge] { set => range.set_Borders(edge, value); }
    }

    /// <summary>The drop-down list of a ComboBox column; Locked allows only items from the list.</summary>
    public class ComboBox
    {
        public bool Locked { get; set; }
        public List<object> Items { get; } = new List<object>();
    }

    /// <summary>Print settings (margins in centimetres, PaperSize in 1/100 inch, A4 by default).</summary>
    public class PageSetup
    {
        public bool Landscape { get; set; }
        public bool PrintFixedColumn { get; set; }
        public bool PrintFixedRow { get; set; } = true;
        public bool PrintGridLines { get; set; } = true;
        public bool BlackAndWhite { get; set; }
        public int PrintTitleRows { get; set; }
        public float HeaderMargin { get; set; } = 1f;
        public float FooterMargin { get; set; } = 1f;
        public float LeftMargin { get; set; } = 2f;
        public float RightMargin { get; set; } = 2f;
        public PaperSize PaperSize { get; set; } = new PaperSize("A4", 827, 1169);
    }

    /// <summary>A title line printed above the grid. The last two arguments are kept as given.</summary>
    public class ReportTitle
    {
        public ReportTitle(string text, Font font, System.Windows.Forms.HorizontalAlignment alignment, Color color, bool everyPage, int indent)
        {
            Text = text; Font = font; Alignment = alignment; Color = color; EveryPage = everyPage; Indent = indent;
        }
        public string Text { get; set; }
        public Font Font { get; set; }
        public System.Windows.Forms.HorizontalAlignment Alignment { get; set; }
        public Color Color { get; set; }
        public bool EveryPage { get; set; }
        public int Indent { get; set; }
    }

    public class ReportTitles : Collection<ReportTitle> { }

    // The grid's own store: one CellData per written cell, one ColumnData per column, one RowData per row.
    internal class CellData
    {
        public string Text = "", Tag = "", FontName;
        public float FontSize;
        public Color ForeColor = Color.Empty;
        public AlignmentEnum Alignment;
        public bool WrapText;
        public LineStyleEnum[] Border = new LineStyleEnum[4]; // left, top, right, bottom
    }

    internal class ColumnData
    {
        public short Width = 75;
        public bool Visible = true;
        public CellTypeEnum CellType;
        public string FormatString = "";
        public ComboBox Combo;
    }

    internal class RowData
    {
        public short Height; // 0 = the grid's DefaultRowHeight
        public List<CellData> Cells = new List<CellData>();
    }

    internal class MergeArea { public int R1, C1, R2, C2; }
}
