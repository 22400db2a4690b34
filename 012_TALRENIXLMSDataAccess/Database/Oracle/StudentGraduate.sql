-- src/Oracle/StudentGraduate (StudentDegreeDataAccess, ...): graduation and degrees. The degree
-- application: a university's degree batches, the degree conditions of a teaching plan and status
-- batch, the students' applications, and the package pkg_dem_apply that adds and cancels them,
-- handing back the students that it refused, with the reason, as its REF CURSOR o_Result.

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
            FOR s IN (SELECT StudentCode, TeachPlanID, StatusBatchID, RecruitBatchID, LevelID, SpecialityID FROM Student
                      WHERE UniversityCode = p_universitycode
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
