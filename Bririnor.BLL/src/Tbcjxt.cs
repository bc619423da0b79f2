/*
 * Maps one row of the Tbcjxt table onto an object, with an identity id, parent key 父id, subject
 * 科目, 考号 and nullable decimal columns T1 to T150, and moves it to and from the database through
 * DbHelperSQL. The fixed path loads a row by id in the constructor or GetModel, then Add, Update,
 * Delete and Exists act on rows by id. A dynamic path runs through two shared Hashtables:
 * GetColumn fills ht with column types and htdata with null values, the caller sets values in
 * htdata, and AddCj or xgCj build a parameterized insert or update from them.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;//Please add references
namespace Bririnor.BLL
{
	/// <summary>
	/// 成绩系统
	/// </summary>
	[Serializable]
	public class Tbcjxt
    {
        #region 属性
        /// <summary>
        /// _ht maps a column name to its type label. GetColumn fills it from tbcjglzd and from
        /// fixed entries, and AddCj and xgCj look up each htdata key here to decide how that value
        /// is written. The labels the code acts on are 文本型, 选择型, 日期型, 数值型 and 科目型. An entry with
        /// any other label is passed over by both writers, so its column never appears in the
        /// generated SQL.
        /// </summary>
        private System.Collections.Hashtable _ht = new System.Collections.Hashtable();
        /// <summary>
        /// The setter replaces the whole table. A replacement must still hold a key for every key
        /// in htdata, because AddCj and xgCj call ToString on ht[key] for each non-null htdata
        /// entry, and a Hashtable returns null for a key it lacks.
        /// </summary>
        public System.Collections.Hashtable ht
        {
            get { return _ht; }
            set { _ht = value; }
        }
        /// <summary>
        /// _htdata holds the value to write for each column, keyed exactly like ht. GetColumn adds
        /// every key with a null value. A key left null is omitted by both AddCj and xgCj, so only
        /// the columns a caller assigns are touched. Values are turned into text with ToString, so
        /// a number, a date or a string may be stored and is sent as its string form.
        /// </summary>
        private System.Collections.Hashtable _htdata = new System.Collections.Hashtable();
        public System.Collections.Hashtable htdata
        {
            get { return _htdata; }
            set { _htdata = value; }
        }
        #endregion
        /// <summary>
        /// Leaves every field at its default: id 0, every nullable field null, every string null
        /// and both Hashtables empty. This form is the starting point before GetColumn and AddCj,
        /// or before setting properties for Add.
        /// </summary>
        public Tbcjxt()
		{}
		#region Model
		private int _id;
		/// <summary>
		/// _父id is nullable. The loaders set it only when the column holds a value, and GetColumn
		/// and Delete(string, string) use a parent key together with 科目 to select a group of rows.
		/// </summary>
		private int? _父id;
		private string _科目;
		private string _学籍号;
		/// <summary>
		/// _考号 is a nullable decimal rather than text, so the loaders parse it with decimal.Parse
		/// and Add and Update send it as a SqlDbType.Decimal parameter.
		/// </summary>
		private decimal? _考号;
		private string _姓名;
		private string _届别;
		private string _年级;
		private string _班级;
		private string _学生类别;
		/// <summary>
		/// _t1 to _t150 back the score columns T1 to T150. Each stays null until a loader finds a
		/// non-NULL value in its column or a caller assigns one.
		/// </summary>
		private decimal? _t1;
		private decimal? _t2;
		private decimal? _t3;
		private decimal? _t4;
		private decimal? _t5;
		private decimal? _t6;
		private decimal? _t7;
		private decimal? _t8;
		private decimal? _t9;
		private decimal? _t10;
		private decimal? _t11;
		private decimal? _t12;
		private decimal? _t13;
		private decimal? _t14;
		private decimal? _t15;
		private decimal? _t16;
		private decimal? _t17;
		private decimal? _t18;
		private decimal? _t19;
		private decimal? _t20;
		private decimal? _t21;
		private decimal? _t22;
		private decimal? _t23;
		private decimal? _t24;
		private decimal? _t25;
		private decimal? _t26;
		private decimal? _t27;
		private decimal? _t28;
		private decimal? _t29;
		private decimal? _t30;
		private decimal? _t31;
		private decimal? _t32;
		private decimal? _t33;
		private decimal? _t34;
		private decimal? _t35;
		private decimal? _t36;
		private decimal? _t37;
		private decimal? _t38;
		private decimal? _t39;
		private decimal? _t40;
		private decimal? _t41;
		private decimal? _t42;
		private decimal? _t43;
		private decimal? _t44;
		private decimal? _t45;
		private decimal? _t46;
		private decimal? _t47;
		private decimal? _t48;
		private decimal? _t49;
		private decimal? _t50;
		private decimal? _t51;
		private decimal? _t52;
		private decimal? _t53;
		private decimal? _t54;
		private decimal? _t55;
		private decimal? _t56;
		private decimal? _t57;
		private decimal? _t58;
		private decimal? _t59;
		private decimal? _t60;
		private decimal? _t61;
		private decimal? _t62;
		private decimal? _t63;
		private decimal? _t64;
		private decimal? _t65;
		private decimal? _t66;
		private decimal? _t67;
		private decimal? _t68;
		private decimal? _t69;
		private decimal? _t70;
		private decimal? _t71;
		private decimal? _t72;
		private decimal? _t73;
		private decimal? _t74;
		private decimal? _t75;
		private decimal? _t76;
		private decimal? _t77;
		private decimal? _t78;
		private decimal? _t79;
		private decimal? _t80;
		private decimal? _t81;
		private decimal? _t82;
		private decimal? _t83;
		private decimal? _t84;
		private decimal? _t85;
		private decimal? _t86;
		private decimal? _t87;
		private decimal? _t88;
		private decimal? _t89;
		private decimal? _t90;
		private decimal? _t91;
		private decimal? _t92;
		private decimal? _t93;
		private decimal? _t94;
		private decimal? _t95;
		private decimal? _t96;
		private decimal? _t97;
		private decimal? _t98;
		private decimal? _t99;
		private decimal? _t100;
		private decimal? _t101;
		private decimal? _t102;
		private decimal? _t103;
		private decimal? _t104;
		private decimal? _t105;
		private decimal? _t106;
		private decimal? _t107;
		private decimal? _t108;
		private decimal? _t109;
		private decimal? _t110;
		private decimal? _t111;
		private decimal? _t112;
		private decimal? _t113;
		private decimal? _t114;
		private decimal? _t115;
		private decimal? _t116;
		private decimal? _t117;
		private decimal? _t118;
		private decimal? _t119;
		private decimal? _t120;
		private decimal? _t121;
		private decimal? _t122;
		private decimal? _t123;
		private decimal? _t124;
		private decimal? _t125;
		private decimal? _t126;
		private decimal? _t127;
		private decimal? _t128;
		private decimal? _t129;
		private decimal? _t130;
		private decimal? _t131;
		private decimal? _t132;
		private decimal? _t133;
		private decimal? _t134;
		private decimal? _t135;
		private decimal? _t136;
		private decimal? _t137;
		private decimal? _t138;
		private decimal? _t139;
		private decimal? _t140;
		private decimal? _t141;
		private decimal? _t142;
		private decimal? _t143;
		private decimal? _t144;
		private decimal? _t145;
		private decimal? _t146;
		private decimal? _t147;
		private decimal? _t148;
		private decimal? _t149;
		private decimal? _t150;
		/// <summary>
		/// The setter is public so a caller can point Update or UpdateCj at a row by assigning its
		/// key, without loading the row first.
		/// </summary>
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// Stays null after loading when the stored 父id is NULL, because the loaders skip empty
		/// values instead of assigning null.
		/// </summary>
		public int? 父id
		{
			set{ _父id=value;}
			get{return _父id;}
		}
		public string 科目
		{
			set{ _科目=value;}
			get{return _科目;}
		}
		public string 学籍号
		{
			set{ _学籍号=value;}
			get{return _学籍号;}
		}
        /// <summary>
        /// 学生类别 is listed last among the text columns in every SQL string and parameter array, just
        /// before T1 and after 班级; the order of the property declarations has no effect on that.
        /// </summary>
        public string 学生类别
        {
            set { _学生类别 = value; }
            get { return _学生类别; }
        }
		/// <summary>
		/// Holds a decimal, so a 考号 with leading zeros such as 00123 loads as 123; the zeros are
		/// not kept.
		/// </summary>
		public decimal? 考号
		{
			set{ _考号=value;}
			get{return _考号;}
		}
		public string 姓名
		{
			set{ _姓名=value;}
			get{return _姓名;}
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
		public string 班级
		{
			set{ _班级=value;}
			get{return _班级;}
		}
		/// <summary>
		/// T1 to T150 are plain pass-throughs. The positional parameter arrays in Add and Update
		/// depend on them, with Tn at index n+8: T1 is parameters[9], T100 is parameters[108] and
		/// T150 is parameters[158].
		/// </summary>
		public decimal? T1
		{
			set{ _t1=value;}
			get{return _t1;}
		}
		public decimal? T2
		{
			set{ _t2=value;}
			get{return _t2;}
		}
		public decimal? T3
		{
			set{ _t3=value;}
			get{return _t3;}
		}
		public decimal? T4
		{
			set{ _t4=value;}
			get{return _t4;}
		}
		public decimal? T5
		{
			set{ _t5=value;}
			get{return _t5;}
		}
		public decimal? T6
		{
			set{ _t6=value;}
			get{return _t6;}
		}
		public decimal? T7
		{
			set{ _t7=value;}
			get{return _t7;}
		}
		public decimal? T8
		{
			set{ _t8=value;}
			get{return _t8;}
		}
		public decimal? T9
		{
			set{ _t9=value;}
			get{return _t9;}
		}
		public decimal? T10
		{
			set{ _t10=value;}
			get{return _t10;}
		}
		public decimal? T11
		{
			set{ _t11=value;}
			get{return _t11;}
		}
		public decimal? T12
		{
			set{ _t12=value;}
			get{return _t12;}
		}
		public decimal? T13
		{
			set{ _t13=value;}
			get{return _t13;}
		}
		public decimal? T14
		{
			set{ _t14=value;}
			get{return _t14;}
		}
		public decimal? T15
		{
			set{ _t15=value;}
			get{return _t15;}
		}
		public decimal? T16
		{
			set{ _t16=value;}
			get{return _t16;}
		}
		public decimal? T17
		{
			set{ _t17=value;}
			get{return _t17;}
		}
		public decimal? T18
		{
			set{ _t18=value;}
			get{return _t18;}
		}
		public decimal? T19
		{
			set{ _t19=value;}
			get{return _t19;}
		}
		public decimal? T20
		{
			set{ _t20=value;}
			get{return _t20;}
		}
		public decimal? T21
		{
			set{ _t21=value;}
			get{return _t21;}
		}
		public decimal? T22
		{
			set{ _t22=value;}
			get{return _t22;}
		}
		public decimal? T23
		{
			set{ _t23=value;}
			get{return _t23;}
		}
		public decimal? T24
		{
			set{ _t24=value;}
			get{return _t24;}
		}
		public decimal? T25
		{
			set{ _t25=value;}
			get{return _t25;}
		}
		public decimal? T26
		{
			set{ _t26=value;}
			get{return _t26;}
		}
		public decimal? T27
		{
			set{ _t27=value;}
			get{return _t27;}
		}
		public decimal? T28
		{
			set{ _t28=value;}
			get{return _t28;}
		}
		public decimal? T29
		{
			set{ _t29=value;}
			get{return _t29;}
		}
		public decimal? t30
		{
			set{ _t30=value;}
			get{return _t30;}
		}
		public decimal? T31
		{
			set{ _t31=value;}
			get{return _t31;}
		}
		public decimal? T32
		{
			set{ _t32=value;}
			get{return _t32;}
		}
		public decimal? T33
		{
			set{ _t33=value;}
			get{return _t33;}
		}
		public decimal? T34
		{
			set{ _t34=value;}
			get{return _t34;}
		}
		public decimal? T35
		{
			set{ _t35=value;}
			get{return _t35;}
		}
		public decimal? T36
		{
			set{ _t36=value;}
			get{return _t36;}
		}
		public decimal? T37
		{
			set{ _t37=value;}
			get{return _t37;}
		}
		public decimal? T38
		{
			set{ _t38=value;}
			get{return _t38;}
		}
		public decimal? T39
		{
			set{ _t39=value;}
			get{return _t39;}
		}
		public decimal? T40
		{
			set{ _t40=value;}
			get{return _t40;}
		}
		public decimal? T41
		{
			set{ _t41=value;}
			get{return _t41;}
		}
		public decimal? T42
		{
			set{ _t42=value;}
			get{return _t42;}
		}
		public decimal? T43
		{
			set{ _t43=value;}
			get{return _t43;}
		}
		public decimal? T44
		{
			set{ _t44=value;}
			get{return _t44;}
		}
		public decimal? T45
		{
			set{ _t45=value;}
			get{return _t45;}
		}
		public decimal? T46
		{
			set{ _t46=value;}
			get{return _t46;}
		}
		public decimal? T47
		{
			set{ _t47=value;}
			get{return _t47;}
		}
		public decimal? t48
		{
			set{ _t48=value;}
			get{return _t48;}
		}
		public decimal? T49
		{
			set{ _t49=value;}
			get{return _t49;}
		}
		public decimal? T50
		{
			set{ _t50=value;}
			get{return _t50;}
		}
		public decimal? T51
		{
			set{ _t51=value;}
			get{return _t51;}
		}
		public decimal? T52
		{
			set{ _t52=value;}
			get{return _t52;}
		}
		public decimal? T53
		{
			set{ _t53=value;}
			get{return _t53;}
		}
		public decimal? T54
		{
			set{ _t54=value;}
			get{return _t54;}
		}
		public decimal? T55
		{
			set{ _t55=value;}
			get{return _t55;}
		}
		public decimal? T56
		{
			set{ _t56=value;}
			get{return _t56;}
		}
		public decimal? T57
		{
			set{ _t57=value;}
			get{return _t57;}
		}
		public decimal? T58
		{
			set{ _t58=value;}
			get{return _t58;}
		}
		public decimal? T59
		{
			set{ _t59=value;}
			get{return _t59;}
		}
		public decimal? T60
		{
			set{ _t60=value;}
			get{return _t60;}
		}
		public decimal? T61
		{
			set{ _t61=value;}
			get{return _t61;}
		}
		public decimal? T62
		{
			set{ _t62=value;}
			get{return _t62;}
		}
		public decimal? T63
		{
			set{ _t63=value;}
			get{return _t63;}
		}
		public decimal? T64
		{
			set{ _t64=value;}
			get{return _t64;}
		}
		public decimal? t65
		{
			set{ _t65=value;}
			get{return _t65;}
		}
		public decimal? T66
		{
			set{ _t66=value;}
			get{return _t66;}
		}
		public decimal? t67
		{
			set{ _t67=value;}
			get{return _t67;}
		}
		public decimal? T68
		{
			set{ _t68=value;}
			get{return _t68;}
		}
		public decimal? T69
		{
			set{ _t69=value;}
			get{return _t69;}
		}
		public decimal? T70
		{
			set{ _t70=value;}
			get{return _t70;}
		}
		public decimal? T71
		{
			set{ _t71=value;}
			get{return _t71;}
		}
		public decimal? T72
		{
			set{ _t72=value;}
			get{return _t72;}
		}
		public decimal? T73
		{
			set{ _t73=value;}
			get{return _t73;}
		}
		public decimal? T74
		{
			set{ _t74=value;}
			get{return _t74;}
		}
		public decimal? T75
		{
			set{ _t75=value;}
			get{return _t75;}
		}
		public decimal? T76
		{
			set{ _t76=value;}
			get{return _t76;}
		}
		public decimal? T77
		{
			set{ _t77=value;}
			get{return _t77;}
		}
		public decimal? T78
		{
			set{ _t78=value;}
			get{return _t78;}
		}
		public decimal? T79
		{
			set{ _t79=value;}
			get{return _t79;}
		}
		public decimal? T80
		{
			set{ _t80=value;}
			get{return _t80;}
		}
		public decimal? T81
		{
			set{ _t81=value;}
			get{return _t81;}
		}
		public decimal? T82
		{
			set{ _t82=value;}
			get{return _t82;}
		}
		public decimal? T83
		{
			set{ _t83=value;}
			get{return _t83;}
		}
		public decimal? T84
		{
			set{ _t84=value;}
			get{return _t84;}
		}
		public decimal? T85
		{
			set{ _t85=value;}
			get{return _t85;}
		}
		public decimal? T86
		{
			set{ _t86=value;}
			get{return _t86;}
		}
		public decimal? T87
		{
			set{ _t87=value;}
			get{return _t87;}
		}
		public decimal? T88
		{
			set{ _t88=value;}
			get{return _t88;}
		}
		public decimal? T89
		{
			set{ _t89=value;}
			get{return _t89;}
		}
		public decimal? T90
		{
			set{ _t90=value;}
			get{return _t90;}
		}
		public decimal? T91
		{
			set{ _t91=value;}
			get{return _t91;}
		}
		public decimal? T92
		{
			set{ _t92=value;}
			get{return _t92;}
		}
		public decimal? T93
		{
			set{ _t93=value;}
			get{return _t93;}
		}
		public decimal? T94
		{
			set{ _t94=value;}
			get{return _t94;}
		}
		public decimal? T95
		{
			set{ _t95=value;}
			get{return _t95;}
		}
		public decimal? T96
		{
			set{ _t96=value;}
			get{return _t96;}
		}
		public decimal? T97
		{
			set{ _t97=value;}
			get{return _t97;}
		}
		public decimal? T98
		{
			set{ _t98=value;}
			get{return _t98;}
		}
		public decimal? T99
		{
			set{ _t99=value;}
			get{return _t99;}
		}
		public decimal? T100
		{
			set{ _t100=value;}
			get{return _t100;}
		}
		public decimal? T101
		{
			set{ _t101=value;}
			get{return _t101;}
		}
		public decimal? T102
		{
			set{ _t102=value;}
			get{return _t102;}
		}
		public decimal? t103
		{
			set{ _t103=value;}
			get{return _t103;}
		}
		public decimal? T104
		{
			set{ _t104=value;}
			get{return _t104;}
		}
		public decimal? T105
		{
			set{ _t105=value;}
			get{return _t105;}
		}
		public decimal? T106
		{
			set{ _t106=value;}
			get{return _t106;}
		}
		public decimal? T107
		{
			set{ _t107=value;}
			get{return _t107;}
		}
		public decimal? T108
		{
			set{ _t108=value;}
			get{return _t108;}
		}
		public decimal? t109
		{
			set{ _t109=value;}
			get{return _t109;}
		}
		public decimal? T110
		{
			set{ _t110=value;}
			get{return _t110;}
		}
		public decimal? T111
		{
			set{ _t111=value;}
			get{return _t111;}
		}
		public decimal? T112
		{
			set{ _t112=value;}
			get{return _t112;}
		}
		public decimal? T113
		{
			set{ _t113=value;}
			get{return _t113;}
		}
		public decimal? T114
		{
			set{ _t114=value;}
			get{return _t114;}
		}
		public decimal? T115
		{
			set{ _t115=value;}
			get{return _t115;}
		}
		public decimal? T116
		{
			set{ _t116=value;}
			get{return _t116;}
		}
		public decimal? T117
		{
			set{ _t117=value;}
			get{return _t117;}
		}
		public decimal? T118
		{
			set{ _t118=value;}
			get{return _t118;}
		}
		public decimal? T119
		{
			set{ _t119=value;}
			get{return _t119;}
		}
		public decimal? T120
		{
			set{ _t120=value;}
			get{return _t120;}
		}
		public decimal? T121
		{
			set{ _t121=value;}
			get{return _t121;}
		}
		public decimal? T122
		{
			set{ _t122=value;}
			get{return _t122;}
		}
		public decimal? T123
		{
			set{ _t123=value;}
			get{return _t123;}
		}
		public decimal? T124
		{
			set{ _t124=value;}
			get{return _t124;}
		}
		public decimal? T125
		{
			set{ _t125=value;}
			get{return _t125;}
		}
		public decimal? T126
		{
			set{ _t126=value;}
			get{return _t126;}
		}
		public decimal? T127
		{
			set{ _t127=value;}
			get{return _t127;}
		}
		public decimal? T128
		{
			set{ _t128=value;}
			get{return _t128;}
		}
		public decimal? T129
		{
			set{ _t129=value;}
			get{return _t129;}
		}
		public decimal? T130
		{
			set{ _t130=value;}
			get{return _t130;}
		}
		public decimal? T131
		{
			set{ _t131=value;}
			get{return _t131;}
		}
		public decimal? T132
		{
			set{ _t132=value;}
			get{return _t132;}
		}
		public decimal? T133
		{
			set{ _t133=value;}
			get{return _t133;}
		}
		public decimal? T134
		{
			set{ _t134=value;}
			get{return _t134;}
		}
		public decimal? T135
		{
			set{ _t135=value;}
			get{return _t135;}
		}
		public decimal? T136
		{
			set{ _t136=value;}
			get{return _t136;}
		}
		public decimal? T137
		{
			set{ _t137=value;}
			get{return _t137;}
		}
		public decimal? T138
		{
			set{ _t138=value;}
			get{return _t138;}
		}
		public decimal? T139
		{
			set{ _t139=value;}
			get{return _t139;}
		}
		public decimal? T140
		{
			set{ _t140=value;}
			get{return _t140;}
		}
		public decimal? T141
		{
			set{ _t141=value;}
			get{return _t141;}
		}
		public decimal? T142
		{
			set{ _t142=value;}
			get{return _t142;}
		}
		public decimal? T143
		{
			set{ _t143=value;}
			get{return _t143;}
		}
		public decimal? T144
		{
			set{ _t144=value;}
			get{return _t144;}
		}
		public decimal? T145
		{
			set{ _t145=value;}
			get{return _t145;}
		}
		public decimal? T146
		{
			set{ _t146=value;}
			get{return _t146;}
		}
		public decimal? T147
		{
			set{ _t147=value;}
			get{return _t147;}
		}
		public decimal? T148
		{
			set{ _t148=value;}
			get{return _t148;}
		}
		public decimal? T149
		{
			set{ _t149=value;}
			get{return _t149;}
		}
		public decimal? T150
		{
			set{ _t150=value;}
			get{return _t150;}
		}
		#endregion Model

		#region  BasicMethod
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbcjxt(int id)
		{
			// Runs a single-row select by id and copies each column into its property. If no row
			// matches, the object keeps the defaults from the field initializers, so id stays 0
			// and every other field stays null. The two Hashtables are not touched and stay empty.
			StringBuilder strSql=new StringBuilder();
			// The select list names every mapped column explicitly, and each Rows[0]["name"]
			// lookup below relies on a column of that name being present. A column added to the
			// table must be added here, in GetModel's identical list, in Add and in Update.
			strSql.Append("select id,父id,科目,学籍号,考号,姓名,届别,年级,班级,学生类别,T1,T2,T3,T4,T5,T6,T7,T8,T9,T10,T11,T12,T13,T14,T15,T16,T17,T18,T19,T20,T21,T22,T23,T24,T25,T26,T27,T28,T29,t30,T31,T32,T33,T34,T35,T36,T37,T38,T39,T40,T41,T42,T43,T44,T45,T46,T47,t48,T49,T50,T51,T52,T53,T54,T55,T56,T57,T58,T59,T60,T61,T62,T63,T64,t65,T66,t67,T68,T69,T70,T71,T72,T73,T74,T75,T76,T77,T78,T79,T80,T81,T82,T83,T84,T85,T86,T87,T88,T89,T90,T91,T92,T93,T94,T95,T96,T97,T98,T99,T100,T101,T102,t103,T104,T105,T106,T107,T108,t109,T110,T111,T112,T113,T114,T115,T116,T117,T118,T119,T120,T121,T122,T123,T124,T125,T126,T127,T128,T129,T130,T131,T132,T133,T134,T135,T136,T137,T138,T139,T140,T141,T142,T143,T144,T145,T146,T147,T148,T149,T150 ");
			strSql.Append(" FROM [Tbcjxt] ");
			strSql.Append(" where id=@id ");
			// The id is sent as an Int parameter of size 4, and parameters[0] is its only slot.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			// Only the first table and its first row are read; any further rows in the result
			// would be ignored.
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Rows.Count > 0 guards every Rows[0] read below. With an unmatched id the whole block
			// is skipped and no property changes.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL database value comes back as DBNull.Value, not null, so the != null test
				// passes. DBNull's ToString() is the empty string, so the second test is what
				// actually skips NULLs. Example: a NULL id gives "", and the property keeps its
				// current value instead of being parsed.
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					// this.id is needed because the constructor's parameter is also named id.
					// Without the qualifier the assignment would change the parameter and leave
					// the property at 0.
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["父id"]!=null && ds.Tables[0].Rows[0]["父id"].ToString()!="")
				{
					父id=int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
				}
				// Text columns get only the null test, so a NULL 科目 becomes "" through DBNull's
				// ToString() rather than null. After loading, an empty string and a missing value
				// look the same.
				if(ds.Tables[0].Rows[0]["科目"]!=null)
				{
					科目=ds.Tables[0].Rows[0]["科目"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学籍号"]!=null)
				{
					学籍号=ds.Tables[0].Rows[0]["学籍号"].ToString();
				}
				// 考号 is parsed from the value's ToString(). decimal.ToString and decimal.Parse
				// both use the current culture, so a value such as 123.5 converts back to the same
				// decimal on the same thread.
				if(ds.Tables[0].Rows[0]["考号"]!=null && ds.Tables[0].Rows[0]["考号"].ToString()!="")
				{
					考号=decimal.Parse(ds.Tables[0].Rows[0]["考号"].ToString());
				}
				if(ds.Tables[0].Rows[0]["姓名"]!=null)
				{
					姓名=ds.Tables[0].Rows[0]["姓名"].ToString();
				}
				if(ds.Tables[0].Rows[0]["届别"]!=null)
				{
					届别=ds.Tables[0].Rows[0]["届别"].ToString();
				}
				if(ds.Tables[0].Rows[0]["年级"]!=null)
				{
					年级=ds.Tables[0].Rows[0]["年级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["班级"]!=null)
				{
					班级=ds.Tables[0].Rows[0]["班级"].ToString();
				}
				// Each block reads its column by name, so the order of these blocks has no effect
				// on the result.
				if(ds.Tables[0].Rows[0]["学生类别"]!=null)
				{
                    学生类别 = ds.Tables[0].Rows[0]["学生类别"].ToString();
				}
				// The same two-step test guards each of T1 to T150. A NULL score leaves the
				// property at its prior value, which is null here because the object was just
				// created.
				if(ds.Tables[0].Rows[0]["T1"]!=null && ds.Tables[0].Rows[0]["T1"].ToString()!="")
				{
					T1=decimal.Parse(ds.Tables[0].Rows[0]["T1"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T2"]!=null && ds.Tables[0].Rows[0]["T2"].ToString()!="")
				{
					T2=decimal.Parse(ds.Tables[0].Rows[0]["T2"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T3"]!=null && ds.Tables[0].Rows[0]["T3"].ToString()!="")
				{
					T3=decimal.Parse(ds.Tables[0].Rows[0]["T3"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T4"]!=null && ds.Tables[0].Rows[0]["T4"].ToString()!="")
				{
					T4=decimal.Parse(ds.Tables[0].Rows[0]["T4"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T5"]!=null && ds.Tables[0].Rows[0]["T5"].ToString()!="")
				{
					T5=decimal.Parse(ds.Tables[0].Rows[0]["T5"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T6"]!=null && ds.Tables[0].Rows[0]["T6"].ToString()!="")
				{
					T6=decimal.Parse(ds.Tables[0].Rows[0]["T6"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T7"]!=null && ds.Tables[0].Rows[0]["T7"].ToString()!="")
				{
					T7=decimal.Parse(ds.Tables[0].Rows[0]["T7"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T8"]!=null && ds.Tables[0].Rows[0]["T8"].ToString()!="")
				{
					T8=decimal.Parse(ds.Tables[0].Rows[0]["T8"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T9"]!=null && ds.Tables[0].Rows[0]["T9"].ToString()!="")
				{
					T9=decimal.Parse(ds.Tables[0].Rows[0]["T9"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T10"]!=null && ds.Tables[0].Rows[0]["T10"].ToString()!="")
				{
					T10=decimal.Parse(ds.Tables[0].Rows[0]["T10"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T11"]!=null && ds.Tables[0].Rows[0]["T11"].ToString()!="")
				{
					T11=decimal.Parse(ds.Tables[0].Rows[0]["T11"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T12"]!=null && ds.Tables[0].Rows[0]["T12"].ToString()!="")
				{
					T12=decimal.Parse(ds.Tables[0].Rows[0]["T12"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T13"]!=null && ds.Tables[0].Rows[0]["T13"].ToString()!="")
				{
					T13=decimal.Parse(ds.Tables[0].Rows[0]["T13"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T14"]!=null && ds.Tables[0].Rows[0]["T14"].ToString()!="")
				{
					T14=decimal.Parse(ds.Tables[0].Rows[0]["T14"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T15"]!=null && ds.Tables[0].Rows[0]["T15"].ToString()!="")
				{
					T15=decimal.Parse(ds.Tables[0].Rows[0]["T15"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T16"]!=null && ds.Tables[0].Rows[0]["T16"].ToString()!="")
				{
					T16=decimal.Parse(ds.Tables[0].Rows[0]["T16"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T17"]!=null && ds.Tables[0].Rows[0]["T17"].ToString()!="")
				{
					T17=decimal.Parse(ds.Tables[0].Rows[0]["T17"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T18"]!=null && ds.Tables[0].Rows[0]["T18"].ToString()!="")
				{
					T18=decimal.Parse(ds.Tables[0].Rows[0]["T18"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T19"]!=null && ds.Tables[0].Rows[0]["T19"].ToString()!="")
				{
					T19=decimal.Parse(ds.Tables[0].Rows[0]["T19"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T20"]!=null && ds.Tables[0].Rows[0]["T20"].ToString()!="")
				{
					T20=decimal.Parse(ds.Tables[0].Rows[0]["T20"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T21"]!=null && ds.Tables[0].Rows[0]["T21"].ToString()!="")
				{
					T21=decimal.Parse(ds.Tables[0].Rows[0]["T21"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T22"]!=null && ds.Tables[0].Rows[0]["T22"].ToString()!="")
				{
					T22=decimal.Parse(ds.Tables[0].Rows[0]["T22"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T23"]!=null && ds.Tables[0].Rows[0]["T23"].ToString()!="")
				{
					T23=decimal.Parse(ds.Tables[0].Rows[0]["T23"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T24"]!=null && ds.Tables[0].Rows[0]["T24"].ToString()!="")
				{
					T24=decimal.Parse(ds.Tables[0].Rows[0]["T24"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T25"]!=null && ds.Tables[0].Rows[0]["T25"].ToString()!="")
				{
					T25=decimal.Parse(ds.Tables[0].Rows[0]["T25"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T26"]!=null && ds.Tables[0].Rows[0]["T26"].ToString()!="")
				{
					T26=decimal.Parse(ds.Tables[0].Rows[0]["T26"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T27"]!=null && ds.Tables[0].Rows[0]["T27"].ToString()!="")
				{
					T27=decimal.Parse(ds.Tables[0].Rows[0]["T27"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T28"]!=null && ds.Tables[0].Rows[0]["T28"].ToString()!="")
				{
					T28=decimal.Parse(ds.Tables[0].Rows[0]["T28"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T29"]!=null && ds.Tables[0].Rows[0]["T29"].ToString()!="")
				{
					T29=decimal.Parse(ds.Tables[0].Rows[0]["T29"].ToString());
				}
				// The column key is the lower-case t30, matching the select list above.
				if(ds.Tables[0].Rows[0]["t30"]!=null && ds.Tables[0].Rows[0]["t30"].ToString()!="")
				{
					t30=decimal.Parse(ds.Tables[0].Rows[0]["t30"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T31"]!=null && ds.Tables[0].Rows[0]["T31"].ToString()!="")
				{
					T31=decimal.Parse(ds.Tables[0].Rows[0]["T31"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T32"]!=null && ds.Tables[0].Rows[0]["T32"].ToString()!="")
				{
					T32=decimal.Parse(ds.Tables[0].Rows[0]["T32"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T33"]!=null && ds.Tables[0].Rows[0]["T33"].ToString()!="")
				{
					T33=decimal.Parse(ds.Tables[0].Rows[0]["T33"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T34"]!=null && ds.Tables[0].Rows[0]["T34"].ToString()!="")
				{
					T34=decimal.Parse(ds.Tables[0].Rows[0]["T34"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T35"]!=null && ds.Tables[0].Rows[0]["T35"].ToString()!="")
				{
					T35=decimal.Parse(ds.Tables[0].Rows[0]["T35"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T36"]!=null && ds.Tables[0].Rows[0]["T36"].ToString()!="")
				{
					T36=decimal.Parse(ds.Tables[0].Rows[0]["T36"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T37"]!=null && ds.Tables[0].Rows[0]["T37"].ToString()!="")
				{
					T37=decimal.Parse(ds.Tables[0].Rows[0]["T37"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T38"]!=null && ds.Tables[0].Rows[0]["T38"].ToString()!="")
				{
					T38=decimal.Parse(ds.Tables[0].Rows[0]["T38"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T39"]!=null && ds.Tables[0].Rows[0]["T39"].ToString()!="")
				{
					T39=decimal.Parse(ds.Tables[0].Rows[0]["T39"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T40"]!=null && ds.Tables[0].Rows[0]["T40"].ToString()!="")
				{
					T40=decimal.Parse(ds.Tables[0].Rows[0]["T40"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T41"]!=null && ds.Tables[0].Rows[0]["T41"].ToString()!="")
				{
					T41=decimal.Parse(ds.Tables[0].Rows[0]["T41"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T42"]!=null && ds.Tables[0].Rows[0]["T42"].ToString()!="")
				{
					T42=decimal.Parse(ds.Tables[0].Rows[0]["T42"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T43"]!=null && ds.Tables[0].Rows[0]["T43"].ToString()!="")
				{
					T43=decimal.Parse(ds.Tables[0].Rows[0]["T43"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T44"]!=null && ds.Tables[0].Rows[0]["T44"].ToString()!="")
				{
					T44=decimal.Parse(ds.Tables[0].Rows[0]["T44"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T45"]!=null && ds.Tables[0].Rows[0]["T45"].ToString()!="")
				{
					T45=decimal.Parse(ds.Tables[0].Rows[0]["T45"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T46"]!=null && ds.Tables[0].Rows[0]["T46"].ToString()!="")
				{
					T46=decimal.Parse(ds.Tables[0].Rows[0]["T46"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T47"]!=null && ds.Tables[0].Rows[0]["T47"].ToString()!="")
				{
					T47=decimal.Parse(ds.Tables[0].Rows[0]["T47"].ToString());
				}
				if(ds.Tables[0].Rows[0]["t48"]!=null && ds.Tables[0].Rows[0]["t48"].ToString()!="")
				{
					t48=decimal.Parse(ds.Tables[0].Rows[0]["t48"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T49"]!=null && ds.Tables[0].Rows[0]["T49"].ToString()!="")
				{
					T49=decimal.Parse(ds.Tables[0].Rows[0]["T49"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T50"]!=null && ds.Tables[0].Rows[0]["T50"].ToString()!="")
				{
					T50=decimal.Parse(ds.Tables[0].Rows[0]["T50"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T51"]!=null && ds.Tables[0].Rows[0]["T51"].ToString()!="")
				{
					T51=decimal.Parse(ds.Tables[0].Rows[0]["T51"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T52"]!=null && ds.Tables[0].Rows[0]["T52"].ToString()!="")
				{
					T52=decimal.Parse(ds.Tables[0].Rows[0]["T52"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T53"]!=null && ds.Tables[0].Rows[0]["T53"].ToString()!="")
				{
					T53=decimal.Parse(ds.Tables[0].Rows[0]["T53"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T54"]!=null && ds.Tables[0].Rows[0]["T54"].ToString()!="")
				{
					T54=decimal.Parse(ds.Tables[0].Rows[0]["T54"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T55"]!=null && ds.Tables[0].Rows[0]["T55"].ToString()!="")
				{
					T55=decimal.Parse(ds.Tables[0].Rows[0]["T55"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T56"]!=null && ds.Tables[0].Rows[0]["T56"].ToString()!="")
				{
					T56=decimal.Parse(ds.Tables[0].Rows[0]["T56"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T57"]!=null && ds.Tables[0].Rows[0]["T57"].ToString()!="")
				{
					T57=decimal.Parse(ds.Tables[0].Rows[0]["T57"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T58"]!=null && ds.Tables[0].Rows[0]["T58"].ToString()!="")
				{
					T58=decimal.Parse(ds.Tables[0].Rows[0]["T58"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T59"]!=null && ds.Tables[0].Rows[0]["T59"].ToString()!="")
				{
					T59=decimal.Parse(ds.Tables[0].Rows[0]["T59"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T60"]!=null && ds.Tables[0].Rows[0]["T60"].ToString()!="")
				{
					T60=decimal.Parse(ds.Tables[0].Rows[0]["T60"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T61"]!=null && ds.Tables[0].Rows[0]["T61"].ToString()!="")
				{
					T61=decimal.Parse(ds.Tables[0].Rows[0]["T61"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T62"]!=null && ds.Tables[0].Rows[0]["T62"].ToString()!="")
				{
					T62=decimal.Parse(ds.Tables[0].Rows[0]["T62"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T63"]!=null && ds.Tables[0].Rows[0]["T63"].ToString()!="")
				{
					T63=decimal.Parse(ds.Tables[0].Rows[0]["T63"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T64"]!=null && ds.Tables[0].Rows[0]["T64"].ToString()!="")
				{
					T64=decimal.Parse(ds.Tables[0].Rows[0]["T64"].ToString());
				}
				if(ds.Tables[0].Rows[0]["t65"]!=null && ds.Tables[0].Rows[0]["t65"].ToString()!="")
				{
					t65=decimal.Parse(ds.Tables[0].Rows[0]["t65"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T66"]!=null && ds.Tables[0].Rows[0]["T66"].ToString()!="")
				{
					T66=decimal.Parse(ds.Tables[0].Rows[0]["T66"].ToString());
				}
				if(ds.Tables[0].Rows[0]["t67"]!=null && ds.Tables[0].Rows[0]["t67"].ToString()!="")
				{
					t67=decimal.Parse(ds.Tables[0].Rows[0]["t67"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T68"]!=null && ds.Tables[0].Rows[0]["T68"].ToString()!="")
				{
					T68=decimal.Parse(ds.Tables[0].Rows[0]["T68"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T69"]!=null && ds.Tables[0].Rows[0]["T69"].ToString()!="")
				{
					T69=decimal.Parse(ds.Tables[0].Rows[0]["T69"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T70"]!=null && ds.Tables[0].Rows[0]["T70"].ToString()!="")
				{
					T70=decimal.Parse(ds.Tables[0].Rows[0]["T70"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T71"]!=null && ds.Tables[0].Rows[0]["T71"].ToString()!="")
				{
					T71=decimal.Parse(ds.Tables[0].Rows[0]["T71"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T72"]!=null && ds.Tables[0].Rows[0]["T72"].ToString()!="")
				{
					T72=decimal.Parse(ds.Tables[0].Rows[0]["T72"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T73"]!=null && ds.Tables[0].Rows[0]["T73"].ToString()!="")
				{
					T73=decimal.Parse(ds.Tables[0].Rows[0]["T73"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T74"]!=null && ds.Tables[0].Rows[0]["T74"].ToString()!="")
				{
					T74=decimal.Parse(ds.Tables[0].Rows[0]["T74"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T75"]!=null && ds.Tables[0].Rows[0]["T75"].ToString()!="")
				{
					T75=decimal.Parse(ds.Tables[0].Rows[0]["T75"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T76"]!=null && ds.Tables[0].Rows[0]["T76"].ToString()!="")
				{
					T76=decimal.Parse(ds.Tables[0].Rows[0]["T76"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T77"]!=null && ds.Tables[0].Rows[0]["T77"].ToString()!="")
				{
					T77=decimal.Parse(ds.Tables[0].Rows[0]["T77"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T78"]!=null && ds.Tables[0].Rows[0]["T78"].ToString()!="")
				{
					T78=decimal.Parse(ds.Tables[0].Rows[0]["T78"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T79"]!=null && ds.Tables[0].Rows[0]["T79"].ToString()!="")
				{
					T79=decimal.Parse(ds.Tables[0].Rows[0]["T79"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T80"]!=null && ds.Tables[0].Rows[0]["T80"].ToString()!="")
				{
					T80=decimal.Parse(ds.Tables[0].Rows[0]["T80"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T81"]!=null && ds.Tables[0].Rows[0]["T81"].ToString()!="")
				{
					T81=decimal.Parse(ds.Tables[0].Rows[0]["T81"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T82"]!=null && ds.Tables[0].Rows[0]["T82"].ToString()!="")
				{
					T82=decimal.Parse(ds.Tables[0].Rows[0]["T82"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T83"]!=null && ds.Tables[0].Rows[0]["T83"].ToString()!="")
				{
					T83=decimal.Parse(ds.Tables[0].Rows[0]["T83"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T84"]!=null && ds.Tables[0].Rows[0]["T84"].ToString()!="")
				{
					T84=decimal.Parse(ds.Tables[0].Rows[0]["T84"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T85"]!=null && ds.Tables[0].Rows[0]["T85"].ToString()!="")
				{
					T85=decimal.Parse(ds.Tables[0].Rows[0]["T85"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T86"]!=null && ds.Tables[0].Rows[0]["T86"].ToString()!="")
				{
					T86=decimal.Parse(ds.Tables[0].Rows[0]["T86"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T87"]!=null && ds.Tables[0].Rows[0]["T87"].ToString()!="")
				{
					T87=decimal.Parse(ds.Tables[0].Rows[0]["T87"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T88"]!=null && ds.Tables[0].Rows[0]["T88"].ToString()!="")
				{
					T88=decimal.Parse(ds.Tables[0].Rows[0]["T88"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T89"]!=null && ds.Tables[0].Rows[0]["T89"].ToString()!="")
				{
					T89=decimal.Parse(ds.Tables[0].Rows[0]["T89"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T90"]!=null && ds.Tables[0].Rows[0]["T90"].ToString()!="")
				{
					T90=decimal.Parse(ds.Tables[0].Rows[0]["T90"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T91"]!=null && ds.Tables[0].Rows[0]["T91"].ToString()!="")
				{
					T91=decimal.Parse(ds.Tables[0].Rows[0]["T91"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T92"]!=null && ds.Tables[0].Rows[0]["T92"].ToString()!="")
				{
					T92=decimal.Parse(ds.Tables[0].Rows[0]["T92"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T93"]!=null && ds.Tables[0].Rows[0]["T93"].ToString()!="")
				{
					T93=decimal.Parse(ds.Tables[0].Rows[0]["T93"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T94"]!=null && ds.Tables[0].Rows[0]["T94"].ToString()!="")
				{
					T94=decimal.Parse(ds.Tables[0].Rows[0]["T94"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T95"]!=null && ds.Tables[0].Rows[0]["T95"].ToString()!="")
				{
					T95=decimal.Parse(ds.Tables[0].Rows[0]["T95"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T96"]!=null && ds.Tables[0].Rows[0]["T96"].ToString()!="")
				{
					T96=decimal.Parse(ds.Tables[0].Rows[0]["T96"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T97"]!=null && ds.Tables[0].Rows[0]["T97"].ToString()!="")
				{
					T97=decimal.Parse(ds.Tables[0].Rows[0]["T97"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T98"]!=null && ds.Tables[0].Rows[0]["T98"].ToString()!="")
				{
					T98=decimal.Parse(ds.Tables[0].Rows[0]["T98"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T99"]!=null && ds.Tables[0].Rows[0]["T99"].ToString()!="")
				{
					T99=decimal.Parse(ds.Tables[0].Rows[0]["T99"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T100"]!=null && ds.Tables[0].Rows[0]["T100"].ToString()!="")
				{
					T100=decimal.Parse(ds.Tables[0].Rows[0]["T100"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T101"]!=null && ds.Tables[0].Rows[0]["T101"].ToString()!="")
				{
					T101=decimal.Parse(ds.Tables[0].Rows[0]["T101"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T102"]!=null && ds.Tables[0].Rows[0]["T102"].ToString()!="")
				{
					T102=decimal.Parse(ds.Tables[0].Rows[0]["T102"].ToString());
				}
				if(ds.Tables[0].Rows[0]["t103"]!=null && ds.Tables[0].Rows[0]["t103"].ToString()!="")
				{
					t103=decimal.Parse(ds.Tables[0].Rows[0]["t103"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T104"]!=null && ds.Tables[0].Rows[0]["T104"].ToString()!="")
				{
					T104=decimal.Parse(ds.Tables[0].Rows[0]["T104"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T105"]!=null && ds.Tables[0].Rows[0]["T105"].ToString()!="")
				{
					T105=decimal.Parse(ds.Tables[0].Rows[0]["T105"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T106"]!=null && ds.Tables[0].Rows[0]["T106"].ToString()!="")
				{
					T106=decimal.Parse(ds.Tables[0].Rows[0]["T106"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T107"]!=null && ds.Tables[0].Rows[0]["T107"].ToString()!="")
				{
					T107=decimal.Parse(ds.Tables[0].Rows[0]["T107"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T108"]!=null && ds.Tables[0].Rows[0]["T108"].ToString()!="")
				{
					T108=decimal.Parse(ds.Tables[0].Rows[0]["T108"].ToString());
				}
				if(ds.Tables[0].Rows[0]["t109"]!=null && ds.Tables[0].Rows[0]["t109"].ToString()!="")
				{
					t109=decimal.Parse(ds.Tables[0].Rows[0]["t109"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T110"]!=null && ds.Tables[0].Rows[0]["T110"].ToString()!="")
				{
					T110=decimal.Parse(ds.Tables[0].Rows[0]["T110"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T111"]!=null && ds.Tables[0].Rows[0]["T111"].ToString()!="")
				{
					T111=decimal.Parse(ds.Tables[0].Rows[0]["T111"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T112"]!=null && ds.Tables[0].Rows[0]["T112"].ToString()!="")
				{
					T112=decimal.Parse(ds.Tables[0].Rows[0]["T112"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T113"]!=null && ds.Tables[0].Rows[0]["T113"].ToString()!="")
				{
					T113=decimal.Parse(ds.Tables[0].Rows[0]["T113"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T114"]!=null && ds.Tables[0].Rows[0]["T114"].ToString()!="")
				{
					T114=decimal.Parse(ds.Tables[0].Rows[0]["T114"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T115"]!=null && ds.Tables[0].Rows[0]["T115"].ToString()!="")
				{
					T115=decimal.Parse(ds.Tables[0].Rows[0]["T115"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T116"]!=null && ds.Tables[0].Rows[0]["T116"].ToString()!="")
				{
					T116=decimal.Parse(ds.Tables[0].Rows[0]["T116"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T117"]!=null && ds.Tables[0].Rows[0]["T117"].ToString()!="")
				{
					T117=decimal.Parse(ds.Tables[0].Rows[0]["T117"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T118"]!=null && ds.Tables[0].Rows[0]["T118"].ToString()!="")
				{
					T118=decimal.Parse(ds.Tables[0].Rows[0]["T118"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T119"]!=null && ds.Tables[0].Rows[0]["T119"].ToString()!="")
				{
					T119=decimal.Parse(ds.Tables[0].Rows[0]["T119"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T120"]!=null && ds.Tables[0].Rows[0]["T120"].ToString()!="")
				{
					T120=decimal.Parse(ds.Tables[0].Rows[0]["T120"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T121"]!=null && ds.Tables[0].Rows[0]["T121"].ToString()!="")
				{
					T121=decimal.Parse(ds.Tables[0].Rows[0]["T121"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T122"]!=null && ds.Tables[0].Rows[0]["T122"].ToString()!="")
				{
					T122=decimal.Parse(ds.Tables[0].Rows[0]["T122"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T123"]!=null && ds.Tables[0].Rows[0]["T123"].ToString()!="")
				{
					T123=decimal.Parse(ds.Tables[0].Rows[0]["T123"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T124"]!=null && ds.Tables[0].Rows[0]["T124"].ToString()!="")
				{
					T124=decimal.Parse(ds.Tables[0].Rows[0]["T124"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T125"]!=null && ds.Tables[0].Rows[0]["T125"].ToString()!="")
				{
					T125=decimal.Parse(ds.Tables[0].Rows[0]["T125"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T126"]!=null && ds.Tables[0].Rows[0]["T126"].ToString()!="")
				{
					T126=decimal.Parse(ds.Tables[0].Rows[0]["T126"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T127"]!=null && ds.Tables[0].Rows[0]["T127"].ToString()!="")
				{
					T127=decimal.Parse(ds.Tables[0].Rows[0]["T127"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T128"]!=null && ds.Tables[0].Rows[0]["T128"].ToString()!="")
				{
					T128=decimal.Parse(ds.Tables[0].Rows[0]["T128"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T129"]!=null && ds.Tables[0].Rows[0]["T129"].ToString()!="")
				{
					T129=decimal.Parse(ds.Tables[0].Rows[0]["T129"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T130"]!=null && ds.Tables[0].Rows[0]["T130"].ToString()!="")
				{
					T130=decimal.Parse(ds.Tables[0].Rows[0]["T130"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T131"]!=null && ds.Tables[0].Rows[0]["T131"].ToString()!="")
				{
					T131=decimal.Parse(ds.Tables[0].Rows[0]["T131"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T132"]!=null && ds.Tables[0].Rows[0]["T132"].ToString()!="")
				{
					T132=decimal.Parse(ds.Tables[0].Rows[0]["T132"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T133"]!=null && ds.Tables[0].Rows[0]["T133"].ToString()!="")
				{
					T133=decimal.Parse(ds.Tables[0].Rows[0]["T133"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T134"]!=null && ds.Tables[0].Rows[0]["T134"].ToString()!="")
				{
					T134=decimal.Parse(ds.Tables[0].Rows[0]["T134"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T135"]!=null && ds.Tables[0].Rows[0]["T135"].ToString()!="")
				{
					T135=decimal.Parse(ds.Tables[0].Rows[0]["T135"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T136"]!=null && ds.Tables[0].Rows[0]["T136"].ToString()!="")
				{
					T136=decimal.Parse(ds.Tables[0].Rows[0]["T136"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T137"]!=null && ds.Tables[0].Rows[0]["T137"].ToString()!="")
				{
					T137=decimal.Parse(ds.Tables[0].Rows[0]["T137"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T138"]!=null && ds.Tables[0].Rows[0]["T138"].ToString()!="")
				{
					T138=decimal.Parse(ds.Tables[0].Rows[0]["T138"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T139"]!=null && ds.Tables[0].Rows[0]["T139"].ToString()!="")
				{
					T139=decimal.Parse(ds.Tables[0].Rows[0]["T139"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T140"]!=null && ds.Tables[0].Rows[0]["T140"].ToString()!="")
				{
					T140=decimal.Parse(ds.Tables[0].Rows[0]["T140"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T141"]!=null && ds.Tables[0].Rows[0]["T141"].ToString()!="")
				{
					T141=decimal.Parse(ds.Tables[0].Rows[0]["T141"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T142"]!=null && ds.Tables[0].Rows[0]["T142"].ToString()!="")
				{
					T142=decimal.Parse(ds.Tables[0].Rows[0]["T142"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T143"]!=null && ds.Tables[0].Rows[0]["T143"].ToString()!="")
				{
					T143=decimal.Parse(ds.Tables[0].Rows[0]["T143"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T144"]!=null && ds.Tables[0].Rows[0]["T144"].ToString()!="")
				{
					T144=decimal.Parse(ds.Tables[0].Rows[0]["T144"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T145"]!=null && ds.Tables[0].Rows[0]["T145"].ToString()!="")
				{
					T145=decimal.Parse(ds.Tables[0].Rows[0]["T145"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T146"]!=null && ds.Tables[0].Rows[0]["T146"].ToString()!="")
				{
					T146=decimal.Parse(ds.Tables[0].Rows[0]["T146"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T147"]!=null && ds.Tables[0].Rows[0]["T147"].ToString()!="")
				{
					T147=decimal.Parse(ds.Tables[0].Rows[0]["T147"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T148"]!=null && ds.Tables[0].Rows[0]["T148"].ToString()!="")
				{
					T148=decimal.Parse(ds.Tables[0].Rows[0]["T148"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T149"]!=null && ds.Tables[0].Rows[0]["T149"].ToString()!="")
				{
					T149=decimal.Parse(ds.Tables[0].Rows[0]["T149"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T150"]!=null && ds.Tables[0].Rows[0]["T150"].ToString()!="")
				{
					// T150 is the last column read.
					T150=decimal.Parse(ds.Tables[0].Rows[0]["T150"].ToString());
				}

			}
		}

		/// <summary>
		/// 判断是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			// Asks for count(1) of rows with the given id and returns what DbHelperSQL.Exists
			// reports for that query. It uses only the argument and ignores this object's fields,
			// so it can be called on any instance.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Tbcjxt]");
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
			// Inserts the current property values as a new row and returns the identity the insert
			// generated, or 0 when the scalar result is null. id is not in the column list, so its
			// current value is ignored and left unchanged. To call Update or UpdateCj on this
			// object afterward, the caller must assign the returned key to id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbcjxt] (");
			// The column list, the values list and the parameters array below must stay in the
			// same order: 159 entries, the nine fixed fields first and then T1 to T150.
			strSql.Append("父id,科目,学籍号,考号,姓名,届别,年级,班级,学生类别,T1,T2,T3,T4,T5,T6,T7,T8,T9,T10,T11,T12,T13,T14,T15,T16,T17,T18,T19,T20,T21,T22,T23,T24,T25,T26,T27,T28,T29,t30,T31,T32,T33,T34,T35,T36,T37,T38,T39,T40,T41,T42,T43,T44,T45,T46,T47,t48,T49,T50,T51,T52,T53,T54,T55,T56,T57,T58,T59,T60,T61,T62,T63,T64,t65,T66,t67,T68,T69,T70,T71,T72,T73,T74,T75,T76,T77,T78,T79,T80,T81,T82,T83,T84,T85,T86,T87,T88,T89,T90,T91,T92,T93,T94,T95,T96,T97,T98,T99,T100,T101,T102,t103,T104,T105,T106,T107,T108,t109,T110,T111,T112,T113,T114,T115,T116,T117,T118,T119,T120,T121,T122,T123,T124,T125,T126,T127,T128,T129,T130,T131,T132,T133,T134,T135,T136,T137,T138,T139,T140,T141,T142,T143,T144,T145,T146,T147,T148,T149,T150)");
			strSql.Append(" values (");
			strSql.Append("@父id,@科目,@学籍号,@考号,@姓名,@届别,@年级,@班级,@学生类别,@T1,@T2,@T3,@T4,@T5,@T6,@T7,@T8,@T9,@T10,@T11,@T12,@T13,@T14,@T15,@T16,@T17,@T18,@T19,@T20,@T21,@T22,@T23,@T24,@T25,@T26,@T27,@T28,@T29,@t30,@T31,@T32,@T33,@T34,@T35,@T36,@T37,@T38,@T39,@T40,@T41,@T42,@T43,@T44,@T45,@T46,@T47,@t48,@T49,@T50,@T51,@T52,@T53,@T54,@T55,@T56,@T57,@T58,@T59,@T60,@T61,@T62,@T63,@T64,@t65,@T66,@t67,@T68,@T69,@T70,@T71,@T72,@T73,@T74,@T75,@T76,@T77,@T78,@T79,@T80,@T81,@T82,@T83,@T84,@T85,@T86,@T87,@T88,@T89,@T90,@T91,@T92,@T93,@T94,@T95,@T96,@T97,@T98,@T99,@T100,@T101,@T102,@t103,@T104,@T105,@T106,@T107,@T108,@t109,@T110,@T111,@T112,@T113,@T114,@T115,@T116,@T117,@T118,@T119,@T120,@T121,@T122,@T123,@T124,@T125,@T126,@T127,@T128,@T129,@T130,@T131,@T132,@T133,@T134,@T135,@T136,@T137,@T138,@T139,@T140,@T141,@T142,@T143,@T144,@T145,@T146,@T147,@T148,@T149,@T150)");
			// @@IDENTITY is appended as a second statement in the same batch, so one GetSingle
			// call both inserts the row and returns a key. It reports the last identity value
			// generated in the session, taken after the insert has run.
			strSql.Append(";select @@IDENTITY");
			// Text fields are VarChar parameters with Size 50. With a size set, SqlClient sends at
			// most 50 characters of a longer string. Every score and 考号 is a Decimal parameter
			// with Size 9; no precision or scale is set here.
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@科目", SqlDbType.VarChar,50),
					new SqlParameter("@学籍号", SqlDbType.VarChar,50),
					new SqlParameter("@考号", SqlDbType.Decimal,9),
					new SqlParameter("@姓名", SqlDbType.VarChar,50),
					new SqlParameter("@届别", SqlDbType.VarChar,50),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@班级", SqlDbType.VarChar,50),
					new SqlParameter("@学生类别", SqlDbType.VarChar,50),
					new SqlParameter("@T1", SqlDbType.Decimal,9),
					new SqlParameter("@T2", SqlDbType.Decimal,9),
					new SqlParameter("@T3", SqlDbType.Decimal,9),
					new SqlParameter("@T4", SqlDbType.Decimal,9),
					new SqlParameter("@T5", SqlDbType.Decimal,9),
					new SqlParameter("@T6", SqlDbType.Decimal,9),
					new SqlParameter("@T7", SqlDbType.Decimal,9),
					new SqlParameter("@T8", SqlDbType.Decimal,9),
					new SqlParameter("@T9", SqlDbType.Decimal,9),
					new SqlParameter("@T10", SqlDbType.Decimal,9),
					new SqlParameter("@T11", SqlDbType.Decimal,9),
					new SqlParameter("@T12", SqlDbType.Decimal,9),
					new SqlParameter("@T13", SqlDbType.Decimal,9),
					new SqlParameter("@T14", SqlDbType.Decimal,9),
					new SqlParameter("@T15", SqlDbType.Decimal,9),
					new SqlParameter("@T16", SqlDbType.Decimal,9),
					new SqlParameter("@T17", SqlDbType.Decimal,9),
					new SqlParameter("@T18", SqlDbType.Decimal,9),
					new SqlParameter("@T19", SqlDbType.Decimal,9),
					new SqlParameter("@T20", SqlDbType.Decimal,9),
					new SqlParameter("@T21", SqlDbType.Decimal,9),
					new SqlParameter("@T22", SqlDbType.Decimal,9),
					new SqlParameter("@T23", SqlDbType.Decimal,9),
					new SqlParameter("@T24", SqlDbType.Decimal,9),
					new SqlParameter("@T25", SqlDbType.Decimal,9),
					new SqlParameter("@T26", SqlDbType.Decimal,9),
					new SqlParameter("@T27", SqlDbType.Decimal,9),
					new SqlParameter("@T28", SqlDbType.Decimal,9),
					new SqlParameter("@T29", SqlDbType.Decimal,9),
					new SqlParameter("@t30", SqlDbType.Decimal,9),
					new SqlParameter("@T31", SqlDbType.Decimal,9),
					new SqlParameter("@T32", SqlDbType.Decimal,9),
					new SqlParameter("@T33", SqlDbType.Decimal,9),
					new SqlParameter("@T34", SqlDbType.Decimal,9),
					new SqlParameter("@T35", SqlDbType.Decimal,9),
					new SqlParameter("@T36", SqlDbType.Decimal,9),
					new SqlParameter("@T37", SqlDbType.Decimal,9),
					new SqlParameter("@T38", SqlDbType.Decimal,9),
					new SqlParameter("@T39", SqlDbType.Decimal,9),
					new SqlParameter("@T40", SqlDbType.Decimal,9),
					new SqlParameter("@T41", SqlDbType.Decimal,9),
					new SqlParameter("@T42", SqlDbType.Decimal,9),
					new SqlParameter("@T43", SqlDbType.Decimal,9),
					new SqlParameter("@T44", SqlDbType.Decimal,9),
					new SqlParameter("@T45", SqlDbType.Decimal,9),
					new SqlParameter("@T46", SqlDbType.Decimal,9),
					new SqlParameter("@T47", SqlDbType.Decimal,9),
					new SqlParameter("@t48", SqlDbType.Decimal,9),
					new SqlParameter("@T49", SqlDbType.Decimal,9),
					new SqlParameter("@T50", SqlDbType.Decimal,9),
					new SqlParameter("@T51", SqlDbType.Decimal,9),
					new SqlParameter("@T52", SqlDbType.Decimal,9),
					new SqlParameter("@T53", SqlDbType.Decimal,9),
					new SqlParameter("@T54", SqlDbType.Decimal,9),
					new SqlParameter("@T55", SqlDbType.Decimal,9),
					new SqlParameter("@T56", SqlDbType.Decimal,9),
					new SqlParameter("@T57", SqlDbType.Decimal,9),
					new SqlParameter("@T58", SqlDbType.Decimal,9),
					new SqlParameter("@T59", SqlDbType.Decimal,9),
					new SqlParameter("@T60", SqlDbType.Decimal,9),
					new SqlParameter("@T61", SqlDbType.Decimal,9),
					new SqlParameter("@T62", SqlDbType.Decimal,9),
					new SqlParameter("@T63", SqlDbType.Decimal,9),
					new SqlParameter("@T64", SqlDbType.Decimal,9),
					new SqlParameter("@t65", SqlDbType.Decimal,9),
					new SqlParameter("@T66", SqlDbType.Decimal,9),
					new SqlParameter("@t67", SqlDbType.Decimal,9),
					new SqlParameter("@T68", SqlDbType.Decimal,9),
					new SqlParameter("@T69", SqlDbType.Decimal,9),
					new SqlParameter("@T70", SqlDbType.Decimal,9),
					new SqlParameter("@T71", SqlDbType.Decimal,9),
					new SqlParameter("@T72", SqlDbType.Decimal,9),
					new SqlParameter("@T73", SqlDbType.Decimal,9),
					new SqlParameter("@T74", SqlDbType.Decimal,9),
					new SqlParameter("@T75", SqlDbType.Decimal,9),
					new SqlParameter("@T76", SqlDbType.Decimal,9),
					new SqlParameter("@T77", SqlDbType.Decimal,9),
					new SqlParameter("@T78", SqlDbType.Decimal,9),
					new SqlParameter("@T79", SqlDbType.Decimal,9),
					new SqlParameter("@T80", SqlDbType.Decimal,9),
					new SqlParameter("@T81", SqlDbType.Decimal,9),
					new SqlParameter("@T82", SqlDbType.Decimal,9),
					new SqlParameter("@T83", SqlDbType.Decimal,9),
					new SqlParameter("@T84", SqlDbType.Decimal,9),
					new SqlParameter("@T85", SqlDbType.Decimal,9),
					new SqlParameter("@T86", SqlDbType.Decimal,9),
					new SqlParameter("@T87", SqlDbType.Decimal,9),
					new SqlParameter("@T88", SqlDbType.Decimal,9),
					new SqlParameter("@T89", SqlDbType.Decimal,9),
					new SqlParameter("@T90", SqlDbType.Decimal,9),
					new SqlParameter("@T91", SqlDbType.Decimal,9),
					new SqlParameter("@T92", SqlDbType.Decimal,9),
					new SqlParameter("@T93", SqlDbType.Decimal,9),
					new SqlParameter("@T94", SqlDbType.Decimal,9),
					new SqlParameter("@T95", SqlDbType.Decimal,9),
					new SqlParameter("@T96", SqlDbType.Decimal,9),
					new SqlParameter("@T97", SqlDbType.Decimal,9),
					new SqlParameter("@T98", SqlDbType.Decimal,9),
					new SqlParameter("@T99", SqlDbType.Decimal,9),
					new SqlParameter("@T100", SqlDbType.Decimal,9),
					new SqlParameter("@T101", SqlDbType.Decimal,9),
					new SqlParameter("@T102", SqlDbType.Decimal,9),
					new SqlParameter("@t103", SqlDbType.Decimal,9),
					new SqlParameter("@T104", SqlDbType.Decimal,9),
					new SqlParameter("@T105", SqlDbType.Decimal,9),
					new SqlParameter("@T106", SqlDbType.Decimal,9),
					new SqlParameter("@T107", SqlDbType.Decimal,9),
					new SqlParameter("@T108", SqlDbType.Decimal,9),
					new SqlParameter("@t109", SqlDbType.Decimal,9),
					new SqlParameter("@T110", SqlDbType.Decimal,9),
					new SqlParameter("@T111", SqlDbType.Decimal,9),
					new SqlParameter("@T112", SqlDbType.Decimal,9),
					new SqlParameter("@T113", SqlDbType.Decimal,9),
					new SqlParameter("@T114", SqlDbType.Decimal,9),
					new SqlParameter("@T115", SqlDbType.Decimal,9),
					new SqlParameter("@T116", SqlDbType.Decimal,9),
					new SqlParameter("@T117", SqlDbType.Decimal,9),
					new SqlParameter("@T118", SqlDbType.Decimal,9),
					new SqlParameter("@T119", SqlDbType.Decimal,9),
					new SqlParameter("@T120", SqlDbType.Decimal,9),
					new SqlParameter("@T121", SqlDbType.Decimal,9),
					new SqlParameter("@T122", SqlDbType.Decimal,9),
					new SqlParameter("@T123", SqlDbType.Decimal,9),
					new SqlParameter("@T124", SqlDbType.Decimal,9),
					new SqlParameter("@T125", SqlDbType.Decimal,9),
					new SqlParameter("@T126", SqlDbType.Decimal,9),
					new SqlParameter("@T127", SqlDbType.Decimal,9),
					new SqlParameter("@T128", SqlDbType.Decimal,9),
					new SqlParameter("@T129", SqlDbType.Decimal,9),
					new SqlParameter("@T130", SqlDbType.Decimal,9),
					new SqlParameter("@T131", SqlDbType.Decimal,9),
					new SqlParameter("@T132", SqlDbType.Decimal,9),
					new SqlParameter("@T133", SqlDbType.Decimal,9),
					new SqlParameter("@T134", SqlDbType.Decimal,9),
					new SqlParameter("@T135", SqlDbType.Decimal,9),
					new SqlParameter("@T136", SqlDbType.Decimal,9),
					new SqlParameter("@T137", SqlDbType.Decimal,9),
					new SqlParameter("@T138", SqlDbType.Decimal,9),
					new SqlParameter("@T139", SqlDbType.Decimal,9),
					new SqlParameter("@T140", SqlDbType.Decimal,9),
					new SqlParameter("@T141", SqlDbType.Decimal,9),
					new SqlParameter("@T142", SqlDbType.Decimal,9),
					new SqlParameter("@T143", SqlDbType.Decimal,9),
					new SqlParameter("@T144", SqlDbType.Decimal,9),
					new SqlParameter("@T145", SqlDbType.Decimal,9),
					new SqlParameter("@T146", SqlDbType.Decimal,9),
					new SqlParameter("@T147", SqlDbType.Decimal,9),
					new SqlParameter("@T148", SqlDbType.Decimal,9),
					new SqlParameter("@T149", SqlDbType.Decimal,9),
					new SqlParameter("@T150", SqlDbType.Decimal,9)};
			// Values are assigned by position, so index n must match the nth placeholder: 父id at
			// 0, 学生类别 at 8, T1 at 9 and Tn at n+8. An unset nullable property boxes to a null
			// Value.
			parameters[0].Value = 父id;
			parameters[1].Value = 科目;
			parameters[2].Value = 学籍号;
			parameters[3].Value = 考号;
			parameters[4].Value = 姓名;
			parameters[5].Value = 届别;
			parameters[6].Value = 年级;
			parameters[7].Value = 班级;
			parameters[8].Value = 学生类别;
			parameters[9].Value = T1;
			parameters[10].Value = T2;
			parameters[11].Value = T3;
			parameters[12].Value = T4;
			parameters[13].Value = T5;
			parameters[14].Value = T6;
			parameters[15].Value = T7;
			parameters[16].Value = T8;
			parameters[17].Value = T9;
			parameters[18].Value = T10;
			parameters[19].Value = T11;
			parameters[20].Value = T12;
			parameters[21].Value = T13;
			parameters[22].Value = T14;
			parameters[23].Value = T15;
			parameters[24].Value = T16;
			parameters[25].Value = T17;
			parameters[26].Value = T18;
			parameters[27].Value = T19;
			parameters[28].Value = T20;
			parameters[29].Value = T21;
			parameters[30].Value = T22;
			parameters[31].Value = T23;
			parameters[32].Value = T24;
			parameters[33].Value = T25;
			parameters[34].Value = T26;
			parameters[35].Value = T27;
			parameters[36].Value = T28;
			parameters[37].Value = T29;
			// parameters[38] takes the t30 property, matching @t30 in the values list.
			parameters[38].Value = t30;
			parameters[39].Value = T31;
			parameters[40].Value = T32;
			parameters[41].Value = T33;
			parameters[42].Value = T34;
			parameters[43].Value = T35;
			parameters[44].Value = T36;
			parameters[45].Value = T37;
			parameters[46].Value = T38;
			parameters[47].Value = T39;
			parameters[48].Value = T40;
			parameters[49].Value = T41;
			parameters[50].Value = T42;
			parameters[51].Value = T43;
			parameters[52].Value = T44;
			parameters[53].Value = T45;
			parameters[54].Value = T46;
			parameters[55].Value = T47;
			parameters[56].Value = t48;
			parameters[57].Value = T49;
			parameters[58].Value = T50;
			parameters[59].Value = T51;
			parameters[60].Value = T52;
			parameters[61].Value = T53;
			parameters[62].Value = T54;
			parameters[63].Value = T55;
			parameters[64].Value = T56;
			parameters[65].Value = T57;
			parameters[66].Value = T58;
			parameters[67].Value = T59;
			parameters[68].Value = T60;
			parameters[69].Value = T61;
			parameters[70].Value = T62;
			parameters[71].Value = T63;
			parameters[72].Value = T64;
			parameters[73].Value = t65;
			parameters[74].Value = T66;
			parameters[75].Value = t67;
			parameters[76].Value = T68;
			parameters[77].Value = T69;
			parameters[78].Value = T70;
			parameters[79].Value = T71;
			parameters[80].Value = T72;
			parameters[81].Value = T73;
			parameters[82].Value = T74;
			parameters[83].Value = T75;
			parameters[84].Value = T76;
			parameters[85].Value = T77;
			parameters[86].Value = T78;
			parameters[87].Value = T79;
			parameters[88].Value = T80;
			parameters[89].Value = T81;
			parameters[90].Value = T82;
			parameters[91].Value = T83;
			parameters[92].Value = T84;
			parameters[93].Value = T85;
			parameters[94].Value = T86;
			parameters[95].Value = T87;
			parameters[96].Value = T88;
			parameters[97].Value = T89;
			parameters[98].Value = T90;
			parameters[99].Value = T91;
			parameters[100].Value = T92;
			parameters[101].Value = T93;
			parameters[102].Value = T94;
			parameters[103].Value = T95;
			parameters[104].Value = T96;
			parameters[105].Value = T97;
			parameters[106].Value = T98;
			parameters[107].Value = T99;
			parameters[108].Value = T100;
			parameters[109].Value = T101;
			parameters[110].Value = T102;
			parameters[111].Value = t103;
			parameters[112].Value = T104;
			parameters[113].Value = T105;
			parameters[114].Value = T106;
			parameters[115].Value = T107;
			parameters[116].Value = T108;
			parameters[117].Value = t109;
			parameters[118].Value = T110;
			parameters[119].Value = T111;
			parameters[120].Value = T112;
			parameters[121].Value = T113;
			parameters[122].Value = T114;
			parameters[123].Value = T115;
			parameters[124].Value = T116;
			parameters[125].Value = T117;
			parameters[126].Value = T118;
			parameters[127].Value = T119;
			parameters[128].Value = T120;
			parameters[129].Value = T121;
			parameters[130].Value = T122;
			parameters[131].Value = T123;
			parameters[132].Value = T124;
			parameters[133].Value = T125;
			parameters[134].Value = T126;
			parameters[135].Value = T127;
			parameters[136].Value = T128;
			parameters[137].Value = T129;
			parameters[138].Value = T130;
			parameters[139].Value = T131;
			parameters[140].Value = T132;
			parameters[141].Value = T133;
			parameters[142].Value = T134;
			parameters[143].Value = T135;
			parameters[144].Value = T136;
			parameters[145].Value = T137;
			parameters[146].Value = T138;
			parameters[147].Value = T139;
			parameters[148].Value = T140;
			parameters[149].Value = T141;
			parameters[150].Value = T142;
			parameters[151].Value = T143;
			parameters[152].Value = T144;
			parameters[153].Value = T145;
			parameters[154].Value = T146;
			parameters[155].Value = T147;
			parameters[156].Value = T148;
			parameters[157].Value = T149;
			parameters[158].Value = T150;

			// The result of GetSingle is treated as the selected identity. @@IDENTITY is a numeric
			// value, so Convert.ToInt32 turns a result of 57M into 57. A null result returns 0.
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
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
			// Writes every mapped column of this object back to the row whose key equals the id
			// property. Fields that were never loaded or set are written too, with their current
			// values. Returns true when at least one row changed, false when no row has that id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbcjxt] set ");
			// Each assignment uses a parameter named after its column, so these names must match
			// the SqlParameter names below, including the lower-case @t30, @t48, @t65, @t67, @t103
			// and @t109.
			strSql.Append("父id=@父id,");
			strSql.Append("科目=@科目,");
			strSql.Append("学籍号=@学籍号,");
			strSql.Append("考号=@考号,");
			strSql.Append("姓名=@姓名,");
			strSql.Append("届别=@届别,");
			strSql.Append("年级=@年级,");
			strSql.Append("班级=@班级,");
			strSql.Append("学生类别=@学生类别,");
			strSql.Append("T1=@T1,");
			strSql.Append("T2=@T2,");
			strSql.Append("T3=@T3,");
			strSql.Append("T4=@T4,");
			strSql.Append("T5=@T5,");
			strSql.Append("T6=@T6,");
			strSql.Append("T7=@T7,");
			strSql.Append("T8=@T8,");
			strSql.Append("T9=@T9,");
			strSql.Append("T10=@T10,");
			strSql.Append("T11=@T11,");
			strSql.Append("T12=@T12,");
			strSql.Append("T13=@T13,");
			strSql.Append("T14=@T14,");
			strSql.Append("T15=@T15,");
			strSql.Append("T16=@T16,");
			strSql.Append("T17=@T17,");
			strSql.Append("T18=@T18,");
			strSql.Append("T19=@T19,");
			strSql.Append("T20=@T20,");
			strSql.Append("T21=@T21,");
			strSql.Append("T22=@T22,");
			strSql.Append("T23=@T23,");
			strSql.Append("T24=@T24,");
			strSql.Append("T25=@T25,");
			strSql.Append("T26=@T26,");
			strSql.Append("T27=@T27,");
			strSql.Append("T28=@T28,");
			strSql.Append("T29=@T29,");
			strSql.Append("t30=@t30,");
			strSql.Append("T31=@T31,");
			strSql.Append("T32=@T32,");
			strSql.Append("T33=@T33,");
			strSql.Append("T34=@T34,");
			strSql.Append("T35=@T35,");
			strSql.Append("T36=@T36,");
			strSql.Append("T37=@T37,");
			strSql.Append("T38=@T38,");
			strSql.Append("T39=@T39,");
			strSql.Append("T40=@T40,");
			strSql.Append("T41=@T41,");
			strSql.Append("T42=@T42,");
			strSql.Append("T43=@T43,");
			strSql.Append("T44=@T44,");
			strSql.Append("T45=@T45,");
			strSql.Append("T46=@T46,");
			strSql.Append("T47=@T47,");
			strSql.Append("t48=@t48,");
			strSql.Append("T49=@T49,");
			strSql.Append("T50=@T50,");
			strSql.Append("T51=@T51,");
			strSql.Append("T52=@T52,");
			strSql.Append("T53=@T53,");
			strSql.Append("T54=@T54,");
			strSql.Append("T55=@T55,");
			strSql.Append("T56=@T56,");
			strSql.Append("T57=@T57,");
			strSql.Append("T58=@T58,");
			strSql.Append("T59=@T59,");
			strSql.Append("T60=@T60,");
			strSql.Append("T61=@T61,");
			strSql.Append("T62=@T62,");
			strSql.Append("T63=@T63,");
			strSql.Append("T64=@T64,");
			strSql.Append("t65=@t65,");
			strSql.Append("T66=@T66,");
			strSql.Append("t67=@t67,");
			strSql.Append("T68=@T68,");
			strSql.Append("T69=@T69,");
			strSql.Append("T70=@T70,");
			strSql.Append("T71=@T71,");
			strSql.Append("T72=@T72,");
			strSql.Append("T73=@T73,");
			strSql.Append("T74=@T74,");
			strSql.Append("T75=@T75,");
			strSql.Append("T76=@T76,");
			strSql.Append("T77=@T77,");
			strSql.Append("T78=@T78,");
			strSql.Append("T79=@T79,");
			strSql.Append("T80=@T80,");
			strSql.Append("T81=@T81,");
			strSql.Append("T82=@T82,");
			strSql.Append("T83=@T83,");
			strSql.Append("T84=@T84,");
			strSql.Append("T85=@T85,");
			strSql.Append("T86=@T86,");
			strSql.Append("T87=@T87,");
			strSql.Append("T88=@T88,");
			strSql.Append("T89=@T89,");
			strSql.Append("T90=@T90,");
			strSql.Append("T91=@T91,");
			strSql.Append("T92=@T92,");
			strSql.Append("T93=@T93,");
			strSql.Append("T94=@T94,");
			strSql.Append("T95=@T95,");
			strSql.Append("T96=@T96,");
			strSql.Append("T97=@T97,");
			strSql.Append("T98=@T98,");
			strSql.Append("T99=@T99,");
			strSql.Append("T100=@T100,");
			strSql.Append("T101=@T101,");
			strSql.Append("T102=@T102,");
			strSql.Append("t103=@t103,");
			strSql.Append("T104=@T104,");
			strSql.Append("T105=@T105,");
			strSql.Append("T106=@T106,");
			strSql.Append("T107=@T107,");
			strSql.Append("T108=@T108,");
			strSql.Append("t109=@t109,");
			strSql.Append("T110=@T110,");
			strSql.Append("T111=@T111,");
			strSql.Append("T112=@T112,");
			strSql.Append("T113=@T113,");
			strSql.Append("T114=@T114,");
			strSql.Append("T115=@T115,");
			strSql.Append("T116=@T116,");
			strSql.Append("T117=@T117,");
			strSql.Append("T118=@T118,");
			strSql.Append("T119=@T119,");
			strSql.Append("T120=@T120,");
			strSql.Append("T121=@T121,");
			strSql.Append("T122=@T122,");
			strSql.Append("T123=@T123,");
			strSql.Append("T124=@T124,");
			strSql.Append("T125=@T125,");
			strSql.Append("T126=@T126,");
			strSql.Append("T127=@T127,");
			strSql.Append("T128=@T128,");
			strSql.Append("T129=@T129,");
			strSql.Append("T130=@T130,");
			strSql.Append("T131=@T131,");
			strSql.Append("T132=@T132,");
			strSql.Append("T133=@T133,");
			strSql.Append("T134=@T134,");
			strSql.Append("T135=@T135,");
			strSql.Append("T136=@T136,");
			strSql.Append("T137=@T137,");
			strSql.Append("T138=@T138,");
			strSql.Append("T139=@T139,");
			strSql.Append("T140=@T140,");
			strSql.Append("T141=@T141,");
			strSql.Append("T142=@T142,");
			strSql.Append("T143=@T143,");
			strSql.Append("T144=@T144,");
			strSql.Append("T145=@T145,");
			strSql.Append("T146=@T146,");
			strSql.Append("T147=@T147,");
			strSql.Append("T148=@T148,");
			strSql.Append("T149=@T149,");
			// T150 closes the SET list and is the only entry without a trailing comma. Any column
			// added after it needs a comma placed before its entry.
			strSql.Append("T150=@T150");
			// The where clause limits the update to the single row with this key; without it every
			// row in the table would be overwritten.
			strSql.Append(" where id=@id ");
			// Repeats Add's 159 parameters in the same order and adds @id at index 159, after all
			// the SET values.
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@科目", SqlDbType.VarChar,50),
					new SqlParameter("@学籍号", SqlDbType.VarChar,50),
					new SqlParameter("@考号", SqlDbType.Decimal,9),
					new SqlParameter("@姓名", SqlDbType.VarChar,50),
					new SqlParameter("@届别", SqlDbType.VarChar,50),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@班级", SqlDbType.VarChar,50),
					new SqlParameter("@学生类别", SqlDbType.VarChar,50),
					new SqlParameter("@T1", SqlDbType.Decimal,9),
					new SqlParameter("@T2", SqlDbType.Decimal,9),
					new SqlParameter("@T3", SqlDbType.Decimal,9),
					new SqlParameter("@T4", SqlDbType.Decimal,9),
					new SqlParameter("@T5", SqlDbType.Decimal,9),
					new SqlParameter("@T6", SqlDbType.Decimal,9),
					new SqlParameter("@T7", SqlDbType.Decimal,9),
					new SqlParameter("@T8", SqlDbType.Decimal,9),
					new SqlParameter("@T9", SqlDbType.Decimal,9),
					new SqlParameter("@T10", SqlDbType.Decimal,9),
					new SqlParameter("@T11", SqlDbType.Decimal,9),
					new SqlParameter("@T12", SqlDbType.Decimal,9),
					new SqlParameter("@T13", SqlDbType.Decimal,9),
					new SqlParameter("@T14", SqlDbType.Decimal,9),
					new SqlParameter("@T15", SqlDbType.Decimal,9),
					new SqlParameter("@T16", SqlDbType.Decimal,9),
					new SqlParameter("@T17", SqlDbType.Decimal,9),
					new SqlParameter("@T18", SqlDbType.Decimal,9),
					new SqlParameter("@T19", SqlDbType.Decimal,9),
					new SqlParameter("@T20", SqlDbType.Decimal,9),
					new SqlParameter("@T21", SqlDbType.Decimal,9),
					new SqlParameter("@T22", SqlDbType.Decimal,9),
					new SqlParameter("@T23", SqlDbType.Decimal,9),
					new SqlParameter("@T24", SqlDbType.Decimal,9),
					new SqlParameter("@T25", SqlDbType.Decimal,9),
					new SqlParameter("@T26", SqlDbType.Decimal,9),
					new SqlParameter("@T27", SqlDbType.Decimal,9),
					new SqlParameter("@T28", SqlDbType.Decimal,9),
					new SqlParameter("@T29", SqlDbType.Decimal,9),
					new SqlParameter("@t30", SqlDbType.Decimal,9),
					new SqlParameter("@T31", SqlDbType.Decimal,9),
					new SqlParameter("@T32", SqlDbType.Decimal,9),
					new SqlParameter("@T33", SqlDbType.Decimal,9),
					new SqlParameter("@T34", SqlDbType.Decimal,9),
					new SqlParameter("@T35", SqlDbType.Decimal,9),
					new SqlParameter("@T36", SqlDbType.Decimal,9),
					new SqlParameter("@T37", SqlDbType.Decimal,9),
					new SqlParameter("@T38", SqlDbType.Decimal,9),
					new SqlParameter("@T39", SqlDbType.Decimal,9),
					new SqlParameter("@T40", SqlDbType.Decimal,9),
					new SqlParameter("@T41", SqlDbType.Decimal,9),
					new SqlParameter("@T42", SqlDbType.Decimal,9),
					new SqlParameter("@T43", SqlDbType.Decimal,9),
					new SqlParameter("@T44", SqlDbType.Decimal,9),
					new SqlParameter("@T45", SqlDbType.Decimal,9),
					new SqlParameter("@T46", SqlDbType.Decimal,9),
					new SqlParameter("@T47", SqlDbType.Decimal,9),
					new SqlParameter("@t48", SqlDbType.Decimal,9),
					new SqlParameter("@T49", SqlDbType.Decimal,9),
					new SqlParameter("@T50", SqlDbType.Decimal,9),
					new SqlParameter("@T51", SqlDbType.Decimal,9),
					new SqlParameter("@T52", SqlDbType.Decimal,9),
					new SqlParameter("@T53", SqlDbType.Decimal,9),
					new SqlParameter("@T54", SqlDbType.Decimal,9),
					new SqlParameter("@T55", SqlDbType.Decimal,9),
					new SqlParameter("@T56", SqlDbType.Decimal,9),
					new SqlParameter("@T57", SqlDbType.Decimal,9),
					new SqlParameter("@T58", SqlDbType.Decimal,9),
					new SqlParameter("@T59", SqlDbType.Decimal,9),
					new SqlParameter("@T60", SqlDbType.Decimal,9),
					new SqlParameter("@T61", SqlDbType.Decimal,9),
					new SqlParameter("@T62", SqlDbType.Decimal,9),
					new SqlParameter("@T63", SqlDbType.Decimal,9),
					new SqlParameter("@T64", SqlDbType.Decimal,9),
					new SqlParameter("@t65", SqlDbType.Decimal,9),
					new SqlParameter("@T66", SqlDbType.Decimal,9),
					new SqlParameter("@t67", SqlDbType.Decimal,9),
					new SqlParameter("@T68", SqlDbType.Decimal,9),
					new SqlParameter("@T69", SqlDbType.Decimal,9),
					new SqlParameter("@T70", SqlDbType.Decimal,9),
					new SqlParameter("@T71", SqlDbType.Decimal,9),
					new SqlParameter("@T72", SqlDbType.Decimal,9),
					new SqlParameter("@T73", SqlDbType.Decimal,9),
					new SqlParameter("@T74", SqlDbType.Decimal,9),
					new SqlParameter("@T75", SqlDbType.Decimal,9),
					new SqlParameter("@T76", SqlDbType.Decimal,9),
					new SqlParameter("@T77", SqlDbType.Decimal,9),
					new SqlParameter("@T78", SqlDbType.Decimal,9),
					new SqlParameter("@T79", SqlDbType.Decimal,9),
					new SqlParameter("@T80", SqlDbType.Decimal,9),
					new SqlParameter("@T81", SqlDbType.Decimal,9),
					new SqlParameter("@T82", SqlDbType.Decimal,9),
					new SqlParameter("@T83", SqlDbType.Decimal,9),
					new SqlParameter("@T84", SqlDbType.Decimal,9),
					new SqlParameter("@T85", SqlDbType.Decimal,9),
					new SqlParameter("@T86", SqlDbType.Decimal,9),
					new SqlParameter("@T87", SqlDbType.Decimal,9),
					new SqlParameter("@T88", SqlDbType.Decimal,9),
					new SqlParameter("@T89", SqlDbType.Decimal,9),
					new SqlParameter("@T90", SqlDbType.Decimal,9),
					new SqlParameter("@T91", SqlDbType.Decimal,9),
					new SqlParameter("@T92", SqlDbType.Decimal,9),
					new SqlParameter("@T93", SqlDbType.Decimal,9),
					new SqlParameter("@T94", SqlDbType.Decimal,9),
					new SqlParameter("@T95", SqlDbType.Decimal,9),
					new SqlParameter("@T96", SqlDbType.Decimal,9),
					new SqlParameter("@T97", SqlDbType.Decimal,9),
					new SqlParameter("@T98", SqlDbType.Decimal,9),
					new SqlParameter("@T99", SqlDbType.Decimal,9),
					new SqlParameter("@T100", SqlDbType.Decimal,9),
					new SqlParameter("@T101", SqlDbType.Decimal,9),
					new SqlParameter("@T102", SqlDbType.Decimal,9),
					new SqlParameter("@t103", SqlDbType.Decimal,9),
					new SqlParameter("@T104", SqlDbType.Decimal,9),
					new SqlParameter("@T105", SqlDbType.Decimal,9),
					new SqlParameter("@T106", SqlDbType.Decimal,9),
					new SqlParameter("@T107", SqlDbType.Decimal,9),
					new SqlParameter("@T108", SqlDbType.Decimal,9),
					new SqlParameter("@t109", SqlDbType.Decimal,9),
					new SqlParameter("@T110", SqlDbType.Decimal,9),
					new SqlParameter("@T111", SqlDbType.Decimal,9),
					new SqlParameter("@T112", SqlDbType.Decimal,9),
					new SqlParameter("@T113", SqlDbType.Decimal,9),
					new SqlParameter("@T114", SqlDbType.Decimal,9),
					new SqlParameter("@T115", SqlDbType.Decimal,9),
					new SqlParameter("@T116", SqlDbType.Decimal,9),
					new SqlParameter("@T117", SqlDbType.Decimal,9),
					new SqlParameter("@T118", SqlDbType.Decimal,9),
					new SqlParameter("@T119", SqlDbType.Decimal,9),
					new SqlParameter("@T120", SqlDbType.Decimal,9),
					new SqlParameter("@T121", SqlDbType.Decimal,9),
					new SqlParameter("@T122", SqlDbType.Decimal,9),
					new SqlParameter("@T123", SqlDbType.Decimal,9),
					new SqlParameter("@T124", SqlDbType.Decimal,9),
					new SqlParameter("@T125", SqlDbType.Decimal,9),
					new SqlParameter("@T126", SqlDbType.Decimal,9),
					new SqlParameter("@T127", SqlDbType.Decimal,9),
					new SqlParameter("@T128", SqlDbType.Decimal,9),
					new SqlParameter("@T129", SqlDbType.Decimal,9),
					new SqlParameter("@T130", SqlDbType.Decimal,9),
					new SqlParameter("@T131", SqlDbType.Decimal,9),
					new SqlParameter("@T132", SqlDbType.Decimal,9),
					new SqlParameter("@T133", SqlDbType.Decimal,9),
					new SqlParameter("@T134", SqlDbType.Decimal,9),
					new SqlParameter("@T135", SqlDbType.Decimal,9),
					new SqlParameter("@T136", SqlDbType.Decimal,9),
					new SqlParameter("@T137", SqlDbType.Decimal,9),
					new SqlParameter("@T138", SqlDbType.Decimal,9),
					new SqlParameter("@T139", SqlDbType.Decimal,9),
					new SqlParameter("@T140", SqlDbType.Decimal,9),
					new SqlParameter("@T141", SqlDbType.Decimal,9),
					new SqlParameter("@T142", SqlDbType.Decimal,9),
					new SqlParameter("@T143", SqlDbType.Decimal,9),
					new SqlParameter("@T144", SqlDbType.Decimal,9),
					new SqlParameter("@T145", SqlDbType.Decimal,9),
					new SqlParameter("@T146", SqlDbType.Decimal,9),
					new SqlParameter("@T147", SqlDbType.Decimal,9),
					new SqlParameter("@T148", SqlDbType.Decimal,9),
					new SqlParameter("@T149", SqlDbType.Decimal,9),
					new SqlParameter("@T150", SqlDbType.Decimal,9),
					new SqlParameter("@id", SqlDbType.Int,4)};
			// Same index mapping as in Add: Tn at n+8, and id at 159.
			parameters[0].Value = 父id;
			parameters[1].Value = 科目;
			parameters[2].Value = 学籍号;
			parameters[3].Value = 考号;
			parameters[4].Value = 姓名;
			parameters[5].Value = 届别;
			parameters[6].Value = 年级;
			parameters[7].Value = 班级;
			parameters[8].Value = 学生类别;
			parameters[9].Value = T1;
			parameters[10].Value = T2;
			parameters[11].Value = T3;
			parameters[12].Value = T4;
			parameters[13].Value = T5;
			parameters[14].Value = T6;
			parameters[15].Value = T7;
			parameters[16].Value = T8;
			parameters[17].Value = T9;
			parameters[18].Value = T10;
			parameters[19].Value = T11;
			parameters[20].Value = T12;
			parameters[21].Value = T13;
			parameters[22].Value = T14;
			parameters[23].Value = T15;
			parameters[24].Value = T16;
			parameters[25].Value = T17;
			parameters[26].Value = T18;
			parameters[27].Value = T19;
			parameters[28].Value = T20;
			parameters[29].Value = T21;
			parameters[30].Value = T22;
			parameters[31].Value = T23;
			parameters[32].Value = T24;
			parameters[33].Value = T25;
			parameters[34].Value = T26;
			parameters[35].Value = T27;
			parameters[36].Value = T28;
			parameters[37].Value = T29;
			parameters[38].Value = t30;
			parameters[39].Value = T31;
			parameters[40].Value = T32;
			parameters[41].Value = T33;
			parameters[42].Value = T34;
			parameters[43].Value = T35;
			parameters[44].Value = T36;
			parameters[45].Value = T37;
			parameters[46].Value = T38;
			parameters[47].Value = T39;
			parameters[48].Value = T40;
			parameters[49].Value = T41;
			parameters[50].Value = T42;
			parameters[51].Value = T43;
			parameters[52].Value = T44;
			parameters[53].Value = T45;
			parameters[54].Value = T46;
			parameters[55].Value = T47;
			parameters[56].Value = t48;
			parameters[57].Value = T49;
			parameters[58].Value = T50;
			parameters[59].Value = T51;
			parameters[60].Value = T52;
			parameters[61].Value = T53;
			parameters[62].Value = T54;
			parameters[63].Value = T55;
			parameters[64].Value = T56;
			parameters[65].Value = T57;
			parameters[66].Value = T58;
			parameters[67].Value = T59;
			parameters[68].Value = T60;
			parameters[69].Value = T61;
			parameters[70].Value = T62;
			parameters[71].Value = T63;
			parameters[72].Value = T64;
			parameters[73].Value = t65;
			parameters[74].Value = T66;
			parameters[75].Value = t67;
			parameters[76].Value = T68;
			parameters[77].Value = T69;
			parameters[78].Value = T70;
			parameters[79].Value = T71;
			parameters[80].Value = T72;
			parameters[81].Value = T73;
			parameters[82].Value = T74;
			parameters[83].Value = T75;
			parameters[84].Value = T76;
			parameters[85].Value = T77;
			parameters[86].Value = T78;
			parameters[87].Value = T79;
			parameters[88].Value = T80;
			parameters[89].Value = T81;
			parameters[90].Value = T82;
			parameters[91].Value = T83;
			parameters[92].Value = T84;
			parameters[93].Value = T85;
			parameters[94].Value = T86;
			parameters[95].Value = T87;
			parameters[96].Value = T88;
			parameters[97].Value = T89;
			parameters[98].Value = T90;
			parameters[99].Value = T91;
			parameters[100].Value = T92;
			parameters[101].Value = T93;
			parameters[102].Value = T94;
			parameters[103].Value = T95;
			parameters[104].Value = T96;
			parameters[105].Value = T97;
			parameters[106].Value = T98;
			parameters[107].Value = T99;
			parameters[108].Value = T100;
			parameters[109].Value = T101;
			parameters[110].Value = T102;
			parameters[111].Value = t103;
			parameters[112].Value = T104;
			parameters[113].Value = T105;
			parameters[114].Value = T106;
			parameters[115].Value = T107;
			parameters[116].Value = T108;
			parameters[117].Value = t109;
			parameters[118].Value = T110;
			parameters[119].Value = T111;
			parameters[120].Value = T112;
			parameters[121].Value = T113;
			parameters[122].Value = T114;
			parameters[123].Value = T115;
			parameters[124].Value = T116;
			parameters[125].Value = T117;
			parameters[126].Value = T118;
			parameters[127].Value = T119;
			parameters[128].Value = T120;
			parameters[129].Value = T121;
			parameters[130].Value = T122;
			parameters[131].Value = T123;
			parameters[132].Value = T124;
			parameters[133].Value = T125;
			parameters[134].Value = T126;
			parameters[135].Value = T127;
			parameters[136].Value = T128;
			parameters[137].Value = T129;
			parameters[138].Value = T130;
			parameters[139].Value = T131;
			parameters[140].Value = T132;
			parameters[141].Value = T133;
			parameters[142].Value = T134;
			parameters[143].Value = T135;
			parameters[144].Value = T136;
			parameters[145].Value = T137;
			parameters[146].Value = T138;
			parameters[147].Value = T139;
			parameters[148].Value = T140;
			parameters[149].Value = T141;
			parameters[150].Value = T142;
			parameters[151].Value = T143;
			parameters[152].Value = T144;
			parameters[153].Value = T145;
			parameters[154].Value = T146;
			parameters[155].Value = T147;
			parameters[156].Value = T148;
			parameters[157].Value = T149;
			parameters[158].Value = T150;
			// The key comes from the property, so Update targets the row last loaded by GetModel
			// or the id constructor, or the key Add returned once it has been assigned to id.
			parameters[159].Value = id;

			// ExecuteSql's int result is treated as the count of affected rows, and any positive
			// count means success.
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
			
			// Removes the row with the given id, regardless of this object's own id. Returns true
			// if a row was deleted and false if none matched; an unmatched key is not an error.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbcjxt] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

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
			// Does the same load as the id constructor, but into an existing object. Fields are
			// overwritten only when their column has a value, so when a second row is loaded into
			// the same object, any NULL column keeps the value from the first row. Example:
			// loading a row with T5 = 80 and then a row with T5 NULL leaves T5 at 80. Text columns
			// are always overwritten, because NULL text arrives as "".
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,父id,科目,学籍号,考号,姓名,届别,年级,班级,学生类别,T1,T2,T3,T4,T5,T6,T7,T8,T9,T10,T11,T12,T13,T14,T15,T16,T17,T18,T19,T20,T21,T22,T23,T24,T25,T26,T27,T28,T29,t30,T31,T32,T33,T34,T35,T36,T37,T38,T39,T40,T41,T42,T43,T44,T45,T46,T47,t48,T49,T50,T51,T52,T53,T54,T55,T56,T57,T58,T59,T60,T61,T62,T63,T64,t65,T66,t67,T68,T69,T70,T71,T72,T73,T74,T75,T76,T77,T78,T79,T80,T81,T82,T83,T84,T85,T86,T87,T88,T89,T90,T91,T92,T93,T94,T95,T96,T97,T98,T99,T100,T101,T102,t103,T104,T105,T106,T107,T108,t109,T110,T111,T112,T113,T114,T115,T116,T117,T118,T119,T120,T121,T122,T123,T124,T125,T126,T127,T128,T129,T130,T131,T132,T133,T134,T135,T136,T137,T138,T139,T140,T141,T142,T143,T144,T145,T146,T147,T148,T149,T150 ");
            strSql.Append(" FROM [Tbcjxt] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// With no matching row nothing changes, not even id, so the object still holds the
			// previous row's data.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					// this.id refers to the property; the parameter of the same name would
					// otherwise be the one assigned.
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["父id"]!=null && ds.Tables[0].Rows[0]["父id"].ToString()!="")
				{
					父id=int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["科目"]!=null)
				{
					科目=ds.Tables[0].Rows[0]["科目"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学籍号"]!=null)
				{
					学籍号=ds.Tables[0].Rows[0]["学籍号"].ToString();
				}
				if(ds.Tables[0].Rows[0]["考号"]!=null && ds.Tables[0].Rows[0]["考号"].ToString()!="")
				{
					考号=decimal.Parse(ds.Tables[0].Rows[0]["考号"].ToString());
				}
				if(ds.Tables[0].Rows[0]["姓名"]!=null)
				{
					姓名=ds.Tables[0].Rows[0]["姓名"].ToString();
				}
				if(ds.Tables[0].Rows[0]["届别"]!=null)
				{
					届别=ds.Tables[0].Rows[0]["届别"].ToString();
				}
				if(ds.Tables[0].Rows[0]["年级"]!=null)
				{
					年级=ds.Tables[0].Rows[0]["年级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["班级"]!=null)
				{
					班级=ds.Tables[0].Rows[0]["班级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学生类别"]!=null)
				{
					学生类别=ds.Tables[0].Rows[0]["学生类别"].ToString();
				}
				// Score columns use the same two-step test as the constructor: DBNull gives "" and
				// is skipped, leaving the previous value in place.
				if(ds.Tables[0].Rows[0]["T1"]!=null && ds.Tables[0].Rows[0]["T1"].ToString()!="")
				{
					T1=decimal.Parse(ds.Tables[0].Rows[0]["T1"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T2"]!=null && ds.Tables[0].Rows[0]["T2"].ToString()!="")
				{
					T2=decimal.Parse(ds.Tables[0].Rows[0]["T2"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T3"]!=null && ds.Tables[0].Rows[0]["T3"].ToString()!="")
				{
					T3=decimal.Parse(ds.Tables[0].Rows[0]["T3"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T4"]!=null && ds.Tables[0].Rows[0]["T4"].ToString()!="")
				{
					T4=decimal.Parse(ds.Tables[0].Rows[0]["T4"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T5"]!=null && ds.Tables[0].Rows[0]["T5"].ToString()!="")
				{
					T5=decimal.Parse(ds.Tables[0].Rows[0]["T5"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T6"]!=null && ds.Tables[0].Rows[0]["T6"].ToString()!="")
				{
					T6=decimal.Parse(ds.Tables[0].Rows[0]["T6"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T7"]!=null && ds.Tables[0].Rows[0]["T7"].ToString()!="")
				{
					T7=decimal.Parse(ds.Tables[0].Rows[0]["T7"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T8"]!=null && ds.Tables[0].Rows[0]["T8"].ToString()!="")
				{
					T8=decimal.Parse(ds.Tables[0].Rows[0]["T8"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T9"]!=null && ds.Tables[0].Rows[0]["T9"].ToString()!="")
				{
					T9=decimal.Parse(ds.Tables[0].Rows[0]["T9"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T10"]!=null && ds.Tables[0].Rows[0]["T10"].ToString()!="")
				{
					T10=decimal.Parse(ds.Tables[0].Rows[0]["T10"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T11"]!=null && ds.Tables[0].Rows[0]["T11"].ToString()!="")
				{
					T11=decimal.Parse(ds.Tables[0].Rows[0]["T11"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T12"]!=null && ds.Tables[0].Rows[0]["T12"].ToString()!="")
				{
					T12=decimal.Parse(ds.Tables[0].Rows[0]["T12"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T13"]!=null && ds.Tables[0].Rows[0]["T13"].ToString()!="")
				{
					T13=decimal.Parse(ds.Tables[0].Rows[0]["T13"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T14"]!=null && ds.Tables[0].Rows[0]["T14"].ToString()!="")
				{
					T14=decimal.Parse(ds.Tables[0].Rows[0]["T14"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T15"]!=null && ds.Tables[0].Rows[0]["T15"].ToString()!="")
				{
					T15=decimal.Parse(ds.Tables[0].Rows[0]["T15"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T16"]!=null && ds.Tables[0].Rows[0]["T16"].ToString()!="")
				{
					T16=decimal.Parse(ds.Tables[0].Rows[0]["T16"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T17"]!=null && ds.Tables[0].Rows[0]["T17"].ToString()!="")
				{
					T17=decimal.Parse(ds.Tables[0].Rows[0]["T17"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T18"]!=null && ds.Tables[0].Rows[0]["T18"].ToString()!="")
				{
					T18=decimal.Parse(ds.Tables[0].Rows[0]["T18"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T19"]!=null && ds.Tables[0].Rows[0]["T19"].ToString()!="")
				{
					T19=decimal.Parse(ds.Tables[0].Rows[0]["T19"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T20"]!=null && ds.Tables[0].Rows[0]["T20"].ToString()!="")
				{
					T20=decimal.Parse(ds.Tables[0].Rows[0]["T20"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T21"]!=null && ds.Tables[0].Rows[0]["T21"].ToString()!="")
				{
					T21=decimal.Parse(ds.Tables[0].Rows[0]["T21"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T22"]!=null && ds.Tables[0].Rows[0]["T22"].ToString()!="")
				{
					T22=decimal.Parse(ds.Tables[0].Rows[0]["T22"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T23"]!=null && ds.Tables[0].Rows[0]["T23"].ToString()!="")
				{
					T23=decimal.Parse(ds.Tables[0].Rows[0]["T23"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T24"]!=null && ds.Tables[0].Rows[0]["T24"].ToString()!="")
				{
					T24=decimal.Parse(ds.Tables[0].Rows[0]["T24"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T25"]!=null && ds.Tables[0].Rows[0]["T25"].ToString()!="")
				{
					T25=decimal.Parse(ds.Tables[0].Rows[0]["T25"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T26"]!=null && ds.Tables[0].Rows[0]["T26"].ToString()!="")
				{
					T26=decimal.Parse(ds.Tables[0].Rows[0]["T26"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T27"]!=null && ds.Tables[0].Rows[0]["T27"].ToString()!="")
				{
					T27=decimal.Parse(ds.Tables[0].Rows[0]["T27"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T28"]!=null && ds.Tables[0].Rows[0]["T28"].ToString()!="")
				{
					T28=decimal.Parse(ds.Tables[0].Rows[0]["T28"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T29"]!=null && ds.Tables[0].Rows[0]["T29"].ToString()!="")
				{
					T29=decimal.Parse(ds.Tables[0].Rows[0]["T29"].ToString());
				}
				if(ds.Tables[0].Rows[0]["t30"]!=null && ds.Tables[0].Rows[0]["t30"].ToString()!="")
				{
					t30=decimal.Parse(ds.Tables[0].Rows[0]["t30"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T31"]!=null && ds.Tables[0].Rows[0]["T31"].ToString()!="")
				{
					T31=decimal.Parse(ds.Tables[0].Rows[0]["T31"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T32"]!=null && ds.Tables[0].Rows[0]["T32"].ToString()!="")
				{
					T32=decimal.Parse(ds.Tables[0].Rows[0]["T32"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T33"]!=null && ds.Tables[0].Rows[0]["T33"].ToString()!="")
				{
					T33=decimal.Parse(ds.Tables[0].Rows[0]["T33"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T34"]!=null && ds.Tables[0].Rows[0]["T34"].ToString()!="")
				{
					T34=decimal.Parse(ds.Tables[0].Rows[0]["T34"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T35"]!=null && ds.Tables[0].Rows[0]["T35"].ToString()!="")
				{
					T35=decimal.Parse(ds.Tables[0].Rows[0]["T35"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T36"]!=null && ds.Tables[0].Rows[0]["T36"].ToString()!="")
				{
					T36=decimal.Parse(ds.Tables[0].Rows[0]["T36"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T37"]!=null && ds.Tables[0].Rows[0]["T37"].ToString()!="")
				{
					T37=decimal.Parse(ds.Tables[0].Rows[0]["T37"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T38"]!=null && ds.Tables[0].Rows[0]["T38"].ToString()!="")
				{
					T38=decimal.Parse(ds.Tables[0].Rows[0]["T38"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T39"]!=null && ds.Tables[0].Rows[0]["T39"].ToString()!="")
				{
					T39=decimal.Parse(ds.Tables[0].Rows[0]["T39"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T40"]!=null && ds.Tables[0].Rows[0]["T40"].ToString()!="")
				{
					T40=decimal.Parse(ds.Tables[0].Rows[0]["T40"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T41"]!=null && ds.Tables[0].Rows[0]["T41"].ToString()!="")
				{
					T41=decimal.Parse(ds.Tables[0].Rows[0]["T41"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T42"]!=null && ds.Tables[0].Rows[0]["T42"].ToString()!="")
				{
					T42=decimal.Parse(ds.Tables[0].Rows[0]["T42"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T43"]!=null && ds.Tables[0].Rows[0]["T43"].ToString()!="")
				{
					T43=decimal.Parse(ds.Tables[0].Rows[0]["T43"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T44"]!=null && ds.Tables[0].Rows[0]["T44"].ToString()!="")
				{
					T44=decimal.Parse(ds.Tables[0].Rows[0]["T44"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T45"]!=null && ds.Tables[0].Rows[0]["T45"].ToString()!="")
				{
					T45=decimal.Parse(ds.Tables[0].Rows[0]["T45"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T46"]!=null && ds.Tables[0].Rows[0]["T46"].ToString()!="")
				{
					T46=decimal.Parse(ds.Tables[0].Rows[0]["T46"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T47"]!=null && ds.Tables[0].Rows[0]["T47"].ToString()!="")
				{
					T47=decimal.Parse(ds.Tables[0].Rows[0]["T47"].ToString());
				}
				if(ds.Tables[0].Rows[0]["t48"]!=null && ds.Tables[0].Rows[0]["t48"].ToString()!="")
				{
					t48=decimal.Parse(ds.Tables[0].Rows[0]["t48"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T49"]!=null && ds.Tables[0].Rows[0]["T49"].ToString()!="")
				{
					T49=decimal.Parse(ds.Tables[0].Rows[0]["T49"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T50"]!=null && ds.Tables[0].Rows[0]["T50"].ToString()!="")
				{
					T50=decimal.Parse(ds.Tables[0].Rows[0]["T50"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T51"]!=null && ds.Tables[0].Rows[0]["T51"].ToString()!="")
				{
					T51=decimal.Parse(ds.Tables[0].Rows[0]["T51"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T52"]!=null && ds.Tables[0].Rows[0]["T52"].ToString()!="")
				{
					T52=decimal.Parse(ds.Tables[0].Rows[0]["T52"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T53"]!=null && ds.Tables[0].Rows[0]["T53"].ToString()!="")
				{
					T53=decimal.Parse(ds.Tables[0].Rows[0]["T53"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T54"]!=null && ds.Tables[0].Rows[0]["T54"].ToString()!="")
				{
					T54=decimal.Parse(ds.Tables[0].Rows[0]["T54"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T55"]!=null && ds.Tables[0].Rows[0]["T55"].ToString()!="")
				{
					T55=decimal.Parse(ds.Tables[0].Rows[0]["T55"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T56"]!=null && ds.Tables[0].Rows[0]["T56"].ToString()!="")
				{
					T56=decimal.Parse(ds.Tables[0].Rows[0]["T56"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T57"]!=null && ds.Tables[0].Rows[0]["T57"].ToString()!="")
				{
					T57=decimal.Parse(ds.Tables[0].Rows[0]["T57"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T58"]!=null && ds.Tables[0].Rows[0]["T58"].ToString()!="")
				{
					T58=decimal.Parse(ds.Tables[0].Rows[0]["T58"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T59"]!=null && ds.Tables[0].Rows[0]["T59"].ToString()!="")
				{
					T59=decimal.Parse(ds.Tables[0].Rows[0]["T59"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T60"]!=null && ds.Tables[0].Rows[0]["T60"].ToString()!="")
				{
					T60=decimal.Parse(ds.Tables[0].Rows[0]["T60"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T61"]!=null && ds.Tables[0].Rows[0]["T61"].ToString()!="")
				{
					T61=decimal.Parse(ds.Tables[0].Rows[0]["T61"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T62"]!=null && ds.Tables[0].Rows[0]["T62"].ToString()!="")
				{
					T62=decimal.Parse(ds.Tables[0].Rows[0]["T62"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T63"]!=null && ds.Tables[0].Rows[0]["T63"].ToString()!="")
				{
					T63=decimal.Parse(ds.Tables[0].Rows[0]["T63"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T64"]!=null && ds.Tables[0].Rows[0]["T64"].ToString()!="")
				{
					T64=decimal.Parse(ds.Tables[0].Rows[0]["T64"].ToString());
				}
				if(ds.Tables[0].Rows[0]["t65"]!=null && ds.Tables[0].Rows[0]["t65"].ToString()!="")
				{
					t65=decimal.Parse(ds.Tables[0].Rows[0]["t65"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T66"]!=null && ds.Tables[0].Rows[0]["T66"].ToString()!="")
				{
					T66=decimal.Parse(ds.Tables[0].Rows[0]["T66"].ToString());
				}
				if(ds.Tables[0].Rows[0]["t67"]!=null && ds.Tables[0].Rows[0]["t67"].ToString()!="")
				{
					t67=decimal.Parse(ds.Tables[0].Rows[0]["t67"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T68"]!=null && ds.Tables[0].Rows[0]["T68"].ToString()!="")
				{
					T68=decimal.Parse(ds.Tables[0].Rows[0]["T68"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T69"]!=null && ds.Tables[0].Rows[0]["T69"].ToString()!="")
				{
					T69=decimal.Parse(ds.Tables[0].Rows[0]["T69"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T70"]!=null && ds.Tables[0].Rows[0]["T70"].ToString()!="")
				{
					T70=decimal.Parse(ds.Tables[0].Rows[0]["T70"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T71"]!=null && ds.Tables[0].Rows[0]["T71"].ToString()!="")
				{
					T71=decimal.Parse(ds.Tables[0].Rows[0]["T71"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T72"]!=null && ds.Tables[0].Rows[0]["T72"].ToString()!="")
				{
					T72=decimal.Parse(ds.Tables[0].Rows[0]["T72"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T73"]!=null && ds.Tables[0].Rows[0]["T73"].ToString()!="")
				{
					T73=decimal.Parse(ds.Tables[0].Rows[0]["T73"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T74"]!=null && ds.Tables[0].Rows[0]["T74"].ToString()!="")
				{
					T74=decimal.Parse(ds.Tables[0].Rows[0]["T74"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T75"]!=null && ds.Tables[0].Rows[0]["T75"].ToString()!="")
				{
					T75=decimal.Parse(ds.Tables[0].Rows[0]["T75"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T76"]!=null && ds.Tables[0].Rows[0]["T76"].ToString()!="")
				{
					T76=decimal.Parse(ds.Tables[0].Rows[0]["T76"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T77"]!=null && ds.Tables[0].Rows[0]["T77"].ToString()!="")
				{
					T77=decimal.Parse(ds.Tables[0].Rows[0]["T77"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T78"]!=null && ds.Tables[0].Rows[0]["T78"].ToString()!="")
				{
					T78=decimal.Parse(ds.Tables[0].Rows[0]["T78"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T79"]!=null && ds.Tables[0].Rows[0]["T79"].ToString()!="")
				{
					T79=decimal.Parse(ds.Tables[0].Rows[0]["T79"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T80"]!=null && ds.Tables[0].Rows[0]["T80"].ToString()!="")
				{
					T80=decimal.Parse(ds.Tables[0].Rows[0]["T80"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T81"]!=null && ds.Tables[0].Rows[0]["T81"].ToString()!="")
				{
					T81=decimal.Parse(ds.Tables[0].Rows[0]["T81"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T82"]!=null && ds.Tables[0].Rows[0]["T82"].ToString()!="")
				{
					T82=decimal.Parse(ds.Tables[0].Rows[0]["T82"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T83"]!=null && ds.Tables[0].Rows[0]["T83"].ToString()!="")
				{
					T83=decimal.Parse(ds.Tables[0].Rows[0]["T83"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T84"]!=null && ds.Tables[0].Rows[0]["T84"].ToString()!="")
				{
					T84=decimal.Parse(ds.Tables[0].Rows[0]["T84"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T85"]!=null && ds.Tables[0].Rows[0]["T85"].ToString()!="")
				{
					T85=decimal.Parse(ds.Tables[0].Rows[0]["T85"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T86"]!=null && ds.Tables[0].Rows[0]["T86"].ToString()!="")
				{
					T86=decimal.Parse(ds.Tables[0].Rows[0]["T86"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T87"]!=null && ds.Tables[0].Rows[0]["T87"].ToString()!="")
				{
					T87=decimal.Parse(ds.Tables[0].Rows[0]["T87"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T88"]!=null && ds.Tables[0].Rows[0]["T88"].ToString()!="")
				{
					T88=decimal.Parse(ds.Tables[0].Rows[0]["T88"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T89"]!=null && ds.Tables[0].Rows[0]["T89"].ToString()!="")
				{
					T89=decimal.Parse(ds.Tables[0].Rows[0]["T89"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T90"]!=null && ds.Tables[0].Rows[0]["T90"].ToString()!="")
				{
					T90=decimal.Parse(ds.Tables[0].Rows[0]["T90"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T91"]!=null && ds.Tables[0].Rows[0]["T91"].ToString()!="")
				{
					T91=decimal.Parse(ds.Tables[0].Rows[0]["T91"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T92"]!=null && ds.Tables[0].Rows[0]["T92"].ToString()!="")
				{
					T92=decimal.Parse(ds.Tables[0].Rows[0]["T92"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T93"]!=null && ds.Tables[0].Rows[0]["T93"].ToString()!="")
				{
					T93=decimal.Parse(ds.Tables[0].Rows[0]["T93"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T94"]!=null && ds.Tables[0].Rows[0]["T94"].ToString()!="")
				{
					T94=decimal.Parse(ds.Tables[0].Rows[0]["T94"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T95"]!=null && ds.Tables[0].Rows[0]["T95"].ToString()!="")
				{
					T95=decimal.Parse(ds.Tables[0].Rows[0]["T95"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T96"]!=null && ds.Tables[0].Rows[0]["T96"].ToString()!="")
				{
					T96=decimal.Parse(ds.Tables[0].Rows[0]["T96"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T97"]!=null && ds.Tables[0].Rows[0]["T97"].ToString()!="")
				{
					T97=decimal.Parse(ds.Tables[0].Rows[0]["T97"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T98"]!=null && ds.Tables[0].Rows[0]["T98"].ToString()!="")
				{
					T98=decimal.Parse(ds.Tables[0].Rows[0]["T98"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T99"]!=null && ds.Tables[0].Rows[0]["T99"].ToString()!="")
				{
					T99=decimal.Parse(ds.Tables[0].Rows[0]["T99"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T100"]!=null && ds.Tables[0].Rows[0]["T100"].ToString()!="")
				{
					T100=decimal.Parse(ds.Tables[0].Rows[0]["T100"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T101"]!=null && ds.Tables[0].Rows[0]["T101"].ToString()!="")
				{
					T101=decimal.Parse(ds.Tables[0].Rows[0]["T101"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T102"]!=null && ds.Tables[0].Rows[0]["T102"].ToString()!="")
				{
					T102=decimal.Parse(ds.Tables[0].Rows[0]["T102"].ToString());
				}
				if(ds.Tables[0].Rows[0]["t103"]!=null && ds.Tables[0].Rows[0]["t103"].ToString()!="")
				{
					t103=decimal.Parse(ds.Tables[0].Rows[0]["t103"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T104"]!=null && ds.Tables[0].Rows[0]["T104"].ToString()!="")
				{
					T104=decimal.Parse(ds.Tables[0].Rows[0]["T104"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T105"]!=null && ds.Tables[0].Rows[0]["T105"].ToString()!="")
				{
					T105=decimal.Parse(ds.Tables[0].Rows[0]["T105"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T106"]!=null && ds.Tables[0].Rows[0]["T106"].ToString()!="")
				{
					T106=decimal.Parse(ds.Tables[0].Rows[0]["T106"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T107"]!=null && ds.Tables[0].Rows[0]["T107"].ToString()!="")
				{
					T107=decimal.Parse(ds.Tables[0].Rows[0]["T107"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T108"]!=null && ds.Tables[0].Rows[0]["T108"].ToString()!="")
				{
					T108=decimal.Parse(ds.Tables[0].Rows[0]["T108"].ToString());
				}
				if(ds.Tables[0].Rows[0]["t109"]!=null && ds.Tables[0].Rows[0]["t109"].ToString()!="")
				{
					t109=decimal.Parse(ds.Tables[0].Rows[0]["t109"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T110"]!=null && ds.Tables[0].Rows[0]["T110"].ToString()!="")
				{
					T110=decimal.Parse(ds.Tables[0].Rows[0]["T110"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T111"]!=null && ds.Tables[0].Rows[0]["T111"].ToString()!="")
				{
					T111=decimal.Parse(ds.Tables[0].Rows[0]["T111"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T112"]!=null && ds.Tables[0].Rows[0]["T112"].ToString()!="")
				{
					T112=decimal.Parse(ds.Tables[0].Rows[0]["T112"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T113"]!=null && ds.Tables[0].Rows[0]["T113"].ToString()!="")
				{
					T113=decimal.Parse(ds.Tables[0].Rows[0]["T113"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T114"]!=null && ds.Tables[0].Rows[0]["T114"].ToString()!="")
				{
					T114=decimal.Parse(ds.Tables[0].Rows[0]["T114"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T115"]!=null && ds.Tables[0].Rows[0]["T115"].ToString()!="")
				{
					T115=decimal.Parse(ds.Tables[0].Rows[0]["T115"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T116"]!=null && ds.Tables[0].Rows[0]["T116"].ToString()!="")
				{
					T116=decimal.Parse(ds.Tables[0].Rows[0]["T116"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T117"]!=null && ds.Tables[0].Rows[0]["T117"].ToString()!="")
				{
					T117=decimal.Parse(ds.Tables[0].Rows[0]["T117"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T118"]!=null && ds.Tables[0].Rows[0]["T118"].ToString()!="")
				{
					T118=decimal.Parse(ds.Tables[0].Rows[0]["T118"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T119"]!=null && ds.Tables[0].Rows[0]["T119"].ToString()!="")
				{
					T119=decimal.Parse(ds.Tables[0].Rows[0]["T119"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T120"]!=null && ds.Tables[0].Rows[0]["T120"].ToString()!="")
				{
					T120=decimal.Parse(ds.Tables[0].Rows[0]["T120"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T121"]!=null && ds.Tables[0].Rows[0]["T121"].ToString()!="")
				{
					T121=decimal.Parse(ds.Tables[0].Rows[0]["T121"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T122"]!=null && ds.Tables[0].Rows[0]["T122"].ToString()!="")
				{
					T122=decimal.Parse(ds.Tables[0].Rows[0]["T122"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T123"]!=null && ds.Tables[0].Rows[0]["T123"].ToString()!="")
				{
					T123=decimal.Parse(ds.Tables[0].Rows[0]["T123"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T124"]!=null && ds.Tables[0].Rows[0]["T124"].ToString()!="")
				{
					T124=decimal.Parse(ds.Tables[0].Rows[0]["T124"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T125"]!=null && ds.Tables[0].Rows[0]["T125"].ToString()!="")
				{
					T125=decimal.Parse(ds.Tables[0].Rows[0]["T125"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T126"]!=null && ds.Tables[0].Rows[0]["T126"].ToString()!="")
				{
					T126=decimal.Parse(ds.Tables[0].Rows[0]["T126"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T127"]!=null && ds.Tables[0].Rows[0]["T127"].ToString()!="")
				{
					T127=decimal.Parse(ds.Tables[0].Rows[0]["T127"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T128"]!=null && ds.Tables[0].Rows[0]["T128"].ToString()!="")
				{
					T128=decimal.Parse(ds.Tables[0].Rows[0]["T128"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T129"]!=null && ds.Tables[0].Rows[0]["T129"].ToString()!="")
				{
					T129=decimal.Parse(ds.Tables[0].Rows[0]["T129"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T130"]!=null && ds.Tables[0].Rows[0]["T130"].ToString()!="")
				{
					T130=decimal.Parse(ds.Tables[0].Rows[0]["T130"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T131"]!=null && ds.Tables[0].Rows[0]["T131"].ToString()!="")
				{
					T131=decimal.Parse(ds.Tables[0].Rows[0]["T131"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T132"]!=null && ds.Tables[0].Rows[0]["T132"].ToString()!="")
				{
					T132=decimal.Parse(ds.Tables[0].Rows[0]["T132"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T133"]!=null && ds.Tables[0].Rows[0]["T133"].ToString()!="")
				{
					T133=decimal.Parse(ds.Tables[0].Rows[0]["T133"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T134"]!=null && ds.Tables[0].Rows[0]["T134"].ToString()!="")
				{
					T134=decimal.Parse(ds.Tables[0].Rows[0]["T134"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T135"]!=null && ds.Tables[0].Rows[0]["T135"].ToString()!="")
				{
					T135=decimal.Parse(ds.Tables[0].Rows[0]["T135"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T136"]!=null && ds.Tables[0].Rows[0]["T136"].ToString()!="")
				{
					T136=decimal.Parse(ds.Tables[0].Rows[0]["T136"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T137"]!=null && ds.Tables[0].Rows[0]["T137"].ToString()!="")
				{
					T137=decimal.Parse(ds.Tables[0].Rows[0]["T137"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T138"]!=null && ds.Tables[0].Rows[0]["T138"].ToString()!="")
				{
					T138=decimal.Parse(ds.Tables[0].Rows[0]["T138"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T139"]!=null && ds.Tables[0].Rows[0]["T139"].ToString()!="")
				{
					T139=decimal.Parse(ds.Tables[0].Rows[0]["T139"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T140"]!=null && ds.Tables[0].Rows[0]["T140"].ToString()!="")
				{
					T140=decimal.Parse(ds.Tables[0].Rows[0]["T140"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T141"]!=null && ds.Tables[0].Rows[0]["T141"].ToString()!="")
				{
					T141=decimal.Parse(ds.Tables[0].Rows[0]["T141"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T142"]!=null && ds.Tables[0].Rows[0]["T142"].ToString()!="")
				{
					T142=decimal.Parse(ds.Tables[0].Rows[0]["T142"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T143"]!=null && ds.Tables[0].Rows[0]["T143"].ToString()!="")
				{
					T143=decimal.Parse(ds.Tables[0].Rows[0]["T143"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T144"]!=null && ds.Tables[0].Rows[0]["T144"].ToString()!="")
				{
					T144=decimal.Parse(ds.Tables[0].Rows[0]["T144"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T145"]!=null && ds.Tables[0].Rows[0]["T145"].ToString()!="")
				{
					T145=decimal.Parse(ds.Tables[0].Rows[0]["T145"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T146"]!=null && ds.Tables[0].Rows[0]["T146"].ToString()!="")
				{
					T146=decimal.Parse(ds.Tables[0].Rows[0]["T146"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T147"]!=null && ds.Tables[0].Rows[0]["T147"].ToString()!="")
				{
					T147=decimal.Parse(ds.Tables[0].Rows[0]["T147"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T148"]!=null && ds.Tables[0].Rows[0]["T148"].ToString()!="")
				{
					T148=decimal.Parse(ds.Tables[0].Rows[0]["T148"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T149"]!=null && ds.Tables[0].Rows[0]["T149"].ToString()!="")
				{
					T149=decimal.Parse(ds.Tables[0].Rows[0]["T149"].ToString());
				}
				if(ds.Tables[0].Rows[0]["T150"]!=null && ds.Tables[0].Rows[0]["T150"].ToString()!="")
				{
					T150=decimal.Parse(ds.Tables[0].Rows[0]["T150"].ToString());
				}
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns all columns of every row matching strWhere, which is appended as SQL text
			// after where. A blank or all-space strWhere selects the whole table. strWhere must
			// not be null, because Trim() is called on it first.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM [Tbcjxt] ");
			// Trim only decides whether a where clause is added; the text appended is the
			// untrimmed strWhere.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // The query goes through the overload without parameters, so any values must already
            // be written into strWhere as SQL literals, quoted by the caller.
            return DbHelperSQL.Query(strSql.ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere,string zd)
		{
			// zd is a column list placed straight after select. Only an exactly empty zd selects
			// *, so a string of spaces is passed through unchanged. Example: zd "id,姓名,T1" with
			// strWhere "父id=3" gives select id,姓名,T1 FROM Tbcjxt where 父id=3.
			StringBuilder strSql=new StringBuilder();
            if (zd != "")
            {
                strSql.Append("select  " + zd + " ");
            }
            else
            {
                strSql.Append("select * ");
            }
			// This overload writes the table name without brackets; for a plain name like Tbcjxt
			// both forms refer to the same table.
			strSql.Append(" FROM Tbcjxt ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}



        /// <param name="fid">父id</param>
        /// <param name="km">科目</param>
        public bool Delete(string fid, string km)
        {
            // Deletes every row whose 父id and 科目 both match, so one call may remove many rows, and
            // returns true when at least one row went. fid is bound as a string and converted by
            // the server for the comparison with 父id. A null fid is sent as DBNull, which matches
            // no row under the default ANSI_NULLS setting. A null km is sent as an empty string.
            string sql = "delete from tbcjxt where 父id=@fid and 科目=@km";
            SqlParameter[] parameters = {
                    new SqlParameter("@fid", (object)fid ?? DBNull.Value),
                    new SqlParameter("@km", km ?? "")};
            int rows = DbHelperSQL.ExecuteSql(sql, parameters);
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
        /// 更新成绩领一个字段
        /// </summary>
        public bool UpdateCj(string zd,string z,string lx)
        {
            // Sets one column, named by zd, on the row whose key is this object's id property
            // rather than any argument. lx is the column's type label and z the new value as text.
            // The int id is appended as its decimal text, so id 42 gives where id=42; with id
            // still 0, only a row keyed 0 can match.
            string sql = "update tbcjxt set ";
            int rows;
            // z is always bound as @z, even on the branch that writes null and never refers to it.
            // A null z is sent as an empty string.
            SqlParameter[] parameters = { new SqlParameter("@z", z ?? "") };
            // The column name is wrapped in brackets with any ] doubled, so zd "T5" becomes [T5]
            // and a name such as a]b becomes [a]]b].
            string column = "[" + (zd ?? "").Replace("]", "]]") + "]";
            // Only the label 数值型 gets the empty-to-null rule. With lx 数值型 and z "", the column is
            // set to null; with lx 文本型, the same z stores an empty string. A null z does not equal
            // "", so on the numeric branch it falls through to @z and is sent as an empty value.
            if (lx == "数值型")
            {
                if (z == "")
                {
                    sql = sql + " " + column + "=null where id=" + id;
                }
                else
                {
                    sql = sql + " " + column + "=@z where id=" + id;
                }
            }
            else
            {
                sql = sql + " " + column + "=@z where id=" + id;
            }
            // Returns true when the row was found and updated, and false when no row has this
            // object's id.
            rows = DbHelperSQL.ExecuteSql(sql, parameters);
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
        /// 取出来用于Hashtable
        /// </summary>
        public bool GetColumn(string km,string fid)
        {
            // Builds the schema that AddCj and xgCj use for subject km under parent fid. It
            // collects student columns from tbcjglzd, the fixed 父id and 科目 entries, one T column
            // per row of Tbcjxtsz for that subject and parent, and 总分. Every key goes into ht with
            // its type label and into htdata with a null value. Any exception makes it return
            // false.
            try
            {
                DataSet ds = new DataSet();
                // The 名称 and 类型 columns of tbcjglzd supply field names and their type labels. The
                // loop below reads column 0 and column 1 by position, so the order of this select
                // list matters.
                ds = DbHelperSQL.Query("select 名称,类型 from tbcjglzd");
                System.Data.DataTable dt = ds.Tables[0];
                //关系表
                string sztag = "学籍号,届别,班级,年级,姓名,考号,学生类别" ;
                // Rows whose 名称 is not found inside the sztag text are removed. IndexOf is a
                // substring test, so a name that is only part of a listed one also survives: 学籍 or
                // 号 would pass, and so would an empty name, since IndexOf("") is 0. The loop runs
                // from the last row down so that RemoveAt never shifts a row that has not yet been
                // checked.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    if (sztag.IndexOf(dt.Rows[i]["名称"].ToString()) < 0)
                    {
                        dt.Rows.RemoveAt(i);
                    }
                }
                // Reads ds.Tables[0], the same table object as the filtered dt, so only the rows
                // that were kept are added. Hashtable.Add throws when a key is already present, so
                // a 名称 repeated in tbcjglzd, or a second GetColumn call on the same object, ends
                // in the catch and returns false.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    ht.Add(ds.Tables[0].Rows[i][0].ToString(), ds.Tables[0].Rows[i][1].ToString());
                    htdata.Add(ds.Tables[0].Rows[i][0].ToString(), null);
                }
                // 父id and 科目 are added by hand with fixed labels. Neither text occurs in sztag, so
                // the filter never lets tbcjglzd supply them, and these Adds cannot collide with
                // its entries.
                ht.Add("父id", "数值型");
                ht.Add("科目", "文本型");
                htdata.Add("父id", null);
                htdata.Add("科目", null);
                Tbcjxtsz hz = new Tbcjxtsz();
                // fid is parsed as an int and its ToString() written into the filter, and km has
                // each ' doubled inside its quotes. Example: km 语文 with fid "7" gives 科目='语文' and
                // 父id=7. A non-numeric or null fid makes int.Parse throw, which lands in the
                // catch.
                ds = hz.GetList(" 科目='" + (km ?? "").Replace("'", "''") + "' and 父id=" + int.Parse(fid).ToString());
                dt = ds.Tables[0];

                //T1到T150
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Only the number of Tbcjxtsz rows matters, not their content: n rows add T1
                    // through Tn, all 数值型, so 3 rows give T1, T2 and T3. The keys are an
                    // upper-case T followed by the number, so the key is T30 even though the
                    // property is spelled t30.
                    ht.Add("T" + (i + 1).ToString(), "数值型");
                    htdata.Add("T" + (i + 1).ToString(), null);
                }

                // 总分 is always added as a numeric entry, so if a caller sets it in htdata, AddCj
                // and xgCj write a 总分 column of tbcjxt.
                ht.Add("总分", "数值型");
                htdata.Add("总分", null);

                // Only the last DataSet, the Tbcjxtsz result, is disposed. Returning true means
                // every key above was added.
                ds.Dispose();
                return true;
            }
            catch (System.Exception)
            {
                // Every failure, from the tbcjglzd query to a duplicate key, ends here with false,
                // and the exception itself is discarded. ht and htdata may already hold some of
                // the entries, so a second try on the same object fails again at the first
                // duplicate Add.
                return false;
            }
        }
        private static string AddParameter(System.Collections.Generic.List<SqlParameter> plist, object value)
        {
            string name = "@p" + plist.Count;
            plist.Add(new SqlParameter(name, value));
            return name;
        }
        /// <summary>
        /// 添加成绩
        /// </summary>
        public int AddCj()
        {
            // Builds an insert from htdata. For each entry with a non-blank value, it adds the key
            // to the column list in strSql1 and a new @pN placeholder to strSql2 in the same step,
            // so the two lists stay aligned even though Hashtable enumeration order is not
            // insertion order. Returns the new identity, or 0 when the scalar result is null.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            System.Collections.Generic.List<SqlParameter> plist = new System.Collections.Generic.List<SqlParameter>();
            // Keys become column names as written in the SQL, so each htdata key must be a column
            // of tbcjxt.
            foreach (System.Collections.DictionaryEntry dic in htdata)
            {
                // Null values and values that trim to empty are left out, so those columns receive
                // whatever the table supplies by default. A value that is kept is sent untrimmed,
                // so " 85 " goes with its spaces.
                if (dic.Value != null && dic.Value.ToString().Trim() != "")
                {
                    // ht[dic.Key] must exist for every htdata key; GetColumn ensures this by
                    // adding each key to both tables. All five labels are handled identically here
                    // and send the value as text. An entry whose label is none of the five is
                    // dropped from the insert.
                    switch (ht[dic.Key].ToString())
                    {
                        case "文本型":
                            strSql1.Append(dic.Key.ToString() + ",");
                            strSql2.Append(AddParameter(plist, dic.Value.ToString()) + ",");
                            break;
                        case "选择型":
                            strSql1.Append(dic.Key.ToString() + ",");
                            strSql2.Append(AddParameter(plist, dic.Value.ToString()) + ",");
                            break;
                        case "日期型":
                            strSql1.Append(dic.Key.ToString() + ",");
                            strSql2.Append(AddParameter(plist, dic.Value.ToString()) + ",");
                            break;
                        case "数值型":
                            strSql1.Append(dic.Key.ToString() + ",");
                            strSql2.Append(AddParameter(plist, dic.Value.ToString()) + ",");
                            break;
                        case "科目型":
                            strSql1.Append(dic.Key.ToString() + ",");
                            strSql2.Append(AddParameter(plist, dic.Value.ToString()) + ",");
                            break;
                    }
                }
            }
            strSql.Append("insert into tbcjxt (");
            // Remove(Length - 1) strips the trailing comma. If no entry qualified, Length is 0 and
            // Remove(-1) throws ArgumentOutOfRangeException, so at least one htdata value must be
            // non-blank before this is called.
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            // @@IDENTITY in the same batch returns the key of the new row. The method returns that
            // key but does not store it in id.
            strSql.Append(";select @@IDENTITY");
            // plist holds one parameter for each placeholder in strSql2, in the order they were
            // created, so the array passed here matches the SQL text.
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), plist.ToArray());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 修改成绩
        /// </summary>
        public int xgCj(string id)
        {
            // Builds an update for the row whose key is the string argument, not the id property,
            // from every htdata entry whose value is not null, including blank ones. Returns the
            // converted result of ExecuteSql, or 0 when no entry produced a SET clause.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            System.Collections.Generic.List<SqlParameter> plist = new System.Collections.Generic.List<SqlParameter>();
            string value = "";
            foreach (System.Collections.DictionaryEntry dic in htdata)
            {
                // Unlike AddCj, blank values are not skipped, and values are trimmed here, so " 85
                // " is sent as "85". Example: 姓名 " ", T3 "" and 科目 "" under their GetColumn labels
                // give 姓名 set to an empty string through a @pN parameter, T3=null, and no 科目
                // clause.
                if (dic.Value != null)
                {
                    value = dic.Value.ToString().Trim();
                    // Uses the same lookup as AddCj: every non-null htdata key needs an ht entry,
                    // and a label outside the five cases adds nothing.
                    switch (ht[dic.Key].ToString())
                    {
                        case "文本型":
                            strSql1.Append(dic.Key.ToString() + "=");
                            strSql1.Append(AddParameter(plist, value) + ",");
                            break;
                        case "选择型":
                            strSql1.Append(dic.Key.ToString() + "=");
                            strSql1.Append(AddParameter(plist, value) + ",");
                            break;
                        case "日期型":
                            // For 日期型 and 数值型, an empty value becomes a literal null in the SET
                            // clause rather than an empty string, which the server would otherwise
                            // have to convert to a date or a number.
                            if (value != "")
                            {
                                strSql1.Append(dic.Key.ToString() + "=");
                                strSql1.Append(AddParameter(plist, value) + ",");
                            }
                            else
                            {
                                strSql1.Append(dic.Key.ToString() + "=");
                                strSql1.Append("null,");
                            }
                            break;
                        case "数值型":
                            if (value != "")
                            {
                                strSql1.Append(dic.Key.ToString() + "=");
                                strSql1.Append(AddParameter(plist, value) + ",");
                            }
                            else
                            {
                                strSql1.Append(dic.Key.ToString() + "=");
                                strSql1.Append("null,");
                            }
                            break;
                        case "科目型":
                            // A blank 科目型 value adds no clause, so the stored value stays as it
                            // is; only a non-blank value replaces it.
                            if (value!="")
                            {
                                strSql1.Append(dic.Key.ToString() + "=");
                                strSql1.Append(AddParameter(plist, value) + ",");
                            }
                            break;
                    }
                }
            }
            // With no clauses the method returns 0 without sending any query, the same value an
            // update that matched no row would give.
            if (strSql1.ToString().Length > 0)
            {

                // Removes the last comma; the check above guarantees at least one clause ending in
                // a comma.
                strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
                // @id cannot clash with the @pN names. It is added after all of them, so
                // AddParameter's numbering is unaffected. The string key is sent as a text
                // parameter, and the server converts it for the comparison with the int id column.
                string s = "update  tbcjxt set " + strSql + " where id=@id";
                plist.Add(new SqlParameter("@id", id));
                // The int from ExecuteSql, taken as the number of rows changed, is returned
                // through Convert.ToInt32, so 1 means the row was updated.
                object obj = DbHelperSQL.ExecuteSql(s, plist.ToArray());
                if (obj == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(obj);
                }
            }
            else
            {
                return 0;
            }

        }
        #endregion  BasicMethod
    }
}
