/*
 * Previews a report whose Grid++ template is stored as a blob in the database. print reads the
 * main template for bbid, writes it to a temporary .grf file, loads and deletes it, and binds the
 * detail grid to QuerySQL. It also hooks bb_ProcessBegin to pad the grid with blank rows up to
 * bbrowcount. When StudentIdField and QuerySQL are both set, zbb loads up to ten subreport
 * templates into the fixed SubReport1..10 slots. It fills each one with rows keyed by the ids from
 * the main query and pads it to the row count read by getzbbsjl. Set bbid, ReportCategory,
 * QuerySQL and bbrowcount before calling print.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
namespace calnotra
{
    class printzdybb
    {
        #region zbb
        /// <summary>
        /// Target row count for subreport slots 1-10, set by getzbbsjl from the Tbbbzbb rows in
        /// returned order. A slot with no row keeps its earlier value, which is 0 on a new
        /// instance.
        /// </summary>
        private int zbb1sl;
        private int zbb2sl;
        private int zbb3sl;
        private int zbb4sl;
        private int zbb5sl;

      

        private int zbb6sl;
        private int zbb7sl;
        private int zbb8sl;
        private int zbb9sl;
        private int zbb10sl;
        #endregion

        /// <summary>
        /// Minimum record count for the main detail grid; 0 or less adds no blank rows.
        /// </summary>
        public int bbrowcount;

        /// <summary>
        /// 获取主报表结构
        /// </summary>
        /// <returns></returns>
        private DataTable getzbbjh()
        {
            // Gets the subreport templates for this report and category; zbb reads their 报表名称, 文件
            // and 表名 columns.
            Bririnor.BLL.Tbbb bll = new Bririnor.BLL.Tbbb();
            DataSet ds = bll.GetzbbList(bbid, ReportCategory);
            DataTable dt1 = ds.Tables[0];
            return dt1;
        }
        /// <summary>
        /// 获取子报表数据量
        /// </summary>
        /// <returns></returns>
        private DataTable getzbbsjl()
        {
            // Row i of the result sets zbb(i+1)sl, so the query's row order decides which slot
            // gets which count. Rows after the tenth are ignored. For example, 数据量 values "5", ""
            // and "12" give zbb1sl=5, zbb2sl=0 and zbb3sl=12. Text that is not a number makes
            // Convert.ToInt32 throw.
            Bririnor.BLL.Tbbbzbb bll = new Bririnor.BLL.Tbbbzbb();
            int parentId;
            // A non-numeric bbid parses to 0, so the filter becomes 父id=0. Parsing to an int keeps
            // the filter text numeric.
            int.TryParse(bbid, out parentId);
            DataSet ds = bll.GetList(" 父id=" + parentId);
            DataTable dt1 = ds.Tables[0];
            for (int i = 0; i < dt1.Rows.Count; i++)
            {

                if( i+1==1)
                { 
                    // DBNull.ToString() is "", so a null 数据量 also maps to 0.
                    if (dt1.Rows[i]["数据量"].ToString() == "")
                    {
                        zbb1sl = 0;
                    }
                    else
                    {
                        zbb1sl = Convert.ToInt32(dt1.Rows[i]["数据量"]);
                    }
                }
                if (i + 1 == 2)
                {
                    if (dt1.Rows[i]["数据量"].ToString() == "")
                    {
                        zbb2sl = 0;
                    }
                    else
                    {
                        zbb2sl = Convert.ToInt32(dt1.Rows[i]["数据量"]);
                    }
                }
                if (i + 1 == 3)
                {
                    if (dt1.Rows[i]["数据量"].ToString() == "")
                    {
                        zbb3sl = 0;
                    }
                    else
                    {
                        zbb3sl = Convert.ToInt32(dt1.Rows[i]["数据量"]);
                    }
                }
                if (i + 1 == 4)
                {
                    if (dt1.Rows[i]["数据量"].ToString() == "")
                    {
                        zbb4sl = 0;
                    }
                    else
                    {
                        zbb4sl = Convert.ToInt32(dt1.Rows[i]["数据量"]);
                    }
                }
                if (i + 1 == 5)
                {
                    if (dt1.Rows[i]["数据量"].ToString() == "")
                    {
                        zbb5sl = 0;
                    }
                    else
                    {
                        zbb5sl = Convert.ToInt32(dt1.Rows[i]["数据量"]);
                    }
                }
                if (i + 1 == 6)
                {
                    if (dt1.Rows[i]["数据量"].ToString() == "")
                    {
                        zbb6sl = 0;
                    }
                    else
                    {
                        zbb6sl = Convert.ToInt32(dt1.Rows[i]["数据量"]);
                    }
                }
                if (i + 1 == 7)
                {
                    if (dt1.Rows[i]["数据量"].ToString() == "")
                    {
                        zbb7sl = 0;
                    }
                    else
                    {
                        zbb7sl = Convert.ToInt32(dt1.Rows[i]["数据量"]);
                    }
                }
                if (i + 1 == 8)
                {
                    if (dt1.Rows[i]["数据量"].ToString() == "")
                    {
                        zbb8sl = 0;
                    }
                    else
                    {
                        zbb8sl = Convert.ToInt32(dt1.Rows[i]["数据量"]);
                    }
                }
                if (i + 1 == 9)
                {
                    if (dt1.Rows[i]["数据量"].ToString() == "")
                    {
                        zbb9sl = 0;
                    }
                    else
                    {
                        zbb9sl = Convert.ToInt32(dt1.Rows[i]["数据量"]);
                    }
                }
                if (i + 1 == 10)
                {
                    if (dt1.Rows[i]["数据量"].ToString() == "")
                    {
                        zbb10sl = 0;
                    }
                    else
                    {
                        zbb10sl = Convert.ToInt32(dt1.Rows[i]["数据量"]);
                    }
                }
            }
            return dt1;
        }
        /// <summary>
        /// 设置打印纸张方向
        /// </summary>
        /// <param name="paperorientation"></param>
        public void SetPaperorientation(bool paperorientation)
        {
            // When false, nothing is changed and the orientation saved in the loaded template
            // stays. Printer and design paper are set together so that PrintAsDesignPaper prints
            // on the same size and orientation it lays out.
            if (paperorientation==true)
            {
                report.Printer.PaperSize = 9;
                report.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoLandscape;
                report.PrintAsDesignPaper = true;
                report.DesignPaperSize = 9;
                report.DesignPaperOrientation = grproLib.GRPaperOrientation.grpoLandscape;
            }
        }
        /// <summary>
        /// Writes the 文件 blob of the first row with id=bbid that has one to a temp file in the
        /// working directory and returns its name. Returns "" when there is no such row or every
        /// blob is null.
        /// </summary>
        private string getbbmc()
        {
            Bririnor.BLL.Tbbb bll = new Bririnor.BLL.Tbbb();
            int reportId;
            int.TryParse(bbid, out reportId);
            DataSet ds = bll.GetList(" id=" + reportId);
            DataTable dt1 = ds.Tables[0];
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                if (dt1.Rows[i]["文件"] != DBNull.Value)
                {
                    // The name is the current time with spaces and date or time separators
                    // removed, so it changes only once per second.
                    string tempfilem = DateTime.Now.ToString().Replace(" ", "").Replace(":", "").Replace("-", "").Replace("/", "").Replace(@"\", "") + ".grf";
                    // FileMode.CreateNew throws if the file exists, so any file left from a call
                    // in the same second is removed first.
                    CommonUtil.DelFile(tempfilem);
                    byte[] content = null;
                    content = (byte[])dt1.Rows[i]["文件"];
                    FileStream fs = new FileStream(tempfilem, FileMode.CreateNew);
                    BinaryWriter w = new BinaryWriter(fs);
                    w.Write(content, 0, content.Length);
                    w.Close();
                    fs.Close();
                    w.Dispose();
                    fs.Dispose();
                    return tempfilem;
                }
            }
            return "";
        }

        /// <summary>
        /// Same temp-file naming as getbbmc. A null blob returns "" after still deleting any
        /// leftover file of that name.
        /// </summary>
        private string getzbbmc(byte[] File)
        {

            string tempfilem = DateTime.Now.ToString().Replace(" ", "").Replace(":", "").Replace("-", "").Replace("/", "").Replace(@"\", "") + ".grf";
            CommonUtil.DelFile(tempfilem);
            if (File != null)
            {
                FileStream fs = new FileStream(tempfilem, FileMode.CreateNew);
                BinaryWriter w = new BinaryWriter(fs);
                w.Write(File, 0, File.Length);
                w.Close();
                fs.Close();
                w.Dispose();
                fs.Dispose();
                return tempfilem;
            }

            return "";
        }

        /// <summary>
        /// 打印预览报表 bbid：载入库中的报表文件，按 QuerySQL 取数据，补足 bbrowcount 行；
        /// StudentIdField 不为空时按子报表设置(Tbbbzbb)载入子报表，取主报表各记录在子报表表中的数据，补足数据量行
        /// </summary>
        /// <param name="paperorientation">横向打印</param>
        /// <param name="modal">以对话框方式预览</param>
        public void print(bool paperorientation, bool modal)
        {
            string file = getbbmc();
            if (file == "")
            {
                CommonUtil.msginfo("报表文件不存在！");
                return;
            }
            // The template is read into the report object here, so the temp file can be deleted on
            // the next line.
            report.LoadFromFile(file);
            CommonUtil.DelFile(file);
            SetPaperorientation(paperorientation);
            if (report.DetailGrid != null)
            {
                // The detail grid runs QuerySQL itself over the application's connection string.
                // The ProcessBegin handler then pads the records it fetched.
                report.DetailGrid.Recordset.ConnectionString = Bririnor.DBUtility.PubConstant.GetConnectionString();
                report.DetailGrid.Recordset.QuerySQL = QuerySQL;
                report.ProcessBegin += bb_ProcessBegin;
            }
            // Subreports are built only when there is both an id field (default 学籍号) and a main
            // query.
            if (StudentIdField != "" && QuerySQL != "")
            {
                zbb();
            }
            report.PrintPreview(modal);
        }

        private void zbb()
        {
            // The order of sjl rows decides the slot index, and jh supplies the template for each
            // one by matching the name.
            DataTable sjl = getzbbsjl();
            DataTable jh = getzbbjh();
            grproLib.GridppReport[] zbbs = { SubReport1, SubReport2, SubReport3, SubReport4, SubReport5, SubReport6, SubReport7, SubReport8, SubReport9, SubReport10 };
            Action[] processBegin = { zbb1_ProcessBegin, zbb2_ProcessBegin, zbb3_ProcessBegin, zbb4_ProcessBegin, zbb5_ProcessBegin, zbb6_ProcessBegin, zbb7_ProcessBegin, zbb8_ProcessBegin, zbb9_ProcessBegin, zbb10_ProcessBegin };
            // The main query is run a second time here only to collect the ids that feed the
            // subreports. It is skipped when there are no subreport rows, and then the loop body
            // never runs.
            DataTable zb = sjl.Rows.Count > 0 ? Bririnor.DBUtility.DbHelperSQL.Query(QuerySQL).Tables[0] : null;
            for (int i = 0; i < sjl.Rows.Count && i < 10; i++)
            {
                foreach (DataRow bb in jh.Rows)
                {
                    // Names must match exactly. A slot with no matching template is neither loaded
                    // nor added.
                    if (bb["报表名称"].ToString() != sjl.Rows[i]["子报表名称"].ToString())
                    {
                        continue;
                    }
                    string zbbfile = getzbbmc((byte[])bb["文件"]);
                    zbbs[i].LoadFromFile(zbbfile);
                    CommonUtil.DelFile(zbbfile);
                    if (zbbs[i].DetailGrid != null)
                    {
                        string tb = bb["表名"].ToString();
                        // Maps the display names to table names, for example "教师" becomes "tbjs".
                        // Any other value is used as the table name as it stands.
                        tb = tb == "学籍" ? "tbxj" : tb == "教师" ? "tbjs" : tb == "招生" ? "tbzs" : tb == "招生收费" ? "tbsfjl" : tb;
                        grproLib.IGRRecordset rs = zbbs[i].DetailGrid.Recordset;
                        // If the main result has no StudentIdField column, no data is copied and
                        // the subreport only gets blank padding rows.
                        foreach (DataRow z in zb.Columns.Contains(StudentIdField) ? zb.Select() : new DataRow[0])
                        {
                            // The id is passed as a SQL parameter, while the table and column
                            // names are inserted into the text in brackets. One query runs for
                            // each main-report row.
                            DataTable dt = Bririnor.DBUtility.DbHelperSQL.Query("select * from [" + tb + "] where [" + StudentIdField + "]=@id",
                                new System.Data.SqlClient.SqlParameter("@id", z[StudentIdField])).Tables[0];
                            foreach (DataRow r in dt.Rows)
                            {
                                // Append opens a new record and only fields whose names match a
                                // column with a non-null value are copied. Post then commits the
                                // record, and fields with no match stay empty.
                                rs.Append();
                                foreach (grproLib.IGRField f in rs.Fields)
                                {
                                    if (dt.Columns.Contains(f.Name) && r[f.Name] != DBNull.Value)
                                    {
                                        f.Value = r[f.Name];
                                    }
                                }
                                rs.Post();
                            }
                        }
                        // Padding is called directly after filling, so it counts the rows just
                        // appended.
                        processBegin[i]();
                    }
                    // The slot is added to the main report even when its template has no detail
                    // grid.
                    report.SubReports.Add(zbbs[i]);
                    break;
                }
            }
        }

        public grproLib.GridppReport report = new grproLib.GridppReport();
        /// <summary>
        /// Fixed slots that zbb addresses by index 0-9 through its array.
        /// </summary>
        public grproLib.GridppReport SubReport1 = new grproLib.GridppReport();
        public grproLib.GridppReport SubReport2 = new grproLib.GridppReport();
        public grproLib.GridppReport SubReport3 = new grproLib.GridppReport();
        public grproLib.GridppReport SubReport4 = new grproLib.GridppReport();
        public grproLib.GridppReport SubReport5 = new grproLib.GridppReport();

        public grproLib.GridppReport SubReport6 = new grproLib.GridppReport();
        public grproLib.GridppReport SubReport7 = new grproLib.GridppReport();
        public grproLib.GridppReport SubReport8 = new grproLib.GridppReport();
        public grproLib.GridppReport SubReport9 = new grproLib.GridppReport();
        public grproLib.GridppReport SubReport10 = new grproLib.GridppReport();

        #region zbb对位
        /// <summary>
        /// Appends blank records until the count reaches zbb1sl. For example, 3 records and a
        /// target of 8 run i from 4 to 8 and add 5 rows. A count at or above the target adds none.
        /// </summary>
        private void zbb1_ProcessBegin()
        {
            int r = SubReport1.DetailGrid.Recordset.RecordCount;
            for (int i = r + 1; i <= zbb1sl; i++)
            {
                SubReport1.DetailGrid.Recordset.Append();
                SubReport1.DetailGrid.Recordset.Post();
            }
        }
        /// <summary>
        /// Attached to the main report's ProcessBegin event in print, and pads the detail grid the
        /// same way up to bbrowcount.
        /// </summary>
        private void bb_ProcessBegin()
        {
            int r = report.DetailGrid.Recordset.RecordCount;
            for (int i = r + 1; i <= bbrowcount; i++)
            {
                report.DetailGrid.Recordset.Append();
                report.DetailGrid.Recordset.Post();
            }
        }
        /// <summary>
        /// Same padding for slot 2 with zbb2sl. Slots 3-10 below follow the same pattern with their
        /// own counts.
        /// </summary>
        private void zbb2_ProcessBegin()
        {
            int r = SubReport2.DetailGrid.Recordset.RecordCount;
            for (int i = r + 1; i <= zbb2sl; i++)
            {
                SubReport2.DetailGrid.Recordset.Append();
                SubReport2.DetailGrid.Recordset.Post();
            }
        }
        private void zbb3_ProcessBegin()
        {
            int r = SubReport3.DetailGrid.Recordset.RecordCount;
            for (int i = r + 1; i <= zbb3sl; i++)
            {
                SubReport3.DetailGrid.Recordset.Append();
                SubReport3.DetailGrid.Recordset.Post();
            }
        }
        private void zbb4_ProcessBegin()
        {
            int r = SubReport4.DetailGrid.Recordset.RecordCount;
            for (int i = r + 1; i <= zbb4sl; i++)
            {
                SubReport4.DetailGrid.Recordset.Append();
                SubReport4.DetailGrid.Recordset.Post();
            }
        }
        private void zbb5_ProcessBegin()
        {
            int r = SubReport5.DetailGrid.Recordset.RecordCount;
            for (int i = r + 1; i <= zbb5sl; i++)
            {
                SubReport5.DetailGrid.Recordset.Append();
                SubReport5.DetailGrid.Recordset.Post();
            }
        }
        private void zbb6_ProcessBegin()
        {
            int r = SubReport6.DetailGrid.Recordset.RecordCount;
            for (int i = r + 1; i <= zbb6sl; i++)
            {
                SubReport6.DetailGrid.Recordset.Append();
                SubReport6.DetailGrid.Recordset.Post();
            }
        }
        private void zbb7_ProcessBegin()
        {
            int r = SubReport7.DetailGrid.Recordset.RecordCount;
            for (int i = r + 1; i <= zbb7sl; i++)
            {
                SubReport7.DetailGrid.Recordset.Append();
                SubReport7.DetailGrid.Recordset.Post();
            }
        }
        private void zbb8_ProcessBegin()
        {
            int r = SubReport8.DetailGrid.Recordset.RecordCount;
            for (int i = r + 1; i <= zbb8sl; i++)
            {
                SubReport8.DetailGrid.Recordset.Append();
                SubReport8.DetailGrid.Recordset.Post();
            }
        }
        private void zbb9_ProcessBegin()
        {
            int r = SubReport9.DetailGrid.Recordset.RecordCount;
            for (int i = r + 1; i <= zbb9sl; i++)
            {
                SubReport9.DetailGrid.Recordset.Append();
                SubReport9.DetailGrid.Recordset.Post();
            }
        }
        private void zbb10_ProcessBegin()
        {
            int r = SubReport10.DetailGrid.Recordset.RecordCount;
            for (int i = r + 1; i <= zbb10sl; i++)
            {
                SubReport10.DetailGrid.Recordset.Append();
                SubReport10.DetailGrid.Recordset.Post();
            }
        }
        #endregion

        public string Paramete1 = "";
        public string Paramete2 = "";
        public string Paramete3 = "";

        /// <summary>
        /// Passed to GetzbbList to choose which subreport templates belong to this report.
        /// </summary>
        public string ReportCategory = "";

        //报表id
        public string bbid = "";
        //查询SQL，用于报表自动索引功能
        public string QuerySQL = "";

        //报表指定字段
        public string StudentIdField = "学籍号";
    }

}
