/*
 * Stores one record as a serializable data holder whose properties pass values to and from private
 * fields without checks. The class name starts in lower case, unlike the other models, and C# is
 * case-sensitive, so code referring to it must match that casing.
 */
using System;

namespace Bririnor.Model
{
	/// <summary>
	/// tbfjb:实体类
	/// </summary>
	[Serializable]
	public class tbfjb
	{
	        public tbfjb()
		{}
		#region Model
		private int _id;
		private string _类别;
		private string _表名;
		private string _名称;
		private string _属性;
		private string _显示;
		private int? _顺序;
		/// <summary>
		/// 增加, 修改 and 删除 are nullable ints rather than bools, so each can hold any integer or null
		/// and callers decide what the values mean. 显示, by contrast, is a string.
		/// </summary>
		private int? _增加;
		private int? _修改;
		private int? _删除;
		
		
		#region 类属性：

        public int id
        {
            set { _id = value; }
            get { return _id; }
        }

        public string 类别
        {
            set { _类别 = value; }
            get { return _类别; }
        }

        public string 表名
        {
            set { _表名 = value; }
            get { return _表名; }
        }

        public string 名称
        {
            set { _名称 = value; }
            get { return _名称; }
        }

        public string 属性
        {
            set { _属性 = value; }
            get { return _属性; }
        }

        public string 显示
        {
            set { _显示 = value; }
            get { return _显示; }
        }

        public int? 顺序
        {
            set { _顺序 = value; }
            get { return _顺序; }
        }

        public int? 增加
        {
            set { _增加 = value; }
            get { return _增加; }
        }

        public int? 修改
        {
            set { _修改 = value; }
            get { return _修改; }
        }

        public int? 删除
        {
            set { _删除 = value; }
            get { return _删除; }
        }
		#endregion
		#endregion Model
	}
}
