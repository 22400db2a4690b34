-- src/Oracle/TeacherQuery (TeacherQueryDataAccess): what a teacher looks up: the notices of his
-- universities (jc_University_Teacher, in Oracle.sql) and their attachments, the courses that he
-- teaches, the master and slave courses (a course that several universities give: its master, and
-- the slaves that follow it, the master among them), the textbooks and products of the courses,
-- the exams of his courses and the bookings of them; the universities of a course as it is built,
-- and the courses of the teaching plans.

CREATE TABLE MessageInfo_Attach (
    AttachID NUMBER(10) PRIMARY KEY,
    MessageID NUMBER(10) NOT NULL,
    AttachPath VARCHAR2(500) NOT NULL
);
CREATE TABLE jw_Teacher_Course (TeacherID NUMBER(10) NOT NULL, UpbuildCourseID NUMBER(10) NOT NULL, PRIMARY KEY (TeacherID, UpbuildCourseID));
CREATE TABLE JW_MasterSlaveCourse (MasterCourseID NUMBER(10) NOT NULL, SlaveCourseID NUMBER(10) NOT NULL, PRIMARY KEY (MasterCourseID, SlaveCourseID));
CREATE TABLE jw_Course_Product (UpbuildCourseID NUMBER(10) NOT NULL, ProductID NUMBER(10) NOT NULL, PRIMARY KEY (UpbuildCourseID, ProductID));
CREATE TABLE dic_Medium (MediumCode VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));

-- the universities of the courses as they are built
CREATE VIEW TALRENIX_DTS_UPBUILDCOU_COURSE_V AS
SELECT DISTINCT a.UpbuildCourseID, b.UniversityCode, b.CourseID, b.CourseCode
FROM jw_Course_UpbuildCou a JOIN jw_Course b ON a.CourseID = b.CourseID;
-- the courses (as they are built) of the teaching plans, with the plan's level, speciality and
-- recruit batch
CREATE VIEW Tplan_Course_V AS
SELECT b.UpbuildCourseID, c.Name UpbuildCouName, d.TeachPlanID, d.Name TeachPlanName, e.Name LevelName,
       f.Name SpecialityName, g.BatchName
FROM jw_TPlan_CourseInfo a JOIN jw_Course_UpbuildCou b ON a.CourseID = b.CourseID
JOIN jw_UpbuildCourse c ON b.UpbuildCourseID = c.UpbuildCourseID
JOIN jw_TeachPlan_Info d ON a.TeachPlanID = d.TeachPlanID
JOIN jw_Level e ON d.LevelID = e.LevelID
JOIN jw_Speciality f ON d.SpecialityID = f.SpecialityID
JOIN zs_Recruit_Batch g ON d.RecruitBatchID = g.RecruitBatchID;
