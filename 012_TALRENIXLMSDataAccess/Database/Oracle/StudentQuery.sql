-- src/Oracle/StudentQuery (StudentQueryDataAccess): what a student looks up: his entrance test
-- (batches, subjects, scenes, his arrangement and grades) and his admission, the periods of the
-- teaching plans, his course grades, the rooms and notices of the course exams, his fee accounts
-- and what they were for, the public resources of his university, the textbooks of his courses,
-- the account of his card and what charges it (the package Pkg_fy_StudentAccountPX, and
-- PKG_FY_STUDENTACCOUNT in StudentFinance.sql).

-- The entrance test: its batches (of a recruit batch), the subjects of a recruit batch (ExamType
-- 0 on paper, 1 at a computer) for a level and speciality, their scenes, the students of a batch
-- with their total, each student's place (site, room, seat; Status '1' valid) and grades (in
-- Oracle.sql: jw_Student_MatriculationGrade)
CREATE TABLE kw_Matriculation_Batch (
    MatricBatchID NUMBER(10) PRIMARY KEY,
    BatchCode VARCHAR2(20) NOT NULL,
    BatchName VARCHAR2(100),
    RecruitBatchID NUMBER(10)
);
CREATE TABLE kw_Matriculation_Subject (
    SubjectID NUMBER(10) PRIMARY KEY,
    RecruitBatchID NUMBER(10),
    SubjectName VARCHAR2(100) NOT NULL,
    ExamType NUMBER(1) DEFAULT 0
);
CREATE TABLE kw_Matriculation_Speciality (
    SubjectID NUMBER(10) NOT NULL,
    LevelID NUMBER(10) NOT NULL,
    SpecialityID NUMBER(10) NOT NULL,
    PRIMARY KEY (SubjectID, LevelID, SpecialityID)
);
CREATE TABLE KW_MatriculationSubject_Scene (
    SubjectID NUMBER(10) NOT NULL,
    SceneID NUMBER(10) NOT NULL,
    ExamBeginTime DATE,
    ExamEndTime DATE,
    PRIMARY KEY (SubjectID, SceneID)
);
CREATE TABLE ZS_Matriculation_StudentList (
    MatricBatchID NUMBER(10) NOT NULL,
    StudentCode VARCHAR2(20) NOT NULL,
    ExamGrade NUMBER(5,1),
    PRIMARY KEY (MatricBatchID, StudentCode)
);
CREATE TABLE kw_Matriculation_Arrange (
    MatricBatchID NUMBER(10) NOT NULL,
    StudentCode VARCHAR2(20) NOT NULL,
    SubjectID NUMBER(10) NOT NULL,
    SceneID NUMBER(10),
    SiteAddress VARCHAR2(200),
    RoomCode VARCHAR2(20),
    SeatNo VARCHAR2(10),
    Status CHAR(1) DEFAULT '1',
    PRIMARY KEY (MatricBatchID, StudentCode, SubjectID)
);
-- the students admitted (AuditDate the day), and those admitted in advance of a recruit batch
CREATE TABLE zs_Matriculate_Student (StudentCode VARCHAR2(20) PRIMARY KEY, AuditDate DATE);
CREATE TABLE zs_Matriculate_AdvStudent (
    StudentCode VARCHAR2(20) NOT NULL,
    RecruitBatchID NUMBER(10) NOT NULL,
    Status CHAR(1) DEFAULT '1',
    PRIMARY KEY (StudentCode, RecruitBatchID)
);
-- the period of the teaching plans that the students study now
CREATE TABLE jw_Tplan_OwnerShip (
    OwnerShipID NUMBER(10) PRIMARY KEY,
    JwOwnershipName VARCHAR2(100) NOT NULL,
    StartTime DATE,
    EndTime DATE
);

-- The course exams' rooms of a site and scene, the seats of the bookings, the notices of a batch
-- and what an exam room may note of a student (0 nothing)
CREATE TABLE kw_CourseExam_Room (
    ExamRoomID NUMBER(10) PRIMARY KEY,
    SiteID NUMBER(10) NOT NULL,
    SceneID NUMBER(10),
    RoomCode VARCHAR2(20) NOT NULL
);
CREATE TABLE kw_CourseExam_RoomPlan_d (
    BookingExamID NUMBER(10) PRIMARY KEY,
    ExamRoomID NUMBER(10) NOT NULL,
    SeatNo VARCHAR2(10)
);
CREATE TABLE kw_Examination_Notice (BatchID NUMBER(10) PRIMARY KEY, ExamNotice CLOB);
CREATE TABLE dic_ExamRoomRemark (Code VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));

