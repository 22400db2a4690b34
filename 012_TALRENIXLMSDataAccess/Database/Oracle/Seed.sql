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

-- The batch codes in the form that the results pages compare as numbers (year and month: 2403), as
-- in the SQL Server seed; the student's applications that 10999 takes besides leaving: course
-- exemption (1), substitution (2), exam exemption (3), credit and tuition preferences (11, 12),
-- grade re-check (13) and unified exam exemption (14); the preferences of the centre's plan
UPDATE zs_Recruit_Batch SET BatchCode = '2403', StatusBatchID = 1 WHERE RecruitBatchID = 1;
UPDATE zs_StuStatus_Batch SET BatchCode = '2403' WHERE StatusBatchID = 1;
UPDATE jw_TeachPlan_Info SET Name = '2403专科计算机应用技术', GraduateLowLim = 2.5, GraduateHighLim = 5, Remark = '学制2.5年' WHERE TeachPlanID = 1;
UPDATE jc_UniversityState SET StStates = '1' WHERE UniversityCode = '10999' AND States IN ('1', '2', '3', '11', '12', '13');
UPDATE jc_UniversityState SET Description = '已修过同等课程且成绩合格者可申请免修，须上传成绩证明。' WHERE UniversityCode = '10999' AND States = '1';
INSERT INTO jc_UniversityState (UniversityCode, States, StStates) VALUES ('10999', '14', '1');
UPDATE zs_RecruitPlan SET PreferenceRequiredCredit = 60, PreferenceCredit = 10, PreferenceTuition = 80 WHERE RecruitPlanID = 1;

-- The dictionaries of the selection, the exams, the validity periods of a course, the assistance,
-- the unified exam exemption and the teacher's record; the study ways of a chosen course (02
-- substituted)
INSERT INTO dic_Exam_Type (ExamType, Name) VALUES ('01', '闭卷'), ('02', '开卷'), ('03', '机考');
INSERT INTO dic_ValidPeriodType (ValidPeriodTypeCode, ValidPeriodTypeName) VALUES ('01', '天'), ('02', '月'), ('03', '年');
UPDATE dic_StudyCourseType SET Name = '代修' WHERE StudyCouType = '02';
INSERT INTO dic_StudyCourseType (StudyCouType, Name) VALUES
  ('03', '代修待审核'), ('04', '免修'), ('05', '免修待审核'), ('06', '自由选课'), ('07', '补修');
INSERT INTO dic_ExamRoomRemark (Code, Name) VALUES ('0', '正常'), ('1', '缺考'), ('2', '违纪');
INSERT INTO dic_Opinion (OpinionLevel, OpinionName) VALUES ('1', '满意'), ('2', '基本满意'), ('3', '不满意');
INSERT INTO dic_DJZS_Province (ProvinceCode, ProvinceName) VALUES ('11', '北京'), ('31', '上海');
INSERT INTO dic_FileUpload (FileType, Name) VALUES ('zp', '电子照片'), ('xl', '学历证书'), ('qt', '其它');
INSERT INTO dic_Health (HealthCode, Name) VALUES ('1', '健康'), ('2', '一般');
INSERT INTO dic_Education (EducationCode, Name) VALUES ('1', '研究生'), ('2', '大学本科'), ('3', '大学专科');
INSERT INTO dic_Degree (DegreeCode, Name) VALUES ('1', '博士'), ('2', '硕士'), ('3', '学士');
INSERT INTO dic_TeacherSource (TeacherSource, Name) VALUES ('1', '本校教师'), ('2', '外聘教师');
UPDATE jc_TeacherInfo SET Health = '1', MaxEducation = '1', MaxDegree = '2', Source = '1', Specialty = '计算机科学与技术',
  OfficePhone = '010-55500102' WHERE TeacherID = 2;

-- The academic year 2024 of 10999, open to registration from 10 days ago to 20 days on
INSERT INTO jw_AcademicYear (AcademicID, UniversityCode, YearCode, YearName, RegBTime, RegETime) VALUES
  (1, '10999', '2024', '2024学年', CURDATE() - INTERVAL 10 DAY, CURDATE() + INTERVAL 20 DAY);

-- The selection: the centre's students of recruit batch 1 choose by themselves, from 10 days ago to
-- 20 days on; the plan's first term, its graduation credits, and besides C001 (begun 30 days ago,
-- one free exam, the usual grade 30% of the total) C002 大学英语 (3 credits, passed with 85, as
-- in the SQL Server seed) and C003 高等数学 (4 credits, begun 10 days ago), which he has not
-- chosen; C001 is open (IsClose N)
INSERT INTO jw_Student_SelectCouType (RecruitBatchID, LCenterCode, SelCourseType) VALUES (1, '1099901', '0');
INSERT INTO jw_ChooseCourseTime (ChooseTimeID, RecruitBatchID, ChooseType, BeginTime, EndTime) VALUES
  (1, 1, 1, CURDATE() - INTERVAL 10 DAY, CURDATE() + INTERVAL 20 DAY);
