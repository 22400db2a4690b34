-- src/Oracle/NetSignUp (Net_RegisterDataAccess, Net_StudentDataAccess, NetSignUpCommonDataAccess):
-- the sign-up of new students from other systems (SignUpSource the system, SignUpSourceID its id
-- of the person or of his sign-up): the people who registered, their sign-ups to a recruit batch,
-- level and speciality of a learning centre (AuditStatus 0 waiting, 11 admitted, 2 refused), the
-- files that they hand in, the log of what was done with a sign-up, the universities' last days of
-- the files, every account's identity number (USER_ALL_V) and the 18-digit form of a 15-digit one.

CREATE TABLE net_Register (
    RegisterID NUMBER(10) PRIMARY KEY,
    UserName VARCHAR2(50) NOT NULL,
    Password VARCHAR2(128),
    RealName VARCHAR2(50),
    Sex VARCHAR2(2),
    BirthDate DATE,
    Nation VARCHAR2(50),
    CertificateType VARCHAR2(20),
    CertificateNo VARCHAR2(30),
    Marriage VARCHAR2(20),
    Politics VARCHAR2(50),
    Hukou VARCHAR2(100),
    MobilePhone VARCHAR2(50),
    HomePhone VARCHAR2(50),
    OfficePhone VARCHAR2(50),
    PostAddress VARCHAR2(200),
    PostCode VARCHAR2(10),
    HomeAddress VARCHAR2(200),
    WorkStatus VARCHAR2(50),
    CompanyType VARCHAR2(50),
    Company VARCHAR2(100),
    Duty VARCHAR2(50),
    Email VARCHAR2(100),
    IsReceiveMail NUMBER(1) DEFAULT 0,
    SignUpSource NUMBER(4),
    SignUpSourceID NUMBER(10),
    Pager VARCHAR2(50),
    Education VARCHAR2(50),
    OpenStuNo VARCHAR2(20),
    CreateDate DATE DEFAULT SYSDATE
);
CREATE SEQUENCE net_Register_Seq;
CREATE TABLE net_Student (
    PerSignID NUMBER(10) PRIMARY KEY,
    RegisterID NUMBER(10) NOT NULL,
    SignUpSource NUMBER(4),
    SignUpSourceID VARCHAR2(50),
    StudentCode VARCHAR2(20),
    UniversityCode VARCHAR2(20),
    LCenterCode VARCHAR2(20),
    RecruitBatchID NUMBER(10),
    LevelID NUMBER(10),
    SpecialityID NUMBER(10),
    AuditStatus VARCHAR2(4) DEFAULT '0',
    IsStudy VARCHAR2(20),
    HighestDegree VARCHAR2(50),
    MaxDegree VARCHAR2(50),
    EducationType VARCHAR2(50),
    GraduateSchool VARCHAR2(100),
    GraduateSchoolCode VARCHAR2(20),
    GraduateDate DATE,
    Speciality VARCHAR2(100),
    GraduateCardNo VARCHAR2(50),
    IsAdmitDegree NUMBER(1),
    StudentSource VARCHAR2(50),
    WorkResume VARCHAR2(2000),
    TrainInfo VARCHAR2(2000),
    WorkStatus VARCHAR2(50),
    OrderSN VARCHAR2(50),
    OpenStuNo VARCHAR2(20),
    StudentStatus VARCHAR2(20),
    StudentCurrentStatus VARCHAR2(20),
    CreateDate DATE DEFAULT SYSDATE
);
CREATE SEQUENCE net_Student_Seq;
CREATE TABLE net_FileUpload (
    FileID NUMBER(10) PRIMARY KEY,
    PerSignID NUMBER(10) NOT NULL,
    FileType VARCHAR2(20) NOT NULL,
    FileName VARCHAR2(200),
    UniversityCode VARCHAR2(20),
    Url VARCHAR2(500),
    FileSize NUMBER,
    CreateDate DATE,
    LastDate DATE
);
CREATE SEQUENCE net_FileUpload_Seq;
CREATE TABLE net_Student_Operate (
    Net_OperateID NUMBER(10) PRIMARY KEY,
    AuditStatusFeedbackID NUMBER(10),
    PerSignID NUMBER(10) NOT NULL,
    OperationType VARCHAR2(20),
    OperateMan VARCHAR2(50),
    OperateResult VARCHAR2(200),
    FeedbackContent VARCHAR2(2000),
    Remark VARCHAR2(500),
    ContentBefore VARCHAR2(4000),
    ContentAfter VARCHAR2(4000),
    CreateDate DATE DEFAULT SYSDATE
);
CREATE SEQUENCE net_Student_Operate_Seq;
CREATE TABLE jw_FileUpload_Time (
    UniversityCode VARCHAR2(20) PRIMARY KEY,
    UploadEndTime DATE NOT NULL
);

