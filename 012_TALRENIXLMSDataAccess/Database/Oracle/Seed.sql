-- The academic-affairs rows that a person needs to try the site, matching the SQL Server seed
-- (Database/Seed.sql): the university 10999, its learning centre 1099901, the student 109991001
-- (李同学, UserID 3, card 110101199001011234), the teacher (张老师, UserID 2) and the course C001.
-- Loaded last, in blocks: each block a comment line, then its rows.

-- The dictionaries
INSERT INTO dic_Sex (SexCode, Name) VALUES ('1', '男'), ('2', '女');
INSERT INTO dic_Nation (NationCode, Name) VALUES ('01', '汉族'), ('02', '蒙古族'), ('03', '回族');
INSERT INTO dic_Politics (PoliticsCode, Name) VALUES ('01', '中共党员'), ('02', '共青团员'), ('03', '群众');
INSERT INTO dic_StudentStyle (StuStyleCode, Name) VALUES ('01', '在籍'), ('02', '保留学籍'), ('03', '休学'), ('04', '退学');
INSERT INTO dic_CourseType (CourseTypeCode, Name) VALUES ('01', '公共基础课'), ('02', '专业课');
INSERT INTO dic_CourseSort (CouSortCode, Name) VALUES ('01', '必修'), ('02', '选修');
INSERT INTO dic_CourseAttribute (CouAttriCode, Name) VALUES ('01', '统设'), ('02', '非统设');
INSERT INTO dic_CouseStatus (CourseStatus, Name) VALUES ('01', '在修'), ('02', '已通过'), ('03', '已退选');
INSERT INTO dic_StudyCourseType (StudyCouType, Name) VALUES ('01', '初修'), ('02', '重修');
INSERT INTO dic_StuStatus_ChangeType (ChangeType, Name) VALUES
  ('01', '自动退学'), ('04', '休学'), ('08', '转学习中心'), ('09', '转专业'), ('11', '进修转正式'), ('15', '转层次');

-- The university 10999 and its learning centre 1099901; the switches of its students'
-- applications: only leaving (9) open
INSERT INTO jc_University (UniversityCode, Name, ShortName) VALUES ('10999', '演示大学', '演示');
INSERT INTO jc_LCenter (LCenterCode, Name, PhoneNo) VALUES ('1099901', '演示学习中心', '010-55500100');
INSERT INTO jc_University_LCenter (UniversityCode, LCenterCode) VALUES ('10999', '1099901');
INSERT INTO jc_LCenter_StudyType (LCenterCode, StudyType) VALUES ('1099901', '01');
INSERT INTO jc_UniversityState (UniversityCode, States, StStates) VALUES
  ('10999', '1', '0'), ('10999', '2', '0'), ('10999', '3', '0'), ('10999', '4', '0'), ('10999', '5', '0'),
  ('10999', '6', '0'), ('10999', '7', '0'), ('10999', '8', '0'), ('10999', '9', '1'), ('10999', '10', '0'),
  ('10999', '11', '0'), ('10999', '12', '0'), ('10999', '13', '0');
INSERT INTO uni_Course_BackFee (UniversityCode, BackFee1, BackFee2, BackFee3, BackFee4, BackFee_Oth) VALUES
  ('10999', 0.8, 0.6, 0.4, 0.2, 0);

-- The level 1 (专科), the speciality 1 (计算机应用技术), the recruit batch 1 (2024A), the status batch
-- 1 and the centre's recruit plan of them, by academic year
INSERT INTO jw_Level (LevelID, Name, Code, SchoolSystem, StudyType, UniversityCode) VALUES (1, '专科', 'ZK', '2.5', '01', '10999');
INSERT INTO jw_Speciality (SpecialityID, Name, ShortName, Code, StudyType, UniversityCode) VALUES
  (1, '计算机应用技术', '计算机', 'JSJ', '01', '10999');
INSERT INTO zs_Recruit_Batch (RecruitBatchID, BatchCode, BatchName, UniversityCode, StudyType) VALUES
  (1, '2024A', '2024年春季', '10999', '01');
