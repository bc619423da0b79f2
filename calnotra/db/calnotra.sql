-- calnotra database: the tables the program reads and writes, and the rows it needs to start.
-- Run on an empty database with a Chinese default collation (text is varchar). Batches end at GO.
-- Tables Tbxj, Tbjs, Tbzs, tbcj get more columns at run time (field settings, subjects).

-- Reference data
CREATE TABLE Tbxq (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 学期 varchar(50), 顺序 int, 当前学期 varchar(50), 建立时间 datetime)
GO
CREATE TABLE Tbjb (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 顺序 int, 代码 varchar(50), 名称 varchar(50), 类别 varchar(50),
  当前年级 varchar(50), 新生年级 varchar(2), 是否毕业 varchar(2))
GO
CREATE TABLE Tbbj (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 班级代码 varchar(50), 班级名称 varchar(50), 组合班级 varchar(255),
  不参与统计排名 varchar(4), 班级类别 varchar(50), 班级属性 varchar(50), 学期 varchar(50), 班级人数 int,
  目标数一 int, 目标数二 int, 目标数三 int, 顺序 int)
GO
CREATE TABLE Tbkm (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 年级 varchar(50), 科目 varchar(50), 类别 varchar(50), 满分 int,
  计入系数 decimal(18,2), 公式 varchar(500), 顺序 int)
GO
CREATE TABLE Tbkskm (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 名称 varchar(50), 顺序 int)
GO
CREATE TABLE Tbksmc (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 名称 varchar(100))
GO
CREATE TABLE Tblj (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 顺序 int, 类别 varchar(50), 代码 varchar(50), 名称 varchar(50), 开设科目 varchar(500))
GO
CREATE TABLE Tbxz (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 顺序 int, 代码 varchar(50), 名称 varchar(200))
GO
CREATE TABLE Tbxx (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 顺序 int, 代码 varchar(50), 名称 varchar(200), 地址 varchar(200),
  联系电话 varchar(50), 中心校 varchar(2), 幼儿园 varchar(2), 小学 varchar(2), 初中 varchar(2), 高中 varchar(2), 职高 varchar(2), 备注 varchar(200))
GO
-- dictionary: 类别 学籍/教师/招生/成绩, 名称 = field name, 字典 = one choice
CREATE TABLE Tbzd (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 类别 varchar(50), 名称 varchar(50), 字典 varchar(100))
GO
CREATE TABLE Tbxzqh (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 名称 varchar(100), 代码 varchar(50))
GO
-- CategoryBll: 类别 '班级类别' / '考试级别', 名称 = one value
CREATE TABLE Tblb (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 类别 varchar(50), 名称 varchar(50))
GO
-- ParameterTable: 名称 '年龄段' / '教师年龄段' ..., 参数1 = value
CREATE TABLE Tbparameter (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 名称 varchar(50), 参数1 varchar(500))
GO
-- CombinedQueryTable: saved combined queries, 类别 学籍/教师/成绩
CREATE TABLE Tbzhcx (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 类别 varchar(50), 字段 varchar(50), 字段类型 varchar(50),
  查询方式 varchar(50), 查询值一 varchar(200), 查询值二 varchar(200), 满足方式 varchar(50))
GO
-- column widths (Tbbdkd) and statistics kinds (Tbtjcs)
CREATE TABLE Tbcs (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 表名 varchar(100), 名称 varchar(100), 宽度 int)
GO
CREATE TABLE Tbtjcslb (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 名称 varchar(50), 参数个数 int, 排名方式 varchar(50), 说明 varchar(500), 顺序 int)
GO

-- Users and permissions
CREATE TABLE Tbuser (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 名称 varchar(50), 密码 varchar(50), 用户组 varchar(50), 状态 varchar(50),
  只能读取数据 varchar(50), 首次登陆 int, 备注 varchar(200))
