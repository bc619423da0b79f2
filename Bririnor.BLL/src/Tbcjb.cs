/*
 * Maps one row of the [Tbcjb] table onto the fields of this class and reads and writes it through
 * DbHelperSQL: the id constructor or GetModel fills the fields, and Add or Update writes them
 * back. Rows are linked through 父id: GetksList and Getfid work on rows whose 父id is 0, and the
 * two-argument GetList returns rows whose 父id is greater than 0. delcjb, getqx, updatekm and
 * updatebfwyhz act on the row named by the current id field, so id must be loaded or set before
 * they are called. GetZjLock, GetXgLock and GetScLock take their own id string instead and treat a
 * stored 0 as permission.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
using System.Collections.Generic;
namespace Bririnor.BLL
{
	/// <summary>
	/// Tbcjb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Tbcjb
	{
		/// <summary>
		/// Leaves every field at its default: id 0, nullable ints null, strings null. Set the
		/// properties afterwards and call Add to insert a new row.
		/// </summary>
		public Tbcjb()
		{}
		#region Model
		/// <summary>
		/// Key of the row. Add never sends it; Update, delcjb, getqx, updatekm and updatebfwyhz use
		/// it in their WHERE clauses.
		/// </summary>
		private int _id;
		/// <summary>
		/// Parent row key. GetksList and Getfid filter on 父id=0, and the two-argument GetList on
		/// 父id&gt;0, so the value decides which list a row appears in.
		/// </summary>
		private int? _父id;
		private string _考试级别;
		private string _考试名称;
		private string _成绩表名;
		private string _锁定;
		private string _编排监考;
		private string _编排考场;
		private string _届别;
		private string _年级;
		private string _学期;
		private string _参考班级;
		private string _科目;
		/// <summary>
		/// 增加, 修改 and 删除 are the columns that GetZjLock, GetXgLock and GetScLock read back from the
		/// database; a stored 0 makes those methods return true.
		/// </summary>
		private int? _增加;
		private int? _修改;
		private int? _删除;
		private int? _显示;
		/// <summary>
		/// Both entry dates are kept and sent as VarChar(50) text, not as dates, so no date check
		/// happens on them here.
		/// </summary>
		private string _录入开始日期;
		private string _录入结束日期;
		/// <summary>
		/// The only DateTime column. Loading converts it to text and parses it back with
		/// DateTime.Parse, so both steps use the current culture's format.
		/// </summary>
		private DateTime? _时间;
		private string _操作人;
		private string _计算机;
		private string _不允许访问组;
		/// <summary>
		/// Sent to the database as a VarChar parameter declared with size 4, unlike the wider text
		/// columns.
		/// </summary>
		private string _允许学生查询;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? 父id
		{
			set{ _父id=value;}
			get{return _父id;}
		}
		public string 考试级别
		{
			set{ _考试级别=value;}
			get{return _考试级别;}
		}
		public string 考试名称
		{
			set{ _考试名称=value;}
			get{return _考试名称;}
		}
		public string 成绩表名
		{
			set{ _成绩表名=value;}
			get{return _成绩表名;}
		}
		public string 锁定
		{
			set{ _锁定=value;}
			get{return _锁定;}
		}
		public string 编排监考
		{
			set{ _编排监考=value;}
			get{return _编排监考;}
		}
		public string 编排考场
		{
			set{ _编排考场=value;}
			get{return _编排考场;}
		}
		public string 届别
		{
			set{ _届别=value;}
			get{return _届别;}
		}
		public string 年级
		{
			set{ _年级=value;}
			get{return _年级;}
		}
		public string 学期
		{
			set{ _学期=value;}
			get{return _学期;}
		}
		public string 参考班级
		{
			set{ _参考班级=value;}
			get{return _参考班级;}
		}
		public string 科目
		{
			set{ _科目=value;}
			get{return _科目;}
		}
		public int? 增加
		{
			set{ _增加=value;}
			get{return _增加;}
		}
		public int? 修改
		{
			set{ _修改=value;}
			get{return _修改;}
		}
		public int? 删除
		{
			set{ _删除=value;}
			get{return _删除;}
		}
		public int? 显示
		{
			set{ _显示=value;}
			get{return _显示;}
		}
		public string 录入开始日期
		{
			set{ _录入开始日期=value;}
			get{return _录入开始日期;}
		}
		public string 录入结束日期
		{
			set{ _录入结束日期=value;}
			get{return _录入结束日期;}
		}
		public DateTime? 时间
		{
			set{ _时间=value;}
			get{return _时间;}
		}
		public string 操作人
		{
			set{ _操作人=value;}
			get{return _操作人;}
		}
		public string 计算机
		{
			set{ _计算机=value;}
			get{return _计算机;}
		}
		public string 不允许访问组
		{
			set{ _不允许访问组=value;}
			get{return _不允许访问组;}
		}
		public string 允许学生查询
		{
			set{ _允许学生查询=value;}
			get{return _允许学生查询;}
		}
		#endregion Model

		#region 扩展方法
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbcjb(int id)
		{
			// Loads the row with this id into the new object. When no row matches, nothing is
			// assigned and id stays 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,父id,考试级别,考试名称,成绩表名,锁定,编排监考,编排考场,届别,年级,学期,参考班级,科目,增加,修改,删除,显示,录入开始日期,录入结束日期,时间,操作人,计算机,不允许访问组,允许学生查询 ");
			strSql.Append(" FROM [Tbcjb] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			// DbHelperSQL.Query returns a DataSet. Only the first table and its first row are
			// read, since id is matched exactly.
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A SQL NULL comes back as DBNull.Value, not null, and DBNull.ToString() gives "".
                // The != "" test is therefore what skips NULLs here. For example, a NULL id leaves
                // this.id unchanged instead of making int.Parse throw.
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                // A NULL 父id leaves the property null rather than 0, so a loaded row with no
                // parent is not counted among the 父id=0 rows by the other methods.
                if (ds.Tables[0].Rows[0]["父id"] != null && ds.Tables[0].Rows[0]["父id"].ToString() != "")
                {
                    this.父id = int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
                }
                // String columns only have the != null test. A NULL column therefore passes it and
                // becomes "" through DBNull.ToString(), not null.
                if (ds.Tables[0].Rows[0]["考试级别"] != null)
                {
                    this.考试级别 = ds.Tables[0].Rows[0]["考试级别"].ToString();
                }
                if (ds.Tables[0].Rows[0]["考试名称"] != null)
                {
                    this.考试名称 = ds.Tables[0].Rows[0]["考试名称"].ToString();
                }
                if (ds.Tables[0].Rows[0]["成绩表名"] != null)
                {
                    this.成绩表名 = ds.Tables[0].Rows[0]["成绩表名"].ToString();
                }
                if (ds.Tables[0].Rows[0]["锁定"] != null)
                {
                    this.锁定 = ds.Tables[0].Rows[0]["锁定"].ToString();
                }
                if (ds.Tables[0].Rows[0]["编排监考"] != null)
                {
                    this.编排监考 = ds.Tables[0].Rows[0]["编排监考"].ToString();
                }
                if (ds.Tables[0].Rows[0]["编排考场"] != null)
                {
                    this.编排考场 = ds.Tables[0].Rows[0]["编排考场"].ToString();
                }
                if (ds.Tables[0].Rows[0]["届别"] != null)
                {
                    this.届别 = ds.Tables[0].Rows[0]["届别"].ToString();
                }
                if (ds.Tables[0].Rows[0]["年级"] != null)
                {
                    this.年级 = ds.Tables[0].Rows[0]["年级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["学期"] != null)
                {
                    this.学期 = ds.Tables[0].Rows[0]["学期"].ToString();
                }
                if (ds.Tables[0].Rows[0]["参考班级"] != null)
                {
                    this.参考班级 = ds.Tables[0].Rows[0]["参考班级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["科目"] != null)
                {
                    this.科目 = ds.Tables[0].Rows[0]["科目"].ToString();
                }
                if (ds.Tables[0].Rows[0]["增加"] != null && ds.Tables[0].Rows[0]["增加"].ToString() != "")
                {
                    this.增加 = int.Parse(ds.Tables[0].Rows[0]["增加"].ToString());
                }
                if (ds.Tables[0].Rows[0]["修改"] != null && ds.Tables[0].Rows[0]["修改"].ToString() != "")
                {
                    this.修改 = int.Parse(ds.Tables[0].Rows[0]["修改"].ToString());
                }
                if (ds.Tables[0].Rows[0]["删除"] != null && ds.Tables[0].Rows[0]["删除"].ToString() != "")
                {
                    this.删除 = int.Parse(ds.Tables[0].Rows[0]["删除"].ToString());
                }
                if (ds.Tables[0].Rows[0]["显示"] != null && ds.Tables[0].Rows[0]["显示"].ToString() != "")
                {
                    this.显示 = int.Parse(ds.Tables[0].Rows[0]["显示"].ToString());
                }
                if (ds.Tables[0].Rows[0]["录入开始日期"] != null)
                {
                    this.录入开始日期 = ds.Tables[0].Rows[0]["录入开始日期"].ToString();
                }
                if (ds.Tables[0].Rows[0]["录入结束日期"] != null)
                {
                    this.录入结束日期 = ds.Tables[0].Rows[0]["录入结束日期"].ToString();
                }
                // Skipped when NULL, so 时间 stays null. Otherwise the value's text form is parsed
                // back into a DateTime.
                if (ds.Tables[0].Rows[0]["时间"] != null && ds.Tables[0].Rows[0]["时间"].ToString() != "")
                {
                    this.时间 = DateTime.Parse(ds.Tables[0].Rows[0]["时间"].ToString());
                }
                if (ds.Tables[0].Rows[0]["操作人"] != null)
                {
                    this.操作人 = ds.Tables[0].Rows[0]["操作人"].ToString();
                }
                if (ds.Tables[0].Rows[0]["计算机"] != null)
                {
                    this.计算机 = ds.Tables[0].Rows[0]["计算机"].ToString();
                }
                if (ds.Tables[0].Rows[0]["不允许访问组"] != null)
                {
                    this.不允许访问组 = ds.Tables[0].Rows[0]["不允许访问组"].ToString();
                }
                if (ds.Tables[0].Rows[0]["允许学生查询"] != null)
                {
                    this.允许学生查询 = ds.Tables[0].Rows[0]["允许学生查询"].ToString();
                }
            }
		}
		#endregion

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			// Counts rows with this id through a parameterized query. The answer comes from
			// DbHelperSQL.Exists applied to that count.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Tbcjb]");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add()
		{
			// Inserts every column except id, which the table assigns itself.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbcjb] (");
			strSql.Append("父id,考试级别,考试名称,成绩表名,锁定,编排监考,编排考场,届别,年级,学期,参考班级,科目,增加,修改,删除,显示,录入开始日期,录入结束日期,时间,操作人,计算机,不允许访问组,允许学生查询)");
			strSql.Append(" values (");
			strSql.Append("@父id,@考试级别,@考试名称,@成绩表名,@锁定,@编排监考,@编排考场,@届别,@年级,@学期,@参考班级,@科目,@增加,@修改,@删除,@显示,@录入开始日期,@录入结束日期,@时间,@操作人,@计算机,@不允许访问组,@允许学生查询)");
			// Appended to the same batch, so GetSingle returns the identity value created by the
			// insert in one round trip.
			strSql.Append(";select @@IDENTITY");
			// The order of this array must match the index assignments below (0 to 22). Adding a
			// column means changing the column list, the values list, this array and the
			// assignments together.
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@考试级别", SqlDbType.VarChar,100),
					new SqlParameter("@考试名称", SqlDbType.VarChar,100),
					new SqlParameter("@成绩表名", SqlDbType.VarChar,100),
					new SqlParameter("@锁定", SqlDbType.VarChar,50),
					new SqlParameter("@编排监考", SqlDbType.VarChar,50),
					new SqlParameter("@编排考场", SqlDbType.VarChar,50),
					new SqlParameter("@届别", SqlDbType.VarChar,50),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@学期", SqlDbType.VarChar,100),
					new SqlParameter("@参考班级", SqlDbType.VarChar,100),
					new SqlParameter("@科目", SqlDbType.VarChar,500),
					new SqlParameter("@增加", SqlDbType.Int,4),
					new SqlParameter("@修改", SqlDbType.Int,4),
					new SqlParameter("@删除", SqlDbType.Int,4),
					new SqlParameter("@显示", SqlDbType.Int,4),
					new SqlParameter("@录入开始日期", SqlDbType.VarChar,50),
					new SqlParameter("@录入结束日期", SqlDbType.VarChar,50),
					new SqlParameter("@时间", SqlDbType.DateTime),
					new SqlParameter("@操作人", SqlDbType.VarChar,50),
					new SqlParameter("@计算机", SqlDbType.VarChar,50),
					new SqlParameter("@不允许访问组", SqlDbType.VarChar,500),
					new SqlParameter("@允许学生查询", SqlDbType.VarChar,4)};
			parameters[0].Value = 父id;
			parameters[1].Value = 考试级别;
			parameters[2].Value = 考试名称;
			parameters[3].Value = 成绩表名;
			parameters[4].Value = 锁定;
			parameters[5].Value = 编排监考;
			parameters[6].Value = 编排考场;
			parameters[7].Value = 届别;
			parameters[8].Value = 年级;
			parameters[9].Value = 学期;
			parameters[10].Value = 参考班级;
			parameters[11].Value = 科目;
			parameters[12].Value = 增加;
			parameters[13].Value = 修改;
			parameters[14].Value = 删除;
			parameters[15].Value = 显示;
			parameters[16].Value = 录入开始日期;
			parameters[17].Value = 录入结束日期;
			parameters[18].Value = 时间;
			parameters[19].Value = 操作人;
			parameters[20].Value = 计算机;
			parameters[21].Value = 不允许访问组;
			parameters[22].Value = 允许学生查询;

			// Add does not copy the new key into this.id. Use the returned value, for example to
			// call GetModel afterwards.
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
				// 0 is returned when GetSingle yields null.
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update()
		{
			// Writes every field of this object over the row whose id equals this.id, including
			// fields that were never loaded or set.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbcjb] set ");
			strSql.Append("父id=@父id,");
			strSql.Append("考试级别=@考试级别,");
			strSql.Append("考试名称=@考试名称,");
			strSql.Append("成绩表名=@成绩表名,");
			strSql.Append("锁定=@锁定,");
			strSql.Append("编排监考=@编排监考,");
			strSql.Append("编排考场=@编排考场,");
			strSql.Append("届别=@届别,");
			strSql.Append("年级=@年级,");
			strSql.Append("学期=@学期,");
			strSql.Append("参考班级=@参考班级,");
			strSql.Append("科目=@科目,");
			strSql.Append("增加=@增加,");
			strSql.Append("修改=@修改,");
			strSql.Append("删除=@删除,");
			strSql.Append("显示=@显示,");
			strSql.Append("录入开始日期=@录入开始日期,");
			strSql.Append("录入结束日期=@录入结束日期,");
			strSql.Append("时间=@时间,");
			strSql.Append("操作人=@操作人,");
			strSql.Append("计算机=@计算机,");
			strSql.Append("不允许访问组=@不允许访问组,");
			strSql.Append("允许学生查询=@允许学生查询");
			// id is the last parameter, at index 23, after the 23 column values.
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@考试级别", SqlDbType.VarChar,100),
					new SqlParameter("@考试名称", SqlDbType.VarChar,100),
					new SqlParameter("@成绩表名", SqlDbType.VarChar,100),
					new SqlParameter("@锁定", SqlDbType.VarChar,50),
					new SqlParameter("@编排监考", SqlDbType.VarChar,50),
					new SqlParameter("@编排考场", SqlDbType.VarChar,50),
					new SqlParameter("@届别", SqlDbType.VarChar,50),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@学期", SqlDbType.VarChar,100),
					new SqlParameter("@参考班级", SqlDbType.VarChar,100),
					new SqlParameter("@科目", SqlDbType.VarChar,500),
					new SqlParameter("@增加", SqlDbType.Int,4),
					new SqlParameter("@修改", SqlDbType.Int,4),
					new SqlParameter("@删除", SqlDbType.Int,4),
					new SqlParameter("@显示", SqlDbType.Int,4),
					new SqlParameter("@录入开始日期", SqlDbType.VarChar,50),
					new SqlParameter("@录入结束日期", SqlDbType.VarChar,50),
					new SqlParameter("@时间", SqlDbType.DateTime),
					new SqlParameter("@操作人", SqlDbType.VarChar,50),
					new SqlParameter("@计算机", SqlDbType.VarChar,50),
					new SqlParameter("@不允许访问组", SqlDbType.VarChar,500),
					new SqlParameter("@允许学生查询", SqlDbType.VarChar,4),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = 父id;
			parameters[1].Value = 考试级别;
			parameters[2].Value = 考试名称;
			parameters[3].Value = 成绩表名;
			parameters[4].Value = 锁定;
			parameters[5].Value = 编排监考;
			parameters[6].Value = 编排考场;
			parameters[7].Value = 届别;
			parameters[8].Value = 年级;
			parameters[9].Value = 学期;
			parameters[10].Value = 参考班级;
			parameters[11].Value = 科目;
			parameters[12].Value = 增加;
			parameters[13].Value = 修改;
			parameters[14].Value = 删除;
			parameters[15].Value = 显示;
			parameters[16].Value = 录入开始日期;
			parameters[17].Value = 录入结束日期;
			parameters[18].Value = 时间;
			parameters[19].Value = 操作人;
			parameters[20].Value = 计算机;
			parameters[21].Value = 不允许访问组;
			parameters[22].Value = 允许学生查询;
			parameters[23].Value = id;

			// ExecuteSql reports the number of affected rows. When this.id matches no row, the
			// count is 0 and Update returns false.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int id)
		{
			
			// Uses the id argument, not the id field, so it can delete any row without loading it
			// first.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbcjb] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			// true only when the delete removed at least one row.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public void GetModel(int id)
		{
			// Same loading logic as the id constructor, but it fills an object that already
			// exists. Columns that are NULL, and every field when no row matches, keep their
			// previous values rather than being reset.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,父id,考试级别,考试名称,成绩表名,锁定,编排监考,编排考场,届别,年级,学期,参考班级,科目,增加,修改,删除,显示,录入开始日期,录入结束日期,时间,操作人,计算机,不允许访问组,允许学生查询 ");
			strSql.Append(" FROM [Tbcjb] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["父id"] != null && ds.Tables[0].Rows[0]["父id"].ToString() != "")
                {
                    this.父id = int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["考试级别"] != null)
                {
                    this.考试级别 = ds.Tables[0].Rows[0]["考试级别"].ToString();
                }
                if (ds.Tables[0].Rows[0]["考试名称"] != null)
                {
                    this.考试名称 = ds.Tables[0].Rows[0]["考试名称"].ToString();
                }
                if (ds.Tables[0].Rows[0]["成绩表名"] != null)
                {
                    this.成绩表名 = ds.Tables[0].Rows[0]["成绩表名"].ToString();
                }
                if (ds.Tables[0].Rows[0]["锁定"] != null)
                {
                    this.锁定 = ds.Tables[0].Rows[0]["锁定"].ToString();
                }
                if (ds.Tables[0].Rows[0]["编排监考"] != null)
                {
                    this.编排监考 = ds.Tables[0].Rows[0]["编排监考"].ToString();
                }
                if (ds.Tables[0].Rows[0]["编排考场"] != null)
                {
                    this.编排考场 = ds.Tables[0].Rows[0]["编排考场"].ToString();
                }
                if (ds.Tables[0].Rows[0]["届别"] != null)
                {
                    this.届别 = ds.Tables[0].Rows[0]["届别"].ToString();
                }
                if (ds.Tables[0].Rows[0]["年级"] != null)
                {
                    this.年级 = ds.Tables[0].Rows[0]["年级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["学期"] != null)
                {
                    this.学期 = ds.Tables[0].Rows[0]["学期"].ToString();
                }
                if (ds.Tables[0].Rows[0]["参考班级"] != null)
                {
                    this.参考班级 = ds.Tables[0].Rows[0]["参考班级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["科目"] != null)
                {
                    this.科目 = ds.Tables[0].Rows[0]["科目"].ToString();
                }
                if (ds.Tables[0].Rows[0]["增加"] != null && ds.Tables[0].Rows[0]["增加"].ToString() != "")
                {
                    this.增加 = int.Parse(ds.Tables[0].Rows[0]["增加"].ToString());
                }
                if (ds.Tables[0].Rows[0]["修改"] != null && ds.Tables[0].Rows[0]["修改"].ToString() != "")
                {
                    this.修改 = int.Parse(ds.Tables[0].Rows[0]["修改"].ToString());
                }
                if (ds.Tables[0].Rows[0]["删除"] != null && ds.Tables[0].Rows[0]["删除"].ToString() != "")
                {
                    this.删除 = int.Parse(ds.Tables[0].Rows[0]["删除"].ToString());
                }
                if (ds.Tables[0].Rows[0]["显示"] != null && ds.Tables[0].Rows[0]["显示"].ToString() != "")
                {
                    this.显示 = int.Parse(ds.Tables[0].Rows[0]["显示"].ToString());
                }
                if (ds.Tables[0].Rows[0]["录入开始日期"] != null)
                {
                    this.录入开始日期 = ds.Tables[0].Rows[0]["录入开始日期"].ToString();
                }
                if (ds.Tables[0].Rows[0]["录入结束日期"] != null)
                {
                    this.录入结束日期 = ds.Tables[0].Rows[0]["录入结束日期"].ToString();
                }
                if (ds.Tables[0].Rows[0]["时间"] != null && ds.Tables[0].Rows[0]["时间"].ToString() != "")
                {
                    this.时间 = DateTime.Parse(ds.Tables[0].Rows[0]["时间"].ToString());
                }
                if (ds.Tables[0].Rows[0]["操作人"] != null)
                {
                    this.操作人 = ds.Tables[0].Rows[0]["操作人"].ToString();
                }
                if (ds.Tables[0].Rows[0]["计算机"] != null)
                {
                    this.计算机 = ds.Tables[0].Rows[0]["计算机"].ToString();
                }
                if (ds.Tables[0].Rows[0]["不允许访问组"] != null)
                {
                    this.不允许访问组 = ds.Tables[0].Rows[0]["不允许访问组"].ToString();
                }
                if (ds.Tables[0].Rows[0]["允许学生查询"] != null)
                {
                    this.允许学生查询 = ds.Tables[0].Rows[0]["允许学生查询"].ToString();
                }
            }
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is appended verbatim after WHERE. It must not be null, because Trim is
			// called on it. Blank or whitespace text returns the whole table.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM [Tbcjb] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // Newest rows first, assuming id grows with each insert.
            strSql.Append(" order by id desc");
			return DbHelperSQL.Query(strSql.ToString());
		}

        #endregion  BasicMethod

        #region 扩展方法

        /// <summary>
        /// Acts on the current id field. The row with that id must exist, because Rows[0] is read
        /// without checking the count.
        /// </summary>
        public bool delcjb()  //删除成绩表
        {
            // The statements added to strList run together through ExecuteSqlTran at the end. The
            // two SELECTs also run at once through Query to get fid and the count.
            List<string> strList = new List<string>();
            string sql2 = "";
            // id is an int, so the text built here holds only its digits.
            sql2 = "select 父id from tbcjb where id=" + id;
            strList.Add(sql2);
            DataSet ds2 = DbHelperSQL.Query(sql2);
            DataTable dt2 = ds2.Tables[0];
            string fid = dt2.Rows[0][0].ToString();
            sql2 = "delete from tbcjb where id=" + id.ToString();
            strList.Add(sql2);
            // fid is the parent key read above, or "" when that column is NULL.
            sql2 = "select count(*) from tbcjb where 父id=" + fid;
            ds2 = DbHelperSQL.Query(sql2);
            dt2 = ds2.Tables[0];
            if (Convert.ToInt32(dt2.Rows[0][0]) == 0)
            {
                sql2 = "delete from tbcjb where id=" + fid;
                strList.Add(sql2);
            }

            // true when ExecuteSqlTran returns a positive result.
            int result = DbHelperSQL.ExecuteSqlTran(strList);
            if (result > 0)
            {
                return true;

            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Finds the id of a row with 父id=0 and the given 考试名称. A null name is sent as "". Returns
        /// 0 when nothing matches. With several matches, the first returned row wins, and there is
        /// no ORDER BY.
        /// </summary>
        public int Getfid(string ksmc)
        {
            string sql2 = "select id from tbcjb where 父id=0 and 考试名称=@考试名称";
            SqlParameter[] parameters = {
                    new SqlParameter("@考试名称", SqlDbType.VarChar,100)};
            parameters[0].Value = ksmc ?? "";
            DataSet ds2 = DbHelperSQL.Query(sql2.ToString(), parameters);
            DataTable dt2 = ds2.Tables[0];
            if (dt2.Rows.Count == 0)
            {
                return 0;
            }
            else
            {
                // The key is converted to text and then to Int32.
                return Convert.ToInt32(dt2.Rows[0]["id"].ToString());
            }

        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string strtop)
        {
            // Same as GetList(strWhere), but limited to rows with 父id>0 and, when strtop is not
            // blank, to the first strtop rows.
            StringBuilder strSql = new StringBuilder();
            if (strtop != "")
            {
                // strtop must be an integer string, or int.Parse throws. Only the parsed number
                // goes into the SQL: "10" gives "select top 10 * ". strtop must not be null,
                // because the != "" test lets null through to int.Parse.
                strSql.Append("select top " + int.Parse(strtop).ToString() + " * ");
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" FROM [Tbcjb] where 父id>0 ");
            if (strWhere.Trim() != "")
            {
                // strWhere is joined with AND, so it must be a complete condition on its own, for
                // example "年级='x'".
                strSql.Append(" and  " + strWhere);
            }
            strSql.Append(" order by id desc");
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// Same as the two-argument GetList but filters 父id=0, so the result is the top-level rows
        /// only.
        /// </summary>
        public DataSet GetksList(string strWhere, string strtop)
        {
            StringBuilder strSql = new StringBuilder();
            if (strtop != "")
            {
                strSql.Append("select top " + int.Parse(strtop).ToString() + " * ");
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" FROM [Tbcjb] where 父id=0 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and  " + strWhere);
            }
            strSql.Append(" order by id desc");
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Reads the column named by name from the current row. Any ] in name is doubled, so the
        /// bracketed identifier stays one column name. Returns false when the value is "1" or when
        /// no row matches. Otherwise, including a NULL value, which reads as "", it returns true.
        /// </summary>
        public bool getqx(string name)  //某一列是否能编辑
        {
            string sql = "select [" + name.Replace("]", "]]") + "] from tbcjb where id=" + id.ToString();
            DataSet ds = DbHelperSQL.Query(sql);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                // The DataTable column carries the unescaped name, because SQL Server returns the
                // identifier without its brackets.
                if (dt.Rows[0][name].ToString() == "1")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检查是否可以增加数据
        /// </summary>
        public bool GetZjLock(string id)
        {
            // Lock starts at 1, so a missing row or a NULL or empty 增加 means adding is not
            // permitted. Only a stored 0 returns true. A non-numeric value makes Convert.ToInt32
            // throw.
            int Lock = 1;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 增加 ");
            strSql.Append(" FROM tbcjb where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.VarChar,50)};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
            {
                Lock = Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            if(Lock == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检查是否可以修改数据
        /// </summary>
        public bool GetXgLock(string id)
        {
            // Same rule as GetZjLock, applied to 修改: a stored 0 returns true, while any other
            // value, NULL or a missing row returns false.
            int Lock = 1;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 修改 ");
            strSql.Append(" FROM tbcjb where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.VarChar,50)};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            DataTable dt = ds.Tables[0];

            // Rows.Count is checked first, so Rows[0] is read only when a row exists.
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
            {
                Lock = Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            if (Lock == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检查是否可以删除数据
        /// </summary>
        public bool GetScLock(string id)
        {
            // Same rule as GetZjLock, applied to 删除: true only for a stored 0.
            int Lock = 1;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 删除 ");
            strSql.Append(" FROM tbcjb where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.VarChar,50)};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            DataTable dt = ds.Tables[0];

            // An empty value, which is how NULL reads through DBNull, leaves Lock at 1.
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
            {
                Lock = Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            if (Lock == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces 科目 on the current row. A null km is written as "". The affected-row count is
        /// discarded, so an id with no row fails silently.
        /// </summary>
        public void updatekm(string km)  //更新科目
        {
            string sql = "";
            sql = "update tbcjb set 科目=@科目 where id=" + id.ToString();
            SqlParameter[] parameters = {
                    new SqlParameter("@科目", SqlDbType.VarChar,500)};
            parameters[0].Value = km ?? "";
            DbHelperSQL.ExecuteSql(sql, parameters);

        }

        /// <summary>
        /// Takes the date from the database server's clock through SQL getdate(), not from the
        /// local machine. It converts that date to text and back, then returns the short date
        /// string in the current culture.
        /// </summary>
        public string getdate()
        {
            string sql = "select getdate() as a";
            DataSet ds = DbHelperSQL.Query(sql);
            DataTable dt = ds.Tables[0];
            DateTime date = new DateTime();
            date = Convert.ToDateTime(dt.Rows[0][0].ToString());
            return date.ToShortDateString();
        }

        /// <summary>
        /// Same server clock read as getdate, but it returns the full DateTime, time of day
        /// included.
        /// </summary>
        public DateTime getdate2()
        {
            string sql = "select getdate() as a";
            DataSet ds = DbHelperSQL.Query(sql);
            DataTable dt = ds.Tables[0];
            DateTime date = new DateTime();
            // The value passes through ToString and Convert.ToDateTime, so the date and time
            // survive only to the precision of the culture's text format, which drops fractions of
            // a second.
            date = Convert.ToDateTime(dt.Rows[0][0].ToString());
            return date;
        }

        /// <summary>
        /// Replaces 不允许访问组 on the current row. A null yhz is written as "". As in updatekm, the
        /// result of ExecuteSql is not checked.
        /// </summary>
        public void updatebfwyhz(string yhz)  //更新不允许访问组
        {
            string sql = "";
            sql = "update tbcjb set 不允许访问组=@不允许访问组 where id=" + id.ToString();
            SqlParameter[] parameters = {
                    new SqlParameter("@不允许访问组", SqlDbType.VarChar,500)};
            parameters[0].Value = yhz ?? "";
            DbHelperSQL.ExecuteSql(sql, parameters);

        }

        #endregion  扩展方法
    }
}
