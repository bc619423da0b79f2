/*
 * Holds one record as a serializable bag of values: a public parameterless constructor plus
 * get/set properties that read and write private fields directly, with no validation, conversion
 * or shared state. Nullable members such as 学校 and the km01 group can hold null as a value
 * distinct from zero, while id is a plain int that starts at 0.
 */
using System;

namespace Bririnor.Model
{
	/// <summary>
	/// Tbcj:实体类
	/// </summary>
	[Serializable]
	public class Tbcj
	{
	        /// <summary>
	        /// The empty constructor leaves every field at its default: id is 0, each string is
	        /// null and each nullable member is null, so callers must assign or null-check members
	        /// before use.
	        /// </summary>
	        public Tbcj()
		{}
		#region Model
		private int _id;
		private string _学期;
		private string _考试名称;
		private int? _学校;
		private string _学籍号;
		private string _学号;
		private string _考号;
		private string _姓名;
		private string _年级;
		private string _班级;
		private string _类别;
		/// <summary>
		/// km01 is a decimal?, km01bm, km01jm and km01xm are int?, and km01dj is a string, so each
		/// of these five can be set or left null independently of the others.
		/// </summary>
		private decimal? _km01;
		private int? _km01bm;
		private int? _km01jm;
		private int? _km01xm;
		private string _km01dj;
		
		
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

        public string 考试名称
        {
            set { _考试名称 = value; }
            get { return _考试名称; }
        }

        public int? 学校
        {
            set { _学校 = value; }
            get { return _学校; }
        }

        public string 学籍号
        {
            set { _学籍号 = value; }
            get { return _学籍号; }
        }

        public string 学号
        {
            set { _学号 = value; }
            get { return _学号; }
        }

        public string 考号
        {
            set { _考号 = value; }
            get { return _考号; }
        }

        public string 姓名
        {
            set { _姓名 = value; }
            get { return _姓名; }
        }

        public string 年级
        {
            set { _年级 = value; }
            get { return _年级; }
        }

        public string 班级
        {
            set { _班级 = value; }
            get { return _班级; }
        }

        public string 类别
        {
            set { _类别 = value; }
            get { return _类别; }
        }

        public decimal? km01
        {
            set { _km01 = value; }
            get { return _km01; }
        }

        public int? km01bm
        {
            set { _km01bm = value; }
            get { return _km01bm; }
        }

        public int? km01jm
        {
            set { _km01jm = value; }
            get { return _km01jm; }
        }

        public int? km01xm
        {
            set { _km01xm = value; }
            get { return _km01xm; }
        }

        public string km01dj
        {
            set { _km01dj = value; }
            get { return _km01dj; }
        }
		#endregion
		#endregion Model
	}
}
