-- src/Oracle/UnitExamExemption (UnitExamExemption): the exemptions from the unified exams: the
-- unified exam subjects (a course of a university takes one when jw_Course.IsUnitExam is '1'), the
-- reasons of an exemption and the subjects and courses that each serves, the batches of the
-- applications (the universities and their application periods, the recruit batches), the
-- students' applications with their audits, the provinces of the certificates and the kinds of
-- uploaded files; the package pkg_jw_UnitExamVoid_Student that takes the applications, handing
-- back those that it refused with the reason (信息) as its REF CURSOR p_Result.

CREATE TABLE jw_UnionExam_Subject (UnionExamSubjectID NUMBER(10) PRIMARY KEY, UnionExamSubjectName VARCHAR2(100) NOT NULL);
-- Status 1 in use; IsNeedProvince 1 when the reason is a certificate of a province
CREATE TABLE jw_UnitExamVoidReason (
    UnitExamVoidReasonID NUMBER(10) PRIMARY KEY,
    UnitExamVoidReasonCode VARCHAR2(20) NOT NULL,
    UnitExamVoidReasonName VARCHAR2(200) NOT NULL,
    Status CHAR(1) DEFAULT '1',
    IsNeedProvince CHAR(1) DEFAULT '0',
    Remark VARCHAR2(500),
    CreateMan VARCHAR2(50),
    CreateDate DATE DEFAULT SYSDATE,
    Operator VARCHAR2(50),
    OperateDate DATE
);
CREATE TABLE Jw_UnoinExamSubject_Reason (
    UnionExamSubjectID NUMBER(10) NOT NULL,
    UnitExamVoidReasonID NUMBER(10) NOT NULL,
    PRIMARY KEY (UnionExamSubjectID, UnitExamVoidReasonID)
);
CREATE TABLE jw_UnitExamVoidReason_Course (
    UnitExamVoidReasonID NUMBER(10) NOT NULL,
    CourseID NUMBER(10) NOT NULL,
    PRIMARY KEY (UnitExamVoidReasonID, CourseID)
);
CREATE TABLE jw_UnitExamVoidBatch (BatchID NUMBER(10) PRIMARY KEY, BatchCode VARCHAR2(20) NOT NULL, BatchName VARCHAR2(100));
CREATE TABLE jw_UnitExamVoidBatch_Uni (
    BatchID NUMBER(10) NOT NULL,
    UniversityCode VARCHAR2(20) NOT NULL,
    ApplyBeginTime DATE,
    ApplyEndTime DATE,
    PRIMARY KEY (BatchID, UniversityCode)
);
CREATE TABLE jw_UnitExamVoidBatch_Rec (BatchID NUMBER(10) NOT NULL, RecruitBatchID NUMBER(10) NOT NULL, PRIMARY KEY (BatchID, RecruitBatchID));
CREATE TABLE dic_DJZS_Province (ProvinceCode VARCHAR2(10) PRIMARY KEY, ProvinceName VARCHAR2(50) NOT NULL);
-- a student's application of a batch for a course's unified exam subject; the audits of the
-- university, the exam office, the papers and the last one: 0 waiting, 1 passed, 2 refused
CREATE TABLE jw_UnitExamVoid_Student (
    ID NUMBER(10) PRIMARY KEY,
    BatchID NUMBER(10) NOT NULL,
    StudentCode VARCHAR2(20) NOT NULL,
    CourseID NUMBER(10) NOT NULL,
    UnionExamSubjectID NUMBER(10),
    UnitExamVoidReasonID NUMBER(10) NOT NULL,
    ProvinceCode VARCHAR2(10),
    ProvinceName VARCHAR2(50),
    CertificateNo VARCHAR2(50),
    Remark VARCHAR2(500),
    ApplyDate DATE DEFAULT SYSDATE,
    Operator VARCHAR2(50),
    Role VARCHAR2(4),
    UniAuditStatus CHAR(1) DEFAULT '0',
    EAuditStatus CHAR(1) DEFAULT '0',
    PaperAuditStatus CHAR(1) DEFAULT '0',
    FinalAuditStatus CHAR(1) DEFAULT '0'
);
CREATE SEQUENCE jw_UnitExamVoid_Student_Seq;
-- the kinds of file that a student uploads (jw_FileUpload.FileType, in lower case)
CREATE TABLE dic_FileUpload (FileType VARCHAR2(20) PRIMARY KEY, Name VARCHAR2(50));
-- the administrators, by login name
CREATE TABLE jc_SuperAdmin (LoginName VARCHAR2(50) PRIMARY KEY, Name VARCHAR2(50));

