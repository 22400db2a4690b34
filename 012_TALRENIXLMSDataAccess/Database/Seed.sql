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
  (2, '教师', 0, '03', '03', 1, '任课教师', 'admin', NOW(), 'admin', NOW(), 2),
  (3, '学生', 0, '17', '17', 1, '学历学生', 'admin', NOW(), 'admin', NOW(), 3);
INSERT INTO Site_Role_Environment (RoleEnvironmentID, RoleID, EnvironmentID, Creator, CreateTime) VALUES
  (1, 1, 1, 'admin', NOW());

-- The accounts: admin (a teacher with the administrator's role 01, and the administrator of the
-- administration, Admin/login.aspx), teacher (role 03, the teacher of a course, whose homework the
-- code lets the roles 01 and 03 set, edit and mark; teaches course 1), student (studies at
-- 10999 and takes course 1)
INSERT INTO tb_e_UserInfo (UserID, LoginName, UserPassword, IsValid, UserType, RealName, MobilePhone, Email, QQ, Sex) VALUES
  (1, 'admin', 'FEA1709237F11D5D', 1, 'Teacher', '管理员', NULL, 'admin@localhost', NULL, '男'),
  (2, 'teacher', 'FEA1709237F11D5D', 1, 'Teacher', '张老师', NULL, 'teacher@localhost', NULL, '女'),
  (3, 'student', 'FEA1709237F11D5D', 1, 'Student', '李同学', NULL, 'student@localhost', NULL, '男');
INSERT INTO tb_e_TeacherBaseInfo (TeacherID, UserRoleCode) VALUES
  (1, '01'),
  (2, '03');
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

-- The functions and menus: the function types of the teacher centre's tool bar (1 to 4, the sections
-- that it lists) and of the administration's functions (5), the groups (under the root group "00",
-- each level two more characters of code, as the role pages build the tree; the teacher centre's is
-- "0001", the group that the administration's function menu leaves out), the administration's pages
-- (the administration's master lets an administrator open only the pages of his role's functions) and
-- the teacher centre's functions; the administrator's role has them all, the teacher's role those of
-- the teacher centre. A page of one course (the offline homework's list, HwList.aspx, reads its
-- CourseId) is no entry of the tool bar (IsMainPage 0): the teacher reaches it from his course's
-- classroom; its function still grants it
INSERT INTO Site_FunctionType (TypeID, TypeName, OrderNO, Status) VALUES
  (1, '业务功能区', 1, 1),
  (2, '课程情况查询', 2, 1),
  (3, '作业情况查询', 3, 1),
  (4, '上网行为查询', 4, 1),
  (5, '后台管理', 5, 1);
INSERT INTO Site_FunctionGroup (GroupID, GroupName, ParentID, GroupCode, State, Description, Creator, CreateTime, Modifier, ModifyTime, OrderNo) VALUES
  (5, '全部功能', 0, '00', 1, '功能组的根', 'admin', NOW(), 'admin', NOW(), 0),
  (1, '系统管理', 5, '0004', 1, '角色、用户、站点和个性化', 'admin', NOW(), 'admin', NOW(), 1),
  (2, '内容管理', 5, '0002', 1, '信息发布、留言和资源', 'admin', NOW(), 'admin', NOW(), 2),
  (3, '教学管理', 5, '0003', 1, '评价量表和作业', 'admin', NOW(), 'admin', NOW(), 3),
  (4, '教师中心', 5, '0001', 1, '教师中心的功能', 'admin', NOW(), 'admin', NOW(), 4);
