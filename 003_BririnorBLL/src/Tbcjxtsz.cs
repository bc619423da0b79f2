namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 成绩小题设置(表 Tbcjxtsz：父id 为成绩表，科目，小题名称，满分)
    /// </summary>
    public class Tbcjxtsz
    {
        private int _id;

        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select * ");
            builder.Append(" FROM Tbcjxtsz ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by id asc");
            return DbHelperSQL.Query(builder.ToString());
        }

        public int GetListCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM Tbcjxtsz ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = DbHelperSQL.GetSingle(builder.ToString());
            return single == null ? 0 : Convert.ToInt32(single);
        }

        /// <summary>
        /// 修改当前行(id)的一个字段，数值型的空值存为 NULL
        /// </summary>
        public void Updatezd(string zd, string nr, string lx)
        {
            SqlParameter p = new SqlParameter("@nr", SqlDbType.VarChar, 100);
            p.Value = (lx == "数值型" && nr == "") ? (object)DBNull.Value : nr;
            DbHelperSQL.ExecuteSql("update Tbcjxtsz set [" + zd.Replace("]", "]]") + "]=@nr where id=" + this.id, p);
        }

        /// <summary>
        /// 把成绩表 fid 科目 km 的小题数设为 sl：补上"第n题"，或删去最后的几题
        /// </summary>
        public void Updatesl(string fid, string km, int sl)
        {
            QuestionSettingRows.Setsl("Tbcjxtsz", "小题名称", fid, km, sl);
        }

        /// <summary>
        /// 把成绩表 fromfid 中科目 km 的小题设置复制到成绩表 tofid(替换原有的)，返回复制的题数
        /// </summary>
        public int Copy(string fromfid, string tofid, string km)
        {
            return QuestionSettingRows.Copy("Tbcjxtsz", "小题名称,满分", fromfid, tofid, km);
        }
    }
}