GO
-- one column per permission; '是' grants it
CREATE TABLE Tbyhz (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 名称 varchar(100), 管理范围 varchar(50), 管理科目 varchar(50), 管理部门 varchar(50),
  修改教师信息 varchar(50), 增加教师附加信息 varchar(50), 修改教师附加信息 varchar(50), 删除教师附加信息 varchar(50),
  修改学籍 varchar(50), 导出学籍 varchar(50), 录入毕业生去向 varchar(50), 统计学籍数据 varchar(50), 导出毕业生数据 varchar(50),
  导入学籍照片 varchar(50), 导出学籍照片 varchar(50), 导入学籍 varchar(50), 变动出学籍 varchar(50), 变动入学籍 varchar(50),
  删除学籍 varchar(50), 增加学籍 varchar(50), 公式更新学籍 varchar(50), 设置成绩等级 varchar(50), 新建成绩表 varchar(50),
  导入成绩 varchar(50), 公式更新老师信息 varchar(50), 导入教师照片 varchar(50), 导出教师照片 varchar(50),
  设置教师附加表及字段 varchar(50), 招生信息录入 varchar(50), 招生信息删除 varchar(50), 招生信息修改 varchar(50),
  招生录取 varchar(50), 招生收费 varchar(50))
GO
-- managed cohorts (管理届别) with child rows (父id) naming the classes (管理班级)
CREATE TABLE tbuserglfw (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 名称 varchar(50), 管理届别 varchar(50), 管理班级 varchar(50))
GO
CREATE TABLE tbuserglbm (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 名称 varchar(50), 管理部门 varchar(50))
GO
CREATE TABLE Tbjsbm (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 名称 varchar(50))
GO

-- Students (学籍). 审核 defaults to 0 as imports set it: the card's add leaves it out.
CREATE TABLE Tbxj (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 审核 int DEFAULT 0, 在籍 int, 毕业 int, 学期 varchar(50), 变动 varchar(50),
  学籍号 varchar(50) UNIQUE, 姓名 varchar(50), 性别 varchar(50), 出生日期 datetime, 身份证件号 varchar(50),
  届别 varchar(50), 年级 varchar(50), 班级 varchar(50), 年龄 int,
  照片 image, 毕业去向 varchar(200), 毕业证编号 varchar(200), 查询密码 varchar(50))
GO
CREATE TABLE [异动表] (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 学籍号 varchar(50), 学期 varchar(50), 异动类型 varchar(50), 异动原因 varchar(255),
  姓名 varchar(50), 性别 varchar(50), 届别 varchar(50), 年级 varchar(50), 班级 varchar(50), 去向 varchar(150), 来源 varchar(150),
  异动时间 datetime, 办理人 varchar(50), 变动区域 varchar(50), 备注 varchar(500), 审核 varchar(50))
GO
CREATE TABLE Tbydsh (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 审核 varchar(50), 学籍号 varchar(50), 学期 varchar(50), 异动类型 varchar(50),
  异动原因 varchar(255), 姓名 varchar(50), 性别 varchar(50), 届别 varchar(50), 年级 varchar(50), 班级 varchar(50), 去向 varchar(150),
  来源 varchar(150), 异动时间 datetime, 办理人 varchar(50), 变动区域 varchar(50), 备注 varchar(500))
GO
-- attached tables of students (tbfjb) and teachers (Tbjsfjb); 名称 is the table name
CREATE TABLE tbfjb (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 类别 varchar(50), 名称 varchar(50), 属性 varchar(50), 显示 varchar(50),
  顺序 int, 增加 int, 修改 int, 删除 int)
GO
CREATE TABLE Tbjsfjb (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 类别 varchar(50), 名称 varchar(50), 属性 varchar(50), 显示 varchar(50),
  顺序 int, 增加 int, 修改 int, 删除 int)
GO
-- field settings: one row per column of Tbxj or an attached table (表名), Tbjs, Tbzs, tbcj
CREATE TABLE Tbxjglzd (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 表名 varchar(50), 名称 varchar(50), 属性 varchar(50), 类型 varchar(50),
  长度 int, 顺序 int, 使用 varchar(50), 表格窗口显示 varchar(50), 卡片窗口显示 nchar(10), 修改 varchar(50), 必填 varchar(50),
  树形 varchar(10), 排序 int, 排序方式 varchar(10), 公式 varchar(200))