INSERT INTO Site_Function (FunctionID, FunctionGroupID, FunctionName, Description, Status, OrderNo, FunctionType) VALUES
  (1, 1, '角色管理', '角色及其功能', 1, 1, 5),
  (2, 1, '用户管理', '后台管理用户', 1, 2, 5),
  (3, 1, '站点模板', '站点的模板和样式', 1, 3, 5),
  (4, 1, '个性化设置', '页面的个性化控件', 1, 4, 5),
  (5, 1, '列表示例', '列表页示例', 1, 5, 5),
  (6, 2, '信息发布', '栏目和文章', 1, 1, 5),
  (7, 2, '留言审核', '审核留言', 1, 2, 5),
  (8, 2, '资源管理', '文件夹和资源', 1, 3, 5),
  (9, 2, '交换资源', '交换资源', 1, 4, 5),
  (10, 3, '评价量表', '评价量表及其发布', 1, 1, 5),
  (11, 3, '草稿作业管理', '在线作业草稿', 1, 2, 5),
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
  (7, 121, '/Admin/Site/Config/Usercontrol/default.aspx', 1, NULL, '用户控件', 1),
  (8, 5, '/Admin/Example/Default.aspx', 1, NULL, '列表示例', 1),
  (9, 6, '/Admin/CMS/Catalog/default.aspx?catalogid=1', 1, NULL, '栏目管理', 1),
  (10, 6, '/Admin/CMS/Catalog/view.aspx', 0, NULL, '栏目', 1),
  (11, 122, '/Admin/CMS/CatalogType/default.aspx', 1, NULL, '栏目类型', 1),
  (12, 122, '/Admin/CMS/CatalogType/view.aspx', 0, NULL, '栏目类型', 1),
  (13, 123, '/Admin/CMS/CreateManager.aspx', 1, NULL, '录入信息', 1),
  (14, 6, '/Admin/CMS/Edit.aspx', 0, NULL, '文章编辑', 1),
  (15, 6, '/Admin/CMS/Post/Default.aspx', 0, NULL, '文章', 1),
  (16, 6, '/Admin/CMS/Post/delete.aspx', 0, NULL, '删除文章', 1),
  (17, 6, '/Admin/CMS/delete.aspx', 0, NULL, '删除文章', 1),
  (18, 124, '/Admin/CMS/AuditorPostList.aspx', 1, NULL, '审核信息', 1),
  (19, 125, '/Admin/CMS/PublisherPostlist.aspx', 1, NULL, '发布信息', 1),
  (20, 7, '/Admin/Message/MessageCheck.aspx', 1, NULL, '留言审核', 1),
  (21, 8, '/Admin/ResourceManage/ResourceManage.aspx', 1, NULL, '资源管理', 1),
  (22, 126, '/Admin/ResourceManage/DirManage.aspx', 1, NULL, '文件夹管理', 1),
  (23, 127, '/Admin/ResourceManage/Reference.aspx', 1, NULL, '引用文件', 1),
  (24, 128, '/Admin/ResourceManage/Upload.aspx', 1, NULL, '上传资源', 1),
  (25, 9, '/Admin/ExResource/ResourceSearch.aspx', 1, NULL, '交换资源', 1),
  (26, 9, '/Admin/ExResource/ResourceEditor.aspx', 0, NULL, '交换资源', 1),
  (27, 9, '/Admin/ExResource/ResExchangeHistory.aspx', 0, NULL, '交换资源', 1),
  (28, 10, '/Admin/Evaluation/Search/SearchPlate.aspx', 1, NULL, '评价量表', 1),
  (29, 10, '/Admin/Evaluation/edit/PlateInfo.aspx', 0, NULL, '评价量表', 1),
  (30, 10, '/Admin/Evaluation/Distribute/DistributePlate.aspx', 0, NULL, '发布评价量表', 1),
  (31, 11, '/Admin/OnlineJob/ManageOnlineJob.aspx', 1, NULL, '草稿作业管理', 1),
  (32, 12, '/TeacherCenter/StudentInfo/StudentList.aspx', 1, NULL, '学生信息', 1),
  (33, 13, '/TeacherCenter/TeacherQuery/CourseInfo/CourseInfo.aspx', 1, NULL, '课程信息', 1),
  (34, 14, '/TeacherCenter/OfflineHw/HwList.aspx', 0, NULL, '离线作业', 1),
  (35, 15, '/TeacherCenter/TeacherInfo/changePassword.aspx', 1, NULL, '修改密码', 1);
INSERT INTO Site_RoleFunction (RoleID, FunctionGroupID, FunctionID, Creator, CreateTime)
  SELECT 1, F.FunctionGroupID, F.FunctionID, 'admin', NOW() FROM Site_Function F ORDER BY F.FunctionID;
INSERT INTO Site_RoleFunction (RoleID, FunctionGroupID, FunctionID, Creator, CreateTime)
  SELECT 2, F.FunctionGroupID, F.FunctionID, 'admin', NOW() FROM Site_Function F WHERE F.FunctionGroupID = 4 ORDER BY F.FunctionID;
-- The teacher centre's areas that its tool bar leads to, by the tool bar's function types (业务功能区,
-- 课程情况查询, 作业情况查询, 上网行为查询): each function's first page is the one that the menu opens,
-- the others the pages of the area that it leads to; the teachers' role and the administrator's have them
INSERT INTO Site_Function (FunctionID, FunctionGroupID, FunctionName, Description, Status, OrderNo, FunctionType) VALUES
  (16, 4, '课程公告', '所教课程的公告', 1, 3, 1),
  (17, 4, '导学资料', '所教课程的导学资料', 1, 4, 1),
  (18, 4, '修改截止时间', '公告和资料的截止时间', 1, 5, 1),
  (19, 4, '在线作业', '在线作业及其试卷', 1, 6, 1),
  (20, 4, '在线作业状态', '启用和关闭在线作业', 1, 7, 1),
  (21, 4, '离线作业状态', '启用和关闭离线作业', 1, 8, 1),
  (22, 4, '练习', '课程的练习', 1, 9, 1),
  (23, 4, '答疑预约', '答疑的预约', 1, 10, 1),
  (24, 4, '答疑计划', '答疑计划的查询', 1, 11, 1),
  (25, 4, '调查问卷', '教师的调查问卷', 1, 12, 1),
  (26, 4, '课程问卷', '所教课程的问卷', 1, 13, 1),
  (27, 4, '站内消息', '收到的站内消息', 1, 14, 1),
  (28, 4, '报表', '角色可看的报表', 1, 15, 1),
  (29, 4, '考试批次', '考试批次和预约', 1, 16, 1),
  (30, 4, '毕业论文', '论文指导', 1, 17, 1),
  (31, 4, '个人信息', '教师的个人信息', 1, 18, 1),
  (32, 4, '公告统计', '公告的阅读和反馈', 1, 2, 2),
  (33, 4, '论坛公告统计', '论坛公告的统计', 1, 3, 2),
  (34, 4, '培训情况', '培训专业的情况', 1, 4, 2),
  (35, 4, '课程作业统计', '课程作业的提交和成绩', 1, 2, 3),
  (36, 4, '在线作业查询', '在线作业的成绩分布', 1, 3, 3),
  (37, 4, '学生作业情况', '学生作业的提交', 1, 4, 3),
  (38, 4, '学习中心作业', '按学习中心的作业', 1, 5, 3),
  (39, 4, '教师批阅统计', '作业的批阅', 1, 6, 3),
  (40, 4, '在线作业成绩', '学生的在线作业成绩', 1, 7, 3),
  (41, 4, '学员课程统计', '学员的课程学习', 1, 1, 4),
  (42, 4, '学员论坛统计', '学员的论坛发帖', 1, 2, 4),
  (43, 4, '学员发帖明细', '学员发帖的明细', 1, 3, 4),
  (44, 4, '学员积分', '学员的课程积分', 1, 4, 4),
  (45, 4, '教师课程统计', '教师的课程行为', 1, 5, 4),
  (46, 4, '教师课堂统计', '教师的课堂行为', 1, 6, 4),
  (47, 4, '未回复帖子', '未回复的帖子', 1, 7, 4),
  (48, 4, '课程论坛统计', '按课程的论坛数据', 1, 8, 4),
  (49, 4, '课程点击统计', '按课程的点击量', 1, 9, 4);