-- The fee accounts of the textbooks and of the entrance test (as fy_StuAccount_CExam), and what
-- a subtraction and a withdrawal (RecordID) were for
CREATE TABLE fy_StuAccount_Book (
    AccountID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    Pay NUMBER,
    Withdraw NUMBER,
    Subtract NUMBER,
    Refundment NUMBER,
    BeginBalance NUMBER,
    EndBalance NUMBER,
    RecordID NUMBER(10),
    SubjectID NUMBER(4) DEFAULT 2,
    Remark VARCHAR2(200),
    IsShow CHAR(1) DEFAULT '1',
    OperateDate DATE DEFAULT SYSDATE
);
CREATE TABLE fy_StuAccount_Matriculation (
    AccountID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    Pay NUMBER,
    Withdraw NUMBER,
    Subtract NUMBER,
    Refundment NUMBER,
    BeginBalance NUMBER,
    EndBalance NUMBER,
    RecordID NUMBER(10),
    SubjectID NUMBER(4) DEFAULT 4,
    Remark VARCHAR2(200),
    IsShow CHAR(1) DEFAULT '1',
    OperateDate DATE DEFAULT SYSDATE
);
CREATE TABLE fy_Subtract_Detail (RecordID NUMBER(10) NOT NULL, ProjectID NUMBER(10) NOT NULL, ProjectName VARCHAR2(100));
CREATE TABLE fy_Withdraw_Detail (RecordID NUMBER(10) NOT NULL, ProjectID NUMBER(10) NOT NULL, ProjectName VARCHAR2(100));
-- the payments made on line for a card number (Status 1 paid)
CREATE TABLE fy_TenPay_Record (
    OrderID VARCHAR2(50) PRIMARY KEY,
    OpenStuNo VARCHAR2(20) NOT NULL,
    TransactionID VARCHAR2(50),
    Amount NUMBER,
    CreateDate DATE,
    Status CHAR(1),
    InitialIP VARCHAR2(50),
    Remark VARCHAR2(200)
);

-- The files that a university puts up for its students
CREATE TABLE jw_FtpResource (
    ResourceID NUMBER(10) PRIMARY KEY,
    UniversityCode VARCHAR2(20) NOT NULL,
    ResourceName VARCHAR2(200) NOT NULL,
    FtpDate DATE DEFAULT SYSDATE,
    Affix VARCHAR2(200),
    Content VARCHAR2(2000)
);

-- The textbooks: the materials of a course (as it is built; IsClose '0' in use), the books of a
-- material and their publishers; the products that the university supplies for a course
-- in a term of a plan, by the ownership of the materials
CREATE TABLE bk_TeachMaterial (MaterialID NUMBER(10) PRIMARY KEY, Name VARCHAR2(200) NOT NULL, IsClose CHAR(1) DEFAULT '0');
CREATE TABLE JW_Course_Material (
    UpbuildCourseID NUMBER(10) NOT NULL,
    MaterialID NUMBER(10) NOT NULL,
    Recommend VARCHAR2(200),
    PRIMARY KEY (UpbuildCourseID, MaterialID)
);
CREATE TABLE bk_PublishHouse (PublishHouseID NUMBER(10) PRIMARY KEY, Name VARCHAR2(100) NOT NULL);
CREATE TABLE bk_BookInfo (
    BookID NUMBER(10) PRIMARY KEY,
    Name VARCHAR2(200) NOT NULL,
    Author VARCHAR2(100),
    ISBN VARCHAR2(30),
    Version VARCHAR2(50),
    Attribute VARCHAR2(50),
    UnitPrice NUMBER(10,2),
    PublishHouseID NUMBER(10),
    MediumCode VARCHAR2(4)
);
CREATE TABLE bk_Material_Book (
    MaterialID NUMBER(10) NOT NULL,
    BookID NUMBER(10) NOT NULL,
    UnitPrice NUMBER(10,2),
    PRIMARY KEY (MaterialID, BookID)
);
CREATE TABLE scm_MaterialTerm (
    RecruitBatchID NUMBER(10) NOT NULL,
    LevelID NUMBER(10) NOT NULL,
    SpecialityID NUMBER(10) NOT NULL,
    Term NUMBER(4) NOT NULL,
    MaterialOwnerShipID NUMBER(10) NOT NULL,
    PRIMARY KEY (RecruitBatchID, LevelID, SpecialityID, Term)
);
CREATE TABLE jw_Course_Product_History (
    UpbuildCourseID NUMBER(10) NOT NULL,
    MaterialOwnerShipID NUMBER(10) NOT NULL,
    ProductID NUMBER(10) NOT NULL,
    PRIMARY KEY (UpbuildCourseID, MaterialOwnerShipID, ProductID)
);