GO
CREATE TABLE Tbjsglzd (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 表名 varchar(50), 名称 varchar(50), 属性 varchar(50), 类型 varchar(50),
  长度 int, 顺序 int, 使用 varchar(50), 表格窗口显示 varchar(50), 卡片窗口显示 nchar(10), 修改 varchar(50), 必填 varchar(50),
  树形 varchar(10), 排序 int, 排序方式 varchar(10), 公式 varchar(200))
GO
CREATE TABLE Tbzsglzd (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 名称 varchar(50), 属性 varchar(50), 类型 varchar(50), 长度 int, 顺序 int,
  使用 varchar(50), 表格窗口显示 varchar(50), 卡片窗口显示 varchar(50), 修改 varchar(50), 必填 varchar(50),
  指定年级使用 varchar(50), 树形显示年级 varchar(200), 排序 int, 排序方式 varchar(10), 公式 varchar(200))
GO
CREATE TABLE Tbcjglzd (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 名称 varchar(50), 属性 varchar(50), 类型 varchar(50), 长度 int, 顺序 int,
  使用 varchar(50), 显示 varchar(50), 修改 varchar(50), 显示总分后 varchar(50), 排序 int, 排序方式 varchar(10))
GO

-- Teachers (教师)
CREATE TABLE Tbjs (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 编号 varchar(50) UNIQUE, 姓名 varchar(50), 性别 varchar(50), 出生日期 datetime,
  身份证件号 varchar(50), 部门 varchar(50), 在职情况 varchar(50), 年龄 int, 照片 image)
GO
CREATE TABLE Tbrkjs (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 学期 varchar(50), 届别 varchar(50), 年级 varchar(50), 班级 varchar(50),
  科目 varchar(50), 任课教师 varchar(50))
GO

-- Admissions (招生) and fees
CREATE TABLE Tbzs (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 报名号 int, 姓名 varchar(50), 性别 varchar(50), 出生日期 datetime,
  身份证号 varchar(50), 联系电话 varchar(50), 年级 varchar(50), 学期 varchar(50), 录取状态 varchar(50), 缴费 varchar(50),
  收款人 varchar(50), 收费日期 datetime, 照片 image)
GO
-- enrolment grades (Tbzslj / EnrollmentGradeLogic), fee items (FeeItemService), fee standards (Tbsfbz)
CREATE TABLE Tbzslj (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 名称 varchar(50))
GO
CREATE TABLE Tbsfxm (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 类别 varchar(50), 收费名称 varchar(50))
GO
-- enrolment grades and fee items (no screen edits them)
INSERT INTO Tbzslj (名称) VALUES ('一年级'), ('七年级')
GO
INSERT INTO Tbsfxm (类别, 收费名称) VALUES ('新生招生收费', '学费'), ('新生招生收费', '住宿费'), ('学期报名收费', '学费')
GO
CREATE TABLE Tbsfbz (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 类别 varchar(50), 学生类型 varchar(50), 学期 varchar(50), 年级 varchar(50),
  收费名称 varchar(50), 收费标准 decimal(18,2))
GO
CREATE TABLE Tbsfjl (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 学期 varchar(50), 类别 varchar(50), 性质 varchar(50), 单位 varchar(50),
  收款人 varchar(50), 收费日期 datetime, 年级 varchar(50), 班级 varchar(50), 姓名 varchar(50), 学籍号 varchar(50), 学生类型 varchar(50),
  收费名称 varchar(50), 数量 int, 单价 decimal(18,2), 收费标准 decimal(18,2), 编号 int, 收费教师编号 varchar(50))
GO

-- Exams and scores
CREATE TABLE Tbcjb (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 考试级别 varchar(100), 考试名称 varchar(100), 成绩表名 varchar(100),
  锁定 varchar(50), 编排监考 varchar(50), 编排考场 varchar(50), 届别 varchar(50), 年级 varchar(50), 学期 varchar(100), 参考班级 varchar(100),
  科目 varchar(500), 增加 int, 修改 int, 删除 int, 显示 int, 录入开始日期 varchar(50), 录入结束日期 varchar(50), 时间 datetime,
  操作人 varchar(50), 计算机 varchar(50), 不允许访问组 varchar(500), 允许学生查询 varchar(4))