INSERT INTO Site_PageUrl (PageID, FunctionID, PageURL, IsMainPage, HelpID, Description, Status) VALUES
  (36, 16, '/TeacherCenter/ArticlePublish/ArticleList.aspx', 1, NULL, '课程公告', 1),
  (37, 16, '/TeacherCenter/ArticlePublish/Article.aspx', 0, NULL, '课程公告', 1),
  (38, 16, '/TeacherCenter/ArticlePublish/ArticlePublish.aspx', 0, NULL, '课程公告', 1),
  (39, 16, '/TeacherCenter/ArticlePublish/ArticleDelete.aspx', 0, NULL, '课程公告', 1),
  (40, 17, '/TeacherCenter/ArticlePublish/LearningData.aspx', 1, NULL, '导学资料', 1),
  (41, 18, '/TeacherCenter/ArticlePublish/ModifyDeadline.aspx', 1, NULL, '修改截止时间', 1),
  (42, 19, '/TeacherCenter/OnLineJob/Exercise/ExerciseList.aspx', 1, NULL, '在线作业', 1),
  (43, 19, '/TeacherCenter/OnLineJob/Exercise/ExerciseInfoAdd.aspx', 0, NULL, '在线作业', 1),
  (44, 19, '/TeacherCenter/OnLineJob/Exercise/ExerciseCourseChoose.aspx', 0, NULL, '在线作业', 1),
  (45, 19, '/TeacherCenter/OnLineJob/TestPaper/TestPaperList.aspx', 0, NULL, '在线作业', 1),
  (46, 20, '/TeacherCenter/OnLineJob/CourseExercise/CourseExerciseChangeState.aspx', 1, NULL, '在线作业状态', 1),
  (47, 21, '/TeacherCenter/OfflineHw/HwChangeState.aspx', 1, NULL, '离线作业状态', 1),
  (48, 22, '/SOLRARIXExercise/Teacher/Default.aspx', 1, NULL, '练习', 1),
  (49, 23, '/TeacherCenter/Chat/ChatBooking.aspx', 1, NULL, '答疑预约', 1),
  (50, 24, '/ChatPlanSearch.aspx', 1, NULL, '答疑计划', 1),
  (51, 24, '/Chat/CourseChatPlanView.aspx', 0, NULL, '答疑计划', 1),
  (52, 24, '/TeacherCenter/Chat/Manage/CourseChatPlanEdit.aspx', 0, NULL, '答疑计划', 1),
  (53, 25, '/TeacherCenter/Inquiry/Tb_e_Query/Index.aspx', 1, NULL, '调查问卷', 1),
  (54, 25, '/TeacherCenter/Inquiry/Tb_e_Query/Default.aspx', 0, NULL, '调查问卷', 1),
  (55, 25, '/TeacherCenter/Inquiry/Tb_e_Query/add.aspx', 0, NULL, '调查问卷', 1),
  (56, 25, '/TeacherCenter/Inquiry/manager.aspx', 0, NULL, '调查问卷', 1),
  (57, 26, '/TeacherCenter/Inquiry/Resources/R2.aspx', 1, NULL, '课程问卷', 1),
  (58, 26, '/TeacherCenter/Inquiry/Resources/R2_Inquirys.aspx', 0, NULL, '课程问卷', 1),
  (59, 27, '/WebsiteMessage/TeacherwebSiteMessageList.aspx', 1, NULL, '站内消息', 1),
  (60, 28, '/TeacherCenter/LMSReports/Default.aspx', 1, NULL, '报表', 1),
  (61, 29, '/TeacherCenter/StudentExam/ExamBatchList.aspx', 1, NULL, '考试批次', 1),
  (62, 29, '/TeacherCenter/StudentExam/StudentBookingInfo.aspx', 0, NULL, '考试批次', 1),
  (63, 29, '/TeacherCenter/StudentExam/StudentExamInfo.aspx', 0, NULL, '考试批次', 1),
  (64, 30, '/TeacherCenter/Thesis/index.aspx', 1, NULL, '毕业论文', 1),
  (65, 31, '/TeacherCenter/Teacherinfo/TeacherInfoEdit.aspx', 1, NULL, '个人信息', 1),
  (66, 32, '/TeacherCenter/TeacherQuery/Bulletin/infoStatic.aspx', 1, NULL, '公告统计', 1),
  (67, 32, '/TeacherCenter/TeacherQuery/Bulletin/infoFeedBack.aspx', 0, NULL, '公告统计', 1),
  (68, 32, '/TeacherCenter/TeacherQuery/Bulletin/ReadUserInfoList.aspx', 0, NULL, '公告统计', 1),
  (69, 33, '/TeacherCenter/TeacherQuery/Bulletin/InfoStaticCyriFen.aspx', 1, NULL, '论坛公告统计', 1),
  (70, 33, '/TeacherCenter/TeacherQuery/Bulletin/BulletinCyriFen.aspx', 0, NULL, '论坛公告统计', 1),
  (71, 34, '/TeacherCenter/TeacherQuery/TrainingState/TrainingState.aspx', 1, NULL, '培训情况', 1),
  (72, 35, '/TeacherCenter/Exercise/CourseStat.aspx', 1, NULL, '课程作业统计', 1),
  (73, 35, '/TeacherCenter/Exercise/CourseStatAnalyse.aspx', 0, NULL, '课程作业统计', 1),
  (74, 35, '/TeacherCenter/Exercise/CourseExerciseSubmittedStudent.aspx', 0, NULL, '课程作业统计', 1),
  (75, 35, '/TeacherCenter/Exercise/CourseExerciseUnsubmitStudent.aspx', 0, NULL, '课程作业统计', 1),
  (76, 36, '/TeacherCenter/Exercise/OnLineJobScore.aspx', 1, NULL, '在线作业查询', 1),
  (77, 37, '/TeacherCenter/Exercise/StudentHomework.aspx', 1, NULL, '学生作业情况', 1),
  (78, 38, '/TeacherCenter/Exercise/StudentHomeworkByLCenter.aspx', 1, NULL, '学习中心作业', 1),
  (79, 38, '/TeacherCenter/Exercise/HomeWorkSubmittedStudent.aspx', 0, NULL, '学习中心作业', 1),
  (80, 39, '/TeacherCenter/Exercise/TeacherMarkList.aspx', 1, NULL, '教师批阅统计', 1),
  (81, 40, '/TeacherCenter/Exercise/OnLine/JobScore.aspx', 1, NULL, '在线作业成绩', 1),
  (82, 40, '/TeacherCenter/Exercise/OnLine/JobScoreDetail.aspx', 0, NULL, '在线作业成绩', 1),
  (83, 41, '/TeacherCenter/behavior/StudentCourseStat.aspx', 1, NULL, '学员课程统计', 1),
  (84, 42, '/TeacherCenter/behavior/StudentBBS.aspx', 1, NULL, '学员论坛统计', 1),
  (85, 43, '/TeacherCenter/behavior/StudentBBSDetail.aspx', 1, NULL, '学员发帖明细', 1),
  (86, 44, '/TeacherCenter/behavior/StudentCoursePoints.aspx', 1, NULL, '学员积分', 1),
  (87, 44, '/TeacherCenter/behavior/StudentCoursePointsDetail.aspx', 0, NULL, '学员积分', 1),
  (88, 45, '/TeacherCenter/behavior/TeacherCourseStat.aspx', 1, NULL, '教师课程统计', 1),
  (89, 46, '/TeacherCenter/behavior/TeacherClassRoom.aspx', 1, NULL, '教师课堂统计', 1),
  (90, 47, '/TeacherCenter/behavior/TeacherUnReplyTopics.aspx', 1, NULL, '未回复帖子', 1),
  (91, 48, '/TeacherCenter/behavior/UniversityCourse.aspx', 1, NULL, '课程论坛统计', 1),
  (92, 49, '/TeacherCenter/behavior/UniversityCourseClickNum.aspx', 1, NULL, '课程点击统计', 1);
