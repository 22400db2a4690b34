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
INSERT INTO Student (StudentCode, OpenStuNo, LCenterCode, RecruitBatchID, StatusBatchID, LevelID, SpecialityID,
    StudentStyle, StudentType, StudyMode, StudyType, UniversityStuNo, EntranceType) VALUES
  ('109991001', '110101199001011234', '1099901', 1, 1, 1, 1, '01', '01', '1', '01', '2024001', '免试入学');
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

-- The graduation batch 1 of 10999 (2024BY), whose students apply and check their record now and
-- hand in their photo, and whose learning centre audits them; the students enter its pre-audit
-- from the academic affairs' administration
INSERT INTO jw_Graduate_Batch (GraduateBatchID, UniversityCode, BatchCode, BatchName, Status, StartDate, EndDate,
    ApplyStartDate, ApplyEndDate, StuApplyStatus, StuApplyStartDate, StuApplyEndDate, IsToIssueStu, StuAuditStartDate,
    StuAuditEndDate, IsToIssueLC, LCAuditStartDate, LCAuditEndDate, CardIssueDate, CardDistributionDate) VALUES
  (1, '10999', '2024BY', '2024年毕业批次', '1', CURDATE() - INTERVAL 30 DAY, CURDATE() + INTERVAL 120 DAY,
   CURDATE() - INTERVAL 30 DAY, CURDATE() + INTERVAL 60 DAY, '1', CURDATE() - INTERVAL 30 DAY, CURDATE() + INTERVAL 60 DAY,
   '1', CURDATE() - INTERVAL 30 DAY, CURDATE() + INTERVAL 60 DAY, '1', CURDATE() + INTERVAL 61 DAY, CURDATE() + INTERVAL 90 DAY,
   CURDATE() + INTERVAL 100 DAY, CURDATE() + INTERVAL 120 DAY);
INSERT INTO jw_Graduate_AuditDic (GraduateBatchID, AuditTypeCode) VALUES (1, '01');
INSERT INTO jw_Graduate_BatchItem (GraduateBatchID, ItemCode, IsOpen) VALUES (1, '01', '1');

-- The conditions of graduation and degree, the degree conditions of the teaching plan 1 (the
-- required courses' lowest grade 60 and average 70, as the degree conditions of its status batch),
-- how 10999 audits graduation, and its degree batch 1 (2024XW) of the students' own applications,
-- open now
INSERT INTO dic_DegreeCondition (ConditionCode, Name, ConditionType, SortSerialNumber, Attribute) VALUES
  (9, '毕业条件：最低总学分', '2', 1, '4'), (10, '毕业条件：必修课学分', '2', 2, '4'), (13, '毕业条件：选修课学分', '2', 3, '4'),
  (40, '毕业条件：专业限选课学分', '2', 4, '4'), (41, '毕业条件：公共限选课学分', '2', 5, '4'),
  (19, '必修课程最低成绩', '3', 1, '4'), (20, '必修课程平均成绩', '3', 2, '4');
INSERT INTO jw_Tplan_DegreeInfo (TeachPlanID, ConditionCode, Mark) VALUES (1, 19, 60), (1, 20, 70);
INSERT INTO uni_CourseRule_NLearn (UniversityCode, GraduateAudit, CreditAudit) VALUES ('10999', 1, 1);
INSERT INTO jw_Degree_Batch (DegreeBatchID, UniversityCode, BatchCode, BatchName, Status, StartDate, EndDate, ApplyStartDate,
    ApplyEndDate) VALUES
  (1, '10999', '2024XW', '2024年学位申请', '1', CURDATE() - INTERVAL 30 DAY, CURDATE() + INTERVAL 120 DAY,
   CURDATE() - INTERVAL 30 DAY, CURDATE() + INTERVAL 60 DAY);
INSERT INTO dic_StudentCardType (CardTypeCode, Name) VALUES (2, '毕业证书'), (3, '学位证书'), (4, '结业证书'), (5, '学籍档案');

-- The course shop's product 1 of C001 (计算机应用基础), sold by 10999 at 400 (40 points), which
-- gives 12 months of study
INSERT INTO dic_ProductPriceType (ProductPriceTypeCode, ProductPriceTypeName) VALUES ('01', '会员价'), ('02', '积分价');
INSERT INTO ec_Product (ProductID, ProductName, Status, MarketPrice, Introduction, TeacherName, SpeakerTeacher, Source, Period) VALUES
  (1, '计算机应用基础', 1, 500, '计算机基础知识与常用软件', '张老师', '张老师', '演示大学', 60);
INSERT INTO ec_Product_Course (ProductID, UpbuildCourseID) VALUES (1, 1);
INSERT INTO ec_Product_Price (ProductPriceID, ProductID, PriceWayCode, ProductPriceTypeCode, Price, OpenPoint) VALUES
  (1, 1, '01', '01', 400, 40);
INSERT INTO ec_Product_University (ProductID, UniversityCode) VALUES (1, '10999');
UPDATE jw_UpbuildCourse SET ValidPeriod = 12, ValidPeriodTypeCode = '02' WHERE UpbuildCourseID = 1;