INSERT INTO jw_TeachPlan_Term (TeachPlanID, Term, TermBeginTime, TermEndTime, Remark) VALUES
  (1, 1, CURDATE() - INTERVAL 30 DAY, CURDATE() + INTERVAL 150 DAY, '第一学期：公共基础课');
INSERT INTO jw_Tplan_DegreeInfo (TeachPlanID, ConditionCode, Mark) VALUES (1, 9, 80), (1, 10, 50), (1, 13, 30);
UPDATE jw_TPlan_CourseInfo SET BeginStudyTime = CURDATE() - INTERVAL 30 DAY, FirstExamNo = 3, FirstFreeExamNo = 1, PeaceTimeScale = 30
WHERE TeachPlanID = 1 AND CourseID = 1;
INSERT INTO jw_Course (CourseID, CourseCode, Name, UniversityCode, CreditHour) VALUES
  (2, 'C002', '大学英语', '10999', 3), (3, 'C003', '高等数学', '10999', 4);
INSERT INTO jw_UpbuildCourse (UpbuildCourseID, Name, Code, Status) VALUES (2841, '大学英语', 'C002', '1'), (3, '高等数学', 'C003', '1');
INSERT INTO jw_Course_UpbuildCou (CourseID, UpbuildCourseID) VALUES (2, 2841), (3, 3);
INSERT INTO jw_TPlan_CourseInfo (TeachPlanID, CourseID, CreditHour, CourseTypeCode, CouSortCode, CouAttriCode, Term, ExamModeCode,
    BeginStudyTime, FirstExamNo, FirstFreeExamNo, PeaceTimeScale) VALUES
  (1, 2, 3, '01', '01', '01', 1, '01', CURDATE() - INTERVAL 200 DAY, 3, 1, 30),
  (1, 3, 4, '01', '01', '02', 1, '01', CURDATE() - INTERVAL 10 DAY, 3, 1, 30);
INSERT INTO jw_TPlan_CourseAhead (TeachPlanID, CourseID, AheadCourseID) VALUES (1, 3, 1);
INSERT INTO jw_Student_Course (StuCourseID, StudentCode, TeachPlanID, CourseID, UpbuildCourseID, ChooseDate, CourseStat, ExamMode,
    BookingExamNo, ChooseCourseFee, SubtractFeeFlag, NeedCharge, BeginStudyTime, StudyCouMode, IsClose, FinalGrade, ShowFinalGrade) VALUES
  (2, '109991001', 1, 2, 2841, CURDATE() - INTERVAL 200 DAY, '02', '0', 1, 0, 1, 'N', CURDATE() - INTERVAL 200 DAY, '01', 'N', 85, '85');
UPDATE jw_Student_Course SET IsClose = 'N' WHERE StuCourseID = 1;

-- The textbooks: C001's material and book, and the product that the university supplies for it in
-- the first term of the plan (the ownership 2024春季), which his centre ordered for him and he has
-- not paid for yet
INSERT INTO bk_PublishHouse (PublishHouseID, Name) VALUES (1, '演示出版社');
INSERT INTO bk_TeachMaterial (MaterialID, Name, IsClose) VALUES (1, '计算机应用基础教程', '0');
INSERT INTO bk_BookInfo (BookID, Name, Author, ISBN, UnitPrice, PublishHouseID) VALUES
  (1, '计算机应用基础教程', '王编者', '978-7-00-000001-1', 35, 1);
INSERT INTO bk_Material_Book (MaterialID, BookID, UnitPrice) VALUES (1, 1, 35);
INSERT INTO JW_Course_Material (UpbuildCourseID, MaterialID, Recommend) VALUES (1, 1, '必读');
INSERT INTO scm_Material_Ownership (MaterialOwnershipID, MaterialOwnershipName) VALUES (1, '2024春');
INSERT INTO scm_Product (ProductID, ProductCode, ProductName, Author, SalePrice) VALUES (1, 'B001', '计算机应用基础教程', '王编者', 35);
INSERT INTO scm_MaterialTerm (RecruitBatchID, LevelID, SpecialityID, Term, MaterialOwnerShipID) VALUES (1, 1, 1, 1, 1);
INSERT INTO jw_Course_Product_History (UpbuildCourseID, MaterialOwnerShipID, ProductID) VALUES (1, 1, 1);
INSERT INTO jw_Course_Product (UpbuildCourseID, ProductID) VALUES (1, 1);
INSERT INTO scm_RequirePlanProduct (RequireID, StudentCode, MaterialOwnershipID, ProductID, Qty, RetailFlag) VALUES (1, '109991001', 1, 1, 1, '0');

