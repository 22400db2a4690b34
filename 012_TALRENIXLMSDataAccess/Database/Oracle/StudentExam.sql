-- src/Oracle/StudentExam (StudentExamBaseDataAccess, StudentExamBookingDataAccess,
-- StudentExamGradeDataAccess): the course exams: a university's exam batches, the recruit batches
-- that each takes, its plan, scenes, sites and subjects (a course as it is built), how a centre's
-- students book each subject, the students' bookings and exam fees, their grades and their
-- requests for a re-check, and the procedures that book, call off and request. The rooms and the
-- arrangement of the booked students stand in StudentQuery.sql.

CREATE TABLE kw_CourseExam_ExamName (CourseExamNameID NUMBER(10) PRIMARY KEY, Name VARCHAR2(100) NOT NULL);
-- IsDisplay '1' shown to the students; BookingExamType 1 booked by subject, 2 by subject and scene;
-- a student books at most MaxBookingNo subjects of the batch between BookingBTime and
-- BookingETime (the last day), of the courses that he chose between ChooseCourseBeginTime and
-- ChooseCourseEndTime (any time when empty)
CREATE TABLE kw_CourseExam_Batch (
    BatchID NUMBER(10) PRIMARY KEY,
    BatchCode VARCHAR2(20) NOT NULL,
    BatchName VARCHAR2(100),
    UniversityCode VARCHAR2(20),
    CourseExamNameID NUMBER(10),
    IsDisplay CHAR(1) DEFAULT '1',
    BookingExamType CHAR(1) DEFAULT '1',
    MaxBookingNo NUMBER(4),
    BookingBTime DATE,
    BookingETime DATE,
    ExamBeginTime DATE,
    ExamEndTime DATE,
    ChooseCourseBeginTime DATE,
    ChooseCourseEndTime DATE
);
CREATE TABLE KW_ExamBatch_RecruitBatch (
    BatchID NUMBER(10) NOT NULL,
    RecruitBatchID NUMBER(10) NOT NULL,
    PRIMARY KEY (BatchID, RecruitBatchID)
);
CREATE TABLE kw_CourseExam_Plan (PlanID NUMBER(10) PRIMARY KEY, BatchID NUMBER(10) NOT NULL, Status CHAR(1) DEFAULT '1');
CREATE TABLE kw_CourseExam_Scene (SceneID NUMBER(10) PRIMARY KEY, PlanID NUMBER(10) NOT NULL, SceneDate VARCHAR2(100));
-- a course's exam in a batch; its grades may be re-checked between ExamCheckBeginTime and
-- ExamCheckEndTime, and the students see them once GradeIssueFlag is 1
CREATE TABLE kw_CourseExam_Subject (
    SubjectID NUMBER(10) PRIMARY KEY,
    BatchID NUMBER(10) NOT NULL,
    UpbuildCourseID NUMBER(10) NOT NULL,
    ExamType VARCHAR2(4),
    ExamCheckBeginTime DATE,
    ExamCheckEndTime DATE,
    GradeIssueFlag NUMBER(1) DEFAULT 0
);
CREATE TABLE kw_CourseExamSubject_Scene (
    SubjectID NUMBER(10) NOT NULL,
    SceneID NUMBER(10) NOT NULL,
    ExamBTime DATE,
    ExamETime DATE,
    PaperType VARCHAR2(20),
    PRIMARY KEY (SubjectID, SceneID)
);
-- the exam sites, each for the students of one centre (GrantLcenter), and the batches that use them
CREATE TABLE kw_CourseExam_Site (
    SiteID NUMBER(10) PRIMARY KEY,
    SiteName VARCHAR2(100) NOT NULL,
    GrantLcenter VARCHAR2(20),
    SiteAddress VARCHAR2(200),
    Principal VARCHAR2(50),
    ContactPhone VARCHAR2(50)
);
CREATE TABLE kw_CourseExamBatch_Site (BatchID NUMBER(10) NOT NULL, SiteID NUMBER(10) NOT NULL, PRIMARY KEY (BatchID, SiteID));
-- how a centre's students book a subject: BookingMode 0 by themselves, 1 by the centre
CREATE TABLE kw_Lcenter_BookingMode (
    LcenterCode VARCHAR2(20) NOT NULL,
    SubjectID NUMBER(10) NOT NULL,
    BookingMode CHAR(1) NOT NULL,
    PRIMARY KEY (LcenterCode, SubjectID)
);
-- a student's booking of a subject for his chosen course (BookingManType 0 himself, 1 his centre,
-- 2 the university); Status '1' valid
CREATE TABLE kw_Stu_BookingExam (
    BookingExamID NUMBER(10) PRIMARY KEY,
    SubjectID NUMBER(10) NOT NULL,
    StuCourseID NUMBER(10) NOT NULL,
    StudentCode VARCHAR2(20) NOT NULL,
    SiteID NUMBER(10),
    SceneID NUMBER(10),
    AddType CHAR(1),
    ConfirmExamNo VARCHAR2(30),
    BookingMan VARCHAR2(50),
    BookingManType CHAR(1),
    BookingDate DATE DEFAULT SYSDATE,
    IP VARCHAR2(50),
    Status CHAR(1) DEFAULT '1'
);
CREATE SEQUENCE kw_Stu_BookingExam_Seq START WITH 1000;
-- the fee of one exam of a university's students, once the free exams of a course
-- (jw_TPlan_CourseInfo.FirstFreeExamNo) are used
CREATE TABLE fy_CExam_Standard (UniversityCode VARCHAR2(20) PRIMARY KEY, ExamFee NUMBER);
-- the exam fee account: payments, withdrawals, subtractions (RecordID the booking) and refunds
CREATE TABLE fy_StuAccount_CExam (
    AccountID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    Pay NUMBER,
    Withdraw NUMBER,
    Subtract NUMBER,
    Refundment NUMBER,
    BeginBalance NUMBER,
    EndBalance NUMBER,
    RecordID NUMBER(10),
    SubjectID NUMBER(4) DEFAULT 3,
    Remark VARCHAR2(200),
    IsShow CHAR(1) DEFAULT '1',
    OperateDate DATE DEFAULT SYSDATE
);
-- a chosen course's grades in a subject, as numbers and as shown, with the shares of the usual
-- grade and the exam in the total; ExamRoomRemark (dic_ExamRoomRemark) what the exam room noted
CREATE TABLE jw_Student_AllExamGrade (
    ID NUMBER(10) PRIMARY KEY,
    StuCourseID NUMBER(10) NOT NULL,
    SubjectID NUMBER(10) NOT NULL,
    PeaceTimeGrade NUMBER,
    ExamGrade NUMBER,
    ShowPeaceTimeGrade VARCHAR2(20),
    ShowExamGrade VARCHAR2(20),
    ShowTotalGrade VARCHAR2(20),
    PeacetimeScale NUMBER,
    ExamScale NUMBER,
    ExamRoomRemark VARCHAR2(4) DEFAULT '0'
);
-- a student's requests for a re-check of his grades of a subject, with the grades as they were;
-- ApplyType 1 a request, 2 its cancellation; Status 0 waiting, 1 answered, 2 cancelled
CREATE TABLE jw_Student_AllExamGrade_Check (
    ID NUMBER(10) PRIMARY KEY,
    StuCourseID NUMBER(10) NOT NULL,
    SubjectID NUMBER(10) NOT NULL,
    ApplyType NUMBER(1),
    ApplyMan VARCHAR2(50),
    ApplyReason VARCHAR2(1000),
    ApplyDate DATE DEFAULT SYSDATE,
    ShowPeaceTimeGrade VARCHAR2(20),
    ShowExamGrade VARCHAR2(20),
    ShowTotalGrade VARCHAR2(20),
    AuditMan VARCHAR2(50),
    AuditContent VARCHAR2(1000),
    AuditDate DATE,
    Status CHAR(1) DEFAULT '0'
);
CREATE SEQUENCE jw_Student_AllExamGrade_Check_Seq;

