-- src/Oracle/StudentFinance (StudentPreferenceDataAccess): a student's applications for a
-- preference (Jw_Student_PreferenceApply, in StudentCourse.sql), the study cards that students
-- buy and charge their accounts with (and the sale orders that sell them), and the package
-- PKG_FY_STUDENTACCOUNT that charges and refunds the account of a student's card
-- (fy_StudentAccount, in Oracle.sql), which StudentQuery calls too.

-- a study card: Status 0 made, 1 handed out, 2 enabled (may be charged), 3 charged, 4 expired,
-- 5 void; SaleStatus 0 for sale, 1 sold, 2 returned; a card of a teaching plan (course card)
-- gives its courses (EC_STUDYCARD_COURSE) for ValidPeriod days
CREATE TABLE ec_StudyCard (
    StudyCardID NUMBER(10) PRIMARY KEY,
    StudyCardTypeCode VARCHAR2(4),
    StudyCardNo VARCHAR2(30) NOT NULL UNIQUE,
    StudyCardPsw VARCHAR2(30) NOT NULL,
    Money NUMBER,
    ValidPeriod NUMBER(10),
    RechargeEndDate DATE,
    Status CHAR(1) DEFAULT '0',
    SaleStatus CHAR(1) DEFAULT '0'
);
-- the student (his card number) who charged a study card
CREATE TABLE ec_StudyCard_Student (
    StudyCardID NUMBER(10) PRIMARY KEY,
    StudentID VARCHAR2(20) NOT NULL,
    CreateDate DATE DEFAULT SYSDATE
);
CREATE TABLE EC_STUDYCARD_TEACHPLAN (StudyCardID NUMBER(10) NOT NULL, TeachPlanID NUMBER(10) NOT NULL, PRIMARY KEY (StudyCardID, TeachPlanID));
CREATE TABLE EC_STUDYCARD_COURSE (StudyCardID NUMBER(10) NOT NULL, UpbuildCourseID NUMBER(10) NOT NULL, PRIMARY KEY (StudyCardID, UpbuildCourseID));
-- the study cards that a sale order sold
CREATE TABLE ec_StudyCard_SaleDetail (
    SaleOrderCode VARCHAR2(50) NOT NULL,
    StudyCardID NUMBER(10) NOT NULL,
    Operator VARCHAR2(50),
    CreateDate DATE DEFAULT SYSDATE,
    PRIMARY KEY (SaleOrderCode, StudyCardID)
);

DELIMITER //
-- a student applies for a preference: the rule is his recruit plan's; refused (an error) while an
-- application of the same kind of his waits
CREATE PROCEDURE Jw_Student_PreferenceApply_IU(v_StudentCode VARCHAR2, v_ApplyType NUMBER, V_PreferenceType CHAR,
    V_UploadFile VARCHAR2, v_ApplyMan VARCHAR2, V_ApplyReason VARCHAR2, v_AuditMan VARCHAR2, v_AuditContent VARCHAR2,
    v_Status CHAR) AS
    v_Count NUMBER;
BEGIN
    SELECT COUNT(*) INTO v_Count FROM Jw_Student_PreferenceApply
    WHERE StudentCode = v_StudentCode AND PreferenceType = V_PreferenceType AND Status = '0';
    IF v_Count > 0 THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '已有待审核的同类优惠申请';
    END IF;
    INSERT INTO Jw_Student_PreferenceApply (ApplyID, StudentCode, ApplyType, PreferenceType, PreferenceRequiredCredit,
        PreferenceCredit, PreferenceTuition, UploadFile, ApplyMan, ApplyReason, AuditMan, AuditContent, Status)
    SELECT Jw_Student_PreferenceApply_Seq.NEXTVAL, b.StudentCode, v_ApplyType, V_PreferenceType, a.PreferenceRequiredCredit,
        a.PreferenceCredit, a.PreferenceTuition, V_UploadFile, v_ApplyMan, V_ApplyReason, v_AuditMan, v_AuditContent,
        NVL(v_Status, '0')
    FROM Student b LEFT JOIN zs_RecruitPlan a ON a.LevelID = b.LevelID AND a.SpecialityID = b.SpecialityID
        AND a.LcenterCode = b.LcenterCode AND a.RecruitBatchID = b.RecruitBatchID
    WHERE b.StudentCode = v_StudentCode;
END;
//

