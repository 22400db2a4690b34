-- The academic-affairs database (Oracle_Conn), in MariaDB's Oracle mode: the tables that many
-- folders of src/Oracle read (the student and his base information, the university, the learning
-- centre, the level, the speciality, the batches, the teaching plan, the course, the teacher and
-- the dictionaries), with the columns that all of src/Oracle reads of them, the views that bind
-- them, and the tables of the files directly in src/Oracle (BaseDataAccess, MessageDataAccess,
-- StudentCourseDataAccess). The start loads this file first, then the other folders' files, then
-- Seed.sql.

-- The dictionaries
CREATE TABLE dic_Sex (SexCode VARCHAR2(2) PRIMARY KEY, Name VARCHAR2(20));
CREATE TABLE dic_Nation (NationCode VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));
CREATE TABLE dic_Politics (PoliticsCode VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));
-- the study states of a student (Student.StudentStyle): 01 studying, 02 keeping the record, 03
-- suspended, ...
CREATE TABLE dic_StudentStyle (StuStyleCode VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));
CREATE TABLE dic_CourseType (CourseTypeCode VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));
CREATE TABLE dic_CourseSort (CouSortCode VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));
CREATE TABLE dic_CourseAttribute (CouAttriCode VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));
-- the states of a chosen course (jw_Student_Course.CourseStat): 01 studying, ...
CREATE TABLE dic_CouseStatus (CourseStatus VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));
CREATE TABLE dic_StudyCourseType (StudyCouType VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));

-- The universities, the learning centres and which university a centre serves
CREATE TABLE jc_University (
    UniversityCode VARCHAR2(20) PRIMARY KEY,
    Name VARCHAR2(100) NOT NULL,
    ShortName VARCHAR2(50),
    Status CHAR(1) DEFAULT '1',
    UniversityType VARCHAR2(4),
    IsDirectDispatch CHAR(1) DEFAULT '0'
);
CREATE TABLE jc_LCenter (
    LCenterCode VARCHAR2(20) PRIMARY KEY,
    Name VARCHAR2(100) NOT NULL,
    Status CHAR(1) DEFAULT '1',
    PhoneNo VARCHAR2(50),
    Email VARCHAR2(100),
    Address VARCHAR2(200),
    FullName VARCHAR2(200),
    Fax VARCHAR2(50),
    PostCode VARCHAR2(10),
    ChargeName VARCHAR2(50),
    ZhiWu VARCHAR2(50),
    MobilePhone VARCHAR2(50),
    AreaMark VARCHAR2(50),
    LCenterType VARCHAR2(4),
    IsNew CHAR(1) DEFAULT '0',
    IsExcellent CHAR(1) DEFAULT '0'
);
CREATE TABLE jc_University_LCenter (
    UniversityCode VARCHAR2(20) NOT NULL,
    LCenterCode VARCHAR2(20) NOT NULL,
    PRIMARY KEY (UniversityCode, LCenterCode)
);
-- the switches of a university's student applications, by States: 1 course exemption, 2
-- substitution, 3 exam exemption, 4 speciality, 5 level, 6 learning centre change, 7 suspension,
-- 8 becoming formal, 9 leaving, 10 cancelling, 11 credit and 12 tuition preferences, 13 grade
-- re-check; StStates '1' open
CREATE TABLE jc_UniversityState (
    UniversityCode VARCHAR2(20) NOT NULL,
    States VARCHAR2(4) NOT NULL,
    StStates CHAR(1) DEFAULT '0',
    Description VARCHAR2(500),
    PRIMARY KEY (UniversityCode, States)
);