GO
-- one row per student and score sheet (父id); each subject adds [科目], [科目班名], [科目校名], [科目等级]
CREATE TABLE Tbcj (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 学籍号 varchar(50), 届别 varchar(50), 年级 varchar(50), 班级 varchar(50),
  考号 varchar(50), 姓名 varchar(100), 学生类别 varchar(50), 考场 varchar(100), 考场名称 varchar(50), 座号 int,
  总分 decimal(18,1), 总分班名 int, 总分校名 int, 总分等级 varchar(50), 得分率 varchar(50), 及格科数 int, 等级统计 varchar(200))
GO
-- scores per minor (小题, T1..T150) and major question (大题, t1..t50); settings rows name the questions
CREATE TABLE Tbcjxt (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 科目 varchar(50), 学籍号 varchar(50), 考号 varchar(50), 姓名 varchar(50),
  届别 varchar(50), 年级 varchar(50), 班级 varchar(50), 学生类别 varchar(50),
  T1 decimal(18,1), T2 decimal(18,1), T3 decimal(18,1), T4 decimal(18,1), T5 decimal(18,1), T6 decimal(18,1), T7 decimal(18,1), T8 decimal(18,1), T9 decimal(18,1), T10 decimal(18,1),
  T11 decimal(18,1), T12 decimal(18,1), T13 decimal(18,1), T14 decimal(18,1), T15 decimal(18,1), T16 decimal(18,1), T17 decimal(18,1), T18 decimal(18,1), T19 decimal(18,1), T20 decimal(18,1),
  T21 decimal(18,1), T22 decimal(18,1), T23 decimal(18,1), T24 decimal(18,1), T25 decimal(18,1), T26 decimal(18,1), T27 decimal(18,1), T28 decimal(18,1), T29 decimal(18,1), T30 decimal(18,1),
  T31 decimal(18,1), T32 decimal(18,1), T33 decimal(18,1), T34 decimal(18,1), T35 decimal(18,1), T36 decimal(18,1), T37 decimal(18,1), T38 decimal(18,1), T39 decimal(18,1), T40 decimal(18,1),
  T41 decimal(18,1), T42 decimal(18,1), T43 decimal(18,1), T44 decimal(18,1), T45 decimal(18,1), T46 decimal(18,1), T47 decimal(18,1), T48 decimal(18,1), T49 decimal(18,1), T50 decimal(18,1),
  T51 decimal(18,1), T52 decimal(18,1), T53 decimal(18,1), T54 decimal(18,1), T55 decimal(18,1), T56 decimal(18,1), T57 decimal(18,1), T58 decimal(18,1), T59 decimal(18,1), T60 decimal(18,1),
  T61 decimal(18,1), T62 decimal(18,1), T63 decimal(18,1), T64 decimal(18,1), T65 decimal(18,1), T66 decimal(18,1), T67 decimal(18,1), T68 decimal(18,1), T69 decimal(18,1), T70 decimal(18,1),
  T71 decimal(18,1), T72 decimal(18,1), T73 decimal(18,1), T74 decimal(18,1), T75 decimal(18,1), T76 decimal(18,1), T77 decimal(18,1), T78 decimal(18,1), T79 decimal(18,1), T80 decimal(18,1),
  T81 decimal(18,1), T82 decimal(18,1), T83 decimal(18,1), T84 decimal(18,1), T85 decimal(18,1), T86 decimal(18,1), T87 decimal(18,1), T88 decimal(18,1), T89 decimal(18,1), T90 decimal(18,1),
  T91 decimal(18,1), T92 decimal(18,1), T93 decimal(18,1), T94 decimal(18,1), T95 decimal(18,1), T96 decimal(18,1), T97 decimal(18,1), T98 decimal(18,1), T99 decimal(18,1), T100 decimal(18,1),
  T101 decimal(18,1), T102 decimal(18,1), T103 decimal(18,1), T104 decimal(18,1), T105 decimal(18,1), T106 decimal(18,1), T107 decimal(18,1), T108 decimal(18,1), T109 decimal(18,1), T110 decimal(18,1),
  T111 decimal(18,1), T112 decimal(18,1), T113 decimal(18,1), T114 decimal(18,1), T115 decimal(18,1), T116 decimal(18,1), T117 decimal(18,1), T118 decimal(18,1), T119 decimal(18,1), T120 decimal(18,1),
  T121 decimal(18,1), T122 decimal(18,1), T123 decimal(18,1), T124 decimal(18,1), T125 decimal(18,1), T126 decimal(18,1), T127 decimal(18,1), T128 decimal(18,1), T129 decimal(18,1), T130 decimal(18,1),
  T131 decimal(18,1), T132 decimal(18,1), T133 decimal(18,1), T134 decimal(18,1), T135 decimal(18,1), T136 decimal(18,1), T137 decimal(18,1), T138 decimal(18,1), T139 decimal(18,1), T140 decimal(18,1),
  T141 decimal(18,1), T142 decimal(18,1), T143 decimal(18,1), T144 decimal(18,1), T145 decimal(18,1), T146 decimal(18,1), T147 decimal(18,1), T148 decimal(18,1), T149 decimal(18,1), T150 decimal(18,1),
  总分 decimal(18,1), 班名 int, 校名 int)
