-- src/Oracle/StudentCourse (StudentSelectCourseDataAccess): a student's course selection: the ways
-- and periods of selection of his recruit batch, the terms, exam types and prerequisites of his
-- teaching plan, his applications for a preference and for exemptions of a course, what he chose,
-- finished and failed, and the procedures that choose, drop and apply. The student, his courses and
-- fees stand in Oracle.sql; the textbooks that FUN_TeachMaterialRecordToOne names in
-- StudentQuery.sql.

-- how a centre's students of a recruit batch choose their courses: SelCourseType 0 by themselves,
-- 1 by the centre only, 2 both
CREATE TABLE jw_Student_SelectCouType (
    RecruitBatchID NUMBER(10) NOT NULL,
    LCenterCode VARCHAR2(20) NOT NULL,
    SelCourseType CHAR(1) NOT NULL,
    PRIMARY KEY (RecruitBatchID, LCenterCode)
);
-- the selection periods of a recruit batch (ChooseType 1 and 3 the students', 2 the centres');
-- EndTime is the last day
CREATE TABLE jw_ChooseCourseTime (
    ChooseTimeID NUMBER(10) PRIMARY KEY,
    RecruitBatchID NUMBER(10) NOT NULL,
    ChooseType NUMBER(1) NOT NULL,
    BeginTime DATE NOT NULL,
    EndTime DATE NOT NULL
);
-- the terms of a teaching plan
CREATE TABLE jw_TeachPlan_Term (
    TeachPlanID NUMBER(10) NOT NULL,
    Term NUMBER(4) NOT NULL,
    TermBeginTime DATE,
    TermEndTime DATE,
    Remark VARCHAR2(500),
    PRIMARY KEY (TeachPlanID, Term)
);
-- the ways of examination of a course (jw_TPlan_CourseInfo.ExamModeCode)
CREATE TABLE dic_Exam_Type (ExamType VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));
-- the courses of a teaching plan that a course of it needs first
CREATE TABLE jw_TPlan_CourseAhead (
    TeachPlanID NUMBER(10) NOT NULL,
    CourseID NUMBER(10) NOT NULL,
    AheadCourseID NUMBER(10) NOT NULL,
    PRIMARY KEY (TeachPlanID, CourseID, AheadCourseID)
);
-- a student's applications for a preference: PreferenceType 1 credits (after
-- PreferenceRequiredCredit credits chosen, PreferenceCredit credits free), 2 tuition
-- (PreferenceTuition a credit); the rule is his recruit plan's at the time; Status 0 waiting, 1
-- passed, 2 refused
CREATE TABLE Jw_Student_PreferenceApply (
    ApplyID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    ApplyType NUMBER(2),
    PreferenceType CHAR(1) NOT NULL,
    PreferenceRequiredCredit NUMBER,
    PreferenceCredit NUMBER,
    PreferenceTuition NUMBER,
    UploadFile VARCHAR2(200),
    ApplyMan VARCHAR2(50),
    ApplyReason VARCHAR2(1000),
    ApplyDate DATE DEFAULT SYSDATE,
    AuditMan VARCHAR2(50),
    AuditContent VARCHAR2(1000),
    AuditDate DATE,
    Status CHAR(1) DEFAULT '0'
);
CREATE SEQUENCE Jw_Student_PreferenceApply_Seq;
-- a student's application to be exempted from studying (ApplyType 1, StudyCouMode 05 until it
-- passes as 04), to have a course substituted (2, 03 until it passes as 02) or to be exempted
-- from its exam (3, ExamMode 1 until it passes as 2): the reason and the file that he gave
CREATE TABLE jw_StuCourse_AvoidApply (
    StuCourseID NUMBER(10) PRIMARY KEY,
    ApplyType NUMBER(1) NOT NULL,
    ApplyReason VARCHAR2(1000),
    UploadFile VARCHAR2(200),
    ApplyDate DATE DEFAULT SYSDATE
);

DELIMITER //
-- the names of the textbooks of a course (as it is built), in one text
CREATE FUNCTION FUN_TeachMaterialRecordToOne(p_UpbuildCourseID NUMBER) RETURN VARCHAR2 AS
    v_Names VARCHAR2(2000);