CREATE PACKAGE PKG_FY_STUDENTACCOUNT AS
    PROCEDURE Pr_ec_StudyCard_I_Stu(p_OpenstuNo VARCHAR2, p_StudyCardNo VARCHAR2, p_StudyCardPsw VARCHAR2,
        p_INITIALIP VARCHAR2, p_REMARK VARCHAR2, p_OPERATOR VARCHAR2);
    PROCEDURE Pr_ec_StudyCard_I_Stu_JALLANOR(p_UserID NUMBER, p_StudyCardNo VARCHAR2, p_StudyCardPsw VARCHAR2);
    PROCEDURE Pr_ec_StudyCard_Study_I_Stu(p_OpenstuNo VARCHAR2, p_StudyCardNo VARCHAR2, p_StudyCardPsw VARCHAR2,
        p_INITIALIP VARCHAR2, p_REMARK VARCHAR2, p_OPERATOR VARCHAR2, p_Operateinfo OUT NUMBER, p_operateMessage OUT VARCHAR2);
    PROCEDURE Pr_fy_StudentAccount_ref(p_OPENSTUNO VARCHAR2, p_REFUNDMENT NUMBER, p_SOURCE VARCHAR2, p_RECORDID VARCHAR2,
        p_INITIALIP VARCHAR2, p_REMARK VARCHAR2, p_OPERATOR VARCHAR2);
END;
//
CREATE PACKAGE BODY PKG_FY_STUDENTACCOUNT AS
    -- why the card of that number and password can't charge an account now, or NULL
    FUNCTION refusal(p_StudyCardNo VARCHAR2, p_StudyCardPsw VARCHAR2) RETURN VARCHAR2 AS
        v_Status CHAR(1);
        v_Sale CHAR(1);
        v_End DATE;
    BEGIN
        SELECT MAX(Status), MAX(SaleStatus), MAX(RechargeEndDate) INTO v_Status, v_Sale, v_End FROM ec_StudyCard
        WHERE StudyCardNo = p_StudyCardNo AND StudyCardPsw = p_StudyCardPsw;
        IF v_Status IS NULL THEN
            RETURN '学习卡卡号或密码错误';
        ELSIF v_Status = '3' THEN
            RETURN '学习卡已充值';
        ELSIF v_Status <> '2' OR v_Sale <> '1' THEN
            RETURN '学习卡尚未启用';
        ELSIF v_End IS NOT NULL AND v_End + INTERVAL 1 DAY < SYSDATE THEN
            RETURN '学习卡已过充值期';
        END IF;
        RETURN NULL;
    END;

    -- the card's money goes to the account of the card number, and the card is charged
    PROCEDURE charge(p_OpenstuNo VARCHAR2, p_StudyCardNo VARCHAR2, p_StudyCardPsw VARCHAR2, p_INITIALIP VARCHAR2,
        p_REMARK VARCHAR2, p_OPERATOR VARCHAR2) AS
        v_Refusal VARCHAR2(100) := refusal(p_StudyCardNo, p_StudyCardPsw);
    BEGIN
        IF v_Refusal IS NOT NULL THEN
            SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_Refusal;
        END IF;
        INSERT INTO fy_StudentAccount (AccountID, OpenStuNo, Pay, Remark, Source, RecordID, InitialIP, Operator)
        SELECT fy_StudentAccount_Seq.NEXTVAL, p_OpenstuNo, Money, NVL(p_REMARK, '学习卡充值' || StudyCardNo), '2', StudyCardID,
            p_INITIALIP, p_OPERATOR
        FROM ec_StudyCard WHERE StudyCardNo = p_StudyCardNo;
        INSERT INTO ec_StudyCard_Student (StudyCardID, StudentID) SELECT StudyCardID, p_OpenstuNo FROM ec_StudyCard WHERE StudyCardNo = p_StudyCardNo;
        UPDATE ec_StudyCard SET Status = '3' WHERE StudyCardNo = p_StudyCardNo;
    END;

    PROCEDURE Pr_ec_StudyCard_I_Stu(p_OpenstuNo VARCHAR2, p_StudyCardNo VARCHAR2, p_StudyCardPsw VARCHAR2,
        p_INITIALIP VARCHAR2, p_REMARK VARCHAR2, p_OPERATOR VARCHAR2) AS
    BEGIN
        charge(p_OpenstuNo, p_StudyCardNo, p_StudyCardPsw, p_INITIALIP, p_REMARK, p_OPERATOR);
    END;

    -- the same for the student of the platform's UserID
    PROCEDURE Pr_ec_StudyCard_I_Stu_JALLANOR(p_UserID NUMBER, p_StudyCardNo VARCHAR2, p_StudyCardPsw VARCHAR2) AS
        v_OpenStuNo VARCHAR2(20);
    BEGIN
        SELECT MAX(OpenStuNo) INTO v_OpenStuNo FROM StudentBaseInfo WHERE UserID = p_UserID;
        IF v_OpenStuNo IS NULL THEN
            SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '学生不存在';
        END IF;
        charge(v_OpenStuNo, p_StudyCardNo, p_StudyCardPsw, NULL, NULL, p_UserID);
    END;

    -- a course card: only a student of one of its teaching plans charges it; p_Operateinfo 1 done,
    -- 0 refused with p_operateMessage the reason
    PROCEDURE Pr_ec_StudyCard_Study_I_Stu(p_OpenstuNo VARCHAR2, p_StudyCardNo VARCHAR2, p_StudyCardPsw VARCHAR2,
        p_INITIALIP VARCHAR2, p_REMARK VARCHAR2, p_OPERATOR VARCHAR2, p_Operateinfo OUT NUMBER, p_operateMessage OUT VARCHAR2) AS
        v_Count NUMBER;
    BEGIN
        p_Operateinfo := 0;
        p_operateMessage := refusal(p_StudyCardNo, p_StudyCardPsw);
        IF p_operateMessage IS NOT NULL THEN
            RETURN;
        END IF;
        SELECT COUNT(*) INTO v_Count FROM ec_StudyCard a JOIN EC_STUDYCARD_TEACHPLAN b ON a.StudyCardID = b.StudyCardID
        JOIN jw_TeachPlan_Info c ON b.TeachPlanID = c.TeachPlanID
        JOIN Student s ON s.RecruitBatchID = c.RecruitBatchID AND s.LevelID = c.LevelID AND s.SpecialityID = c.SpecialityID
        WHERE a.StudyCardNo = p_StudyCardNo AND s.OpenStuNo = p_OpenstuNo;
        IF v_Count = 0 THEN
            p_operateMessage := '该课程卡不适用于您的教学计划';
            RETURN;
        END IF;
        charge(p_OpenstuNo, p_StudyCardNo, p_StudyCardPsw, p_INITIALIP, p_REMARK, p_OPERATOR);
        p_Operateinfo := 1;
        p_operateMessage := '充值成功';
    END;

    -- a refund from the account of a card number, as far as its money goes
    PROCEDURE Pr_fy_StudentAccount_ref(p_OPENSTUNO VARCHAR2, p_REFUNDMENT NUMBER, p_SOURCE VARCHAR2, p_RECORDID VARCHAR2,
        p_INITIALIP VARCHAR2, p_REMARK VARCHAR2, p_OPERATOR VARCHAR2) AS
        v_Money NUMBER;
    BEGIN
        SELECT NVL(SUM(NVL(Pay, 0) - NVL(Refundment, 0) - NVL(Subtract, 0) + NVL(Withdraw, 0)), 0) INTO v_Money
        FROM fy_StudentAccount WHERE OpenStuNo = p_OPENSTUNO;
        IF p_REFUNDMENT IS NULL OR p_REFUNDMENT <= 0 OR p_REFUNDMENT > v_Money THEN
            SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '退费金额超过账户余额';
        END IF;
        INSERT INTO fy_StudentAccount (AccountID, OpenStuNo, Refundment, Remark, Source, RecordID, InitialIP, Operator)
        VALUES (fy_StudentAccount_Seq.NEXTVAL, p_OPENSTUNO, p_REFUNDMENT, p_REMARK, p_SOURCE, p_RECORDID, p_INITIALIP, p_OPERATOR);
    END;
