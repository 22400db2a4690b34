-- The rows that the site needs to start and that a person needs to try it. Loaded last. Every
-- account's password is 123456, stored as the sign-in compares it: encrypted by CrypProvider
-- with Web.config's RgbKeys and RgbIV.

-- The site, the site of PortalConfig's site 1 (127.0.0.1, localhost): its environment (the
-- university 10999), its setting, template and style
INSERT INTO Site_EnvironmentType (ID, TypeCode, TypeName) VALUES
  (1, 'University', '高校'),
  (2, 'LearningCenter', '学习中心');
INSERT INTO Site_Environment (ID, Name, Type, Parm) VALUES
  (1, '演示大学', 'University', '10999');
INSERT INTO Site_Template (TemplateID, SiteID, Name, Path, ImageUrl, Description, Status, Creator, CreateTime, Modifier, ModifyTime) VALUES
  (1, 1, '默认模板', '~/MasterPages/MPageDefault.master', NULL, '门户的默认母版页', 1, 'admin', NOW(), 'admin', NOW());
INSERT INTO Site_Style (StyleID, SiteID, Name, Path, ImageUrl, Description, Status, Creator, CreateTime, Modifier, ModifyTime) VALUES
  (1, 1, '默认样式', '~/App_Themes/ThemeDefault/Default.css', NULL, '门户的默认样式', 1, 'admin', NOW(), 'admin', NOW());
INSERT INTO Site_Setting (SettingID, SiteID, Title, Description, IconUrl, Metas, TemplateID, StyleID, HeaderNavigates, FooterNavigates, Creator, CreateTime, Modifier, ModifyTime) VALUES
  (1, 1, 'TALRENIX 学习平台', '演示大学的学习平台', NULL, NULL, 1, 1, NULL, NULL, 'admin', NOW(), 'admin', NOW());
INSERT INTO tb_e_University (UniversityCode, UniversityName, UniversityAbbreviation, CssClass) VALUES
  ('10999', '演示大学', '演示', NULL);
INSERT INTO tb_e_LCenter (LcenterCode, LcenterName, UniversityCode) VALUES
  ('1099901', '演示学习中心', '10999');

-- The roles: 01 the administrator (the role of the teacher admin and of the administrator admin),
-- 02 the teacher, 17 the student (StudentBaseInfo.StudentRoleCode)
INSERT INTO Site_Role (RoleID, RoleName, ParentID, RoleCode, RoleMapCode, State, Description, Creator, CreateTime, Modifier, ModifyTime, OrderNo) VALUES
  (1, '系统管理员', 0, '01', '01', 1, '管理全平台', 'admin', NOW(), 'admin', NOW(), 1),
  (2, '教师', 0, '02', '02', 1, '任课教师', 'admin', NOW(), 'admin', NOW(), 2),
  (3, '学生', 0, '17', '17', 1, '学历学生', 'admin', NOW(), 'admin', NOW(), 3);
INSERT INTO Site_Role_Environment (RoleEnvironmentID, RoleID, EnvironmentID, Creator, CreateTime) VALUES
  (1, 1, 1, 'admin', NOW());

-- The accounts: admin (a teacher with the administrator's role 01, and the administrator of the
-- administration, Admin/login.aspx), teacher (role 02, teaches course 1), student (studies at
-- 10999 and takes course 1)
INSERT INTO tb_e_UserInfo (UserID, LoginName, UserPassword, IsValid, UserType, RealName, MobilePhone, Email, QQ, Sex) VALUES
  (1, 'admin', 'FEA1709237F11D5D', 1, 'Teacher', '管理员', NULL, 'admin@localhost', NULL, '男'),
  (2, 'teacher', 'FEA1709237F11D5D', 1, 'Teacher', '张老师', NULL, 'teacher@localhost', NULL, '女'),
  (3, 'student', 'FEA1709237F11D5D', 1, 'Student', '李同学', NULL, 'student@localhost', NULL, '男');
INSERT INTO tb_e_TeacherBaseInfo (TeacherID, UserRoleCode) VALUES
  (1, '01'),
  (2, '02');
INSERT INTO tb_r_UniversityTeacher (TeacherID, UniversityCode) VALUES
  (1, '10999'),
  (2, '10999');
INSERT INTO tb_e_StudentBaseInfo (StudentID, OpenStudentCardNo) VALUES
  (3, '110101199001011234');
INSERT INTO tb_e_StudentSchoolInfo (StudentCode, StudentID, UniversityStuNo, StudyType, AccountStatus, StudentStyle, TeachPlanID, RecruitBatchID, UniversityCode, LcenterCode, LevelID, SpecialityID, CreateTime, StudyMode) VALUES
  ('109991001', 3, '2024001', '01', 1, NULL, 1, 1, '10999', '1099901', 1, 1, NOW(), 1);
INSERT INTO Site_User (UserID, LoginName, RealName, PassWord, Email, Telphone, Description, Status, Creator, CreateTime, Modifier, ModifyTime, RoleID) VALUES
  (1, 'admin', '管理员', 'FEA1709237F11D5D', 'admin@localhost', NULL, '系统管理员', 1, 'admin', NOW(), 'admin', NOW(), 1);

-- The course that teacher teaches and student takes (StatusCode 1: studying)
INSERT INTO tb_e_Course (CourseID, CourseCode, CourseName, UniversityCode, Status, CreditHour, CreateTime) VALUES
  (1, 'C001', '计算机应用基础', '10999', '1', 4, NOW());
INSERT INTO tb_r_MasterSlaveCourse (MasterCourseID, SlaveCourseID) VALUES
  (1, 1);
INSERT INTO TeacherCourse (TeacherID, CourseID, CreateTime) VALUES
  (2, 1, NOW());
INSERT INTO StudentCourse (StudentCode, StudentID, CourseID, StatusCode, Score, CreateTime) VALUES
  ('109991001', 3, 1, 1, NULL, NOW());

-- The functions and menus: the function types of the teacher centre's tool bar, the groups (under
-- the root group "00", each level two more characters of code, as the role pages build the tree), the
-- administration's pages (the administration's master lets an administrator open only the pages of
-- his role's functions) and the teacher centre's functions; the administrator's role has them all,
-- the teacher's role those of the teacher centre
INSERT INTO Site_FunctionType (TypeID, TypeName, OrderNO, Status) VALUES
  (1, '业务功能区', 1, 1),
  (2, '课程情况查询', 2, 1),
  (3, '作业情况查询', 3, 1),
  (4, '上网行为查询', 4, 1);
