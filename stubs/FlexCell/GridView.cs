// Stand-in for FlexCell.Grid (commercial grid control, not served by any registry): the part that a
// person sees and uses. It draws the cells (header row, row numbers, grid lines, merged cells,
// borders, check boxes, selection, cursor) with scroll bars, and takes clicks, arrow keys, typing
// and in-place editing (TextBox, ComboBox, DateTimePicker; check boxes toggle on click or Space).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FlexCell
{
    public partial class Grid
    {
        VScrollBar vbar;
        HScrollBar hbar;
        int topRow, leftCol; // first scrolling row and column shown
        bool scrollDirty = true, dragging, editing, dateTouched;
        readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
        Control editor;
        TextBox textEditor;
        System.Windows.Forms.ComboBox comboEditor;
        DateTimePicker dateEditor;
        int editRow, editCol;
        static readonly Color SelectedBack = Color.FromArgb(204, 226, 255);

        void InitView()
        {
            vbar = new VScrollBar { Dock = DockStyle.Right, Visible = false, TabStop = false };
            hbar = new HScrollBar { Dock = DockStyle.Bottom, Visible = false, TabStop = false };
            vbar.ValueChanged += (s, e) => { topRow = vbar.Value; Invalidate(); };
            hbar.ValueChanged += (s, e) => { leftCol = hbar.Value; Invalidate(); };
            Controls.Add(vbar);
            Controls.Add(hbar);
        }

        internal void Repaint() { if (autoRedraw) Invalidate(); }

        internal void LayoutChanged()
        {
            ClampSelection();
            scrollDirty = true;
            Repaint();
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); scrollDirty = true; }

        // ---- layout: rows 0..FrozenRows and columns 0..FixedCols+FrozenCols-1 never scroll ----

        int FrozenRowCount => Math.Min(1 + frozenRows, Rows);
        int FrozenColCount => Math.Min(fixedCols + frozenCols, Cols);
        Rectangle CellArea => new Rectangle(0, 0, ClientSize.Width - (vbar.Visible ? vbar.Width : 0), ClientSize.Height - (hbar.Visible ? hbar.Height : 0));
        int Extent(bool rowAxis, int i) => rowAxis ? RowHeight(i) : ColWidth(i);

        int Pos(bool rowAxis, int i)
        {
            int frozen = rowAxis ? FrozenRowCount : FrozenColCount, first = Math.Max(frozen, rowAxis ? topRow : leftCol), p = 0;
            for (int k = 0; k < Math.Min(i, frozen); k++) p += Extent(rowAxis, k);
            if (i < frozen) return p;
            if (i >= first) for (int k = first; k < i; k++) p += Extent(rowAxis, k);
            else for (int k = i; k < first; k++) p -= Extent(rowAxis, k);
            return p;
        }

        /// <summary>The rows (or columns) shown in the frozen or the scrolling band: index, position, size.</summary>
        List<(int i, int pos, int size)> Band(bool rowAxis, bool frozen, int limit)
        {
            var list = new List<(int, int, int)>();
            int n = rowAxis ? Rows : Cols, fcount = rowAxis ? FrozenRowCount : FrozenColCount;
            int pos = 0, start = 0, end = fcount;
            if (!frozen)
            {
                for (int k = 0; k < fcount; k++) pos += Extent(rowAxis, k);
                start = Math.Max(fcount, rowAxis ? topRow : leftCol);
                end = n;
            }
            for (int k = start; k < end && pos < limit; k++)
            {
                int s = Extent(rowAxis, k);
                if (s > 0) list.Add((k, pos, s));
                pos += s;
            }
            return list;
        }

        int LastShownCol()
        {
            for (int c = Cols - 1; c >= 0; c--) if (ColWidth(c) > 0) return c;
            return -1;
        }

        Rectangle CellRect(int r, int c)
        {
            var m = MergeAt(r, c);
            int r2 = m?.R2 ?? r, c2 = m?.C2 ?? c;
            r = m?.R1 ?? r; c = m?.C1 ?? c;
            var rect = Rectangle.FromLTRB(Pos(false, c), Pos(true, r), Pos(false, c2) + ColWidth(c2), Pos(true, r2) + RowHeight(r2));
            if (ExtendLastCol && c2 == LastShownCol()) rect.Width = Math.Max(rect.Width, CellArea.Right - rect.X);
            return rect;
        }

        void UpdateScrollBars()
        {
            scrollDirty = false;
            int fr = FrozenRowCount, fc = FrozenColCount, fixedH = 0, fixedW = 0, totalH, totalW;
            for (int r = 0; r < fr; r++) fixedH += RowHeight(r);
            for (int c = 0; c < fc; c++) fixedW += ColWidth(c);
            totalH = fixedH; totalW = fixedW;
            for (int r = fr; r < Rows; r++) totalH += RowHeight(r);
            for (int c = fc; c < Cols; c++) totalW += ColWidth(c);
            bool needV = false, needH = false;
            for (int pass = 0; pass < 2; pass++)
            {
                needV = totalH > ClientSize.Height - (needH ? hbar.Height : 0);
                needH = totalW > ClientSize.Width - (needV ? vbar.Width : 0);
            }
            int availH = ClientSize.Height - (needH ? hbar.Height : 0) - fixedH, availW = ClientSize.Width - (needV ? vbar.Width : 0) - fixedW;
            SetBar(vbar, needV, fr, Rows - 1, Fit(true, availH), ref topRow);
            SetBar(hbar, needH, fc, Cols - 1, Fit(false, availW), ref leftCol);
        }

        // How many rows (columns) from the end fit in the space; the bar's page size.
        int Fit(bool rowAxis, int space)
        {
            int n = 0, limit = rowAxis ? FrozenRowCount : FrozenColCount;
            for (int i = (rowAxis ? Rows : Cols) - 1; i >= limit && (space -= Extent(rowAxis, i)) >= 0; i--) n++;
            return Math.Max(1, n);
        }

        static void SetBar(ScrollBar bar, bool need, int min, int max, int page, ref int first)
        {
            if (!need || max < min) { first = min; bar.Visible = false; return; }
            first = Math.Max(min, Math.Min(first, max - page + 1));
            bar.Minimum = min; bar.Maximum = max; bar.LargeChange = page; bar.SmallChange = 1;
            bar.Value = first;
            bar.Visible = true;
        }

        void ScrollIntoView(int r, int c)
        {
            if (scrollDirty) UpdateScrollBars();
            var area = CellArea;
            if (vbar.Visible && r >= FrozenRowCount && r < Rows)
            {
                if (r < topRow) topRow = r;
                else
                {
                    int y = Pos(true, r) + RowHeight(r);
                    while (y > area.Height && topRow < r) y -= RowHeight(topRow++);
                }
                vbar.Value = topRow = Math.Max(vbar.Minimum, Math.Min(topRow, vbar.Maximum - vbar.LargeChange + 1));
            }
            if (hbar.Visible && c >= FrozenColCount && c < Cols)
            {
                if (c < leftCol) leftCol = c;
                else
                {
                    int x = Pos(false, c) + ColWidth(c);
                    while (x > area.Width && leftCol < c) x -= ColWidth(leftCol++);
                }
                hbar.Value = leftCol = Math.Max(hbar.Minimum, Math.Min(leftCol, hbar.Maximum - hbar.LargeChange + 1));
            }
        }

        // ---- drawing ----

        internal Font CellFont(CellData d)
        {
            if (d == null || (d.FontName == null && d.FontSize <= 0)) return DefaultFont;
            string name = d.FontName ?? DefaultFont.Name;
            float size = d.FontSize > 0 ? d.FontSize : DefaultFont.Size;
            string key = name + "|" + size;
            if (!fonts.TryGetValue(key, out var f)) fonts[key] = f = new Font(name, size);
            return f;
        }

        internal string DisplayText(int r, int c)
        {
            if (c == 0 && r > 0 && DisplayRowNumber) return r.ToString();
            string text = GetText(r, c);
            DateTime d;
            if (r > 0 && (cols[c].CellType == CellTypeEnum.Calendar || cols[c].CellType == CellTypeEnum.Date) && cols[c].FormatString != "" && DateTime.TryParse(text, out d))
                return d.ToString(cols[c].FormatString);
            return text;
        }

        bool InSelection(int r, int c) =>
            r >= Math.Min(selR1, selR2) && r <= Math.Max(selR1, selR2) && c >= Math.Min(selC1, selC2) && c <= Math.Max(selC1, selC2);

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!autoRedraw) return;
            if (scrollDirty) UpdateScrollBars();
            var g = e.Graphics;
            var area = CellArea;
            g.Clear(BackColor);
            var fr = Band(true, true, area.Height);
            var sr = Band(true, false, area.Height);
            var fc = Band(false, true, area.Width);
            var sc = Band(false, false, area.Width);
            DrawPart(g, sr, sc, area);
            DrawPart(g, fr, sc, area);
            DrawPart(g, sr, fc, area);
            DrawPart(g, fr, fc, area);
            bool focusRect = DisplayFocusRect && !(Locked && ReadonlyFocusRect == FocusRectEnum.None);
            if (focusRect && !editing && activeRow >= 1 && activeCol >= fixedCols && activeRow < Rows && activeCol < Cols && ColWidth(activeCol) > 0)
            {
                var rect = CellRect(activeRow, activeCol);
                rect.Width -= 2; rect.Height -= 2;
                using (var pen = new Pen(Color.Black, 2)) g.DrawRectangle(pen, rect);
            }
            if (BorderStyle != BorderStyleEnum.None) ControlPaint.DrawBorder(g, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
        }

        void DrawPart(Graphics g, List<(int i, int pos, int size)> rs, List<(int i, int pos, int size)> cs, Rectangle area)
        {
            if (rs.Count == 0 || cs.Count == 0) return;
            int right = cs[cs.Count - 1].pos + cs[cs.Count - 1].size;
            if (ExtendLastCol && cs[cs.Count - 1].i == LastShownCol()) right = area.Right;
            g.SetClip(Rectangle.FromLTRB(cs[0].pos, rs[0].pos, Math.Min(area.Right, right), Math.Min(area.Bottom, rs[rs.Count - 1].pos + rs[rs.Count - 1].size)));
            var done = new HashSet<MergeArea>();
            foreach (var r in rs)
                foreach (var c in cs)
                {
                    var m = MergeAt(r.i, c.i);
                    if (m != null && !done.Add(m)) continue;
                    DrawCell(g, m?.R1 ?? r.i, m?.C1 ?? c.i, m == null ? CellRect(r.i, c.i) : CellRect(m.R1, m.C1), m);
                }
            g.ResetClip();
        }

        void DrawCell(Graphics g, int r, int c, Rectangle rect, MergeArea m)
        {
            bool isFixed = r == 0 || c < fixedCols;
            bool selected = !isFixed && InSelection(r, c) && (SelectionMode == SelectionModeEnum.ByRow || r != activeRow || c != activeCol);
            using (var back = new SolidBrush(isFixed ? SystemColors.Control : selected ? SelectedBack : BackColor))
                g.FillRectangle(back, rect);
            var d = Peek(r, c);
            if (!isFixed && cols[c].CellType == CellTypeEnum.CheckBox)
            {
                var box = new Rectangle(rect.X + (rect.Width - 13) / 2, rect.Y + (rect.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(g, box, ButtonState.Flat | (d?.Text == "1" ? ButtonState.Checked : ButtonState.Normal));
            }
            else
            {
                string text = DisplayText(r, c);
                if (text.Length > 0)
                {
                    var align = d?.Alignment ?? AlignmentEnum.General;
                    var flags = TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter |
                        (isFixed || (align & AlignmentEnum.HorizontalCenter) != 0 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left) |
                        (d?.WrapText == true ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
                    var color = d != null && !d.ForeColor.IsEmpty ? d.ForeColor : ForeColor;
                    TextRenderer.DrawText(g, text, CellFont(d), Rectangle.Inflate(rect, -2, -1), color, flags);
                }
            }
            if (c == 0 && r == activeRow && r > 0 && DisplayRowArrow)
            {
                int y = rect.Y + rect.Height / 2;
                g.FillPolygon(Brushes.Black, new[] { new Point(rect.X + 3, y - 4), new Point(rect.X + 7, y), new Point(rect.X + 3, y + 4) });
            }
            using (var pen = new Pen(isFixed ? Color.Gray : GridColor))
            {
                g.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
            }
            // Borders: left/top from the top-left cell, right from the top-right, bottom from the bottom-left.
            int r2 = m?.R2 ?? r, c2 = m?.C2 ?? c;
            if (Edge(r, c, 0)) g.DrawLine(Pens.Black, rect.Left - 1, rect.Top - 1, rect.Left - 1, rect.Bottom - 1);
            if (Edge(r, c, 1)) g.DrawLine(Pens.Black, rect.Left - 1, rect.Top - 1, rect.Right - 1, rect.Top - 1);
            if (Edge(r, c2, 2)) g.DrawLine(Pens.Black, rect.Right - 1, rect.Top - 1, rect.Right - 1, rect.Bottom - 1);
            if (Edge(r2, c, 3)) g.DrawLine(Pens.Black, rect.Left - 1, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
        }

        bool Edge(int r, int c, int k) => (Peek(r, c)?.Border[k] ?? LineStyleEnum.None) != LineStyleEnum.None;

        // ---- mouse ----

        bool HitTest(Point p, out int row, out int col)
        {
            row = col = -1;
            var area = CellArea;
            if (!area.Contains(p)) return false;
            foreach (var b in Band(true, true, area.Height).Concat(Band(true, false, area.Height)))
                if (p.Y >= b.pos && p.Y < b.pos + b.size) row = b.i;
            var cs = Band(false, true, area.Width).Concat(Band(false, false, area.Width)).ToList();
            foreach (var b in cs)
                if (p.X >= b.pos && p.X < b.pos + b.size) col = b.i;
            if (col < 0 && ExtendLastCol && cs.Count > 0 && p.X >= cs[cs.Count - 1].pos) col = cs[cs.Count - 1].i;
            return row >= 0 && col >= 0;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            CommitEdit(true);
            if (!Focused) Focus();
            if (!HitTest(e.Location, out int r, out int c)) return;
            if (e.Button == MouseButtons.Right)
            {
                if (!InSelection(r, c) && r >= 1 && c >= fixedCols) MoveTo(r, c);
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            if (r == 0 && c >= fixedCols && Rows > 1)
            {
                if (MoveTo(1, c)) Extend(Rows - 1, c, false); // header click selects the column
                return;
            }
            int first = fixedCols;
            while (first < Cols && ColWidth(first) == 0) first++;
            if (c < fixedCols && r >= 1 && first < Cols)
            {
                if (MoveTo(r, first)) Extend(r, Cols - 1, false); // row number click selects the row
                return;
            }
            if (r < 1 || c < fixedCols) return;
            if ((ModifierKeys & Keys.Shift) != 0) { Extend(r, c, true); return; }
            if (!MoveTo(r, c)) return;
            dragging = true;
            if (e.Clicks == 1 && cols[activeCol].CellType == CellTypeEnum.CheckBox) ToggleCheck();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging && e.Button == MouseButtons.Left && HitTest(e.Location, out int r, out int c) && r >= 1 && c >= fixedCols
                && (r != selR2 || c != selC2))
                Extend(r, c, true);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool click = dragging && selR1 == selR2 && (selC1 == selC2 || MergeAt(selR1, selC1) != null);
            dragging = false;
            var type = activeCol < Cols ? cols[activeCol].CellType : CellTypeEnum.TextBox;
            if (click && e.Button == MouseButtons.Left && type != CellTypeEnum.TextBox && type != CellTypeEnum.CheckBox) BeginEdit(null);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            DoubleClick?.Invoke(this, e);
            if (!editing && activeCol < Cols && cols[activeCol].CellType != CellTypeEnum.CheckBox) BeginEdit(null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (vbar.Visible)
                vbar.Value = Math.Max(vbar.Minimum, Math.Min(vbar.Maximum - vbar.LargeChange + 1, vbar.Value - e.Delta / 120 * 3));
        }

        /// <summary>The user moves the cursor: LeaveCell may cancel it, then RowColChange is raised.</summary>
        bool MoveTo(int r, int c)
        {
            CommitEdit(true);
            var m = MergeAt(r, c);
            int r1 = m?.R1 ?? r, c1 = m?.C1 ?? c;
            if (r1 != activeRow || c1 != activeCol)
            {
                var args = new LeaveCellEventArgs(activeRow, activeCol);
                LeaveCell?.Invoke(this, args);
                if (args.Cancel) return false;
            }
            SelectRange(r1, c1, m?.R2 ?? r, m?.C2 ?? c, true);
            return true;
        }

        void Extend(int r, int c, bool scroll)
        {
            selR2 = Clamp(r, Rows);
            if (SelectionMode != SelectionModeEnum.ByRow) selC2 = Clamp(c, Cols);
            if (scroll) ScrollIntoView(r, c);
            Repaint();
        }

        // ---- keys ----

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.Enter: case Keys.PageUp: case Keys.PageDown:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            KeyDown?.Invoke(this, e);
            if (e.Handled) return;
            int page = vbar.Visible ? vbar.LargeChange : Rows;
            switch (e.KeyCode)
            {
                case Keys.Up: Step(-1, 0); break;
                case Keys.Down: Step(1, 0); break;
                case Keys.Left: Step(0, -1); break;
                case Keys.Right: Step(0, 1); break;
                case Keys.PageUp: Step(-page, 0); break;
                case Keys.PageDown: Step(page, 0); break;
                case Keys.Enter: EnterMove(); break;
                case Keys.F2: BeginEdit(null); break;
                case Keys.Space:
                    if (activeCol < Cols && cols[activeCol].CellType == CellTypeEnum.CheckBox) { ToggleCheck(); e.SuppressKeyPress = true; }
                    break;
                case Keys.V:
                    if (e.Control) { Paste(); e.SuppressKeyPress = true; }
                    break;
                default: return;
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || editing || char.IsControl(e.KeyChar) || activeCol >= Cols || cols[activeCol].CellType == CellTypeEnum.CheckBox) return;
            BeginEdit(e.KeyChar.ToString());
            e.Handled = true;
        }

        // Moves the cursor by rows/columns, past hidden columns and merged cells.
        bool Step(int dr, int dc)
        {
            var m = MergeAt(activeRow, activeCol);
            int r = activeRow, c = activeCol;
            if (dr > 0) r = (m?.R2 ?? r) + dr;
            if (dr < 0) r = (m?.R1 ?? r) + dr;
            r = Math.Max(Math.Min(1, Rows - 1), Math.Min(r, Rows - 1));
            if (dc != 0)
            {
                c = dc > 0 ? (m?.C2 ?? c) + 1 : (m?.C1 ?? c) - 1;
                while (c >= fixedCols && c < Cols && ColWidth(c) == 0) c += dc;
                if (c < fixedCols || c >= Cols) return false;
            }
            if (r == activeRow && c == activeCol) return false;
            return MoveTo(r, c);
        }

        void EnterMove()
        {
            if (EnterKeyMoveTo == MoveToEnum.NextRow) { Step(1, 0); return; }
            if (!Step(0, 1) && activeRow < Rows - 1)
            {
                int c = fixedCols;
                while (c < Cols - 1 && ColWidth(c) == 0) c++;
                MoveTo(activeRow + 1, c);
            }
        }

        void ToggleCheck()
        {
            if (!CanEdit(activeRow, activeCol)) return;
            CellChanging?.Invoke(this, new CellChangingEventArgs(activeRow, activeCol));
            SetText(activeRow, activeCol, GetText(activeRow, activeCol) == "1" ? "" : "1");
        }

        // ---- in-place editing ----

        string DateFormat(int c) => cols[c].FormatString != "" ? cols[c].FormatString : "yyyy-MM-dd";

        T NewEditor<T>(T ctl) where T : Control
        {
            ctl.Visible = false;
            Controls.Add(ctl);
            ctl.PreviewKeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) e.IsInputKey = true;
            };
            ctl.KeyDown += EditorKeyDown;
            ctl.Leave += (s, e) => { if (!(ctl is System.Windows.Forms.ComboBox cb && cb.DroppedDown)) CommitEdit(false); };
            return ctl;
        }

        /// <summary>Opens the cursor cell's editor, starting with `initial` typed, or with the cell's text.</summary>
        void BeginEdit(string initial)
        {
            int r = activeRow, c = activeCol;
            if (editing || !CanEdit(r, c) || cols[c].CellType == CellTypeEnum.CheckBox) return;
            ScrollIntoView(r, c);
            string text = GetText(r, c);
            var list = cols[c].Combo;
            switch (cols[c].CellType)
            {
                case CellTypeEnum.ComboBox:
                    if (comboEditor == null)
                    {
                        comboEditor = NewEditor(new System.Windows.Forms.ComboBox());
                        comboEditor.DropDownClosed += (s, e) => BeginInvoke((Action)(() => CommitEdit(true)));
                    }
                    comboEditor.Items.Clear();
                    if (list != null) comboEditor.Items.AddRange(list.Items.ToArray());
                    comboEditor.DropDownStyle = list?.Locked == true ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                    if (list?.Locked == true) comboEditor.SelectedIndex = list.Items.FindIndex(i => i?.ToString() == text);
                    else comboEditor.Text = initial ?? text;
                    editor = comboEditor;
                    break;
                case CellTypeEnum.Calendar:
                case CellTypeEnum.Date:
                    dateEditor ??= NewEditor(new DateTimePicker { Format = DateTimePickerFormat.Custom });
                    dateEditor.CustomFormat = DateFormat(c);
                    dateEditor.Value = DateTime.TryParse(text, out var day) ? day : DateTime.Today;
                    dateTouched = false;
                    if (dateEditor.Tag == null)
                    {
                        dateEditor.Tag = "";
                        dateEditor.ValueChanged += (s, e) => dateTouched = true;
                        dateEditor.CloseUp += (s, e) => CommitEdit(true);
                    }
                    editor = dateEditor;
                    break;
                default:
                    textEditor ??= NewEditor(new TextBox());
                    textEditor.Text = initial ?? text;
                    textEditor.SelectionStart = textEditor.Text.Length;
                    editor = textEditor;
                    break;
            }
            editRow = r; editCol = c; editing = true;
            if (editor != dateEditor) editor.Font = CellFont(Peek(r, c));
            editor.Bounds = CellRect(r, c);
            editor.Visible = true;
            editor.Focus();
            Invalidate();
            if (editor == comboEditor && initial == null) comboEditor.DroppedDown = true;
        }

        void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { CommitEdit(true); EnterMove(); }
            else if (e.KeyCode == Keys.Escape) CancelEdit();
            else if (sender == textEditor && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)) { CommitEdit(true); Step(e.KeyCode == Keys.Up ? -1 : 1, 0); }
            else return;
            e.Handled = e.SuppressKeyPress = true;
        }

        /// <summary>Closes the editor; a changed text raises CellChanging, is stored and raises CellChange.</summary>
        void CommitEdit(bool refocus)
        {
            if (!editing) return;
            editing = false;
            string old = editRow < Rows && editCol < Cols ? GetText(editRow, editCol) : null;
            string text = editor == dateEditor
                ? (dateTouched || old != "" ? dateEditor.Value.ToString(DateFormat(editCol)) : old)
                : editor.Text;
            editor.Visible = false;
            if (refocus) Focus();
            Invalidate();
            if (old != null && text != old)
            {
                CellChanging?.Invoke(this, new CellChangingEventArgs(editRow, editCol));
                SetText(editRow, editCol, text);
            }
        }

        void CancelEdit()
        {
            if (!editing) return;
            editing = false;
            bool hadFocus = editor.ContainsFocus;
            editor.Visible = false;
            if (hadFocus) Focus();
            Invalidate();
        }
    }
}
