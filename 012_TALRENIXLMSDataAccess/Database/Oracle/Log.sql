-- src/Oracle/Log (TenpayLogDataAccess, UserTermiallogDataAccess): the log of the Tenpay payments'
-- handling and the log of what users do on each kind of terminal.

CREATE TABLE fy_Tenpay_Log (
    LogID NUMBER(10) PRIMARY KEY,
    OrderID VARCHAR2(50),
    TransactionID VARCHAR2(50),
    Exception VARCHAR2(4000),
    Type VARCHAR2(50),
    CreateDate DATE DEFAULT SYSDATE
);
CREATE SEQUENCE fy_Tenpay_Log_Seq;
CREATE TABLE Jallanor_UserTermialLog (
    LogID NUMBER(10) PRIMARY KEY,
    TermialTypeCode VARCHAR2(20),
    UserID NUMBER(10),
    LoginName VARCHAR2(50),
    LogTypeCode VARCHAR2(20),
    Money NUMBER,
    StudyCardNo VARCHAR2(50),
    OrderID NUMBER(10),
    CreateDate DATE DEFAULT SYSDATE
);
CREATE SEQUENCE Jallanor_UserTermialLog_Seq;

DELIMITER //
CREATE PROCEDURE fy_Tenpay_Log_I(v_OrderID VARCHAR2, v_TransactionID VARCHAR2, v_Exception VARCHAR2, v_Type VARCHAR2) AS
BEGIN
    INSERT INTO fy_Tenpay_Log (LogID, OrderID, TransactionID, Exception, Type)
    VALUES (fy_Tenpay_Log_Seq.NEXTVAL, v_OrderID, v_TransactionID, v_Exception, v_Type);
END;
//
CREATE PROCEDURE JALLANOR_USERTERMIALLOG_I(v_TERMIALTYPECODE VARCHAR2, v_USERID NUMBER, v_LOGINNAME VARCHAR2,
    v_LOGTYPECODE VARCHAR2, v_MONEY NUMBER, v_STUDYCARDNO VARCHAR2, v_ORDERID NUMBER) AS
BEGIN
    INSERT INTO Jallanor_UserTermialLog (LogID, TermialTypeCode, UserID, LoginName, LogTypeCode, Money, StudyCardNo, OrderID)
    VALUES (Jallanor_UserTermialLog_Seq.NEXTVAL, v_TERMIALTYPECODE, v_USERID, v_LOGINNAME, v_LOGTYPECODE, v_MONEY,
            v_STUDYCARDNO, v_ORDERID);
END;
//
DELIMITER ;