-- Levels, specialities, the recruit and status batches and the recruit plans
CREATE TABLE jw_Level (
    LevelID NUMBER(10) PRIMARY KEY,
    Name VARCHAR2(50) NOT NULL,
    Code VARCHAR2(20),
    SchoolSystem VARCHAR2(20),
    StudyType VARCHAR2(4),
    UniversityCode VARCHAR2(20),
    CreateDate DATE DEFAULT SYSDATE
);
CREATE TABLE jw_Speciality (
    SpecialityID NUMBER(10) PRIMARY KEY,
    Name VARCHAR2(100) NOT NULL,
    ShortName VARCHAR2(50),
    EnglishName VARCHAR2(200),
    Code VARCHAR2(20),
    StudyType VARCHAR2(4),
    IsExcellent CHAR(1) DEFAULT '0',
    UniversityCode VARCHAR2(20),
    OperateDate DATE,
    CreateDate DATE DEFAULT SYSDATE
);
CREATE TABLE zs_Recruit_Batch (
    RecruitBatchID NUMBER(10) PRIMARY KEY,
    BatchCode VARCHAR2(20) NOT NULL,
    BatchName VARCHAR2(100),
    UniversityCode VARCHAR2(20),
    StudyType VARCHAR2(4),
    StatusBatchID NUMBER(10)
);
CREATE TABLE zs_StuStatus_Batch (
    StatusBatchID NUMBER(10) PRIMARY KEY,
    BatchCode VARCHAR2(20) NOT NULL,
    BatchName VARCHAR2(100),
    UniversityCode VARCHAR2(20),
    BeginTime DATE
);
-- a centre's plan of a batch, level and speciality; StudyMode 1 by academic year, 2 by credit
CREATE TABLE zs_RecruitPlan (
    RecruitPlanID NUMBER(10) PRIMARY KEY,
    RecruitBatchID NUMBER(10) NOT NULL,
    LCenterCode VARCHAR2(20) NOT NULL,
    LevelID NUMBER(10) NOT NULL,
    SpecialityID NUMBER(10) NOT NULL,
    StudyMode VARCHAR2(4),
    StandardTuition NUMBER,
    PreferenceCredit NUMBER,
    PreferenceRequiredCredit NUMBER,
    PreferenceTuition NUMBER
);

-- The teaching plans, their course types and courses; the courses and the courses as they are
-- built (upbuild courses)
CREATE TABLE jw_TeachPlan_Info (
    TeachPlanID NUMBER(10) PRIMARY KEY,
    Name VARCHAR2(100),
    UniversityCode VARCHAR2(20),
    RecruitBatchID NUMBER(10) NOT NULL,
    LevelID NUMBER(10) NOT NULL,
    SpecialityID NUMBER(10) NOT NULL,
    OnceMostCou NUMBER(10),
    SumCreditHour NUMBER,
    Remark VARCHAR2(500),
    GraduateLowLim NUMBER,
    GraduateHighLim NUMBER,
    CurrentTerm NUMBER(4)
);
CREATE TABLE jw_TeachPlan_CourseType (
    TeachPlanID NUMBER(10) NOT NULL,
    CourseTypeCode VARCHAR2(4) NOT NULL,
    PRIMARY KEY (TeachPlanID, CourseTypeCode)
);
CREATE TABLE jw_Course (
    CourseID NUMBER(10) PRIMARY KEY,
    CourseCode VARCHAR2(20) NOT NULL,
    Name VARCHAR2(100) NOT NULL,
    UniversityCode VARCHAR2(20),
    CreditHour NUMBER,
    IsUnitExam CHAR(1) DEFAULT '0',
    UnionExamSubjectID NUMBER(10)
);
CREATE TABLE jw_TPlan_CourseInfo (
    TeachPlanID NUMBER(10) NOT NULL,
    CourseID NUMBER(10) NOT NULL,
    CreditHour NUMBER,
    CourseTypeCode VARCHAR2(4),
    CouSortCode VARCHAR2(4),
    CouAttriCode VARCHAR2(4),
    Term NUMBER(4),
    Period NUMBER(10),
    ExamModeCode VARCHAR2(4),
    BeginStudyTime DATE,
    ChoiceFirst CHAR(1),
    FirstExamNo NUMBER(4),
    FirstFreeExamNo NUMBER(4),
    PeaceTimeScale NUMBER,
    ExamBookingStartTimeRemark VARCHAR2(200),
    ExamBookingEndTimeRemark VARCHAR2(200),
    ExamStartTimeRemark VARCHAR2(200),
    ExamEndTimeRemark VARCHAR2(200),
    PayStartTimeRemark VARCHAR2(200),
    PayEndTimeRemark VARCHAR2(200),
    PRIMARY KEY (TeachPlanID, CourseID)
);
CREATE TABLE jw_UpbuildCourse (
    UpbuildCourseID NUMBER(10) PRIMARY KEY,
    Name VARCHAR2(100) NOT NULL,
    Code VARCHAR2(20),
    Status CHAR(1) DEFAULT '1',
    Remark VARCHAR2(500),
    ValidPeriod NUMBER(10),
    ValidPeriodTypeCode VARCHAR2(4),
    MaterialPlanRemark VARCHAR2(500),
    RecPeaceTime VARCHAR2(200)
);
CREATE TABLE jw_Course_UpbuildCou (
    CourseID NUMBER(10) NOT NULL,
    UpbuildCourseID NUMBER(10) NOT NULL,
    IsCurrentStudy CHAR(1) DEFAULT '1',
    PRIMARY KEY (CourseID, UpbuildCourseID)
);