INSERT INTO Site_RoleFunction (RoleID, FunctionGroupID, FunctionID, Creator, CreateTime)
  SELECT R.RoleID, F.FunctionGroupID, F.FunctionID, 'admin', NOW() FROM Site_Function F, Site_Role R
  WHERE F.FunctionID BETWEEN 16 AND 49 AND R.RoleID IN (1, 2) ORDER BY R.RoleID, F.FunctionID;
-- The administration's areas that its function menu leads to, the administrator's role's alone, and
-- their groups: the interactive area, the points mall, the coursewares (their dictionaries a group
-- below) and the data export; the user controls, the catalog types, the articles' writing, audit and
-- publishing, the folders, the references and the upload, which no page of the functions above leads
-- to, are the functions of the pages above that name them (the catalogs open on the root catalog 1)
INSERT INTO Site_FunctionGroup (GroupID, GroupName, ParentID, GroupCode, State, Description, Creator, CreateTime, Modifier, ModifyTime, OrderNo) VALUES
  (6, '互动社区', 5, '0005', 1, '圈子、话题、消息、微博和公告', 'admin', NOW(), 'admin', NOW(), 5),
  (7, '积分商城', 5, '0006', 1, '积分的项目、单位和策略', 'admin', NOW(), 'admin', NOW(), 6),
  (8, '课件管理', 5, '0007', 1, '课件的查询、统计、导入和广告', 'admin', NOW(), 'admin', NOW(), 7),
  (9, '课件字典', 8, '000701', 1, '课件的数据字典', 'admin', NOW(), 'admin', NOW(), 1),
  (10, '数据导出', 5, '0008', 1, '导出任务和作业提交情况', 'admin', NOW(), 'admin', NOW(), 8);