GO
CREATE TABLE Tbcjdt (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 科目 varchar(50), 学籍号 varchar(50), 考号 varchar(50), 姓名 varchar(50),
  届别 varchar(50), 年级 varchar(50), 班级 varchar(50), 学生类别 varchar(50),
  t1 decimal(18,1), t2 decimal(18,1), t3 decimal(18,1), t4 decimal(18,1), t5 decimal(18,1), t6 decimal(18,1), t7 decimal(18,1), t8 decimal(18,1), t9 decimal(18,1), t10 decimal(18,1),
  t11 decimal(18,1), t12 decimal(18,1), t13 decimal(18,1), t14 decimal(18,1), t15 decimal(18,1), t16 decimal(18,1), t17 decimal(18,1), t18 decimal(18,1), t19 decimal(18,1), t20 decimal(18,1),
  t21 decimal(18,1), t22 decimal(18,1), t23 decimal(18,1), t24 decimal(18,1), t25 decimal(18,1), t26 decimal(18,1), t27 decimal(18,1), t28 decimal(18,1), t29 decimal(18,1), t30 decimal(18,1),
  t31 decimal(18,1), t32 decimal(18,1), t33 decimal(18,1), t34 decimal(18,1), t35 decimal(18,1), t36 decimal(18,1), t37 decimal(18,1), t38 decimal(18,1), t39 decimal(18,1), t40 decimal(18,1),
  t41 decimal(18,1), t42 decimal(18,1), t43 decimal(18,1), t44 decimal(18,1), t45 decimal(18,1), t46 decimal(18,1), t47 decimal(18,1), t48 decimal(18,1), t49 decimal(18,1), t50 decimal(18,1),
  总分 decimal(18,1), 班名 int, 校名 int)
GO
CREATE TABLE Tbcjxtsz (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 科目 varchar(50), 题号 int, 小题名称 varchar(100), 满分 int)
GO
CREATE TABLE Tbcjdtsz (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 科目 varchar(50), 大题名称 varchar(100), 小题范围 varchar(50), 满分 int)
GO
-- levels: 父id=0 rows name the levels, 父id=2 rows hold one setting per 年级/科目/level
CREATE TABLE Tbdj (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 年级 varchar(50), 科目 varchar(50), 名称 varchar(50), 方式 varchar(50),
  内容 int, 备注 varchar(50), 顺序 int)
GO
CREATE TABLE Tbkskc (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 考场编号 int, 考场名称 varchar(50), 监考人数 int, 地点 varchar(50),
  各列人数 varchar(200), 总座位数 int, A年级座位数 int, B年级座位数 int)