BEGIN
    SELECT GROUP_CONCAT(b.Name ORDER BY b.Name SEPARATOR '，') INTO v_Names
    FROM jw_Course_Material a JOIN bk_TeachMaterial b ON a.MaterialID = b.MaterialID
    WHERE a.UpbuildCourseID = p_UpbuildCourseID AND b.IsClose = '0';
    RETURN v_Names;
END;
//
-- the names of the courses that a course of a teaching plan needs first, in one text
CREATE FUNCTION FUN_CourseAheadToOne(p_TeachPlanID NUMBER, p_CourseID NUMBER) RETURN VARCHAR2 AS
    v_Names VARCHAR2(2000);
BEGIN
    SELECT GROUP_CONCAT(b.Name ORDER BY b.Name SEPARATOR '，') INTO v_Names
    FROM jw_TPlan_CourseAhead a JOIN jw_Course b ON a.AheadCourseID = b.CourseID
    WHERE a.TeachPlanID = p_TeachPlanID AND a.CourseID = p_CourseID;
    RETURN v_Names;
END;
//
-- the fee of a course of a student's plan: its credits times his own fee of the course, else his
-- fee per credit
CREATE FUNCTION FUN_StudentCourseFee(p_StudentCode VARCHAR2, p_TeachPlanID NUMBER, p_CourseID NUMBER) RETURN NUMBER AS
    v_Fee NUMBER;
BEGIN
    SELECT MAX(c.CreditHour * NVL(s.Tuition, t.FactTuition)) INTO v_Fee
    FROM jw_TPlan_CourseInfo c
    LEFT JOIN zs_Student_SpecialCouFee s ON s.StudentCode = p_StudentCode AND s.CourseID = c.CourseID
    LEFT JOIN zs_Student_Tuition t ON t.StudentCode = p_StudentCode
    WHERE c.TeachPlanID = p_TeachPlanID AND c.CourseID = p_CourseID;
    RETURN NVL(v_Fee, 0);
END;
//
-- what is left of a student's tuition account, less the fees of his courses not yet subtracted
CREATE FUNCTION FUN_StudentRemainTuition(p_StudentCode VARCHAR2) RETURN NUMBER AS
    v_Sum NUMBER;
    v_Wait NUMBER;
BEGIN
    SELECT SUM(NVL(Pay, 0) + NVL(Withdraw, 0) - NVL(Subtract, 0) - NVL(Refundment, 0)) INTO v_Sum
    FROM fy_StuAccount_Tuition WHERE StudentCode = p_StudentCode;
    SELECT SUM(ChooseCourseFee) INTO v_Wait FROM jw_Student_Course
    WHERE StudentCode = p_StudentCode AND SubtractFeeFlag = 0 AND LOWER(NeedCharge) = 'y';
    RETURN NVL(v_Sum, 0) - NVL(v_Wait, 0);
END;
//

-- a student chooses a course of his plan (StudyCouMode 06 freely, 07 a makeup, free of charge):
-- v_OperateInfo '1' done, else why not: he is not studying, no selection period is open for his
-- recruit batch, the course is not in the plan, he has it already, he has as many courses as the
-- plan allows at once, or his tuition does not cover its fee
CREATE PROCEDURE Jw_Stucourse_I(v_StudentCode VARCHAR2, v_CourseID NUMBER, v_UpbuildCourseID NUMBER, v_TeachPlanID NUMBER,
    v_NeedCharge CHAR, v_ChooseMan VARCHAR2, v_ChooseManType CHAR, v_UniversityCode VARCHAR2, v_StudyCouMode VARCHAR2,
    v_choosedate DATE, v_OperateInfo OUT VARCHAR2) AS
    v_Count NUMBER;
    v_Most NUMBER;
    v_Fee NUMBER := 0;
