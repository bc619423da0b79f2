/*
 * Fills a TreeView, ComboBox or CheckedListBox with department names read through the Bririnor
 * BLL. The addglbm overloads read the current user's group from PublicUser and look up its
 * permission type via Tbyhz. Depending on that type, they either list every department through
 * addbm or list only the user's assigned departments through addglfwbm. The addglfwbm overloads
 * keep only the assigned names that also appear in the full department list from Tbjsbm.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Bririnor.BLL;
namespace calnotra
{
    class addjsbm
    {
        public static void addglbm(TreeView tv)
        {
            Tbyhz objhz = new Tbyhz();
            string gllx = objhz.Getyhzglbm(PublicUser.UserGroup);//获得权限类型
            // The system administrator group bypasses the permission type. If neither branch
            // matches, the control is left unchanged.
            if (PublicUser.UserGroup == "系统管理员" || gllx == "不限制管理部门")
            {
                addbm(tv);
            }
            else if (gllx == "管理指定部门")
            {                
                addglfwbm(PublicUser.Username, tv);
            }
        }
        public static void addglbm(ComboBox cb)
        {
            Tbyhz objhz = new Tbyhz();
            string gllx = objhz.Getyhzglbm(PublicUser.UserGroup);//获得权限类型
            // This makes the same choice as the TreeView overload, but the combo box is never
            // cleared, so items are appended to whatever it already holds.
            if (PublicUser.UserGroup == "系统管理员" || gllx == "不限制管理部门")
            {
                addbm(cb);
            }
            else if (gllx == "管理指定部门")
            {                
                addglfwbm(PublicUser.Username, cb);
            }
        }
        public static void addbm(TreeView tv)
        {
            Bririnor.BLL.Tbjsbm bm = new Bririnor.BLL.Tbjsbm();
            // An empty filter asks for every department row, and each name is taken from column
            // 名称.
            DataSet ds = bm.GetList("");
            DataTable dt = ds.Tables[0];
            // The tree is rebuilt under a single root node tagged 部门, so Nodes[0] below always
            // exists.
            tv.Nodes.Clear();
            TreeNode tn = tv.Nodes.Add("全部");
            tn.Tag = "部门";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                tn.Nodes.Add(dt.Rows[i]["名称"].ToString());
            }
            tv.ExpandAll();
            tv.Nodes[0].EnsureVisible(); 
        }
        public static void addbm(ComboBox cb)
        {
            Bririnor.BLL.Tbjsbm bm = new Bririnor.BLL.Tbjsbm();
            DataSet ds = bm.GetList("");
            DataTable dt = ds.Tables[0];
            // Items are appended without clearing, so calling this twice lists each department
            // twice.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cb.Items.Add(dt.Rows[i]["名称"].ToString());
            }
        }
        public static void addbm(CheckedListBox ckb)
        {
            Bririnor.BLL.Tbjsbm bm = new Bririnor.BLL.Tbjsbm();
            DataSet ds = bm.GetList("");
            DataTable dt = ds.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ckb.Items.Add(dt.Rows[i]["名称"].ToString());
            }
            // This checks every item, including any the list held before this call.
            for (int i = 0; i < ckb.Items.Count; i++)
            {
                ckb.SetItemChecked(i, true);
            }
        }                       
        public static void addglfwbm(string zh,TreeView tv)
        {          
            // The root is added before the lookup, so a user with no assignments ends up with a
            // lone, untagged, unexpanded root after the early return.
            tv.Nodes.Clear();
            TreeNode tn = tv.Nodes.Add("全部");
            Bririnor.BLL.Tbuserglbm glbm = new Bririnor.BLL.Tbuserglbm();
            // Single quotes in the account name are doubled before it goes into the filter text,
            // and null becomes an empty name. Only rows with a non-empty 管理部门 are returned.
            DataSet s = glbm.GetList(" 名称='" + (zh ?? "").Replace("'", "''") + "' and len(管理部门)>0");
            DataTable dtn = s.Tables[0];
            if (dtn.Rows.Count == 0)
            {
                return;
            }
            Bririnor.BLL.Tbjsbm bm = new Bririnor.BLL.Tbjsbm();
            DataSet ds = bm.GetList("");
            DataTable dt = ds.Tables[0];
            tn.Tag = "部门";
            for (int i = 0; i < dtn.Rows.Count; i++)
            {
                string glfw = dtn.Rows[i]["管理部门"].ToString();
                // The inner scan stops at the first match, so each assigned row adds at most one
                // node, but repeated assignment rows repeat it. For example, assigned A, X, A
                // against departments A, B give nodes A and A.
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (glfw == dt.Rows[j]["名称"].ToString())
                    {
                        tn.Nodes.Add(glfw);
                        break;
                    }
                }
            }            
            tv.ExpandAll();
            tv.Nodes[0].EnsureVisible(); 
        }
        public static void addglfwbm(string zh,ComboBox cb)
        {
            Bririnor.BLL.Tbuserglbm glbm = new Bririnor.BLL.Tbuserglbm();
            DataSet s = glbm.GetList(" 名称='" + (zh ?? "").Replace("'", "''") + "' and len(管理部门)>0");
            DataTable dtn = s.Tables[0];
            if (dtn.Rows.Count == 0)
            {
                return;
            }
            Bririnor.BLL.Tbjsbm bm = new Bririnor.BLL.Tbjsbm();
            DataSet ds = bm.GetList("");
            DataTable dt = ds.Tables[0];
            // Matching works as in the TreeView overload, and results are appended to the combo
            // box without clearing it.
            for (int i = 0; i < dtn.Rows.Count; i++)
            {
                string glfw = dtn.Rows[i]["管理部门"].ToString();
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (glfw == dt.Rows[j]["名称"].ToString())
                    {
                        cb.Items.Add(glfw);
                        break;
                    }
                }
            }
        }
        public static void addglfwbm(CheckedListBox ckb)
        {
            Bririnor.BLL.Tbuserglbm glbm = new Bririnor.BLL.Tbuserglbm();
            // The account name comes from PublicUser.Username instead of a parameter.
            DataSet s = glbm.GetList(" 名称='" + (PublicUser.Username ?? "").Replace("'", "''") + "' and len(管理部门)>0");
            DataTable dtn = s.Tables[0];
            if (dtn.Rows.Count == 0)
            {
                return;
            }
            Bririnor.BLL.Tbjsbm bm = new Bririnor.BLL.Tbjsbm();
            DataSet ds = bm.GetList("");
            DataTable dt = ds.Tables[0];
            for (int i = 0; i < dtn.Rows.Count; i++)
            {
                string glfw = dtn.Rows[i]["管理部门"].ToString();
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (glfw == dt.Rows[j]["名称"].ToString())
                    {
                        ckb.Items.Add(glfw);
                        break;
                    }
                }
            }
            // Every item ends checked, including any that were in the list before this call.
            for (int i = 0; i < ckb.Items.Count; i++)
            {
                ckb.SetItemChecked(i, true);
            }
        }       
    }
}
