/*
 * Binds QuestionSettings to Tbcjdtsz, with 大题名称 as the name column and no question-number column.
 */
namespace Bririnor.BLL
{
    /// <summary>
    /// 成绩大题设置(表 Tbcjdtsz：父id 为成绩表，科目，大题名称，小题范围，满分)
    /// </summary>
    public class LargeQuestionSettings : QuestionSettings
    {
        public LargeQuestionSettings() : base("Tbcjdtsz", "大题名称", "大题名称,小题范围,满分")
        {
        }
    }
}