BEGIN
    SELECT COUNT(*) INTO v_Count FROM Student WHERE StudentCode = v_StudentCode AND StudentStyle IN ('01', '02', '03');
    IF v_Count = 0 THEN
        v_OperateInfo := '您目前不在籍，不能选课';
        RETURN;
    END IF;
    SELECT COUNT(*) INTO v_Count FROM Student a JOIN jw_ChooseCourseTime b ON a.RecruitBatchID = b.RecruitBatchID
    WHERE a.StudentCode = v_StudentCode AND b.ChooseType IN (1, 3)
      AND SYSDATE BETWEEN b.BeginTime AND b.EndTime + INTERVAL 1 DAY;
    IF v_Count = 0 THEN
        v_OperateInfo := '当前非选课期，不能进行选课';
        RETURN;
    END IF;
    SELECT COUNT(*) INTO v_Count FROM jw_TPlan_CourseInfo WHERE TeachPlanID = v_TeachPlanID AND CourseID = v_CourseID;
    IF v_Count = 0 THEN
        v_OperateInfo := '该课程不在您的教学计划中';
        RETURN;
    END IF;
    SELECT COUNT(*) INTO v_Count FROM jw_Student_Course
    WHERE StudentCode = v_StudentCode AND CourseID = v_CourseID AND CourseStat <> '03';
    IF v_Count > 0 THEN
        v_OperateInfo := '该课程已选，不能重复选课';
        RETURN;
    END IF;
    SELECT MAX(OnceMostCou) INTO v_Most FROM jw_TeachPlan_Info WHERE TeachPlanID = v_TeachPlanID;
    SELECT COUNT(*) INTO v_Count FROM jw_Student_Course
    WHERE StudentCode = v_StudentCode AND IsClose = 'N' AND CourseStat = '01' AND StudyCouMode IN ('01', '06', '07')
      AND BookingExamNo = 0;
    IF v_Most IS NOT NULL AND v_Count >= v_Most THEN
        v_OperateInfo := '您在修的课程已达到' || v_Most || '门，不能再选课';
        RETURN;
    END IF;
    IF UPPER(v_NeedCharge) = 'Y' THEN
        v_Fee := FUN_StudentCourseFee(v_StudentCode, v_TeachPlanID, v_CourseID);
        IF v_Fee > FUN_StudentRemainTuition(v_StudentCode) THEN
            v_OperateInfo := '您的学费余额不足' || v_Fee || '元，不能选课';
            RETURN;
        END IF;
    END IF;
    SELECT COUNT(*) INTO v_Count FROM jw_Student_Course WHERE StudentCode = v_StudentCode AND CourseID = v_CourseID;
    INSERT INTO jw_Student_Course (StuCourseID, StudentCode, TeachPlanID, CourseID, UpbuildCourseID, ChooseDate, ChooseNo,
        CourseStat, ExamMode, BookingExamNo, ChooseCourseFee, SubtractFeeFlag, NeedCharge, BeginStudyTime, StudyCouMode,
        IsClose, ChooseMan, ChooseManType)
    VALUES (jw_Student_Course_Seq.NEXTVAL, v_StudentCode, v_TeachPlanID, v_CourseID, v_UpbuildCourseID,
        NVL(v_choosedate, SYSDATE), v_Count + 1, '01', '0', 0, v_Fee, 0, UPPER(v_NeedCharge), SYSDATE, v_StudyCouMode, 'N',
        v_ChooseMan, v_ChooseManType);
    v_OperateInfo := '1';
END;
//

-- a student drops a course that he is studying, has not booked an exam of, and chose in the
-- selection period that is open: ReturnValue 1 done (a fee already subtracted goes back to his
-- tuition account), 0 not
CREATE PROCEDURE jw_Student_Course_D(v_StuCourseID NUMBER, v_Operator VARCHAR2, v_OperatorType VARCHAR2,
    v_initialip VARCHAR2, ReturnValue OUT NUMBER) AS
    v_Count NUMBER;
    v_StudentCode VARCHAR2(20);
    v_Fee NUMBER;
BEGIN
    SELECT COUNT(*), MAX(a.StudentCode), MAX(CASE WHEN a.SubtractFeeFlag = 1 THEN a.ChooseCourseFee END)
    INTO v_Count, v_StudentCode, v_Fee
    FROM jw_Student_Course a JOIN Student s ON a.StudentCode = s.StudentCode
    JOIN jw_ChooseCourseTime t ON t.RecruitBatchID = s.RecruitBatchID AND t.ChooseType IN (1, 3)
    WHERE a.StuCourseID = v_StuCourseID AND a.CourseStat = '01' AND a.BookingExamNo = 0
      AND SYSDATE BETWEEN t.BeginTime AND t.EndTime + INTERVAL 1 DAY
      AND a.ChooseDate BETWEEN t.BeginTime AND t.EndTime + INTERVAL 1 DAY;
    IF v_Count = 0 THEN
        ReturnValue := 0;
        RETURN;
    END IF;
    IF v_Fee > 0 THEN
        INSERT INTO fy_StuAccount_Tuition (AccountID, StudentCode, Withdraw, Remark)
        SELECT NVL(MAX(AccountID), 0) + 1, v_StudentCode, v_Fee, '退选课程退费' FROM fy_StuAccount_Tuition;
    END IF;
    DELETE FROM jw_StuCourse_AvoidApply WHERE StuCourseID = v_StuCourseID;
    DELETE FROM jw_Student_Course WHERE StuCourseID = v_StuCourseID;
    ReturnValue := 1;
