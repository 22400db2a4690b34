-- src/Oracle/Avaya (AvayaDataAccess): the phone service (IVR). A caller gives a student code
-- (v_cardType Rdo_Student) or the code of his sign-up (Rdo_Temporary); the package pkg_IVR checks
-- it and reads out his account, his grades and his study state; the VIP lines are put through
-- to their own phone (IVR_VIPPhoneTransChannel).

CREATE TABLE IVR_VIPPhoneTransChannel (
    FromPhone VARCHAR2(50) PRIMARY KEY,
    ToPhone VARCHAR2(50) NOT NULL
);

DELIMITER //
CREATE PACKAGE pkg_IVR AS
    PROCEDURE pr_CheckStudentValidate(v_cardNo VARCHAR2, v_cardType VARCHAR2, v_message OUT VARCHAR2);
    PROCEDURE pr_getstudentloginInfo(v_cardno VARCHAR2, v_cardType VARCHAR2, v_requesttype VARCHAR2, v_message OUT VARCHAR2);
    PROCEDURE pr_getstudentscores(v_cardno VARCHAR2, v_cardType VARCHAR2, v_selecttype VARCHAR2, v_examtime VARCHAR2,
        v_requesttype VARCHAR2, v_message OUT VARCHAR2);
    PROCEDURE Pr_GetStudentStatus(v_cardno VARCHAR2, v_realname VARCHAR2, v_message OUT VARCHAR2);
END;
//
CREATE PACKAGE BODY pkg_IVR AS
    -- the student code of the card: a student's own code, or the code of a sign-up
    FUNCTION student_of(v_cardNo VARCHAR2, v_cardType VARCHAR2) RETURN VARCHAR2 AS
        v_Code VARCHAR2(20);
    BEGIN
        IF v_cardType = 'Rdo_Temporary' THEN
            SELECT MAX(StudentCode) INTO v_Code FROM net_Student WHERE UPPER(StudentCode) = UPPER(v_cardNo);
        ELSE
            SELECT MAX(StudentCode) INTO v_Code FROM Student WHERE StudentCode = v_cardNo;
        END IF;
        RETURN v_Code;
    END;

    PROCEDURE pr_CheckStudentValidate(v_cardNo VARCHAR2, v_cardType VARCHAR2, v_message OUT VARCHAR2) AS
    BEGIN
        v_message := CASE WHEN student_of(v_cardNo, v_cardType) IS NULL THEN '0' ELSE '1' END;
    END;

    -- his student code (1), his login name (2) or his password (3); none for an unknown card
    PROCEDURE pr_getstudentloginInfo(v_cardno VARCHAR2, v_cardType VARCHAR2, v_requesttype VARCHAR2, v_message OUT VARCHAR2) AS
        v_Code VARCHAR2(20) := student_of(v_cardno, v_cardType);
    BEGIN
        SELECT MAX(DECODE(v_requesttype, '1', s.StudentCode, '2', b.LoginName, '3', b.Password)) INTO v_message
        FROM Student s JOIN StudentBaseInfo b ON b.OpenStuNo = s.OpenStuNo WHERE s.StudentCode = v_Code;
    END;

    -- his grades of the courses that he passed: whether he has any (request 1), their sum (2) or
    -- each course's (3: "course grade" between semicolons); v_selecttype 1 the sum, 2 the
    -- courses, as the request; the month of the exam is not kept with the grades here
    PROCEDURE pr_getstudentscores(v_cardno VARCHAR2, v_cardType VARCHAR2, v_selecttype VARCHAR2, v_examtime VARCHAR2,
        v_requesttype VARCHAR2, v_message OUT VARCHAR2) AS
        v_Code VARCHAR2(20) := student_of(v_cardno, v_cardType);
        v_Count NUMBER;
        v_Sum NUMBER;
        v_List VARCHAR2(2000);
    BEGIN
        SELECT COUNT(*), SUM(c.FinalGrade), GROUP_CONCAT(o.Name || ' ' || c.FinalGrade SEPARATOR ';') INTO v_Count, v_Sum, v_List
        FROM jw_Student_Course c JOIN jw_Course o ON o.CourseID = c.CourseID
        WHERE c.StudentCode = v_Code AND c.FinalGrade IS NOT NULL;
        IF v_requesttype = '1' OR v_Count = 0 THEN
            v_message := CASE WHEN v_Count > 0 THEN '1' ELSE '0' END;
        ELSIF v_requesttype = '2' OR (v_requesttype IS NULL AND v_selecttype = '1') THEN
            v_message := v_Sum;
        ELSE
            v_message := v_List;
        END IF;
    END;

    -- the study state of each record of the person of that identity number and name
    PROCEDURE Pr_GetStudentStatus(v_cardno VARCHAR2, v_realname VARCHAR2, v_message OUT VARCHAR2) AS
    BEGIN
        SELECT GROUP_CONCAT(s.StudentCode || ' ' || NVL(d.Name, s.StudentStyle) SEPARATOR ';') INTO v_message
        FROM StudentBaseInfo b JOIN Student s ON s.OpenStuNo = b.OpenStuNo
        LEFT JOIN dic_StudentStyle d ON d.StuStyleCode = s.StudentStyle
        WHERE b.CertificateNo = v_cardno AND b.RealName = v_realname;
    END;
END;
//

CREATE PACKAGE Pkg_IVR_VIPPhoneTransChannel AS
    PROCEDURE Pr_GetTransPhoneByFromPhone(p_FromPhone VARCHAR2, p_ToPhone OUT VARCHAR2, p_Result OUT CHAR, p_Info OUT VARCHAR2);
END;
//
CREATE PACKAGE BODY Pkg_IVR_VIPPhoneTransChannel AS
    -- the phone that a VIP line is put through to: p_Result '1', else '0'
    PROCEDURE Pr_GetTransPhoneByFromPhone(p_FromPhone VARCHAR2, p_ToPhone OUT VARCHAR2, p_Result OUT CHAR, p_Info OUT VARCHAR2) AS
    BEGIN
        SELECT MAX(ToPhone) INTO p_ToPhone FROM IVR_VIPPhoneTransChannel WHERE FromPhone = p_FromPhone;
        IF p_ToPhone IS NULL THEN
            p_Result := '0';
            p_Info := '不是VIP电话';
        ELSE
            p_Result := '1';
            p_Info := '转接' || p_ToPhone;
        END IF;
    END;
END;
//
DELIMITER ;
