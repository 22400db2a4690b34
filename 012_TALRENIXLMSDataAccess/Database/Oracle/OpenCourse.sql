-- src/Oracle/OpenCourse (OpenCourseDataAccess): the open courses: the classes of courses (ClassType
-- 1 the open courses, 2 the learning centres' own; IsLcenterView 1 shown to the centres' students),
-- the classes of each centre and of each column, the columns, the open courses (a course as it is
-- built, of a class; Status 1 open) and the universities of the courses.

CREATE TABLE JW_CourseClass (
    ClassCode VARCHAR2(20) PRIMARY KEY,
    ClassName VARCHAR2(100) NOT NULL,
    ClassType NUMBER(1) NOT NULL,
    IsLcenterView NUMBER(1) DEFAULT 1,
    ClassOrderNo NUMBER(4)
);
CREATE TABLE JW_LcenterCourseClass (
    LcenterCode VARCHAR2(20) NOT NULL,
    ClassCode VARCHAR2(20) NOT NULL,
    OrderBy NUMBER(4),
    PRIMARY KEY (LcenterCode, ClassCode)
);
CREATE TABLE jw_Column (ColumnCode VARCHAR2(20) PRIMARY KEY, ColumnName VARCHAR2(100) NOT NULL);
CREATE TABLE jw_ColumnCourseClass (ColumnCode VARCHAR2(20) NOT NULL, ClassCode VARCHAR2(20) NOT NULL, PRIMARY KEY (ColumnCode, ClassCode));
CREATE TABLE JW_OpenCourse (
    UpbuildCourseID NUMBER(10) NOT NULL,
    CourseClassCode VARCHAR2(20) NOT NULL,
    Status NUMBER(1) DEFAULT 1,
    PRIMARY KEY (UpbuildCourseID, CourseClassCode)
);
CREATE TABLE jw_University_Course (
    UniversityCode VARCHAR2(20) NOT NULL,
    UpbuildCourseID NUMBER(10) NOT NULL,
    PRIMARY KEY (UniversityCode, UpbuildCourseID)
);