-- The students: the person (StudentBaseInfo, by the platform's UserID and the card number
-- OpenStuNo: his name, identity and contacts) and each of his enrolments (Student, by
-- StudentCode), with his previous education
CREATE TABLE StudentBaseInfo (
    UserID NUMBER(10) PRIMARY KEY,
    OpenStuNo VARCHAR2(20) NOT NULL UNIQUE,
    LoginName VARCHAR2(50) NOT NULL,
    Password VARCHAR2(128),
    RealName VARCHAR2(50),
    Sex VARCHAR2(2),
    BirthDate DATE,
    Nation VARCHAR2(4),
    NativePlace VARCHAR2(100),
    Marriage VARCHAR2(2),
    Politics VARCHAR2(4),
    CertificateType VARCHAR2(20),
    CertificateNo VARCHAR2(30),
    Company VARCHAR2(100),
    TechnicalType VARCHAR2(50),
    PostAddress VARCHAR2(200),
    PostCode VARCHAR2(10),
    Hukou VARCHAR2(100),
    HomeAddress VARCHAR2(200),
    OfficePhone VARCHAR2(50),
    HomePhone VARCHAR2(50),
    MobilePhone VARCHAR2(50),
    Pager VARCHAR2(50),
    Email VARCHAR2(100),
    OpenPXCardNo VARCHAR2(20),
    SourceFlagCode VARCHAR2(20),
    CreateDate DATE DEFAULT SYSDATE
);
CREATE SEQUENCE StudentBaseInfo_Seq START WITH 1000;
-- StudentStyle: the study state (dic_StudentStyle); StudentType: the record's state; StudyMode 1
-- by academic year, 2 by credit; StudyType 01 degree, 02 vocational; DegreeAudit 'Y' once he has
-- his degree; IsStudy 'Y' while he studies; WorkStatus and EducationType from his sign-up. His
-- university is his recruit batch's, his teaching plan the one of his recruit batch, level and
-- speciality
CREATE TABLE Student (
    StudentCode VARCHAR2(20) PRIMARY KEY,
    OpenStuNo VARCHAR2(20) NOT NULL,
    LCenterCode VARCHAR2(20),
    RecruitBatchID NUMBER(10),
    StatusBatchID NUMBER(10),
    LevelID NUMBER(10),
    SpecialityID NUMBER(10),
    StudentStyle VARCHAR2(4),
    StudentType VARCHAR2(4),
    StudyMode VARCHAR2(4),
    StudyType VARCHAR2(4),
    UniversityStuNo VARCHAR2(30),
    EntranceType VARCHAR2(50),
    AvoidExamReason VARCHAR2(200),
    StudentSource VARCHAR2(50),
    MaxDegree VARCHAR2(50),
    GraduateSchool VARCHAR2(100),
    GraduateSpeciality VARCHAR2(100),
    Speciality VARCHAR2(100),
    GraduateDate DATE,
    PreGraduateCardNo VARCHAR2(50),
    StudySchool VARCHAR2(100),
    StudySpeciality VARCHAR2(100),
    IsAccordRecruit CHAR(1),
    IsAdmitDegree CHAR(1),
    DegreeAudit CHAR(1) DEFAULT 'N',
    IsStudy CHAR(1) DEFAULT 'Y',
    WorkStatus VARCHAR2(50),
    EducationType VARCHAR2(50),
    CreateDate DATE DEFAULT SYSDATE,
    UniAuditDate DATE
);
-- the level and speciality that a student studies, and those he studied before (IsCurrentStudy 'Y'
-- the current one)
CREATE TABLE zs_StudySpeciality (
    StudentCode VARCHAR2(20) NOT NULL,
    LevelID NUMBER(10) NOT NULL,
    SpecialityID NUMBER(10) NOT NULL,
    IsCurrentStudy CHAR(1) DEFAULT 'Y',
    CreateDate DATE DEFAULT SYSDATE,
    PRIMARY KEY (StudentCode, LevelID, SpecialityID)
);
-- the fee per credit (by credit) and the fees of each term (by academic year)
CREATE TABLE zs_Student_Tuition (StudentCode VARCHAR2(20) PRIMARY KEY, FactTuition NUMBER);
CREATE TABLE zs_Student_TermTuition (
    StudentCode VARCHAR2(20) NOT NULL,
    Term NUMBER(4) NOT NULL,
    FactTuition NUMBER,
    PRIMARY KEY (StudentCode, Term)
);
-- the tuition account: payments, withdrawals, subtractions and refunds
CREATE TABLE fy_StuAccount_Tuition (
    AccountID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    Pay NUMBER,
    Withdraw NUMBER,
    Subtract NUMBER,
    Refundment NUMBER,
    Remark VARCHAR2(200),
    OperateDate DATE DEFAULT SYSDATE,
    BeginBalance NUMBER,
    EndBalance NUMBER,
    RecordID NUMBER(10),
    SubjectID NUMBER(4) DEFAULT 1,
    IsShow CHAR(1) DEFAULT '1'
);
-- the fee subjects (Code 14 the thesis fee, ...) and the account of a student's other fees, by
-- subject: payments, withdrawals, subtractions and refunds (a row of a balance carried over holds
-- BeginBalance or EndBalance; IsShow '1' listed to the student)
CREATE TABLE fy_Subject (
    SubjectID NUMBER(10) PRIMARY KEY,
    Code VARCHAR2(20),
    Name VARCHAR2(100)
);
CREATE TABLE fy_StuAccount_Other (
    AccountID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    SubjectID NUMBER(10),
    RecordID NUMBER(10),
    Pay NUMBER,
    Withdraw NUMBER,
    Subtract NUMBER,
    Refundment NUMBER,
    BeginBalance NUMBER,
    EndBalance NUMBER,
    Remark VARCHAR2(200),
    IsShow CHAR(1) DEFAULT '1',
    OperateDate DATE DEFAULT SYSDATE
);
-- the account of a student's card (OpenStuNo): payments and refunds, subtractions and withdrawals
CREATE TABLE fy_StudentAccount (
    AccountID NUMBER(10) PRIMARY KEY,
    OpenStuNo VARCHAR2(20) NOT NULL,
    Pay NUMBER,
    Refundment NUMBER,
    Subtract NUMBER,
    Withdraw NUMBER,
    Remark VARCHAR2(200),
    CreateDate DATE DEFAULT SYSDATE,
    Source VARCHAR2(4),
    RecordID NUMBER(10),
    InitialIP VARCHAR2(50),
    Operator VARCHAR2(50)
);
CREATE SEQUENCE fy_StudentAccount_Seq START WITH 1000;
-- the courses that a student chose: CourseStat (dic_CouseStatus), ExamMode 0 usual exam, 1
-- exemption waiting, 2 exempted; the fee is subtracted once SubtractFeeFlag is 1
CREATE TABLE jw_Student_Course (
    StuCourseID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    TeachPlanID NUMBER(10),
    CourseID NUMBER(10) NOT NULL,
    UpbuildCourseID NUMBER(10),
    ChooseDate DATE DEFAULT SYSDATE,
    ChooseNo NUMBER(4) DEFAULT 1,
    CourseStat VARCHAR2(4) DEFAULT '01',
    ExamMode VARCHAR2(4) DEFAULT '0',
    BookingExamNo NUMBER(4) DEFAULT 0,
    ChooseCourseFee NUMBER,
    SubtractFeeFlag NUMBER(1) DEFAULT 0,
    NeedCharge CHAR(1) DEFAULT 'Y',
    BeginStudyTime DATE,
    StudyCouMode VARCHAR2(4),
    IsClose CHAR(1) DEFAULT 'N',
    PeaceTimeGrade NUMBER,
    FinalGrade NUMBER,
    ShowFinalGrade VARCHAR2(20),
    ExamGradeID NUMBER(10),
    ChooseMan VARCHAR2(50),
    ChooseManType CHAR(1)
);
CREATE SEQUENCE jw_Student_Course_Seq START WITH 1000;
-- a student's applications to change his record (ChangeType 08 centre, 09 speciality, 15
-- level, ...; Status 0 waiting, 1 passed, 2 refused)
CREATE TABLE jw_StuStatus_Change (
    ChangeID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    ChangeType VARCHAR2(4) NOT NULL,
    ApplyContent VARCHAR2(1000),
    ChangeSource VARCHAR2(200),
    ChangeDest VARCHAR2(50),
    ApplyDate DATE,
    ApplyMan VARCHAR2(50),
    ApplyRemarkFile VARCHAR2(200),
    AuditMan VARCHAR2(50),
    AuditContent VARCHAR2(1000),
    AuditDate DATE,
    Status CHAR(1) DEFAULT '0'
);
CREATE SEQUENCE jw_StuStatus_Change_Seq;
-- the students who wait to graduate, in a graduation batch: AuditStatus 0 in the pre-audit, 1
-- graduated, 2 refused; StuApplyStatus his application (1 to graduate, 2 to graduate with the
-- degree, 3 later); StuAuditStatus his check of his record (1 right, 2 to be corrected, with
-- WaitCorrectInfo); IsPassGraduate '1' when he meets the graduation conditions
CREATE TABLE jw_Graduate_Student (
    StudentCode VARCHAR2(20) NOT NULL,
    GraduateBatchID NUMBER(10),
    LCenterCode VARCHAR2(20),
    LevelID NUMBER(10),
    SpecialityID NUMBER(10),
    AuditStatus CHAR(1) DEFAULT '0',
    StuApplyStatus CHAR(1),
    StuAuditStatus CHAR(1),
    WaitCorrectInfo VARCHAR2(1000),
    IsPassGraduate CHAR(1) DEFAULT '0',
    CreateDate DATE DEFAULT SYSDATE
);
-- the files that a student uploaded (FileType zp photo, xl certificate, qt other, ...), Url their
-- place on the sign-up's file service
CREATE TABLE jw_FileUpload (
    FileID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    FileType VARCHAR2(20) NOT NULL,
    FileName VARCHAR2(200) NOT NULL,
    Url VARCHAR2(500),
    UploadDate DATE DEFAULT SYSDATE,
    UniversityCode VARCHAR2(20)
);
-- the platform's and the passport's accounts, whose names a new account must not take
CREATE TABLE zs_User (
    UserID NUMBER(10) PRIMARY KEY,
    OpenStuNo VARCHAR2(20),
    LoginName VARCHAR2(50) NOT NULL,
    Password VARCHAR2(128),
    RealName VARCHAR2(50),
    MobilePhone VARCHAR2(50),
    Email VARCHAR2(100),
    CreateDate DATE DEFAULT SYSDATE
);
CREATE TABLE jc_Passport (
    PassportID NUMBER(10) PRIMARY KEY,
    UserName VARCHAR2(50) NOT NULL,
    Password VARCHAR2(128)
);

