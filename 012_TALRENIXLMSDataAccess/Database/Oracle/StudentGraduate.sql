-- src/Oracle/StudentGraduate (StudentGraduateDataAccess, StudentDegreeDataAccess,
-- StudentFamilyDataAccess, StudentResumeDataAccess, StudentCardDataAccess): graduation and degrees.
-- The degree application: a university's degree batches, the degree conditions of a teaching plan
-- and status batch, the students' applications, and the package pkg_dem_apply that adds and
-- cancels them, handing back the students that it refused, with the reason, as its REF CURSOR
-- o_Result. The graduation: the graduation batches and their students (jw_Graduate_Student, in
-- Oracle.sql), the student's application, his check of his record, his self-assessment, family and
-- résumé; the degree batches of the student's own application with its material; the conditions
-- of graduation and degree of a teaching plan; the certificates.

-- AllowApply '1' open to the students' applications between ApplyBDate and ApplyEDate
CREATE TABLE dem_Batch (
    BatchID NUMBER(10) PRIMARY KEY,
    UniversityCode VARCHAR2(20) NOT NULL,
    BatchCode VARCHAR2(20) NOT NULL,
    BatchName VARCHAR2(100),
    Status CHAR(1) DEFAULT '1',
    AllowApply CHAR(1) DEFAULT '0',
    ApplyBDate DATE,
    ApplyEDate DATE,
    CreateDate DATE DEFAULT SYSDATE
);
CREATE TABLE dem_DegreeCondition (
    TeachPlanID NUMBER(10) NOT NULL,
    StatusBatchID NUMBER(10) NOT NULL,
    DegreeCourseMinMark NUMBER,
    DegreeCourseAvgMark NUMBER,
    DegreeEnglishMark NUMBER,
    ThesisMark NUMBER,
    DissertationMark NUMBER,
    MarkupExamCredit NUMBER,
    Other VARCHAR2(500),
    PRIMARY KEY (TeachPlanID, StatusBatchID)
);
-- FinalAuditStatus 0 waiting, 1 passed, 2 refused
CREATE TABLE dem_Apply (
    ApplyID NUMBER(10) PRIMARY KEY,
    BatchID NUMBER(10) NOT NULL,
    StudentCode VARCHAR2(20) NOT NULL,
    ApplyTypeCode VARCHAR2(4),
    FinalAuditStatus CHAR(1) DEFAULT '0',
    OperateMan VARCHAR2(50),
    CreateDate DATE DEFAULT SYSDATE
);
CREATE SEQUENCE dem_Apply_Seq;

DELIMITER //
CREATE PACKAGE pkg_dem_apply AS
    PROCEDURE pr_dem_apply_add(p_batchid VARCHAR2, p_studentcodes VARCHAR2, p_universitycode VARCHAR2,
        p_lcentername VARCHAR2, p_lcentercode VARCHAR2, p_recruitbatchid NUMBER, p_statusbatchid NUMBER,
        p_levelid NUMBER, p_specialityid NUMBER, p_studentstyle VARCHAR2, p_studentname VARCHAR2,
        p_universitystuno VARCHAR2, p_applytypecode VARCHAR2, p_operateman VARCHAR2, o_Message OUT VARCHAR2);
    PROCEDURE pr_dem_apply_d(p_batchid VARCHAR2, p_studentcodes VARCHAR2, p_universitycode VARCHAR2,
        p_lcentername VARCHAR2, p_lcentercode VARCHAR2, p_recruitbatchid NUMBER, p_statusbatchid NUMBER,
        p_levelid NUMBER, p_specialityid NUMBER, p_finalAuditstatus VARCHAR2, p_studentstyle VARCHAR2,
        p_studentname VARCHAR2, p_universitystuno VARCHAR2, p_operateman VARCHAR2, o_Message OUT VARCHAR2);
