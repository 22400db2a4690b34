-- src/Oracle/Course/VCCResource (CourseDataAccess): the courses that a user makes of his own
-- coursewares (VCC), with their coursewares (CoursewareType a character of the caller's).

CREATE TABLE JALLANOR_VccCourseInfo (
    CourseID NUMBER(10) PRIMARY KEY,
    UserID NUMBER(10) NOT NULL,
    CourseName VARCHAR2(200) NOT NULL,
    Price VARCHAR2(20),
    CreateTime DATE DEFAULT SYSDATE
);
CREATE SEQUENCE JALLANOR_VccCourseInfo_Seq;
CREATE TABLE JALLANOR_VccCourseWare (
    CoursewareID NUMBER(10) PRIMARY KEY,
    CourseID NUMBER(10) NOT NULL,
    CoursewareName VARCHAR2(200) NOT NULL,
    CoursewareURL VARCHAR2(500),
    CoursewareType CHAR(1)
);
CREATE SEQUENCE JALLANOR_VccCourseWare_Seq;

DELIMITER //
-- a user's new course: v_CourseID its number
CREATE PROCEDURE JALLANOR_VccCourseInfo_Insert(v_CourseID OUT NUMBER, v_UserID NUMBER, v_CourseName VARCHAR2,
    v_Price VARCHAR2, v_CreateTime DATE) AS
BEGIN
    v_CourseID := JALLANOR_VccCourseInfo_Seq.NEXTVAL;
    INSERT INTO JALLANOR_VccCourseInfo (CourseID, UserID, CourseName, Price, CreateTime)
    VALUES (v_CourseID, v_UserID, v_CourseName, v_Price, NVL(v_CreateTime, SYSDATE));
END;
//
-- a courseware of a course: v_CoursewareID its number
CREATE PROCEDURE JALLANOR_VccCourseWare_Insert(v_CoursewareID OUT NUMBER, v_CoursewareName VARCHAR2, v_CourseID NUMBER,
    v_CourseWareURL VARCHAR2, v_CourseWareType CHAR) AS
BEGIN
    v_CoursewareID := JALLANOR_VccCourseWare_Seq.NEXTVAL;
    INSERT INTO JALLANOR_VccCourseWare (CoursewareID, CourseID, CoursewareName, CoursewareURL, CoursewareType)
    VALUES (v_CoursewareID, v_CourseID, v_CoursewareName, v_CourseWareURL, v_CourseWareType);
END;
//
DELIMITER ;