END;
//

CREATE PACKAGE studycard_proc AS
    PROCEDURE proc_saleorder_saledetail(v_saleordercode VARCHAR2, v_studycardnos VARCHAR2, v_operator VARCHAR2,
        v_operateinfo OUT VARCHAR2);
END;
//
CREATE PACKAGE BODY studycard_proc AS
    -- the study cards of the numbers given (commas between them) are sold by the sale order: each
    -- card for sale is enabled and marked sold; v_operateinfo names the cards that were not for sale
    PROCEDURE proc_saleorder_saledetail(v_saleordercode VARCHAR2, v_studycardnos VARCHAR2, v_operator VARCHAR2,
        v_operateinfo OUT VARCHAR2) AS
        v_Refused VARCHAR2(4000);
    BEGIN
        SELECT GROUP_CONCAT(StudyCardNo) INTO v_Refused FROM ec_StudyCard
        WHERE INSTR(',' || v_studycardnos || ',', ',' || StudyCardNo || ',') > 0 AND (SaleStatus <> '0' OR Status NOT IN ('1', '2'));
        INSERT INTO ec_StudyCard_SaleDetail (SaleOrderCode, StudyCardID, Operator)
        SELECT v_saleordercode, StudyCardID, v_operator FROM ec_StudyCard
        WHERE INSTR(',' || v_studycardnos || ',', ',' || StudyCardNo || ',') > 0 AND SaleStatus = '0' AND Status IN ('1', '2');
        UPDATE ec_StudyCard SET SaleStatus = '1', Status = '2'
        WHERE INSTR(',' || v_studycardnos || ',', ',' || StudyCardNo || ',') > 0 AND SaleStatus = '0' AND Status IN ('1', '2');
        v_operateinfo := CASE WHEN v_Refused IS NULL THEN '1' ELSE '以下学习卡不可销售：' || v_Refused END;
    END;
END;
//
DELIMITER ;