END;
//
CREATE PACKAGE BODY pkg_dem_apply AS
    -- the students of the call: the codes given (commas between them), else the university's
    -- students that the other given values (not empty, not 0) select; each one refused goes with
    -- its reason into dem_Apply_Refused, which the procedures hand back as o_Result
    PROCEDURE refuse(p_StudentCode VARCHAR2, p_Reason VARCHAR2) AS
    BEGIN
        INSERT INTO dem_Apply_Refused (StudentCode, RealName, Reason)
        SELECT p_StudentCode, MAX(b.RealName), p_Reason FROM Student a JOIN StudentBaseInfo b ON a.OpenStuNo = b.OpenStuNo
        WHERE a.StudentCode = p_StudentCode;
    END;

    PROCEDURE pr_dem_apply_add(p_batchid VARCHAR2, p_studentcodes VARCHAR2, p_universitycode VARCHAR2,
        p_lcentername VARCHAR2, p_lcentercode VARCHAR2, p_recruitbatchid NUMBER, p_statusbatchid NUMBER,
        p_levelid NUMBER, p_specialityid NUMBER, p_studentstyle VARCHAR2, p_studentname VARCHAR2,
        p_universitystuno VARCHAR2, p_applytypecode VARCHAR2, p_operateman VARCHAR2, o_Message OUT VARCHAR2) AS
        v_Open NUMBER;
        v_Count NUMBER;
        v_MinMark NUMBER;
        v_AvgMark NUMBER;
        v_Min NUMBER;
        v_Avg NUMBER;
    BEGIN
        CREATE TEMPORARY TABLE IF NOT EXISTS dem_Apply_Refused (StudentCode VARCHAR2(20), RealName VARCHAR2(50), Reason VARCHAR2(200));
        DELETE FROM dem_Apply_Refused;
        SELECT COUNT(*) INTO v_Open FROM dem_Batch
        WHERE BatchID = p_batchid AND UniversityCode = p_universitycode AND Status = '1' AND AllowApply = '1'
          AND SYSDATE BETWEEN ApplyBDate AND ApplyEDate + INTERVAL 1 DAY;
        IF v_Open = 0 THEN
            o_Message := '此时不在学位申请期！';
        ELSE
            FOR s IN (SELECT StudentCode, StatusBatchID, RecruitBatchID, LevelID, SpecialityID FROM Student
                      WHERE RecruitBatchID IN (SELECT RecruitBatchID FROM zs_Recruit_Batch WHERE UniversityCode = p_universitycode)
                        AND (INSTR(',' || p_studentcodes || ',', ',' || StudentCode || ',') > 0
                             OR (p_studentcodes IS NULL
                                 AND (p_lcentercode IS NULL OR LCenterCode = p_lcentercode)
                                 AND (NVL(p_recruitbatchid, 0) = 0 OR RecruitBatchID = p_recruitbatchid)
                                 AND (NVL(p_statusbatchid, 0) = 0 OR StatusBatchID = p_statusbatchid)
                                 AND (NVL(p_levelid, 0) = 0 OR LevelID = p_levelid)
                                 AND (NVL(p_specialityid, 0) = 0 OR SpecialityID = p_specialityid)
                                 AND (p_universitystuno IS NULL OR UniversityStuNo = p_universitystuno)))) LOOP
                SELECT COUNT(*) INTO v_Count FROM dem_Apply WHERE StudentCode = s.StudentCode AND FinalAuditStatus IN ('0', '1');
                SELECT MAX(c.DegreeCourseMinMark), MAX(c.DegreeCourseAvgMark) INTO v_MinMark, v_AvgMark
                FROM dem_DegreeCondition c JOIN jw_TeachPlan_Info t ON c.TeachPlanID = t.TeachPlanID
                WHERE t.RecruitBatchID = s.RecruitBatchID AND t.LevelID = s.LevelID AND t.SpecialityID = s.SpecialityID
                  AND c.StatusBatchID = s.StatusBatchID;
                SELECT MIN(FinalGrade), AVG(FinalGrade) INTO v_Min, v_Avg FROM jw_Student_Course
                WHERE StudentCode = s.StudentCode AND FinalGrade IS NOT NULL;
                IF v_Count > 0 THEN
                    refuse(s.StudentCode, '已申请学位');
                ELSIF v_MinMark IS NULL AND v_AvgMark IS NULL THEN
                    refuse(s.StudentCode, '没有学位申请条件');
                ELSIF v_Min < v_MinMark THEN
                    refuse(s.StudentCode, '课程成绩' || v_Min || '低于学位课程最低成绩' || v_MinMark);
                ELSIF v_Avg < v_AvgMark THEN
                    refuse(s.StudentCode, '平均成绩' || ROUND(v_Avg, 1) || '低于学位课程平均成绩' || v_AvgMark);
                ELSE
                    INSERT INTO dem_Apply (ApplyID, BatchID, StudentCode, ApplyTypeCode, FinalAuditStatus, OperateMan)
                    VALUES (dem_Apply_Seq.NEXTVAL, p_batchid, s.StudentCode, p_applytypecode, '0', p_operateman);
                END IF;
            END LOOP;
        END IF;
        SELECT StudentCode 学号, RealName 姓名, Reason 失败原因 FROM dem_Apply_Refused;
    END;

    -- cancels the students' waiting applications of the batch while it is open
    PROCEDURE pr_dem_apply_d(p_batchid VARCHAR2, p_studentcodes VARCHAR2, p_universitycode VARCHAR2,
        p_lcentername VARCHAR2, p_lcentercode VARCHAR2, p_recruitbatchid NUMBER, p_statusbatchid NUMBER,
        p_levelid NUMBER, p_specialityid NUMBER, p_finalAuditstatus VARCHAR2, p_studentstyle VARCHAR2,
        p_studentname VARCHAR2, p_universitystuno VARCHAR2, p_operateman VARCHAR2, o_Message OUT VARCHAR2) AS
        v_Open NUMBER;
    BEGIN
        CREATE TEMPORARY TABLE IF NOT EXISTS dem_Apply_Refused (StudentCode VARCHAR2(20), RealName VARCHAR2(50), Reason VARCHAR2(200));
        DELETE FROM dem_Apply_Refused;
        SELECT COUNT(*) INTO v_Open FROM dem_Batch
        WHERE BatchID = p_batchid AND Status = '1' AND AllowApply = '1'
          AND SYSDATE BETWEEN ApplyBDate AND ApplyEDate + INTERVAL 1 DAY;
        IF v_Open = 0 THEN
            o_Message := '学位申请已截止';
        ELSE
            FOR a IN (SELECT StudentCode, FinalAuditStatus FROM dem_Apply
                      WHERE BatchID = p_batchid AND INSTR(',' || p_studentcodes || ',', ',' || StudentCode || ',') > 0) LOOP
                IF a.FinalAuditStatus = '0' THEN
                    DELETE FROM dem_Apply WHERE BatchID = p_batchid AND StudentCode = a.StudentCode AND FinalAuditStatus = '0';
                ELSE
                    refuse(a.StudentCode, '申请已审核，不能取消');
                END IF;
            END LOOP;
        END IF;
        SELECT StudentCode 学号, RealName 姓名, Reason 失败原因 FROM dem_Apply_Refused;
    END;