-- The teachers, by the platform's UserID
CREATE TABLE jc_TeacherInfo (
    TeacherID NUMBER(10) PRIMARY KEY,
    UserID NUMBER(10) NOT NULL UNIQUE,
    LoginName VARCHAR2(50),
    Password VARCHAR2(128),
    TrueName VARCHAR2(50),
    NameSpell VARCHAR2(50),
    Sex VARCHAR2(2),
    Nation VARCHAR2(4),
    Health VARCHAR2(4),
    BirthDate DATE,
    NativePlace VARCHAR2(100),
    IDCard VARCHAR2(30),
    MaxEducation VARCHAR2(4),
    MaxDegree VARCHAR2(4),
    GraduateSchool VARCHAR2(100),
    Specialty VARCHAR2(100),
    ZhiCheng VARCHAR2(50),
    ZhiWu VARCHAR2(50),
    WorkDate DATE,
    TeachDate VARCHAR2(20),
    CurrentJob VARCHAR2(100),
    TeachCourse VARCHAR2(200),
    OfficePhone VARCHAR2(50),
    HomePhone VARCHAR2(50),
    MobilePhone VARCHAR2(50),
    Email VARCHAR2(100),
    Company VARCHAR2(100),
    HomeAddress VARCHAR2(200),
    PostCode VARCHAR2(10),
    Source VARCHAR2(4),
    IsThesisTeacher CHAR(1) DEFAULT '0',
    Remark VARCHAR2(500)
);

