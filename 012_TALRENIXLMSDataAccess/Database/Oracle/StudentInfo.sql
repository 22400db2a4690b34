-- src/Oracle/StudentInfo (StudentInfoDataAccess, StudentStudyStatusDataAccess): a student's record,
-- personal information, account and password, his registration for the academic year and his
-- applications to change his record (level, speciality, learning centre, leaving, ...), with what
-- they check: fees handed in, subtracted or special, the refund rates of leaving, the study types
-- of the centres. The student, his courses and fees stand in Oracle.sql.

-- the academic years of a university and their registration periods, and the students registered
CREATE TABLE jw_AcademicYear (
    AcademicID NUMBER(10) PRIMARY KEY,
    UniversityCode VARCHAR2(20) NOT NULL,
    YearCode VARCHAR2(20) NOT NULL,
    YearName VARCHAR2(100),
    RegBTime DATE,
    RegETime DATE
);
CREATE TABLE jw_StuAcademicYear_Reg (
    StudentCode VARCHAR2(20) NOT NULL,
    AcademicID NUMBER(10) NOT NULL,
    UniversityCode VARCHAR2(20),
    Remark VARCHAR2(500),
    RegDate DATE DEFAULT SYSDATE,
    PRIMARY KEY (StudentCode, AcademicID)
);
-- the kinds of change of a record: 01 leaving, 04 suspension, 08 learning centre, 09 speciality,
-- 11 becoming formal, 15 level
CREATE TABLE dic_StuStatus_ChangeType (ChangeType VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));
-- the share of a course's fee refunded on leaving, by the months since the course began (1 to 4,
-- then other)
CREATE TABLE uni_Course_BackFee (
    UniversityCode VARCHAR2(20) PRIMARY KEY,
    BackFee1 NUMBER,
    BackFee2 NUMBER,
    BackFee3 NUMBER,
    BackFee4 NUMBER,
    BackFee_Oth NUMBER
);
-- a student's own fee of a course (per credit), in place of his usual one
CREATE TABLE zs_Student_SpecialCouFee (
    StudentCode VARCHAR2(20) NOT NULL,
    CourseID NUMBER(10) NOT NULL,
    Tuition NUMBER,
    PRIMARY KEY (StudentCode, CourseID)
);
-- the fees that a centre handed in for its students, and their collections (AuditFlag '0' not yet
-- confirmed)
CREATE TABLE fy_HandinRec_Collect (
    CollectID NUMBER(10) PRIMARY KEY,
    LCenterCode VARCHAR2(20),
    AuditFlag CHAR(1) DEFAULT '0',
    CollectDate DATE DEFAULT SYSDATE
);
CREATE TABLE fy_Handin_Detail (
    DetailID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    CollectID NUMBER(10),
    Money NUMBER,
    HandinDate DATE DEFAULT SYSDATE
);
-- the fees subtracted from a student's account (SubjectID '1' tuition)
CREATE TABLE fy_Subtract_Rec (
    SubtractID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    SubjectID VARCHAR2(4) NOT NULL,
    Subtract NUMBER,
    SubtractDate DATE DEFAULT SYSDATE
);
-- the study types that a learning centre offers
CREATE TABLE jc_LCenter_StudyType (
    LCenterCode VARCHAR2(20) NOT NULL,
    StudyType VARCHAR2(4) NOT NULL,
    PRIMARY KEY (LCenterCode, StudyType)
);

