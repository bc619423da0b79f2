/*
 * Holds the settings for one score-table operation as a group of public string fields.
 */
using System;
using Bririnor.BLL;
namespace calnotra
{
    /// <summary>
    /// The nested ScoreTableInfo fields start as null; its constructor sets nothing.
    /// </summary>
    public class ScoreTables
    {
        /// <summary>
        /// 成绩表操作设置
        /// </summary>
        public class ScoreTableInfo
        {
            /// <summary>
            /// 设置值
            /// </summary>
            public String id, 父id, 成绩表名, 考试名称, 科目, 届别,jbid,年级,学期, 参考班级, 增加, 修改,删除,显示, 时间, 操作人, 计算机,开始时间,结束时间;
            /// <summary>
            ///无参构造函数
            /// </summary>
            public ScoreTableInfo()
            {
                
            }
        }
    }
}
