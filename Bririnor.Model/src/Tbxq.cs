/*
 * Wraps one record in serializable pass-through properties over private fields, with no logic of
 * its own.
 */
using System;

namespace Bririnor.Model
{
	/// <summary>
	/// Tbxq:实体类
	/// </summary>
	[Serializable]
	public class Tbxq
	{
	        public Tbxq()
		{}
		#region Model
		private int _id;
		private string _学期;
		private int? _顺序;
		/// <summary>
		/// 当前学期 is a string, not a bool, and 建立时间 is a nullable DateTime, so a new instance has
		/// neither value set until the caller assigns them.
		/// </summary>
		private string _当前学期;
		private DateTime? _建立时间;
		
		
		#region 类属性：

        public int id
        {
            set { _id = value; }
            get { return _id; }
        }

        public string 学期
        {
            set { _学期 = value; }
            get { return _学期; }
        }

        public int? 顺序
        {
            set { _顺序 = value; }
            get { return _顺序; }
        }

        public string 当前学期
        {
            set { _当前学期 = value; }
            get { return _当前学期; }
        }

        public DateTime? 建立时间
        {
            set { _建立时间 = value; }
            get { return _建立时间; }
        }
		#endregion
		#endregion Model
	}
}
