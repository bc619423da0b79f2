using FlexCell;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace calnotra
{
	public class StudentRecordForm : DockContent
	{
        private bool xgxj = false;//修改学籍权限
        private string xjzdyz = "";
        public bool CellChangeEnabled=false;
        public int ViewMode = 0;
        public string CategoryName;//本表类别
        public string AttachedTableList;
        public int EditFlag = 1;
        public string AttachedTableName="";//当前显示的附加表名
        public string tbname = "";//主表名称
        public string SearchField="";//选中字段
        public string SearchValue="";//选中字段值
        public string SearchOperator="";//模糊查询
        public string FieldType="";//字段类型
        public string CurrentQuerySql="";//当前查询sql
        public string GradeLevel = "";//当前届别
        public string ClassName = "";
        public string SessionLabel ="";
        public System.Data.DataView FieldView;

        private grproLib.GridppReport report;
        private grproLib.GridppReport zbb1;
        private grproLib.GridppReport zbb2;
        private grproLib.GridppReport zbb3;
        private grproLib.GridppReport zbb4;
        private grproLib.GridppReport zbb5;
        private grproLib.GridppReport zbb6;
        private grproLib.GridppReport zbb7;
        private grproLib.GridppReport zbb8;
        private grproLib.GridppReport zbb9;
        private grproLib.GridppReport zbb10;

        private string yhzglfw = "";
		public StudentRecordForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        #region //大小调整函数
        private void size() 
        {
            tv1.Left = 1;
            tv1.Top = comboBox2.Height + comboBox2.Top+10;;
            tv1.Width = panel1.Width - tv1.Left*2;
            tv1.Height = panel1.Height - tv1.Top;

            panel3.Height = panel2.Height * 2 /3;
            panel4.Height = panel2.Height / 3 - 5;  
        }
        #endregion

        private string getzhbj(string zhbj)//处理组合字符串
        {
            if (zhbj == "")
            {
                return "";
            }
            System.Collections.Generic.List<string> strArray = zhbj.Split(',').ToList();
             string re = "";
            for (int j = 0; j < strArray.Count; j++)
            {
                if (j == 0)
                {
                    re="'"+strArray[j]+"'";
                }
                else
                {
                    re =re+",'"+strArray[j]+"'";
                }
            }
            return re;
        }

        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }


        //窗体显示附属句柄
        private void frmlrxjbg_Load(object sender, EventArgs e)
        {
            grid1.PageSetup.Landscape = true;
            grid1.DisplayFocusRect = false;
            grid1.DefaultFont = new System.Drawing.Font("Tahoma", 8); 
            grid1.DrawMode = DrawModeEnum.XPThemes;
            grid1.BorderStyle = BorderStyleEnum.FixedSingle;
            grid1.FixedRowColStyle = FixedRowColStyleEnum.Standard;
            this.Cursor = Cursors.WaitCursor;
            Bririnor.BLL.Tbyhz yhzbll = new Bririnor.BLL.Tbyhz();
            string tet="你属于：" + PublicUser.UserGroup;
             yhzglfw= yhzbll.Getyhzglfw(PublicUser.UserGroup); 
             if (PublicUser.UserGroup=="系统管理员")
             {
                 tet += "(拥有所有权限)";
             }
             else
             {
                 tet=tet+"(" + yhzglfw+")";
             }
            
            
                 toolStripStatusLabel1.Text = tet;

                 Bririnor.BLL.tbfjb fjbll = new Bririnor.BLL.tbfjb();
                 bool zjbool, xgbool, scbool;
                 zjbool = fjbll.GetZjLock("学籍");
                 xgbool = fjbll.GetXgLock("学籍");
                 scbool = fjbll.GetScLock("学籍");

                 if (!zjbool)
                 {
                     tet = "不允许增加";
                 }
                 else
                 {
                     tet = "允许增加";
                 }
                 if (!xgbool)
                 {
                     tet += " | 不允许修改";
                 }
                 else
                 {
                     tet += " | 允许修改";
                 }
                 if (!scbool)
                 {
                     tet += " | 不允许删除";
                 }
                 else
                 {
                     tet += " | 允许删除";
                 }
                 toolStripStatusLabel2.Text = "当前学籍：" + tet;

                 grid1.Locked = true;//开始锁定,直到单击行后权限判断完毕后才打开
                if (ViewMode == 1)
                {
                    toolStripButton10.Visible = false;//增加
                    toolStripSeparator13.Visible = false;
                    toolStripButton7.Text = "查看信息";
                    toolStripMenuItem14.Visible = false;//根据公式更新
                    根据公式更新学籍ToolStripMenuItem.Visible = false;//根据公式更新
                    toolStripDropDownButton1.Visible=false;//办理
                    导入Excel模板ToolStripMenuItem.Visible= false;//导入
                    生成Excel模版ToolStripMenuItem.Visible= false;//模版
                    toolStripMenuItem18.Visible= false;
                    toolStripMenuItem21.Visible= false;
                    批量导入照片ToolStripMenuItem.Visible = false;//批量导入照片
                    toolStripMenuItem9.Visible= false;
                    toolStripMenuItem10.Visible= false;
                    toolStripButton3.Visible = false;
                    toolStripSeparator13.Visible = false;
                    toolStripSeparator2.Visible = false;
                }
                else
                {
                    toolStripButton2.Visible = false;//
                }
            comboBoxEdit2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEdit3.DropDownStyle = ComboBoxStyle.DropDownList;
            
            if (ViewMode == 0)
            {
                ClassTreeBuilder.AddManagedTree(tv1);
            }
            else
            {
                grid1.DisplayFocusRect = true;
                ClassTreeBuilder.AddAllClassNodes(tv1,true,true);//添加毕业生班级
            }
                this.Cursor = Cursors.Default;
                xgxj = getxgqx();//看看当前盛行是否具有修改学籍权限
                addbb(toolStrip2);
                size();
                GetCol();
                addfjb();
                string cxxjfjb="";
                cxxjfjb=ConfigINI.ReadINIFile("parameter", "cxxjfjb");
                 if (cxxjfjb=="false")
                {
                    显示附加表ToolStripMenuItem1.Checked = false;//附加表查询状态
                    显示附加表ToolStripMenuItem1.Checked = false;//附加表查询状态
                    panel4.Visible = false;
                    panel3.Dock = DockStyle.Fill;
                }
                 else
                 {
                     显示附加表ToolStripMenuItem1.Checked = true;//附加表查询状态
                 }
                comboBox2.SelectedIndex = 0;
                if (ViewMode == 0)
                {
                    if (xgxj)
                    {
                        grid1.Locked = false;//
                        toolStripStatusLabel3.Text = "你具有修改学籍权限";
                    }
                    else
                    {
                        grid1.Locked = true;//
                        grid1.DisplayFocusRect = true;
                        toolStripStatusLabel3.Text = "你没有修改学籍权限";
                    }
                }
                
                if (tv1.Nodes[0].Nodes.Count > 0)
                {
                    tv1.SelectedNode = tv1.Nodes[0].Nodes[0];//选中树形菜单第一项
                }
                tv1.ExpandAll();
              
        this.Cursor = Cursors.Default;
        }

        private void frmlrxjbg_Resize(object sender, EventArgs e)
        {
            size();
        }

        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            size();
            ConfigINI.WriteINIFile("parameter", "tvwidth", panel1.Width.ToString());
        }

        private void splitter1_SplitterMoving(object sender, SplitterEventArgs e)
        {
        }

        #region //添加报表输入工具条
        private void addbb(ToolStrip ts)
        {
            Bririnor.BLL.Tbbb bbll = new Bririnor.BLL.Tbbb();
            System.Data.DataSet ds = bbll.GetList(" 表名='学籍' and 文件 is not null and 学籍表格窗口显示='是' and 报表类别='学籍' ");
            System.Data.DataTable bb = ds.Tables[0];
            ToolStripItem[] tsii;
            if (bb.Rows.Count > 0)
            {
                tsii = new ToolStripItem[bb.Rows.Count];
                for (int i = 0; i < bb.Rows.Count; i++)
                {
                    tsii[i] = new ToolStripButton();
                    tsii[i].Name = bb.Rows[i]["报表名称"].ToString();
                    tsii[i].Tag = bb.Rows[i]["id"].ToString()+"|"+bb.Rows[i]["报表类别"].ToString();
                    tsii[i].Text = tsii[i].Name;
                    tsii[i].Size = new System.Drawing.Size(33, 32);
                    tsii[i].Click += new System.EventHandler(TSbb_Click);
                    tsii[i].DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    tsii[i].Image = global::calnotra.Properties.Resources.Icon0535;
                    tsii[i].TextImageRelation = TextImageRelation.ImageAboveText;
                }
                ts.Items.AddRange(tsii);
            }
        }
        #endregion

        private void TSbb_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = (ToolStripButton)sender;
            string[] s = tsb.Tag.ToString().Split('|');
            printzdybb _ppp = new printzdybb();
                _ppp.StudentIdField= "学籍号";
                _ppp.bbid= s[0];
                _ppp.ReportCategory= s[1];
                _ppp.QuerySQL= CurrentQuerySql;
                _ppp.print(false, false);
        }

        #region 设置查询条件
        private void tv1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            selectall(tv1.Nodes[0]);
            tv1.SelectedNode.ForeColor = System.Drawing.Color.Blue;
            GradeLevel = "";
            ClassName = "";
            SessionLabel = "";
            SearchField = "";
            SearchValue = "";
            if (tv1.SelectedNode.Text.ToString() != "全部")
            {
                string[] fenge;
                if (tv1.SelectedNode.Parent.Text.ToString() == "全部")
                {
                    fenge = tv1.SelectedNode.Text.Split('(');
                    GradeLevel = fenge[0];
                    SessionLabel = fenge[1].Replace(")", "");
                    TreeNode tn = tv1.SelectedNode;
                    if (tn.Nodes.Count > 0)
                    {
                        for (int i = 0; i < tn.Nodes.Count; i++)
                        {
                            if (tn.Nodes[i].Tag == null || tn.Nodes[i].Tag.ToString() == "" || tn.Nodes[i].Tag.ToString() == GradeLevel)
                            {
                                if (ClassName == "")
                                {
                                    ClassName = tn.Nodes[i].Text;
                                }
                                else
                                {
                                    ClassName = ClassName + "," + tn.Nodes[i].Text;
                                }
                            }

                        }
                    }
                }
                else
                {
                    fenge = tv1.SelectedNode.Parent.Text.Split('(');
                    GradeLevel = fenge[0];
                    SessionLabel = fenge[1].Replace(")", "");
                    if (tv1.SelectedNode.Tag == null || tv1.SelectedNode.Tag.ToString() == "" || tv1.SelectedNode.Tag.ToString() == GradeLevel)
                    {
                        ClassName = tv1.SelectedNode.Text;
                    }
                    else
                    {
                        ClassName = tv1.SelectedNode.Tag.ToString();
                    }
                }
            }
            binddata(grid1);
        }

        #region 设置选中节点颜色
        /// <summary>
        /// 清除节点颜色
        /// </summary>
        /// <param name="TN"></param>
        private void selectall(TreeNode TN)
        {
            TN.ForeColor = System.Drawing.Color.Black;
            if (TN.Nodes.Count > 0)
            {
                foreach (TreeNode item in TN.Nodes)
                {
                    selectall(item);
                }

            }
        }
        #endregion
        #endregion


        private string getzd(string tbname)
        {
            string zdname = "";
            FieldView.RowFilter = "表名='" + tbname + "' and 使用='是' and 表格窗口显示='是'";
            FieldView.Sort = "顺序 ASC";
            foreach (System.Data.DataRowView drv in FieldView)
            {
                if (zdname == "")
                {
                    zdname = drv["名称"].ToString();
                }
                else
                {
                    zdname = zdname + "," + drv["名称"].ToString();
                }
            }
            if (zdname == "")
            {
                zdname = "id";
            }
            else
            {
                zdname = "id," + zdname;
            }
            return zdname;
        }



        private string getpx(string tbname)
        {
            string order = "";
            FieldView.RowFilter = "表名='" + tbname + "'";
            FieldView.Sort = "排序 ASC";
            foreach (System.Data.DataRowView drv in FieldView)
            {
                if (drv["排序"].ToString() != "")
                {
                    if (order == "")
                    {
                        if (drv["排序方式"].ToString() == "升序")
                        {
                            order = " order by " + drv["名称"].ToString() + " asc";
                        }
                        else
                        {
                            order = " order by " + drv["名称"].ToString() + " desc";
                        }
                    }
                    else
                    {
                        if (drv["排序方式"].ToString() == "升序")
                        {
                            order = order + "," + drv["名称"].ToString() + " asc";
                        }
                        else
                        {
                            order = order + "," + drv["名称"].ToString() + " desc";
                        }
                    }
                }
            }
            return order;
        }

        /// <summary>
        /// 看看当前盛行是否具有修改学籍权限
        /// </summary>
        private bool getxgqx()
        {
            bool canxg = true;
            if (PublicUser.Userzd == "是")
            {
                return false;
            }
            Bririnor.BLL.tbfjb tf = new Bririnor.BLL.tbfjb();
            if (!tf.GetXgLock("学籍"))
            {
                return false;
            }
            string log = "修改学籍";
            if (!userqx.jcqx(log))
            {
                return false;
            }
            return canxg;
        }

        /// <summary>
        /// 绑定相关字段值
        /// </summary>
        /// <param name="cb">ComboBox</param>
        /// <param name="zd">相关字段</param>
        private void bdxzzd(FlexCell.ComboBox cb, string zd)
        {
            Bririnor.BLL.DictionaryTable zdbll = new Bririnor.BLL.DictionaryTable();
            System.Data.DataSet ds = zdbll.GetList(" 类别='" + SqlText(CategoryName) + "' and 名称='" + SqlText(zd) + "'");
            System.Data.DataTable zd2 = ds.Tables[0];
            cb.Items.Clear();
            cb.Items.Clear();
            cb.Items.Add("");
            for (int j = 0; j < zd2.Rows.Count; j++)
            {
                cb.Items.Add(zd2.Rows[j]["字典"].ToString());
            }

        }

        #region 绑定表格
        /// <summary>
        /// 绑定表格列
        /// </summary>
        private void GetCol()
        {
            Bririnor.BLL.tbdata td = new Bririnor.BLL.tbdata();
            td.Lb = CategoryName;
            td.Tbname = CategoryName;
            System.Data.DataSet ds = td.GetCol();
            System.Data.DataTable zd = ds.Tables[0];
            FieldView = new System.Data.DataView(ds.Tables[0]);
            FieldView.RowFilter = "表名='" + CategoryName + "' and 使用='是' and  表格窗口显示='是'";
            FieldView.Sort = "顺序 asc";
            grid1.Rows = 1;
            grid1.Cols = 2;
            grid1.Cell(0, 1).Text = "id";
            grid1.Column(1).Width = 0;
            int i = 1;
            foreach (System.Data.DataRowView drv in FieldView)
            {
                string ss = "";
                i++;
                grid1.Cols = grid1.Cols + 1;
                grid1.Cell(0, i).Text = drv["名称"].ToString();
                if (drv["名称"].ToString().ToLower() == "id")
                {
                    grid1.Column(i).Visible = false;
                }
                if (drv["类型"].ToString() == "日期型")
                {
                    grid1.Column(i).CellType = CellTypeEnum.Calendar;
                }
                if (drv["类型"].ToString() == "选择型" && xgxj && drv["修改"].ToString() == "是")
                {
                    grid1.Column(i).CellType = CellTypeEnum.ComboBox;
                    FlexCell.ComboBox cb = grid1.ComboBox(i);
                    cb.Locked = true;
                    cb.Items.Clear();
                    cb.Items.Add("");
                    bdxzzd(cb, drv["名称"].ToString());
                }
                if (drv["修改"].ToString() == "否")
                {
                    ss = "1";
                }
                else
                {
                    ss = "0";
                }
                ss = ss + "|" + drv["类型"].ToString();

                grid1.Cell(0, i).Tag = ss;


            }
            grid1.Range(0, 1, 0, grid1.Cols - 1).WrapText = true;
            grid1.Row(0).Height = 40;
            CommonUtil.szgridwith(grid1, "学籍表格查询");
            FieldView.RowFilter = "表名='" + CategoryName +"'";
            FieldView.Sort = "顺序 asc";
            foreach (System.Data.DataRowView drv in FieldView)
            {
                if (drv["名称"].ToString() != "学校" && drv["名称"].ToString() != "年级" && drv["名称"].ToString() != "届别" & drv["名称"].ToString() != "班级")
                {
                    comboBoxEdit2.Items.Add(drv["名称"].ToString());
                }
            }
            if (comboBoxEdit2.Items.Count > 0)
            {
                comboBoxEdit2.SelectedIndex = 0;
            }
            
        }

        #endregion

        /// <summary>
        ///模糊查询
        /// </summary>

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (yhzglfw != "" && yhzglfw != "不限制管理范围"&& GradeLevel=="")
            {
                CommonUtil.msginfo("你被指定了范围查询！请选择具体的届别后再查询！");
                return;
            }
            string lx = comboBoxEdit4.Tag.ToString();
            if (comboBoxEdit4.Text == "")
            {
                if (!CommonUtil.Confirm("查询内容为空，请问是否继续查询？"))
                {
                    return;
                }
            }
            else
            {
                if (lx == "数值型" && !CommonUtil.IsNumber(comboBoxEdit4.Text))
                {
                    CommonUtil.msginfo("你查询的字段:【" + comboBoxEdit2.Text + "】是数值型字段,查询内容必须为数值!");
                    return;
                }
                if (lx == "日期型" && !CommonUtil.Isdate(comboBoxEdit4.Text))
                {
                    CommonUtil.msginfo("你查询的字段:【" + comboBoxEdit2.Text + "】是日期型字段,查询内容必须为日期!");
                    return;
                }
            }
            SearchOperator = comboBoxEdit3.Text;
            SearchField = comboBoxEdit2.Text;
            SearchValue = comboBoxEdit4.Text;
            string bj1="";
            string jb1="";
            bj1=ClassName;
            jb1=GradeLevel;
            binddata(grid1);
            ClassName = bj1;
            GradeLevel = jb1;

        }

        #region //附加表名按钮处理句柄
        private void TSButton_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = (ToolStripButton)sender;
            AttachedTableName = tsb.Text;
            foreach (var i in toolStrip1.Items)//在toolStrip1里找
            {
                ToolStripButton sss = i as ToolStripButton;
                sss.Checked = false;
            }
            tsb.Checked = true;

            getfjbcol();

            int colnum = 0;
            for (colnum = 0; colnum < grid1.Cols - 1; colnum++)
            {
                if (grid1.Cell(0, colnum).Text == "学籍号")
                {
                    break;
                }
            }//寻找学籍号列
            if (grid1.Selection.FirstRow > 0)
            {
                string 学籍号 = "";
                学籍号 = grid1.Cell(grid1.Selection.FirstRow, colnum).Text;
                bindfjbdata(grid3, 学籍号);
            }
            else
            {
                grid3.Rows = 1;
            }
            
        }