INSERT INTO Site_Function (FunctionID, FunctionGroupID, FunctionName, Description, Status, OrderNo, FunctionType) VALUES
  (50, 1, '角色功能', '角色的功能', 1, 6, 5),
  (51, 1, '角色栏目', '角色的信息栏目', 1, 7, 5),
  (52, 1, '角色环境', '角色的站点环境', 1, 8, 5),
  (53, 1, '环境', '站点的环境', 1, 9, 5),
  (54, 1, '环境类型', '环境的类型', 1, 10, 5),
  (55, 1, '功能类型', '教师中心工具条的功能类型', 1, 11, 5),
  (56, 1, '页面路径', '可个性化的页面', 1, 12, 5),
  (57, 1, '控件类型', '用户控件的类型', 1, 13, 5),
  (58, 1, '控件类型策略', '页面允许的控件类型', 1, 14, 5),
  (59, 1, '页面个性化', '页面的个性化设计', 1, 15, 5),
  (60, 1, '站点样式', '站点的样式', 1, 16, 5),
  (61, 1, '缓存管理', '缓存项及其数据', 1, 17, 5),
  (62, 1, '业务日志', '业务日志的查询', 1, 18, 5),
  (63, 1, '日志功能分类', '日志的功能分类', 1, 19, 5),
  (64, 1, '操作类型', '日志的操作类型', 1, 20, 5),
  (65, 1, '未关联的操作类型', '未关联功能分类的操作类型', 1, 21, 5),
  (66, 1, '错误日志', '站点的错误日志', 1, 22, 5),
  (67, 1, '邮件配置测试', '发送测试邮件', 1, 23, 5),
  (68, 2, '资源格式', '交换资源的格式', 1, 5, 5),
  (69, 2, '资源来源', '交换资源的来源', 1, 6, 5),
  (70, 2, '资源类型', '交换资源的类型', 1, 7, 5),
  (71, 3, '答疑计划', '答疑计划的安排', 1, 3, 5),
  (72, 3, '聊天方式', '答疑的聊天方式', 1, 4, 5),
  (73, 3, '题目类型', '问卷的题目类型', 1, 5, 5),
  (74, 3, '学生首页问卷', '发布到学生首页的问卷', 1, 6, 5),
  (75, 3, '教师首页问卷', '发布到教师首页的问卷', 1, 7, 5),
  (76, 3, '匿名调查', '匿名调查的问卷', 1, 8, 5),
  (77, 3, '学生问卷范围', '学生首页问卷的调查范围', 1, 9, 5),
  (78, 3, '匿名调查范围', '匿名调查的调查范围', 1, 10, 5),
  (79, 3, '资源问卷', '各类资源的问卷', 1, 11, 5),
  (80, 3, '课程评价审核', '审核课程评价', 1, 12, 5),
  (81, 3, '报表分类', '报表的分类', 1, 13, 5),
  (82, 3, '报表管理', '报表及其角色', 1, 14, 5),
  (83, 6, '圈子管理', '互动社区的圈子', 1, 1, 5),
  (84, 6, '圈子话题', '圈子的话题', 1, 2, 5),
  (85, 6, '圈子类别', '圈子的类别', 1, 3, 5),
  (86, 6, '好友动态模板', '好友动态的模板', 1, 4, 5),
  (87, 6, '消息管理', '互动社区的消息', 1, 5, 5),
  (88, 6, '微博管理', '互动社区的微博', 1, 6, 5),
  (89, 6, '社区公告', '互动社区的公告', 1, 7, 5),
  (90, 7, '积分项目', '积分的项目', 1, 1, 5),
  (91, 7, '积分单位', '积分的单位', 1, 2, 5),
  (92, 7, '积分策略明细', '积分策略的规则', 1, 3, 5),
  (93, 8, '课件查询', '课件的查询', 1, 1, 5),
  (94, 8, '按课程查询课件', '课程的课件', 1, 2, 5),
  (95, 8, '未审核关联的课件', '关联课程待审核的课件', 1, 3, 5),
  (96, 8, '未关联课程的课件', '没有关联课程的课件', 1, 4, 5),
  (97, 8, '课件点击量统计', '学生的课件点击量', 1, 5, 5),
  (98, 8, 'SCORM课件导入', '导入SCORM课件', 1, 6, 5),
  (99, 8, '视频课件广告', '课件播放的广告', 1, 7, 5),
  (100, 9, '浏览器信息', '浏览器信息', 1, 1, 5),
  (101, 9, '课件分类', '课件分类', 1, 2, 5),
  (102, 9, '课件难度', '课件难度', 1, 3, 5),
  (103, 9, '情感类型', '情感类型', 1, 4, 5),
  (104, 9, '媒体格式', '媒体格式', 1, 5, 5),
  (105, 9, '课件来源', '课件来源', 1, 6, 5),
  (106, 9, '交互程度', '交互程度', 1, 7, 5),
  (107, 9, '课件语种', '课件语种', 1, 8, 5),
  (108, 9, '操作系统', '操作系统', 1, 9, 5),
  (109, 9, '课件插件', '课件插件', 1, 10, 5),
  (110, 9, '适用分辨率', '适用分辨率', 1, 11, 5),
  (111, 9, '参与角色', '参与角色', 1, 12, 5),
  (112, 9, '教学目标', '教学目标', 1, 13, 5),
  (113, 9, '转码格式', '转码格式', 1, 14, 5),
  (114, 9, '课件类型', '课件类型', 1, 15, 5),
  (115, 9, '适用年龄', '适用年龄', 1, 16, 5),
  (116, 9, '课件适用对象', '课件适用对象', 1, 17, 5),
  (117, 10, '后台数据导出', '导出任务及其文件', 1, 1, 5),
  (118, 10, '课程学员名单', '导出课程学员名单', 1, 2, 5),
  (119, 10, '离线作业提交', '离线作业的提交情况', 1, 3, 5),
  (120, 10, '在线作业提交', '在线作业的提交情况', 1, 4, 5),
  (121, 1, '用户控件', '个性化的用户控件', 1, 24, 5),
  (122, 2, '栏目类型', '信息栏目的类型', 1, 8, 5),
  (123, 2, '录入信息', '在栏目里录入文章', 1, 9, 5),
  (124, 2, '审核信息', '审核栏目的文章', 1, 10, 5),
  (125, 2, '发布信息', '发布栏目的文章', 1, 11, 5),
  (126, 2, '文件夹管理', '资源的文件夹', 1, 12, 5),
  (127, 2, '引用文件', '引用的资源文件', 1, 13, 5),
  (128, 2, '上传资源', '上传资源文件', 1, 14, 5);