-- the identity numbers of the platform's students and teachers
CREATE VIEW USER_ALL_V AS
SELECT LoginName, CertificateNo FROM StudentBaseInfo
UNION ALL
SELECT LoginName, IDCard FROM jc_TeacherInfo;

DELIMITER //
-- the 18-digit form of a 15-digit identity number: the century 19 after the place, and the
-- check digit of the 17 digits (GB 11643)
CREATE FUNCTION fun_GetCertificateNo(p_No VARCHAR2) RETURN VARCHAR2 AS
    v_No VARCHAR2(18);
    v_Sum NUMBER := 0;
BEGIN
    IF LENGTH(p_No) <> 15 THEN
        RETURN p_No;
    END IF;
    v_No := SUBSTR(p_No, 1, 6) || '19' || SUBSTR(p_No, 7);
    FOR i IN 1 .. 17 LOOP
        v_Sum := v_Sum + TO_NUMBER(SUBSTR(v_No, i, 1)) * MOD(POWER(2, 18 - i), 11);
    END LOOP;
    RETURN v_No || SUBSTR('10X98765432', MOD(v_Sum, 11) + 1, 1);
END;
//

CREATE PACKAGE PKG_NET_REGISTER AS
    PROCEDURE pr_net_register_i(p_username VARCHAR2, p_password VARCHAR2, o_registerid OUT NUMBER, o_message OUT VARCHAR2);
END;
//
CREATE PACKAGE BODY PKG_NET_REGISTER AS
    -- a new person of the sign-up, unless his name is taken here, by a passport or by an account
    PROCEDURE pr_net_register_i(p_username VARCHAR2, p_password VARCHAR2, o_registerid OUT NUMBER, o_message OUT VARCHAR2) AS
        v_Count NUMBER;
    BEGIN
        SELECT (SELECT COUNT(*) FROM net_Register WHERE LOWER(UserName) = LOWER(p_username))
             + (SELECT COUNT(*) FROM jc_Passport WHERE LOWER(UserName) = LOWER(p_username))
             + (SELECT COUNT(*) FROM zs_User WHERE LOWER(LoginName) = LOWER(p_username)) INTO v_Count FROM DUAL;
        IF p_username IS NULL THEN
            o_message := '用户名不能为空';
        ELSIF v_Count > 0 THEN
            o_message := '用户名' || p_username || '已被使用';
        ELSE
            o_registerid := net_Register_Seq.NEXTVAL;
            INSERT INTO net_Register (RegisterID, UserName, Password) VALUES (o_registerid, p_username, p_password);
        END IF;
    END;
END;
//

CREATE PACKAGE PKG_NET_FILEUPLOAD AS
    PROCEDURE pr_net_fileupload_i(o_fileid OUT NUMBER, p_persignid NUMBER, p_filetype VARCHAR2, p_filename VARCHAR2,
        p_universitycode VARCHAR2, p_url VARCHAR2, p_filesize NUMBER, p_createdate DATE, p_lastdate DATE, o_message OUT VARCHAR2);
END;
//
CREATE PACKAGE BODY PKG_NET_FILEUPLOAD AS
    -- a file of a sign-up, in the place of the one of its type handed in before, until the
    -- university's last day of the files
    PROCEDURE pr_net_fileupload_i(o_fileid OUT NUMBER, p_persignid NUMBER, p_filetype VARCHAR2, p_filename VARCHAR2,
        p_universitycode VARCHAR2, p_url VARCHAR2, p_filesize NUMBER, p_createdate DATE, p_lastdate DATE, o_message OUT VARCHAR2) AS
        v_Count NUMBER;
        v_End DATE;
    BEGIN
        o_fileid := 0;
        SELECT COUNT(*) INTO v_Count FROM net_Student WHERE PerSignID = p_persignid;
        SELECT MAX(UploadEndTime) INTO v_End FROM jw_FileUpload_Time WHERE UniversityCode = p_universitycode;
        IF v_Count = 0 THEN
            o_message := '报名记录不存在';
        ELSIF v_End < SYSDATE THEN
            o_message := '附件上传已截止';
        ELSE
            DELETE FROM net_FileUpload WHERE PerSignID = p_persignid AND LOWER(FileType) = LOWER(p_filetype);
            o_fileid := net_FileUpload_Seq.NEXTVAL;
            INSERT INTO net_FileUpload (FileID, PerSignID, FileType, FileName, UniversityCode, Url, FileSize, CreateDate, LastDate)
            VALUES (o_fileid, p_persignid, p_filetype, p_filename, p_universitycode, p_url, p_filesize,
                NVL(p_createdate, SYSDATE), NVL(p_lastdate, SYSDATE));
        END IF;
    END;