GO
CREATE TABLE Tbksrc (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 日期 varchar(50), 开考时间 varchar(50), 结束时间 varchar(50), 考试时间 int,
  开考科目 varchar(50), 年级 varchar(500), 考场编号 varchar(500), 巡视员一 varchar(50), 巡视员二 varchar(50), 巡视员三 varchar(50), 巡视员四 varchar(50))
GO
CREATE TABLE Tbksjkjs (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 监考教师 varchar(50), 任教年级 varchar(50), 任教科目 varchar(50),
  必监考设置 varchar(500), 不监考设置 varchar(500), 拟监次数 int, 实监次数 int, 监考时间 int)
GO
CREATE TABLE Tbksjkbpjg (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 考场编号 varchar(50), 日程代码 varchar(50), 监考一 varchar(50), 监考二 varchar(50))
GO
CREATE TABLE Tbtjcs (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 名称 varchar(50), 定义方式 varchar(50), 类别 varchar(200), 使用相同参数 varchar(50),
  使用相同参数2 varchar(50), 参数个数 int, 分学科设置参数 varchar(50), 参数1 varchar(50), 参数2 varchar(50), 参数3 varchar(50), 顺序 int)
GO
CREATE TABLE Tbtjxmcs (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 年级 varchar(50), 成绩表 int, 统计项目 varchar(50), 类别 varchar(50),
  科目 varchar(50), 参数 varchar(50), 顺序 int)
GO

-- Reports, logs, messages
CREATE TABLE Tbbb (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 报表名称 varchar(50), 报表描述 varchar(500), 使用 varchar(5), 表名 varchar(50),
  数据行数 int, 子报表数量 int, 报表类别 varchar(500), 文件 image, 学籍表格窗口显示 varchar(50), 学籍卡片窗口显示 varchar(50),
  学籍变动入窗口显示 varchar(50), 学籍变动出窗口显示 varchar(50), 招生窗口显示 varchar(50), 招生收费窗口显示 varchar(50))
GO
CREATE TABLE Tbbbzbb (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 父id int, 子报表序号 int, 子报表名称 varchar(100), 数据量 int)
GO
-- ReportTemplateTable: grade-book templates (类别 '成绩册')
CREATE TABLE Tbbbmb (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 类别 varchar(50), 名称 varchar(100), 文件 image)
GO
CREATE TABLE Tblogtxt (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 分类 varchar(50), 日期 datetime, 时间 datetime, 学校 varchar(200), 操作员 varchar(50),
  计算机 varchar(100), IP varchar(50), 描述 varchar(500), 备注 varchar(500))
GO
CREATE TABLE Tbmsg (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 用户 varchar(50), 密码 varchar(50), 企业代码 varchar(50), 签名 varchar(50),
  教师电话字段 varchar(50), 家长电话字段 varchar(50), 招生电话字段 varchar(50))
GO
CREATE TABLE Tbmsglog (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 发送日期 datetime, 操作员 varchar(50), 计算机 varchar(100), IP varchar(50),
  短信内容 varchar(200), 成功条数 int, 类别 varchar(50))
GO
CREATE TABLE Tbxsly (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 类别 int, 学期 varchar(100), 教师 varchar(50), 学籍号 varchar(50), 学生 varchar(50),
  标题 varchar(100), 留言 varchar(1000), 留言时间 datetime, 回复 varchar(500), 回复时间 datetime, 表情 int, IP varchar(50))
GO
CREATE TABLE Tbzxdj (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, 学期 varchar(100), 届别 varchar(50), 年级 varchar(50), 班级 varchar(50), 姓名 varchar(50),
  性别 varchar(50), 住校或走读 varchar(50), 电话号码 varchar(50), 登记人 varchar(50), 登记时间 varchar(50), 备注 varchar(50))
GO