-- The course exams of recruit batch 1 at the centre's site (room 101), booked by the students
-- themselves; an exam costs 50 once a course's free exam is used, and the student paid 200 of
-- exam fees: the batch 2401 of last term, where he took C002 (seat 08; 90 usual, 82 in the exam,
-- 85 in all, published and open to a re-check until 10 days on), and the batch 2402 open to
-- bookings from 5 days ago to 15 days on, with C001's subject
INSERT INTO kw_CourseExam_ExamName (CourseExamNameID, Name) VALUES (1, '课程考试');
INSERT INTO kw_CourseExam_Batch (BatchID, BatchCode, BatchName, UniversityCode, CourseExamNameID, IsDisplay, BookingExamType,
    MaxBookingNo, BookingBTime, BookingETime, ExamBeginTime, ExamEndTime) VALUES
  (1, '2401', '上学期课程考试', '10999', 1, '1', '1', 3, CURDATE() - INTERVAL 100 DAY, CURDATE() - INTERVAL 80 DAY,
   CURDATE() - INTERVAL 70 DAY, CURDATE() - INTERVAL 68 DAY),
  (2, '2402', '本学期课程考试', '10999', 1, '1', '1', 3, CURDATE() - INTERVAL 5 DAY, CURDATE() + INTERVAL 15 DAY,
   CURDATE() + INTERVAL 30 DAY, CURDATE() + INTERVAL 32 DAY);
INSERT INTO KW_ExamBatch_RecruitBatch (BatchID, RecruitBatchID) VALUES (1, 1), (2, 1);
INSERT INTO kw_CourseExam_Plan (PlanID, BatchID) VALUES (1, 1), (2, 2);
INSERT INTO kw_CourseExam_Subject (SubjectID, BatchID, UpbuildCourseID, ExamType, ExamCheckBeginTime, ExamCheckEndTime, GradeIssueFlag) VALUES
  (1, 1, 2841, '01', CURDATE() - INTERVAL 5 DAY, CURDATE() + INTERVAL 10 DAY, 1),
  (2, 2, 1, '01', NULL, NULL, 0);
INSERT INTO kw_CourseExam_Site (SiteID, SiteName, GrantLcenter, SiteAddress, Principal, ContactPhone) VALUES
  (1, '演示考点', '1099901', '演示路1号', '王老师', '010-55500101');
INSERT INTO kw_CourseExamBatch_Site (BatchID, SiteID) VALUES (1, 1), (2, 1);
INSERT INTO kw_CourseExam_Room (ExamRoomID, SiteID, SceneID, RoomCode) VALUES (1, 1, NULL, '101');
INSERT INTO kw_Lcenter_BookingMode (LcenterCode, SubjectID, BookingMode) VALUES ('1099901', 1, '0'), ('1099901', 2, '0');
INSERT INTO kw_Examination_Notice (BatchID, ExamNotice) VALUES (2, '请携带身份证和准考证提前15分钟进入考场。');
INSERT INTO fy_CExam_Standard (UniversityCode, ExamFee) VALUES ('10999', 50);
INSERT INTO fy_StuAccount_CExam (AccountID, StudentCode, Pay, Remark) VALUES (1, '109991001', 200, '缴考试费');
INSERT INTO kw_Stu_BookingExam (BookingExamID, SubjectID, StuCourseID, StudentCode, SiteID, AddType, ConfirmExamNo, BookingMan,
    BookingManType, BookingDate) VALUES (1, 1, 2, '109991001', 1, '0', '109991001', '李同学', '0', CURDATE() - INTERVAL 90 DAY);
INSERT INTO kw_CourseExam_RoomPlan_d (BookingExamID, ExamRoomID, SeatNo) VALUES (1, 1, '08');
INSERT INTO jw_Student_AllExamGrade (ID, StuCourseID, SubjectID, PeaceTimeGrade, ExamGrade, ShowPeaceTimeGrade, ShowExamGrade,
    ShowTotalGrade, PeacetimeScale, ExamScale, ExamRoomRemark) VALUES (1, 2, 1, 90, 82, '90', '82', '85', 0.3, 0.7, '0');
UPDATE jw_Student_Course SET ExamGradeID = 1, PeaceTimeGrade = 90 WHERE StuCourseID = 2;

