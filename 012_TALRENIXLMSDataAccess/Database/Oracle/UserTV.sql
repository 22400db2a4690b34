-- src/Oracle/UserTV (UserTVDataAccess): the TV boxes through which students study. Each box
-- (TVID, with the code that checks it, its factory, day and the money that comes with it) has a
-- default user (UserID: the account of its temporary login name) and the students bound to it;
-- LMS_TVUser_V lists both. The package pkg_jallanor_TV takes in a file of boxes.

CREATE TABLE Jallanor_TVInfo (
    TVID VARCHAR2(50) PRIMARY KEY,
    CheckCode VARCHAR2(20) NOT NULL,
    Factory VARCHAR2(100),
    TVDate DATE,
    Money NUMBER,
    UserID NUMBER(10),
    FileID VARCHAR2(100),
    Operator VARCHAR2(50),
    CreateDate DATE DEFAULT SYSDATE
);
CREATE TABLE Jallanor_TVInfoBindUser (
    TVID VARCHAR2(50) NOT NULL,
    UserID NUMBER(10) NOT NULL,
    BindDate DATE DEFAULT SYSDATE,
    PRIMARY KEY (TVID, UserID)
);
CREATE VIEW LMS_TVUser_V AS
SELECT TVID, UserID FROM Jallanor_TVInfoBindUser
UNION
SELECT TVID, UserID FROM Jallanor_TVInfo WHERE UserID IS NOT NULL;

DELIMITER //
-- binds a student to a box that exists, once
CREATE PROCEDURE JALLANOR_TVINFOBINDUSER_I(v_TVID VARCHAR2, v_USERID NUMBER) AS
BEGIN
    INSERT INTO Jallanor_TVInfoBindUser (TVID, UserID)
    SELECT v_TVID, v_USERID FROM Jallanor_TVInfo t
    WHERE t.TVID = v_TVID AND NOT EXISTS (SELECT 1 FROM Jallanor_TVInfoBindUser WHERE TVID = v_TVID AND UserID = v_USERID);
END;
//
CREATE PROCEDURE JALLANOR_TVINFOBINDUSER_D(v_TVID VARCHAR2, v_USERID NUMBER) AS
BEGIN
    DELETE FROM Jallanor_TVInfoBindUser WHERE TVID = v_TVID AND UserID = v_USERID;
END;
//

CREATE PACKAGE pkg_jallanor_TV AS
    PROCEDURE proc_jallanor_TVID_i(p_TVIDs VARCHAR2, p_Factorys VARCHAR2, p_TVDates VARCHAR2, p_CheckCodes VARCHAR2, p_Moneys VARCHAR2,
        p_tempLoginname VARCHAR2, p_FileID VARCHAR2, p_operator VARCHAR2, o_message OUT VARCHAR2);
END;
//
CREATE PACKAGE BODY pkg_jallanor_TV AS
    -- the n-th entry of a list of entries between commas
    FUNCTION entry(p_List VARCHAR2, p_N NUMBER) RETURN VARCHAR2 AS
    BEGIN
        IF p_N > LENGTH(p_List) - LENGTH(REPLACE(p_List, ',', '')) + 1 THEN
            RETURN NULL;
        END IF;
        RETURN TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(p_List, ',', p_N), ',', -1));
    END;

    -- takes in the boxes of the lists (the n-th entries of the lists are the n-th box: its TVID,
    -- factory, day (yyyy-mm-dd), check code (a new one where none comes), money and temporary
    -- login name, whose account becomes its default user); a box known already, or a login name
    -- of no account, is not taken; hands back each box with its check code or the reason, and in
    -- o_message how many were taken
    PROCEDURE proc_jallanor_TVID_i(p_TVIDs VARCHAR2, p_Factorys VARCHAR2, p_TVDates VARCHAR2, p_CheckCodes VARCHAR2, p_Moneys VARCHAR2,
        p_tempLoginname VARCHAR2, p_FileID VARCHAR2, p_operator VARCHAR2, o_message OUT VARCHAR2) AS
        v_Count NUMBER := LENGTH(p_TVIDs) - LENGTH(REPLACE(p_TVIDs, ',', '')) + 1;
        v_TVID VARCHAR2(50);
        v_Login VARCHAR2(50);
        v_UserID NUMBER;
        v_Code VARCHAR2(20);
        v_Taken NUMBER := 0;
        v_Known NUMBER;
    BEGIN
        CREATE TEMPORARY TABLE IF NOT EXISTS Jallanor_TVInfo_Result (TVID VARCHAR2(50), CheckCode VARCHAR2(20), Result VARCHAR2(200));
        DELETE FROM Jallanor_TVInfo_Result;
        FOR i IN 1 .. NVL(v_Count, 0) LOOP
            v_TVID := entry(p_TVIDs, i);
            v_Login := entry(p_tempLoginname, i);
            SELECT COUNT(*) INTO v_Known FROM Jallanor_TVInfo WHERE TVID = v_TVID;
            SELECT MAX(UserID) INTO v_UserID FROM StudentBaseInfo WHERE LOWER(LoginName) = LOWER(v_Login);
            IF v_TVID IS NULL THEN
                NULL;
            ELSIF v_Known > 0 THEN
                INSERT INTO Jallanor_TVInfo_Result (TVID, Result) VALUES (v_TVID, '电视机号已存在');
            ELSIF v_Login IS NOT NULL AND v_UserID IS NULL THEN
                INSERT INTO Jallanor_TVInfo_Result (TVID, Result) VALUES (v_TVID, '临时帐号' || v_Login || '不存在');
            ELSE
                v_Code := NVL(entry(p_CheckCodes, i), LPAD(FLOOR(RAND() * 1000000), 6, '0'));
                INSERT INTO Jallanor_TVInfo (TVID, CheckCode, Factory, TVDate, Money, UserID, FileID, Operator)
                VALUES (v_TVID, v_Code, entry(p_Factorys, i), TO_DATE(entry(p_TVDates, i), 'yyyy-mm-dd'),
                    TO_NUMBER(entry(p_Moneys, i)), v_UserID, p_FileID, p_operator);
                INSERT INTO Jallanor_TVInfo_Result (TVID, CheckCode, Result) VALUES (v_TVID, v_Code, '导入成功');
                v_Taken := v_Taken + 1;
            END IF;
        END LOOP;
        o_message := '共导入' || v_Taken || '台电视机';
        SELECT TVID, CheckCode, Result FROM Jallanor_TVInfo_Result;
    END;
END;
//
DELIMITER ;