-- Rows the program needs to start
INSERT INTO Tbuser (名称, 密码, 用户组, 状态, 只能读取数据, 首次登陆) VALUES ('admin', 'admin', '系统管理员', '正常', '否', 0)
GO
INSERT INTO Tbxq (学期, 顺序, 当前学期, 建立时间) VALUES ('2026-2027学年第一学期', 1, '是', '2026-09-01')
GO
INSERT INTO tbfjb (类别, 名称, 属性, 显示, 顺序, 增加, 修改, 删除) VALUES ('学籍', '学籍', '系统定义', '是', 1, 1, 1, 1), ('学籍', '异动表', '系统定义', '是', 2, 1, 1, 1)
GO
INSERT INTO Tbjsfjb (类别, 名称, 属性, 显示, 顺序, 增加, 修改, 删除) VALUES ('教师', '教师', '系统定义', '是', 1, 1, 1, 1)
GO
-- system fields: 名称, 类型, 长度, 顺序, 使用, 表格窗口显示, 卡片窗口显示, 修改, 必填
INSERT INTO Tbxjglzd (表名, 属性, 树形, 名称, 类型, 长度, 顺序, 使用, 表格窗口显示, 卡片窗口显示, 修改, 必填) VALUES
  ('学籍', '系统定义', '否', '学籍号', '文本型', 50, 1, '是', '是', '是', '否', '是'),
  ('学籍', '系统定义', '否', '姓名', '文本型', 50, 2, '是', '是', '是', '是', '是'),
  ('学籍', '系统定义', '否', '性别', '选择型', 50, 3, '是', '是', '是', '是', '否'),
  ('学籍', '系统定义', '否', '出生日期', '日期型', 0, 4, '是', '是', '是', '是', '否'),
  ('学籍', '系统定义', '否', '身份证件号', '文本型', 50, 5, '是', '是', '是', '是', '否'),
  ('学籍', '系统定义', '否', '届别', '文本型', 50, 6, '是', '是', '是', '否', '否'),
  ('学籍', '系统定义', '否', '年级', '文本型', 50, 7, '是', '是', '是', '否', '否'),
  ('学籍', '系统定义', '否', '班级', '文本型', 50, 8, '是', '是', '是', '否', '否'),
  ('学籍', '系统定义', '否', '年龄', '数值型', 0, 9, '是', '否', '否', '是', '否'),
  ('异动表', '系统定义', '否', '学期', '文本型', 50, 1, '是', '是', '否', '否', '否'),
  ('异动表', '系统定义', '否', '异动类型', '文本型', 50, 2, '是', '是', '否', '否', '否'),
  ('异动表', '系统定义', '否', '异动时间', '日期型', 0, 3, '是', '是', '否', '否', '否'),
  ('异动表', '系统定义', '否', '异动原因', '文本型', 255, 4, '是', '是', '否', '否', '否'),
  ('异动表', '系统定义', '否', '去向', '文本型', 150, 5, '是', '是', '否', '否', '否'),
  ('异动表', '系统定义', '否', '来源', '文本型', 150, 6, '是', '是', '否', '否', '否'),
  ('异动表', '系统定义', '否', '办理人', '文本型', 50, 7, '是', '是', '否', '否', '否')
GO
INSERT INTO Tbjsglzd (表名, 属性, 树形, 名称, 类型, 长度, 顺序, 使用, 表格窗口显示, 卡片窗口显示, 修改, 必填) VALUES
  ('教师', '系统定义', '否', '编号', '文本型', 50, 1, '是', '是', '是', '否', '是'),
  ('教师', '系统定义', '否', '姓名', '文本型', 50, 2, '是', '是', '是', '是', '是'),
  ('教师', '系统定义', '否', '性别', '选择型', 50, 3, '是', '是', '是', '是', '否'),
  ('教师', '系统定义', '否', '出生日期', '日期型', 0, 4, '是', '是', '是', '是', '否'),
  ('教师', '系统定义', '否', '身份证件号', '文本型', 50, 5, '是', '是', '是', '是', '否'),
  ('教师', '系统定义', '否', '部门', '文本型', 50, 6, '是', '是', '是', '是', '否'),
  ('教师', '系统定义', '否', '在职情况', '选择型', 50, 7, '是', '是', '是', '是', '否'),
  ('教师', '系统定义', '否', '年龄', '数值型', 0, 8, '是', '否', '否', '是', '否')
