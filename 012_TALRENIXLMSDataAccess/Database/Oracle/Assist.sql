-- src/Oracle/Assist (Assist): the assistance that partners give the students of a course (an
-- activity of some universities and centres, none named: all), the centres that take it on
-- (jw_Assist_Apply) with their files, the levels of opinion and what students think of it.

-- IsDisplayStudent 1 shown to the students
CREATE TABLE jw_Assist (
    AssistID NUMBER(10) PRIMARY KEY,
    AssistName VARCHAR2(200) NOT NULL,
    AssistDescript CLOB,
    FileName VARCHAR2(200),
    FilePath VARCHAR2(200),
    IsDisplayStudent NUMBER(1) DEFAULT 1
);
CREATE TABLE jw_Assist_University (AssistID NUMBER(10) NOT NULL, UniversityCode VARCHAR2(20) NOT NULL, PRIMARY KEY (AssistID, UniversityCode));
CREATE TABLE jw_Assist_Lcenter (
    AssistID NUMBER(10) NOT NULL,
    UniversityCode VARCHAR2(20) NOT NULL,
    LcenterCode VARCHAR2(20) NOT NULL,
    PRIMARY KEY (AssistID, UniversityCode, LcenterCode)
);
CREATE TABLE jw_Assist_Upbuildcou (AssistID NUMBER(10) NOT NULL, UpbuildCourseID NUMBER(10) NOT NULL, PRIMARY KEY (AssistID, UpbuildCourseID));
CREATE TABLE jw_Assist_Apply (
    AssistApplyID NUMBER(10) PRIMARY KEY,
    AssistID NUMBER(10) NOT NULL,
    UniversityCode VARCHAR2(20),
    LcenterCode VARCHAR2(20) NOT NULL,
    IsDisplayStudent NUMBER(1) DEFAULT 1
);
CREATE TABLE jw_AssistFileAgent (
    FileID NUMBER(10) PRIMARY KEY,
    AssistApplyID NUMBER(10) NOT NULL,
    FileName VARCHAR2(200),
    FilePath VARCHAR2(200)
);
CREATE TABLE dic_Opinion (OpinionLevel VARCHAR2(4) PRIMARY KEY, OpinionName VARCHAR2(50) NOT NULL);
CREATE TABLE jw_Assist_StudentOpinion (
    StudentCode VARCHAR2(20) NOT NULL,
    AssistID NUMBER(10) NOT NULL,
    AssistApplyID VARCHAR2(20),
    OpinionLevel VARCHAR2(4),
    OpinionContent VARCHAR2(2000),
    OpinionDate DATE DEFAULT SYSDATE
);

DELIMITER //
-- a student's opinion of an assistance (taken on by his centre, v_assistapplyid), again: his new one
CREATE PROCEDURE proc_jw_assist_studentopinion(v_studentcode VARCHAR2, v_assistid NUMBER, v_assistapplyid VARCHAR2,
    v_opinionlevel VARCHAR2, v_opinioncontent VARCHAR2) AS
BEGIN
    UPDATE jw_Assist_StudentOpinion SET OpinionLevel = NULLIF(v_opinionlevel, '0'), OpinionContent = v_opinioncontent,
        OpinionDate = SYSDATE
    WHERE StudentCode = v_studentcode AND AssistID = v_assistid AND NVL(AssistApplyID, '-') = NVL(v_assistapplyid, '-');
    IF SQL%ROWCOUNT = 0 THEN
        INSERT INTO jw_Assist_StudentOpinion (StudentCode, AssistID, AssistApplyID, OpinionLevel, OpinionContent)
        VALUES (v_studentcode, v_assistid, v_assistapplyid, NULLIF(v_opinionlevel, '0'), v_opinioncontent);
    END IF;
END;
//
DELIMITER ;