INSERT INTO Site_FunctionGroup (GroupID, GroupName, ParentID, GroupCode, State, Description, Creator, CreateTime, Modifier, ModifyTime, OrderNo) VALUES
  (5, '全部功能', 0, '00', 1, '功能组的根', 'admin', NOW(), 'admin', NOW(), 0),
  (1, '系统管理', 5, '0001', 1, '角色、用户、站点和个性化', 'admin', NOW(), 'admin', NOW(), 1),
  (2, '内容管理', 5, '0002', 1, '信息发布、留言和资源', 'admin', NOW(), 'admin', NOW(), 2),
  (3, '教学管理', 5, '0003', 1, '评价量表和作业', 'admin', NOW(), 'admin', NOW(), 3),
  (4, '教师中心', 5, '0004', 1, '教师中心的功能', 'admin', NOW(), 'admin', NOW(), 4);
INSERT INTO Site_Function (FunctionID, FunctionGroupID, FunctionName, Description, Status, OrderNo, FunctionType) VALUES
  (1, 1, '角色管理', '角色及其功能', 1, 1, 1),
  (2, 1, '用户管理', '后台管理用户', 1, 2, 1),
  (3, 1, '站点模板', '站点的模板和样式', 1, 3, 1),
  (4, 1, '个性化设置', '页面的个性化控件', 1, 4, 1),
  (5, 1, '列表示例', '列表页示例', 1, 5, 1),
  (6, 2, '信息发布', '栏目和文章', 1, 1, 1),
  (7, 2, '留言审核', '审核留言', 1, 2, 1),
  (8, 2, '资源管理', '文件夹和资源', 1, 3, 1),
  (9, 2, '交换资源', '交换资源', 1, 4, 1),
  (10, 3, '评价量表', '评价量表及其发布', 1, 1, 1),
  (11, 3, '草稿作业管理', '在线作业草稿', 1, 2, 1),
  (12, 4, '学生信息', '所教课程的学生', 1, 1, 1),
  (13, 4, '课程信息', '所教课程', 1, 1, 2),
  (14, 4, '离线作业', '离线作业批阅', 1, 1, 3),
  (15, 4, '修改密码', '修改登录密码', 1, 2, 1);
INSERT INTO Site_PageUrl (PageID, FunctionID, PageURL, IsMainPage, HelpID, Description, Status) VALUES
  (1, 1, '/Admin/Role/Default.aspx', 1, NULL, '角色管理', 1),
  (2, 2, '/Admin/User/View.aspx', 1, NULL, '用户', 1),
  (3, 3, '/Admin/Site/Template/default.aspx', 1, NULL, '模板', 1),
  (4, 3, '/Admin/Site/Template/view.aspx', 0, NULL, '模板', 1),
  (5, 3, '/Admin/Site/Style/view.aspx', 0, NULL, '样式', 1),
  (6, 4, '/Admin/Personalization/Default.aspx', 1, NULL, '个性化设置', 1),
  (7, 4, '/Admin/Site/Config/Usercontrol/default.aspx', 0, NULL, '用户控件', 1),
  (8, 5, '/Admin/Example/Default.aspx', 1, NULL, '列表示例', 1),
  (9, 6, '/Admin/CMS/Catalog/default.aspx', 1, NULL, '栏目管理', 1),
  (10, 6, '/Admin/CMS/Catalog/view.aspx', 0, NULL, '栏目', 1),
  (11, 6, '/Admin/CMS/CatalogType/default.aspx', 0, NULL, '栏目类型', 1),
  (12, 6, '/Admin/CMS/CatalogType/view.aspx', 0, NULL, '栏目类型', 1),
  (13, 6, '/Admin/CMS/CreateManager.aspx', 0, NULL, '录入信息', 1),
  (14, 6, '/Admin/CMS/Edit.aspx', 0, NULL, '文章编辑', 1),
  (15, 6, '/Admin/CMS/Post/Default.aspx', 0, NULL, '文章', 1),
  (16, 6, '/Admin/CMS/Post/delete.aspx', 0, NULL, '删除文章', 1),
  (17, 6, '/Admin/CMS/delete.aspx', 0, NULL, '删除文章', 1),
  (18, 6, '/Admin/CMS/AuditorPostList.aspx', 0, NULL, '审核信息', 1),
  (19, 6, '/Admin/CMS/PublisherPostlist.aspx', 0, NULL, '发布信息', 1),
  (20, 7, '/Admin/Message/MessageCheck.aspx', 1, NULL, '留言审核', 1),
  (21, 8, '/Admin/ResourceManage/ResourceManage.aspx', 1, NULL, '资源管理', 1),
  (22, 8, '/Admin/ResourceManage/DirManage.aspx', 0, NULL, '文件夹管理', 1),
  (23, 8, '/Admin/ResourceManage/Reference.aspx', 0, NULL, '引用文件', 1),
  (24, 8, '/Admin/ResourceManage/Upload.aspx', 0, NULL, '上传资源', 1),
  (25, 9, '/Admin/ExResource/ResourceSearch.aspx', 1, NULL, '交换资源', 1),
  (26, 9, '/Admin/ExResource/ResourceEditor.aspx', 0, NULL, '交换资源', 1),
  (27, 9, '/Admin/ExResource/ResExchangeHistory.aspx', 0, NULL, '交换资源', 1),
  (28, 10, '/Admin/Evaluation/Search/SearchPlate.aspx', 1, NULL, '评价量表', 1),
  (29, 10, '/Admin/Evaluation/edit/PlateInfo.aspx', 0, NULL, '评价量表', 1),
  (30, 10, '/Admin/Evaluation/Distribute/DistributePlate.aspx', 0, NULL, '发布评价量表', 1),
  (31, 11, '/Admin/OnlineJob/ManageOnlineJob.aspx', 1, NULL, '草稿作业管理', 1),
  (32, 12, '/TeacherCenter/StudentInfo/StudentList.aspx', 1, NULL, '学生信息', 1),
  (33, 13, '/TeacherCenter/TeacherQuery/CourseInfo/CourseInfo.aspx', 1, NULL, '课程信息', 1),
  (34, 14, '/TeacherCenter/OfflineHw/HwList.aspx', 1, NULL, '离线作业', 1),
  (35, 15, '/TeacherCenter/TeacherInfo/changePassword.aspx', 1, NULL, '修改密码', 1);