-- the platform's view of the exams: the batches of a course, and a student's bookings
CREATE VIEW LMS_CourseExamBatch AS
SELECT DISTINCT a.BatchID, a.BatchCode, a.BatchName, b.UpbuildCourseID
FROM kw_CourseExam_Batch a JOIN kw_CourseExam_Subject b ON a.BatchID = b.BatchID;
CREATE VIEW Lms_StudentExamBooking AS
SELECT a.BookingExamID, a.StudentCode, b.UpbuildCourseID, b.BatchID, a.SubjectID, a.BookingDate
FROM kw_Stu_BookingExam a JOIN kw_CourseExam_Subject b ON a.SubjectID = b.SubjectID WHERE a.Status = '1';

DELIMITER //
-- the fee of the next exam of a chosen course: none while its free exams last, else the fee of an
-- exam of the student's university (his recruit batch's)
CREATE FUNCTION FUN_ExamFee(p_StudentCode VARCHAR2, p_UpbuildCourseID NUMBER, p_StuCourseID NUMBER) RETURN NUMBER AS
    v_Fee NUMBER;
BEGIN
    SELECT MAX(CASE WHEN a.BookingExamNo < NVL(c.FirstFreeExamNo, 0) THEN 0 ELSE NVL(f.ExamFee, 0) END) INTO v_Fee
    FROM jw_Student_Course a JOIN Student s ON a.StudentCode = s.StudentCode
    JOIN zs_Recruit_Batch r ON s.RecruitBatchID = r.RecruitBatchID
    LEFT JOIN jw_TPlan_CourseInfo c ON a.TeachPlanID = c.TeachPlanID AND a.CourseID = c.CourseID
    LEFT JOIN fy_CExam_Standard f ON f.UniversityCode = r.UniversityCode
    WHERE a.StuCourseID = p_StuCourseID AND a.StudentCode = p_StudentCode AND a.UpbuildCourseID = p_UpbuildCourseID;
    RETURN NVL(v_Fee, 0);