INSERT INTO Site_PageUrl (PageID, FunctionID, PageURL, IsMainPage, HelpID, Description, Status) VALUES
  (93, 50, '/Admin/Role/FunctionGroup/Default.aspx', 1, NULL, '角色功能', 1),
  (94, 51, '/Admin/Role/Catalog/Default.aspx', 1, NULL, '角色栏目', 1),
  (95, 52, '/Admin/Role/Environment/Default.aspx', 1, NULL, '角色环境', 1),
  (96, 53, '/Admin/Site/Environment/default.aspx', 1, NULL, '环境', 1),
  (97, 53, '/Admin/Site/Environment/view.aspx', 0, NULL, '环境', 1),
  (98, 54, '/Admin/Site/EnvironmentType/default.aspx', 1, NULL, '环境类型', 1),
  (99, 54, '/Admin/Site/EnvironmentType/view.aspx', 0, NULL, '环境类型', 1),
  (100, 55, '/Admin/Site/FunctionType/default.aspx', 1, NULL, '功能类型', 1),
  (101, 55, '/Admin/Site/FunctionType/view.aspx', 0, NULL, '功能类型', 1),
  (102, 56, '/Admin/Site/Config/Paths/default.aspx', 1, NULL, '页面路径', 1),
  (103, 56, '/Admin/Site/Config/Paths/view.aspx', 0, NULL, '页面路径', 1),
  (104, 57, '/Admin/Site/Config/Controltype/default.aspx', 1, NULL, '控件类型', 1),
  (105, 57, '/Admin/Site/Config/Controltype/view.aspx', 0, NULL, '控件类型', 1),
  (106, 58, '/Admin/Site/Config/Controltype/policy/default.aspx', 1, NULL, '控件类型策略', 1),
  (107, 58, '/Admin/Site/Config/Controltype/policy/View.aspx', 0, NULL, '控件类型策略', 1),
  (108, 59, '/Admin/Site/Personalization/Default.aspx', 1, NULL, '页面个性化', 1),
  (109, 59, '/Admin/Site/Personalization/Designer.aspx', 0, NULL, '页面个性化', 1),
  (110, 59, '/Admin/Site/Personalization/History.aspx', 0, NULL, '页面个性化', 1),
  (111, 60, '/Admin/Site/Style/default.aspx', 1, NULL, '站点样式', 1),
  (112, 61, '/Admin/CacheManager/Default.aspx', 1, NULL, '缓存管理', 1),
  (113, 61, '/Admin/CacheManager/CacheItems.aspx', 0, NULL, '缓存管理', 1),
  (114, 62, '/Admin/Log/ViewBusinessLog.aspx', 1, NULL, '业务日志', 1),
  (115, 63, '/Admin/Log/ViewFunctionType.aspx', 1, NULL, '日志功能分类', 1),
  (116, 63, '/Admin/Log/FunctionTypeEdit.aspx', 0, NULL, '日志功能分类', 1),
  (117, 63, '/Admin/Log/FunctionTypeAppoint.aspx', 0, NULL, '日志功能分类', 1),
  (118, 64, '/Admin/Log/ViewOperationType.aspx', 1, NULL, '操作类型', 1),
  (119, 64, '/Admin/Log/OperationTypeEdit.aspx', 0, NULL, '操作类型', 1),
  (120, 65, '/Admin/Log/OperationTypeManage.aspx', 1, NULL, '未关联的操作类型', 1),
  (121, 66, '/Admin/ViewError.aspx', 1, NULL, '错误日志', 1),
  (122, 67, '/Admin/BaseServiceTest/EmailTest.aspx', 1, NULL, '邮件配置测试', 1),
  (123, 68, '/Admin/Dictionray/ExResourceFormat.aspx', 1, NULL, '资源格式', 1),
  (124, 69, '/Admin/Dictionray/ExResourceFrom.aspx', 1, NULL, '资源来源', 1),
  (125, 70, '/Admin/Dictionray/ExResourceType.aspx', 1, NULL, '资源类型', 1),
  (126, 71, '/Admin/Chat/Default.aspx', 1, NULL, '答疑计划', 1),
  (127, 71, '/Admin/Chat/ChatPlanAdd.aspx', 0, NULL, '答疑计划', 1),
  (128, 71, '/Admin/Chat/ChatPlanEdit.aspx', 0, NULL, '答疑计划', 1),
  (129, 71, '/Admin/Chat/ChatPlanView.aspx', 0, NULL, '答疑计划', 1),
  (130, 71, '/Admin/Chat/ChatArea.aspx', 0, NULL, '答疑计划', 1),
  (131, 71, '/Admin/Chat/FindTeacher.aspx', 0, NULL, '答疑计划', 1),
  (132, 72, '/Tb/b/ChatType/Default.aspx', 1, NULL, '聊天方式', 1),
  (133, 72, '/Tb/b/ChatType/Detail.aspx', 0, NULL, '聊天方式', 1),
  (134, 73, '/Tb/b/TitleType/Default.aspx', 1, NULL, '题目类型', 1),
  (135, 73, '/Tb/b/TitleType/Detail.aspx', 0, NULL, '题目类型', 1),
  (136, 74, '/Admin/Inquiry/Default.aspx?ResourceType=R1', 1, NULL, '学生首页问卷', 1),
  (137, 75, '/Admin/Inquiry/Default.aspx?ResourceType=R3', 1, NULL, '教师首页问卷', 1),
  (138, 76, '/Admin/Inquiry/Default.aspx?ResourceType=R4', 1, NULL, '匿名调查', 1),
  (139, 77, '/Admin/Inquiry/QueryArea/R1_List.aspx', 1, NULL, '学生问卷范围', 1),
  (140, 77, '/Admin/Inquiry/QueryArea/R1_Area.aspx', 0, NULL, '学生问卷范围', 1),
  (141, 78, '/Admin/Inquiry/QueryArea/R4_List.aspx', 1, NULL, '匿名调查范围', 1),
  (142, 78, '/Admin/Inquiry/QueryArea/R4_Area.aspx', 0, NULL, '匿名调查范围', 1),
  (143, 79, '/Admin/Inquiry/Resources/Rx.aspx', 1, NULL, '资源问卷', 1),
  (144, 79, '/Admin/Inquiry/Resources/Rx_Inquirys.aspx', 0, NULL, '资源问卷', 1),
  (145, 80, '/Admin/Message/CourseEvaluationAudit.aspx', 1, NULL, '课程评价审核', 1),
  (146, 81, '/TeacherCenter/LMSReports/Admin/ReportRootList.aspx', 1, NULL, '报表分类', 1),
  (147, 81, '/TeacherCenter/LMSReports/ReportFlorderInfo.aspx', 0, NULL, '报表分类', 1),
  (148, 81, '/TeacherCenter/LMSReports/ReportAddToDataBase.aspx', 0, NULL, '报表分类', 1),
  (149, 82, '/TeacherCenter/LMSReports/Admin/ReportList.aspx', 1, NULL, '报表管理', 1),
  (150, 82, '/TeacherCenter/LMSReports/Admin/ReportListByID.aspx', 0, NULL, '报表管理', 1),
  (151, 82, '/TeacherCenter/LMSReports/EditReportInfo.aspx', 0, NULL, '报表管理', 1),
  (152, 83, '/Admin/Interactive/Group/Group.aspx', 1, NULL, '圈子管理', 1),
  (153, 84, '/Admin/Interactive/Group/GroupChat.aspx', 1, NULL, '圈子话题', 1),
  (154, 85, '/Admin/Interactive/GroupType/Default.aspx', 1, NULL, '圈子类别', 1),
  (155, 85, '/Admin/Interactive/GroupType/Detail.aspx', 0, NULL, '圈子类别', 1),
  (156, 86, '/Admin/Interactive/InteractiveTemplate/Default.aspx', 1, NULL, '好友动态模板', 1),
  (157, 86, '/Admin/Interactive/InteractiveTemplate/Detail.aspx', 0, NULL, '好友动态模板', 1),
  (158, 87, '/Admin/Interactive/Message/Default.aspx', 1, NULL, '消息管理', 1),
  (159, 88, '/Admin/Interactive/MicroBlog/Default.aspx', 1, NULL, '微博管理', 1),
  (160, 89, '/Admin/Interactive/Notice/Default.aspx', 1, NULL, '社区公告', 1),
  (161, 89, '/Admin/Interactive/Notice/Detail.aspx', 0, NULL, '社区公告', 1),
  (162, 90, '/Admin/MallManage/Mall_e_PointItem.aspx', 1, NULL, '积分项目', 1),
  (163, 90, '/Admin/MallManage/Mall_e_PointItemEdit.aspx', 0, NULL, '积分项目', 1),
  (164, 91, '/Admin/MallManage/Mall_e_PointUnit.aspx', 1, NULL, '积分单位', 1),
  (165, 91, '/Admin/MallManage/Mall_e_PointUnitEdit.aspx', 0, NULL, '积分单位', 1),
  (166, 92, '/Admin/MallManage/Mall_r_PointsRuleDetail.aspx', 1, NULL, '积分策略明细', 1),
  (167, 92, '/Admin/MallManage/Mall_r_PointsRuleDetailEdit.aspx', 0, NULL, '积分策略明细', 1),
  (168, 93, '/Admin/CoursewareManager/Search/CoursewareSearch.aspx', 1, NULL, '课件查询', 1),
  (169, 94, '/Admin/CoursewareManager/Search/CoursewareSearchByCourse.aspx', 1, NULL, '按课程查询课件', 1),
  (170, 95, '/Admin/CoursewareManager/Search/DisagreeRelationSearch.aspx', 1, NULL, '未审核关联的课件', 1),
  (171, 96, '/Admin/CoursewareManager/Search/NoRelationSearch.aspx', 1, NULL, '未关联课程的课件', 1),
  (172, 97, '/Admin/CoursewareManager/Statistic/StudentClick.aspx', 1, NULL, '课件点击量统计', 1),
  (173, 98, '/Admin/CoursewareManager/Scorm/Default.aspx', 1, NULL, 'SCORM课件导入', 1),
  (174, 99, '/Admin/CoursewareManager/VideoAds/SetDefaultAds.aspx', 1, NULL, '视频课件广告', 1),
  (175, 99, '/Admin/CoursewareManager/VideoAds/VideoAdsDetail.aspx', 0, NULL, '视频课件广告', 1),
  (176, 99, '/Admin/CoursewareManager/VideoAds/SetCoursesForAds.aspx', 0, NULL, '视频课件广告', 1),
  (177, 100, '/Admin/CoursewareManager/Dictionary/CwBrowser.aspx', 1, NULL, '浏览器信息', 1),
  (178, 101, '/Admin/CoursewareManager/Dictionary/CwCategory.aspx', 1, NULL, '课件分类', 1),
  (179, 102, '/Admin/CoursewareManager/Dictionary/CwDifficulty.aspx', 1, NULL, '课件难度', 1),
  (180, 103, '/Admin/CoursewareManager/Dictionary/CwEmotionType.aspx', 1, NULL, '情感类型', 1),
  (181, 104, '/Admin/CoursewareManager/Dictionary/CwFormat.aspx', 1, NULL, '媒体格式', 1),
  (182, 105, '/Admin/CoursewareManager/Dictionary/CwFrom.aspx', 1, NULL, '课件来源', 1),
  (183, 106, '/Admin/CoursewareManager/Dictionary/CwInteractLevel.aspx', 1, NULL, '交互程度', 1),
  (184, 107, '/Admin/CoursewareManager/Dictionary/CwLanguage.aspx', 1, NULL, '课件语种', 1),
  (185, 108, '/Admin/CoursewareManager/Dictionary/CwOS.aspx', 1, NULL, '操作系统', 1),
  (186, 109, '/Admin/CoursewareManager/Dictionary/CwPlugIn.aspx', 1, NULL, '课件插件', 1),
  (187, 110, '/Admin/CoursewareManager/Dictionary/CwResolution.aspx', 1, NULL, '适用分辨率', 1),
  (188, 111, '/Admin/CoursewareManager/Dictionary/CwRole.aspx', 1, NULL, '参与角色', 1),
  (189, 112, '/Admin/CoursewareManager/Dictionary/CwTarget.aspx', 1, NULL, '教学目标', 1),
  (190, 113, '/Admin/CoursewareManager/Dictionary/CwTransFormat.aspx', 1, NULL, '转码格式', 1),
  (191, 114, '/Admin/CoursewareManager/Dictionary/CwType.aspx', 1, NULL, '课件类型', 1),
  (192, 115, '/Admin/CoursewareManager/Dictionary/CwUserAge.aspx', 1, NULL, '适用年龄', 1),
  (193, 116, '/Admin/CoursewareManager/Dictionary/CwUserLevel.aspx', 1, NULL, '课件适用对象', 1),
  (194, 117, '/Admin/StaDataExport/BackgroundDataExport.aspx', 1, NULL, '后台数据导出', 1),
  (195, 117, '/Admin/StaDataExport/Download.aspx', 0, NULL, '后台数据导出', 1),
  (196, 118, '/Admin/StaDataExport/DataExport.aspx?FunId=CourseStudent', 1, NULL, '课程学员名单', 1),
  (197, 119, '/Admin/StaDataExport/OfflineJobSubmit.aspx', 1, NULL, '离线作业提交', 1),
  (198, 120, '/Admin/StaDataExport/OnlineJobSubmit.aspx', 1, NULL, '在线作业提交', 1),
  (199, 6, '/Admin/CMS/Catalog/default.aspx', 0, NULL, '栏目管理', 1);