INSERT INTO Site_RoleFunction (RoleID, FunctionGroupID, FunctionID, Creator, CreateTime)
  SELECT 1, F.FunctionGroupID, F.FunctionID, 'admin', NOW() FROM Site_Function F ORDER BY F.FunctionID;
INSERT INTO Site_RoleFunction (RoleID, FunctionGroupID, FunctionID, Creator, CreateTime)
  SELECT 2, F.FunctionGroupID, F.FunctionID, 'admin', NOW() FROM Site_Function F WHERE F.FunctionGroupID = 4 ORDER BY F.FunctionID;

-- Inquiry, Evaluation, Behavior, LCenterBehaviorScore, Survey
-- 问卷的题型（题目管理的题型列表），资源类型（R1学生首页、R3教师首页、R4匿名调查的问卷以其PublicCode为发布对象），
-- 评价量表的评价对象（量表编辑页默认选第一个）
INSERT INTO tb_b_TitleType (TitleTypeID, TitleTypeName) VALUES (1, '单选'), (2, '多选'), (3, '矩阵'), (4, '问答');
INSERT INTO tb_b_ResourceType (ResourceTypeCode, ResourceTypeName, PublicCode) VALUES
  ('R1', '学生首页', '23859035-dd61-4c02-ab27-59190abbc524'), ('R2', '课程', NULL),
  ('R3', '教师首页', '5b0c2f3e-8a41-4d6e-9c1a-3f2b7d4e6a10'), ('R4', '匿名调查', '9e7d1c4b-2f6a-4b3e-8d5c-1a0f9e8b7c62');
INSERT INTO Evaluation_b_ObjType (ObjTypeCode, ObjTypeName) VALUES ('0001', '课件'), ('0002', '课程');
-- 学员在课程里的发帖（行为统计所计）是对课程公告的评论：教师发布可评论的公告要选一个评价项，学员评论时选其等级
INSERT INTO tb_e_CommentItem (CommentItemID, CommentItemName, Status, CommentItemType) VALUES (1, '公告评价', 1, 0);
INSERT INTO tb_e_InfoLevel (LevelCode, CommentItemID, LevelName, LevelScore) VALUES ('01', 1, '有帮助', 3), ('02', 1, '一般', 2), ('03', 1, '没帮助', 1);