END;
//

-- a student books the subject of an exam batch for a course that he chose: On_Result '1' done (its
-- fee, if any, subtracted from his exam fee account), '0' refused with v_OperateInfo the reason
CREATE PROCEDURE Kw_Stu_Bookingexam_I(V_SubjectID NUMBER, V_StuCourseID NUMBER, V_StudentCode VARCHAR2, V_SiteID NUMBER,
    V_AddType CHAR, V_ConfirmExamNO VARCHAR2, V_BookingMan VARCHAR2, V_BookingManType CHAR, v_SceneID NUMBER,
    v_IP VARCHAR2, On_Result OUT CHAR, v_OperateInfo OUT VARCHAR2) AS
    v_BatchID NUMBER;
    v_Most NUMBER;
    v_UpbuildCourseID NUMBER;
    v_Count NUMBER;
    v_Fee NUMBER;
    v_Remain NUMBER;
    v_ID NUMBER;
BEGIN
    On_Result := '0';
    SELECT MAX(b.BatchID), MAX(b.MaxBookingNo), MAX(a.UpbuildCourseID) INTO v_BatchID, v_Most, v_UpbuildCourseID
    FROM kw_CourseExam_Subject a JOIN kw_CourseExam_Batch b ON a.BatchID = b.BatchID
    WHERE a.SubjectID = V_SubjectID AND SYSDATE BETWEEN b.BookingBTime AND b.BookingETime + INTERVAL 1 DAY;
    IF v_BatchID IS NULL THEN
        v_OperateInfo := '当前不在考试预约时间内';
        RETURN;
    END IF;
    SELECT COUNT(*) INTO v_Count FROM jw_Student_Course
    WHERE StuCourseID = V_StuCourseID AND StudentCode = V_StudentCode AND UpbuildCourseID = v_UpbuildCourseID
      AND CourseStat IN ('01', '02') AND ExamMode = '0';
    IF v_Count = 0 THEN
        v_OperateInfo := '您没有选修该科目的课程，不能预约';
        RETURN;
    END IF;
    SELECT COUNT(*) INTO v_Count FROM kw_Stu_BookingExam WHERE StudentCode = V_StudentCode AND SubjectID = V_SubjectID;
    IF v_Count > 0 THEN
        v_OperateInfo := '该科目已预约';
        RETURN;
    END IF;
    SELECT COUNT(*) INTO v_Count FROM kw_Stu_BookingExam a JOIN kw_CourseExam_Subject b ON a.SubjectID = b.SubjectID
    WHERE a.StudentCode = V_StudentCode AND b.BatchID = v_BatchID;
    IF v_Most IS NOT NULL AND v_Count >= v_Most THEN
        v_OperateInfo := '本批次最多预约' || v_Most || '门，不能再预约';
        RETURN;
    END IF;
    SELECT COUNT(*) INTO v_Count FROM kw_CourseExamBatch_Site a JOIN kw_CourseExam_Site b ON a.SiteID = b.SiteID
    JOIN Student s ON s.LCenterCode = b.GrantLcenter
    WHERE a.BatchID = v_BatchID AND a.SiteID = V_SiteID AND s.StudentCode = V_StudentCode;
    IF v_Count = 0 THEN
        v_OperateInfo := '所选考点不是您的学习中心的考点';
        RETURN;
    END IF;
    v_Fee := FUN_ExamFee(V_StudentCode, v_UpbuildCourseID, V_StuCourseID);
    SELECT NVL(SUM(NVL(Pay, 0) - NVL(Subtract, 0) - NVL(Refundment, 0) + NVL(Withdraw, 0)), 0) INTO v_Remain
    FROM fy_StuAccount_CExam WHERE StudentCode = V_StudentCode;
    IF v_Fee > v_Remain THEN
        v_OperateInfo := '考试费余额不足' || v_Fee || '元，不能预约';
        RETURN;
    END IF;
    v_ID := kw_Stu_BookingExam_Seq.NEXTVAL;
    INSERT INTO kw_Stu_BookingExam (BookingExamID, SubjectID, StuCourseID, StudentCode, SiteID, SceneID, AddType, ConfirmExamNo,
        BookingMan, BookingManType, IP)
    VALUES (v_ID, V_SubjectID, V_StuCourseID, V_StudentCode, V_SiteID, NULLIF(v_SceneID, 0), V_AddType, V_ConfirmExamNO,
        V_BookingMan, V_BookingManType, v_IP);
    UPDATE jw_Student_Course SET BookingExamNo = BookingExamNo + 1 WHERE StuCourseID = V_StuCourseID;
    IF v_Fee > 0 THEN
        INSERT INTO fy_StuAccount_CExam (AccountID, StudentCode, Subtract, RecordID, Remark)
        SELECT NVL(MAX(AccountID), 0) + 1, V_StudentCode, v_Fee, v_ID, '考试预约扣费' FROM fy_StuAccount_CExam;
    END IF;
    On_Result := '1';
    v_OperateInfo := '预约成功';
