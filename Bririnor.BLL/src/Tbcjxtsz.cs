namespace Bririnor.BLL
{
    /// <summary>
    /// 成绩小题设置(表 Tbcjxtsz：父id 为成绩表，科目，题号，小题名称，满分)
    /// </summary>
    public class Tbcjxtsz : QuestionSettings
    {
        public Tbcjxtsz() : base("Tbcjxtsz", "小题名称", "题号,小题名称,满分", "题号")
        {
        }
    }
}
