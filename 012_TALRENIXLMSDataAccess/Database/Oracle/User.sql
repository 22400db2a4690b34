-- src/Oracle/User (UserInfoDataAccess, PartnerUserInfoDataAccess, iPadDataAccess): the registration
-- of a platform student, the partners' accounts and settlements, the TV boxes of the students and
-- the iPad sign-ins. The students, the partners and the course shop's products stand in
-- Oracle.sql and ElectronicCommerce.sql.

-- a partner's settlements (ReferenceCode: the partner) and their lines by upbuild course
CREATE TABLE ve_Balance (
    ID NUMBER(10) PRIMARY KEY,
    BalanceName VARCHAR2(100) NOT NULL,
    BalanceCode VARCHAR2(50),
    BalanceDate DATE,
    ReferenceCode VARCHAR2(20),
    TotalBalanceMoney NUMBER,
    TotalIncome NUMBER
);
CREATE TABLE ve_Balance_Detail (
    BalanceID NUMBER(10) NOT NULL,
    UpbuildCourseID NUMBER(10) NOT NULL,
    CourseNumber NUMBER(10),
    CourseBalanceMoney NUMBER,
    HandinBenchmark NUMBER,
    Income NUMBER
);
-- a student's TV box
CREATE TABLE Jallanor_TvUser (
    TvID VARCHAR2(50) PRIMARY KEY,
    UserID NUMBER(10) NOT NULL
);
-- the iPads that signed in, by their GUID
CREATE TABLE ec_LoginForIpad (
    GUID VARCHAR2(50) PRIMARY KEY,
    LoginDate DATE
);

DELIMITER //
-- the money left on a student's account: what he paid less refunds, less what was subtracted
-- less withdrawals
CREATE FUNCTION Fun_GetStudentAccountMoney_JALLANOR(p_UserID NUMBER) RETURN NUMBER AS
    v_Money NUMBER;
BEGIN
    SELECT NVL(SUM(NVL(a.Pay, 0) - NVL(a.Refundment, 0) - NVL(a.Subtract, 0) + NVL(a.Withdraw, 0)), 0) INTO v_Money
    FROM fy_StudentAccount a JOIN StudentBaseInfo b ON a.OpenStuNo = b.OpenStuNo
    WHERE b.UserID = p_UserID;
    RETURN v_Money;
END;
//

-- registers a platform student: a new UserID, and a card number of 15 digits ('9' and the
-- UserID), as the student's base information and as a platform account
CREATE PROCEDURE EC_LmsStudentbaseInfo_I(v_loginname VARCHAR2, v_password VARCHAR2, v_email VARCHAR2,
    v_openpxcardno VARCHAR2, v_sourceflagcode VARCHAR2, v_userID OUT NUMBER, v_Openstuno OUT VARCHAR2) AS
BEGIN
    v_userID := StudentBaseInfo_Seq.NEXTVAL;
    v_Openstuno := '9' || LPAD(v_userID, 14, '0');
    INSERT INTO StudentBaseInfo (UserID, OpenStuNo, LoginName, Password, Email, OpenPXCardNo, SourceFlagCode)
    VALUES (v_userID, v_Openstuno, LOWER(v_loginname), v_password, v_email, v_openpxcardno, v_sourceflagcode);
    INSERT INTO zs_User (UserID, OpenStuNo, LoginName, Password, Email)
    VALUES (v_userID, v_Openstuno, LOWER(v_loginname), v_password, v_email);
END;
//
CREATE PROCEDURE LmsStudentbaseInfo_I(v_loginname VARCHAR2, v_password VARCHAR2, v_email VARCHAR2,
    v_userID OUT NUMBER, v_Openstuno OUT VARCHAR2) AS
BEGIN
    EC_LmsStudentbaseInfo_I(v_loginname, v_password, v_email, NULL, NULL, v_userID, v_Openstuno);
END;
//

-- a partner edits his own base information
CREATE PROCEDURE ve_cooperator_U(v_CooperatorName VARCHAR2, v_Phone VARCHAR2, v_LinkMan VARCHAR2,
    v_MobilePhone VARCHAR2, v_Email VARCHAR2, v_PostCode VARCHAR2, v_Address VARCHAR2, v_Password VARCHAR2,
    v_CooperatorCode VARCHAR2) AS
BEGIN
    UPDATE ve_Cooperator SET CooperatorName = v_CooperatorName, Phone = v_Phone, LinkMan = v_LinkMan,
        MobilePhone = v_MobilePhone, Email = v_Email, PostCode = v_PostCode, Address = v_Address,
        Password = NVL(v_Password, Password), OperateDate = SYSDATE
    WHERE CooperatorCode = v_CooperatorCode;
END;
//

-- an iPad (its GUID) signed in
CREATE PROCEDURE proc_ec_loginforIpad(p_GUID VARCHAR2) AS
BEGIN
    UPDATE ec_LoginForIpad SET LoginDate = SYSDATE WHERE GUID = p_GUID;
    IF SQL%ROWCOUNT = 0 THEN
        INSERT INTO ec_LoginForIpad (GUID, LoginDate) VALUES (p_GUID, SYSDATE);
    END IF;
END;
//
DELIMITER ;