END;
//

-- a student (or his centre, sUser) calls off his booking while the batch takes bookings: the
-- fee subtracted for it goes back to his exam fee account; ReturnValue 1 done, 0 not
CREATE PROCEDURE Ty_Calloff_Exam(eid NUMBER, stucode VARCHAR2, sUpbuildingCourseID VARCHAR2, sUser VARCHAR2,
    ReturnValue OUT NUMBER) AS
    v_StuCourseID NUMBER;
    v_Fee NUMBER;
BEGIN
    SELECT MAX(a.StuCourseID) INTO v_StuCourseID
    FROM kw_Stu_BookingExam a JOIN kw_CourseExam_Subject b ON a.SubjectID = b.SubjectID
    JOIN kw_CourseExam_Batch c ON b.BatchID = c.BatchID
    WHERE a.BookingExamID = eid AND a.StudentCode = stucode AND b.UpbuildCourseID = sUpbuildingCourseID
      AND SYSDATE BETWEEN c.BookingBTime AND c.BookingETime + INTERVAL 1 DAY;
    IF v_StuCourseID IS NULL THEN
        ReturnValue := 0;
        RETURN;
    END IF;
    SELECT SUM(Subtract) INTO v_Fee FROM fy_StuAccount_CExam WHERE StudentCode = stucode AND RecordID = eid;
    IF v_Fee > 0 THEN
        INSERT INTO fy_StuAccount_CExam (AccountID, StudentCode, Withdraw, RecordID, Remark)
        SELECT NVL(MAX(AccountID), 0) + 1, stucode, v_Fee, eid, '取消考试预约退费' FROM fy_StuAccount_CExam;
    END IF;
    DELETE FROM kw_Stu_BookingExam WHERE BookingExamID = eid;
    UPDATE jw_Student_Course SET BookingExamNo = GREATEST(BookingExamNo - 1, 0) WHERE StuCourseID = v_StuCourseID;
    ReturnValue := 1;