#endregion
        private void getfjbcol()
        {
            FieldView.RowFilter = "表名='" + AttachedTableName + "' and 表格窗口显示='是'";
            FieldView.Sort = "顺序 asc";
            grid3.Rows = 1;
            grid3.Cols = 1;
            int i = 0;
            foreach (System.Data.DataRowView drv in FieldView)
            {
                i++;
                grid3.Cols = grid3.Cols + 1;
                grid3.Cell(0, i).Text = drv["名称"].ToString();

            }
            CommonUtil.szgridwith(grid3, AttachedTableName + "表格查询");
        }
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        private void addfjb()
        {
            Bririnor.BLL.tbfjb fjbll = new Bririnor.BLL.tbfjb();
            System.Data.DataSet ds = fjbll.GetList(" 类别='" + SqlText(CategoryName) + "' and 名称<>'学籍'");
            System.Data.DataTable fjb1 = ds.Tables[0];
            ToolStripItem[] tsii;
            if (fjb1.Rows.Count > 0)
            {
                tsii = new ToolStripItem[fjb1.Rows.Count];
                for (int i = 0; i < fjb1.Rows.Count; i++)
                {
                    tsii[i] = new ToolStripButton();
                    tsii[i].Name = fjb1.Rows[i]["名称"].ToString();
                    tsii[i].Text = tsii[i].Name;
                    tsii[i].Size = new System.Drawing.Size(33, 32);
                    tsii[i].Click += new System.EventHandler(TSButton_Click);
                    AttachedTableList = AttachedTableList + ",'" + tsii[i].Name + "'";
                }
                if (AttachedTableList.Length != 0)
                {
                    int nn = AttachedTableList.ToString().LastIndexOf(",");
                    AttachedTableList = AttachedTableList.Remove(0, 1);
                }
                toolStrip1.Items.AddRange(tsii);
                ToolStripButton tsb = toolStrip1.Items[0] as ToolStripButton;
                tsb.Checked = true;
                AttachedTableName = tsb.Text;
                getfjbcol();
            }
        }

       private void comboBoxEdit1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            size();
		}
		private void grid1_Load(object sender, System.EventArgs e)
		{
		}

        #region 绑定表格主程序函数
        private void binddata(Grid grid)
        {
            if ( yhzglfw!="" &&  yhzglfw!="不限制管理范围" &&GradeLevel=="")
            {
             return;
            }
            string orzd = getpx(CategoryName);   //排序字段
            string zd = getzd(CategoryName);
            Bririnor.BLL.tbdata ltd = new Bririnor.BLL.tbdata();
            CurrentQuerySql = ltd.GetSql(ViewMode.ToString(),"*", orzd, "", GradeLevel, ClassName, SearchField, SearchValue, SearchOperator, FieldType, "0", comboBox2.Text);
            System.Data.DataSet ds = ltd.Getlist(ViewMode.ToString(), zd, orzd, "", GradeLevel, ClassName, SearchField, SearchValue, SearchOperator, FieldType, "0", comboBox2.Text);
            System.Data.DataTable dt = ds.Tables[0];
            bdsj(dt, grid);
            CellChangeEnabled = false;
            string frozenCols = "";
            frozenCols = ConfigINI.ReadINIFile("parameter", "lrxjbgFrozenCols");
            if (frozenCols != "")
            {
                if (CommonUtil.IsNumber(frozenCols))
                {
                    if (Convert.ToInt32(frozenCols) > Convert.ToInt32(comboBox1.Items[comboBox1.Items.Count - 1].ToString()))
                    {
                        comboBox1.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBox1.SelectedIndex = Convert.ToInt32(frozenCols);
                    }
                }
                else
                {
                    comboBox1.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox1.SelectedIndex = 0;
            }
            CellChangeEnabled = true;
            this.Cursor = Cursors.Default;
        }
        private void bdsj(System.Data.DataTable dt, Grid grid)
        {
            CellChangeEnabled = false;
            int colnum = dt.Columns.Count - 1;
            int rownum = dt.Rows.Count - 1;
            grid1.AutoRedraw = false;
            int j = 0;
            for (j = 0; j <= colnum; j++)
            {
                if (dt.Columns[j].Caption == "id")
                {
                    grid1.Column(j + 1).Visible = false;
                }
                grid.Cell(0, j + 1).Text = dt.Columns[j].Caption;
            }
            int l;
            if (dt != null && dt.Rows.Count != 0)
            {
                grid.Rows = 1;
                grid.Rows = dt.Rows.Count + 1;
                for (l = 0; l <= rownum; l++)
                {
                    for (j = 0; j <= colnum; j++)
                    {
                        grid.Cell(l + 1, j + 1).Text = dt.Rows[l][j].ToString();
                    }

                }
                grid.Range(1,1,1,1).SelectCells();
            }
            else
            {
                grid.Rows = 1;
            }
            int boy = 0;
            int girl = 0;

            int t = 0;
            for (t = 0; t <= colnum; t++)
            {
                if (dt.Columns[t].DataType.ToString() == "System.DateTime")
                {
                    grid.Column(t + 1).FormatString = "yyyy-MM-dd";
                    grid.Column(t + 1).CellType = CellTypeEnum.Calendar;
                }
                
                if (grid.Cell(0, t).Text=="性别")
                {
                    j = 1;
                    for (; j < grid.Rows; j++)
                    {
                        if (grid.Cell(j, t).Text == "男")
                        {
                            boy++;
                        }
                        if (grid.Cell(j, t).Text == "女")
                        {
                            girl++;
                        }
                    }
                }
            }
            if (boy == 0 && girl == 0)
            {
                label2.Text = "当前共计：" + (grid1.Rows - 1).ToString() + "个学生";
            }
            else
            {
                label2.Text = "当前共计：" + (grid1.Rows - 1).ToString() + "个学生.其中:【男生】" + boy.ToString() + "人,【女生】" + girl.ToString() + "人";
            }
            

            int fc=15;
            if (grid1.Cols <16)
            {
                fc = grid1.Cols-1;
            }

            comboBox1.Items.Clear();
            j = 0;
            for (; j <=fc; j++)
            {
                comboBox1.Items.Add(j.ToString());
            }
             CellChangeEnabled = true;

            grid.AutoRedraw = true;
            grid.Refresh();
        }

        /// <summary>
        /// 绑定附加表数据
        /// </summary>
        private void bindfjbdata(Grid grid,string xjh)
        {
            if (AttachedTableName == "")
            {
                return;
            }
            string orzd = getpx(AttachedTableName);   //排序字段
            string zd = getzd(AttachedTableName);
            int i = 0;

            Bririnor.BLL.tbdata ltd2 = new Bririnor.BLL.tbdata();
            System.Data.DataSet ds = ltd2.Getfjblist(ViewMode.ToString(),AttachedTableName, zd, orzd, xjh, "", "", "", "", "", "","");
            System.Data.DataTable dt2 = ds.Tables[0];
            int colnum2 = dt2.Columns.Count - 1;

            grid.AutoRedraw = false;
            grid.Cols = dt2.Columns.Count + 1;
            for (i = 0; i <= colnum2; i++)
            {
                grid.Cell(0, i + 1).Text = dt2.Columns[i].Caption;
                if (dt2.Columns[i].Caption.ToLower() == "id")
                {
                    grid.Column(i + 1).Visible = false;
                }
            }
            int j;
            if (dt2 != null && dt2.Rows.Count != 0)
            {
                grid.Rows = 1;
                grid.Rows = dt2.Rows.Count + 1;
                for (j = 0; j <= dt2.Rows.Count - 1; j++)
                {
                    for (i = 0; i <= colnum2; i++)
                    {
                        grid.Cell(j + 1, i + 1).Text = dt2.Rows[j][i].ToString();
                    }
                    grid.Cell(j + 1, 0).Text = (j + 1).ToString();
                }
            }
            else
            {
                grid.Rows = 1;
            }

            for (i = 0; i < dt2.Columns.Count; i++)
            {
                if (dt2.Columns[i].DataType.ToString() == "System.DateTime")
                {
                    grid.Column(i + 1).FormatString = "yyyy-MM-dd";
                    grid.Column(i + 1).CellType = CellTypeEnum.Calendar;
                }
            }
            CommonUtil.szgridwith(grid3, AttachedTableName + "表格查询");

            grid.AutoRedraw = true;
            grid.Refresh();
            this.Cursor = Cursors.Default;
        }
        #endregion

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
        }

        private void grid1_RowColChange(object Sender, Grid.RowColChangeEventArgs e)
        {
            if (grid1.Selection.FirstRow <= 0||grid1.Rows==1)
            {
                grid1.Locked = true;
                return;
            }
            int i = 0;
            string yy = grid1.Cell(0, e.Col).Tag.ToString();
            string content = "";
            string[] yyss;
            if (yy == "")
            {
                grid1.Locked = true;
                content = "【" + grid1.Cell(0, e.Col).Text + "】已锁定不能修改";
            }
            else
            {
                yyss = yy.Split('|');
                if (yyss[0] == "1")
                {
                    grid1.Locked = true;
                    content = "【" + grid1.Cell(0, e.Col).Text + "】已锁定不能修改";
                }
                else
                {
                    grid1.Locked = false;
                }
            }
            if (!xgxj)
            {
                grid1.Locked = true;
                toolStripStatusLabel3.Text = "你没有修改学籍权限";
            }
            else
            {
                if (grid1.Cell(0, e.Col).Text == "id")
                {
                    content = "";
                }
                toolStripStatusLabel3.Text = content;
            }
            if (yhzglfw=="管理任教年级班级+任班主任班级"&&!grid1.Locked)
            {
                string bjdqz = "";
                i = 1;
                for (; i < grid1.Cols; i++)
                {
                    if (grid1.Cell(0, i).Text == "班级")
                    {
                        bjdqz = grid1.Cell(grid1.Selection.FirstRow, i).Text;
                        break;
                    }
                }//寻找班级列
                if (bjdqz=="")
                {
                    grid1.Locked = true;
                    content = "班级字段必须显示,用来判断修改权限";
                    toolStripStatusLabel3.Text = content;
                }
                else if (!pdbjrbj(bjdqz))
                {
                    grid1.Locked = true;
                    content = "你不是班班主任,不能修改学籍";
                    toolStripStatusLabel3.Text = content;
                }
            }

            if (grid1.Locked)
            {
                grid1.DisplayFocusRect = true;
            }
            else
            {
                grid1.DisplayFocusRect = false;
            }
            xjzdyz = grid1.Cell(e.Row, e.Col).Text;
            if (显示附加表ToolStripMenuItem1.Checked == false)
            {
                return;
            }
            if (grid1.Rows < 1)
            {
                return;
            }
            string 学籍号 = "";
            i = 1;
            for (; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text == "学籍号")
                {
                    学籍号 = grid1.Cell(e.Row, i).Text;
                    break;
                }
            }//寻找学籍号
            if (学籍号 == "")
            {
                return;
            }
            bindfjbdata(grid3, 学籍号);
        }
        /// <summary>
        /// 判断当前用户是否是当前班级的班主任
        /// </summary>
        /// <param name="bj">当前班级</param>
        /// <returns>布尔型，true代表是，false代表不是</returns>
        private bool pdbjrbj(string bj)
        {
            TreeNode tn = tv1.Nodes[0];
            for (int i = 0; i < tn.Nodes.Count; i++)
            {
                TreeNode sntn = tn.Nodes[i];
                for (int j=0;j<sntn.Nodes.Count;j++)
                {
                    if (sntn.Nodes[j].Tag!=null && sntn.Nodes[j].Tag.ToString()==GradeLevel && sntn.Nodes[j].Text == bj)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        private void 保存列宽ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonUtil.savegridwith(grid1, "学籍表格查询");
            CommonUtil.msginfo("保存列宽成功！", "提示");
        }

        private void toolStripMenuItem22_Click(object sender, EventArgs e)
        {
            CommonUtil.savegridwith(grid3, AttachedTableName + "表格查询");
            CommonUtil.msginfo("保存列宽成功！", "提示");
        }

        private void 升序ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (grid1.Selection.FirstCol <= 0)
            {
                return;
            }
            grid1.Column(grid1.Selection.FirstCol).Sort(SortEnum.Ascending);
        }

        private void 降序ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (grid1.Selection.FirstCol <= 0)
            {
                return;
            }
            grid1.Column(grid1.Selection.FirstCol).Sort(SortEnum.Descending);
        }

        private void toolStripMenuItem19_Click(object sender, EventArgs e)
        {
            if (grid3.Selection.FirstCol <= 0)
            {
                return;
            }
            grid3.Column(grid3.Selection.FirstCol).Sort(SortEnum.Ascending);
        }

        private void toolStripMenuItem20_Click(object sender, EventArgs e)
        {
            if (grid3.Selection.FirstCol <= 0)
            {
                return;
            }
            grid3.Column(grid3.Selection.FirstCol).Sort(SortEnum.Descending);
        }

        private void comboBoxEdit2_SelectedIndexChanged(object sender, EventArgs e)
        {
            FieldView.RowFilter = "表名='" + CategoryName + "' and 名称='" + comboBoxEdit2.Text + "'";
            foreach (System.Data.DataRowView drv in FieldView)
            {
                FieldType = drv["类型"].ToString();
                comboBoxEdit4.Tag = FieldType;
                if (drv["类型"].ToString() == "文本型")
                {
                    comboBoxEdit3.Items.Clear();
                    comboBoxEdit3.Items.Add("=");
                    comboBoxEdit3.Items.Add("包含");
                    comboBoxEdit4.Items.Clear();
                    comboBoxEdit4.Text = "";
                    comboBoxEdit4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
                }
                if (drv["类型"].ToString() == "选择型")
                {
                    comboBoxEdit3.Items.Clear();
                    comboBoxEdit4.Items.Clear();
                    comboBoxEdit3.Items.Add("=");
                    CommonUtil.FillDictComboBox(comboBoxEdit2.Text, "学籍", comboBoxEdit4);
                    if (comboBoxEdit4.Items.Count > 0)
                    {
                        comboBoxEdit4.SelectedIndex = 0;
                    }
                    comboBoxEdit4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                }
                if (drv["类型"].ToString() == "日期型")
                {
                    comboBoxEdit3.Items.Clear();
                    comboBoxEdit3.Items.Add("=");
                    comboBoxEdit3.Items.Add(">=");
                    comboBoxEdit3.Items.Add("<=");
                    comboBoxEdit4.Items.Clear();
                    comboBoxEdit4.Text = "";
                    comboBoxEdit4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
                }
                if (drv["类型"].ToString() == "数值型")
                {
                    comboBoxEdit3.Items.Clear();
                    comboBoxEdit3.Items.Add("=");
                    comboBoxEdit3.Items.Add(">=");
                    comboBoxEdit3.Items.Add("<=");
                    comboBoxEdit4.Items.Clear();
                    comboBoxEdit4.Text = "";
                    comboBoxEdit4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
                }
                if (comboBoxEdit3.Items.Count > 0)
                {
                    comboBoxEdit3.SelectedIndex = 0;
                }
            }
        }

        private void toolStripButton14_Click(object sender, EventArgs e)
        {
        }
        #region 打印参数考核主程序函数
        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            try
            {
                grid1.ReportTitles.Clear();
                grid1.ReportTitles.Add(new ReportTitle(GradeLevel+"学籍信息", new System.Drawing.Font("Arial", 18, System.Drawing.FontStyle.Bold), HorizontalAlignment.Center, System.Drawing.Color.Black, true, 0));
                grid1.ReportTitles.Add(new ReportTitle("", new System.Drawing.Font("Arial", 18, System.Drawing.FontStyle.Bold), HorizontalAlignment.Center, System.Drawing.Color.Black, true, 0));
                grid1.PageSetup.PrintGridLines = true;
                grid1.PageSetup.PrintFixedRow = true;
                CommonUtil.PrintPreview(grid1);
            }
            catch (Exception)
            {
                CommonUtil.msginfo("请检查是否安装有打印机!");
            }
        }
        #endregion
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
        }

        private void comboBoxEdit3_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBoxEdit4_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {

        }

        #region 公共编辑函数
        private void edit()
        {
            if (grid1.Selection.FirstRow < 1)
            {
                return;
            }
            string gh = "";

            int i = 1;
            for (; i < grid1.Cols - 1; i++)
            {
                if (grid1.Cell(0, i).Text == "学籍号")
                {
                    gh = grid1.Cell(grid1.Selection.FirstRow, i).Text;
                }
            }
            Bririnor.BLL.tbdata ltd = new Bririnor.BLL.tbdata();
            System.Data.DataSet ds = ltd.Getlist("tbxj", gh);
            System.Data.DataTable dt = ds.Tables[0];
            StudentCardForm frmjk = new StudentCardForm();
            frmjk.Category = "学籍";
            frmjk.tbname = "tbxj";
            frmjk.Mode = ViewMode;
            frmjk.StudentNo = gh;
            frmjk.UserManageScope = yhzglfw;
            frmjk.editbool = true;
            frmjk.ShowDialog(this);
        }
        #endregion

        #region 拷贝
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            string logname = "导出学籍";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
            grid1.Selection.CopyData();
        }
        #endregion
        
        #region 打印档案卡主函数
        private void toolStripButton1_Click_2(object sender, EventArgs e)
        {
            string path = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "\\report\\档案卡.grf";
            iniclass.Ini inc = new iniclass.Ini(path);
            Boolean isExitINIFile;
            isExitINIFile = inc.ExistINIFile();
            if (!isExitINIFile)
            {
                CommonUtil.msginfo("档案卡报表文件不存在！请重新安装程序！", "提示");
                return;
            }
            grproLib.GridppReport Report;
            Report = new grproLib.GridppReport();
            string con = Bririnor.DBUtility.PubConstant.GetConnectionString();
            Report.LoadFromFile(path);
            Report.DetailGrid.Recordset.ConnectionString = con;
            Report.DetailGrid.Recordset.QuerySQL = CurrentQuerySql;
            Report.Title = "打印档案卡";
            Report.PrintPreview(true);
        }
        #endregion
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
           
        }
        private void grid1_DoubleClick(object Sender, EventArgs e)
        {
            if (grid1.Locked)
            {
                edit();
            }
        }

        private void 打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {//右键打印
            toolStripButton13_Click(sender, e);
        }

        #region 附录表打印
        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            string xjh = "";
            string name = "";
            int colnum = 0;
            for (colnum = 1; colnum < grid1.Cols; colnum++)
            {
                if (grid1.Cell(0, colnum).Text == "学籍号")
                {
                    xjh = grid1.Cell(grid1.Selection.FirstRow, colnum).Text;
                }
                if (grid1.Cell(0, colnum).Text == "姓名")
                {
                    name = grid1.Cell(grid1.Selection.FirstRow, colnum).Text;
                }
            }//寻找学籍号和姓名列
            if (xjh == "")
            {
                return;
            }
            grid3.ReportTitles.Clear();
            grid3.ReportTitles.Add(new ReportTitle(name + "【" + AttachedTableName + "】信息", new System.Drawing.Font("Arial", 16, System.Drawing.FontStyle.Bold), HorizontalAlignment.Center, System.Drawing.Color.Black, true, 0));
            grid3.ReportTitles.Add(new ReportTitle("", new System.Drawing.Font("Arial", 18, System.Drawing.FontStyle.Bold), HorizontalAlignment.Center, System.Drawing.Color.Black, true, 0));
            grid3.PageSetup.PrintGridLines = true;
            grid3.PageSetup.PrintFixedRow = true;
            grid3.PageSetup.PrintFixedColumn = true;
            grid3.PageSetup.BlackAndWhite = true;
            CommonUtil.PrintPreview(grid3);
        }

        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            string logname = "导出学籍";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
            grid3.Selection.CopyData();
        }
        #endregion

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            string logname = "导出学籍";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
            CommonUtil.GridtoExcel(grid3, true, false);
        }

        private void grid3_Load(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            toolStripButton6_Click_1(sender, e);
        }

        private void 导出数据到ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            导出当前数据ToolStripMenuItem_Click( sender,  e);           
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            toolStripButton2_Click(sender, e);

        }
        #region 生成工资条生成器要素

        /// <summary>
        /// 从第四个带区开始，每个带区都至少有6行
        /// </summary>
        private void zbb4_ProcessBegin()
        {
            int x =zbb4.DetailGrid.Recordset.RecordCount;
            for (int i = x + 1; i <= 6; i++)
            {
                    zbb4.DetailGrid.Recordset.Append();
                    zbb4.DetailGrid.Recordset.Post();
            }
        }
        /// <summary>
        /// 从第三个带区开始，每个带区都至少有6行
        /// </summary>
        private void zbb3_ProcessBegin()
        {
            int x = zbb3.DetailGrid.Recordset.RecordCount;
            for (int i = x + 1; i <= 6; i++)
            {
                zbb3.DetailGrid.Recordset.Append();
                zbb3.DetailGrid.Recordset.Post();
            }
        }
        /// <summary>
        /// 从第三个带区开始，每个带区都至少有4行
        /// </summary>
        private void zbb2_ProcessBegin()
        {
            int x = zbb2.DetailGrid.Recordset.RecordCount;
            for (int i = x + 1; i <= 4; i++)
            {
                zbb2.DetailGrid.Recordset.Append();
                zbb2.DetailGrid.Recordset.Post();
            }
        }
        /// <summary>
        /// 从第二个带区开始，每个带区都至少有3行
        /// </summary>
        private void zbb1_ProcessBegin()
        {
            int x = zbb1.DetailGrid.Recordset.RecordCount;
            for (int i = x + 1; i <= 3; i++)
            {
                zbb1.DetailGrid.Recordset.Append();
                zbb1.DetailGrid.Recordset.Post();
            }
        }
        #endregion

        private void tv1_DragDrop(object sender, DragEventArgs e)
        {

        }


        #region //表格左键单击处理
        private void grid1_CellChange(object Sender, Grid.CellChangeEventArgs e)
        {
            if (!CellChangeEnabled)
            {
                return;
            }
            string ss = grid1.Cell(0, e.Col).Tag.ToString();
            string[] sss = ss.Split('|');
            if (ss == "")
            {
                return;
            }
            if (sss[0] == "1")
            {
                return;
            }
            if (ViewMode!=0)
            {
                return;
            }
            if (grid1.Selection.FirstRow < 1)
            {
                return;
            }
            string id = "";
            int i = 1;
            for (; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text == "id")
                {
                    id = grid1.Cell(e.Row, i).Text;
                    break;
                }
            }
            if (id == "")
            {
                return;
            }
            string fields = grid1.Cell(0, e.Col).Text;
            string values = grid1.Cell(e.Row, e.Col).Text;
                try
                {
                    Bririnor.BLL.Tbxj pddl = new Bririnor.BLL.Tbxj();
                    pddl.UpdateZd(id, fields, values,sss[1]);
                }
                catch
                {
                    grid1.Cell(e.Row, e.Col).Text = xjzdyz;
                   CommonUtil.msgerr("数据类型错误！不能更新！");
                }
        }
        #endregion

		#region//添加档案
		private void toolStripButton2_Click_1(object sender, EventArgs e)
		{

            Bririnor.BLL.tbfjb tf = new Bririnor.BLL.tbfjb();
            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能录入毕业去向信息！");
                return;
            }
            string logname = "录入毕业生去向";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
            if (grid1.Selection.FirstRow < 1)
            {
                return;
            }
            string xjh = "";
            for (int i = 1; i < grid1.Cols-1; i++)
            {
               if (grid1.Cell(0,i).Text=="学籍号")
                {
                    xjh=grid1.Cell(grid1.Selection.FirstRow, i).Text;
                }
            }
            if (xjh=="")
            {
                return;
            }
            frmlrbysxx frmlrbys = new frmlrbysxx();
            frmlrbys.xjh = xjh;
            frmlrbys.ShowDialog();
		}
        #endregion

        private void comboBoxEdit5_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #region //附表参数设置
        private void 显示附加表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #endregion

        private void 显示附加表ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (显示附加表ToolStripMenuItem1.Checked)
            {
                显示附加表ToolStripMenuItem1.Checked = false;
                panel4.Visible = false;
                panel3.Dock = DockStyle.Fill;
                ConfigINI.WriteINIFile("parameter", "cxxjfjb", "false");
            }
            else
            {
                显示附加表ToolStripMenuItem1.Checked = true;
                panel3.Dock = DockStyle.Top;
                panel3.Visible = true;
                panel4.Dock = DockStyle.Bottom; 
                panel4.Visible = true;
                ConfigINI.WriteINIFile("parameter", "cxxjfjb", "true");
            }
        }

        #region 打印设置
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                grid1.ShowPageSetupDialog();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            ColumnDisplayForm frmszcj = new ColumnDisplayForm();
            frmszcj.TableKind = "学籍";
            frmszcj.StudentInfoHost = this;
            frmszcj.ShowDialog(this);

        }
        #region 学段选择
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Text == "在读学生")
            {
                toolStripSeparator4.Visible = false;
            }
            else
            {
                toolStripSeparator4.Visible = false;
            }
            binddata(grid1);
        }


        #endregion

        #region 带标题复制

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {

            string logname = "导出学籍";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
            int row1 = grid1.Selection.FirstRow;
            int row2 = grid1.Selection.LastRow;
            int col1 = grid1.Selection.FirstCol;
            int col2 = grid1.Selection.LastCol;
            if (row1 < 1 || row2 < 1)
            {
                return;
            }
            if (col1 < 1 || col2 < 1)
            {
                return;
            }
            //选择的位置始终保持从【小行列】到【大行列】
            int i, j;
            if (row1 > row2)
            {
                i = row1; row1 = row2; row2 = i;
            }
            if (col1 > col2)
            {
                j = col1; col1 = col2; col2 = j;
            }
            string str = "";
            for (j = col1; j <= col2; j++)
            {
                if (str == "")
                {
                    str = grid1.Cell(0, j).Text;
                }
                else
                {
                    str = str + "\t" + grid1.Cell(0, j).Text;
                }
            }
            str = str + "\r\n";
            for (i = row1; i <= row2; i++)
            {
                for (j = col1; j <= col2; j++)
                {
                    if (j == col1)
                    {
                        str = str + grid1.Cell(i, j).Text;
                    }
                    else
                    {
                        str = str + "\t" + grid1.Cell(i, j).Text;
                    }
                }
                str = str + "\r\n";
            }
            System.Windows.Forms.Clipboard.SetDataObject(str, true);
            CommonUtil.msginfo("复制(包括固定行)到剪贴板成功!");
        } 
        #endregion

        private void 编辑ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void tv1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            string logname = "统计学籍数据";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
           
            ClassCountReportForm frmtjqz = new ClassCountReportForm();
            frmtjqz.GraduationStatus = 0;
            frmtjqz.ShowDialog();
        }

        private void toolStripButton7_Click_1(object sender, EventArgs e)
        {
            TransferInForm frmbd = new TransferInForm();
            frmbd.ShowDialog();
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {

        }

        private void 公式更新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #region 导出到Excel
        private void 导出当前数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {


            string logname = "";
            if (ViewMode == 0)
            {
                logname = "导出学籍";
            }
            else
            {
                logname = "导出毕业生数据";
            }
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
            CommonUtil.GridtoExcel(grid1, true, false);
        }

        private void 导出数据含附加表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string logname = "";
            if (ViewMode == 0)
            {
                logname = "导出学籍";
            }
            else
            {
                logname = "导出毕业生数据";
            }
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
            frmtoexcel f2 = new frmtoexcel();
            f2.ShowDialog();

        }

        private void 导出照片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string logname = "";
            if (ViewMode == 0)
            {
                logname = "导出学籍照片";
            }
            else
            {
                logname = "导出毕业生数据";
            }
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
            frmpictoexcel f2 = new frmpictoexcel();
            f2.by = ViewMode;
            f2.ShowDialog();
        }
        #endregion

        #region 批量导入照片

        private void 批量导入照片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ViewMode == 1)
            {
                CommonUtil.msginfo("学生已毕业，不能导入照片！");
                return;
            }
            Bririnor.BLL.tbfjb tf = new Bririnor.BLL.tbfjb();
            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能导入学籍照片！");
                return;
            }
            string logname = "导入学籍照片";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
            PhotoImportForm f2 = new PhotoImportForm();
            f2.ShowDialog();
        }

        #endregion

        #region 导出excel模板

        private void 导入Excel模板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ViewMode == 1)
            {
                CommonUtil.msginfo("学生已毕业，不能导入信息！");
                return;
            }
            Bririnor.BLL.tbfjb tf = new Bririnor.BLL.tbfjb();
            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能导入学籍信息！");
                return;
            }
            string logname = "导入学籍";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
            ExcelStudentImportForm frmdrxjex = new ExcelStudentImportForm();
            frmdrxjex.PresetGradeName = GradeLevel + "(" + SessionLabel + ")";
            frmdrxjex.ShowDialog();
        }

        private void 生成Excel模版ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            toexcelxjmb();
        }
        /// <summary>
        /// 根据字段设置生成一个导入模板表，附加表带学籍号列
        /// </summary>
        /// <returns></returns>
        private DataTable todatatable(DataTable dt1,string fjb)
        {
            System.Data.DataView dv1 = new System.Data.DataView(dt1);
            if (fjb=="学籍")
            {
                dv1.RowFilter = "表名='学籍'";
            }
            else
            {
                dv1.RowFilter =" 表名='" + fjb + "'";
            }
            dv1.Sort = "顺序 asc";
            DataTable dt = new DataTable();
            int j = 0;
            if (fjb!="学籍")
            {
                dt.Columns.Add(new DataColumn("学籍号", typeof(string)));
                j++;
            }
            foreach (System.Data.DataRowView drv in dv1)
            {
                if (!(fjb != "学籍" && drv["名称"].ToString() == "学籍号"))
                {
                    dt.Columns.Add(new DataColumn(drv["名称"].ToString(), typeof(string)));
                }
                j++;
            }
            j = j + 4;
            dt.Columns.Add(new DataColumn("", typeof(string)));
            dt.Columns.Add(new DataColumn("***字段说明，从此列开始均不会被导入***", typeof(string)));
            dt.Columns.Add(new DataColumn("", typeof(string)));
            dt.Columns.Add(new DataColumn("", typeof(string)));
            int k = 0;
            j = dt.Columns.Count;
            foreach (System.Data.DataRowView drv in dv1)
            {
                dt.Rows.Add();
                dt.Rows[k][j - 3] = drv["名称"].ToString();
                dt.Rows[k][j - 2] = drv["类型"].ToString();
                if (drv["类型"].ToString() == "选择型")
                {
                    dt.Rows[k][j - 1] = "必须和系统预设录入字典相同";
                }
                if (drv["类型"].ToString() == "日期型")
                {
                    dt.Rows[k][j - 1] = "格式：年-月-日";
                }
                if (drv["类型"].ToString() == "文本型")
                {
                    dt.Rows[k][j - 1] = "长度为" + drv["长度"].ToString();
                }
                k++;
            }
            return dt;
        }
        private void toexcelxjmb()
        {
            string bcfilename = "";
            string sheetname = "";
            SaveFileDialog saveDlg1 = new SaveFileDialog();
            saveDlg1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveDlg1.Filter = "Excel文件(*.xls)|*.xls";
            saveDlg1.Title = "生成Excel模板文件";
            if (saveDlg1.ShowDialog(this) == DialogResult.OK)
            {
                bcfilename = saveDlg1.FileName;
            }
            if (System.IO.File.Exists(bcfilename))
            {
                System.IO.File.Delete(bcfilename);
            }
            if (bcfilename == "")
                return;
            string lb = "学籍";
            Bririnor.BLL.tbfjb ltd = new Bririnor.BLL.tbfjb();
            System.Data.DataSet ds;
                ds = ltd.GetList(" 类别='" + lb + "'");
            System.Data.DataTable ft = ds.Tables[0];
            if (ft.Rows.Count > 0)
            {
                Bririnor.Common.Excel lll = new Bririnor.Common.Excel();
                lll.saveexcel(bcfilename);
                Bririnor.BLL.tbdata _tbdata = new Bririnor.BLL.tbdata();
                System.Data.DataSet dt2 = _tbdata.GetCol();
                for (int i = 0; i <= ft.Rows.Count - 1; i++)
                {
                    sheetname = ft.Rows[i]["名称"].ToString();
                    lll.toexcelmb(todatatable(dt2.Tables[0], sheetname), sheetname);
                }
                if (lll.WriteToFile() == "成功")
                {
                    CommonUtil.msginfo("生成Excel模板成功!\n模板文件：" + bcfilename);
                    CommonUtil.openpath(bcfilename);
                }
                else
                {
                    CommonUtil.msgerr("生成Excel模板失败！");
                }
            }
        }

        #endregion

        private void toolStripButton9_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem23_Click(object sender, EventArgs e)
        {
            string logname = "变动出学籍";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你没有" + logname + "的权限!");
                return;
            }
            Bririnor.BLL.tbfjb tf = new Bririnor.BLL.tbfjb();
            string id = "";
            if (grid1.Selection.FirstRow < 1)
            {
                return;
            }
            for (int i = 1; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text == "id")
                {
                    id = grid1.Cell(grid1.Selection.FirstRow, i).Text;
                }
            }
            if (id == "")
            {
                return;
            }
            frmbdc _frmbdc = new frmbdc();
            _frmbdc.id = id;
            _frmbdc.ShowDialog();
            binddata(grid1);
        }

        private void toolStripMenuItem24_Click(object sender, EventArgs e)
        {
            string logname = "变动入学籍";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你没有" + logname + "的权限!");
                return;
            }
            Bririnor.BLL.tbfjb tf = new Bririnor.BLL.tbfjb();
            TransferInForm _frmbdr = new TransferInForm();
            _frmbdr.ShowDialog();
            binddata(grid1);
        }

        private void toolStripMenuItem25_Click(object sender, EventArgs e)
        {
            string logname = "变动出学籍";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你没有" + logname + "的权限!");
                return;
            }
            Bririnor.BLL.tbfjb tf = new Bririnor.BLL.tbfjb();
            string studentId = "";
            if (grid1.Selection.FirstRow < 1)
            {
                return;
            }
            for (int col = 1; col < grid1.Cols; col++)
            {
                if (grid1.Cell(0, col).Text == "id")
                {
                    studentId = grid1.Cell(grid1.Selection.FirstRow, col).Text;
                }
            }
            if (studentId == "")
            {
                return;
            }
            frmzb _frmzb = new frmzb();
            _frmzb.id = studentId;
            _frmzb.ShowDialog();
            binddata(grid1);
        }

        private void comboBox1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
                grid1.FrozenCols = Convert.ToInt32(comboBox1.Text);
                ConfigINI.WriteINIFile("parameter", "lrxjbgFrozenCols", comboBox1.Text);
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 显示照片ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region 删除学生
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            Bririnor.BLL.tbfjb tf = new Bririnor.BLL.tbfjb();
            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能删除学籍信息！");
                return;
            }
            if (!tf.GetScLock("学籍"))
            {
                CommonUtil.msginfo("当前学籍表已锁定，不能删除学籍！");
                return;
            }
            string logname = "删除学籍";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
            if (grid1.Selection.FirstRow <= 0)
            {
                CommonUtil.msginfo("请先选择行！");
                return;
            }
            int Strow = 0;
            int endrow = 0;
            if (grid1.Selection.FirstRow > grid1.Selection.LastRow)
            {
                Strow = grid1.Selection.LastRow;
                endrow = grid1.Selection.FirstRow;
            }
            else
            {
                endrow = grid1.Selection.LastRow;
                Strow = grid1.Selection.FirstRow;
            }
            int colid = 0;
            if (yhzglfw == "管理任教年级班级+任班主任班级")
            {
                string bji2;
                int bji1 = -1;
                int l1 = 1;
                for (; l1 < grid1.Cols; l1++)
                {
                    if (grid1.Cell(0, l1).Text == "班级")
                    {
                        bji1 = l1;
                        break;
                    }
                }//寻找班级列
                if (bji1 == -1)
                {
                    CommonUtil.msginfo("没有在表格中发现班级信息,无法判断学生所属班级,不能删除学生!请将班级列显示出来再作操作!");
                    return;
                }
                for (l1 = Strow; l1 <= endrow; l1++)
                {
                    bji2 = grid1.Cell(l1, bji1).Text;
                    if (!pdbjrbj(bji2))
                    {
                        CommonUtil.msginfo("你不能删除第" +l1.ToString()+"行"+bji2+"学生!因为你不是该班主任");
                        return;
                    }
                }
            }
            string id = "";
            for (int k = 0; k < grid1.Cols; k++)
            {
                if (grid1.Cell(0, k).Text.ToLower() == "id")
                {
                    colid = k;
                    break;
                }
            }
            if (!CommonUtil.Confirm("请问你是否要删除选中的：" + (endrow - Strow + 1).ToString() + "位学生，删除后数据不能恢复？")) { return; }

            Bririnor.BLL.Tbxj _Tbxj = new Bririnor.BLL.Tbxj();
                for (int i = Strow; i <= endrow; i++)
                {
                    id = grid1.Cell(i, colid).Text;
                    _Tbxj.id = Convert.ToInt32(id);
                    _Tbxj.Delete();
                }
                binddata(grid1);
        }
        #endregion

        private void toolStripButton7_Click_2(object sender, EventArgs e)
        {
            edit();
            binddata(grid1);
        }

        #region 添加学生
        private void toolStripButton10_Click_1(object sender, EventArgs e)
        {
            if (ClassName == "" || ClassName.IndexOf(",") >= 0)
            {
                CommonUtil.msginfo("请选择具体的班级才能添加学生！");
                return;
            }
            Bririnor.BLL.tbfjb tf = new Bririnor.BLL.tbfjb();
            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能删除学籍信息！");
                return;
            }
            if (!tf.GetZjLock("学籍"))
            {
                CommonUtil.msginfo("当前学籍表已锁定，不能增加学籍！");
                return;
            }
            string logname = "增加学籍";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
            if (yhzglfw == "管理任教年级班级+任班主任班级")
            {
                string bjs = ClassName;
                if (!pdbjrbj(bjs))
                {
                    CommonUtil.msginfo("你不是【" + bjs + "】班主任,不能增加该班学籍");
                    return;
                }
            }
            StudentCardForm frmjkr = new StudentCardForm();
            frmjkr.Category = "学籍";
            frmjkr.tbname = "tbxj";
            frmjkr.Mode = ViewMode;
            frmjkr.GraduationYear = GradeLevel;
            frmjkr.ClassName = ClassName;
            frmjkr.GradeName = SessionLabel;
            frmjkr.ShowDialog();
            binddata(grid1);
        }
        #endregion

        private void 根据公式更新学籍ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Bririnor.BLL.tbfjb();
            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能删除学籍信息！");
                return;
            }
            string logname = "公式更新学籍";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
            frmgsgx frmgsgxk = new frmgsgx ();
            frmgsgxk.ShowDialog();
            binddata(grid1);
        }

        private void 查询变动情况ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!userqx.jcqx("变动入学籍") && !userqx.jcqx("变动出学籍"))
            {
                CommonUtil.msginfo("你没有办理学籍变动的权限,不能查询!");
                return;
            }
            ChangeRecordQueryForm frmbdqk = new ChangeRecordQueryForm();
            frmbdqk.ShowDialog();
        }

        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        #region 浏览表格内容
        private void toolStripButton6_Click_1(object sender, EventArgs e)
        {
            frmmessgbox frmmsg = new frmmessgbox();
            frmmsg.fsck = 1;
            frmmsg.sql = this.CurrentQuerySql;
            frmmsg.qbfw = true;
            frmmsg.ShowDialog(this);
        }
        #endregion

        #region 查询按钮
        private void toolStripButton8_Click_1(object sender, EventArgs e)
        {

            string sqlstr = CurrentQuerySql;
            CurrentQuerySql = "";

            StudentQueryForm fm2 = new StudentQueryForm();
            fm2.GraduationFlag = ViewMode;
            fm2.ParentForm = this;
            fm2.ShowDialog();

            if (CurrentQuerySql != "")
            {
                string orzd = getpx(CategoryName);
                string zd = getzd(CategoryName);
                Bririnor.BLL.tbdata ltd = new Bririnor.BLL.tbdata();
                System.Data.DataSet ds = ltd.GetZhlist(zd, orzd, CurrentQuerySql);
                System.Data.DataTable dt = ds.Tables[0];
                bdsj(dt, grid1);
                CurrentQuerySql = "select * from tbxj  where " + CurrentQuerySql;
                if (orzd != "")
                {
                    CurrentQuerySql = CurrentQuerySql + orzd;
                }
            }
            else
            {
                CurrentQuerySql = sqlstr;
            }
        }
        #endregion

        #region 审核学生变动出的学生
        private void 审核变动出的办理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmshbdc frmshbdc = new frmshbdc();
            frmshbdc.ShowDialog();
        }
        #endregion



        private void 帮助LToolStripButton_Click(object sender, EventArgs e)
        {
            CommonUtil.showhelp("学籍");
        }

        #region 删除所选行
        private void 删除所选行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton3_Click(sender, e);
        }
        #endregion

        #region 全选
        private void 全选ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            grid1.Range(0, 0, 0, 0).SelectCells();
        }
        #endregion

        #region 批量修改班级学生密码
        private void 批量修改学生密码ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能保存学籍信息！");
                return;
            }

            Bririnor.BLL.tbfjb tf = new Bririnor.BLL.tbfjb();
            if (!tf.GetXgLock("学籍"))
            {
                CommonUtil.msginfo("当前学籍表已锁定，不能修改学籍！");
                return;
            }
            string logname = "修改学籍";
            if (!userqx.jcqx(logname))
            {
                CommonUtil.msgerr("你不具有管理 " + logname + " 的权限");
                return;
            }
            if (yhzglfw == "管理任教年级班级+任班主任班级")
            {
                List<string> fwarr = new List<string>();

                Bririnor.BLL.Tbrkjs _TbTbrkjs = new Bririnor.BLL.Tbrkjs();
                DataSet ds = new DataSet();

                ds = _TbTbrkjs.GetList(" 学期='" + SqlText(userqx.getdqxq()) + "' and 科目='班主任' and 任课教师='" + SqlText(PublicUser.Username) + "'");
                DataTable dt = ds.Tables[0];
                string bjdqz = "";
                string jbdqz = "";
                bool ybyz = false;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    bjdqz =dt.Rows[i]["班级"].ToString();
                    jbdqz = dt.Rows[i]["届别"].ToString();
                    if (bjdqz == ClassName && jbdqz == GradeLevel)
                    {
                        ybyz = true;
                    }
                }
                if (!ybyz)
                {
                    CommonUtil.msginfo("你不是【" + ClassName + "】班主任,不能修改该班学籍");
                    return;
                }
            }
            frmxgxsmm frmxgxsmmk = new frmxgxsmm ();
            frmxgxsmmk.grid1 = grid1;
            frmxgxsmmk.ShowDialog(this);
            binddata(grid1);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StudentRecordForm));
            contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            显示照片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            导出数据到ExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            升序ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            降序ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            保存列宽ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            显示附加表ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            panel2 = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            grid3 = new FlexCell.Grid();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            splitter2 = new System.Windows.Forms.Splitter();
            panel3 = new System.Windows.Forms.Panel();
            grid1 = new FlexCell.Grid();
            panel5 = new System.Windows.Forms.Panel();
            comboBox1 = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            simpleButton1 = new System.Windows.Forms.Button();
            comboBoxEdit4 = new System.Windows.Forms.ComboBox();
            comboBoxEdit3 = new System.Windows.Forms.ComboBox();
            comboBoxEdit2 = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            comboBox2 = new System.Windows.Forms.ComboBox();
            splitter1 = new System.Windows.Forms.Splitter();
            panel1 = new System.Windows.Forms.Panel();
            tv1 = new System.Windows.Forms.TreeView();
            toolStrip2 = new System.Windows.Forms.ToolStrip();
            toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton9 = new System.Windows.Forms.ToolStripDropDownButton();
            导入Excel模板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            生成Excel模版ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
            导出当前数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            导出数据含附加表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            导出照片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            批量导入照片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            根据公式更新学籍ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            全选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            删除所选行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem26 = new System.Windows.Forms.ToolStripSeparator();
            批量修改学生密码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            查询变动情况ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            审核变动出的办理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            帮助LToolStripButton = new System.Windows.Forms.ToolStripButton();
            contextMenuStrip2.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            panel2.SuspendLayout();
            panel4.SuspendLayout();
            statusStrip1.SuspendLayout();
            panel3.SuspendLayout();
            panel5.SuspendLayout();
            panel1.SuspendLayout();
            toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip2
            // 
            contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItem15,
            toolStripSeparator7,
            toolStripMenuItem16,
            toolStripMenuItem11,
            toolStripSeparator8,
            toolStripMenuItem19,
            toolStripMenuItem20,
            toolStripSeparator9,
            toolStripMenuItem22,
            toolStripMenuItem6,
            显示照片ToolStripMenuItem});
            contextMenuStrip2.Name = "contextMenuStrip1";
            resources.ApplyResources(contextMenuStrip2, "contextMenuStrip2");
            contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip2_Opening);
            // 
            // toolStripMenuItem15
            // 
            toolStripMenuItem15.Name = "toolStripMenuItem15";
            resources.ApplyResources(toolStripMenuItem15, "toolStripMenuItem15");
            toolStripMenuItem15.Click += new System.EventHandler(toolStripMenuItem15_Click);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripMenuItem16
            // 
            toolStripMenuItem16.Name = "toolStripMenuItem16";
            resources.ApplyResources(toolStripMenuItem16, "toolStripMenuItem16");
            toolStripMenuItem16.Click += new System.EventHandler(toolStripMenuItem16_Click);
            // 
            // toolStripMenuItem11
            // 
            toolStripMenuItem11.Name = "toolStripMenuItem11";
            resources.ApplyResources(toolStripMenuItem11, "toolStripMenuItem11");
            toolStripMenuItem11.Click += new System.EventHandler(toolStripMenuItem11_Click);
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(toolStripSeparator8, "toolStripSeparator8");
            // 
            // toolStripMenuItem19
            // 
            toolStripMenuItem19.Name = "toolStripMenuItem19";
            resources.ApplyResources(toolStripMenuItem19, "toolStripMenuItem19");
            toolStripMenuItem19.Click += new System.EventHandler(toolStripMenuItem19_Click);
            // 
            // toolStripMenuItem20
            // 
            toolStripMenuItem20.Name = "toolStripMenuItem20";
            resources.ApplyResources(toolStripMenuItem20, "toolStripMenuItem20");
            toolStripMenuItem20.Click += new System.EventHandler(toolStripMenuItem20_Click);
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(toolStripSeparator9, "toolStripSeparator9");
            // 
            // toolStripMenuItem22
            // 
            toolStripMenuItem22.Name = "toolStripMenuItem22";
            resources.ApplyResources(toolStripMenuItem22, "toolStripMenuItem22");
            toolStripMenuItem22.Click += new System.EventHandler(toolStripMenuItem22_Click);
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // 显示照片ToolStripMenuItem
            // 
            显示照片ToolStripMenuItem.Name = "显示照片ToolStripMenuItem";
            resources.ApplyResources(显示照片ToolStripMenuItem, "显示照片ToolStripMenuItem");
            显示照片ToolStripMenuItem.Click += new System.EventHandler(显示照片ToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItem5,
            toolStripMenuItem7,
            toolStripMenuItem9,
            toolStripMenuItem10,
            打印ToolStripMenuItem,
            toolStripMenuItem1,
            toolStripMenuItem2,
            toolStripMenuItem13,
            导出数据到ExcelToolStripMenuItem,
            toolStripMenuItem3,
            升序ToolStripMenuItem,
            降序ToolStripMenuItem,
            toolStripMenuItem4,
            toolStripMenuItem12,
            保存列宽ToolStripMenuItem,
            toolStripMenuItem8,
            显示附加表ToolStripMenuItem1});
            contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(contextMenuStrip1, "contextMenuStrip1");
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(toolStripMenuItem5, "toolStripMenuItem5");
            toolStripMenuItem5.Click += new System.EventHandler(toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // toolStripMenuItem9
            // 
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(toolStripMenuItem9, "toolStripMenuItem9");
            // 
            // toolStripMenuItem10
            // 
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            resources.ApplyResources(toolStripMenuItem10, "toolStripMenuItem10");
            // 
            // 打印ToolStripMenuItem
            // 
            打印ToolStripMenuItem.Name = "打印ToolStripMenuItem";
            resources.ApplyResources(打印ToolStripMenuItem, "打印ToolStripMenuItem");
            打印ToolStripMenuItem.Click += new System.EventHandler(打印ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(toolStripMenuItem2, "toolStripMenuItem2");
            toolStripMenuItem2.Click += new System.EventHandler(toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem13
            // 
            toolStripMenuItem13.Name = "toolStripMenuItem13";
            resources.ApplyResources(toolStripMenuItem13, "toolStripMenuItem13");
            toolStripMenuItem13.Click += new System.EventHandler(toolStripMenuItem13_Click);
            // 
            // 导出数据到ExcelToolStripMenuItem
            // 
            导出数据到ExcelToolStripMenuItem.Name = "导出数据到ExcelToolStripMenuItem";
            resources.ApplyResources(导出数据到ExcelToolStripMenuItem, "导出数据到ExcelToolStripMenuItem");
            导出数据到ExcelToolStripMenuItem.Click += new System.EventHandler(导出数据到ExcelToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // 升序ToolStripMenuItem
            // 
            升序ToolStripMenuItem.Name = "升序ToolStripMenuItem";
            resources.ApplyResources(升序ToolStripMenuItem, "升序ToolStripMenuItem");
            升序ToolStripMenuItem.Click += new System.EventHandler(升序ToolStripMenuItem_Click);
            // 
            // 降序ToolStripMenuItem
            // 
            降序ToolStripMenuItem.Name = "降序ToolStripMenuItem";
            resources.ApplyResources(降序ToolStripMenuItem, "降序ToolStripMenuItem");
            降序ToolStripMenuItem.Click += new System.EventHandler(降序ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // toolStripMenuItem12
            // 
            toolStripMenuItem12.Name = "toolStripMenuItem12";
            resources.ApplyResources(toolStripMenuItem12, "toolStripMenuItem12");
            toolStripMenuItem12.Click += new System.EventHandler(toolStripMenuItem12_Click);
            // 
            // 保存列宽ToolStripMenuItem
            // 
            保存列宽ToolStripMenuItem.Name = "保存列宽ToolStripMenuItem";
            resources.ApplyResources(保存列宽ToolStripMenuItem, "保存列宽ToolStripMenuItem");
            保存列宽ToolStripMenuItem.Click += new System.EventHandler(保存列宽ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            resources.ApplyResources(toolStripMenuItem8, "toolStripMenuItem8");
            // 
            // 显示附加表ToolStripMenuItem1
            // 
            显示附加表ToolStripMenuItem1.Checked = true;
            显示附加表ToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            显示附加表ToolStripMenuItem1.Name = "显示附加表ToolStripMenuItem1";
            resources.ApplyResources(显示附加表ToolStripMenuItem1, "显示附加表ToolStripMenuItem1");
            显示附加表ToolStripMenuItem1.Click += new System.EventHandler(显示附加表ToolStripMenuItem1_Click);
            // 
            // panel2
            // 
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel2.Controls.Add(panel4);
            panel2.Controls.Add(splitter2);
            panel2.Controls.Add(panel3);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // panel4
            // 
            panel4.Controls.Add(grid3);
            panel4.Controls.Add(statusStrip1);
            panel4.Controls.Add(toolStrip1);
            resources.ApplyResources(panel4, "panel4");
            panel4.Name = "panel4";
            // 
            // grid3
            // 
            grid3.CheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid3.CheckedImage")));
            grid3.ContextMenuStrip = contextMenuStrip2;
            grid3.DefaultFont = new System.Drawing.Font("宋体", 9F);
            grid3.DefaultRowHeight = 23;
            grid3.DisplayRowArrow = true;
            grid3.DisplayRowNumber = true;
            resources.ApplyResources(grid3, "grid3");
            grid3.GridColor = System.Drawing.Color.FromArgb(192, 192, 192);
            grid3.Name = "grid3";
            grid3.ReadonlyFocusRect = FlexCell.FocusRectEnum.Solid;
            grid3.Rows = 1;
            grid3.UncheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid3.UncheckedImage")));
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripStatusLabel1,
            toolStripStatusLabel2,
            toolStripStatusLabel3});
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(toolStripStatusLabel1, "toolStripStatusLabel1");
            toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.Control;
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            resources.ApplyResources(toolStripStatusLabel2, "toolStripStatusLabel2");
            toolStripStatusLabel2.BackColor = System.Drawing.SystemColors.Control;
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // toolStripStatusLabel3
            // 
            toolStripStatusLabel3.BackColor = System.Drawing.SystemColors.Control;
            toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            resources.ApplyResources(toolStripStatusLabel3, "toolStripStatusLabel3");
            // 
            // toolStrip1
            // 
            toolStrip1.ContextMenuStrip = contextMenuStrip2;
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(toolStrip1_ItemClicked);
            // 
            // splitter2
            // 
            resources.ApplyResources(splitter2, "splitter2");
            splitter2.Name = "splitter2";
            splitter2.TabStop = false;
            // 
            // panel3
            // 
            panel3.Controls.Add(grid1);
            panel3.Controls.Add(panel5);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            // 
            // grid1
            // 
            grid1.CheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.CheckedImage")));
            grid1.ContextMenuStrip = contextMenuStrip1;
            grid1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            grid1.DefaultRowHeight = 23;
            grid1.DisplayRowArrow = true;
            grid1.DisplayRowNumber = true;
            resources.ApplyResources(grid1, "grid1");
            grid1.GridColor = System.Drawing.Color.FromArgb(192, 192, 192);
            grid1.Name = "grid1";
            grid1.ReadonlyFocusRect = FlexCell.FocusRectEnum.Solid;
            grid1.Rows = 1;
            grid1.UncheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.UncheckedImage")));
            grid1.DoubleClick += new FlexCell.Grid.DoubleClickEventHandler(grid1_DoubleClick);
            grid1.CellChange += new FlexCell.Grid.CellChangeEventHandler(grid1_CellChange);
            grid1.RowColChange += new FlexCell.Grid.RowColChangeEventHandler(grid1_RowColChange);
            grid1.Load += new System.EventHandler(grid1_Load);
            // 
            // panel5
            // 
            panel5.ContextMenuStrip = contextMenuStrip1;
            panel5.Controls.Add(comboBox1);
            panel5.Controls.Add(label3);
            panel5.Controls.Add(label2);
            panel5.Controls.Add(simpleButton1);
            panel5.Controls.Add(comboBoxEdit4);
            panel5.Controls.Add(comboBoxEdit3);
            panel5.Controls.Add(comboBoxEdit2);
            panel5.Controls.Add(label1);
            resources.ApplyResources(panel5, "panel5");
            panel5.Name = "panel5";
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            resources.ApplyResources(comboBox1, "comboBox1");
            comboBox1.Name = "comboBox1";
            comboBox1.SelectedIndexChanged += new System.EventHandler(comboBox1_SelectedIndexChanged_1);
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            label2.Name = "label2";
            // 
            // simpleButton1
            // 
            resources.ApplyResources(simpleButton1, "simpleButton1");
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Click += new System.EventHandler(simpleButton1_Click);
            // 
            // comboBoxEdit4
            // 
            resources.ApplyResources(comboBoxEdit4, "comboBoxEdit4");
            comboBoxEdit4.Name = "comboBoxEdit4";
            comboBoxEdit4.SelectedIndexChanged += new System.EventHandler(comboBoxEdit4_SelectedIndexChanged);
            // 
            // comboBoxEdit3
            // 
            resources.ApplyResources(comboBoxEdit3, "comboBoxEdit3");
            comboBoxEdit3.Name = "comboBoxEdit3";
            comboBoxEdit3.SelectedIndexChanged += new System.EventHandler(comboBoxEdit3_SelectedIndexChanged);
            // 
            // comboBoxEdit2
            // 
            resources.ApplyResources(comboBoxEdit2, "comboBoxEdit2");
            comboBoxEdit2.Name = "comboBoxEdit2";
            comboBoxEdit2.SelectedIndexChanged += new System.EventHandler(comboBoxEdit2_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // comboBox2
            // 
            comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[] {
            resources.GetString("comboBox2.Items"),
            resources.GetString("comboBox2.Items1"),
            resources.GetString("comboBox2.Items2"),
            resources.GetString("comboBox2.Items3"),
            resources.GetString("comboBox2.Items4"),
            resources.GetString("comboBox2.Items5")});
            resources.ApplyResources(comboBox2, "comboBox2");
            comboBox2.Name = "comboBox2";
            comboBox2.SelectedIndexChanged += new System.EventHandler(comboBox2_SelectedIndexChanged);
            // 
            // splitter1
            // 
            resources.ApplyResources(splitter1, "splitter1");
            splitter1.Name = "splitter1";
            splitter1.TabStop = false;
            splitter1.SplitterMoving += new System.Windows.Forms.SplitterEventHandler(splitter1_SplitterMoving);
            splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(splitter1_SplitterMoved);
            // 
            // panel1
            // 
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel1.Controls.Add(comboBox2);
            panel1.Controls.Add(tv1);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            panel1.Paint += new System.Windows.Forms.PaintEventHandler(panel1_Paint);
            // 
            // tv1
            // 
            tv1.AllowDrop = true;
            resources.ApplyResources(tv1, "tv1");
            tv1.Name = "tv1";
            tv1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tv1_AfterSelect);
            tv1.DragDrop += new System.Windows.Forms.DragEventHandler(tv1_DragDrop);
            tv1.MouseClick += new System.Windows.Forms.MouseEventHandler(tv1_MouseClick);
            // 
            // toolStrip2
            // 
            toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripButton10,
            toolStripSeparator13,
            toolStripButton7,
            toolStripSeparator12,
            toolStripButton3,
            toolStripSeparator2,
            toolStripButton9,
            toolStripDropDownButton1,
            toolStripSeparator6,
            toolStripButton8,
            toolStripSeparator14,
            toolStripButton2,
            toolStripSeparator4,
            toolStripButton6,
            toolStripButton4,
            toolStripButton13,
            toolStripSeparator3,
            toolStripButton5,
            toolStripSeparator5,
            帮助LToolStripButton});
            resources.ApplyResources(toolStrip2, "toolStrip2");
            toolStrip2.Name = "toolStrip2";
            toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripButton10
            // 
            resources.ApplyResources(toolStripButton10, "toolStripButton10");
            toolStripButton10.Name = "toolStripButton10";
            toolStripButton10.Click += new System.EventHandler(toolStripButton10_Click_1);
            // 
            // toolStripSeparator13
            // 
            toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(toolStripSeparator13, "toolStripSeparator13");
            // 
            // toolStripButton7
            // 
            resources.ApplyResources(toolStripButton7, "toolStripButton7");
            toolStripButton7.Name = "toolStripButton7";
            toolStripButton7.Click += new System.EventHandler(toolStripButton7_Click_2);
            // 
            // toolStripSeparator12
            // 
            toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(toolStripSeparator12, "toolStripSeparator12");
            // 
            // toolStripButton3
            // 
            resources.ApplyResources(toolStripButton3, "toolStripButton3");
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Click += new System.EventHandler(toolStripButton3_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButton9
            // 
            toolStripButton9.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            导入Excel模板ToolStripMenuItem,
            生成Excel模版ToolStripMenuItem,
            toolStripMenuItem18,
            导出当前数据ToolStripMenuItem,
            导出数据含附加表ToolStripMenuItem,
            导出照片ToolStripMenuItem,
            toolStripMenuItem21,
            批量导入照片ToolStripMenuItem,
            toolStripMenuItem14,
            根据公式更新学籍ToolStripMenuItem,
            toolStripMenuItem17,
            全选ToolStripMenuItem,
            删除所选行ToolStripMenuItem,
            toolStripMenuItem26,
            批量修改学生密码ToolStripMenuItem});
            resources.ApplyResources(toolStripButton9, "toolStripButton9");
            toolStripButton9.Name = "toolStripButton9";
            toolStripButton9.Click += new System.EventHandler(toolStripButton9_Click);
            // 
            // 导入Excel模板ToolStripMenuItem
            // 
            导入Excel模板ToolStripMenuItem.Name = "导入Excel模板ToolStripMenuItem";
            resources.ApplyResources(导入Excel模板ToolStripMenuItem, "导入Excel模板ToolStripMenuItem");
            导入Excel模板ToolStripMenuItem.Click += new System.EventHandler(导入Excel模板ToolStripMenuItem_Click);
            // 
            // 生成Excel模版ToolStripMenuItem
            // 
            生成Excel模版ToolStripMenuItem.Name = "生成Excel模版ToolStripMenuItem";
            resources.ApplyResources(生成Excel模版ToolStripMenuItem, "生成Excel模版ToolStripMenuItem");
            生成Excel模版ToolStripMenuItem.Click += new System.EventHandler(生成Excel模版ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem18
            // 
            toolStripMenuItem18.Name = "toolStripMenuItem18";
            resources.ApplyResources(toolStripMenuItem18, "toolStripMenuItem18");
            // 
            // 导出当前数据ToolStripMenuItem
            // 
            导出当前数据ToolStripMenuItem.Name = "导出当前数据ToolStripMenuItem";
            resources.ApplyResources(导出当前数据ToolStripMenuItem, "导出当前数据ToolStripMenuItem");
            导出当前数据ToolStripMenuItem.Click += new System.EventHandler(导出当前数据ToolStripMenuItem_Click);
            // 
            // 导出数据含附加表ToolStripMenuItem
            // 
            导出数据含附加表ToolStripMenuItem.Name = "导出数据含附加表ToolStripMenuItem";
            resources.ApplyResources(导出数据含附加表ToolStripMenuItem, "导出数据含附加表ToolStripMenuItem");
            导出数据含附加表ToolStripMenuItem.Click += new System.EventHandler(导出数据含附加表ToolStripMenuItem_Click);
            // 
            // 导出照片ToolStripMenuItem
            // 
            导出照片ToolStripMenuItem.Name = "导出照片ToolStripMenuItem";
            resources.ApplyResources(导出照片ToolStripMenuItem, "导出照片ToolStripMenuItem");
            导出照片ToolStripMenuItem.Click += new System.EventHandler(导出照片ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem21
            // 
            toolStripMenuItem21.Name = "toolStripMenuItem21";
            resources.ApplyResources(toolStripMenuItem21, "toolStripMenuItem21");
            // 
            // 批量导入照片ToolStripMenuItem
            // 
            批量导入照片ToolStripMenuItem.Name = "批量导入照片ToolStripMenuItem";
            resources.ApplyResources(批量导入照片ToolStripMenuItem, "批量导入照片ToolStripMenuItem");
            批量导入照片ToolStripMenuItem.Click += new System.EventHandler(批量导入照片ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem14
            // 
            toolStripMenuItem14.Name = "toolStripMenuItem14";
            resources.ApplyResources(toolStripMenuItem14, "toolStripMenuItem14");
            // 
            // 根据公式更新学籍ToolStripMenuItem
            // 
            根据公式更新学籍ToolStripMenuItem.Name = "根据公式更新学籍ToolStripMenuItem";
            resources.ApplyResources(根据公式更新学籍ToolStripMenuItem, "根据公式更新学籍ToolStripMenuItem");
            根据公式更新学籍ToolStripMenuItem.Click += new System.EventHandler(根据公式更新学籍ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem17
            // 
            toolStripMenuItem17.Name = "toolStripMenuItem17";
            resources.ApplyResources(toolStripMenuItem17, "toolStripMenuItem17");
            // 
            // 全选ToolStripMenuItem
            // 
            全选ToolStripMenuItem.Name = "全选ToolStripMenuItem";
            resources.ApplyResources(全选ToolStripMenuItem, "全选ToolStripMenuItem");
            全选ToolStripMenuItem.Click += new System.EventHandler(全选ToolStripMenuItem_Click);
            // 
            // 删除所选行ToolStripMenuItem
            // 
            删除所选行ToolStripMenuItem.Name = "删除所选行ToolStripMenuItem";
            resources.ApplyResources(删除所选行ToolStripMenuItem, "删除所选行ToolStripMenuItem");
            删除所选行ToolStripMenuItem.Click += new System.EventHandler(删除所选行ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem26
            // 
            toolStripMenuItem26.Name = "toolStripMenuItem26";
            resources.ApplyResources(toolStripMenuItem26, "toolStripMenuItem26");
            // 
            // 批量修改学生密码ToolStripMenuItem
            // 
            批量修改学生密码ToolStripMenuItem.Name = "批量修改学生密码ToolStripMenuItem";
            resources.ApplyResources(批量修改学生密码ToolStripMenuItem, "批量修改学生密码ToolStripMenuItem");
            批量修改学生密码ToolStripMenuItem.Click += new System.EventHandler(批量修改学生密码ToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton1
            // 
            toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItem23,
            toolStripSeparator11,
            toolStripMenuItem25,
            toolStripMenuItem24,
            toolStripSeparator10,
            查询变动情况ToolStripMenuItem,
            审核变动出的办理ToolStripMenuItem});
            resources.ApplyResources(toolStripDropDownButton1, "toolStripDropDownButton1");
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // toolStripMenuItem23
            // 
            toolStripMenuItem23.Name = "toolStripMenuItem23";
            resources.ApplyResources(toolStripMenuItem23, "toolStripMenuItem23");
            toolStripMenuItem23.Click += new System.EventHandler(toolStripMenuItem23_Click);
            // 
            // toolStripSeparator11
            // 
            toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(toolStripSeparator11, "toolStripSeparator11");
            // 
            // toolStripMenuItem25
            // 
            toolStripMenuItem25.Name = "toolStripMenuItem25";
            resources.ApplyResources(toolStripMenuItem25, "toolStripMenuItem25");
            toolStripMenuItem25.Click += new System.EventHandler(toolStripMenuItem25_Click);
            // 
            // toolStripMenuItem24
            // 
            toolStripMenuItem24.Name = "toolStripMenuItem24";
            resources.ApplyResources(toolStripMenuItem24, "toolStripMenuItem24");
            toolStripMenuItem24.Click += new System.EventHandler(toolStripMenuItem24_Click);
            // 
            // toolStripSeparator10
            // 
            toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(toolStripSeparator10, "toolStripSeparator10");
            // 
            // 查询变动情况ToolStripMenuItem
            // 
            查询变动情况ToolStripMenuItem.Name = "查询变动情况ToolStripMenuItem";
            resources.ApplyResources(查询变动情况ToolStripMenuItem, "查询变动情况ToolStripMenuItem");
            查询变动情况ToolStripMenuItem.Click += new System.EventHandler(查询变动情况ToolStripMenuItem_Click);
            // 
            // 审核变动出的办理ToolStripMenuItem
            // 
            审核变动出的办理ToolStripMenuItem.Name = "审核变动出的办理ToolStripMenuItem";
            resources.ApplyResources(审核变动出的办理ToolStripMenuItem, "审核变动出的办理ToolStripMenuItem");
            审核变动出的办理ToolStripMenuItem.Click += new System.EventHandler(审核变动出的办理ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripButton8
            // 
            resources.ApplyResources(toolStripButton8, "toolStripButton8");
            toolStripButton8.Name = "toolStripButton8";
            toolStripButton8.Click += new System.EventHandler(toolStripButton8_Click_1);
            // 
            // toolStripSeparator14
            // 
            toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(toolStripSeparator14, "toolStripSeparator14");
            // 
            // toolStripButton2
            // 
            resources.ApplyResources(toolStripButton2, "toolStripButton2");
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Click += new System.EventHandler(toolStripButton2_Click_1);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButton6
            // 
            resources.ApplyResources(toolStripButton6, "toolStripButton6");
            toolStripButton6.Name = "toolStripButton6";
            toolStripButton6.Click += new System.EventHandler(toolStripButton6_Click_1);
            // 
            // toolStripButton4
            // 
            resources.ApplyResources(toolStripButton4, "toolStripButton4");
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.Click += new System.EventHandler(toolStripButton4_Click);
            // 
            // toolStripButton13
            // 
            resources.ApplyResources(toolStripButton13, "toolStripButton13");
            toolStripButton13.Name = "toolStripButton13";
            toolStripButton13.Click += new System.EventHandler(toolStripButton13_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButton5
            // 
            resources.ApplyResources(toolStripButton5, "toolStripButton5");
            toolStripButton5.Name = "toolStripButton5";
            toolStripButton5.Click += new System.EventHandler(toolStripButton5_Click);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
            // 
            // 帮助LToolStripButton
            // 
            帮助LToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            帮助LToolStripButton.ForeColor = System.Drawing.Color.Black;
            帮助LToolStripButton.Image = global::calnotra.Properties.Resources.Icon0809;
            resources.ApplyResources(帮助LToolStripButton, "帮助LToolStripButton");
            帮助LToolStripButton.Name = "帮助LToolStripButton";
            帮助LToolStripButton.Click += new System.EventHandler(帮助LToolStripButton_Click);
            // 
            // StudentRecordForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(panel2);
            this.Controls.Add(splitter1);
            this.Controls.Add(panel1);
            this.Controls.Add(toolStrip2);
            this.Name = "StudentRecordForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(frmlrxjbg_Load);
            this.Resize += new System.EventHandler(frmlrxjbg_Resize);
            contextMenuStrip2.ResumeLayout(false);
            contextMenuStrip1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            panel3.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            panel1.ResumeLayout(false);
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TreeView tv1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private FlexCell.Grid grid1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxEdit3;
        private System.Windows.Forms.ComboBox comboBoxEdit2;
        private System.Windows.Forms.ComboBox comboBoxEdit4;
        private System.Windows.Forms.Button simpleButton1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 打印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出数据到ExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem 升序ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 降序ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem 保存列宽ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem 显示照片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem 显示附加表ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton9;
        private System.Windows.Forms.ToolStripMenuItem 导入Excel模板ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 生成Excel模版ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem 导出当前数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出数据含附加表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出照片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem 批量导入照片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem 根据公式更新学籍ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查询变动情况ToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private FlexCell.Grid grid3;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem 审核变动出的办理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton 帮助LToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem 全选ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除所选行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem26;
        private System.Windows.Forms.ToolStripMenuItem 批量修改学生密码ToolStripMenuItem;
	}
}