-- Interactive, Chat: the chat type and chat room that a new chat plan is given (Admin/Chat/ChatPlanAdd
-- reads the room's capacity as it opens)
INSERT INTO tb_b_ChatType (ChatTypeCode, ChatTypeName, Status, Remark) VALUES
  ('1', '文字答疑', 1, NULL);
INSERT INTO tb_e_ChatRoom (ChatRoomCode, ChatRoomName, Capacity, Status) VALUES
  ('01', '答疑室一', 50, 1);

-- ArticlePublish, CMS, Mall, Pts, LMSReports
-- The article columns (an article's page shows its column's name) and the learning data's types
INSERT INTO tb_e_ArticleColumns (ColumnCode, ColumnName, IsComment, IsPlay, DisplayOrder, IsCheck, Remark, CreateMan, CreateTime) VALUES
  ('C01', '课程公告', 1, 1, 1, 0, NULL, 'admin', NOW()),
  ('C02', '学习资料', 1, 1, 2, 0, NULL, 'admin', NOW());
INSERT INTO tb_b_ArticleType (ArticleTypeID, ArticleTypeName) VALUES
  (1, '学习笔记'), (2, '拓展资源'), (3, '复习指导'), (4, '其　　他');
-- The posts' statuses and types, the article catalogs' type, and the administrator's role's root
-- catalog with one catalog that the role writes into (the CMS pages refuse a role without one)
INSERT INTO CMS_Post_Status (StatusCode, StatusName) VALUES
  (0, '撰写'), (1, '提交审核'), (2, '审核未通过'), (3, '审核通过'), (4, '撤销发布'), (5, '已发布');
INSERT INTO CMS_Post_Type (PostTypeNO, postTypeName) VALUES (1, '文章'), (2, '链接');
INSERT INTO CMS_CatalogType (TypeID, TypeName, Description) VALUES (1, '文章栏目', '录入文章的栏目');
INSERT INTO CMS_Catalog (CatalogID, CatalogName, ParentID, CatalogCode, State, Description, Creator, CreateTime, Modifier, ModifyTime, OrderNO, RoleID, RoleCode) VALUES
  (1, 'root', 0, '01', 1, NULL, 'admin', NOW(), 'admin', NOW(), 1, 1, '01'),
  (2, '新闻动态', 1, '0101', 1, '平台新闻', 'admin', NOW(), 'admin', NOW(), 1, 1, '01');
INSERT INTO CMS_CatalogExtend (CatalogID, CatalogIcon, IsPublic, CatalogTypeID, Config) VALUES
  (1, NULL, 0, 1, NULL),
  (2, NULL, 1, 1, NULL);
INSERT INTO CMS_Role_Catalog (RoleCatalogID, RoleID, CatalogID, CatalogCode, Creator, CreateTime) VALUES
  (1, 1, 2, '0101', 'admin', NOW());
-- The points strategy 1 (the one whose balance the points mall shows), its rule, and the points
-- that student earned by it in the course, to exchange in the mall
INSERT INTO Mall_e_PointsRule (PointsRuleID, PointsRuleName, Status, Creator, CreateTime) VALUES (1, '学习积分', 1, 'admin', NOW());
INSERT INTO Mall_e_PointItem (PointItemID, PointItemCode, PointItemName, CommandFunc) VALUES (1, 'Login', '登录平台', NULL);
INSERT INTO Mall_e_PointUnit (PointUnitCode, PointUnitName, Remark) VALUES ('Times', '次', NULL);
INSERT INTO Mall_r_PointsRuleDetail (RuleID, PointsRuleID, PointItemID, Status, UnitPoints, MaxPoints, PreDays, PointUnitCode, Creator, CreateTime, RuleExplain) VALUES
  (1, 1, 1, 1, 10, 100, 0, 'Times', 'admin', NOW(), '每登录一次得10分，每天最多100分');
INSERT INTO Mall_r_StudentCoursePoints (StudentCode, CourseID, RuleID, PointsDate, Points) VALUES
  ('109991001', 1, 1, CURDATE() - INTERVAL 1 DAY, 100),
  ('109991001', 1, 1, CURDATE(), 100);
-- The current batch of the usual-performance scores of 10999 (the rate view opens on a batch) and
-- the rates of course 1 in it, which the rate view lists (the pages that set rates are not part of
-- the site)
INSERT INTO tb_e_PtScoreBatch (BatchID, UniversityCode, BatchName, BeginDate, EndDate, PointScoreBeginDate, PointScoreEndDate, CreatorId, CreateTime, Status, IsCurrent) VALUES
  (1, '10999', '本学期平时成绩', CURDATE() - INTERVAL 30 DAY, CURDATE() + INTERVAL 90 DAY, CURDATE() - INTERVAL 30 DAY, CURDATE() + INTERVAL 60 DAY, 1, NOW(), 2, 1);
INSERT INTO tb_r_PtScoreDetailRate (BatchID, CourseID, UniversityCode, TotalScore, PassScore, AdjustScore, RelRateOlHw, RelRateOffHw, AbsRateOlHw, AbsRateOffHw, Status, LastRateDate, RelRatePointScore, PointScoreMax, RelRateOther, AbsRateOther, CalByTotalPointScore) VALUES
  (1, 1, '10999', 100, 60, 5, 30, 30, 30, 30, 2, NOW(), 20, 100, 20, 20, 1);
-- The report folders and reports of the report pages (they come from the report server, which is
-- not part of the site), the first one granted to the teachers' role 02
INSERT INTO ReportRootList (RootID, RootName, OrderId, State) VALUES
  ('5a7c0b1e-0001-4000-8000-000000000001', '教学情况统计', 1, 1),
  ('5a7c0b1e-0002-4000-8000-000000000002', '学习情况统计', 2, 1);
INSERT INTO ReportResourceList (SourceId, SourceGroup, SourceName, Description, PostUrl, OrderId, State, RootId) VALUES
  ('5a7c0b1e-0101-4000-8000-000000000101', 'ReportServer', '课程点击统计', '各课程课件的点击次数', '/LMS/CourseClick', 1, 1, '5a7c0b1e-0001-4000-8000-000000000001'),
  ('5a7c0b1e-0102-4000-8000-000000000102', 'ReportServer', '作业提交统计', '各课程作业的提交人数', '/LMS/HomeworkSubmit', 2, 1, '5a7c0b1e-0001-4000-8000-000000000001'),
  ('5a7c0b1e-0201-4000-8000-000000000201', 'ReportServer', '学生登录统计', '学生每天的登录人数', '/LMS/StudentLogin', 1, 1, '5a7c0b1e-0002-4000-8000-000000000002');
INSERT INTO ReportForUserRoles (SourceID, UserRoleCode) VALUES ('5a7c0b1e-0101-4000-8000-000000000101', '02');

-- CourseWare, ExResource, Scorm, Stepss
-- The terminals that play video advertisements and the play points where one is set (the video
-- advertisement pages list them and no page adds them), and a courseware of course 1 for the
-- student to play (no page adds a courseware).
INSERT INTO rs_e_TerminalType (TerminalTypeCode, TerminalTypeName, IsNeedTranCode) VALUES
  ('PC', '电脑', 1),
  ('Mobile', '手机', 1);
INSERT INTO rs_e_PlayPoint (PlaypointCode, PlaypointName, Remark, VideoAdsType) VALUES
  ('Begin', '片头', '课件播放前', 1),
  ('End', '片尾', '课件播放后', 1),
  ('FlyWord', '飞字', '播放中飘过的文字', 2);
INSERT INTO rs_e_Courseware (CoursewareID, CoursewareName, CoursewareState, LocationType, Location, UniversityCode, Duration,
  CreatorID, CreatorName, CreateTime, ModifierID, ModifierName, ModifyTime) VALUES
  (1, '第一讲 计算机基础知识', 1, 0, 'Lms/CourseWare/C001/lesson01.htm', '10999', 2, 1, '管理员', NOW(), 1, '管理员', NOW());
INSERT INTO rs_e_CoursewareExpandInfo (CoursewareID, PrelectorName) VALUES
  (1, '张老师');
INSERT INTO rs_r_CoursewarePromulgate (CourseID, CoursewareID, PromulgatorID, PromulgatorName, PromulgateTime, PromulgateState,
  PromulgateOrder) VALUES
  (1, 1, 1, '管理员', NOW(), 1, 1);
-- A type, a source and a format of the extended resources, which the resource editor offers (their
-- dictionary pages add more)
INSERT INTO ex_b_ResourceType (ResTypeCode, ResTypeName) VALUES ('01', '音频');
INSERT INTO ex_b_ResourceFrom (ResFromCode, ResFromName) VALUES ('01', '自制');
INSERT INTO ex_b_ResourceFormat (ResFormatCode, ResFormatName) VALUES ('01', 'MP3');

-- Logging, Address: the log's function type of the sign-ins and its operation types (the log
-- pages list the operations of a function type, and open only when there is one), and course 1
-- taught by admin too, so that the student is among admin's students in the address book
INSERT INTO LmsFunctionType (FunctionTypeID, FunctionTypeName, Comment) VALUES
  (1, '登录', '用户和后台管理的登录、退出');
INSERT INTO LmsOperationType (OperationType, OperationTypeName, Comment) VALUES
  (101, '用户登录', NULL),
  (102, '用户注销', NULL),
  (103, '后台管理登录', NULL),
  (104, '后台管理退出', NULL);
INSERT INTO LmsFuncOper (FunctionTypeID, OperationType) VALUES
  (1, 101), (1, 102), (1, 103), (1, 104);
INSERT INTO TeacherCourse (TeacherID, CourseID, CreateTime) VALUES
  (1, 1, NOW());

-- Course, CourseBBS, OpenCourse, StudentCourse, Teacher, Teaching, VECenter, YuanGai, UserWork,
-- StaDataExport, StudentQuery, ForeignInterface: the student's level, speciality and recruit batch
INSERT INTO tb_e_Level (LevelID, LevelName, UniversityCode) VALUES
  (1, '专科', '10999');
INSERT INTO tb_e_Speciality (SpecialityID, SpecialityName, UniversityCode) VALUES
  (1, '计算机应用技术', '10999');
INSERT INTO tb_e_RecruitBatch (RecruitBatchID, BatchCode, BatchName, UniversityCode) VALUES
  (1, '2403', '2024年春季', '10999');

