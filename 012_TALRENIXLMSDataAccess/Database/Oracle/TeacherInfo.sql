-- src/Oracle/TeacherInfo (TeacherInfoDataAccess): a teacher's record and password. The teacher
-- (jc_TeacherInfo) stands in Oracle.sql.

DELIMITER //
-- a teacher's new password (already encrypted): retcode 0 done, 2 failed with errbuff the reason
CREATE PROCEDURE jc_teacher_ChangePassword(errbuff OUT VARCHAR2, retcode OUT NUMBER, v_UserId NUMBER, v_Password VARCHAR2) AS
BEGIN
    UPDATE jc_TeacherInfo SET Password = v_Password WHERE UserID = v_UserId;
    IF SQL%ROWCOUNT = 0 THEN
        retcode := 2;
        errbuff := '教师' || v_UserId || '不存在';
        RETURN;
    END IF;
    retcode := 0;
END;
//
DELIMITER ;

-- the dictionaries of a teacher's record: health, education, degree, and where he comes from
CREATE TABLE dic_Health (HealthCode VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));
CREATE TABLE dic_Education (EducationCode VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));
CREATE TABLE dic_Degree (DegreeCode VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));
CREATE TABLE dic_TeacherSource (TeacherSource VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));
