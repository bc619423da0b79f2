/*
 * Provides a dockable designer window for user-defined reports. On load, addbb builds a
 * three-level tree of area roots, table nodes and report leaves from the attachment and report
 * tables. Selecting a node runs tv1_AfterSelect, which sets the shared fields bblb, tbname and
 * bbrows. For a report leaf it also loads a layout into the single shared GridppReport object
 * shown in the designer: either a fresh layout built from a table's columns by newbb and addzd, or
 * a stored .grf template. Toolbar handlers then create, rename, delete, save, rebind, set paper
 * orientation or preview the selected report. Every handler finds a node's depth by comparing its
 * text and its parent's text with the four root names, so no table or report may use one of those
 * names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Bririnor.BLL;
using Bririnor.DBUtility;
using WeifenLuo.WinFormsUI.Docking;
namespace calnotra
{
    public partial class frmzdybb : DockContent
    {
        private IContainer components;

        private Panel panel1;

        private Splitter splitter1;

        private Panel panel2;

        private ToolStrip toolStrip1;

        private ToolStripButton toolStripButton8;

        private ToolStripSeparator toolStripSeparator4;

        private ToolStripButton toolStripButton3;

        private ToolStripButton toolStripButton4;

        private TreeView tv1;

        private ToolStrip toolStrip2;

        private ToolStripButton toolStripButton1;

        private ToolStripButton toolStripButton2;

        private ToolStripButton toolStripButton5;

        private ToolStripButton toolStripButton7;

        /// <summary>
        /// Designer control that displays and edits this.report. Each path that changes the report
        /// assigns it here again so the designer shows the current layout.
        /// </summary>
        private AxgrdesLib.AxGRDesigner axGRDesigner1;

        private AxgrproLib.AxGRPrintViewer axGRPrintViewer1;

        private AxgrproLib.AxGRDisplayViewer axGRDisplayViewer1;

        private ToolStripButton 帮助LToolStripButton;

        private ToolStripButton toolStripButton6;

        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// Physical table name behind the loaded report leaf, for example tbxj. It is set only in
        /// tv1_AfterSelect when a leaf's row is found. While it is empty, page setup and rebind do
        /// nothing.
        /// </summary>
        private string tbname = "";

        /// <summary>
        /// Short area name (学籍, 成绩, 教师 or 招生) of the selected node at any depth. It is empty until
        /// the first selection. The new and edit handlers check it before doing anything else.
        /// </summary>
        private string bblb = "";

        /// <summary>
        /// Row count read from the 数据行数 column of the most recently loaded report, or 0 when that
        /// column is blank. Preview uses it to size its query. It is reset only when a report row
        /// is actually found.
        /// </summary>
        private int bbrows = 0;

        public string bbname;

        /// <summary>
        /// The one report object shared by the designer, newbb, addzd, save and page setup. Each
        /// load clears it and refills it, so there is never more than one layout in memory.
        /// </summary>
        private grproLib.GridppReport report = new grproLib.GridppReport();

        public frmzdybb()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The tree is filled once when the form loads. After that, nodes are added or removed by
        /// the new and delete handlers rather than by rebuilding.
        /// </summary>
        private void frmzdybb_Load(object sender, EventArgs e)
        {
            this.addbb();
        }

        /// <summary>
        /// Resets the shared state, then classifies the selected node by depth. A root or table
        /// node only records the area and shows an empty layout. A report leaf reads its database
        /// row and loads either a fresh column-based layout or its stored template into the
        /// designer.
        /// </summary>
        private void tv1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The previous selection's state is reset here. tbname stays empty unless a report
            // leaf is loaded, and the rebind button depends on that.
            this.tbname = "";
            this.bblb = "";
            // Holds the report ID parsed from the leaf's Tag. It stays 0 unless a report leaf is
            // selected.
            int num = 0;
            // The tree has three levels: an area root, a table node and a report leaf. The depth
            // is detected by comparing Text, and then Parent.Text, with the four root names.
            if (this.tv1.SelectedNode == null)
            {
                this.Text = "自定义报表设计————未选择报表";
                // Clearing the report and assigning it back to the designer is how each non-leaf
                // branch shows an empty canvas.
                this.report.Clear();
                this.axGRDesigner1.Report = this.report;
            }
            else
            {
                // Selecting an area root or a table node records the area in bblb and shows an
                // empty layout. The new, edit and delete buttons rely on bblb being non-empty.
                if (this.tv1.SelectedNode.Text == "学籍管理" || this.tv1.SelectedNode.Text == "成绩管理" || this.tv1.SelectedNode.Text == "教师管理" || this.tv1.SelectedNode.Text == "招生管理")
                {
                    if (this.tv1.SelectedNode.Text == "学籍管理")
                    {
                        this.bblb = "学籍";
                    }
                    if (this.tv1.SelectedNode.Text == "成绩管理")
                    {
                        this.bblb = "成绩";
                    }
                    if (this.tv1.SelectedNode.Text == "教师管理")
                    {
                        this.bblb = "教师";
                    }
                    if (this.tv1.SelectedNode.Text == "招生管理")
                    {
                        this.bblb = "招生";
                    }
                    this.Text = "自定义报表设计————未选择报表";
                    this.report.Clear();
                    this.axGRDesigner1.Report = this.report;
                }
                else
                {
                    if (this.tv1.SelectedNode.Parent.Text == "学籍管理" || this.tv1.SelectedNode.Parent.Text == "成绩管理" || this.tv1.SelectedNode.Parent.Text == "教师管理" || this.tv1.SelectedNode.Parent.Text == "招生管理")
                    {
                        if (this.tv1.SelectedNode.Parent.Text == "学籍管理")
                        {
                            this.bblb = "学籍";
                        }
                        if (this.tv1.SelectedNode.Parent.Text == "成绩管理")
                        {
                            this.bblb = "成绩";
                        }
                        if (this.tv1.SelectedNode.Parent.Text == "教师管理")
                        {
                            this.bblb = "教师";
                        }
                        if (this.tv1.SelectedNode.Parent.Text == "招生管理")
                        {
                            this.bblb = "招生";
                        }
                        this.Text = "自定义报表设计————未选择报表";
                        this.report.Clear();
                        this.axGRDesigner1.Report = this.report;
                    }
                    else
                    {
                        // Strips 管理 from the grandparent (area root) text. For example, 教师管理
                        // becomes 教师.
                        this.bblb = this.tv1.SelectedNode.Parent.Parent.Text.Replace("管理", "");
                        // Leaf Tags hold the report ID as a string, set in addbb or from
                        // PublicXg.TargetId when a report is created, so this parse depends on
                        // every leaf having a numeric Tag.
                        num = Convert.ToInt32(this.tv1.SelectedNode.Tag.ToString());
                        string text = this.tv1.SelectedNode.Text;
                        Tbbb tbbb = new Tbbb();
                        // Only a report leaf (third level) reaches this branch. Here bblb is set
                        // to the short area name, as at the upper levels.
                        DataSet list = tbbb.GetList(" id=" + num);
                        DataTable dataTable = list.Tables[0];
                        // If the ID no longer exists, the method returns with tbname still empty
                        // and the title unchanged. The designer keeps whatever layout it showed
                        // before, and rebind and page setup do nothing.
                        if (dataTable.Rows.Count < 1)
                        {
                            return;
                        }
                        else
                        {
                            // A blank 数据行数 means no row count (bbrows 0).
                            this.bbrows = 0;
                            if (dataTable.Rows[0]["数据行数"].ToString() != "")
                            {
                                // Convert.ToInt32 on the cell value. For example, a stored 30
                                // gives bbrows = 30, which preview turns into "select top 30".
                                this.bbrows = Convert.ToInt32(dataTable.Rows[0]["数据行数"]);
                            }
                            // With no stored template, a fresh layout is built from the table's
                            // columns. Otherwise the saved .grf bytes are written to disk and
                            // loaded, because the report object is loaded from a file here.
                            if (dataTable.Rows[0]["文件"] == DBNull.Value)
                            {
                                this.tbname = this.tv1.SelectedNode.Parent.Text;
                                // This maps table node text to a physical table name. Text that
                                // matches none of these names passes through unchanged and is used
                                // as the table name itself.
                                if (this.tbname == "学籍")
                                {
                                    this.tbname = "tbxj";
                                }
                                if (this.tbname == "成绩")
                                {
                                    this.tbname = "tbcj";
                                }
                                if (this.tbname == "教师")
                                {
                                    this.tbname = "tbjs";
                                }
                                if (this.tbname == "招生")
                                {
                                    this.tbname = "tbzs";
                                }
                                if (this.tbname == "招生收费")
                                {
                                    this.tbname = "tbsfjl";
                                }
                                // newbb rebuilds this.report with a header, a footer and a detail
                                // grid whose fields match tbname's columns.
                                this.newbb(this.tbname);
                                this.Text = "自定义报表设计【" + text + "】";
                            }
                            else
                            {
                                // This is the same text-to-table mapping as in the branch above.
                                // It is needed here so that rebind and page setup work for reports
                                // that already have a template.
                                this.tbname = this.tv1.SelectedNode.Parent.Text;
                                if (this.tbname == "学籍")
                                {
                                    this.tbname = "tbxj";
                                }
                                if (this.tbname == "成绩")
                                {
                                    this.tbname = "tbcj";
                                }
                                if (this.tbname == "教师")
                                {
                                    this.tbname = "tbjs";
                                }
                                if (this.tbname == "招生")
                                {
                                    this.tbname = "tbzs";
                                }
                                if (this.tbname == "招生收费")
                                {
                                    this.tbname = "tbsfjl";
                                }
                                // The temp folder under the application base directory is created
                                // on first use. The save handler builds the same path, so load and
                                // save share one file per report name.
                                string text2 = AppDomain.CurrentDomain.BaseDirectory.ToString() + "\\\\temp";
                                if (!Directory.Exists(text2))
                                {
                                    Directory.CreateDirectory(text2);
                                }
                                // The temp file is named after the report's display text, so two
                                // reports with the same name share one file path.
                                string fileName = text2 + "\\" + text + ".grf";
                                // The old file must be deleted first, because FileMode.CreateNew
                                // throws if the file already exists.
                                CommonUtil.DelFile(fileName);
                                byte[] array = null;
                                // The 文件 column holds the template bytes. It is non-null here
                                // because of the DBNull check above.
                                array = (byte[])dataTable.Rows[0]["文件"];
                                FileStream fileStream = new FileStream(fileName, FileMode.CreateNew);
                                BinaryWriter binaryWriter = new BinaryWriter(fileStream);
                                binaryWriter.Write(array, 0, array.Length);
                                // The writer and stream are closed before LoadFromFile so all
                                // bytes are on disk when the report reads the file.
                                binaryWriter.Close();
                                fileStream.Close();
                                binaryWriter.Dispose();
                                fileStream.Dispose();
                                this.report.Clear();
                                // The report is cleared first so nothing from the previous layout
                                // survives the load.
                                this.report.LoadFromFile(fileName);
                                PubConstant.GetConnectionString();
                                this.axGRDesigner1.Report = this.report;
                                this.Text = "自定义报表设计【" + text + "】";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the detail grid's recordset fields in rpt with one field per column of the
        /// named table. It reads the schema from a one-row query and maps each .NET column type to
        /// a report field type. newbb calls it for a new layout, and the rebind button calls it to
        /// refresh an existing one.
        /// </summary>
        private void addzd(string tbname, grproLib.GridppReport rpt)
        {
            grproLib.IGRRecordset recordset = rpt.DetailGrid.Recordset;
            // "top 1" is enough because only the column schema is read to build the fields; the
            // row data is not used.
            string strSql = "select top 1 * from " + tbname;
            // tbname is concatenated directly into the SQL. It comes from the mapping in
            // tv1_AfterSelect, or from tree text for tables that have no mapping.
            DataSet dataSet = DbHelperSQL.Query(strSql);
            DataTable dataTable = dataSet.Tables[0];
            // All existing fields are removed first, so rebinding replaces the field list instead
            // of adding duplicates.
            recordset.RemoveAllFields();
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                // DataType.ToString() gives the full type name, for example System.String or
                // System.Int32. These strings are compared exactly below.
                string text = dataTable.Columns[i].DataType.ToString();
                // This marks whether one of the four known types matched, so the string fallback
                // below runs only for unmatched columns.
                bool flag = false;
                if (text == "System.String")
                {
                    // The column Caption is used as the field name, so report text boxes bind to
                    // these names.
                    recordset.AddField(dataTable.Columns[i].Caption, grproLib.GRFieldType.grftString);
                    flag = true;
                }
                if (text == "System.Byte[]")
                {
                    recordset.AddField(dataTable.Columns[i].Caption, grproLib.GRFieldType.grftBinary);
                    flag = true;
                }
                if (text == "System.DateTime")
                {
                    recordset.AddField(dataTable.Columns[i].Caption, grproLib.GRFieldType.grftDateTime);
                    flag = true;
                }
                if (text == "System.Int32")
                {
                    recordset.AddField(dataTable.Columns[i].Caption, grproLib.GRFieldType.grftInteger);
                    flag = true;
                }
                // Any column type not matched above, for example decimal or bool, is exposed to
                // the report as a string field.
                if (!flag)
                {
                    recordset.AddField(dataTable.Columns[i].Caption, grproLib.GRFieldType.grftString);
                }
            }
        }

        /// <summary>
        /// Builds a new empty layout for a table: header, footer and a detail grid whose recordset
        /// fields come from addzd. The shared report is wiped, so any unsaved layout in the
        /// designer is lost.
        /// </summary>
        private void newbb(string tbname)
        {
            // Pending designer edits are committed before the shared report object is cleared and
            // rebuilt.
            this.axGRDesigner1.Post();
            PubConstant.GetConnectionString();
            // The report is cleared before the sections are inserted, so repeated calls never
            // stack extra headers, footers or grids.
            this.report.Clear();
            this.report.InsertReportHeader();
            this.report.InsertReportFooter();
            this.report.InsertDetailGrid();
            // Columns that do not fit the page width continue on a new page.
            this.report.DetailGrid.PrintAdaptMethod = grproLib.GRColumnPrintAdaptMethod.grcpamToNewPage;
            this.report.DetailGrid.ColumnTitle.Height = 0.58;
            this.report.DetailGrid.ColumnContent.Height = 0.58;
            // addzd works on DetailGrid.Recordset, so it must run after InsertDetailGrid has
            // created the grid.
            this.addzd(tbname, this.report);
            this.axGRDesigner1.Report = this.report;
        }

        /// <summary>
        /// Rebuilds the whole tree. There are four area roots, each with table nodes and blue
        /// report leaves whose Tag is the report ID. Table nodes for 学籍 and 教师 come from their
        /// attachment tables. 成绩 has one fixed table node, and 招生 has two.
        /// </summary>
        private void addbb()
        {
            // The tree is rebuilt from scratch on every call, so repeated loads do not duplicate
            // nodes.
            this.tv1.Nodes.Clear();
            // This lists the 学籍 tables, whose 名称 column becomes each table node's text and is
            // matched against 表名 in the report list.
            tbfjb tbfjb = new tbfjb();
            DataSet list = tbfjb.GetList(" 类别='学籍'");
            DataTable dataTable = list.Tables[0];
            Tbbb tbbb = new Tbbb();
            // An empty condition fetches every report once. Each section then narrows it with
            // DataView.RowFilter instead of querying again.
            DataSet list2 = tbbb.GetList("");
            DataView dataView = new DataView(list2.Tables[0]);
            TreeNode treeNode = this.tv1.Nodes.Add("学籍管理");
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // Reports are filtered from one in-memory list by table name and area. Each table
                // listed under 学籍 in the attachment table gets its own child node, even when it
                // has no reports.
                dataView.RowFilter = "表名='" + dataTable.Rows[i]["名称"].ToString() + "' and 报表类别='学籍'";
                TreeNode treeNode2 = treeNode.Nodes.Add(dataTable.Rows[i]["名称"].ToString());
                foreach (DataRowView dataRowView in dataView)
                {
                    TreeNode treeNode3 = treeNode2.Nodes.Add(dataRowView["报表名称"].ToString());
                    // Blue text marks report leaves, as opposed to area and table nodes.
                    treeNode3.ForeColor = Color.Blue;
                    // The ID is stored as a string, and handlers convert it back with
                    // Convert.ToInt32.
                    treeNode3.Tag = dataRowView["ID"].ToString();
                }
            }
            treeNode = this.tv1.Nodes.Add("成绩管理");
            // The 成绩 area has a single fixed table node, and its reports are matched by 表名 '成绩'.
            dataView.RowFilter = "表名='成绩' and 报表类别='成绩'";
            // The table node text is 成绩, so tv1_AfterSelect maps it to tbcj.
            TreeNode treeNode4 = treeNode.Nodes.Add("成绩");
            foreach (DataRowView dataRowView1 in dataView)
            {
                TreeNode treeNode5 = treeNode4.Nodes.Add(dataRowView1["报表名称"].ToString());
                treeNode5.ForeColor = Color.Blue;
                treeNode5.Tag = dataRowView1["ID"].ToString();
            }
            Tbjsfjb tbjsfjb = new Tbjsfjb();
            // The teacher attachment table supplies the table nodes for 教师, in the same way the 学籍
            // list did above.
            list = tbjsfjb.GetList(" 类别='教师'");
            dataTable = list.Tables[0];
            // The report list is queried again here and a new view is built for the 教师 section.
            // The 招生 filters below reuse this view.
            list2 = tbbb.GetList("");
            dataView = new DataView(list2.Tables[0]);
            treeNode = this.tv1.Nodes.Add("教师管理");
            // Each teacher table gets a node, and its reports are those with a matching 表名 and
            // 报表类别 '教师'.
            for (int j = 0; j < dataTable.Rows.Count; j++)
            {
                dataView.RowFilter = "表名='" + dataTable.Rows[j]["名称"].ToString() + "' and 报表类别='教师'";
                TreeNode treeNode6 = treeNode.Nodes.Add(dataTable.Rows[j]["名称"].ToString());
                foreach (DataRowView dataRowView2 in dataView)
                {
                    TreeNode treeNode7 = treeNode6.Nodes.Add(dataRowView2["报表名称"].ToString());
                    treeNode7.ForeColor = Color.Blue;
                    treeNode7.Tag = dataRowView2["ID"].ToString();
                }
            }
            treeNode = this.tv1.Nodes.Add("招生管理");
            // 招生管理 always shows two fixed table nodes, 招生 and 招生收费, matched by both 表名 and 报表类别.
            dataView.RowFilter = "表名='招生' and 报表类别='招生'";
            TreeNode treeNode8 = treeNode.Nodes.Add("招生");
            foreach (DataRowView dataRowView3 in dataView)
            {
                TreeNode treeNode9 = treeNode8.Nodes.Add(dataRowView3["报表名称"].ToString());
                treeNode9.ForeColor = Color.Blue;
                treeNode9.Tag = dataRowView3["ID"].ToString();
            }
            // The same view is reused with a new filter for the second fixed table node under
            // 招生管理.
            dataView.RowFilter = "表名='招生收费' and 报表类别='招生'";
            TreeNode treeNode10 = treeNode.Nodes.Add("招生收费");
            foreach (DataRowView dataRowView4 in dataView)
            {
                TreeNode treeNode11 = treeNode10.Nodes.Add(dataRowView4["报表名称"].ToString());
                treeNode11.ForeColor = Color.Blue;
                treeNode11.Tag = dataRowView4["ID"].ToString();
            }
            // All levels are expanded so every report leaf is visible after loading.
            this.tv1.ExpandAll();
        }

        /// <summary>
        /// Creates a new report under the selected table. A table node is used directly, and a
        /// report leaf is replaced by its parent table. The ReportEditForm dialog is opened with
        /// the table name and area, and a leaf is added only if the dialog sets PublicXg.name.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // bblb is non-empty only after an area, table or report node has been selected, so the
            // button does nothing before any selection.
            if (this.bblb != "")
            {
                string text = "";
                if (this.tv1.SelectedNode == null)
                {
                    CommonUtil.msginfo("请选择需要新建报表的表！");
                }
                else
                {
                    // Area roots are rejected because a new report needs a concrete table.
                    if (this.tv1.SelectedNode.Text == "学籍管理" || this.tv1.SelectedNode.Text == "成绩管理" || this.tv1.SelectedNode.Text == "教师管理" || this.tv1.SelectedNode.Text == "招生管理")
                    {
                        CommonUtil.msginfo("请选择需要新建报表的表！");
                    }
                    else
                    {
                        TreeNode treeNode;
                        // If a table node is selected, the new report goes under it. If a report
                        // leaf is selected, it goes under that leaf's parent table.
                        if (this.tv1.SelectedNode.Parent.Text == "学籍管理" || this.tv1.SelectedNode.Parent.Text == "成绩管理" || this.tv1.SelectedNode.Parent.Text == "教师管理" || this.tv1.SelectedNode.Parent.Text == "招生管理")
                        {
                            text = this.tv1.SelectedNode.Text;
                            treeNode = this.tv1.SelectedNode;
                        }
                        else
                        {
                            text = this.tv1.SelectedNode.Parent.Text;
                            treeNode = this.tv1.SelectedNode.Parent;
                        }
                        // PublicXg.name is cleared before the dialog. A non-empty value afterwards
                        // means the dialog created a report, and its ID is read from
                        // PublicXg.TargetId.
                        PublicXg.name = "";
                        // The dialog is shown modally, so the PublicXg check below runs only after
                        // it closes.
                        new ReportEditForm
                        {
                            textEdit2 =
                            {
                                Text = text
                            },
                            ReportCategory = this.bblb
                        }.ShowDialog();
                        if (PublicXg.name != "")
                        {
                            TreeNode treeNode2 = treeNode.Nodes.Add(PublicXg.name);
                            treeNode2.ForeColor = Color.Blue;
                            // The new leaf gets its Tag from PublicXg.TargetId. Every other
                            // handler parses Tag with Convert.ToInt32, so that value must be
                            // numeric.
                            treeNode2.Tag = PublicXg.TargetId;
                            // The table node is expanded so the new leaf is visible. The leaf is
                            // not selected, so the designer does not load it until the user clicks
                            // it.
                            treeNode.ExpandAll();
                            treeNode2.Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens ReportEditForm in edit mode for the selected report leaf. It first confirms that
        /// the report's row still exists, and it updates only the leaf's text if the dialog reports
        /// a new name.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            int num = 0;
            if (this.bblb == "")
            {
                CommonUtil.msginfo("请选择需要修改的报表！");
            }
            else
            {
                if (this.tv1.SelectedNode == null)
                {
                    CommonUtil.msginfo("请选择需要修改的报表！");
                }
                else
                {
                    if (this.tv1.SelectedNode.Text == "学籍管理" || this.tv1.SelectedNode.Text == "成绩管理" || this.tv1.SelectedNode.Text == "教师管理" || this.tv1.SelectedNode.Text == "招生管理")
                    {
                        CommonUtil.msginfo("请选择需要修改的报表！");
                    }
                    else
                    {
                        // A table node is rejected as well, so only a report leaf reaches the
                        // lookup below.
                        if (this.tv1.SelectedNode.Parent.Text == "学籍管理" || this.tv1.SelectedNode.Parent.Text == "成绩管理" || this.tv1.SelectedNode.Parent.Text == "教师管理" || this.tv1.SelectedNode.Parent.Text == "招生管理")
                        {
                            CommonUtil.msginfo("请选择需要修改的报表！");
                        }
                        else
                        {
                            num = Convert.ToInt32(this.tv1.SelectedNode.Tag.ToString());
                            Tbbb tbbb = new Tbbb();
                            // This overload takes a column list and a condition. Only the
                            // existence of a row is checked here, and the dialog itself receives
                            // the ID through reportEditForm.id.
                            DataSet list = tbbb.GetList("id,报表名称,报表描述,使用,表名,报表类别,文件,学籍表格窗口显示,学籍卡片窗口显示,学籍变动入窗口显示,学籍变动出窗口显示,招生窗口显示", " id=" + num);
                            DataTable dataTable = list.Tables[0];
                            // The row may already have been deleted elsewhere, so an empty result
                            // is reported instead of opening the editor.
                            if (dataTable.Rows.Count == 0)
                            {
                                CommonUtil.msginfo("当前选择的报表已不存在！");
                            }
                            else
                            {
                                // The selected node is captured before the dialog opens so that
                                // the rename is applied to the same leaf afterwards.
                                TreeNode selectedNode = this.tv1.SelectedNode;
                                ReportEditForm reportEditForm = new ReportEditForm();
                                reportEditForm.IsEditMode = true;
                                reportEditForm.ReportCategory = this.bblb;
                                reportEditForm.id = num;
                                // This shared flag is reset to false before the dialog opens.
                                PublicXg.IsEditing = false;
                                // The dialog is expected to set PublicXg.name when a rename is
                                // saved. Only the node text is updated here, not the loaded
                                // layout.
                                PublicXg.name = "";
                                reportEditForm.ShowDialog();
                                if (PublicXg.name != "")
                                {
                                    selectedNode.Text = PublicXg.name;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected report leaf after confirmation. Unlike the new and edit handlers,
        /// it does not check bblb, and it relies only on the depth tests.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            int num = 0;
            string text = "";
            if (this.tv1.SelectedNode == null)
            {
                CommonUtil.msginfo("请选择需要修删除的报表！");
            }
            else
            {
                if (this.tv1.SelectedNode.Text == "学籍管理" || this.tv1.SelectedNode.Text == "成绩管理" || this.tv1.SelectedNode.Text == "教师管理" || this.tv1.SelectedNode.Text == "招生管理")
                {
                    CommonUtil.msginfo("请选择需要删除的报表！");
                }
                else
                {
                    if (this.tv1.SelectedNode.Parent.Text == "学籍管理" || this.tv1.SelectedNode.Parent.Text == "成绩管理" || this.tv1.SelectedNode.Parent.Text == "教师管理" || this.tv1.SelectedNode.Parent.Text == "招生管理")
                    {
                        CommonUtil.msginfo("请选择需要删除的报表！");
                    }
                    else
                    {
                        num = Convert.ToInt32(this.tv1.SelectedNode.Tag.ToString());
                        text = this.tv1.SelectedNode.Text;
                        // The database row is deleted first and then the tree node is removed.
                        // Nothing is removed if the user declines.
                        if (CommonUtil.Confirm("请问你是否要删除报表【" + text + "】?"))
                        {
                            Tbbb tbbb = new Tbbb();
                            // Deletes the report row by ID. The tree node is removed only after
                            // this call returns.
                            tbbb.Delete(num);
                            CommonUtil.msginfo("删除报表成功！");
                            this.tv1.SelectedNode.Remove();
                        }
                    }
                }
            }
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Previews the selected report leaf. It maps the leaf's area and table to the short area
        /// name, a physical table and an ID field, builds a top-N query and hands everything to
        /// printzdybb. Only the ID, query and settings are passed, not this.report, so designer
        /// edits that have not been saved are not part of the preview.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            int num = 0;
            string gzzd = "";
            string bblb = "";
            string text = "";
            if (this.tv1.SelectedNode != null)
            {
                // These nested negations are the same leaf test used elsewhere: the node is
                // neither an area root nor a table node.
                if (!(this.tv1.SelectedNode.Text == "学籍管理" || this.tv1.SelectedNode.Text == "成绩管理"))
                {
                    if (!(this.tv1.SelectedNode.Text == "教师管理"))
                    {
                        if (!(this.tv1.SelectedNode.Text == "招生管理"))
                        {
                            if (!(this.tv1.SelectedNode.Parent.Text == "学籍管理" || this.tv1.SelectedNode.Parent.Text == "成绩管理"))
                            {
                                if (!(this.tv1.SelectedNode.Parent.Text == "教师管理"))
                                {
                                    if (!(this.tv1.SelectedNode.Parent.Text == "招生管理"))
                                    {
                                        num = Convert.ToInt32(this.tv1.SelectedNode.Tag.ToString());
                                        string text2 = this.tv1.SelectedNode.Text;
                                        // This handler finds the area from the grandparent's text,
                                        // unlike tv1_AfterSelect.
                                        bblb = this.tv1.SelectedNode.Parent.Parent.Text;
                                        text = this.tv1.SelectedNode.Parent.Text;
                                        // Table text with no entry in this mapping passes through
                                        // unchanged as the table name. Under 成绩, the table is
                                        // always tbcj.
                                        if (bblb == "学籍管理")
                                        {
                                            bblb = "学籍";
                                            // StudentIdField is set only for 学籍 (学籍号) and 教师 (编号).
                                            // For other areas it stays empty.
                                            gzzd = "学籍号";
                                            if (text == "学籍")
                                            {
                                                text = "tbxj";
                                            }
                                        }
                                        if (bblb == "成绩管理")
                                        {
                                            bblb = "成绩";
                                            text = "tbcj";
                                        }
                                        if (bblb == "教师管理")
                                        {
                                            bblb = "教师";
                                            gzzd = "编号";
                                            if (text == "教师")
                                            {
                                                text = "tbjs";
                                            }
                                        }
                                        if (bblb == "招生管理")
                                        {
                                            bblb = "招生";
                                            if (text == "招生")
                                            {
                                                text = "tbzs";
                                            }
                                            if (text == "招生收费")
                                            {
                                                text = "tbsfjl";
                                            }
                                        }
                                        // A report whose Tag parses to 0 is not previewed.
                                        if (num != 0)
                                        {
                                            // printzdybb receives all of its inputs through the
                                            // properties set below, before print is called.
                                            printzdybb printzdybb = new printzdybb();
                                            string querySQL = "";
                                            // The preview row count comes from bbrows. For
                                            // example, bbrows = 30 under 学籍 gives "select top 30 *
                                            // from tbxj", and bbrows = 0 gives "select top 2 *
                                            // from tbxj".
                                            if (this.bbrows > 0)
                                            {
                                                querySQL = string.Concat(new object[]
													{
														"select top ",
														this.bbrows,
														" * from ",
														text
													});
                                            }
                                            else
                                            {
                                                querySQL = "select top 2 * from " + text;
                                            }
                                            // bbrows is the value last loaded in tv1_AfterSelect,
                                            // so preview reflects the most recently selected
                                            // report's row setting.
                                            printzdybb.bbrowcount = this.bbrows;
                                            printzdybb.StudentIdField = gzzd;
                                            // The report ID is passed as a string.
                                            printzdybb.bbid = num.ToString();
                                            printzdybb.ReportCategory = bblb;
                                            printzdybb.QuerySQL = querySQL;
                                            printzdybb.print(false, false);
                                        }
                                        // After a leaf has been handled, the method ends here
                                        // whether or not a preview was shown.
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the page orientation of the loaded report. Yes in the confirm box selects
        /// landscape, and No selects portrait. tbname must be set, so a report leaf must have been
        /// loaded.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // 页面设置：纸张方向随报表保存，打印时按设计纸张打印
            if (this.tbname != "")
            {
                // With PrintAsDesignPaper set, printing uses the paper settings stored in the
                // report rather than the printer defaults.
                this.report.PrintAsDesignPaper = true;
                this.report.DesignPaperOrientation = CommonUtil.Confirm("是否横向打印？(选择“否”为纵向)") ? grproLib.GRPaperOrientation.grpoLandscape : grproLib.GRPaperOrientation.grpoPortrait;
                // The report is reassigned so the designer reflects the new orientation. The
                // setting is stored only when the report is next saved.
                this.axGRDesigner1.Report = this.report;
            }
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            this.axGRDesigner1.AsFormUI = false;
            this.toolStripButton4.Checked = false;
        }

        /// <summary>
        /// Saves the designer's current layout as the template of the selected report leaf. The
        /// report is written to the temp .grf file and then that file is stored in the database
        /// under the leaf's ID. Because the ID comes from the current selection, the stored layout
        /// is whatever the designer holds at that moment.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            int num = 0;
            if (this.tv1.SelectedNode != null)
            {
                if (!(this.tv1.SelectedNode.Text == "学籍管理"))
                {
                    if (!(this.tv1.SelectedNode.Text == "成绩管理"))
                    {
                        if (!(this.tv1.SelectedNode.Text == "教师管理"))
                        {
                            if (!(this.tv1.SelectedNode.Text == "招生管理"))
                            {
                                if (!(this.tv1.SelectedNode.Parent.Text == "学籍管理"))
                                {
                                    if (!(this.tv1.SelectedNode.Parent.Text == "成绩管理"))
                                    {
                                        if (!(this.tv1.SelectedNode.Parent.Text == "教师管理"))
                                        {
                                            if (!(this.tv1.SelectedNode.Parent.Text == "招生管理"))
                                            {
                                                num = Convert.ToInt32(this.tv1.SelectedNode.Tag.ToString());
                                                string text = this.tv1.SelectedNode.Text;
                                                string text2 = AppDomain.CurrentDomain.BaseDirectory.ToString() + "\\\\temp";
                                                if (!Directory.Exists(text2))
                                                {
                                                    Directory.CreateDirectory(text2);
                                                }
                                                // The file name comes from the report's display
                                                // text, so it is the same path that tv1_AfterSelect
                                                // writes when loading this report.
                                                string text3 = text2 + "\\" + text + ".grf";
                                                // If the old temp file cannot be removed, the save
                                                // stops and reports an error. Nothing is written to
                                                // the database in that case.
                                                if (!CommonUtil.DelFile(text3))
                                                {
                                                    CommonUtil.msgerr("保存失败   " + text);
                                                }
                                                else
                                                {
                                                    // Designer edits are committed to the report object
                                                    // before it is written to file.
                                                    this.axGRDesigner1.Post();
                                                    // The connection and query are blanked so the stored
                                                    // template carries no data source. Preview supplies
                                                    // its own QuerySQL at print time.
                                                    this.report.ConnectionString = "";
                                                    this.report.DetailGrid.Recordset.ConnectionString = "";
                                                    this.report.DetailGrid.Recordset.QuerySQL = "";
                                                    // The template is written to file only after Post
                                                    // and after the connection settings are cleared.
                                                    this.report.SaveToFile(text3);
                                                    Tbbb tbbb = new Tbbb();
                                                    // The template file at this path is stored in the
                                                    // database against report ID num.
                                                    tbbb.savephoto(text3, num);
                                                    // The title bar shows that the save finished, in
                                                    // addition to the message box below.
                                                    this.Text = "自定义报表设计————当前报表已保存到数据库中";
                                                    TimerCloseMsg.StartKiller();
                                                    CommonUtil.msginfo("保存成功！");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Opens the help topic for custom table and card reports.
        /// </summary>
        private void 帮助LToolStripButton_Click(object sender, EventArgs e)
        {
            CommonUtil.showhelp("自定义表格卡片类报表");
        }

        private void toolStripButton6_Click_1(object sender, EventArgs e)
        {
            // tbname is set only when a report leaf was loaded. Rebinding replaces the field list
            // with the table's current columns and keeps the rest of the layout.
            if (this.tbname != "" && this.report != null)
            {
                // addzd removes all fields and re-adds them from the table's current columns.
                // Report parts bound to column names that no longer exist lose their field.
                this.addzd(this.tbname, this.report);
                this.axGRDesigner1.Report = this.report;
            }
        }

        /// <summary>
        /// The designer container is disposed before the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form. The tree panel with the new, edit, delete and exit buttons is docked
        /// left, then a splitter, then the designer panel, which has the save, rebind, page setup,
        /// preview and help buttons and fills the rest. The two viewer controls are created hidden.
        /// The 重新绑定字段 button is wired to toolStripButton6_Click_1, and the tree's AfterSelect and
        /// the form's Load events are hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmzdybb));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tv1 = new System.Windows.Forms.TreeView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.axGRPrintViewer1 = new AxgrproLib.AxGRPrintViewer();
            this.axGRDisplayViewer1 = new AxgrproLib.AxGRDisplayViewer();
            this.axGRDesigner1 = new AxgrdesLib.AxGRDesigner();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.帮助LToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRPrintViewer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDesigner1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.tv1);
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(217, 468);
            this.panel1.TabIndex = 12;
            this.tv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv1.Location = new System.Drawing.Point(0, 35);
            this.tv1.Name = "tv1";
            this.tv1.Size = new System.Drawing.Size(213, 429);
            this.tv1.TabIndex = 60;
            this.tv1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv1_AfterSelect);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.toolStripButton1,
				this.toolStripButton2,
				this.toolStripButton5,
				this.toolStripButton7
			});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new System.Drawing.Size(213, 35);
            this.toolStrip2.TabIndex = 59;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStripButton1.Image = (System.Drawing.Image)global::calnotra.Properties.Resources.Icon0129;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(57, 32);
            this.toolStripButton1.Text = "新建报表";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            this.toolStripButton2.Image = (System.Drawing.Image)global::calnotra.Properties.Resources.Icon0030;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(57, 32);
            this.toolStripButton2.Text = "修改报表";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton2.ToolTipText = "修改报表";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            this.toolStripButton5.Image = (System.Drawing.Image)global::calnotra.Properties.Resources.Icon0004;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(57, 32);
            this.toolStripButton5.Text = "删除报表";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            this.toolStripButton7.Image = (System.Drawing.Image)global::calnotra.Properties.Resources.exit;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(33, 32);
            this.toolStripButton7.Text = "退出";
            this.toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            this.splitter1.Location = new System.Drawing.Point(217, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(5, 468);
            this.splitter1.TabIndex = 13;
            this.splitter1.TabStop = false;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.axGRPrintViewer1);
            this.panel2.Controls.Add(this.axGRDisplayViewer1);
            this.panel2.Controls.Add(this.axGRDesigner1);
            this.panel2.Controls.Add(this.toolStrip1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(222, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(575, 468);
            this.panel2.TabIndex = 14;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            this.axGRPrintViewer1.Enabled = true;
            this.axGRPrintViewer1.Location = new System.Drawing.Point(255, 145);
            this.axGRPrintViewer1.Name = "axGRPrintViewer1";
            this.axGRPrintViewer1.OcxState = (System.Windows.Forms.AxHost.State)componentResourceManager.GetObject("axGRPrintViewer1.OcxState");
            this.axGRPrintViewer1.Size = new System.Drawing.Size(192, 192);
            this.axGRPrintViewer1.TabIndex = 15;
            this.axGRPrintViewer1.Visible = false;
            this.axGRDisplayViewer1.Enabled = true;
            this.axGRDisplayViewer1.Location = new System.Drawing.Point(46, 145);
            this.axGRDisplayViewer1.Name = "axGRDisplayViewer1";
            this.axGRDisplayViewer1.OcxState = (System.Windows.Forms.AxHost.State)componentResourceManager.GetObject("axGRDisplayViewer1.OcxState");
            this.axGRDisplayViewer1.Size = new System.Drawing.Size(192, 192);
            this.axGRDisplayViewer1.TabIndex = 14;
            this.axGRDisplayViewer1.Visible = false;
            this.axGRDesigner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axGRDesigner1.Enabled = true;
            this.axGRDesigner1.Location = new System.Drawing.Point(0, 35);
            this.axGRDesigner1.Name = "axGRDesigner1";
            this.axGRDesigner1.OcxState = (System.Windows.Forms.AxHost.State)componentResourceManager.GetObject("axGRDesigner1.OcxState");
            this.axGRDesigner1.Size = new System.Drawing.Size(573, 431);
            this.axGRDesigner1.TabIndex = 13;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.toolStripButton8,
				this.toolStripSeparator4,
				this.toolStripButton6,
				this.toolStripSeparator1,
				this.toolStripButton3,
				this.toolStripButton4,
				this.帮助LToolStripButton
			});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(573, 35);
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripButton8.Image = (System.Drawing.Image)global::calnotra.Properties.Resources.Icon0100;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(57, 32);
            this.toolStripButton8.Text = "保存报表";
            this.toolStripButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 35);
            this.toolStripButton6.Image = (System.Drawing.Image)global::calnotra.Properties.Resources.Icon0130;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(81, 32);
            this.toolStripButton6.Text = "重新绑定字段";
            this.toolStripButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click_1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            this.toolStripButton3.Image = (System.Drawing.Image)global::calnotra.Properties.Resources.Icon0130;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(57, 32);
            this.toolStripButton3.Text = "页面设置";
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            this.toolStripButton4.Image = (System.Drawing.Image)global::calnotra.Properties.Resources.Icon0200;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(33, 32);
            this.toolStripButton4.Text = "预览";
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton4.ToolTipText = "预览前请选保存再说";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            this.帮助LToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.帮助LToolStripButton.ForeColor = System.Drawing.Color.Black;
            this.帮助LToolStripButton.Image = (System.Drawing.Image)global::calnotra.Properties.Resources.Icon0809;
            this.帮助LToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.帮助LToolStripButton.Name = "帮助LToolStripButton";
            this.帮助LToolStripButton.Size = new System.Drawing.Size(51, 32);
            this.帮助LToolStripButton.Text = "帮助(&H)";
            this.帮助LToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.帮助LToolStripButton.Click += new System.EventHandler(this.帮助LToolStripButton_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(797, 468);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.splitter1);
            base.Controls.Add(this.panel1);
            base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = true;
            base.MinimizeBox = true;
            base.Name = "frmzdybb";
            this.Text = "自定义报表设计";
            base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmzdybb_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRPrintViewer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDesigner1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
