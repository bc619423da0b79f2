/*
 * Carries one record of four values through serializable get/set properties that just wrap private
 * fields: id, which is 0 by default, the strings 代码 and 名称, and a nullable int 父id that can be
 * left null.
 */
using System;

namespace Bririnor.Model
{
	/// <summary>
	/// Tbuserqx:实体类
	/// </summary>
	[Serializable]
	public class Tbuserqx
	{
	        public Tbuserqx()
		{}
		#region Model
		private int _id;
		private string _代码;
		private string _名称;
		private int? _父id;
		
		
		#region 类属性：

        public int id
        {
            set { _id = value; }
            get { return _id; }
        }

        public string 代码
        {
            set { _代码 = value; }
            get { return _代码; }
        }

        public string 名称
        {
            set { _名称 = value; }
            get { return _名称; }
        }

        public int? 父id
        {
            set { _父id = value; }
            get { return _父id; }
        }
		#endregion
		#endregion Model
	}
}
