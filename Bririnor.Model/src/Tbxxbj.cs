/*
 * Holds one record as a serializable set of get/set properties over private fields, doing no
 * validation or formatting. id is the only non-nullable member; 父id, 代码 and 顺序 are nullable ints,
 * and the remaining seven members are strings, all null on a fresh instance.
 */
using System;

namespace Bririnor.Model
{
	/// <summary>
	/// Tbxxbj:实体类
	/// </summary>
	[Serializable]
	public class Tbxxbj
	{
	        public Tbxxbj()
		{}
		#region Model
		private int _id;
		private int? _父id;
		private int? _代码;
		private string _年级;
		private string _名称;
		private string _地址;
		private string _学期;
		private string _任课教师;
		private string _电话;
		private string _备注;
		private int? _顺序;
		
		
		#region 类属性：

        public int id
        {
            set { _id = value; }
            get { return _id; }
        }

        public int? 父id
        {
            set { _父id = value; }
            get { return _父id; }
        }

        public int? 代码
        {
            set { _代码 = value; }
            get { return _代码; }
        }

        /// <summary>
        /// The properties are declared in a different order from the fields, with 名称 before 年级.
        /// This has no effect on behaviour, because each property touches only its own field.
        /// </summary>
        public string 名称
        {
            set { _名称 = value; }
            get { return _名称; }
        }

        public string 年级
        {
            set { _年级 = value; }
            get { return _年级; }
        }

        public string 地址
        {
            set { _地址 = value; }
            get { return _地址; }
        }

        public string 学期
        {
            set { _学期 = value; }
            get { return _学期; }
        }

        public string 任课教师
        {
            set { _任课教师 = value; }
            get { return _任课教师; }
        }

        public string 电话
        {
            set { _电话 = value; }
            get { return _电话; }
        }

        public string 备注
        {
            set { _备注 = value; }
            get { return _备注; }
        }

        public int? 顺序
        {
            set { _顺序 = value; }
            get { return _顺序; }
        }
		#endregion
		#endregion Model
	}
}