-- views of StudentCenter
-- A bulletin and a learning data (notes) that teacher sent to course 1, which the course's pages
-- list and open
INSERT INTO tb_e_Info (ArticleID, MainHead, Brief, Author, ColumnCode, InfoLevel, CreateMan, CreateTime, BeginDate, EndDate, IsOpen, IsComment, ArticleContent, ArticleTypeID) VALUES
  (2841, '期末考试安排', '期末考试的时间和地点', '张老师', 'C01', 1, 'teacher', NOW(), CURDATE() - INTERVAL 1 DAY, CURDATE() + INTERVAL 30 DAY, 1, 0, '<p>期末考试在第十八周进行。</p>', -1),
  (2842, '第一章学习笔记', '第一章的要点', '张老师', 'C02', 1, 'teacher', NOW(), CURDATE() - INTERVAL 1 DAY, CURDATE() + INTERVAL 30 DAY, 1, 0, '<p>计算机由五大部件组成。</p>', 1);
INSERT INTO tb_r_SendObject (SentObjectID, ArticleID, CourseID) VALUES (2841, 2841, 1), (2842, 2842, 1);
-- An offline homework of course 1 that student has downloaded and handed in
INSERT INTO tb_e_OffLineJob (JobID, CourseID, JobName, JobDescription, JobFileName, Status, DownLoadNum, UploadNum, BeginDate, EndDate, CreateTime, TeacherID, ScoreTypeCode) VALUES
  (2841, 1, '第一次离线作业', '完成第一章习题', 'job1.doc', 1, 1, 1, CURDATE() - INTERVAL 7 DAY, CURDATE() + INTERVAL 30 DAY, NOW(), 2, NULL);
INSERT INTO tb_r_StudentJobRecord (StudentJobID, StudentCode, JobID, Status, UploadFileName, UploadTime, UploadTimes, CreateTime, StudentDownloadTime) VALUES
  (2841, '109991001', 2841, '02', 'answer1.doc', NOW(), 1, NOW() - INTERVAL 1 DAY, NOW() - INTERVAL 1 DAY);
-- A course that student has passed (StatusCode 2), which the passed courses' classroom opens
INSERT INTO tb_e_Course (CourseID, CourseCode, CourseName, UniversityCode, Status, CreditHour, CreateTime) VALUES
  (2841, 'C002', '大学英语', '10999', '1', 3, NOW());
INSERT INTO StudentCourse (StudentCode, StudentID, CourseID, StatusCode, Score, CreateTime) VALUES
  ('109991001', 3, 2841, 2, 85, NOW());

-- views of Admin
-- sample_student, the student whom the administrator impersonates to set the pages' personalization
INSERT INTO tb_e_UserInfo (UserID, LoginName, UserPassword, IsValid, UserType, RealName, MobilePhone, Email, QQ, Sex) VALUES
  (2861, 'sample_student', 'FEA1709237F11D5D', 1, 'Student', '示例学生', NULL, NULL, NULL, '男');
INSERT INTO tb_e_StudentBaseInfo (StudentID, OpenStudentCardNo) VALUES
  (2861, '110101199001012861');
INSERT INTO tb_e_StudentSchoolInfo (StudentCode, StudentID, UniversityStuNo, StudyType, AccountStatus, StudentStyle, TeachPlanID, RecruitBatchID, UniversityCode, LcenterCode, LevelID, SpecialityID, CreateTime, StudyMode) VALUES
  ('109992861', 2861, '2024861', '01', 1, NULL, 1, 1, '10999', '1099901', 1, 1, NOW(), 1);
-- A group type, a friends' activity template and a notice that their detail pages show and edit
INSERT INTO FI_GroupType (GroupTypeID, GroupTypeName) VALUES (2861, '学习小组');
INSERT INTO FI_InteractiveTemplate (TemplateID, TemplateName, TemplateContent, TemplateIcon, AllowConfig, Sort) VALUES
  (2861, '加好友', '{0}加了{1}为好友', 'friend.gif', 1, 1);
INSERT INTO FI_Message (MessageID, SenderID, ReceiverID, MessageType, MessageTitle, MessageContent, SendTime, ExpireTime) VALUES
  (2861, 1, 0, 5, '平台维护通知', '本周六平台维护', NOW(), NOW() + INTERVAL 30 DAY);
-- A post being written in the catalog that the administrator's role writes into
INSERT INTO CMS_Post (PostID, PostConent, Creator, CreateTime, PostTitle, BeginTime, EndTime, Status, CreatorName, CatalogID, Summary, PostType) VALUES
  (2861, '<p>本周六平台维护</p>', 'admin', NOW(), '平台维护通知', NOW(), NOW() + INTERVAL 30 DAY, 0, '管理员', 2, '平台维护', 1);
INSERT INTO CMS_PostCatalog (PostID, CatalogID, PostOrder, Creator, CreateTime) VALUES (2861, 2, 0, 'admin', NOW());
-- A chat plan of course 1 that the administrator set, a video advertisement, a question of
-- courseware 1 and an extended resource, which their pages edit
INSERT INTO tb_e_ChatPlan (ChatPlanID, ChatTitle, ChatDescription, IsBooking, Status, BeginTime, ChatSpan, PreMinutes, ChatTypeCode, ChatRoomCode, CourseID, CreateMan, CreateTime) VALUES
  (2861, '期末答疑', '期末复习的问题', 1, 0, NOW() + INTERVAL 7 DAY, 60, 10, '1', '01', 1, 'admin', NOW());
INSERT INTO rs_e_VideoAds (VideoAdsID, VideoAdsTile, VideoAdsContent, AdsLink, VideoAdsType, Status, remark, Creator, CreateTime) VALUES
  (2861, '招生简章', '欢迎报考演示大学', 'http://127.0.0.1:8080/', 1, 1, NULL, 1, NOW());
INSERT INTO rs_e_Question (QuestionID, CourseWareID, QuestionName, QuestionType, QuestionScore, OptionItem, Answer, CreateUser, CreateTime) VALUES
  (2861, 1, '计算机的核心部件是', 1, 5, 'A.CPU|B.键盘', 'A', 1, NOW());
INSERT INTO ex_e_Resource (ResourceID, ResourceName, ResourceLocation, ResourceDesc, PointsRuleID, ExPointsScore, ResourceState, CreatorID, Creator, CreateTime) VALUES
  (2861, '期末复习资料', 'http://127.0.0.1/files/review.pdf', '期末复习', 1, 30, 1, 1, 'admin', NOW());