GO
-- Teachers: departments (Tbjsbm, the 部门 choices), the choices of 在职情况, and the formula of 年龄 that
-- 根据公式更新数据 (FormulaUpdateForm) recalculates
INSERT INTO Tbjsbm (名称) VALUES ('行政'), ('语文组'), ('数学组')
GO
INSERT INTO Tbzd (类别, 名称, 字典) VALUES ('教师', '在职情况', '在职'), ('教师', '在职情况', '退休')
GO
UPDATE Tbjsglzd SET 公式='datediff(year,出生日期,getdate())' WHERE 表名='教师' AND 名称='年龄'
GO
INSERT INTO Tbzsglzd (属性, 名称, 类型, 长度, 顺序, 使用, 表格窗口显示, 卡片窗口显示, 修改, 必填) VALUES
  ('系统定义', '报名号', '数值型', 0, 1, '是', '是', '是', '否', '否'),
  ('系统定义', '姓名', '文本型', 50, 2, '是', '是', '是', '是', '是'),
  ('系统定义', '性别', '选择型', 50, 3, '是', '是', '是', '是', '否'),
  ('系统定义', '出生日期', '日期型', 0, 4, '是', '是', '是', '是', '否'),
  ('系统定义', '身份证号', '文本型', 50, 5, '是', '是', '是', '是', '否'),
  ('系统定义', '联系电话', '文本型', 50, 6, '是', '是', '是', '是', '否'),
  ('系统定义', '年级', '文本型', 50, 7, '是', '是', '是', '否', '否'),
  ('系统定义', '学期', '文本型', 50, 8, '是', '否', '是', '否', '否'),
  ('系统定义', '录取状态', '文本型', 50, 9, '是', '是', '是', '否', '否'),
  ('系统定义', '缴费', '文本型', 50, 10, '是', '是', '是', '否', '否'),
  ('系统定义', '收款人', '文本型', 50, 11, '是', '否', '否', '否', '否'),
  ('系统定义', '收费日期', '日期型', 0, 12, '是', '否', '否', '否', '否')
GO
-- score fields: 显示 = shown before the subjects, 显示总分后 = shown after 总分
INSERT INTO Tbcjglzd (属性, 名称, 类型, 长度, 顺序, 使用, 显示, 修改, 显示总分后) VALUES
  ('系统定义', '学籍号', '文本型', 50, 1, '是', '是', '否', '否'),
  ('系统定义', '届别', '文本型', 50, 2, '是', '否', '否', '否'),
  ('系统定义', '年级', '文本型', 50, 3, '是', '否', '否', '否'),
  ('系统定义', '班级', '文本型', 50, 4, '是', '是', '否', '否'),
  ('系统定义', '考号', '文本型', 50, 5, '是', '是', '是', '否'),
  ('系统定义', '姓名', '文本型', 100, 6, '是', '是', '否', '否'),
  ('系统定义', '学生类别', '选择型', 50, 7, '是', '否', '是', '否'),
  ('系统定义', '考场', '文本型', 100, 8, '是', '否', '否', '否'),
  ('系统定义', '考场名称', '文本型', 50, 9, '是', '否', '否', '否'),
  ('系统定义', '座号', '数值型', 0, 10, '是', '否', '否', '否'),
  ('系统定义', '得分率', '文本型', 50, 11, '是', '是', '否', '是'),
  ('系统定义', '及格科数', '数值型', 0, 12, '是', '是', '否', '是'),
  ('系统定义', '等级统计', '文本型', 200, 13, '是', '是', '否', '是')
GO
-- choices of the 选择型 system field 性别
INSERT INTO Tbzd (类别, 名称, 字典) VALUES ('学籍', '性别', '男'), ('学籍', '性别', '女'), ('教师', '性别', '男'), ('教师', '性别', '女'),
  ('招生', '性别', '男'), ('招生', '性别', '女')
GO
