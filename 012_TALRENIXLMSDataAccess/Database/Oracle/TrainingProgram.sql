-- src/Oracle/TrainingProgram (Ec_ProductmainTypeDataAccess, Jc_lcenterDataAccess,
-- Jw_specialityDataAccess, Ve_cooperatorDataAccess): the vocational training programmes: the
-- centres that train (a tree of centres by ParentDcenterCode, Depth 1 at the top, and the learning
-- centres under them), the logos of the learning centres, what is shown of a centre, speciality or
-- partner, the specialities of each partner and of each type of programme. The types of
-- programme (ec_ProductMainType) and the partners (ve_Cooperator) stand in Oracle.sql.

CREATE TABLE jc_Dcenter (
    DcenterCode VARCHAR2(20) PRIMARY KEY,
    Name VARCHAR2(100) NOT NULL,
    ParentDcenterCode VARCHAR2(20),
    Depth NUMBER(2),
    Remark VARCHAR2(500)
);
CREATE TABLE jc_Dcenter_StudyType (DcenterCode VARCHAR2(20) NOT NULL, StudyType VARCHAR2(4) NOT NULL, PRIMARY KEY (DcenterCode, StudyType));
CREATE TABLE jc_Dcenter_Lcenter (DcenterCode VARCHAR2(20) NOT NULL, LcenterCode VARCHAR2(20) NOT NULL, PRIMARY KEY (DcenterCode, LcenterCode));
CREATE TABLE TOES_Lcenter_LogoPic (LcenterCode VARCHAR2(20) PRIMARY KEY, LogoPic VARCHAR2(200));
-- what is shown of a thing (CodeType 1 a centre, 2 a speciality, 3 a partner; Code its code) by
-- ShowType (dic_VE_ShowType): 01 its logo (Content2), 02 its introduction, ...; Status 1 shown
CREATE TABLE ve_Relation_Info (
    Code VARCHAR2(20) NOT NULL,
    CodeType CHAR(1) NOT NULL,
    ShowType VARCHAR2(4) NOT NULL,
    StudyType VARCHAR2(4),
    Content CLOB,
    Content2 VARCHAR2(500),
    Status NUMBER(1) DEFAULT 1,
    PRIMARY KEY (Code, CodeType, ShowType)
);
CREATE TABLE dic_VE_ShowType (
    Code VARCHAR2(4) NOT NULL,
    CodeType CHAR(1) NOT NULL,
    Name VARCHAR2(50),
    Sort NUMBER(4),
    PRIMARY KEY (Code, CodeType)
);
CREATE TABLE ve_Speciality_Cooperator (
    SpecialityID NUMBER(10) NOT NULL,
    CooperatorCode VARCHAR2(20) NOT NULL,
    PRIMARY KEY (SpecialityID, CooperatorCode)
);
CREATE TABLE ve_Speciality_Type (SpecialityID NUMBER(10) NOT NULL, TypeID NUMBER(10) NOT NULL, PRIMARY KEY (SpecialityID, TypeID));
