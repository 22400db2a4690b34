-- src/Oracle/UniversityNotice (UniversityNoticeDataAccess): a user opens a notice (the notices
-- and their visits, MessageInfo and MessageUserVisit, stand in Oracle.sql).

DELIMITER //
-- marks the notice read by the user (v_Roleid 1 a student, 2 a teacher), once: On_Result '1'
-- marked now, '0' read before
CREATE PROCEDURE Messageuservisit_I(l_nMessageID NUMBER, v_LonginName VARCHAR2, v_LCODE VARCHAR2, v_Roleid VARCHAR2,
    On_Result OUT CHAR, Os_Info OUT VARCHAR2) AS
    v_Count NUMBER;
BEGIN
    SELECT COUNT(*) INTO v_Count FROM MessageUserVisit
    WHERE MessageID = l_nMessageID AND LoginName = v_LonginName AND RolesID = v_Roleid;
    IF v_Count > 0 THEN
        On_Result := '0';
        Os_Info := '已阅读';
        RETURN;
    END IF;
    INSERT INTO MessageUserVisit (MessageID, LoginName, RolesID) VALUES (l_nMessageID, v_LonginName, v_Roleid);
    On_Result := '1';
    Os_Info := '阅读成功';
END;
//
DELIMITER ;
