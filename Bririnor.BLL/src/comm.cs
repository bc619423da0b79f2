/*
 * Reads the database server's current time with select getdate(). getdate returns it as a short
 * date string in the current culture, and getdate2 returns a DateTime parsed back from its string
 * form.
 */
using System;
using System.Data;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
	[Serializable]
	public class comm
	{
		public comm()
		{}
		public string getdate()
		{
			string dbcommand="select getdate() as a";
			DataSet dt= DbHelperSQL.Query (dbcommand);
			DataTable dttz=dt.Tables[0];
			DateTime ff=new DateTime();
			ff=Convert.ToDateTime(dttz.Rows[0][0].ToString());
			return ff.ToShortDateString();
		}
		public DateTime getdate2()
		{
			string dbcommand="select getdate() as a";
			DataSet dt= DbHelperSQL.Query (dbcommand);
			DataTable dttz=dt.Tables[0];
			DateTime ff=new DateTime();
			ff=Convert.ToDateTime(dttz.Rows[0][0].ToString());
			return ff;
		}
	}
}