DELIMITER //
-- a student edits his personal information (his name and sex are his record's)
CREATE PROCEDURE zsLmsstudent_U(v_OpenStuNo VARCHAR2, v_REALNAME VARCHAR2, v_sex VARCHAR2, v_nativeplace VARCHAR2,
    v_nation VARCHAR2, v_marriage VARCHAR2, v_politics VARCHAR2, v_company VARCHAR2, v_technicaltype VARCHAR2,
    v_postaddress VARCHAR2, v_postcode VARCHAR2, v_hukou VARCHAR2, v_homeaddress VARCHAR2, v_officephone VARCHAR2,
    v_homephone VARCHAR2, v_mobilephone VARCHAR2, v_pager VARCHAR2, ReturnValue OUT NUMBER) AS
BEGIN
    UPDATE StudentBaseInfo SET NativePlace = v_nativeplace, Nation = v_nation, Marriage = v_marriage,
        Politics = v_politics, Company = v_company, TechnicalType = v_technicaltype, PostAddress = v_postaddress,
        PostCode = v_postcode, Hukou = v_hukou, HomeAddress = v_homeaddress, OfficePhone = v_officephone,
        HomePhone = v_homephone, MobilePhone = v_mobilephone, Pager = v_pager
    WHERE OpenStuNo = v_OpenStuNo;
    ReturnValue := SQL%ROWCOUNT;
END;
//
-- the same for the national training's students, who also keep their own name and sex
CREATE PROCEDURE zsLmsstudent_U_Cyrifen(v_OpenStuNo VARCHAR2, v_REALNAME VARCHAR2, v_sex VARCHAR2,
    v_nativeplace VARCHAR2, v_nation VARCHAR2, v_marriage VARCHAR2, v_politics VARCHAR2, v_company VARCHAR2,
    v_technicaltype VARCHAR2, v_postaddress VARCHAR2, v_postcode VARCHAR2, v_hukou VARCHAR2, v_homeaddress VARCHAR2,
    v_officephone VARCHAR2, v_homephone VARCHAR2, v_mobilephone VARCHAR2, v_pager VARCHAR2, ReturnValue OUT NUMBER) AS
BEGIN
    zsLmsstudent_U(v_OpenStuNo, v_REALNAME, v_sex, v_nativeplace, v_nation, v_marriage, v_politics, v_company,
        v_technicaltype, v_postaddress, v_postcode, v_hukou, v_homeaddress, v_officephone, v_homephone, v_mobilephone,
        v_pager, ReturnValue);
    UPDATE StudentBaseInfo SET RealName = NVL(v_REALNAME, RealName), Sex = NVL(v_sex, Sex) WHERE OpenStuNo = v_OpenStuNo;
END;
//

-- a student registers for the academic year: 1 done (or again, with the new remark), 0 when the
-- year is not his university's or its registration period is over
CREATE PROCEDURE jw_StuacademicYear_Reg_IU(v_AcademicID NUMBER, v_UniversityCode VARCHAR2, v_StudentCode VARCHAR2,
    v_Remark VARCHAR2, ReturnValue OUT NUMBER) AS
    v_Count NUMBER;
BEGIN
    SELECT COUNT(*) INTO v_Count FROM jw_AcademicYear
    WHERE AcademicID = v_AcademicID AND UniversityCode = v_UniversityCode
      AND SYSDATE BETWEEN RegBTime AND RegETime + INTERVAL 1 DAY;
    IF v_Count = 0 THEN
        ReturnValue := 0;
        RETURN;
    END IF;
    UPDATE jw_StuAcademicYear_Reg SET Remark = v_Remark WHERE StudentCode = v_StudentCode AND AcademicID = v_AcademicID;
    IF SQL%ROWCOUNT = 0 THEN
        INSERT INTO jw_StuAcademicYear_Reg (StudentCode, AcademicID, UniversityCode, Remark)
        VALUES (v_StudentCode, v_AcademicID, v_UniversityCode, v_Remark);
    END IF;
    ReturnValue := 1;
END;
//

-- a student's and a teacher's new password (already encrypted): retcode 0 done, 2 failed with
-- errbuff the reason
CREATE PROCEDURE student_ChangePassword(errbuff OUT VARCHAR2, retcode OUT NUMBER, v_UserId NUMBER, v_Password VARCHAR2) AS
BEGIN
    UPDATE StudentBaseInfo SET Password = v_Password WHERE UserID = v_UserId;
    IF SQL%ROWCOUNT = 0 THEN
        retcode := 2;
        errbuff := '学生' || v_UserId || '不存在';
        RETURN;
    END IF;
    UPDATE zs_User SET Password = v_Password WHERE UserID = v_UserId;
    retcode := 0;
END;
//

-- a student's account: his user name, mail and password, by his card number
CREATE PROCEDURE student_ChangeUserAccount(v_OpenStudentCardNo VARCHAR2, v_UserName VARCHAR2, v_Email VARCHAR2,
    v_Password VARCHAR2) AS
BEGIN
    UPDATE StudentBaseInfo SET LoginName = v_UserName, Email = v_Email, Password = v_Password
    WHERE OpenStuNo = v_OpenStudentCardNo;
    UPDATE zs_User SET LoginName = v_UserName, Email = v_Email, Password = v_Password WHERE OpenStuNo = v_OpenStudentCardNo;
END;
//

-- a student applies to change his record: refused ('0') while another application of his waits
CREATE PROCEDURE jw_StuStatus_Change_i(v_StudentCode VARCHAR2, v_ChangeType VARCHAR2, v_ApplyContent VARCHAR2,
    v_ChangeSource VARCHAR2, v_ChangeDest VARCHAR2, v_ApplyDate DATE, v_AuditMan VARCHAR2, v_AuditContent VARCHAR2,
    v_AuditDate DATE, v_Status VARCHAR2, v_ApplyRemarkFile VARCHAR2, v_ApplyMan VARCHAR2, On_Result OUT VARCHAR2,
    v_OperateInfo OUT VARCHAR2) AS
    v_Count NUMBER;
BEGIN
    SELECT COUNT(*) INTO v_Count FROM jw_StuStatus_Change WHERE StudentCode = v_StudentCode AND Status = '0';
    IF v_Count > 0 THEN
        On_Result := '0';
        v_OperateInfo := '已有待审核的学籍异动申请';
        RETURN;
    END IF;
    INSERT INTO jw_StuStatus_Change (ChangeID, StudentCode, ChangeType, ApplyContent, ChangeSource, ChangeDest, ApplyDate,
        ApplyMan, ApplyRemarkFile, AuditMan, AuditContent, AuditDate, Status)
    VALUES (jw_StuStatus_Change_Seq.NEXTVAL, v_StudentCode, v_ChangeType, v_ApplyContent, v_ChangeSource, v_ChangeDest,
        NVL(v_ApplyDate, SYSDATE), v_ApplyMan, v_ApplyRemarkFile, v_AuditMan, v_AuditContent, v_AuditDate,
        NVL(v_Status, '0'));
    On_Result := '1';
    v_OperateInfo := '申请成功';
END;
//

-- whether the recruit plan that a change leads to (08 another centre, 09 speciality, 15 level)
-- has the same tuition as the student's own: '1' the same, '0' not, or no such plan
CREATE PROCEDURE student_JudgeTermTuition(v_RecruitID NUMBER, v_LCenterCode VARCHAR2, v_LevelID NUMBER,
    v_SpecialityID NUMBER, v_ChangeDest VARCHAR2, v_ChangeType VARCHAR2, On_Result OUT VARCHAR2) AS
    v_Own NUMBER;
    v_New NUMBER;
BEGIN
    SELECT MAX(StandardTuition) INTO v_Own FROM zs_RecruitPlan
    WHERE RecruitBatchID = v_RecruitID AND LCenterCode = v_LCenterCode AND LevelID = v_LevelID
      AND SpecialityID = v_SpecialityID;
    SELECT MAX(StandardTuition) INTO v_New FROM zs_RecruitPlan
    WHERE RecruitBatchID = v_RecruitID
      AND LCenterCode = DECODE(v_ChangeType, '08', v_ChangeDest, v_LCenterCode)
      AND SpecialityID = DECODE(v_ChangeType, '09', v_ChangeDest, v_SpecialityID)
      AND LevelID = DECODE(v_ChangeType, '15', v_ChangeDest, v_LevelID);
    On_Result := CASE WHEN v_Own IS NOT NULL AND v_New = v_Own THEN '1' ELSE '0' END;
END;
//
DELIMITER ;