END;
//
DELIMITER ;

-- a university's graduation batches: Status '1' open; StuApplyStatus '1' when its students apply
-- (between StuApplyStartDate and StuApplyEndDate); IsToIssueStu '1' when they check their record
-- (between StuAuditStartDate and StuAuditEndDate); IsToIssueLC '1' when the learning centres audit
CREATE TABLE jw_Graduate_Batch (
    GraduateBatchID NUMBER(10) PRIMARY KEY,
    UniversityCode VARCHAR2(20) NOT NULL,
    BatchCode VARCHAR2(20) NOT NULL,
    BatchName VARCHAR2(100),
    Remark VARCHAR2(500),
    Status CHAR(1) DEFAULT '1',
    StartDate DATE,
    EndDate DATE,
    ApplyStartDate DATE,
    ApplyEndDate DATE,
    StuApplyStatus CHAR(1) DEFAULT '0',
    StuApplyStartDate DATE,
    StuApplyEndDate DATE,
    IsToIssueStu CHAR(1) DEFAULT '0',
    StuAuditStartDate DATE,
    StuAuditEndDate DATE,
    IsToIssueLC CHAR(1) DEFAULT '0',
    LCAuditStartDate DATE,
    LCAuditEndDate DATE,
    CardIssueDate DATE,
    CardDistributionDate DATE
);
-- the audits that a batch asks (AuditTypeCode 01 learning centre, 02 college, 03 university) and
-- each student's (AuditStatus 0 waiting, 1 passed, 2 refused); the university's report of him
CREATE TABLE jw_Graduate_AuditDic (
    GraduateBatchID NUMBER(10) NOT NULL,
    AuditTypeCode VARCHAR2(4) NOT NULL,
    PRIMARY KEY (GraduateBatchID, AuditTypeCode)
);
CREATE TABLE jw_Graduate_AuditInfo (
    GraduateBatchID NUMBER(10) NOT NULL,
    StudentCode VARCHAR2(20) NOT NULL,
    AuditTypeCode VARCHAR2(4) NOT NULL,
    AuditStatus CHAR(1) DEFAULT '0',
    Remark VARCHAR2(500),
    AuditDate DATE DEFAULT SYSDATE,
    PRIMARY KEY (GraduateBatchID, StudentCode, AuditTypeCode)
);
CREATE TABLE jw_Graduate_UniReport (
    StudentCode VARCHAR2(20) PRIMARY KEY,
    UniReportStatus CHAR(1) DEFAULT '0',
    ReportDate DATE
);
-- the papers that a batch asks of its students (ItemCode 01 photo, 02 registration form, 03
-- digital photo, 04 the rest; IsOpen '1' asked), and what each student handed in (1 and 3 handed
-- in)
CREATE TABLE jw_Graduate_BatchItem (
    GraduateBatchID NUMBER(10) NOT NULL,
    ItemCode VARCHAR2(4) NOT NULL,
    IsOpen CHAR(1) DEFAULT '1',
    PRIMARY KEY (GraduateBatchID, ItemCode)
);
CREATE TABLE jw_GraduateStuPaperStuff (
    StudentCode VARCHAR2(20) PRIMARY KEY,
    PhotoStatus CHAR(1) DEFAULT '0',
    RegisterPaperStatus CHAR(1) DEFAULT '0',
    TheRestStatus CHAR(1) DEFAULT '0'
);
-- when the students of a status batch, level, speciality and study mode are expected to graduate
CREATE TABLE jw_Graduate_EstimatedInfo (
    EstimateID NUMBER(10) PRIMARY KEY,
    StatusBatchID NUMBER(10) NOT NULL,
    LevelID NUMBER(10) NOT NULL,
    SpecialityID NUMBER(10) NOT NULL,
    StudyMode VARCHAR2(4) NOT NULL,
    EstimateBatchCode VARCHAR2(20),
    EstimateAuditDate DATE,
    EstimateCardIssueDate DATE,
    EstimateCardDistributionDate DATE,
    CreateDate DATE DEFAULT SYSDATE,
    OperateMan VARCHAR2(50),
    OperateDate DATE
);
-- a student's self-assessment for his graduation
CREATE TABLE Student_GraduateComment (
    StudentCode VARCHAR2(20) PRIMARY KEY,
    SelfComment VARCHAR2(1000),
    CommentDate DATE DEFAULT SYSDATE
);
-- his rewards (Status 1) and punishments (0)
CREATE TABLE jw_Student_Rewards (
    RewardID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    Status NUMBER(1) DEFAULT 1,
    Content VARCHAR2(1000)
);
-- his family and his résumé
CREATE TABLE Student_Family (
    FamilyNumberID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(23) NOT NULL,
    Name VARCHAR2(30),
    RelationsSelf VARCHAR2(20),
    WorksUnit VARCHAR2(400),
    PhoneLinkNo VARCHAR2(200)
);
CREATE SEQUENCE Student_Family_Seq;
CREATE TABLE Student_Resume (
    ResumeID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(23) NOT NULL,
    StartDate DATE,
    EndDate DATE,
    WorkResume VARCHAR2(400),
    Duty VARCHAR2(40)
);
CREATE SEQUENCE Student_Resume_Seq;

