-- src/Oracle/RequirePlan (RequirePlan): the textbooks that students order: the products that the
-- university supplies, the orders of a student's products by the ownership of the materials (a
-- term's textbooks), and the universities whose students order (StudyType 01 degree students,
-- UniversityType 01, not dispatched directly). What a student paid for textbooks stands in
-- StudentQuery.sql (fy_StuAccount_Book).

CREATE TABLE scm_Product (
    ProductID NUMBER(10) PRIMARY KEY,
    ProductCode VARCHAR2(30) NOT NULL,
    ProductName VARCHAR2(200) NOT NULL,
    Author VARCHAR2(100),
    SalePrice NUMBER(10,2)
);
CREATE TABLE scm_Material_Ownership (
    MaterialOwnershipID NUMBER(10) PRIMARY KEY,
    MaterialOwnershipName VARCHAR2(100) NOT NULL
);
-- RetailFlag '0' not yet handed to the student
CREATE TABLE scm_RequirePlanProduct (
    RequireID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    MaterialOwnershipID NUMBER(10) NOT NULL,
    ProductID NUMBER(10) NOT NULL,
    Qty NUMBER(10),
    RetailFlag CHAR(1) DEFAULT '0'
);
CREATE TABLE jc_University_Studytype (
    UniversityCode VARCHAR2(20) NOT NULL,
    StudyType VARCHAR2(4) NOT NULL,
    PRIMARY KEY (UniversityCode, StudyType)
);
