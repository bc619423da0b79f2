/*
 * Describes one record as a serializable data holder whose properties pass values straight to and
 * from private fields, with no checks or computed members. The numeric members are id, 父id, 代码 and
 * 顺序, and id is the only non-nullable one; 满分 and the thirteen cs fields are all strings.
 */
using System;

namespace Bririnor.Model
{
	/// <summary>
	/// Tbljkm:实体类
	/// </summary>
	[Serializable]
	public class Tbljkm
	{
	        /// <summary>
	        /// After construction id is 0 and all other members are null, so callers must set or
	        /// null-check each one before use.
	        /// </summary>
	        public Tbljkm()
		{}
		#region Model
		private int _id;
		private int? _父id;
		private int? _代码;
		private string _名称;
		private string _别名;
		private int? _顺序;
		/// <summary>
		/// 满分 is stored as a string rather than a number, so any arithmetic on it needs a parse
		/// that can fail on null or non-numeric text.
		/// </summary>
		private string _满分;
		/// <summary>
		/// cs1 through cs13 are thirteen independent string slots with identical pass-through
		/// properties, and none is derived from another. Because the class is marked Serializable,
		/// field-based serializers record these private field names, so renaming or removing one
		/// changes the stored form.
		/// </summary>
		private string _cs1;
		private string _cs2;
		private string _cs3;
		private string _cs4;
		private string _cs5;
		private string _cs6;
		private string _cs7;
		private string _cs8;
		private string _cs9;
		private string _cs10;
		private string _cs11;
		private string _cs12;
		private string _cs13;
		
		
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

        public string 名称
        {
            set { _名称 = value; }
            get { return _名称; }
        }

        public string 别名
        {
            set { _别名 = value; }
            get { return _别名; }
        }

        public int? 顺序
        {
            set { _顺序 = value; }
            get { return _顺序; }
        }

        public string 满分
        {
            set { _满分 = value; }
            get { return _满分; }
        }

        public string cs1
        {
            set { _cs1 = value; }
            get { return _cs1; }
        }

        public string cs2
        {
            set { _cs2 = value; }
            get { return _cs2; }
        }

        public string cs3
        {
            set { _cs3 = value; }
            get { return _cs3; }
        }

        public string cs4
        {
            set { _cs4 = value; }
            get { return _cs4; }
        }

        public string cs5
        {
            set { _cs5 = value; }
            get { return _cs5; }
        }

        public string cs6
        {
            set { _cs6 = value; }
            get { return _cs6; }
        }

        public string cs7
        {
            set { _cs7 = value; }
            get { return _cs7; }
        }

        public string cs8
        {
            set { _cs8 = value; }
            get { return _cs8; }
        }

        public string cs9
        {
            set { _cs9 = value; }
            get { return _cs9; }
        }

        public string cs10
        {
            set { _cs10 = value; }
            get { return _cs10; }
        }

        public string cs11
        {
            set { _cs11 = value; }
            get { return _cs11; }
        }

        public string cs12
        {
            set { _cs12 = value; }
            get { return _cs12; }
        }

        public string cs13
        {
            set { _cs13 = value; }
            get { return _cs13; }
        }
		#endregion
		#endregion Model
	}
}