END;
//

-- a student applies to be exempted from studying a course of his plan (v_ApplyType 1), to have it
-- substituted (2) or to be exempted from its exam (3), while his university takes such
-- applications (jc_UniversityState, States as v_ApplyType): the course is chosen in the study way
-- of the application (v_StudyCouMode), waiting for the audit; v_OperateInfo '1' done, else why not
CREATE PROCEDURE Jw_StuCourseAvoid_I(v_StudentCode VARCHAR2, v_ApplyType NUMBER, v_CourseID NUMBER,
    v_UpbuildCourseID NUMBER, v_TeachPlanID NUMBER, v_NeedCharge CHAR, v_ChooseMan VARCHAR2, v_ChooseManType CHAR,
    v_UniversityCode VARCHAR2, v_StudyCouMode VARCHAR2, v_ApplyReason VARCHAR2, v_UploadFile VARCHAR2,
    v_OperateInfo OUT VARCHAR2) AS
    v_Count NUMBER;
    v_Fee NUMBER := 0;
    v_ID NUMBER;
BEGIN
    SELECT COUNT(*) INTO v_Count FROM jc_UniversityState
    WHERE UniversityCode = v_UniversityCode AND States = v_ApplyType AND StStates = '1';
    IF v_Count = 0 THEN
        v_OperateInfo := '学校尚未开放此项申请';
        RETURN;
    END IF;
    SELECT COUNT(*) INTO v_Count FROM jw_TPlan_CourseInfo WHERE TeachPlanID = v_TeachPlanID AND CourseID = v_CourseID;
    IF v_Count = 0 THEN
        v_OperateInfo := '该课程不在您的教学计划中';
        RETURN;
    END IF;
    SELECT COUNT(*) INTO v_Count FROM jw_Student_Course
    WHERE StudentCode = v_StudentCode AND CourseID = v_CourseID AND CourseStat <> '03';
    IF v_Count > 0 THEN
        v_OperateInfo := '该课程已选或已申请，不能重复申请';
        RETURN;
    END IF;
    IF UPPER(v_NeedCharge) = 'Y' THEN
        v_Fee := FUN_StudentCourseFee(v_StudentCode, v_TeachPlanID, v_CourseID);
        IF v_Fee > FUN_StudentRemainTuition(v_StudentCode) THEN
            v_OperateInfo := '您的学费余额不足' || v_Fee || '元，不能申请';
            RETURN;
        END IF;
    END IF;
    v_ID := jw_Student_Course_Seq.NEXTVAL;
    SELECT COUNT(*) INTO v_Count FROM jw_Student_Course WHERE StudentCode = v_StudentCode AND CourseID = v_CourseID;
    INSERT INTO jw_Student_Course (StuCourseID, StudentCode, TeachPlanID, CourseID, UpbuildCourseID, ChooseDate, ChooseNo,
        CourseStat, ExamMode, BookingExamNo, ChooseCourseFee, SubtractFeeFlag, NeedCharge, BeginStudyTime, StudyCouMode,
        IsClose, ChooseMan, ChooseManType)
    VALUES (v_ID, v_StudentCode, v_TeachPlanID, v_CourseID, v_UpbuildCourseID, SYSDATE, v_Count + 1, '01',
        CASE WHEN v_ApplyType = 3 THEN '1' ELSE '0' END, 0, v_Fee, 0, UPPER(v_NeedCharge), SYSDATE, v_StudyCouMode, 'N',
        v_ChooseMan, v_ChooseManType);
    INSERT INTO jw_StuCourse_AvoidApply (StuCourseID, ApplyType, ApplyReason, UploadFile) VALUES (v_ID, v_ApplyType, v_ApplyReason, v_UploadFile);
    v_OperateInfo := '1';
END;
//
DELIMITER ;