-- demo_student, the student as whom the administrator previews a page he personalizes
INSERT INTO tb_e_UserInfo (UserID, LoginName, UserPassword, IsValid, UserType, RealName, MobilePhone, Email, QQ, Sex) VALUES
  (2862, 'demo_student', 'FEA1709237F11D5D', 1, 'Student', '演示学生', NULL, NULL, NULL, '女');
INSERT INTO tb_e_StudentBaseInfo (StudentID, OpenStudentCardNo) VALUES
  (2862, '110101199001012862');
INSERT INTO tb_e_StudentSchoolInfo (StudentCode, StudentID, UniversityStuNo, StudyType, AccountStatus, StudentStyle, TeachPlanID, RecruitBatchID, UniversityCode, LcenterCode, LevelID, SpecialityID, CreateTime, StudyMode) VALUES
  ('109992862', 2862, '2024862', '01', 1, NULL, 1, 1, '10999', '1099901', 1, 1, NOW(), 1);
-- A page that the administrator personalizes, a control type that its policy allows there and a
-- user control of that type
INSERT INTO Site_Config_Path (PathId, SiteID, Name, Path, Status, Description, IsPublic) VALUES
  (2861, 1, '学生中心首页', '~/StudentCenter/Index.aspx', 1, '学生登录后的首页', 0);
INSERT INTO Site_Config_Controltype (ID, Name, Description) VALUES (2861, '学习提示', '学生的学习提示');
INSERT INTO Site_Config_Controltype_policy (PathID, TypeIDs) VALUES (2861, '2861');
INSERT INTO Site_Config_Usercontrol (ID, TypeID, Name, Path, Status, Description) VALUES
  (2861, 2861, '热线电话', '~/Ascx/Hoteline.ascx', 1, '热线电话');
-- A questionnaire of the administrator with one question, published on the students' home page
-- (R1) to all, and an evaluation plate of coursewares with one item, which their pages edit
INSERT INTO tb_e_Query (QueryID, QueryName, Header, Status, BeginTime, EndTime, Footer, CreateTime, CreateMan) VALUES
  (2861, '学习平台满意度调查', '请根据使用情况填写', 1, NOW() - INTERVAL 1 DAY, NOW() + INTERVAL 30 DAY, '谢谢参与', NOW(), 'admin');
INSERT INTO tb_e_Column (ColumnID, QueryID, ColumnName, ColumnNo, CreateTime) VALUES (2861, 2861, '平台使用', 1, NOW());
INSERT INTO tb_e_Title (TitleID, ColumnID, TitleName, TitleTypeID, TitleNo, CreateTime) VALUES (2861, 2861, '你对学习平台满意吗', 1, 1, NOW());
INSERT INTO tb_e_Option (OptionID, TitleID, OptionName) VALUES (2861, 2861, '满意'), (2862, 2861, '不满意');
INSERT INTO tb_r_QueryPublishObject (QueryPublishID, ResourceCode, QueryID, ResourceTypeCode, CreateTime) VALUES
  (2861, '23859035-dd61-4c02-ab27-59190abbc524', 2861, 'R1', NOW());
INSERT INTO tb_r_QueryArea (ID, AreaType, AreaCode, QueryID) VALUES (2861, 'all', NULL, 2861);
INSERT INTO Evaluation_e_Plate (PlateID, PlateName, ObjTypeCode, Status, `Repeat`, ViewResult, Other, OtherTitle, Creator, CreateTime) VALUES
  (2861, '课件质量评价', '0001', 1, 0, 1, 0, NULL, 'admin', NOW());
INSERT INTO Evaluation_e_Item (ItemID, PlateID, ItemName, Score, Creator, CreateTime) VALUES (2861, 2861, '内容充实，讲解清楚', 5, 'admin', NOW());
-- An export task of the administrator, waiting: the task runner writes its file as it starts,
-- which Download.aspx hands over
INSERT INTO Stat_e_JobTask (ID, TaskName, Script, DataSource, `Condition`, Appman, IsShare, Status, CreateTime) VALUES
  (2861, '课程学员名单', 'SELECT c.CourseCode AS 课程代码, c.CourseName AS 课程, sc.StudentCode AS 学号 FROM StudentCourse sc INNER JOIN tb_e_Course c ON c.CourseID = sc.CourseID ORDER BY c.CourseName, sc.StudentCode',
   'LMS', '全部课程', 'admin', 0, 0, NOW());

-- views of the web root outside the centres (SOLRARIXExercise, Student, Chat, ...)
-- The paper of one single choice question of 5 points (B is right) and the student's answer (B)
SET @view_paper = '<assessmentTest identifier="paper-1" title="测验"><outcomeDeclaration identifier="Score" cardinality="Single" baseType="Float"><defaultValue><value>0</value></defaultValue></outcomeDeclaration><timeLimits minTime="0" maxTime="0" /><testPart navigationMode="Liner" submissionMode="Simultaneous"><itemSessionControl maxAttempts="1" showFeedback="True" allowReview="False" showSolution="False" allowComment="False" /><assessmentSection identifier="s1" title="第一部分" visible="False" keepTogether="False"><selection /><ordering shuffle="False" /><rubricBlock view="Author"><p /></rubricBlock><assessmentItem identifier="q1" title="q1" adaptive="False" timeDependent="False"><responseDeclaration identifier="Response" cardinality="Single" baseType="Identifier"><correctResponse><value>B</value></correctResponse><mapping lowerBound="0" upperBound="5" defaultValue="0"><mapEntry mapKey="B" mappedValue="5" /></mapping></responseDeclaration><outcomeDeclaration identifier="Score" cardinality="Single" baseType="Identifier"><defaultValue><value>0</value></defaultValue></outcomeDeclaration><itemBody><p>一加一</p><choiceInteraction responseIdentifier="Response" shuffle="False" maxChoices="1"><prompt>选一项</prompt><simpleChoice identifier="A">1</simpleChoice><simpleChoice identifier="B">2</simpleChoice></choiceInteraction></itemBody><responseProcessing template="SingleChoice" /></assessmentItem></assessmentSection></testPart></assessmentTest>';
SET @view_answer = '<assessmentResult><context><sessionIdentifier sourceID="http://www.exam-source.example/" identifier="answer-1" /></context><testResult identifier="answer-1" datestamp="2024-01-01T00:00:00"><testSession duration="0"><outcomeVariable identifier="Score"><value>0</value></outcomeVariable></testSession></testResult><itemResult identifier="q1" datestamp="0001-01-01T00:00:00"><itemSession numAttempts="0" sessionStatus="unknown" completionStatus="unknown"><responseVariable identifier="Response"><value>B</value></responseVariable><outcomeVariable identifier="Response"><value>0</value></outcomeVariable></itemSession></itemResult></assessmentResult>';
-- An exercise of course 1, open, with its paper, the student's marked homework on it, and a
-- second exercise with the student's homework that waits for the teacher's marking
INSERT INTO Exercise (ExerciseId, ExerciseName, ExerciseDesc, ExerciseType, PaperBuildingMode, IsShowAnswer, ShowAnswerCondition, MaxTimesOfTrying, StartDate, EndDate, State, Chapters, QuestionSource, QuestionType, CourseID, CreatorId, CreateName, CreateTime, PaperNum, PassScore) VALUES
  ('e2800000-0000-4000-8000-000000000001', '第一章练习', '', 2, 1, 0, '', 3, CURDATE() - INTERVAL 7 DAY, CURDATE() + INTERVAL 30 DAY, 1, '', 3, '1,1,1,', 1, 2, '张老师', NOW(), 1, 3),
  ('e2800000-0000-4000-8000-000000000005', '第二章练习', '', 2, 1, 0, '', 3, CURDATE() - INTERVAL 7 DAY, CURDATE() + INTERVAL 30 DAY, 1, '', 3, '1,1,1,', 1, 2, '张老师', NOW(), 1, 3);