-- a student's entrance test places, with the subjects' times
CREATE VIEW Student_Matriculation_V AS
SELECT a.StudentCode, a.MatricBatchID, a.SubjectID, b.SubjectName, a.SiteAddress, a.RoomCode, a.SeatNo, a.Status,
       c.SceneID, c.ExamBeginTime, c.ExamEndTime
FROM kw_Matriculation_Arrange a JOIN kw_Matriculation_Subject b ON a.SubjectID = b.SubjectID
JOIN KW_MatriculationSubject_Scene c ON a.SubjectID = c.SubjectID AND a.SceneID = c.SceneID;
-- a student's admission
CREATE VIEW Student_Matriculate_V AS
SELECT a.StudentCode, a.RealName StudentRealName, a.UniversityName, a.CurrentSpecialityName SpecialityName, a.LevelName,
       b.BatchCode, b.BatchName, a.LCenterName, c.AuditDate MatricDate
FROM StudentInfo_v a JOIN zs_Recruit_Batch b ON a.RecruitBatchID = b.RecruitBatchID
JOIN zs_Matriculate_Student c ON a.StudentCode = c.StudentCode;
-- a student's course grades by exam batch (GradeIssueFlag 1 published)
CREATE VIEW Student_CourseGrade_V AS
SELECT b.StudentCode, d.BatchID CourseExamBatchID, d.BatchName CourseExamBatchName, e.Name UpbuildCourseName,
       a.ExamGrade, a.ShowTotalGrade, c.GradeIssueFlag
FROM jw_Student_AllExamGrade a JOIN jw_Student_Course b ON a.StuCourseID = b.StuCourseID
JOIN kw_CourseExam_Subject c ON a.SubjectID = c.SubjectID
JOIN kw_CourseExam_Batch d ON c.BatchID = d.BatchID
JOIN jw_UpbuildCourse e ON c.UpbuildCourseID = e.UpbuildCourseID;

DELIMITER //
-- a usual grade as the course records it: RecPeaceTime '2' in grades (优秀 ... 不及格), else the
-- number
CREATE FUNCTION FUN_ShowGradeByRec(p_RecPeaceTime VARCHAR2, p_Grade NUMBER, p_UniversityCode VARCHAR2) RETURN VARCHAR2 AS
BEGIN
    IF p_RecPeaceTime = '2' THEN
        RETURN CASE WHEN p_Grade >= 90 THEN '优秀' WHEN p_Grade >= 80 THEN '良好' WHEN p_Grade >= 70 THEN '中等'
                    WHEN p_Grade >= 60 THEN '及格' ELSE '不及格' END;
    END IF;
    RETURN CAST(p_Grade AS CHAR);
END;
//
-- the money left on the account of a card number (as Fun_GetStudentAccountMoney_JALLANOR)
CREATE FUNCTION Fun_GetStudentAccountMoney(p_OpenStuNo VARCHAR2) RETURN NUMBER AS
    v_Money NUMBER;
BEGIN
    SELECT NVL(SUM(NVL(Pay, 0) - NVL(Refundment, 0) - NVL(Subtract, 0) + NVL(Withdraw, 0)), 0) INTO v_Money
    FROM fy_StudentAccount WHERE OpenStuNo = p_OpenStuNo;
    RETURN v_Money;