-- The teacher teaches C001 (at 10999)
INSERT INTO jw_Teacher_Course (TeacherID, UpbuildCourseID) VALUES (2, 1);
INSERT INTO jw_University_Course (UniversityCode, UpbuildCourseID) VALUES ('10999', 1), ('10999', 2841), ('10999', 3);

-- The entrance test of recruit batch 1 (语文 and 数学 on paper, for level 1 and speciality 1), where
-- the student sat in room 201 and scored 78 and 82; his admission 20 days before the batch began
INSERT INTO kw_Matriculation_Batch (MatricBatchID, BatchCode, BatchName, RecruitBatchID) VALUES (1, '2403R', '2024年春季入学测试', 1);
INSERT INTO kw_Matriculation_Subject (SubjectID, RecruitBatchID, SubjectName, ExamType) VALUES (1, 1, '语文', 0), (2, 1, '数学', 0);
INSERT INTO kw_Matriculation_Speciality (SubjectID, LevelID, SpecialityID) VALUES (1, 1, 1), (2, 1, 1);
INSERT INTO KW_MatriculationSubject_Scene (SubjectID, SceneID, ExamBeginTime, ExamEndTime) VALUES
  (1, 1, TIMESTAMP'2024-02-03 09:00:00', TIMESTAMP'2024-02-03 11:00:00'),
  (2, 2, TIMESTAMP'2024-02-03 14:00:00', TIMESTAMP'2024-02-03 16:00:00');
INSERT INTO ZS_Matriculation_StudentList (MatricBatchID, StudentCode, ExamGrade) VALUES (1, '109991001', 160);
INSERT INTO kw_Matriculation_Arrange (MatricBatchID, StudentCode, SubjectID, SceneID, SiteAddress, RoomCode, SeatNo) VALUES
  (1, '109991001', 1, 1, '演示路1号', '201', '12'), (1, '109991001', 2, 2, '演示路1号', '201', '12');
INSERT INTO jw_Student_MatriculationGrade (StudentCode, MatricBatchID, SubjectID, UnitGrade) VALUES
  ('109991001', 1, 1, 78), ('109991001', 1, 2, 82);
INSERT INTO zs_Matriculate_Student (StudentCode, AuditDate) VALUES ('109991001', DATE'2024-02-10');

-- The public file of 10999 and the period of the plans
INSERT INTO jw_FtpResource (ResourceID, UniversityCode, ResourceName, FtpDate, Affix, Content) VALUES
  (1, '10999', '2024年春季学期校历', CURDATE() - INTERVAL 3 DAY, 'calendar.doc', '本学期的教学安排');
INSERT INTO jw_Tplan_OwnerShip (OwnerShipID, JwOwnershipName, StartTime, EndTime) VALUES
  (1, '2024年春季', CURDATE() - INTERVAL 60 DAY, CURDATE() + INTERVAL 120 DAY);

-- A notice of the university 10999 and one of the learning centre 1099901 to all their students
INSERT INTO MessageInfo (MessageID, Title, Content, IssueDate, StartDate, EndDate, SendType, SendCode) VALUES
  (1, '本学期考试预约通知', '本学期课程考试的预约已经开始，请在预约期内完成考试预约。', CURDATE() - INTERVAL 2 DAY,
   CURDATE() - INTERVAL 2 DAY, CURDATE() + INTERVAL 30 DAY, 2, '10999'),
  (2, '学习中心上机安排', '每周六上午学习中心机房开放，欢迎同学们前来上机。', CURDATE() - INTERVAL 1 DAY,
   CURDATE() - INTERVAL 1 DAY, CURDATE() + INTERVAL 30 DAY, 3, '1099901');
INSERT INTO MessageSend (MessageID, ReceiverType, ReceiverID, StudentSign) VALUES (1, '7', NULL, 1), (2, '7', NULL, 2);
INSERT INTO MessageStudent (StudentSign, StuCondition, StuConditionCode) VALUES
  (1, 1, '10999'), (1, 2, '0'), (1, 3, '0'), (1, 4, '0'), (1, 5, '0'),
  (2, 1, '10999'), (2, 2, '0'), (2, 3, '0'), (2, 4, '0'), (2, 5, '1099901');

-- The assistance of C001 at 10999, which the centre 1099901 took on
INSERT INTO jw_Assist (AssistID, AssistName, AssistDescript, IsDisplayStudent) VALUES
  (1, '计算机应用基础课程辅导', '每周三晚上在线辅导，解答课程学习中的问题。', 1);