-- the conditions of graduation (ConditionType 2, 0 those of the estimate: 9 the credits, 10 the
-- required courses', 13 the elective courses', ...) and of a degree (3: 19 the required courses'
-- lowest grade, 20 their average, ...), of which a teaching plan sets its marks
-- (jw_Tplan_DegreeInfo); Attribute 4: at least the mark, 5: at most
CREATE TABLE dic_DegreeCondition (
    ConditionCode NUMBER(4) PRIMARY KEY,
    Name VARCHAR2(100) NOT NULL,
    ConditionType CHAR(1) NOT NULL,
    SortSerialNumber NUMBER(4),
    Attribute VARCHAR2(4)
);
-- how a university audits graduation (GraduateAudit) and credits (CreditAudit)
CREATE TABLE uni_CourseRule_NLearn (
    UniversityCode VARCHAR2(20) PRIMARY KEY,
    GraduateAudit NUMBER(2) DEFAULT 1,
    CreditAudit NUMBER(2) DEFAULT 1
);

-- a university's degree batches of the students' own applications (Status '1' open, between
-- StartDate and EndDate; they apply between ApplyStartDate and ApplyEndDate) and the applications
-- with the material that they hand in: ApplyStatus 0 applied, 1 passed, 2 refused; DegreeStatus 1
-- once the degree is granted
CREATE TABLE jw_Degree_Batch (
    DegreeBatchID NUMBER(10) PRIMARY KEY,
    UniversityCode VARCHAR2(20) NOT NULL,
    BatchCode VARCHAR2(20) NOT NULL,
    BatchName VARCHAR2(100),
    Remark VARCHAR2(500),
    Status CHAR(1) DEFAULT '1',
    StartDate DATE,
    EndDate DATE,
    ApplyStartDate DATE,
    ApplyEndDate DATE
);
CREATE TABLE jw_Degree_Apply (
    DegreeApplyID NUMBER(10) PRIMARY KEY,
    DegreeBatchID NUMBER(10) NOT NULL,
    StudentCode VARCHAR2(20) NOT NULL,
    ApplyStatus CHAR(1) DEFAULT '0',
    DegreeStatus CHAR(1) DEFAULT '0',
    DatumPath VARCHAR2(500),
    AuditInfo VARCHAR2(1000),
    ApplyDate DATE DEFAULT SYSDATE
);
CREATE SEQUENCE jw_Degree_Apply_Seq;