DELIMITER //
CREATE PACKAGE pkg_jw_UnitExamVoid_Student AS
    PROCEDURE UnitExamVoid_Student_apply(p_BatchID NUMBER, p_StudentCodes VARCHAR2, p_universitycode VARCHAR2,
        p_lcentercode VARCHAR2, p_lcentername VARCHAR2, p_recruitbatchid VARCHAR2, p_entrancetype VARCHAR2,
        p_levelid VARCHAR2, p_specialityid VARCHAR2, p_realname VARCHAR2, p_maxdegree VARCHAR2, p_birthdate VARCHAR2,
        p_certificateno VARCHAR2, p_universitystuno VARCHAR2, p_subjects VARCHAR2, p_unitexamvoidreasonids VARCHAR2,
        p_remark VARCHAR2, p_operator VARCHAR2, p_role VARCHAR2, p_provinceCodes VARCHAR2);
END;
//
CREATE PACKAGE BODY pkg_jw_UnitExamVoid_Student AS
    -- the n-th item (from 1) of a list with commas between its items
    FUNCTION item(p_List VARCHAR2, p_N NUMBER) RETURN VARCHAR2 AS
    BEGIN
        RETURN NULLIF(TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(p_List, ',', p_N), ',', -1)), '');
    END;

    -- the students of the codes given (commas between them), or of the selection that the other
    -- values make (his university and plan those of his recruit batch, level and speciality), apply
    -- for each unified exam subject of p_subjects, with the reason and the province (0 none) at the
    -- same place of p_unitexamvoidreasonids and p_provinceCodes, for the course of the teaching plan
    -- that takes the subject; each refusal goes with its reason into
    -- UnitExamVoid_Refused, which is handed back as p_Result
    PROCEDURE UnitExamVoid_Student_apply(p_BatchID NUMBER, p_StudentCodes VARCHAR2, p_universitycode VARCHAR2,
        p_lcentercode VARCHAR2, p_lcentername VARCHAR2, p_recruitbatchid VARCHAR2, p_entrancetype VARCHAR2,
        p_levelid VARCHAR2, p_specialityid VARCHAR2, p_realname VARCHAR2, p_maxdegree VARCHAR2, p_birthdate VARCHAR2,
        p_certificateno VARCHAR2, p_universitystuno VARCHAR2, p_subjects VARCHAR2, p_unitexamvoidreasonids VARCHAR2,
        p_remark VARCHAR2, p_operator VARCHAR2, p_role VARCHAR2, p_provinceCodes VARCHAR2) AS
        v_Open NUMBER;
        v_Subject NUMBER;
        v_Reason NUMBER;
        v_Province VARCHAR2(10);
        v_CourseID NUMBER;
        v_Count NUMBER;
        v_NeedProvince CHAR(1);
        v_Refusal VARCHAR2(200);
    BEGIN
        CREATE TEMPORARY TABLE IF NOT EXISTS UnitExamVoid_Refused (StudentCode VARCHAR2(20), RealName VARCHAR2(50), Info VARCHAR2(200));
        DELETE FROM UnitExamVoid_Refused;
        FOR s IN (SELECT a.StudentCode, r.UniversityCode, a.RecruitBatchID, t.TeachPlanID, b.RealName FROM Student a
                  JOIN StudentBaseInfo b ON a.OpenStuNo = b.OpenStuNo
                  JOIN zs_Recruit_Batch r ON a.RecruitBatchID = r.RecruitBatchID
                  LEFT JOIN jw_TeachPlan_Info t ON t.RecruitBatchID = a.RecruitBatchID AND t.LevelID = a.LevelID
                      AND t.SpecialityID = a.SpecialityID
                  WHERE INSTR(',' || p_StudentCodes || ',', ',' || a.StudentCode || ',') > 0
                     OR (p_StudentCodes IS NULL AND r.UniversityCode = p_universitycode
                         AND (p_lcentercode IS NULL OR a.LCenterCode = p_lcentercode)
                         AND (p_recruitbatchid IS NULL OR a.RecruitBatchID = p_recruitbatchid)
                         AND (p_levelid IS NULL OR a.LevelID = p_levelid)
                         AND (p_specialityid IS NULL OR a.SpecialityID = p_specialityid)
                         AND (p_universitystuno IS NULL OR a.UniversityStuNo = p_universitystuno))) LOOP
            SELECT COUNT(*) INTO v_Open FROM jw_UnitExamVoidBatch_Uni u JOIN jw_UnitExamVoidBatch_Rec r ON u.BatchID = r.BatchID
            WHERE u.BatchID = p_BatchID AND u.UniversityCode = s.UniversityCode AND r.RecruitBatchID = s.RecruitBatchID
              AND SYSDATE BETWEEN u.ApplyBeginTime AND u.ApplyEndTime + INTERVAL 1 DAY;
            FOR v_N IN 1 .. NVL(LENGTH(p_subjects) - LENGTH(REPLACE(p_subjects, ',', '')) + 1, 0) LOOP
                v_Subject := item(p_subjects, v_N);
                v_Reason := item(p_unitexamvoidreasonids, v_N);
                v_Province := NULLIF(item(p_provinceCodes, v_N), '0');
                v_Refusal := NULL;
                SELECT MAX(c.CourseID) INTO v_CourseID FROM jw_Course c JOIN jw_TPlan_CourseInfo t ON c.CourseID = t.CourseID
                WHERE t.TeachPlanID = s.TeachPlanID AND c.UnionExamSubjectID = v_Subject AND c.IsUnitExam = '1';
                SELECT MAX(r.IsNeedProvince) INTO v_NeedProvince FROM Jw_UnoinExamSubject_Reason x
                JOIN jw_UnitExamVoidReason r ON x.UnitExamVoidReasonID = r.UnitExamVoidReasonID
                WHERE x.UnionExamSubjectID = v_Subject AND x.UnitExamVoidReasonID = v_Reason AND r.Status = '1';
                IF v_Open = 0 THEN
                    v_Refusal := '不在统考免考批次的申请期内';
                ELSIF v_CourseID IS NULL THEN
                    v_Refusal := '教学计划中没有该统考科目的课程';
                ELSIF v_NeedProvince IS NULL THEN
                    v_Refusal := '该统考科目不能以此原因免考';
                ELSIF v_NeedProvince = '1' AND v_Province IS NULL THEN
                    v_Refusal := '请选择等级证书省份';
                ELSE
                    SELECT COUNT(*) INTO v_Count FROM jw_UnitExamVoid_Student
                    WHERE BatchID = p_BatchID AND StudentCode = s.StudentCode AND UnionExamSubjectID = v_Subject;
                    IF v_Count > 0 THEN
                        v_Refusal := '已申请该统考科目的免考';
                    END IF;
                END IF;
                IF v_Refusal IS NULL THEN
                    INSERT INTO jw_UnitExamVoid_Student (ID, BatchID, StudentCode, CourseID, UnionExamSubjectID, UnitExamVoidReasonID,
                        ProvinceCode, ProvinceName, CertificateNo, Remark, Operator, Role)
                    SELECT jw_UnitExamVoid_Student_Seq.NEXTVAL, p_BatchID, s.StudentCode, v_CourseID, v_Subject, v_Reason,
                        v_Province, (SELECT ProvinceName FROM dic_DJZS_Province WHERE ProvinceCode = v_Province), p_certificateno,
                        p_remark, p_operator, p_role FROM DUAL;
                ELSE
                    INSERT INTO UnitExamVoid_Refused (StudentCode, RealName, Info) VALUES (s.StudentCode, s.RealName, v_Refusal);
                END IF;
            END LOOP;
        END LOOP;
        SELECT StudentCode 学号, RealName 姓名, Info 信息 FROM UnitExamVoid_Refused;
    END;
END;
//
DELIMITER ;