END;
//

CREATE PACKAGE PKG_NET_STUDENT_OPERATE AS
    PROCEDURE pr_net_student_operate_i(o_net_operateid OUT NUMBER, p_auditstatusfeedbackid NUMBER, p_persignid NUMBER,
        p_operationtype VARCHAR2, p_operateman VARCHAR2, p_operateresult VARCHAR2, p_feedbackcontent VARCHAR2,
        p_remark VARCHAR2, p_contentbefore VARCHAR2, p_contentafter VARCHAR2, p_createdate DATE, o_message OUT VARCHAR2);
END;
//
CREATE PACKAGE BODY PKG_NET_STUDENT_OPERATE AS
    -- what was done with a sign-up (OperationType 1 made, 10 changed, ...)
    PROCEDURE pr_net_student_operate_i(o_net_operateid OUT NUMBER, p_auditstatusfeedbackid NUMBER, p_persignid NUMBER,
        p_operationtype VARCHAR2, p_operateman VARCHAR2, p_operateresult VARCHAR2, p_feedbackcontent VARCHAR2,
        p_remark VARCHAR2, p_contentbefore VARCHAR2, p_contentafter VARCHAR2, p_createdate DATE, o_message OUT VARCHAR2) AS
        v_Count NUMBER;
    BEGIN
        SELECT COUNT(*) INTO v_Count FROM net_Student WHERE PerSignID = p_persignid;
        IF v_Count = 0 THEN
            o_message := '报名记录不存在';
            RETURN;
        END IF;
        o_net_operateid := net_Student_Operate_Seq.NEXTVAL;
        INSERT INTO net_Student_Operate (Net_OperateID, AuditStatusFeedbackID, PerSignID, OperationType, OperateMan, OperateResult,
            FeedbackContent, Remark, ContentBefore, ContentAfter, CreateDate)
        VALUES (o_net_operateid, p_auditstatusfeedbackid, p_persignid, p_operationtype, p_operateman, p_operateresult,
            p_feedbackcontent, p_remark, p_contentbefore, p_contentafter, NVL(p_createdate, SYSDATE));
    END;
END;
//

CREATE PACKAGE PKG_NET_student AS
    PROCEDURE pr_EnteryIsRepeatCreate(p_RegisterId NUMBER, p_RecruitBachId NUMBER, o_message OUT VARCHAR2);
    PROCEDURE pr_EnteryIsRepeat(p_RegisterId NUMBER, p_RecruitBachId NUMBER, p_PersignId NUMBER, o_message OUT VARCHAR2);
    PROCEDURE pr_CreateOrder(p_OrderId NUMBER, p_LcenterCode VARCHAR2, p_UniversityCode VARCHAR2, p_RecruitBatchId NUMBER,
        p_LevelId NUMBER, p_SpecialityId NUMBER, p_RegisterId NUMBER, p_SignUpSource NUMBER, p_StudentCode VARCHAR2,
        o_perSignId OUT NUMBER, o_message OUT VARCHAR2);
    PROCEDURE pr_UpdateOrder(p_PerSignId NUMBER, p_IsStudy VARCHAR2, p_HighestDegree VARCHAR2, p_MaxDegree VARCHAR2,
        p_EducationType VARCHAR2, p_GraduateSchool VARCHAR2, p_GraduateSchoolCode VARCHAR2, p_GraduateDate DATE,
        p_Speciality VARCHAR2, p_GraduatecardNo VARCHAR2, p_IsAdmitDegree NUMBER, p_StudentSource VARCHAR2,
        p_WorkResume VARCHAR2, p_TrainInfo VARCHAR2, p_WorkStatus VARCHAR2, p_OrderSN VARCHAR2, p_OpenStuNo VARCHAR2,
        p_StudentStatus VARCHAR2, o_message OUT VARCHAR2);