END;
//

-- a student requests a re-check of his grades of a subject (v_ApplyType 1) while its re-check
-- period lasts and no request of his waits, or cancels the request that waits (2): ReturnValue 1
-- done, 0 not
CREATE PROCEDURE jw_Student_AllExamGradeCheckIU(V_ID NUMBER, V_StuCourseID NUMBER, v_SubjectID NUMBER, v_ApplyType NUMBER,
    v_ApplyMan VARCHAR2, V_ApplyReason VARCHAR2, v_AuditMan VARCHAR2, v_AuditContent CHAR, v_Status NUMBER,
    ReturnValue OUT NUMBER) AS
    v_Count NUMBER;
BEGIN
    ReturnValue := 0;
    IF v_ApplyType = 2 THEN
        UPDATE jw_Student_AllExamGrade_Check SET Status = '2', AuditMan = v_AuditMan, AuditContent = v_AuditContent, AuditDate = SYSDATE
        WHERE StuCourseID = V_StuCourseID AND SubjectID = v_SubjectID AND Status = '0';
        IF SQL%ROWCOUNT > 0 THEN
            ReturnValue := 1;
        END IF;
        RETURN;
    END IF;
    SELECT COUNT(*) INTO v_Count FROM jw_Student_AllExamGrade_Check
    WHERE StuCourseID = V_StuCourseID AND SubjectID = v_SubjectID AND Status = '0';
    IF v_Count > 0 THEN
        RETURN;
    END IF;
    INSERT INTO jw_Student_AllExamGrade_Check (ID, StuCourseID, SubjectID, ApplyType, ApplyMan, ApplyReason,
        ShowPeaceTimeGrade, ShowExamGrade, ShowTotalGrade, Status)
    SELECT jw_Student_AllExamGrade_Check_Seq.NEXTVAL, a.StuCourseID, a.SubjectID, v_ApplyType, v_ApplyMan, V_ApplyReason,
        a.ShowPeaceTimeGrade, a.ShowExamGrade, a.ShowTotalGrade, NVL(v_Status, 0)
    FROM jw_Student_AllExamGrade a JOIN kw_CourseExam_Subject b ON a.SubjectID = b.SubjectID
    WHERE a.StuCourseID = V_StuCourseID AND a.SubjectID = v_SubjectID
      AND SYSDATE BETWEEN b.ExamCheckBeginTime AND b.ExamCheckEndTime + INTERVAL 1 DAY;
    IF SQL%ROWCOUNT > 0 THEN
        ReturnValue := 1;
    END IF;
END;
//
DELIMITER ;
