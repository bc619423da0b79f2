/*
 * Shared static helpers for a WinForms front end: loading settings from config.txt into
 * PublicValue, message and confirmation boxes, logging through Tblogtxt, and moving data between
 * DataTables, the clipboard and FlexCell Grid controls. Every filter string built here from a
 * caller's text passes that text through EscapeSql first. The grid helpers share one layout: row 0
 * holds column headers and column 0 holds row numbers. Columns are told apart by header text, so
 * bindgrid, GridToDt, savegridwith and szgridwith all depend on that header row. PrintPreview
 * rescales column widths for a preview and then restores them, and EvaluateFormula resolves
 * floor(...) calls before handing the rest to DataTable.Compute.
 */
using FlexCell;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Bririnor.BLL;
using iniclass;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Data.OleDb;

namespace calnotra
{
    using ComboBox = System.Windows.Forms.ComboBox;
    class CommonUtil
    {
        /// <summary>
        /// 提取配置文件数据
        /// </summary>
        public static void getconfig()
        {
            // The file is looked up next to the executable, not in the working directory, so
            // starting the program from another folder still finds it.
            string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "config.txt";
            Ini ini = new Ini(path);
            jiami ja = new jiami();
            
            // When the file is absent nothing is assigned and every PublicValue field keeps its
            // earlier value. A key missing from a present file yields an empty string through the
            // third ReadIni argument.
            if (ini.ExistINIFile())
            {
                //获取软件版本信息
                PublicValue.softname = ini.ReadIni("软件信息", "软件名称", "");
                PublicValue.CopyrightInfo = ini.ReadIni("软件信息", "版权信息", "");
                PublicValue.CompanyName = ini.ReadIni("软件信息", "公司", "");
                PublicValue.Address = ini.ReadIni("软件信息", "地址", "");
                PublicValue.Website = ini.ReadIni("软件信息", "网站", "");
                PublicValue.PostCode = ini.ReadIni("软件信息", "邮编", "");
                PublicValue.ContactPerson = ini.ReadIni("软件信息", "联系人", "");
                PublicValue.SalesHotline = ini.ReadIni("软件信息", "销售热线", "");
                PublicValue.SalesQq = ini.ReadIni("软件信息", "销售QQ", "");
                PublicValue.SalesEmail = ini.ReadIni("软件信息", "销售邮箱", "");
                PublicValue.AfterSalesPhone = ini.ReadIni("软件信息", "售后电话", "");
                PublicValue.AfterSalesQq = ini.ReadIni("软件信息", "售后QQ", "");
                PublicValue.shyx = ini.ReadIni("软件信息", "售后邮箱", "");
                PublicValue.VersionNumber = ini.ReadIni("软件信息", "版本号", "");

                //获取部门配置信息
                PublicValue.Department1 =ini.ReadIni("部门设置", "部门1", "");
                PublicValue.Department2 = ini.ReadIni("部门设置", "部门2", "");
                PublicValue.Department3 = ini.ReadIni("部门设置", "部门3", "");

            }

        }
        /// <summary>
        /// 读取文本文件到字符
        /// </summary>
        /// <param name="filename"></param>
        public static string readtxt(string filename)
        {
            // The Ini object is used only for its existence check; the text itself is read with a
            // StreamReader.
            Ini ini = new Ini(filename);
            string li = "";
            string ts = "";
            if (ini.ExistINIFile())
            {
                //打开数据文件
                         
                System.IO.StreamReader sr = new System.IO.StreamReader(filename,System.Text.Encoding.Default);
                // Reading uses Encoding.Default, the system ANSI code page on .NET Framework.
                // Lines are joined with "\r\n" and nothing is added after the last one, so
                // "a\nb\n" comes back as "a\r\nb", and a missing file gives "".
                while(li!=null)
                {
                    li = sr.ReadLine();
                    if (li != null)
                    {
                        if (ts == "")
                        {
                            ts = li;
                        }
                        else
                        {
                            ts = ts + "\r\n" + li;
                        }
                    }
                }
                sr.Close();     
            }
            return ts;
        }

