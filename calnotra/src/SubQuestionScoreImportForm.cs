/*
 * Builds each student's large-question scores for the open score book by summing their
 * sub-question scores. On Import, add mode first asks to clear existing data, deletes it, and then
 * creates one large-question row per student per subject from the sub-question table. Both modes
 * then match each large-question row to a sub-question row by the column chosen in the combo box.
 * For each large question, they sum the sub-question columns in that question's range and send
 * every resulting update statement in one call. OpenedScoreBook must be set before Import, because
 * its id, subjects, 届别 and 年级 drive every query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace calnotra {
    public partial class SubQuestionScoreImportForm:Form {
        public SubQuestionScoreImportForm() {
            InitializeComponent();
        }
        public ScoreTables.ScoreTableInfo OpenedScoreBook = new ScoreTables.ScoreTableInfo();
        
        private void SubQuestionScoreImportForm_Load(object sender, EventArgs e) {
            // Selecting the first item makes comboBox1.Text a real column name from the start,
            // since dr uses that text as the column that matches rows between the two tables.
            comboBox1.SelectedIndex = 0;
        }
        private void simpleButton8_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void simpleButton2_Click(object sender, EventArgs e) {
            if (radioButton3.Checked) {
                // Declining this prompt cancels the whole import, not just the clearing step.
                if (!CommonUtil.Confirm("请问导入前是否要清空之前的数据？")) {
                    return;
                }
                Bririnor.BLL.LargeQuestionScoreTable bll = new Bririnor.BLL.LargeQuestionScoreTable();
                bll.DeleteCjb(this.OpenedScoreBook.id);
            }
            dr();
        }
        private void dr() {
            // Subjects are stored comma-separated; the loop removes only the last "总分" entry
            // because it breaks after the first match from the end.
            List<string> lstkm = OpenedScoreBook.科目.Split(',').ToList();
            for (int i=lstkm.Count - 1;i>=0;i--) {
                if (lstkm[i]=="总分") {
                    lstkm.RemoveAt(i); break;
                }
            }
            if (lstkm.Count == 0) { return; }
            string sj = comboBox1.Text;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            Bririnor.BLL.Tbcjxt tb = new Bririnor.BLL.Tbcjxt();
            Bririnor.BLL.LargeQuestionScoreTable tc = new Bririnor.BLL.LargeQuestionScoreTable();
            if (radioButton3.Checked) {
                progressBar1.Maximum = lstkm.Count;
                for (int i = 0; i < lstkm.Count; i++) {
                    // Quotes are doubled so that a subject name containing an apostrophe stays
                    // inside the SQL string literal.
                    ds = tb.GetList(" 父id=" + OpenedScoreBook.id + " and 科目='" + lstkm[i].Replace("'", "''") + "'");
                    dt = ds.Tables[0];
                    groupControl3.Text = "正在导入" + lstkm[i] + "学生信息";
                    for (int j = 0; j < dt.Rows.Count; j++) {
                        tc.GetColumn(lstkm[0], OpenedScoreBook.id);
                        tc.htdata["届别"] = OpenedScoreBook.届别;
                        tc.htdata["年级"] = OpenedScoreBook.年级;
                        tc.htdata["父id"] = OpenedScoreBook.id;
                        tc.htdata["科目"] = lstkm[i];
                        tc.htdata["姓名"] = dt.Rows[j]["姓名"].ToString();
                        tc.htdata["学生类别"] = dt.Rows[j]["学生类别"].ToString();
                        tc.htdata["考号"] = dt.Rows[j]["考号"].ToString();
                        tc.htdata["学籍号"] = dt.Rows[j]["学籍号"].ToString();
                        tc.htdata["班级"] = dt.Rows[j]["班级"].ToString();
                        tc.AddCj();
                    }
                    progressBar1.Value = i + 1;
                    // Lets the progress bar and the group title repaint while this loop holds the
                    // UI thread.
                    Application.DoEvents();
                }
            }
            // In modify mode these are the existing rows, kept as they are; only the t columns of
            // matched rows are rewritten below.
            ds = tc.GetList(" 父id=" + OpenedScoreBook.id,"id,学籍号,考号,科目");
            DataView dv = new DataView(ds.Tables[0]);
            //取小题表里的内容
            ds = tb.GetList("父id=" + OpenedScoreBook.id);
            DataView dvsrc = new DataView(ds.Tables[0]);
            DataTable dtsrc = new DataTable();
            double xt = 0;
            string zf = "";
            List<string> lstupdt = new List<string>();
            // Built from the same list after "总分" was removed, so lstdtsl[i] is the question
            // count, as text, for lstkm[i].
            List<string> lstdtsl = getdtsl(lstkm); //获取大题的数量
            for (int i=0;i<lstkm.Count;i++) {
                dv.RowFilter = "科目='" + lstkm[i] + "'";
                dt = dv.ToTable();
                dvsrc.RowFilter = " 科目='" + lstkm[i] + "'";
                dtsrc = dvsrc.ToTable();
                int ksj = 0;
                int zzj = 0;
                List<string> lstxtrg = getxtfw(lstkm[i]);
                for (int j = 0; j < dt.Rows.Count; j++ ) {
                    string sql = "update tbcjdt set ";
                    string snr = "";
                    for (int k=0;k<dtsrc.Rows.Count;k++) {
                        // Only the first sub-question row with the same key value is used, because
                        // the break after the question loop stops the search.
                        if (dt.Rows[j][sj].ToString() == dtsrc.Rows[k][sj].ToString()) {
                            for (int m = 1; m <= Convert.ToInt32(lstdtsl[i]); m++ ) {
                                // A range of "3-5" gives ksj=3 and zzj=5, and "7" gives 7 to 7;
                                // any non-numeric part or a range with three parts leaves 0, which
                                // the l>0 check skips.
                                string[] dtrgs = lstxtrg[m-1].Split('-');
                                ksj = 0; zzj = 0;
                                if (dtrgs.Length == 1) {
                                    if (CommonUtil.IsNumber(dtrgs[0])) {
                                        ksj = Convert.ToInt32(dtrgs[0]); zzj = ksj;
                                    }
                                } else if (dtrgs.Length == 2) {
                                    if (CommonUtil.IsNumber(dtrgs[0])) {
                                        ksj = Convert.ToInt32(dtrgs[0]);
                                    }
                                    if (CommonUtil.IsNumber(dtrgs[1])) {
                                        zzj = Convert.ToInt32(dtrgs[1]);
                                    }
                                }
                                // -1 means no non-empty score was found, so empty cells are
                                // skipped rather than counted as zero; for example, T3=2, T4 empty
                                // and T5=4 give xt=6.
                                xt = -1;
                                for (int l = ksj; l <= zzj; l++ ) {
                                    if (l > 0) {
                                        zf = dtsrc.Rows[k]["T" + l.ToString()].ToString();
                                        if (zf != "") {
                                            if (xt == -1) { xt = 0; }
                                            xt += Convert.ToDouble(zf);
                                        }
                                    }
                                }
                                // Questions with no scores are left out of the statement, so m=1
                                // with 8.5, m=2 empty and m=3 with 12 give "t1=8.5,t3=12".
                                if (xt>=0) {
                                    if (snr == "") {
                                        snr = "t" + m.ToString() + "=" + xt.ToString();
                                    } else {
                                        snr = snr + ",t" + m.ToString() + "=" + xt.ToString();
                                    }
                                }
                            }
                            break;
                        }
                    }
                    // A student with no matching sub-question row, or with no scores at all, gets
                    // no statement and keeps their current values.
                    if (snr != "") {
                        lstupdt.Add(sql + snr + " where id=" + dt.Rows[j]["id"].ToString());
                    }
                }
            }
            // Every subject's statements are collected first and passed together in a single call.
            tc.update(lstupdt);
            CommonUtil.msginfo("从小题导入学生大题成绩成功!");
        }
        /// <summary>
        /// Returns the 小题范围 text of each large-question setting for the subject, in the order the
        /// rows come back; entry m-1 is used as the range of question m.
        /// </summary>
        private List<string> getxtfw(string km) {
            List<string> lst = new List<string>();
            Bririnor.BLL.LargeQuestionSettings tb = new Bririnor.BLL.LargeQuestionSettings();
            DataSet ds = tb.GetList(" 父id=" + OpenedScoreBook.id + " and 科目='" + km.Replace("'", "''") + "'");
            DataTable dt = ds.Tables[0];
            for (int i=0;i<dt.Rows.Count;i++) {
                lst.Add(dt.Rows[i]["小题范围"].ToString());
            }
            return lst;
        }
        /// <summary>
        /// Counts the large-question settings for each subject and returns the counts as strings,
        /// at the same index as the subject in the given list.
        /// </summary>
        private List<string> getdtsl(List<string> lst) {
            List<string> lstkml = new List<string>();
            Bririnor.BLL.LargeQuestionSettings tb = new Bririnor.BLL.LargeQuestionSettings();
            for (int i=0;i<lst.Count;i++) {
                lstkml.Add(tb.GetListCount(" 父id=" + OpenedScoreBook.id + " and 科目='" + lst[i].Replace("'", "''") + "'").ToString());
            }
            return lstkml;
        }
    }
}