-- the universities that a teacher serves
CREATE TABLE jc_University_Teacher (
    UniversityCode VARCHAR2(20) NOT NULL,
    TeacherID NUMBER(10) NOT NULL,
    PRIMARY KEY (UniversityCode, TeacherID)
);

-- The partners (cooperators) that supply courses, and the courses that each supplies
CREATE TABLE ve_Cooperator (
    CooperatorCode VARCHAR2(20) PRIMARY KEY,
    CooperatorName VARCHAR2(100) NOT NULL,
    CooperatorIntro VARCHAR2(2000),
    Status CHAR(1) DEFAULT '1',
    UniversityCode VARCHAR2(20),
    LoginName VARCHAR2(50),
    Password VARCHAR2(128),
    LinkMan VARCHAR2(50),
    Phone VARCHAR2(50),
    MobilePhone VARCHAR2(50),
    Fax VARCHAR2(50),
    Email VARCHAR2(100),
    PostCode VARCHAR2(10),
    Address VARCHAR2(200),
    Bank VARCHAR2(100),
    BankAccount VARCHAR2(100),
    BankCard VARCHAR2(50),
    BankAddress VARCHAR2(200),
    Operator VARCHAR2(50),
    OperateDate DATE
);
CREATE TABLE ve_Course_Cooperator (
    CooperatorCode VARCHAR2(20) NOT NULL,
    UpbuildCourseID NUMBER(10) NOT NULL,
    PRIMARY KEY (CooperatorCode, UpbuildCourseID)
);