-- the certificates of a student (CardType: dic_StudentCardType, 2 graduation, 3 degree, 4
-- completion, 5 the record's documents) and their handing out (LCProvideStatus '1' handed out by
-- the learning centre)
CREATE TABLE dic_StudentCardType (CardTypeCode NUMBER(1) PRIMARY KEY, Name VARCHAR2(50));
CREATE TABLE jw_Graduate_Card_Info (
    CardID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    StudentName VARCHAR2(50),
    Sex VARCHAR2(2),
    BirthDayYear VARCHAR2(20),
    GraduateYear VARCHAR2(20),
    CardType NUMBER(1) NOT NULL,
    CardCode VARCHAR2(50),
    LevelName VARCHAR2(50),
    Speciality VARCHAR2(100),
    GraduateSchool VARCHAR2(100),
    Photo VARCHAR2(200),
    IssueDate DATE,
    DistributeDate DATE,
    UniversityRemark VARCHAR2(500),
    LCProvideStatus CHAR(1) DEFAULT '0'
);

-- the teaching plan that a student studies: his recruit batch's of his level and speciality
CREATE VIEW Student_StudySpecial_v AS
SELECT s.StudentCode, t.TeachPlanID, s.LevelID, s.SpecialityID FROM Student s
JOIN jw_TeachPlan_Info t ON t.RecruitBatchID = s.RecruitBatchID AND t.LevelID = s.LevelID AND t.SpecialityID = s.SpecialityID;

