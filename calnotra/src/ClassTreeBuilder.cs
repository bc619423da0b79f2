/*
 * Builds WinForms class-selection trees and lists from data-layer queries: a "全部" root sits over
 * cohort nodes, and each cohort node holds class nodes. AddManagedTree reads the current user
 * group's scope setting and picks the matching tree: every cohort, an explicit per-user
 * assignment, or the classes the user teaches, heads as homeroom, or both. Class rows are limited
 * to the term from userqx.getdqxq(). GetClassTable holds the class query that both the tree
 * builder and the checked-list builder use. Each caller-supplied value placed inside quotes in a
 * filter passes through EscapeSql first. Only AddAllClassNodes and AddManagedClassNodes clear the
 * tree; the other builders append to whatever is there.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Bririnor.BLL;


namespace calnotra
{
    class ClassTreeBuilder
    {
        /// <summary>
        /// 将届别列表加入到树控件
        /// </summary>
        /// <param name="tv"></param>
        public static void AddGradeNodes(TreeView tv)
        {
            //从接口加载届表
            Tbjb bll_jb = new Tbjb();

            DataSet ds = bll_jb.GetList("");

            DataTable dtjb = ds.Tables[0];

            //加入所有届别
            tv.Nodes.Add("全部");

            // Children attach to tv.Nodes[0], which is the "全部" node just added only when the tree
            // started empty; on a filled tree they go under the existing first root.
            TreeNode root = tv.Nodes[0];
            for (int a = 0; a < dtjb.Rows.Count; a++)
            {
                TreeNode ndb = root.Nodes.Add(dtjb.Rows[a]["名称"].ToString());
                // The tag keeps the cohort row's id as text, so a handler can get the id back from
                // the node; the node text is only the display name.
                ndb.Tag = dtjb.Rows[a]["id"].ToString();
            }

            tv.ExpandAll();
            // After ExpandAll, EnsureVisible scrolls back to the root so the cohort list is shown
            // from its top.
            tv.Nodes[0].EnsureVisible();


        }
        /// <summary>
        /// 将班列表加入到checklistbox;
        /// </summary>
        /// <param name="chk">Chklist</param>
        /// <param name="jb">届别名称</param>
        /// <param name="xq">学期</param>
        public static void AddClassItems(CheckedListBox chk, String jb, String xq, bool xszhbj)
        {

            // Items are appended, not replaced, so a caller that reloads must clear chk.Items
            // first; only 班级名称 is stored, so checked items are known by name alone.
            DataTable dtbj = GetClassTable(jb, xq, xszhbj);
            for (int b = 0; b < dtbj.Rows.Count; b++)
            {
                chk.Items.Add(dtbj.Rows[b]["班级名称"].ToString());
            }

        }
        /// <summary>
        /// 将班级列表加入到子节点
        /// </summary>
        /// <param name="nd">父节点</param>
        /// <param name="jb">届别名称</param>
        /// <param name="xq">学期</param>
        public static void AddClassNodes(TreeNode nd, String jb, String xq, bool xszhbj)
        {
            DataTable dtbj = GetClassTable(jb, xq, xszhbj);
            for (int b = 0; b < dtbj.Rows.Count; b++)
            {
                TreeNode neb = nd.Nodes.Add(dtbj.Rows[b]["班级名称"].ToString());
                // The tag is the row's 组合班级 text; when xszhbj is false, GetClassTable has already
                // dropped every row where that column is non-empty.
                neb.Tag = dtbj.Rows[b]["组合班级"].ToString();
            }
        }

        /// <summary>
        /// Returns the first table of the class query, filtered by the cohort id that
        /// ClassInfoService.getjbid looks up from the name jb and by term xq; with xszhbj false it
        /// adds a clause keeping only rows whose 组合班级 is empty or null.
        /// </summary>
        public static DataTable GetClassTable(String jb, String xq, bool xszhbj)
        {
            Tbbj bll_bj = new Tbbj();
            String where;
            if (!xszhbj)
            {
                where = "  父id=" + ClassInfoService.getjbid(jb) + " and 学期='" + EscapeSql(xq) + "'  and (len(组合班级)=0 or 组合班级 is null)";
            }
            else
            {
                where = "  父id=" + ClassInfoService.getjbid(jb) + " and 学期='" + EscapeSql(xq) + "'";
            }
            DataSet ds_bj = bll_bj.GetList(where);
            DataTable dtbj = ds_bj.Tables[0];
            return dtbj;
        }

        /// <summary>
        /// 显示全部届别班级结构
        /// </summary>
        /// <param name="tv"></param>
        public static void AddAllClassNodes(TreeView tv, bool by, bool xszhbj)
        {

            // The term is read once and passed to every cohort's class query, so all class nodes
            // come from the same term.
            String xq = userqx.getdqxq();

            tv.Nodes.Clear();

            // Clear runs first; BeginUpdate then holds repainting until EndUpdate at the end, so
            // adding every cohort and class redraws the control once.
            tv.BeginUpdate();

            //加载届别
            Tbjb bll_jb = new Tbjb();
            DataSet ds;
            // With by true, only cohorts whose 是否毕业 is '√' load; with false, only those whose mark
            // differs from '√' load.
            if (by)
            {
                ds = bll_jb.GetList(" 是否毕业='√'");
            }
            else
            {
                ds = bll_jb.GetList(" 是否毕业<>'√'");
            }
            DataTable dt_jb = ds.Tables[0];

            //将同一届的班级归在一组

            TreeNode rootqb = tv.Nodes.Add("全部");
            // The root's tag is the text "全部", which sets it apart from cohort tags ending in "jb"
            // and from class tags taken from 组合班级.
            rootqb.Tag = "全部";

            for (int a = 0; a < dt_jb.Rows.Count; a++)
            {
                TreeNode ndb = rootqb.Nodes.Add(dt_jb.Rows[a]["名称"].ToString() + "(" + dt_jb.Rows[a]["当前年级"].ToString() + ")");
                // Cohort tags get a "jb" suffix, so id 12 gives "12jb"; the text joins the name
                // and 当前年级, so name A with grade 3 shows "A(3)".
                ndb.Tag = dt_jb.Rows[a]["id"].ToString() + "jb";
                //加载班级

                AddClassNodes(ndb, dt_jb.Rows[a]["名称"].ToString(), xq, xszhbj);
                // Only the first cohort in query order is expanded; the others stay collapsed, and
                // afterwards only the root is expanded as well.
                if (a == 0)
                {
                    ndb.Expand();
                }
            }




            tv.Nodes[0].Expand();
            tv.Nodes[0].EnsureVisible();
            // EndUpdate must pair with the BeginUpdate above, or the control keeps holding its
            // redraws.
            tv.EndUpdate();

        }

        public static void AddManagedClassNodes(String zh, TreeView tv)
        {
            //加载本登陆用户管理范围界别班级
            Tbuserglfw bllglfw = new Tbuserglfw();
            DataSet dsglfw;
            // Top-level rows are those for user zh with a non-empty 管理届别; each such row's id is
            // the parent key of its class rows.
            dsglfw = bllglfw.GetList(" 名称='" + EscapeSql(zh) + "' and len(管理届别)>0");
            DataTable dtglfw = dsglfw.Tables[0];
            if (dtglfw.Rows.Count == 0)
            {
                // With no assignment rows, the method returns before clearing, so the tree already
                // shown stays as it was.
                return;
            }

            tv.Nodes.Clear();

            TreeNode rootglfw = tv.Nodes.Add("全部");

            for (int c = 0; c < dtglfw.Rows.Count; c++)
            {
                String gljb = dtglfw.Rows[c]["管理届别"].ToString();
                // Node text is the cohort name followed by ClassInfoService.getjblj(gljb) in
                // brackets; these nodes carry no tag.
                TreeNode nd = rootglfw.Nodes.Add(gljb + "(" + ClassInfoService.getjblj(gljb) + ")");
                String pid = dtglfw.Rows[c]["id"].ToString();
                //根据父id获取其下的班级
                dsglfw = bllglfw.GetList(" 父id=" + pid);
                // dsglfw is reused for the child query, but dtglfw already holds the outer table,
                // so the outer loop is unaffected.
                DataTable dtbj = dsglfw.Tables[0];
                for (int d = 0; d < dtbj.Rows.Count; d++)
                {
                    // Class nodes show 管理班级 as stored, with no tag and no duplicate check.
                    nd.Nodes.Add(dtbj.Rows[d]["管理班级"].ToString());
                }


            }



            tv.ExpandAll();
            tv.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// 管理用户任课年级班级
        /// </summary>
        /// <param name="zh"></param>
        /// <param name="tv"></param>
        public static void AddTeachingClassNodes(String zh, TreeView tv)
        {
            //加载届别

            Tbjb bll_jb = new Tbjb();
            DataSet ds;
            ds = bll_jb.GetList("");
            // Cohort order in the tree follows this unfiltered cohort list, not the order of the
            // teaching rows.
            DataTable dt_jb = ds.Tables[0];

            // The tree is not cleared first, so a second call on the same tree adds another root.
            TreeNode rootqb = tv.Nodes.Add("全部");


            //加载本用户任课教师的届别班级
            //根据任课教师获取
            Tbrkjs bllrkjs = new Tbrkjs();
            Boolean bz = false;

            // Loads current-term rows for teacher zh whose 科目 is not '班主任', so homeroom duties are
            // left out of this tree.
            DataSet dsrkjs = bllrkjs.GetList(" 学期='" + EscapeSql(userqx.getdqxq()) + "' and 科目<>'班主任' and 任课教师='" + EscapeSql(zh) + "'");

            DataTable dtrkjs = dsrkjs.Tables[0];
            for (int i = 0; i < dt_jb.Rows.Count; i++)
            {
                bz = false;
                //检查权限内是否有该届
                int m;
                // The scan stops at the first teaching row whose 届别 matches this cohort's name; bz
                // records whether any row matched.
                for (m = 0; m < dtrkjs.Rows.Count; m++)
                {

                    if (dt_jb.Rows[i]["名称"].ToString() == dtrkjs.Rows[m]["届别"].ToString())
                    {
                        bz = true;
                        break;
                    }
                }

                String jb = dt_jb.Rows[i]["名称"].ToString();
                if (bz && !ContainsNodeText(rootqb, jb))
                {
                    //加入届别
                    TreeNode nd = rootqb.Nodes.Add(jb + "(" + ClassInfoService.getjblj(jb) + ")");
                    // All teaching rows are scanned again for each cohort, so the cost grows with
                    // rows times cohorts.
                    for (int a = 0; a < dtrkjs.Rows.Count; a++)
                    {

                        if (dtrkjs.Rows[a]["届别"].ToString() == jb)
                        {
                            String bjm = dtrkjs.Rows[a]["班级"].ToString();
                            // A class taught in several subjects yields one row per subject; the
                            // name check keeps a single node per class.
                            if (!ContainsNodeText(nd, bjm))
                            {
                                nd.Nodes.Add(dtrkjs.Rows[a]["班级"].ToString());
                            }
                        }
                    }
                }




            }

            tv.ExpandAll();
            tv.Nodes[0].EnsureVisible();


        }

        /// <summary>
        /// 管理用户任课年级班级
        /// </summary>
        /// <param name="zh"></param>
        /// <param name="tv"></param>
        public static void AddTeachingAndHomeroomNodes(String zh, TreeView tv)
        {
            //加载届别

            Tbjb bll_jb = new Tbjb();
            DataSet ds;
            ds = bll_jb.GetList("");
            DataTable dt_jb = ds.Tables[0];

            TreeNode rootqb = tv.Nodes.Add("全部");


            //加载本用户任课教师的届别班级
            //根据任课教师获取
            Tbrkjs bllrkjs = new Tbrkjs();
            Boolean bz = false;

            // Unlike the teaching-only builder, this query has no 科目 filter, so homeroom rows
            // arrive together with teaching rows.
            DataSet dsrkjs = bllrkjs.GetList(" 学期='" + EscapeSql(userqx.getdqxq()) + "' and 任课教师='" + EscapeSql(zh) + "'");

            DataTable dtrkjs = dsrkjs.Tables[0];
            for (int i = 0; i < dt_jb.Rows.Count; i++)
            {
                bz = false;
                //检查权限内是否有该届
                int m;
                for (m = 0; m < dtrkjs.Rows.Count; m++)
                {

                    if (dt_jb.Rows[i]["名称"].ToString() == dtrkjs.Rows[m]["届别"].ToString())
                    {
                        bz = true;
                        break;
                    }
                }

                String jb = dt_jb.Rows[i]["名称"].ToString();
                if (bz && !ContainsNodeText(rootqb, jb))
                {
                    //加入届别
                    TreeNode nd = rootqb.Nodes.Add(jb + "(" + ClassInfoService.getjblj(jb) + ")");
                    for (int a = 0; a < dtrkjs.Rows.Count; a++)
                    {

                        if (dtrkjs.Rows[a]["届别"].ToString() == jb)
                        {
                            String bjm = dtrkjs.Rows[a]["班级"].ToString();
                            TreeNode bz1 = null;
                            // The search returns the matching node itself, not just a yes/no as
                            // ContainsNodeText does, so a later homeroom row can tag it. For
                            // example, rows (A, 1班, another subject) then (A, 1班, 班主任) give one
                            // node "1班" tagged "A".
                            for (int k = 0; k < nd.Nodes.Count && bz1 == null; k++)
                            {
                                if (nd.Nodes[k].Text == bjm)
                                {
                                    bz1 = nd.Nodes[k];
                                }
                            }
                            if (bz1 == null)
                            {
                                bz1 = nd.Nodes.Add(bjm);
                            }
                            // Only a homeroom class gets a tag, the cohort name; other class
                            // nodes keep a null tag. A homeroom row also tags a class node
                            // already added by an earlier teaching row.
                            if (dtrkjs.Rows[a]["科目"].ToString() == "班主任")
                            {
                                bz1.Tag = jb;
                            }
                        }
                    }
                }




            }

            tv.ExpandAll();
            tv.Nodes[0].EnsureVisible();


        }

        /// <summary>
        /// Checks only the direct children of nd, using exact, case-sensitive string equality; a
        /// node with no children gives false.
        /// </summary>
        public static Boolean ContainsNodeText(TreeNode nd, String name)
        {
            for (int i = 0; i < nd.Nodes.Count; i++)
            {
                if (nd.Nodes[i].Text == name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 管理用户班主任班级
        /// </summary>
        /// <param name="zh"></param>
        /// <param name="tv"></param>
        public static void AddHomeroomClassNodes(String zh, TreeView tv)
        {
            //加载届别

            Tbjb bll_jb = new Tbjb();
            DataSet ds;
            ds = bll_jb.GetList("");
            DataTable dt_jb = ds.Tables[0];

            TreeNode rootqb = tv.Nodes.Add("全部");


            //加载本用户任课教师的届别班级
            //根据任课教师获取
            Tbrkjs bllrkjs = new Tbrkjs();
            Boolean bz = false;

            // Restricts the rows to 科目 '班主任'; unlike the combined builder, the class nodes here
            // get no tag.
            DataSet dsrkjs = bllrkjs.GetList(" 学期='" + EscapeSql(userqx.getdqxq()) + "' and 科目='班主任' and 任课教师='" + EscapeSql(zh) + "'");

            DataTable dtrkjs = dsrkjs.Tables[0];
            for (int i = 0; i < dt_jb.Rows.Count; i++)
            {
                bz = false;
                //检查权限内是否有该届
                int m;
                for (m = 0; m < dtrkjs.Rows.Count; m++)
                {

                    if (dt_jb.Rows[i]["名称"].ToString() == dtrkjs.Rows[m]["届别"].ToString())
                    {
                        bz = true;
                        break;
                    }
                }

                String jb = dt_jb.Rows[i]["名称"].ToString();
                if (bz && !ContainsNodeText(rootqb, jb))
                {
                    //加入届别
                    TreeNode nd = rootqb.Nodes.Add(jb + "(" + ClassInfoService.getjblj(jb) + ")");
                    for (int a = 0; a < dtrkjs.Rows.Count; a++)
                    {

                        if (dtrkjs.Rows[a]["届别"].ToString() == jb)
                        {
                            String bjm = dtrkjs.Rows[a]["班级"].ToString();
                            if (!ContainsNodeText(nd, bjm))
                            {
                                nd.Nodes.Add(dtrkjs.Rows[a]["班级"].ToString());
                            }
                        }
                    }
                }




            }

            tv.ExpandAll();
            tv.Nodes[0].EnsureVisible();


        }

        /// <summary>
        /// 显示消息班级
        /// </summary>
        /// <param name="tv"></param>
        public static void AddManagedTree(TreeView tv)
        {
            Tbyhz bll = new Tbyhz();
            // PublicUser supplies both the group used to look up the scope setting and the
            // username passed to the builders.
            String glfw = bll.Getyhzglfw(PublicUser.UserGroup);
            // The group "系统管理员" gets the full tree whatever its setting; that tree holds cohorts
            // not marked '√' in 是否毕业 and includes combined classes.
            if (PublicUser.UserGroup == "系统管理员" || glfw == "不限制管理范围")
            {
                AddAllClassNodes(tv, false, true);
                return;
            }
            // These are separate ifs, not else-if, but each compares glfw with a different
            // literal, so at most one runs; an unmatched setting leaves the tree untouched.
            if (glfw == "指定管理届别和班级")
            {
                AddManagedClassNodes(PublicUser.Username, tv);
            }
            if (glfw == "管理任班主任班级")
            {
                AddHomeroomClassNodes(PublicUser.Username, tv);
            }
            if (glfw == "管理任教年级班级")
            {
                AddTeachingClassNodes(PublicUser.Username, tv);
            }

            if (glfw == "管理任教年级班级+任班主任班级")
            {
                AddTeachingAndHomeroomNodes(PublicUser.Username, tv);
            }
        }
        public static String GetCurrentTerm()
        {
            //获取当前学期

            Tbxq bll = new Tbxq();

            // Here GetList returns a DataTable directly; if several rows have 当前学期 '是', the first
            // row in returned order wins.
            DataTable dt = bll.GetList(" 当前学期='是'");
            if (dt.Rows.Count > 0)
            {

                return dt.Rows[0]["学期"].ToString();
            }
            // With no current-term row, the result is an empty string.
            return "";
        }

        private static String EscapeSql(String value)
        {
            // Doubles each single quote so the value can sit between the quotes of a filter
            // literal, e.g. a'b becomes a''b; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