-- The notices (MessageDataAccess): SendType 2 of a university, 3 of a learning centre, by its
-- SendCode; a notice is sent (ReceiverType 7: to students) to the students whose conditions
-- match: StuCondition 1 university, 2 recruit batch, 3 level, 4 speciality, 5 learning centre,
-- StuConditionCode '0' any; a visit marks it read (RolesID 1 student, 2 teacher)
CREATE TABLE MessageInfo (
    MessageID NUMBER(10) PRIMARY KEY,
    Title VARCHAR2(200) NOT NULL,
    Content CLOB,
    IssueDate DATE DEFAULT SYSDATE,
    StartDate DATE,
    EndDate DATE,
    SendType NUMBER(2),
    SendCode VARCHAR2(20)
);
CREATE TABLE MessageSend (
    MessageID NUMBER(10) NOT NULL,
    ReceiverType VARCHAR2(4) NOT NULL,
    ReceiverID VARCHAR2(20),
    StudentSign NUMBER(10)
);
CREATE TABLE MessageStudent (
    StudentSign NUMBER(10) NOT NULL,
    StuCondition NUMBER(2) NOT NULL,
    StuConditionCode VARCHAR2(20) NOT NULL
);
CREATE TABLE MessageUserVisit (
    MessageID NUMBER(10) NOT NULL,
    LoginName VARCHAR2(50) NOT NULL,
    RolesID NUMBER(2) NOT NULL,
    VisitDate DATE DEFAULT SYSDATE
);

-- The views: a student's record with its names, and a plan's courses with theirs
CREATE VIEW StudentInfo_v AS
SELECT a.StudentCode, a.OpenStuNo, b.UserID, b.LoginName, b.RealName, b.Sex, b.BirthDate, b.CertificateType,
       b.CertificateNo, e.UniversityCode, c.Name UniversityName, a.LCenterCode, d.Name LCenterName,
       a.RecruitBatchID, e.BatchCode RecruitBatchCode, a.StatusBatchID, f.BatchCode StuStatusBatchCode,
       a.LevelID, g.Name LevelName, a.SpecialityID, a.SpecialityID CurrentSpecialityID,
       h.Name CurrentSpecialityName, a.UniversityStuNo, t.FactTuition, a.EntranceType,
       a.StudentType, a.StudentStyle, a.StudyMode, a.StudyType, a.AvoidExamReason, a.StudentSource,
       a.MaxDegree, a.GraduateSchool, a.GraduateSpeciality, a.GraduateDate, a.PreGraduateCardNo,
       a.StudySchool, a.StudySpeciality, a.IsAccordRecruit, a.IsAdmitDegree, a.DegreeAudit, p.Name Politics,
       n.Name Nation, b.Company, b.OfficePhone, b.PostAddress, b.PostCode