INSERT INTO TestPaper (TestPaperId, ExerciseId, TestPaperName, Mode, TestPaperContent, CreatorId, CreateTime, Creator) VALUES
  ('e2800000-0000-4000-8000-000000000002', 'e2800000-0000-4000-8000-000000000001', '第一章练习', 1, @view_paper, 2, NOW(), '张老师'),
  ('e2800000-0000-4000-8000-000000000006', 'e2800000-0000-4000-8000-000000000005', '第二章练习', 1, @view_paper, 2, NOW(), '张老师');
INSERT INTO Homework (HomeworkId, StudentCode, ExerciseId, TestPaperId, ResultXML, State, ObjectiveScore, SubjectiveScore, BeginTime, SubmitTime, MarkTime, MarkerId, CreatorId, CreatorName, CreateTime) VALUES
  ('e2800000-0000-4000-8000-000000000003', '109991001', 'e2800000-0000-4000-8000-000000000001', 'e2800000-0000-4000-8000-000000000002', @view_answer, 4, 5, 0, NOW() - INTERVAL 1 DAY, NOW() - INTERVAL 1 DAY, NOW() - INTERVAL 1 DAY, 'teacher', 'student', '李同学', NOW() - INTERVAL 1 DAY),
  ('e2800000-0000-4000-8000-000000000004', '109991001', 'e2800000-0000-4000-8000-000000000005', 'e2800000-0000-4000-8000-000000000006', @view_answer, 2, 5, 0, NOW() - INTERVAL 1 DAY, NOW() - INTERVAL 1 DAY, NULL, NULL, 'student', '李同学', NOW() - INTERVAL 1 DAY);
-- An online homework of course 1 with its paper and the student's marked answer
INSERT INTO online_e_Exercise (ExerciseId, ExerciseName, ExerciseDesc, ExerciseType, PaperBuildingMode, IsShowAnswer, ShowAnswerCondition, MaxTimesOfTrying, StartDate, EndDate, Chapters, QuestionSource, QuestionType, CourseID, CreatorId, CreateName, CreateTime, PaperNum, PassScore) VALUES
  ('e2800000-0000-4000-8000-000000000007', '第一次在线作业', '', 2, 2, 1, '1,0,', 3, CURDATE() - INTERVAL 7 DAY, CURDATE() + INTERVAL 30 DAY, '', 3, '1,1,1,', 1, 2, '张老师', NOW(), 1, 3);
INSERT INTO online_e_TestPaper (TestPaperId, TestPaperName, Mode, TestPaperContent, CreatorId, CreateTime, Creator) VALUES
  ('e2800000-0000-4000-8000-000000000008', '第一次在线作业', 2, @view_paper, 2, NOW(), '张老师');
INSERT INTO online_r_ExerciseTestPaper (ExerciseTestPaperID, ExerciseID, TestPaperID, Status, CreatorID, CreateTime) VALUES
  (2801, 'e2800000-0000-4000-8000-000000000007', 'e2800000-0000-4000-8000-000000000008', 1, 2, NOW());
INSERT INTO online_r_CourseExercise (CourseExerciseID, CourseID, ExerciseID, ExerciseName, ExerciseDesc, ExerciseType, IsShowAnswer, ShowAnswerCondition, MaxTimesOfTrying, StartDate, EndDate, CreatorId, CreateName, CreateTime, PassScore, State) VALUES
  (2801, 1, 'e2800000-0000-4000-8000-000000000007', '第一次在线作业', '', 2, 1, '1,0,', 3, CURDATE() - INTERVAL 7 DAY, CURDATE() + INTERVAL 30 DAY, 2, '张老师', NOW(), 3, 1);
INSERT INTO online_r_Homework (HomeworkId, CourseExerciseID, ExerciseTestpaperID, StudentCode, ResultXML, State, ObjectiveScore, SubjectiveScore, BeginTime, SubmitTime, MarkTime, MarkerId, CreatorId, CreatorName, Createtime) VALUES
  ('e2800000-0000-4000-8000-000000000010', 2801, 2801, '109991001', @view_answer, 4, 5, 0, NOW() - INTERVAL 1 DAY, NOW() - INTERVAL 1 DAY, NOW() - INTERVAL 1 DAY, 'teacher', 'student', '李同学', NOW() - INTERVAL 1 DAY);
-- A chat of course 1 going on now in a room of its own, hosted by teacher and booked by student
INSERT INTO tb_e_ChatRoom (ChatRoomCode, ChatRoomName, Capacity, Status) VALUES ('28', '答疑室二', 50, 1);
INSERT INTO tb_e_ChatPlan (ChatPlanID, ChatTitle, ChatDescription, IsBooking, Status, BeginTime, ChatSpan, PreMinutes, ChatTypeCode, ChatRoomCode, CourseID, CreateMan, CreateTime) VALUES
  (2801, '第一章答疑', '第一章的问题', 1, 1, NOW() - INTERVAL 5 MINUTE, 1440, 10, '1', '28', 1, 'teacher', NOW());