INSERT INTO zs_StuStatus_Batch (StatusBatchID, BatchCode, BatchName, UniversityCode, BeginTime) VALUES
  (1, '2024A', '2024年春季', '10999', DATE'2024-03-01');
INSERT INTO zs_RecruitPlan (RecruitPlanID, RecruitBatchID, LCenterCode, LevelID, SpecialityID, StudyMode, StandardTuition) VALUES
  (1, 1, '1099901', 1, 1, '1', 4800);

-- The course C001 (计算机应用基础), as it is built, and the teaching plan 1 of the batch, level and
-- speciality, which holds it
INSERT INTO jw_Course (CourseID, CourseCode, Name, UniversityCode, CreditHour) VALUES (1, 'C001', '计算机应用基础', '10999', 4);
INSERT INTO jw_UpbuildCourse (UpbuildCourseID, Name, Code, Status) VALUES (1, '计算机应用基础', 'C001', '1');
INSERT INTO jw_Course_UpbuildCou (CourseID, UpbuildCourseID) VALUES (1, 1);
INSERT INTO jw_TeachPlan_Info (TeachPlanID, Name, UniversityCode, RecruitBatchID, LevelID, SpecialityID, OnceMostCou, SumCreditHour) VALUES
  (1, '2024A专科计算机应用技术', '10999', 1, 1, 1, 10, 80);
INSERT INTO jw_TeachPlan_CourseType (TeachPlanID, CourseTypeCode) VALUES (1, '01');
INSERT INTO jw_TPlan_CourseInfo (TeachPlanID, CourseID, CreditHour, CourseTypeCode, CouSortCode, CouAttriCode, Term, ExamModeCode) VALUES
  (1, 1, 4, '01', '01', '01', 1, '01');

-- The student 109991001: his base information (password 123456, as the sign-in compares it), his
-- record at 10999 (studying, by academic year), his fees (2400 for the first term; 5000 paid, the
-- 400 of C001 subtracted) and his course C001, begun 30 days ago
INSERT INTO StudentBaseInfo (UserID, OpenStuNo, LoginName, Password, RealName, Sex, BirthDate, Nation, Politics, CertificateType,
    CertificateNo, MobilePhone, Email) VALUES
  (3, '110101199001011234', 'student', 'FEA1709237F11D5D', '李同学', '1', DATE'1990-01-01', '01', '03', '身份证',
   '110101199001011234', '13800000003', 'student@localhost');
INSERT INTO Student (StudentCode, OpenStuNo, UniversityCode, LCenterCode, RecruitBatchID, StatusBatchID, LevelID, SpecialityID,
    TeachPlanID, StudentStyle, StudentType, StudyMode, StudyType, UniversityStuNo, EntranceType) VALUES
  ('109991001', '110101199001011234', '10999', '1099901', 1, 1, 1, 1, 1, '01', '01', '1', '01', '2024001', '免试入学');
INSERT INTO zs_Student_Tuition (StudentCode, FactTuition) VALUES ('109991001', 100);
INSERT INTO zs_Student_TermTuition (StudentCode, Term, FactTuition) VALUES ('109991001', 1, 2400);
INSERT INTO fy_StuAccount_Tuition (AccountID, StudentCode, Pay, Subtract, Remark) VALUES
  (1, '109991001', 5000, NULL, '缴费'),
  (2, '109991001', NULL, 400, '计算机应用基础');
INSERT INTO jw_Student_Course (StuCourseID, StudentCode, TeachPlanID, CourseID, UpbuildCourseID, CourseStat, ExamMode,
    BookingExamNo, ChooseCourseFee, SubtractFeeFlag, NeedCharge, BeginStudyTime, StudyCouMode) VALUES
  (1, '109991001', 1, 1, 1, '01', '0', 0, 400, 1, 'Y', CURDATE() - INTERVAL 30 DAY, '01');

-- The teacher 张老师 (UserID 2), who teaches C001
INSERT INTO jc_TeacherInfo (TeacherID, UserID, LoginName, Password, TrueName, Sex, ZhiCheng, Email, Company) VALUES
  (2, 2, 'teacher', 'FEA1709237F11D5D', '张老师', '2', '讲师', 'teacher@localhost', '演示大学');