FROM Student a
JOIN StudentBaseInfo b ON a.OpenStuNo = b.OpenStuNo
LEFT JOIN dic_Politics p ON b.Politics = p.PoliticsCode
LEFT JOIN dic_Nation n ON b.Nation = n.NationCode
LEFT JOIN zs_Recruit_Batch e ON a.RecruitBatchID = e.RecruitBatchID
LEFT JOIN jc_University c ON e.UniversityCode = c.UniversityCode
LEFT JOIN jc_LCenter d ON a.LCenterCode = d.LCenterCode
LEFT JOIN zs_StuStatus_Batch f ON a.StatusBatchID = f.StatusBatchID
LEFT JOIN jw_Level g ON a.LevelID = g.LevelID
LEFT JOIN jw_Speciality h ON a.SpecialityID = h.SpecialityID
LEFT JOIN zs_Student_Tuition t ON a.StudentCode = t.StudentCode;

CREATE VIEW TPlan_CourseInfo_v AS
SELECT a.TeachPlanID, a.CourseID, b.CourseCode, b.Name CourseName, a.CreditHour, a.CourseTypeCode,
       a.CouSortCode, c.Name CourseSort, a.CouAttriCode, d.Name CourseAttribute, a.Term, a.Period,
       a.ExamModeCode, a.BeginStudyTime
FROM jw_TPlan_CourseInfo a
JOIN jw_Course b ON a.CourseID = b.CourseID
LEFT JOIN dic_CourseSort c ON a.CouSortCode = c.CouSortCode
LEFT JOIN dic_CourseAttribute d ON a.CouAttriCode = d.CouAttriCode;

-- The tables that the student's course selection and queries read with the graduation, the thesis,
-- the course shop and the sign-up: the XSLT of a function by university (00000 the default), the
-- graduation and degree conditions of a teaching plan (ConditionCode: 9 credits, 10 compulsory
-- credits, 13 elective credits, 40 and 41 speciality and public elective credits, ...), the grades
-- of the entrance test by subject, the kinds of validity period of a course, and the course shop's
-- product types (Way 2 training programmes, a tree by ParentProductMainTypeID, 0 at the top)
CREATE TABLE jw_Function_XSLT (
    FunctionID VARCHAR2(50) NOT NULL,
    UniversityCode VARCHAR2(20) NOT NULL,
    XSLTID VARCHAR2(100),
    PRIMARY KEY (FunctionID, UniversityCode)
);
CREATE TABLE jw_Tplan_DegreeInfo (
    TeachPlanID NUMBER(10) NOT NULL,
    ConditionCode NUMBER(4) NOT NULL,
    Mark NUMBER,
    PRIMARY KEY (TeachPlanID, ConditionCode)
);
CREATE TABLE jw_Student_MatriculationGrade (
    StudentCode VARCHAR2(20) NOT NULL,
    MatricBatchID NUMBER(10) NOT NULL,
    SubjectID NUMBER(10) NOT NULL,
    UnitGrade NUMBER(5,1),
    PRIMARY KEY (StudentCode, MatricBatchID, SubjectID)
);
CREATE TABLE dic_ValidPeriodType (
    ValidPeriodTypeCode VARCHAR2(4) PRIMARY KEY,
    ValidPeriodTypeName VARCHAR2(50)
);
CREATE TABLE ec_ProductMainType (
    ProductMainTypeID NUMBER(10) PRIMARY KEY,
    ProductMainTypeCode VARCHAR2(50),
    ProductMainTypeName VARCHAR2(100) NOT NULL,
    UniversityCode VARCHAR2(20),
    ParentProductMainTypeID NUMBER(10) DEFAULT 0,
    SameLevelNo NUMBER(10),
    State NUMBER(1) DEFAULT 1,
    Way NUMBER(1),
    Type NUMBER(1),
    Remark VARCHAR2(2000)
);