-- a student's credits and grades (jw_Student_Course, CourseStat 01 studying, 02 passed, 03 dropped;
-- jw_TPlan_CourseInfo's CouSortCode 01 required, 02 elective): chosen, gotten (required, elective,
-- exempted, outside his plan, repeated), studying; his plan's credits and what he got of them; the
-- average grades (required, elective, all, the unit exams') and the grades of his English and his
-- thesis (the passed courses so named)
CREATE VIEW sum_StudentCreditHour AS
SELECT s.StudentCode,
       NVL(SUM(CASE WHEN c.CourseStat = '02' AND p.CouSortCode = '01' THEN p.CreditHour END), 0) BXGETCH,
       NVL(SUM(CASE WHEN c.CourseStat = '02' AND p.CouSortCode = '02' THEN p.CreditHour END), 0) XXGETCH,
       NVL(SUM(CASE WHEN c.CourseStat = '02' AND c.ExamMode = '2' THEN o.CreditHour END), 0) MXGETCH,
       NVL(SUM(CASE WHEN c.CourseStat = '02' AND p.CourseID IS NULL THEN o.CreditHour END), 0) DXCH,
       NVL(SUM(CASE WHEN c.CourseStat = '02' THEN NVL(p.CreditHour, o.CreditHour) END), 0) SUMGETCH,
       NVL(SUM(CASE WHEN c.CourseStat <> '03' THEN NVL(p.CreditHour, o.CreditHour) END), 0) SUMCHOOSECH,
       NVL(SUM(CASE WHEN c.CourseStat = '01' THEN NVL(p.CreditHour, o.CreditHour) END), 0) CURSTUDYCH,
       COUNT(CASE WHEN c.CourseStat = '01' THEN 1 END) CURSTUDYCOURSENO,
       (SELECT NVL(SUM(CreditHour), 0) FROM jw_TPlan_CourseInfo WHERE TeachPlanID = t.TeachPlanID) SUMJHWCH,
       NVL(SUM(CASE WHEN c.CourseStat = '02' AND p.CourseID IS NOT NULL THEN p.CreditHour END), 0) SUMJHWGETCH,
       ROUND(AVG(CASE WHEN c.CourseStat = '02' AND p.CouSortCode = '01' THEN c.FinalGrade END), 1) AVGBXGETFINALGRADE,
       ROUND(AVG(CASE WHEN c.CourseStat = '02' AND p.CouSortCode = '02' THEN c.FinalGrade END), 1) AVGXXGETFINALGRADE,
       ROUND(AVG(CASE WHEN c.CourseStat = '02' THEN c.FinalGrade END), 1) AVGGETFINALGRADE,
       ROUND(AVG(CASE WHEN c.CourseStat = '02' AND o.IsUnitExam = '1' THEN c.FinalGrade END), 1) AVGUNITFINALGRADE,
       MAX(CASE WHEN c.CourseStat = '02' AND o.Name LIKE '%英语%' THEN c.FinalGrade END) ENGLISHGRADE,
       MAX(CASE WHEN c.CourseStat = '02' AND (o.Name LIKE '%论文%' OR o.Name LIKE '%毕业设计%') THEN c.FinalGrade END) THESISGRADE,
       NVL(SUM(CASE WHEN c.CourseStat = '02' AND c.StudyCouMode = '02' THEN NVL(p.CreditHour, o.CreditHour) END), 0) REPEATSTUDYGETCH
FROM Student s
LEFT JOIN jw_TeachPlan_Info t ON t.RecruitBatchID = s.RecruitBatchID AND t.LevelID = s.LevelID AND t.SpecialityID = s.SpecialityID
LEFT JOIN jw_Student_Course c ON c.StudentCode = s.StudentCode
LEFT JOIN jw_Course o ON o.CourseID = c.CourseID
LEFT JOIN jw_TPlan_CourseInfo p ON p.TeachPlanID = t.TeachPlanID AND p.CourseID = c.CourseID
GROUP BY s.StudentCode, t.TeachPlanID;

DELIMITER //
-- 1 when a graduation batch asks the paper of the item, else 0
CREATE FUNCTION Fun_getGBItemOpenStatus(p_GraduateBatchID NUMBER, p_ItemCode VARCHAR2) RETURN NUMBER AS
    v_Count NUMBER;
BEGIN
    SELECT COUNT(*) INTO v_Count FROM jw_Graduate_BatchItem
    WHERE GraduateBatchID = p_GraduateBatchID AND ItemCode = p_ItemCode AND IsOpen = '1';
    RETURN CASE WHEN v_Count > 0 THEN 1 ELSE 0 END;
END;
//

-- the student applies (1 to graduate, 2 with the degree, 3 later) in the pre-audit of his batch,
-- while the batch takes the students' applications: '申请成功', else the reason
CREATE PROCEDURE proc_student_graduate_Apply(v_studentcode VARCHAR2, v_stuapplystatus VARCHAR2,
    v_operatereturn OUT VARCHAR2) AS
    v_BatchID NUMBER;
    v_Open NUMBER;
BEGIN
    SELECT MAX(GraduateBatchID) INTO v_BatchID FROM jw_Graduate_Student WHERE StudentCode = v_studentcode AND AuditStatus = '0';
    IF v_BatchID IS NULL THEN
        v_operatereturn := '您尚未进入毕业预审环节';
        RETURN;
    END IF;
    SELECT COUNT(*) INTO v_Open FROM jw_Graduate_Batch
    WHERE GraduateBatchID = v_BatchID AND StuApplyStatus = '1'
      AND SYSDATE BETWEEN StuApplyStartDate AND StuApplyEndDate + INTERVAL 1 DAY;
    IF v_Open = 0 THEN
        v_operatereturn := '目前不在毕业申请期';
    ELSIF v_stuapplystatus NOT IN ('1', '2', '3') THEN
        v_operatereturn := '申请类型不正确';
    ELSE
        UPDATE jw_Graduate_Student SET StuApplyStatus = v_stuapplystatus
        WHERE StudentCode = v_studentcode AND GraduateBatchID = v_BatchID;
        v_operatereturn := '申请成功';
    END IF;
END;
//

-- the student checks his record in the pre-audit of the batch, while the batch asks it: his
-- answer (1 right, 2 to be corrected, with what) and his politics, company and address go into
-- his base information; 1 done, 0 not
CREATE PROCEDURE jwGraduate_StuSetGraduteInfo(v_studentcode VARCHAR2, v_graduatebatchid NUMBER, v_auditstatus VARCHAR2,
    v_waitcorrectinfo VARCHAR2, v_politics VARCHAR2, v_company VARCHAR2, v_officephone VARCHAR2, v_postcode VARCHAR2,
    v_postaddress VARCHAR2, v_operatereturn OUT NUMBER) AS
    v_Open NUMBER;
BEGIN
    SELECT COUNT(*) INTO v_Open FROM jw_Graduate_Student s JOIN jw_Graduate_Batch b ON s.GraduateBatchID = b.GraduateBatchID
    WHERE s.StudentCode = v_studentcode AND s.GraduateBatchID = v_graduatebatchid AND s.AuditStatus = '0'
      AND b.IsToIssueStu = '1' AND SYSDATE BETWEEN b.StuAuditStartDate AND b.StuAuditEndDate + INTERVAL 1 DAY;
    IF v_Open = 0 OR v_auditstatus NOT IN ('1', '2') THEN
        v_operatereturn := 0;
        RETURN;
    END IF;
    UPDATE jw_Graduate_Student SET StuAuditStatus = v_auditstatus,
        WaitCorrectInfo = CASE WHEN v_auditstatus = '2' THEN v_waitcorrectinfo END
    WHERE StudentCode = v_studentcode AND GraduateBatchID = v_graduatebatchid;
    UPDATE StudentBaseInfo SET Politics = NVL(v_politics, Politics), Company = v_company, OfficePhone = v_officephone,
        PostCode = v_postcode, PostAddress = v_postaddress
    WHERE OpenStuNo = (SELECT OpenStuNo FROM Student WHERE StudentCode = v_studentcode);
    v_operatereturn := 1;
END;
//

-- the student's self-assessment, new or changed: 1
CREATE PROCEDURE jwGraduate_StuSetSelfCommand(v_studentcode VARCHAR2, v_selfcomment VARCHAR2, v_operatereturn OUT NUMBER) AS
BEGIN
    UPDATE Student_GraduateComment SET SelfComment = v_selfcomment, CommentDate = SYSDATE WHERE StudentCode = v_studentcode;
    IF SQL%ROWCOUNT = 0 THEN
        INSERT INTO Student_GraduateComment (StudentCode, SelfComment) VALUES (v_studentcode, v_selfcomment);
    END IF;
    v_operatereturn := 1;
END;
//

-- a member of the student's family: new (id 0 or none) or changed (his own)
CREATE PROCEDURE jw_studentfamily_iu(v_studentcode VARCHAR2, v_familynumberid NUMBER, v_name VARCHAR2,
    v_relationsself VARCHAR2, v_worksunit VARCHAR2, v_phonelinkno VARCHAR2) AS
BEGIN
    IF NVL(v_familynumberid, 0) = 0 THEN
        INSERT INTO Student_Family (FamilyNumberID, StudentCode, Name, RelationsSelf, WorksUnit, PhoneLinkNo)
        VALUES (Student_Family_Seq.NEXTVAL, v_studentcode, v_name, v_relationsself, v_worksunit, v_phonelinkno);
    ELSE
        UPDATE Student_Family SET Name = v_name, RelationsSelf = v_relationsself, WorksUnit = v_worksunit,
            PhoneLinkNo = v_phonelinkno
        WHERE FamilyNumberID = v_familynumberid AND StudentCode = v_studentcode;
    END IF;
END;
//
CREATE PROCEDURE jw_studentfamily_d(v_studentcode VARCHAR2, v_familynumberid NUMBER) AS
BEGIN
    DELETE FROM Student_Family WHERE FamilyNumberID = v_familynumberid AND StudentCode = v_studentcode;
END;
//

-- a line of the student's résumé: new (id 0 or none) or changed (his own)
CREATE PROCEDURE jw_studentresume_iu(v_studentcode VARCHAR2, v_resumeid NUMBER, v_startdate DATE, v_enddate DATE,
    v_workresume VARCHAR2, v_duty VARCHAR2) AS
BEGIN
    IF NVL(v_resumeid, 0) = 0 THEN
        INSERT INTO Student_Resume (ResumeID, StudentCode, StartDate, EndDate, WorkResume, Duty)
        VALUES (Student_Resume_Seq.NEXTVAL, v_studentcode, v_startdate, v_enddate, v_workresume, v_duty);
    ELSE
        UPDATE Student_Resume SET StartDate = v_startdate, EndDate = v_enddate, WorkResume = v_workresume, Duty = v_duty
        WHERE ResumeID = v_resumeid AND StudentCode = v_studentcode;
    END IF;
END;
//
CREATE PROCEDURE jw_studentresume_d(v_studentcode VARCHAR2, v_resumeid NUMBER) AS
BEGIN
    DELETE FROM Student_Resume WHERE ResumeID = v_resumeid AND StudentCode = v_studentcode;
END;
//

-- the student's degree application in a degree batch open to applications, new or with new
-- material while it waits: '1' done, else the reason
CREATE PROCEDURE jwDegree_Operate(v_studentcode VARCHAR2, v_applystatus VARCHAR2, v_degreestatus VARCHAR2,
    v_datumpath VARCHAR2, v_auditinfo VARCHAR2, v_degreebatchid NUMBER, v_operatereturn OUT VARCHAR2) AS
    v_Open NUMBER;
    v_Degree NUMBER;
    v_Passed NUMBER;
BEGIN
    SELECT COUNT(*) INTO v_Open FROM jw_Degree_Batch
    WHERE DegreeBatchID = v_degreebatchid AND Status = '1'
      AND SYSDATE BETWEEN ApplyStartDate AND ApplyEndDate + INTERVAL 1 DAY;
    SELECT COUNT(*) INTO v_Degree FROM jw_Degree_Apply WHERE StudentCode = v_studentcode AND DegreeStatus = '1';
    SELECT COUNT(*) INTO v_Passed FROM jw_Degree_Apply
    WHERE StudentCode = v_studentcode AND DegreeBatchID = v_degreebatchid AND ApplyStatus = '1';
    IF v_Open = 0 THEN
        v_operatereturn := '此时不在学位申请期';
    ELSIF v_Degree > 0 THEN
        v_operatereturn := '您已获得学位';
    ELSIF v_Passed > 0 THEN
        v_operatereturn := '您的申请已审核通过';
    ELSE
        UPDATE jw_Degree_Apply SET ApplyStatus = NVL(v_applystatus, '0'), DegreeStatus = NVL(v_degreestatus, '0'),
            DatumPath = v_datumpath, AuditInfo = v_auditinfo, ApplyDate = SYSDATE
        WHERE StudentCode = v_studentcode AND DegreeBatchID = v_degreebatchid;
        IF SQL%ROWCOUNT = 0 THEN
            INSERT INTO jw_Degree_Apply (DegreeApplyID, DegreeBatchID, StudentCode, ApplyStatus, DegreeStatus, DatumPath, AuditInfo)
            VALUES (jw_Degree_Apply_Seq.NEXTVAL, v_degreebatchid, v_studentcode, NVL(v_applystatus, '0'),
                NVL(v_degreestatus, '0'), v_datumpath, v_auditinfo);
        END IF;
        v_operatereturn := '1';
    END IF;
END;
//
DELIMITER ;