-- The degree batch of 10999 open to applications, and the degree conditions of the teaching plan
-- 1 and status batch 1
INSERT INTO dem_Batch (BatchID, UniversityCode, BatchCode, BatchName, Status, AllowApply, ApplyBDate, ApplyEDate) VALUES
  (1, '10999', '2024XW', '2024年学位申请', '1', '1', CURDATE() - INTERVAL 30 DAY, CURDATE() + INTERVAL 60 DAY);
INSERT INTO dem_DegreeCondition (TeachPlanID, StatusBatchID, DegreeCourseMinMark, DegreeCourseAvgMark, DegreeEnglishMark,
    ThesisMark, DissertationMark, MarkupExamCredit, Other) VALUES
  (1, 1, 60, 70, 60, 70, 70, 10, '无违纪处分');

-- The thesis (src/Oracle/Thesis): the grades of the stages (01 by percent, 02 in five grades), the
-- conditions of application; 张老师 a thesis teacher of 10999; the student's learning centre and
-- speciality as the thesis pages read them
INSERT INTO dic_GradeRecordType (GradeRecType, Name) VALUES ('01', '百分制'), ('02', '五级制');
INSERT INTO dic_GradeRecordType_Conversion (GradeRecType, Name, PercentMark) VALUES
  ('02', '优秀', 90), ('02', '良好', 80), ('02', '中等', 70), ('02', '及格', 60), ('02', '不及格', 0);
INSERT INTO lw_ApplyCondition (ApplyConditionID, ConditionName, ConditionCode) VALUES
  (1, '应修最低学分', '大于等于'), (2, '已获得学分数', '大于等于'), (3, '在读课程门数', '小于等于'),
  (4, '毕业论文写作费用', '大于等于'), (5, '已选课学分', '大于等于'), (6, '重修论文学分', '大于等于');
UPDATE jc_TeacherInfo SET IsThesisTeacher = '1' WHERE TeacherID = 2;
INSERT INTO jc_University_Teacher (UniversityCode, TeacherID) VALUES ('10999', 2);
INSERT INTO Student_LCenter (StudentCode, LCenterCode, IsCurrentCenter) VALUES ('109991001', '1099901', 'Y');
INSERT INTO zs_StudySpeciality (StudentCode, LevelID, SpecialityID, IsCurrentStudy) VALUES ('109991001', 1, 1, 'Y');

