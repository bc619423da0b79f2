/*
 * Lets the user map fields between a score sheet and the student register, then copies rows
 * between them. On load, grid column 1 is filled with the active score-sheet fields. Column 2 is a
 * combo box of register fields, pre-matched by identical name, and the hidden listBox1 keeps each
 * register field as "name|type". The import button checks the mapping, then dispatches on
 * ExportMode and ParentId. drxj fills the opened score sheet from the register. pldrxj refills
 * every score sheet under ParentId. dcxj writes the opened sheet's rows back into the register.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using calnotra;
using Bririnor.BLL;

public partial class StudentInfoImportForm : Form
{
    /// <summary>
    /// Set before the form is shown: StudentInfoImportForm_Load reads it once to pick the title and
    /// headers, and simpleButton1_Click reads it to choose dcxj over the import paths.
    /// </summary>
    public bool ExportMode = false;
    /// <summary>
    /// Supplies the cohort (届别) and id of the score sheet that drxj fills and dcxj reads; only the
    /// manual and export paths use it.
    /// </summary>
    public ScoreTables.ScoreTableInfo OpenedGrade = new ScoreTables.ScoreTableInfo();
    /// <summary>
    /// An empty value selects the single-sheet import drxj; any other value selects pldrxj and is
    /// inserted unquoted into getdrjb's filter as the parent id.
    /// </summary>
    public string ParentId = "";
    public string Cohort = "";
    public StudentInfoImportForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil becomes
    /// O''Neil; null becomes "".
    /// </summary>
    private static string SqlText(string s)
    {
        return s == null ? "" : s.Replace("'", "''");
    }

    private void StudentInfoImportForm_Load(object sender, EventArgs e)
    {
        if (ExportMode)
        {
             this.Text="将成绩表中的学籍信息保存到学籍表中！";
        }
        // Row 0 is the header row and column 0 shows row numbers, so the mapping lives in rows 1
        // and up, columns 1 and 2.
        this.grid1.Rows = 1;
        this.grid1.Cols = 3;
        this.grid1.Column(0).Width = 30;
        this.grid1.Column(1).Width = 120;
        this.grid1.Column(2).Width = 120;
        this.grid1.Column(2).CellType = FlexCell.CellTypeEnum.ComboBox;
       
            // Only the header labels swap in export mode; drcsh fills the columns the same way in
            // both modes.
            if (!ExportMode)
            {
                this.grid1.Cell(0, 1).Text = "成绩表中字段";
                this.grid1.Cell(0, 2).Text = "学籍表中字段";
            }
            else
            {
                this.grid1.Cell(0, 1).Text = "学籍表中字段";
                this.grid1.Cell(0, 2).Text = "成绩表中字段";
            }
            this.grid1.DisplayFocusRect = false;
            this.grid1.DisplayDateTimeMask = true;
            this.grid1.ExtendLastCol = true;
            this.grid1.DefaultFont = new Font("Tahoma", 8);
            this.grid1.DrawMode = FlexCell.DrawModeEnum.XPThemes;
            this.grid1.BorderStyle = FlexCell.BorderStyleEnum.FixedSingle;
            this.grid1.FixedRowColStyle = FlexCell.FixedRowColStyleEnum.Normal;
            this.drcsh();
        
    }
    private void drcsh()
    {
        Tbcjglzd cjzd=new Tbcjglzd();
        DataSet ds1 =cjzd.GetList(" 使用='是'");
        DataTable tb = ds1.Tables[0];
        // One grid row per active score field plus the header, e.g. 5 fields give Rows = 6 with
        // data in rows 1..5.
        grid1.Rows = tb.Rows.Count+1;
        int i = 0;
        for (i = 0; i < tb.Rows.Count; i++)
        {
            grid1.Cell(i + 1, 1).Text = tb.Rows[i]["名称"].ToString();
            // The field type kept in the Tag is later compared with the register field's type
            // before any copy.
            grid1.Cell(i + 1, 1).Tag = tb.Rows[i]["类型"].ToString();
        }

        Tbxjglzd xjzd=new Tbxjglzd();
        ds1 = xjzd.GetList("");
        tb = ds1.Tables[0];
        FlexCell.ComboBox cbo = grid1.ComboBox(2);
        cbo.Locked = true;
        // The leading empty item lets a row be cleared, and a row with an empty column 2 is
        // skipped by every later step.
        cbo.Items.Add("");
        for (int x = 1; x < grid1.Rows; x++)
        {
            for (int j = 0; j < tb.Rows.Count; j++)
            {
                // Pre-selects a register field only when its name equals the score field's name
                // exactly; if names repeat, the last match wins.
                if (grid1.Cell(x, 1).Text == tb.Rows[j]["名称"].ToString())
                {
                    grid1.Cell(x, 2).Text = tb.Rows[j]["名称"].ToString();
                }
            }
        }
        for (int j = 0; j < tb.Rows.Count; j++)
        {
             cbo.Items.Add(tb.Rows[j]["名称"].ToString());
             // Kept as "name|type" so simpleButton1_Click can recover a chosen register field's
             // type by splitting on '|'.
             this.listBox1.Items.Add(tb.Rows[j]["名称"].ToString()+"|"+tb.Rows[j]["类型"].ToString());
        }
    }

    private void simpleButton2_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void simpleButton1_Click(object sender, EventArgs e)
    {
        bool bo = false;
        FlexCell.ComboBox cbo = grid1.ComboBox(2);
        // Required-field checks run first and stop at the first failure. A row named 班级 or 姓名 must
        // map to the same name, and in export mode so must 学籍号.
        for (int i = 1; i < grid1.Rows; i++)
        {
            if (grid1.Cell(i, 1).Text == "班级" && grid1.Cell(i, 2).Text !="班级")
            {
                CommonUtil.msginfo("班级必须导入!");
                return;
            }
            if (grid1.Cell(i, 1).Text == "姓名" && grid1.Cell(i, 2).Text != "姓名")
            {
                CommonUtil.msginfo("姓名必须导入!");
                return;
            }
            if (this.ExportMode &&grid1.Cell(i, 1).Text == "学籍号" && grid1.Cell(i, 2).Text != "学籍号")
            {
                CommonUtil.msginfo("学籍号必须保存!");
                return;
            }
        }
        // Every non-empty choice must be one of the combo items, otherwise the offending cell is
        // selected and nothing is copied.
        for (int i = 1; i < grid1.Rows; i++)
        {
            bo = false;
            if (grid1.Cell(i, 2).Text != "")
            {
              for(int j=0;j<cbo.Items.Count;j++)
                {
                    if (grid1.Cell(i, 2).Text == cbo.Items[j].ToString())
                    {
                        bo = true;
                        break;
                    }
                }
                if (!bo)
                {
                    CommonUtil.msginfo("你要导入的字段："+grid1.Cell(i, 2).Text +"不存在（第"+ i.ToString()+ "行)");
                    grid1.Range(i, 2, i, 2).SelectCells();
                    return;
                }
            }
        }
        for (int i = 1; i < grid1.Rows; i++)
        {
            if (grid1.Cell(i, 2).Text != "")
            {
                for (int j = 0; j < this.listBox1.Items.Count; j++)
                {
                    // The name part of the entry must match exactly; the first matching listBox1
                    // entry sets the type Tag.
                    if (this.listBox1.Items[j].ToString().Split('|')[0] == grid1.Cell(i, 2).Text)
                    {
                        string[] xx = this.listBox1.Items[j].ToString().Split('|');
                        grid1.Cell(i, 2).Tag = xx[1];
                        break;
                    }
                }
            }
        }
        // Rows whose types differ block the whole operation. Comparison is by type text, e.g. a
        // score type "int" against a register type "varchar" stops at that row.
        for (int i = 1; i < grid1.Rows; i++)
        {
            if (grid1.Cell(i, 2).Text != "" && grid1.Cell(i, 1).Tag.ToString() != grid1.Cell(i, 2).Tag.ToString())
            {
                CommonUtil.msginfo("第"+i.ToString()+"行："+"成绩字段类型为："+grid1.Cell(i, 1).Tag.ToString() +"  学籍字段类型为："+ grid1.Cell(i, 2).Tag.ToString()+" 两者类型不同，不能导入！");
                return;
            }
        }
      
        // The same validated mapping feeds all three copy paths; none of them runs unless every
        // check above passed.
        if (!ExportMode)
        {
            if (ParentId == "")   //手动导入
            {
                drxj();
            }
            else  //批量导入
            {
                pldrxj();
            }
        }
        else  
        {
            dcxj();
        }
    }
    /// <summary>
    /// Returns the current grade (当前年级) of the first cohort record with this name, or "" when none
    /// exists.
    /// </summary>
    private string getjblj(string jb)
    {
        Tbjb jbxx=new Tbjb();
        DataSet ds = jbxx.GetList(" 名称='" + SqlText(jb) + "'");
        DataTable tbjbxx = ds.Tables[0];
        if(tbjbxx.Rows.Count ==0)
        {
            return "";
        }
        return tbjbxx.Rows[0]["当前年级"].ToString();
    }
     private void dcxj()//将成绩表中的学籍信息保存到学籍表中
     {
        // An unknown cohort ends the export silently, before any row is read.
        string nln = getjblj(OpenedGrade.届别);
        if (nln == "")
        {
            return;
        }
        try
        {
            Tbcj cjb = new Tbcj();
            DataSet ds2=cjb.GetList(" 父id="+OpenedGrade.id.ToString());
            DataTable tbcj=ds2.Tables[0];
            for (int i = 0; i < tbcj.Rows.Count; i++)
            {
                // All rows are checked before any write, so one empty 学籍号 stops the export with
                // nothing added.
                if (tbcj.Rows[i]["学籍号"].ToString() == "")
                {
                    CommonUtil.msginfo("成绩表中的学籍号存在为空的信息，不能导入学籍信息");
                    return;
                }
            }
            Bririnor.BLL.tbdata adddata = new Bririnor.BLL.tbdata();
            adddata.Lb = "学籍";
            adddata.cx = "学籍";
            adddata.Tbname = "tbxj";
            adddata.GetColumn();
         progressBar1.Maximum = tbcj.Rows.Count;
         for (int i = 0; i < tbcj.Rows.Count; i++)
         {
             for (int j = 1; j < grid1.Rows; j++)
             {
                 if (grid1.Cell(j, 2).Text != "")
                 {
                     // The direction is reversed from the import: column 1 still holds score-sheet
                     // columns and column 2 register fields, so the register key comes from column 2.
                     adddata.htdata[grid1.Cell(j, 2).Text] = tbcj.Rows[i][grid1.Cell(j, 1).Text].ToString();
                 }
             }
             // Grade and cohort are set after the mapped fields, so they override any mapped value
             // under the same keys.
             adddata.htdata["年级"] = nln;
             adddata.htdata["届别"] = OpenedGrade.届别;
             adddata.add();
             progressBar1.Value = i + 1;
             Application.DoEvents();
         }
         CommonUtil.msginfo("从成绩表中导入学籍信息成功！");
        }
        catch (Exception exp)
        {
            // Duplicate-key failures are recognised by the message text containing 重复键. Rows added
            // before the failure stay written, because each add runs on its own.
            if (exp.Message.IndexOf("重复键")>=0)
            {
                CommonUtil.msgerr("学籍号不能重复,必须保证唯一性!");
            }
            else
            {
                CommonUtil.msgerr(exp.Message);
            }
        }
     }
     /// <summary>
     /// Builds a quoted, comma-separated class list for an IN clause, e.g. classes A and B give
     /// 'A','B'. An empty result tells the caller to drop the class filter.
     /// </summary>
     private string getdrbj()
     {
         DataTable tbbj = ClassInfoService.getcjbbj(false);
         if (tbbj.Rows.Count == 0)
         {
             return "";
         }
         string str = "";
         for (int i = 0; i < tbbj.Rows.Count; i++)
         {
             if (str == "")
             {
                 str = "'" + SqlText(tbbj.Rows[i]["班级名称"].ToString()) + "'";
             }
             else
             {
                 str = str + ",'" + SqlText(tbbj.Rows[i]["班级名称"].ToString()) + "'";
             }
         }
         return str;
     }
     /// <summary>
     /// Same list as getdrbj, but limited to the classes of the score sheet with id ksid.
     /// </summary>
     private string getdrzdcjbj(string ksid)
     {
         DataTable tbbj = ClassInfoService.getzdcjbbj(ksid);
         if (tbbj.Rows.Count == 0)
         {
             return "";
         }
         string str = "";
         for (int i = 0; i < tbbj.Rows.Count; i++)
         {
             if (str == "")
             {
                 str = "'" + SqlText(tbbj.Rows[i]["班级名称"].ToString()) + "'";
             }
             else
             {
                 str = str + ",'" + SqlText(tbbj.Rows[i]["班级名称"].ToString()) + "'";
             }
         }
         return str;
     }
    private void drxj()  //从学籍表中到成绩表中
    {
        string str = "";
        int i = 0;
        // Collects the chosen register field names as a comma list, e.g. "姓名,班级", passed as the
        // second argument of Tbxj.GetList.
        for(i=1;i<grid1.Rows;i++)
        {
            if (grid1.Cell(i, 2).Text != "")
            {
                if (str == "")
                {
                    str = grid1.Cell(i, 2).Text;
                }
                else
                {
                    str = str + "," + grid1.Cell(i, 2).Text;
                }
            }
        }
      
        Tbcj cjb=new Tbcj();
        cjb.GetColumn("");
        string wheres = "";
        // Selects register students of the opened sheet's cohort with 在籍 at most 2, narrowed to
        // getdrbj's classes when that list is not empty.
        wheres = " 届别='" + SqlText(OpenedGrade.届别) + "' and 在籍<=2";
        string bj = getdrbj();
        if (bj != "")
        {
            wheres = wheres + " and 班级 in(" + bj + ")";
        }
         Bririnor.BLL.Tbxj xj=new Bririnor.BLL.Tbxj();
         DataSet ds=xj.GetList(wheres, str);
         DataTable tbxj=ds.Tables[0];
         progressBar1.Maximum = tbxj.Rows.Count ;
         for(i=0;i<tbxj.Rows.Count;i++)
         {
             for (int j = 1; j < grid1.Rows; j++)
             {
                 if (grid1.Cell(j, 2).Text != "")
                 {
                     // Keys are score-sheet field names and values come from the mapped register
                     // column. The same htdata is reused for each row, and every mapped key is
                     // rewritten each time.
                     cjb.htdata[grid1.Cell(j, 1).Text] = tbxj.Rows[i][grid1.Cell(j, 2).Text].ToString();
                 }
             }
             cjb.htdata["父id"] = OpenedGrade.id;
             // getjblj runs a lookup for each imported row; an unknown cohort stores "".
             cjb.htdata["年级"] =getjblj(OpenedGrade.届别); 
             cjb.htdata["届别"] = OpenedGrade.届别;
             cjb.AddCj();
             progressBar1.Value = i + 1;
             Application.DoEvents();
         }
         TimerCloseMsg.StartKiller();
         CommonUtil.msginfo("导入"+tbxj.Rows.Count+"条学籍信息到成绩表中成功！");
    }

    /// <summary>
    /// Column 1 holds the fixed score-field names, so the grid is locked while the cursor is there
    /// and unlocked in column 2 for choosing.
    /// </summary>
    private void grid1_RowColChange(object Sender, FlexCell.Grid.RowColChangeEventArgs e)
    {
        if (e.Col == 1)
        {
            this.grid1.Locked = true;                
        }
        else
        {
            this.grid1.Locked = false;                
        }
    }

    private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Repeats drxj for every score sheet returned by getdrjb. Each sheet takes its cohort, grade
    /// and id from the "届别|年级|id" entry rather than from OpenedGrade. The progress bar counts
    /// sheets, not students.
    /// </summary>
    private void pldrxj()  //批量从学籍中导入学籍信息到成绩表中
    {
        string str = "";
        int i = 0;
        for (i = 1; i < grid1.Rows; i++)
        {
            if (grid1.Cell(i, 2).Text != "")
            {
                if (str == "")
                {
                    str = grid1.Cell(i, 2).Text;
                }
                else
                {
                    str = str + "," + grid1.Cell(i, 2).Text;
                }
            }
        }

        Tbcj cjb = new Tbcj();
        cjb.GetColumn("");
        List<String> l = getdrjb();
        progressBar1.Maximum = l.Count;
        for (int j = 0; j < l.Count; j++)
        {
            progressBar1.Value = j + 1;
            Application.DoEvents();
            string[] jb;
            jb = l[j].Split('|');
            // Clearing the sheet's existing rows before adding keeps a repeated batch import from
            // leaving earlier rows in the sheet.
            cjb.delcjb(jb[2]);//删除成绩表中的班级信息
            string wheres = "";
            wheres = " 届别='" + SqlText(jb[0]) + "' and 在籍<=2";
            // The class filter comes from this sheet's id, e.g. entry "X|Y|15" filters by sheet
            // 15's classes and stores 父id 15.
            string bj = getdrzdcjbj(jb[2]);
            if (bj != "")
            {
                wheres = wheres + " and 班级 in(" + bj + ")";
            }
            Bririnor.BLL.Tbxj xj = new Bririnor.BLL.Tbxj();
            DataSet ds = xj.GetList(wheres, str);
            DataTable tbxj = ds.Tables[0];
            
            for (i = 0; i < tbxj.Rows.Count; i++)
            {
                for (int x = 1; x < grid1.Rows; x++)
                {
                    if (grid1.Cell(x, 2).Text != "")
                    {
                        cjb.htdata[grid1.Cell(x, 1).Text] = tbxj.Rows[i][grid1.Cell(x, 2).Text].ToString();
                    }
                }
                cjb.htdata["父id"] = jb[2];
                cjb.htdata["年级"] = jb[1];
                cjb.htdata["届别"] = jb[0];
                cjb.AddCj();
            }
        }
        TimerCloseMsg.StartKiller();
        CommonUtil.msginfo("批量导入学籍信息到成绩表中成功！");
    }
    /// <summary>
    /// Lists the score sheets whose 父id equals ParentId as "届别|年级|id" strings; pldrxj splits them
    /// on '|' by position.
    /// </summary>
    private List<String> getdrjb() //得到考试中有的成绩表信息
    {
        Tbcjb cjb = new Tbcjb();
        DataSet ds = cjb.GetList(" 父id=" + ParentId);
        DataTable tbcjb=ds.Tables[0];
        List<String> l = new List<string>();                
        for(int i=0;i<tbcjb.Rows.Count;i++)
        {
            l.Add(tbcjb.Rows[i]["届别"].ToString()+"|" + tbcjb.Rows[i]["年级"].ToString()+"|" + tbcjb.Rows[i]["id"].ToString());
        }
        return l;
    }
}