END;
//
CREATE PACKAGE BODY PKG_NET_student AS
    -- a person (by the source system's id of him) signs up once to a recruit batch: another
    -- sign-up of his to the batch (besides the one changed) gives the reason
    PROCEDURE repeated(p_RegisterId NUMBER, p_RecruitBachId NUMBER, p_PersignId NUMBER, o_message OUT VARCHAR2) AS
        v_Count NUMBER;
    BEGIN
        SELECT COUNT(*) INTO v_Count FROM net_Student s JOIN net_Register r ON r.RegisterID = s.RegisterID
        WHERE r.SignUpSourceID = p_RegisterId AND s.RecruitBatchID = p_RecruitBachId AND s.AuditStatus <> '2'
          AND (p_PersignId IS NULL OR s.PerSignID <> p_PersignId);
        IF v_Count > 0 THEN
            o_message := '您已报名本招生批次，不能重复报名';
        END IF;
    END;
    PROCEDURE pr_EnteryIsRepeatCreate(p_RegisterId NUMBER, p_RecruitBachId NUMBER, o_message OUT VARCHAR2) AS
    BEGIN
        repeated(p_RegisterId, p_RecruitBachId, NULL, o_message);
    END;
    PROCEDURE pr_EnteryIsRepeat(p_RegisterId NUMBER, p_RecruitBachId NUMBER, p_PersignId NUMBER, o_message OUT VARCHAR2) AS
    BEGIN
        repeated(p_RegisterId, p_RecruitBachId, p_PersignId, o_message);
    END;

    -- a sign-up of the person that the source system registered, to a recruit plan of the
    -- centre, batch, level and speciality
    PROCEDURE pr_CreateOrder(p_OrderId NUMBER, p_LcenterCode VARCHAR2, p_UniversityCode VARCHAR2, p_RecruitBatchId NUMBER,
        p_LevelId NUMBER, p_SpecialityId NUMBER, p_RegisterId NUMBER, p_SignUpSource NUMBER, p_StudentCode VARCHAR2,
        o_perSignId OUT NUMBER, o_message OUT VARCHAR2) AS
        v_RegisterID NUMBER;
        v_Plan NUMBER;
    BEGIN
        SELECT MAX(RegisterID) INTO v_RegisterID FROM net_Register WHERE SignUpSource = p_SignUpSource AND SignUpSourceID = p_RegisterId;
        SELECT COUNT(*) INTO v_Plan FROM zs_RecruitPlan p JOIN jc_University_LCenter u ON u.LCenterCode = p.LCenterCode
        WHERE p.LCenterCode = p_LcenterCode AND u.UniversityCode = p_UniversityCode AND p.RecruitBatchID = p_RecruitBatchId
          AND p.LevelID = p_LevelId AND p.SpecialityID = p_SpecialityId;
        IF v_RegisterID IS NULL THEN
            o_message := '注册用户不存在';
        ELSIF v_Plan = 0 THEN
            o_message := '学习中心没有该批次、层次、专业的招生计划';
        ELSE
            o_perSignId := net_Student_Seq.NEXTVAL;
            INSERT INTO net_Student (PerSignID, RegisterID, SignUpSource, SignUpSourceID, StudentCode, UniversityCode, LCenterCode,
                RecruitBatchID, LevelID, SpecialityID, AuditStatus)
            VALUES (o_perSignId, v_RegisterID, p_SignUpSource, p_OrderId, p_StudentCode, p_UniversityCode, p_LcenterCode,
                p_RecruitBatchId, p_LevelId, p_SpecialityId, '0');
        END IF;
    END;

    -- his education and work on a sign-up not yet admitted
    PROCEDURE pr_UpdateOrder(p_PerSignId NUMBER, p_IsStudy VARCHAR2, p_HighestDegree VARCHAR2, p_MaxDegree VARCHAR2,
        p_EducationType VARCHAR2, p_GraduateSchool VARCHAR2, p_GraduateSchoolCode VARCHAR2, p_GraduateDate DATE,
        p_Speciality VARCHAR2, p_GraduatecardNo VARCHAR2, p_IsAdmitDegree NUMBER, p_StudentSource VARCHAR2,
        p_WorkResume VARCHAR2, p_TrainInfo VARCHAR2, p_WorkStatus VARCHAR2, p_OrderSN VARCHAR2, p_OpenStuNo VARCHAR2,
        p_StudentStatus VARCHAR2, o_message OUT VARCHAR2) AS
        v_Status VARCHAR2(4);
    BEGIN
        SELECT MAX(AuditStatus) INTO v_Status FROM net_Student WHERE PerSignID = p_PerSignId;
        IF v_Status IS NULL THEN
            o_message := '报名记录不存在';
        ELSIF v_Status = '11' THEN
            o_message := '报名已录取，不能修改';
        ELSE
            UPDATE net_Student SET IsStudy = p_IsStudy, HighestDegree = p_HighestDegree, MaxDegree = p_MaxDegree,
                EducationType = p_EducationType, GraduateSchool = p_GraduateSchool, GraduateSchoolCode = p_GraduateSchoolCode,
                GraduateDate = p_GraduateDate, Speciality = p_Speciality, GraduateCardNo = p_GraduatecardNo,
                IsAdmitDegree = p_IsAdmitDegree, StudentSource = p_StudentSource, WorkResume = p_WorkResume,
                TrainInfo = p_TrainInfo, WorkStatus = p_WorkStatus, OrderSN = p_OrderSN, OpenStuNo = p_OpenStuNo,
                StudentStatus = p_StudentStatus
            WHERE PerSignID = p_PerSignId;
        END IF;
    END;
END;
//
DELIMITER ;