-- The writing batch 1 (2024LW) of 10999: themes chosen without applying first, one preference,
-- titles of the students' own, graded in five grades; open to choices 30 days more, its themes
-- given published; its theme 1, for level 1 and speciality 1, coached by 张老师; the condition
-- 已选课学分 >= 4 (the student's C001); its stages 开题报告, handed in and read now, and 论文定稿, later
INSERT INTO jw_Thesis_WriteBatch (WriteBatchID, UniversityCode, BatchCode, BatchName, StuSelectedMax, StuApplyBTime, StuApplyETime,
    ApplyBTime, ApplyETime, SelectThemeType, IsOpenCustomTitle, NoAuditIsAllowWrite, CustomThemeAuditType, IsSelectedResultIssue,
    IsAuditMark, GradeRecType) VALUES
  (1, '10999', '2024LW', '2024年毕业论文', 1, CURDATE() - INTERVAL 30 DAY, CURDATE() + INTERVAL 30 DAY,
   CURDATE() - INTERVAL 30 DAY, CURDATE() + INTERVAL 30 DAY, '0', '0', '1', '1', '1', '0', '02');
INSERT INTO lw_Theme (ThemeID, Title, TipicWord, ThesisType, Description, WriteDemand, PropositionType) VALUES
  (1, '计算机应用技术的发展与应用', '计算机 应用', '应用研究', '结合工作实际，研究计算机应用的一个方面。', '论文不少于八千字，论据充分，格式规范。', 0);
INSERT INTO lw_Batch_Theme (WriteBatchID, ThemeID, SelectedMax, LCenterSelectedMax, ReferenceBook) VALUES (1, 1, 20, 10, '《计算机应用基础》');
INSERT INTO lw_Batch_Theme_SandL (WriteBatchID, ThemeID, LevelID, SpecialityID) VALUES (1, 1, 1, 1);
INSERT INTO lw_Batch_Teacher (WriteBatchID, TeacherID, CoachStuNum) VALUES (1, 2, 10);
INSERT INTO lw_Batch_Teacher_Theme (WriteBatchID, TeacherID, ThemeID, ThemeCoachStuNum) VALUES (1, 2, 1, 10);
INSERT INTO lw_Batch_ApplyCondition (WriteBatchID, RecruitBatchID, LevelID, SpecialityID, ApplyConditionID, ReferenceValue) VALUES
  (1, 1, 1, 1, 5, 4);
INSERT INTO lw_Batch_WriteTache (WriteTacheID, WriteBatchID, TacheCode, TacheName, TacheIndex, IsMust, StuSubmitBTime, StuSubmitETime,
    TeaReadBTime, TeaReadETime, ReadWriteNum, WriteRequest, ThesisFormatRequest, SubmitRequest, IsFinalConfirm) VALUES
  (1, 1, 'KT', '开题报告', 1, 0, CURDATE() - INTERVAL 10 DAY, CURDATE() + INTERVAL 20 DAY, CURDATE() - INTERVAL 10 DAY,
   CURDATE() + INTERVAL 25 DAY, 3, '写明选题的意义、研究内容和进度安排。', '三千字以内。', 'doc、zip或rar文件。', 'N'),
  (2, 1, 'DG', '论文定稿', 2, 0, CURDATE() + INTERVAL 21 DAY, CURDATE() + INTERVAL 50 DAY, CURDATE() + INTERVAL 21 DAY,
   CURDATE() + INTERVAL 55 DAY, 2, '按开题报告完成全文。', '八千字以上，附参考文献。', 'doc、zip或rar文件。', 'Y');

-- The student's thesis in batch 1: his choice of theme 1 with a title of his own, which 张老师
-- passed, the theme and teacher that he is given, a question of his to the teacher; the teacher's
-- tutorial material of theme 1 (its file under Lms/Thesis, Web.config's thesisFileUpLoadPath)
INSERT INTO lw_Batch_Student (WriteBatchID, StudentCode, RecruitBatchID, LevelID, SpecialityID, ApplyState, ApplyDate) VALUES
  (1, '109991001', 1, 1, 1, '1', CURDATE() - INTERVAL 20 DAY);
INSERT INTO lw_Student_Theme (WriteBatchID, StudentCode, ThemeID, SequenceID, ApplyDate) VALUES (1, '109991001', 1, 1, CURDATE() - INTERVAL 20 DAY);
INSERT INTO lw_Student_CustomTheme (WriteBatchID, StudentCode, Title, ApplyState, ApplyTime, AuditingMan, AuditingTime, AuditingRemark) VALUES
  (1, '109991001', '学生成绩管理系统的设计与实现', '1', CURDATE() - INTERVAL 20 DAY, 'teacher', CURDATE() - INTERVAL 15 DAY, '题目合适');
INSERT INTO lw_Student_Theme_Finally (WriteBatchID, StudentCode, ThemeID, TeacherID, AssignType) VALUES (1, '109991001', 1, 2, '1');
INSERT INTO lw_ThemeWrite_Topic (TopicID, WriteBatchID, StudentCode, StudentTopic, StudentTime, ThemeID, TeacherID, TopicType, TeacherReplyState) VALUES
  (1, 1, '109991001', '老师您好，开题报告要写哪些内容？', CURDATE() - INTERVAL 5 DAY, 1, 2, 'student', '0');
INSERT INTO lw_TutorialDatum (TutorialDatumID, TeacherID, ThemeID, DatumTitle, DatumContent, SavePath, CreateDate) VALUES
  (1, 2, 1, '开题报告写作指导', '开题报告的内容和格式', 'ThesisTutorialDatum/1/2/guide.doc', CURDATE() - INTERVAL 10 DAY);