INSERT INTO tb_r_ChatBooking (ChatPlanID, UserID, CreateTime, UserType, PowerForBooking, IsEnter) VALUES
  (2801, 2, NOW(), 'admin', 1, 0),
  (2801, 3, NOW(), 'Student', 0, 0);
-- The student's campus mailbox is open (the mail page then signs in to it instead of opening one)
UPDATE tb_e_UserInfo SET Email = 'student@campus-mail.example' WHERE LoginName = 'student';
-- The student's address book: a group with a contact in it; two of the teacher's calendar entries
INSERT INTO Address_CateGory (CateGoryID, CateGoryName, UserID, CategoryTypeCode, CreateTime) VALUES
  (2801, '同学', 3, 'C10', NOW());
INSERT INTO Address_Contact (ContactID, UserID, UserName, RealName, Sex, Email, MobilePhone, CreateTime) VALUES
  (2801, 3, 'wang', '王同学', '男', 'wang@localhost', '13800000000', NOW());
INSERT INTO Address_Category_Contact (CateGoryID, ContactID) VALUES (2801, 2801);
INSERT INTO Calendar (CalendarID, UserID, Title, Content, BeginDate, EndDate, IsAllDay, CalendarLevel, IsTip, TipTime, CreateTime) VALUES
  (2801, 2, '批改作业', '第一章练习', CURDATE() + INTERVAL 9 HOUR, CURDATE() + INTERVAL 10 HOUR, '0', '高', '0', -1, NOW()),
  (2802, 2, '答疑', '第一章答疑', CURDATE(), CURDATE(), '1', '低', '0', -1, NOW());
-- An inquiry of one single choice question published to course 1, and the student's answer to it
INSERT INTO tb_e_Query (QueryID, QueryName, Header, Status, BeginTime, EndTime, Footer, IsRepeat, IsDisplayResult, CreateTime, CreateMan) VALUES
  (2801, '课程满意度调查', '请选择', 1, CURDATE() - INTERVAL 7 DAY, CURDATE() + INTERVAL 30 DAY, '谢谢', 0, 1, NOW(), 'teacher');
INSERT INTO tb_e_Column (ColumnID, QueryID, ColumnName, ColumnNo, CreateTime) VALUES (2801, 2801, '课程', 1, NOW());
INSERT INTO tb_e_Title (TitleID, ColumnID, TitleName, TitleTypeID, TitleNo, CreateTime) VALUES (2801, 2801, '你对本课程满意吗', 1, 1, NOW());
INSERT INTO tb_e_Option (OptionID, TitleID, OptionName) VALUES (2801, 2801, '满意'), (2802, 2801, '不满意');
INSERT INTO tb_r_QueryPublishObject (QueryPublishID, ResourceCode, QueryID, ResourceTypeCode, CreateTime) VALUES (2801, '1', 2801, 'R2', NOW());
INSERT INTO tb_r_QueryArea (ID, AreaType, AreaCode, QueryID) VALUES (2801, 'all', '*', 2801);
INSERT INTO tb_r_UserResourceQueryResult (BatchID, UserName, UserType, QueryID, ResourceTypeCode, ResourceCode, CreateTime) VALUES
  (2801, 'student', 'Student', 2801, 'R2', '1', NOW());
INSERT INTO tb_r_QueryResult (QueryResultID, BatchID, OptionID, HeadID) VALUES (2801, 2801, 2801, 0);
-- views of TeacherCenter
-- The student's second try at the online homework 2801 (answer A to its question), handed in and
-- waiting for the teacher's marking (the marking page opens on such a try)
INSERT INTO online_r_Homework (HomeworkId, CourseExerciseID, ExerciseTestpaperID, StudentCode, ResultXML, State, ObjectiveScore, SubjectiveScore, BeginTime, SubmitTime, CreatorId, CreatorName, Createtime) VALUES
  ('e2800000-0000-4000-8000-000000000021', 2801, 2801, '109991001',
   '<assessmentResult><context><sessionIdentifier sourceID="http://www.exam-source.example/" identifier="answer-2" /></context><testResult identifier="answer-2" datestamp="2024-01-01T00:00:00"><testSession duration="0"><outcomeVariable identifier="Score"><value>0</value></outcomeVariable></testSession></testResult><itemResult identifier="q1" datestamp="0001-01-01T00:00:00"><itemSession numAttempts="0" sessionStatus="unknown" completionStatus="unknown"><responseVariable identifier="Response"><value>A</value></responseVariable><outcomeVariable identifier="Response"><value>0</value></outcomeVariable></itemSession></itemResult></assessmentResult>',
   2, 0, 0, NOW() - INTERVAL 2 HOUR, NOW() - INTERVAL 1 HOUR, 'student', '李同学', NOW() - INTERVAL 2 HOUR);
-- The teacher's questionnaire on course 1, published to the course (the publication page opens on a
-- questionnaire of its creator)
INSERT INTO tb_e_Query (QueryID, QueryName, Header, Status, BeginTime, EndTime, IsRepeat, IsDisplayResult, CreateTime, CreateMan, IsDelete) VALUES
  (2821, '课程满意度调查', '请对本课程的教学作出评价', 1, CURDATE() - INTERVAL 7 DAY, CURDATE() + INTERVAL 30 DAY, 0, 1, NOW(), 'teacher', 0);
INSERT INTO tb_r_QueryPublishObject (ResourceCode, QueryID, ResourceTypeCode, CreateTime) VALUES
  ('1', 2821, 'R2', NOW());
-- The teacher centre's thesis function: his thesis pages (TeacherCenter/Thesis/index.aspx, the
-- tutorial materials, the drafts handed in) for the administrator's and the teacher's roles
INSERT INTO Site_Function (FunctionID, FunctionGroupID, FunctionName, Description, Status, OrderNo, FunctionType) VALUES
  (16, 4, '毕业论文', '论文指导', 1, 4, 1);
INSERT INTO Site_PageUrl (PageID, FunctionID, PageURL, IsMainPage, HelpID, Description, Status) VALUES
  (36, 16, '/TeacherCenter/Thesis/index.aspx', 1, NULL, '毕业论文', 1);
INSERT INTO Site_RoleFunction (RoleID, FunctionGroupID, FunctionID, Creator, CreateTime) VALUES
  (1, 4, 16, 'admin', NOW()), (2, 4, 16, 'admin', NOW());