END;
//
-- the points of the account of a card number: one for each yuan that it was paid (less refunds)
CREATE FUNCTION Fun_GetStudentOpAccountPoint(p_OpenStuNo VARCHAR2) RETURN NUMBER AS
    v_Point NUMBER;
BEGIN
    SELECT NVL(FLOOR(SUM(NVL(Pay, 0) - NVL(Refundment, 0))), 0) INTO v_Point FROM fy_StudentAccount WHERE OpenStuNo = p_OpenStuNo;
    RETURN v_Point;
END;
//
-- a student's tuition: by credit (StudyMode 2) his fee per credit, by academic year the fees of
-- his terms
CREATE FUNCTION FUN_GetStudentFacttuition(p_StudentCode VARCHAR2, p_StudyMode VARCHAR2) RETURN NUMBER AS
    v_Fee NUMBER;
BEGIN
    IF p_StudyMode = '2' THEN
        SELECT MAX(FactTuition) INTO v_Fee FROM zs_Student_Tuition WHERE StudentCode = p_StudentCode;
    ELSE
        SELECT SUM(FactTuition) INTO v_Fee FROM zs_Student_TermTuition WHERE StudentCode = p_StudentCode;
    END IF;
    RETURN v_Fee;
END;
//

CREATE PACKAGE Pkg_fy_StudentAccountPX AS
    PROCEDURE Pr_fy_StudentAccount_Pay(p_OPENSTUNO VARCHAR2, p_PAY NUMBER, p_SOURCE CHAR, p_RECORDID NUMBER,
        p_INITIALIP VARCHAR2, p_REMARK VARCHAR2, p_OPERATOR VARCHAR2);
    PROCEDURE Pr_fy_TenPayRecord_I_Stu(p_OpenstuNo VARCHAR2, p_OrderID VARCHAR2, p_TransactionID VARCHAR2, p_Amount NUMBER,
        p_CreateDate DATE, p_Status CHAR, p_Initialip VARCHAR2, p_Remark VARCHAR2);
END;
//
CREATE PACKAGE BODY Pkg_fy_StudentAccountPX AS
    -- a payment into the account of a card number, once for each record of its source
    PROCEDURE Pr_fy_StudentAccount_Pay(p_OPENSTUNO VARCHAR2, p_PAY NUMBER, p_SOURCE CHAR, p_RECORDID NUMBER,
        p_INITIALIP VARCHAR2, p_REMARK VARCHAR2, p_OPERATOR VARCHAR2) AS
        v_Count NUMBER;
    BEGIN
        SELECT COUNT(*) INTO v_Count FROM fy_StudentAccount WHERE Source = p_SOURCE AND RecordID = p_RECORDID AND Pay IS NOT NULL;
        IF v_Count = 0 THEN
            INSERT INTO fy_StudentAccount (AccountID, OpenStuNo, Pay, Remark, Source, RecordID, InitialIP, Operator)
            VALUES (fy_StudentAccount_Seq.NEXTVAL, p_OPENSTUNO, p_PAY, p_REMARK, p_SOURCE, p_RECORDID, p_INITIALIP, p_OPERATOR);
        END IF;
    END;

    -- the record of an order paid on line (again: its new state)
    PROCEDURE Pr_fy_TenPayRecord_I_Stu(p_OpenstuNo VARCHAR2, p_OrderID VARCHAR2, p_TransactionID VARCHAR2, p_Amount NUMBER,
        p_CreateDate DATE, p_Status CHAR, p_Initialip VARCHAR2, p_Remark VARCHAR2) AS
    BEGIN
        UPDATE fy_TenPay_Record SET TransactionID = p_TransactionID, Amount = p_Amount, Status = p_Status, Remark = p_Remark
        WHERE OrderID = p_OrderID;
        IF SQL%ROWCOUNT = 0 THEN
            INSERT INTO fy_TenPay_Record (OrderID, OpenStuNo, TransactionID, Amount, CreateDate, Status, InitialIP, Remark)
            VALUES (p_OrderID, p_OpenstuNo, p_TransactionID, p_Amount, NVL(p_CreateDate, SYSDATE), p_Status, p_Initialip, p_Remark);
        END IF;
    END;
END;
//
DELIMITER ;