        /// <summary>
        /// 判断是否是数值
        /// </summary>
        public static bool IsNumber(string inString)
        {
            // A null argument throws at Trim below. Only the empty string returns false here.
            if (inString == "")
            {
                return false;
            }
            // A number has at most one dot and at least one digit, so "1.2.3", "+" and "." are not.
            System.Text.RegularExpressions.Regex reg1 = new Regex(@"^[+-]?(\d+[.]?\d*|[.]\d+)$");
            // Leading and trailing spaces are trimmed before matching, so " 12. " counts as a
            // number, while "1e5" and "1,000" do not.
            return reg1.IsMatch(inString.Trim());
        }
        /// <summary>
        /// 判断是不是日期格式
        /// </summary>
        public static bool Isdate(string datestring)
        {
            try
            {
                // Parsing follows the current culture. Null or any unparsable text throws and is
                // caught, so the method returns false instead of propagating the error.
                System.DateTime.Parse(datestring);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 显示错误提示
        /// </summary>
        public static void msgerr(string msg, string title)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// yesno询问提示
        /// </summary>
        public static bool ConfirmWithTitle(string msg, string title)
        {
            // Only the Yes button returns true.
            if (MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 询问提示
        /// </summary>
        public static bool Confirm(string msg)
        {
            // Same as ConfirmWithTitle with a fixed title.
            if (MessageBox.Show(msg, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 错误提示，简要形式
        /// </summary>
        public static void msgerr(string msg)
        {
            MessageBox.Show(msg, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 参数提示
        /// </summary>
        public static void msginfo(string msg, string title)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 参数提示，简要形式
        /// </summary>
        public static void msginfo(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 添加日志
        /// </summary>
        public static void addlog(string fl,string ms,string bz)
        {
            // Each call writes one log record through Tblogtxt, tagged with PublicUser.Username as
            // the operator. The three arguments fill the category, description and remark fields
            // in that order.
            Tblogtxt m = new Tblogtxt();
            m.分类 = fl;
            m.描述 = ms;
            m.备注 = bz;
            m.操作员 = PublicUser.Username;
            m.Add();
        }
        /// <summary>
        /// 删除文件
        /// </summary>
        public static bool DelFile(string Filename)
        {
            try
            {
                // A missing file counts as success, so true means the path no longer exists. False
                // comes only from an exception, such as a file held open by another program, and
                // GridtoExcel uses that to report a locked target.
                if (File.Exists(Filename))
                {
                    File.Delete(Filename);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 绑定表格
        /// </summary>
        public static void bindgrid(DataTable dt, Grid grid)
        {
            // Redraw is suspended while cells are filled and turned back on with a Refresh at the
            // end, so the grid paints once.
            grid.AutoRedraw = false;
            // One extra row and one extra column hold the headers and the row numbers: a table
            // with 3 rows and 2 columns gives a 4 by 3 grid.
            grid.Rows = dt.Rows.Count + 1;
            grid.Cols = dt.Columns.Count + 1;
            int i = 0;
            for (i = 0; i <= dt.Columns.Count - 1; i++)
            {
                grid.Cell(0, i + 1).Text = dt.Columns[i].Caption;
                // A column captioned ID in any letter case gets width 0, which hides it while its
                // values stay in the cells.
                if (dt.Columns[i].Caption.ToUpper() == "ID")
                {
                    grid.Column(i + 1).Width = 0;
                }
            }
            if (dt != null && dt.Rows.Count != 0)
            {
                for (i = 0; i <= dt.Rows.Count - 1; i++)
                {

                    for (int j = 0; j <= dt.Columns.Count - 1; j++)
                    {

                        // Values are written as trimmed strings, so a DBNull becomes an empty
                        // cell.
                        grid.Cell(i + 1, j + 1).Text = dt.Rows[i][j].ToString().Trim();


                    }
                    // Column 0 carries a 1-based row number, so data row 0 shows "1".
                    grid.Cell(i + 1, 0).Text = (i + 1).ToString();
                }
            }

            for (i = 0; i <= dt.Columns.Count - 1; i++)
            {
                grid.Cell(0, i + 1).Text = dt.Columns[i].Caption;
                if (dt.Columns[i].Caption.ToUpper() == "ID")
                {
                    grid.Column(i + 1).Width = 0;
                }
            }

            // The last pass reads the header texts: id columns stay hidden, and every other column
            // from 1 onward is AutoFit to its contents, replacing any width set earlier.
            for (i = 1; i < grid.Cols; i++)
            {
                if (grid.Cell(0, i).Text.ToLower() == "id")
                {
                    grid.Column(i).Width = 0;
                }
                else
                {
                    grid.Column(i).AutoFit();
                }
            }
            grid.AutoRedraw = true;
            grid.Refresh();

        }

        /// <summary>
        /// 转义条件中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Null is returned as null, and concatenating null into a filter string yields an
            // empty literal, so a null name filters on ''.
            if (value == null)
            {
                return null;
            }
            // Doubling each quote keeps the value inside one SQL string literal: a'b becomes a''b.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 添加姓名显示字段,显示在选择列表中
        /// </summary>
        public static DataSet GetTeacherSelectFields(string tbname)
        {
            Tbjsglzd m = new Tbjsglzd();
            // Only fields marked in use (使用='是') and of the selection type for the given table are
            // returned. The student version below applies the same filter through Tbxjglzd.
            DataSet ds = m.GetList(" 使用='是' and 类型='选择型' and 表名='" + EscapeSql(tbname) + "'");
            return ds;
        }

        /// <summary>
        /// 添加姓名显示字段
        /// </summary>
        public static DataSet GetStudentSelectFields(string tbname)
        {
            Tbxjglzd m = new Tbxjglzd();
            DataSet ds = m.GetList(" 使用='是' and 类型='选择型' and 表名='" + EscapeSql(tbname) + "'");
            return ds;
        }
        /// <summary>
        /// 添加下拉选择字典到下拉框中,显示模式
        /// </summary>
        /// <param name="zd">字段名称</param>
        /// <param name="lb">字段分类</param>
        /// <param name="cb">下拉框</param>
        public static void FillDictComboBox(string zd, string lb, ComboBox cb)
        {
            DictionaryTable m = new DictionaryTable();
            // Mind the argument order: zd is matched against 名称 and lb against 类别, while
            // GetDictValues takes the two in the reverse order.
            DataSet ds = m.GetList(" 类别='" + EscapeSql(lb) + "' and 名称='" + EscapeSql(zd) + "'");
            System.Data.DataTable dt = ds.Tables[0];
            cb.Items.Clear();
            // The leading empty item lets the user pick no value. Dictionary entries follow from
            // the 字典 column in the order the query returns them.
            cb.Items.Add("");
            for (int i = 0; i < dt.Rows.Count; i++)
            {


                cb.Items.Add(dt.Rows[i]["字典"].ToString());
            }
        }

        /// <summary>
        /// Runs the same dictionary query as FillDictComboBox but returns the 字典 values as an array
        /// with no leading blank; no match gives an empty array.
        /// </summary>
        public static string[] GetDictValues(string lb, string zd)
        {
            DictionaryTable m = new DictionaryTable();
            DataSet ds = m.GetList(" 类别='" + EscapeSql(lb) + "' and 名称='" + EscapeSql(zd) + "'");
            System.Data.DataTable dt = ds.Tables[0];
            string[] zf = new string[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                zf[i] = dt.Rows[i]["字典"].ToString();
            }
            return zf;
        }

        /// <summary>
        /// 获取选择型字段
        /// </summary>
        /// <param name="tbname">表名</param>
        /// <param name="zd">字段名</param>
        public static DataSet GetStudentSelectFieldByName(string tbname, string zd)
        {
            Tbxjglzd m = new Tbxjglzd();
            // Unlike GetStudentSelectFields, this does not require 使用='是', so fields switched off
            // are still found.
            DataSet ds = m.GetList(" 类型='选择型' and 表名='" + EscapeSql(tbname) + "' and 名称='" + EscapeSql(zd) + "'");


            return ds;

        }
        /// <summary>
        /// 获取选择型字段
        /// </summary>
        /// <param name="zd">字段名</param>
        public static DataSet GetGradeSelectField(string zd)
        {
            Tbcjglzd m = new Tbcjglzd();
            // Filters by field name only, with no table name and no 使用 condition.
            DataSet ds = m.GetList(" 类型='选择型' and  名称='" + EscapeSql(zd) + "'");
            return ds;

        }

        /// <summary>
        /// 添加下拉选择字典到下拉框中,选择模式
        /// </summary>
        /// <param name="tr">树控件</param>
        /// <param name="cb">下拉框</param>
        /// <param name="lb">学生;成绩</param>
        public static void FillStudentFieldTree(TreeView tr, ComboBox cb, string lb)
        {

            Tbxjglzd m = new Tbxjglzd();
            // lb is matched against 表名 of Tbxjglzd. Rows with an empty 选择框 are skipped below.
            DataSet ds = m.GetList(" 类型='选择型' and 表名='" + EscapeSql(lb) + "'");
            System.Data.DataTable dt = ds.Tables[0];
            // Nodes are appended without clearing tr, and "全部" is appended to cb without clearing
            // it, so calling this twice on the same controls duplicates entries.
            TreeNode root = tr.Nodes.Add("全部");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["选择框"].ToString() != "")
                {
                    TreeNode tn = root.Nodes.Add(dt.Rows[i]["名称"].ToString());
                    // 选择框 holds a comma-separated list: "A,B" gives two leaf nodes under the
                    // field's node. Spaces around commas are kept as part of the leaf text.
                    string[] xz = System.Convert.ToString(dt.Rows[i]["选择框"]).Split(',');
                    foreach (string yz in xz)
                    {
                        tn.Nodes.Add(yz);
                    }
                }

            }
            cb.Items.Add("全部");
            tr.ExpandAll();
        }


        /// <summary>
        /// 将复制的数据转到数据集中
        /// </summary>
        public static DataTable CliptoDt()
        {
            DataTable dt = new DataTable();
            string instr = Clipboard.GetText();
            // An empty clipboard, or one holding no text, returns a table with no columns.
            if (string.IsNullOrEmpty(instr))
            {
                return dt;
            }
            int colnum = 0, rownum = 0;
            // Tabs and newlines are counted over the whole text to size the array. The input is
            // expected to be a tab-separated block with the same number of tabs on each line, as
            // spreadsheet copies produce.
            for (int k = 0; k < instr.Length; k++)
            {
                if (instr.Substring(k, 1) == "\t")
                {
                    colnum++;
                }
                if (instr.Substring(k, 1) == "\n")
                {
                    rownum++;
                }
            }
            // A trailing newline ends the last line rather than starting a new one, so it is not
            // counted, and rownum holds the number of lines minus one.
            if (instr.Substring(instr.Length - 1, 1) == "\n")
            {
                rownum--;
            }
            // Example: "A\tB\r\n1\t2\r\n" has 2 tabs and 2 newlines. rownum becomes 1 and colnum
            // 2/(1+1) = 1, so fm is 2 by 2, with indices running 0..rownum and 0..colnum.
            colnum = colnum / (rownum + 1);
            object[,] fm = new object[rownum + 1, colnum + 1];
            string tp1 = "";
            for (int j = 0; j <= rownum; j++)
            {
                for (int i = 0; i <= colnum; i++)
                {
                    // Each cell except the last is cut at the next tab and consumed. The last cell
                    // runs to the next "\r", or to the end of the text when none is left.
                    if (i != colnum)
                    {
                        tp1 = instr.Substring(0, instr.IndexOf("\t"));
                        instr = instr.Substring(instr.IndexOf("\t") + 1);
                    }
                    if (i == colnum && instr.IndexOf("\r") != -1)
                    {
                        tp1 = instr.Substring(0, instr.IndexOf("\r"));
                    }
                    if (i == colnum && instr.IndexOf("\r") == -1)
                    {
                        tp1 = instr.Substring(0);
                    }
                    fm[j, i] = tp1;
                }
                // Skips past the line break so the next row starts at its first cell.
                instr = instr.Substring(instr.IndexOf("\n") + 1);
            }


            for (int i = 0; i <= colnum; i++)
            {
                // The first clipboard line becomes the column names, all typed as string; a
                // repeated header makes Columns.Add throw.
                dt.Columns.Add(fm[0, i].ToString(), Type.GetType("System.String"));
            }
            // The remaining lines become data rows, so a single copied line gives columns but no
            // rows.
            for (int j = 1; j <= rownum; j++)
            {
                DataRow drNew = dt.NewRow();
                for (int i = 0; i <= colnum; i++)
                {
                    drNew[i] = fm[j, i].ToString();
                }
                dt.Rows.Add(drNew);
            }
            return dt;
        }
        /// <summary>
        /// 将表格数据转到数据集中
        /// </summary>
        public static DataTable GridToDt(Grid grid)
        {
            DataTable dt = new DataTable();
            // Only grid columns with non-empty header text become table columns, including column
            // 0 if its header has text.
            for (int i = 0; i < grid.Cols; i++)
            {
                if (grid.Cell(0, i).Text != "")
                {
                    dt.Columns.Add(grid.Cell(0, i).Text);
                }
            }


            // Every grid row after the header is copied as text, empty rows included.
            for (int i = 1; i < grid.Rows; i++)
            {
                DataRow dr = dt.NewRow();
                // j counts the kept columns, so each value lands in the matching table column:
                // headers "", "姓名", "", "分" copy grid columns 1 and 3 into table columns 0 and 1.
                int j = 0;
                for (int k = 0; k < grid.Cols; k++)
                {
                    if (grid.Cell(0, k).Text != "")
                    {
                        dr[j] = grid.Cell(i, k).Text;

                        j++;
                    }

                }
                dt.Rows.Add(dr);

            }
            return dt;
        }
        /// <summary>
        /// 保存表格的列宽信息
        /// </summary>
        public static void savegridwith(Grid grid, string bm)
        {
            Tbbdkd m = new Tbbdkd();
            // Existing widths for bm are removed first, so saving again replaces the set instead
            // of adding duplicates.
            m.Delete(bm);
            int z = grid.Cols;
            // Column 0, the row-number column, is not saved. Each other column is keyed by its
            // header text.
            for (int i = 1; i < z; i++)
            {
                m.Add(bm, grid.Cell(0, i).Text, grid.Column(i).Width);
            }
        }
        /// <summary>
        /// 设置表格的列宽信息
        /// </summary>
        public static void szgridwith(Grid grid, string bm)
        {
            Tbbdkd m = new Tbbdkd();
            DataSet ds = m.GetList(bm);
            System.Data.DataTable dt = ds.Tables[0];
            int j = dt.Rows.Count;
            int z = grid.Cols;
            grid.AutoRedraw = false;

            for (int i = 0; i < j; i++)
            {
                for (int x = 0; x < z; x++)
                {
                    // Widths are matched by header text. Columns renamed since saving keep their
                    // current width, and two columns with the same header both receive the stored
                    // width.
                    if (dt.Rows[i]["名称"].ToString() == grid.Cell(0, x).Text)
                    {

                        // The stored width must parse as a 16-bit integer; a non-numeric or larger
                        // value throws from Convert.ToInt16.
                        grid.Column(x).Width = System.Convert.ToInt16(dt.Rows[i]["宽度"].ToString());
                    }
                }

            }
            grid.AutoRedraw = true;
            grid.Refresh();
        }

        /// <summary>
        /// 打开文件所在目录
        /// </summary>
        public static void openpath(string sfile)
        {
            // For a path such as C:\out\a.xls this yields C:\out.
            string udir = System.IO.Path.GetDirectoryName(sfile);
            // Explorer is opened at the folder only. The exported file is not selected. Without
            // Explorer (Mono on Linux) the file stays written and no folder is opened.
            try { System.Diagnostics.Process.Start("explorer.exe", udir); }
            catch (System.ComponentModel.Win32Exception) { }

        }
        /// <summary>
        /// 将表格数据导出到Excel
        /// </summary>
        public static void GridtoExcel(Grid grid,bool fixrow,bool fixcol)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "数据导出";
            sfd.Filter = "Excel文件|*.xls";
            sfd.FileName = "";
            // The dialog's own overwrite prompt is off because the code below asks the user and
            // deletes the old file itself.
            sfd.OverwritePrompt = false;
            sfd.ShowDialog();
            // Cancelling leaves FileName at the empty string set above, which ends the export
            // quietly.
            if (sfd.FileName == "")
            {
                return;
            }
            string file = sfd.FileName;
            if (File.Exists(file))
            {
                if (CommonUtil.Confirm("此文件已经存在，是否覆盖？"))
                {
                    // The old file is deleted before export. If deletion fails, for instance
                    // because the file is open, the user is told to choose another name.
                    if (!CommonUtil.DelFile(file))
                    {
                        CommonUtil.msgerr("不能覆盖:" + file + "，此文件是否被其他文件打开！请另取文件名！");
                        return;
                    }
                }
                else
                {
                    return;

                }
            }
            // Stops without a message if the file is still present at this point.
            if (File.Exists(file) == true)
            {
                return;
            }
           
            // fixrow and fixcol are passed straight to ExportToExcel. On success the containing
            // folder is opened.
            if (grid.ExportToExcel(file,fixrow,fixcol))
            {
                CommonUtil.msginfo("导出为Excel文件成功！");
                openpath(file);
            }
            else
            {
                CommonUtil.msgerr("导出为Excel文件失败！");
            }
        }
        /// <summary>
        /// 打印预览表格
        /// </summary>
        public static void PrintPreview(Grid grid)
        {
            grid.AutoRedraw = false;
            grid.PageSetup.FooterMargin = 0F;
            grid.PageSetup.HeaderMargin = 0F;
            
            List<short> widththlist=new List<short>();
            int I = 0;
            
            // When the fixed column is printed, it takes part in the scaling; otherwise scaling
            // starts at column 1.
            if (grid.PageSetup.PrintFixedColumn)
            {
                I = 0;
            }
            else
            {
                I = 1;
            }
            Graphics g = Graphics.FromHwnd(IntPtr.Zero);
            double PaperWidth = 0;
            // Paper sizes are in hundredths of an inch, as the division by 100 below shows.
            // Without a set paper size, fixed fallback values are used, and in landscape the
            // height serves as the width.
            if (grid.PageSetup.PaperSize == null)
            {
                if (grid.PageSetup.Landscape)
                {
                    PaperWidth = 1169;
                }
                else
                {
                    PaperWidth = 827;
                }
            } 
            else
            {
                if (grid.PageSetup.Landscape)
                {
                    PaperWidth = grid.PageSetup.PaperSize.Height;
                }
                else
                {
                    PaperWidth = grid.PageSetup.PaperSize.Width;
                }

            }


            // Converts to screen pixels and subtracts both margins, which are treated as
            // centimetres (×10 for millimetres, ÷25.4 for inches). Example at 96 dpi: 827 becomes
            // 793.92 px, and two 2 cm margins remove 75.59 px each, leaving 642.74 px.
            PaperWidth = Convert.ToDouble(PaperWidth / 100 * g.DpiX);
            PaperWidth = PaperWidth - Convert.ToDouble(grid.PageSetup.LeftMargin * 10 / 25.4 * g.DpiX) - Convert.ToDouble(grid.PageSetup.RightMargin * 10 / 25.4 * g.DpiX);
            double AColsWidth = 0;
            for (int i = I; i < grid.Cols; i++)
            {
                if (grid.Column(i).Width > 0 && grid.Column(i).Visible)
                {
                    AColsWidth = AColsWidth + grid.Column(i).Width;
                }

                widththlist.Add(grid.Column(i).Width);
            }
            // Scaling runs whenever the total differs from the printable width: each visible
            // column is multiplied by J = printable / total.
            if (AColsWidth > PaperWidth || AColsWidth < PaperWidth)
            {
                double J = 0;
                J = PaperWidth / AColsWidth;

                for (int i = I; i < grid.Cols; i++)
                {
                    if (grid.Column(i).Width > 0 && grid.Column(i).Visible)
                    {

                        double NewWidth = grid.Column(i).Width * J;
                        // Casting to short truncates, so the scaled total usually ends a few
                        // pixels short. With two 300 px columns and 642.74 px printable, J is
                        // about 1.0712, and each column becomes 321 for a total of 642.
                        grid.Column(i).Width = (short)NewWidth;
                    }
                }

            }
            
            int DFJ = 0;
            AColsWidth = 0;
            for (int i = I; i < grid.Cols; i++)
            {
                if (grid.Column(i).Width > 0 && grid.Column(i).Visible)
                {
                    AColsWidth = AColsWidth + grid.Column(i).Width;
                }
            }
            // The shortfall is rounded to the nearest integer, and that many visible columns each
            // gain 1 px, starting from the left. In the example, 0.74 rounds to 1, so the first
            // column becomes 322.
            if (AColsWidth < PaperWidth)//计算误差处理
            {
                int AS = Convert.ToInt32(PaperWidth - AColsWidth);
                for (int i = I; i < grid.Cols; i++)
                {
                    if (grid.Column(i).Width > 0 && grid.Column(i).Visible)
                    {
                        grid.Column(i).Width = (short)(grid.Column(i).Width + 1);
                        DFJ++;
                    }
                    if (DFJ == AS)
                    {
                        break;
                    }
                }
            }
            // Black-and-white output stays set on the grid after the preview.
            grid.PageSetup.BlackAndWhite = true;
            grid.PrintPreview();
            DFJ = 0;
            // Restores the original widths in the order they were recorded; the column index and
            // the list index advance together.
            for (int i = I; i < grid.Cols; i++)
            {

                grid.Column(i).Width = widththlist[DFJ];
                DFJ++;
            }
            grid.AutoRedraw = true;
        }
        /// <summary>
        /// 打开帮助文档
        /// </summary>
        public static void showhelp(string lb)
        {
            string file = "";
            // BaseDirectory already ends with a separator, so the joined path contains a doubled
            // backslash, which Windows path handling accepts.
            file = AppDomain.CurrentDomain.BaseDirectory.ToString();
            
            // Each known label appends one document path under 帮助文档. An unrecognised label leaves
            // file as the directory itself, which File.Exists rejects, so the not-found message is
            // shown.
            if (lb == "系统说明")
            {
                file = file + "\\帮助文档\\谦锐教务管理系统说明.doc";
            }
            if (lb == "成绩")
            {
                file = file + "\\帮助文档\\成绩管理.doc";
            }
            if (lb == "学籍")
            {
                file = file + "\\帮助文档\\学籍管理.doc";
            }
            if (lb == "教师")
            {
                file = file + "\\帮助文档\\教师管理.doc";
            }
            if (lb == "招生")
            {
                file = file + "\\帮助文档\\招生.doc";
            }
            if (lb == "考试安排")
            {
                file = file + "\\帮助文档\\考试安排.doc";
            }
            if (lb == "成绩统计模板设计")
            {
                file = file + "\\帮助文档\\成绩统计模板设计.doc";
            }
            if (lb == "自定义表格卡片类报表")
            {
                file = file + "\\帮助文档\\自定义表格卡片类报表.doc";
            }
            if (lb == "系统设置")
            {
                file = file + "\\帮助文档\\系统设置.doc";
            }
            if (lb == "安装sql server")
            {
                file = file + "\\帮助文档\\安装sql server.doc";
            }
            if (lb == "附加数据库")
            {
                file = file + "\\帮助文档\\附加数据库.doc";
            }
            if (lb == "备份数据库")
            {
                file = file + "\\帮助文档\\备份数据库.doc";
            }
            if (lb == "web版安装")
            {
                file = file + "\\帮助文档\\web版安装说明.doc";
            }
            if (lb == "常见问题")
            {
                file = file + "\\帮助文档\\常见问题.doc";
            }
            if (lb == "统计项目")
            {
                file = file + "\\帮助文档\\统计报表说明.xls";
            }
           
            if (File.Exists(file))
            {
                // The document opens in whatever program is associated with its extension.
                System.Diagnostics.Process.Start(file);
            }
            else
            {
                CommonUtil.msginfo("帮助文档不存在！请重新安装程序！","提示");
                return;
            }
        }
        /// <summary>
        /// 获取日期字符串
        /// </summary>
        public static string getdatestr(string date)
        {
            // Both weekday spellings, with Chinese numerals and with digits, are removed, and then
            // commas are removed.
            date = date.Replace("星期一", "").Replace("星期二", "").Replace("星期三", "").Replace("星期四", "").Replace("星期五", "").Replace("星期六", "").Replace("星期日", "");
            date = date.Replace("星期1", "").Replace("星期2", "").Replace("星期3", "").Replace("星期4", "").Replace("星期5", "").Replace("星期6", "").Replace("星期7", "");
            date = date.Replace(",", "");
            // 年 and 月 become dashes and 日 is dropped, so "Y年M月D日 星期三" becomes "Y-M-D" after
            // trimming.
            date = date.Replace("年", "-").Replace("月", "-").Replace("日", "");
            date = date.Trim();
            return date;
        }
        /// <summary>
        /// 获取日期
        /// </summary>
        public static DateTime getdate(string date)
        {
            // Uses the same weekday removal as getdatestr but keeps commas and 年/月/日.
            // Convert.ToDateTime then parses the rest with the current culture and throws
            // FormatException when it cannot.
            date = date.Replace("星期一", "").Replace("星期二", "").Replace("星期三", "").Replace("星期四", "").Replace("星期五", "").Replace("星期六", "").Replace("星期日", "");
            date = date.Replace("星期1", "").Replace("星期2", "").Replace("星期3", "").Replace("星期4", "").Replace("星期5", "").Replace("星期6", "").Replace("星期7", "");
            date = date.Trim();

            return System.Convert.ToDateTime(date);
        }
        /// <summary>
        /// 计算公式
        /// </summary>
        public static string EvaluateFormula(string z)
        {
            // Each floor(...) call is evaluated here and replaced by its number before the final
            // DataTable.Compute.
            DataTable ta = new DataTable();

            List<int> bt = new List<int>();
            // Empty input returns "" instead of passing an empty expression to Compute.
            if (z == "")
            {
                return "";
            }

            
            // IndexOf with a count of 5 searches only the five characters starting at m, so a hit
            // means "floor" starts exactly at m. The loop stops once fewer than five characters
            // remain.
            for (int m = 0; m < z.Length; m++)
            {
                if (z.Length-m < 5)
                {
                    break;
                }
                // The recorded position is the first character after "floor", which is the opening
                // parenthesis. IndexOf returns 0 for a match at the very start, which also passes
                // this test.
                if (z.IndexOf("floor",m,5) >= 0)
                {
                    bt.Add(m + 5);

                }
            }
            if (bt.Count > 0)
            {

                // Occurrences are handled from last to first. A floor nested inside another is
                // reduced before its outer call, and replacing text after a position leaves the
                // earlier recorded positions valid.
                for (int m = bt.Count - 1; m >= 0; m--)
                {

                    int yk = 0;
                    int yh = 0;
                    // yk and yh count opening and closing parentheses starting from the opening
                    // one. They first become equal at its matching ")", which gives n as the end
                    // of the argument.
                    for (int n = bt[m]; n < z.Length; n++)
                    {
                        if (z.IndexOf("(", n, 1) > 0)
                        {
                            yk = yk + 1;
                        }
                        if (z.IndexOf(")", n, 1) > 0)
                        {
                            yh = yh + 1;
                        }
                        if (yk == yh)
                        {

                            // zf is the parenthesised argument, such as "(7/2)", evaluated to a
                            // number string.
                            string zf = z.Substring(bt[m], n - bt[m] + 1);
                            zf = ta.Compute(zf, "").ToString();

                            string cs = "";
                            // The argument value is rounded down only when IsNumber accepts it.
                            // Otherwise cs stays empty and floor(...) is replaced with nothing.
                            if (IsNumber(zf))
                            {
                                if (System.Convert.ToDouble(zf) < 0)
                                {
                                    // For -2.5 this gives 2.5, which is rounded up to 3 and
                                    // negated to -3, the same as Math.Floor(-2.5).
                                    double zf2 = -System.Convert.ToDouble(zf);
                                    zf = zf2.ToString();

                                    // For a negative value, the sign is dropped, the value is
                                    // rounded up, and the sign is restored.
                                    cs = Math.Ceiling(System.Convert.ToDouble(ta.Compute(zf, ""))).ToString();


                                    cs = (-System.Convert.ToDouble(cs)).ToString();
                                }
                                else
                                {
                                    cs = Math.Floor(System.Convert.ToDouble(ta.Compute(zf, ""))).ToString();
                                }
                            }
                            // zf1 spans "floor" plus its argument. Replace substitutes the result
                            // everywhere that exact text appears in z.
                            string zf1 = z.Substring(bt[m] - 5, n - bt[m] + 1+5);
                            z = z.Replace(zf1, cs);

                            break;
                        }
                    }
                }
            }

            // Example: "floor(7/2)+1" becomes "3+1", and Compute returns "4".
            return ta.Compute(z, "").ToString();
        }



    }

}