INSERT INTO Site_RoleFunction (RoleID, FunctionGroupID, FunctionID, Creator, CreateTime)
  SELECT 1, F.FunctionGroupID, F.FunctionID, 'admin', NOW() FROM Site_Function F WHERE F.FunctionID >= 50 ORDER BY F.FunctionID;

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
INSERT INTO ReportForUserRoles (SourceID, UserRoleCode) VALUES ('5a7c0b1e-0101-4000-8000-000000000101', '03');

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
-- A type, a source, a format and a category of the coursewares, which the courseware registration
-- offers (their dictionary pages add more)
INSERT INTO rs_e_CwType (TypeCode, TypeName) VALUES ('01', '网页课件');
INSERT INTO rs_e_CwFrom (FromCode, FromName) VALUES ('01', '自制');
INSERT INTO rs_e_CwFormat (FormatCode, FormatName) VALUES ('01', 'HTML');
INSERT INTO rs_e_CwCategory (CategoryCode, CategoryName) VALUES ('01', '讲授');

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
INSERT INTO tb_e_ChatPlan (ChatPlanID, ChatTitle, ChatDescription, IsBooking, Status, BeginTime, ChatSpan, PreMinutes, ChatTypeCode, ChatRoomCode, CourseID, CreateMan, CreateTime, SendTime) VALUES
  (2861, '期末答疑', '期末复习的问题', 1, 0, NOW() + INTERVAL 7 DAY, 60, 10, '1', '01', 1, 'admin', NOW(), NOW());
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
INSERT INTO tb_e_ChatPlan (ChatPlanID, ChatTitle, ChatDescription, IsBooking, Status, BeginTime, ChatSpan, PreMinutes, ChatTypeCode, ChatRoomCode, CourseID, CreateMan, CreateTime, SendTime) VALUES
  (2801, '第一章答疑', '第一章的问题', 1, 1, NOW() - INTERVAL 5 MINUTE, 1440, 10, '1', '28', 1, 'teacher', NOW(), NOW());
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
  (2801, '109991001', 'Student', 2801, 'R2', '1', NOW());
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