INSERT INTO jw_Assist_University (AssistID, UniversityCode) VALUES (1, '10999');
INSERT INTO jw_Assist_Upbuildcou (AssistID, UpbuildCourseID) VALUES (1, 1);
INSERT INTO jw_Assist_Apply (AssistApplyID, AssistID, UniversityCode, LcenterCode, IsDisplayStudent) VALUES (1, 1, '10999', '1099901', 1);

-- The open courses: C001 in the open class 计算机基础 and in the centre's own class 信息技术 (of
-- the column 专业课程)
INSERT INTO JW_CourseClass (ClassCode, ClassName, ClassType, IsLcenterView, ClassOrderNo) VALUES
  ('GK01', '计算机基础', 1, 1, 1), ('ZX01', '信息技术', 2, 1, 1);
INSERT INTO JW_LcenterCourseClass (LcenterCode, ClassCode, OrderBy) VALUES ('1099901', 'ZX01', 1);
INSERT INTO jw_Column (ColumnCode, ColumnName) VALUES ('LM01', '专业课程');
INSERT INTO jw_ColumnCourseClass (ColumnCode, ClassCode) VALUES ('LM01', 'ZX01');
INSERT INTO JW_OpenCourse (UpbuildCourseID, CourseClassCode, Status) VALUES (1, 'GK01', 1), (1, 'ZX01', 1);

-- The unified exam of 计算机应用基础, which C001 takes, its reasons of exemption (a certificate of a
-- province, or a degree), and the exemption batch of 10999 and recruit batch 1, open from 10 days
-- ago to 20 days on
INSERT INTO jw_UnionExam_Subject (UnionExamSubjectID, UnionExamSubjectName) VALUES (1, '计算机应用基础');
UPDATE jw_Course SET IsUnitExam = '1', UnionExamSubjectID = 1 WHERE CourseID = 1;
INSERT INTO jw_UnitExamVoidReason (UnitExamVoidReasonID, UnitExamVoidReasonCode, UnitExamVoidReasonName, Status, IsNeedProvince, CreateMan) VALUES
  (1, '01', '已取得全国计算机等级考试一级及以上证书', '1', '1', 'admin'), (2, '02', '已具有大学专科以上学历', '1', '0', 'admin');
INSERT INTO Jw_UnoinExamSubject_Reason (UnionExamSubjectID, UnitExamVoidReasonID) VALUES (1, 1), (1, 2);
INSERT INTO jw_UnitExamVoidReason_Course (UnitExamVoidReasonID, CourseID) VALUES (1, 1), (2, 1);
INSERT INTO jw_UnitExamVoidBatch (BatchID, BatchCode, BatchName) VALUES (1, '2024U', '2024年统考免考');
INSERT INTO jw_UnitExamVoidBatch_Uni (BatchID, UniversityCode, ApplyBeginTime, ApplyEndTime) VALUES
  (1, '10999', CURDATE() - INTERVAL 10 DAY, CURDATE() + INTERVAL 20 DAY);
INSERT INTO jw_UnitExamVoidBatch_Rec (BatchID, RecruitBatchID) VALUES (1, 1);
INSERT INTO jc_SuperAdmin (LoginName, Name) VALUES ('admin', '管理员');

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

-- The fee subjects of the student's accounts (1 tuition, 2 textbooks, 3 exams, 4 the entrance test,
-- 5 and on other fees), and what the subtraction of his tuition was for: his choice of C001
INSERT INTO fy_Subject (SubjectID, Code, Name) VALUES
  (1, '1', '学费'), (2, '2', '教材费'), (3, '3', '考试费'), (4, '4', '入学考试费'), (5, '5', '杂费');
UPDATE fy_StuAccount_Tuition SET RecordID = 1 WHERE AccountID = 2;
INSERT INTO fy_Subtract_Detail (RecordID, ProjectID, ProjectName) VALUES (1, 1, '计算机应用基础');

-- The student's draft of 开题报告 (stage 1 of batch 1), handed in 2 days ago and waiting for 张老师's
-- reading (its file under Lms/Thesis)
INSERT INTO lw_Student_ThemeWrite (StudentThemeWriteID, WriteBatchID, WriteTacheID, StudentCode, StudentSubmitSavePath, SubmitNum,
    FinallySubmitTime, GradeRecType, OperateRole, OperateMan) VALUES
  (1, 1, 1, '109991001', 'StudentThesisDirectory/10999/1/1/kaiti.doc', 1, CURDATE() - INTERVAL 2 DAY, '02', '1', 'student');
INSERT INTO lw_Student_TacheRemark (StudentThemeWriteID, ReadWriteNum, SubmitNum, FinallySubmitTime, IsTeacherRead) VALUES
  (1, 1, 1, CURDATE() - INTERVAL 2 DAY, 'N');
