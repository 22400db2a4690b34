-- src/Oracle/Thesis (StudentThesisDataAccess, TeacherThesisDataAccess): the theses. A university's
-- writing batches, the themes of a batch with the levels, specialities and learning centres that
-- may choose them and the teachers who coach them, the batch's conditions of application and its
-- writing stages; a student's application, his chosen themes (in the order of his preferences) and
-- his own title (audited by his teacher), the theme and teacher that he is given at last, his
-- drafts of each stage with each round of the teacher's reading, his talks with the teacher, the
-- teachers' tutorial materials and the excellent theses. The students, their learning centres and
-- specialities, the teachers and their universities stand in Oracle.sql.

-- a university's writing batch: StuApplyBTime-StuApplyETime the application, ApplyBTime-ApplyETime
-- the choice of themes (StuSelectedMax preferences at most); SelectThemeType '1' a student applies
-- before he chooses (else his first choice is his application); IsOpenCustomTitle '0' the students
-- give titles of their own, NoAuditIsAllowWrite '0' no writing before the own title passed the
-- audit, CustomThemeAuditType '2' the teacher may change the title as he grades; IsSelectedResultIssue
-- '1' the themes given are published, IsMarkIssue 'y' the marks, IsAuditMark '1' the final mark is
-- the audited one; GradeRecType the grades of the stages (dic_GradeRecordType)
CREATE TABLE jw_Thesis_WriteBatch (
    WriteBatchID NUMBER(10) PRIMARY KEY,
    UniversityCode VARCHAR2(20) NOT NULL,
    BatchCode VARCHAR2(20) NOT NULL,
    BatchName VARCHAR2(100),
    StuSelectedMax NUMBER(4) DEFAULT 1,
    StuApplyBTime DATE,
    StuApplyETime DATE,
    ApplyBTime DATE,
    ApplyETime DATE,
    SelectThemeType CHAR(1) DEFAULT '0',
    IsOpenCustomTitle CHAR(1) DEFAULT '1',
    NoAuditIsAllowWrite CHAR(1) DEFAULT '1',
    CustomThemeAuditType CHAR(1) DEFAULT '1',
    IsSelectedResultIssue CHAR(1) DEFAULT '0',
    IsMarkIssue CHAR(1),
    IsAuditMark CHAR(1) DEFAULT '0',
    GradeRecType VARCHAR2(4)
);
-- the grades of a kind (GradeRecType 01 by percent) and the lowest percent of each
CREATE TABLE dic_GradeRecordType (GradeRecType VARCHAR2(4) PRIMARY KEY, Name VARCHAR2(50));
CREATE TABLE dic_GradeRecordType_Conversion (
    GradeRecType VARCHAR2(4) NOT NULL,
    Name VARCHAR2(50) NOT NULL,
    PercentMark NUMBER(5) NOT NULL
);
-- the conditions of application (1 应修最低学分, 2 已获得学分数, 3 在读课程门数, 4 毕业论文写作费用,
-- 5 已选课学分, 6 重修论文学分) and what a batch asks of the students of a recruit batch, level and
-- speciality
CREATE TABLE lw_ApplyCondition (
    ApplyConditionID NUMBER(4) PRIMARY KEY,
    ConditionName VARCHAR2(50) NOT NULL,
    ConditionCode VARCHAR2(20) NOT NULL
);
CREATE TABLE lw_Batch_ApplyCondition (
    WriteBatchID NUMBER(10) NOT NULL,
    RecruitBatchID NUMBER(10) NOT NULL,
    LevelID NUMBER(10) NOT NULL,
    SpecialityID NUMBER(10) NOT NULL,
    ApplyConditionID NUMBER(4) NOT NULL,
    ReferenceValue NUMBER
);
-- the themes (PropositionType 0 given by the university); a batch's themes with how many may
-- choose each (in all and of one learning centre), the levels and specialities that may choose
-- it and the learning centres that it is kept for (none: all); the teachers of a batch and the
-- themes that each coaches (ThemeCoachStuNum students at most)
CREATE TABLE lw_Theme (
    ThemeID NUMBER(10) PRIMARY KEY,
    Title VARCHAR2(200) NOT NULL,
    TipicWord VARCHAR2(200),
    ThesisType VARCHAR2(50),
    Description VARCHAR2(2000),
    WriteDemand VARCHAR2(2000),
    PropositionType NUMBER(1) DEFAULT 0
);
CREATE TABLE lw_Batch_Theme (
    WriteBatchID NUMBER(10) NOT NULL,
    ThemeID NUMBER(10) NOT NULL,
    SelectedMax NUMBER(6),
    LCenterSelectedMax NUMBER(6),
    ReferenceBook VARCHAR2(1000),
    PRIMARY KEY (WriteBatchID, ThemeID)
);
CREATE TABLE lw_Batch_Theme_SandL (
    WriteBatchID NUMBER(10) NOT NULL,
    ThemeID NUMBER(10) NOT NULL,
    LevelID NUMBER(10) NOT NULL,
    SpecialityID NUMBER(10) NOT NULL
);
CREATE TABLE lw_Batch_Theme_LCenter (
    WriteBatchID NUMBER(10) NOT NULL,
    ThemeID NUMBER(10) NOT NULL,
    LCenterCode VARCHAR2(20) NOT NULL
);
CREATE TABLE lw_Batch_Teacher (
    WriteBatchID NUMBER(10) NOT NULL,
    TeacherID NUMBER(10) NOT NULL,
    CoachStuNum NUMBER(6),
    PRIMARY KEY (WriteBatchID, TeacherID)
);
CREATE TABLE lw_Batch_Teacher_Theme (
    WriteBatchID NUMBER(10) NOT NULL,
    TeacherID NUMBER(10) NOT NULL,
    ThemeID NUMBER(10) NOT NULL,
    ThemeCoachStuNum NUMBER(6),
    PRIMARY KEY (WriteBatchID, TeacherID, ThemeID)
);
-- the stages of a batch's writing (TacheIndex their order): the students hand in between
-- StuSubmitBTime and StuSubmitETime, the teachers read between TeaReadBTime and TeaReadETime, at
-- most ReadWriteNum times; IsMust 0 a stage that must be handed in; IsFinalConfirm 'Y' a stage
-- where the teacher may confirm the final draft
CREATE TABLE lw_Batch_WriteTache (
    WriteTacheID NUMBER(10) PRIMARY KEY,
    WriteBatchID NUMBER(10) NOT NULL,
    TacheCode VARCHAR2(20),
    TacheName VARCHAR2(50) NOT NULL,
    TacheIndex NUMBER(4) NOT NULL,
    IsMust NUMBER(1) DEFAULT 0,
    StuSubmitBTime DATE,
    StuSubmitETime DATE,
    TeaReadBTime DATE,
    TeaReadETime DATE,
    ReadWriteNum NUMBER(4) DEFAULT 1,
    WriteRequest VARCHAR2(2000),
    ThesisFormatRequest VARCHAR2(2000),
    SubmitRequest VARCHAR2(2000),
    IsFinalConfirm CHAR(1) DEFAULT 'N'
);

-- a student in a batch (ApplyState 0 waiting, 1 passed, 2 refused), with the thesis course that
-- he chose for it, and his thesis' title, last remark and marks at the end
CREATE TABLE lw_Batch_Student (
    WriteBatchID NUMBER(10) NOT NULL,
    StudentCode VARCHAR2(20) NOT NULL,
    RecruitBatchID NUMBER(10),
    LevelID NUMBER(10),
    SpecialityID NUMBER(10),
    StuCourseID NUMBER(10),
    ApplyState CHAR(1) DEFAULT '0',
    ApplyDate DATE DEFAULT SYSDATE,
    StuThesisTheme VARCHAR2(500),
    TeacherRemark VARCHAR2(2000),
    ShowFinallyMark VARCHAR2(20),
    FinalAuditMark VARCHAR2(20),
    FinalAuditMarkMemo VARCHAR2(1000),
    FinalAuditMarkTime DATE,
    PRIMARY KEY (WriteBatchID, StudentCode)
);
-- the themes that a student chose, by his preference (SequenceID 1 first), and his own title
-- (ApplyState 0 waiting, 1 passed, 2 refused by the teacher)
CREATE TABLE lw_Student_Theme (
    WriteBatchID NUMBER(10) NOT NULL,
    StudentCode VARCHAR2(20) NOT NULL,
    ThemeID NUMBER(10) NOT NULL,
    SequenceID NUMBER(4) NOT NULL,
    ApplyDate DATE DEFAULT SYSDATE,
    PRIMARY KEY (WriteBatchID, StudentCode, ThemeID)
);
CREATE TABLE lw_Student_CustomTheme (
    WriteBatchID NUMBER(10) NOT NULL,
    StudentCode VARCHAR2(20) NOT NULL,
    Title VARCHAR2(500) NOT NULL,
    StudentRemark VARCHAR2(1000),
    ApplyState CHAR(1) DEFAULT '0',
    ApplyTime DATE DEFAULT SYSDATE,
    AuditingMan VARCHAR2(50),
    AuditingTime DATE,
    AuditingRemark VARCHAR2(1000),
    PRIMARY KEY (WriteBatchID, StudentCode)
);
-- the theme and the teacher that a student is given (AssignType 9: he gave up the writing)
CREATE TABLE lw_Student_Theme_Finally (
    WriteBatchID NUMBER(10) NOT NULL,
    StudentCode VARCHAR2(20) NOT NULL,
    ThemeID NUMBER(10) NOT NULL,
    TeacherID NUMBER(10),
    AssignType CHAR(1) DEFAULT '1',
    PRIMARY KEY (WriteBatchID, StudentCode)
);
-- the students of a batch who write off line only
CREATE TABLE lw_UnderLineWriteList (
    WriteBatchID NUMBER(10) NOT NULL,
    StudentCode VARCHAR2(20) NOT NULL
);
-- a student's draft of a stage (the file under the thesis folder, how many times he handed it
-- in), the teacher's reading of it (his file, remark and mark, the grade's name) and whether the
-- teacher confirmed it as the final draft (IsFinalConfirm 'Y'; 'F' graded at the last stage);
-- each round of it: the student hands in, the teacher reads (IsTeacherRead 'Y') with his remark
-- and mark, and the next hand-in opens the next round (ReadWriteNum)
CREATE TABLE lw_Student_ThemeWrite (
    StudentThemeWriteID NUMBER(10) PRIMARY KEY,
    WriteBatchID NUMBER(10) NOT NULL,
    WriteTacheID NUMBER(10) NOT NULL,
    StudentCode VARCHAR2(20) NOT NULL,
    StudentSubmitSavePath VARCHAR2(500),
    SubmitNum NUMBER(4) DEFAULT 0,
    FinallySubmitTime DATE,
    TeacherReadSavePath VARCHAR2(500),
    TeacherRemark VARCHAR2(2000),
    TacheMark NUMBER(5),
    FinalTacheMark VARCHAR2(20),
    GradeRecType VARCHAR2(4),
    StuThesisTheme VARCHAR2(500),
    IsFinalConfirm CHAR(1) DEFAULT 'N',
    OperateRole VARCHAR2(4),
    OperateMan VARCHAR2(50),
    OperateDate DATE DEFAULT SYSDATE
);
CREATE SEQUENCE lw_Student_ThemeWrite_Seq START WITH 1000;
CREATE TABLE lw_Student_TacheRemark (
    StudentThemeWriteID NUMBER(10) NOT NULL,
    ReadWriteNum NUMBER(4) NOT NULL,
    SubmitNum NUMBER(4),
    FinallySubmitTime DATE,
    TeacherRemark VARCHAR2(2000),
    TeacherRemarkTime DATE,
    TacheMark NUMBER(5),
    IsTeacherRead CHAR(1) DEFAULT 'N',
    PRIMARY KEY (StudentThemeWriteID, ReadWriteNum)
);
-- a student's talk with his teacher: a question of the student's or a message of the teacher's
-- (TopicType), each with the other's answer; TeacherReplyState 0 waiting for the teacher, 1
-- answered, 2 not to be answered
CREATE TABLE lw_ThemeWrite_Topic (
    TopicID NUMBER(10) PRIMARY KEY,
    WriteBatchID NUMBER(10) NOT NULL,
    StudentCode VARCHAR2(20) NOT NULL,
    TeacherTopic VARCHAR2(2000),
    StudentTopic VARCHAR2(2000),
    TeacherTime DATE,
    StudentTime DATE,
    ThemeID NUMBER(10),
    TeacherID NUMBER(10),
    TopicType VARCHAR2(10),
    TeacherReplyState CHAR(1) DEFAULT '0'
);
CREATE SEQUENCE lw_ThemeWrite_Topic_Seq START WITH 1000;
-- a teacher's tutorial materials of a theme (the file under the thesis folder)
CREATE TABLE lw_TutorialDatum (
    TutorialDatumID NUMBER(10) PRIMARY KEY,
    TeacherID NUMBER(10) NOT NULL,
    ThemeID NUMBER(10) NOT NULL,
    DatumTitle VARCHAR2(1000) NOT NULL,
    DatumContent VARCHAR2(4000),
    SavePath VARCHAR2(500),
    CreateDate DATE DEFAULT SYSDATE
);
CREATE SEQUENCE lw_TutorialDatum_Seq START WITH 1000;
-- the excellent theses, which the students may download
CREATE TABLE lw_ExcellentThesis (
    ExcellentThesisID NUMBER(10) PRIMARY KEY,
    StudentCode VARCHAR2(20) NOT NULL,
    WriteBatchID NUMBER(10),
    ThemeID NUMBER(10),
    StuThesisTheme VARCHAR2(500),
    SavePath VARCHAR2(500),
    DownloadNum NUMBER(10) DEFAULT 0
);
-- the learning centre that a student studies at, and those he studied at before (IsCurrentCenter
-- 'Y' the current one)
CREATE TABLE Student_LCenter (
    StudentCode VARCHAR2(20) NOT NULL,
    LCenterCode VARCHAR2(20) NOT NULL,
    IsCurrentCenter CHAR(1) DEFAULT 'Y',
    CreateDate DATE DEFAULT SYSDATE,
    PRIMARY KEY (StudentCode, LCenterCode)
);

DELIMITER //
-- A student's choices of themes. The first choice of a batch where a student does not apply
-- first (SelectThemeType 0) records him in the batch, passed; each choice is his next
-- preference, and the title of his own that comes with it (if any) waits for the audit
CREATE PROCEDURE lw_Student_Theme_I(v_studentcode VARCHAR2, v_themeid VARCHAR2, v_writebatchid VARCHAR2,
    v_sequenceid VARCHAR2, v_customthesistheme VARCHAR2) AS
BEGIN
    INSERT INTO lw_Student_Theme (WriteBatchID, StudentCode, ThemeID, SequenceID)
    VALUES (v_writebatchid, v_studentcode, v_themeid, v_sequenceid);
    IF LENGTH(v_customthesistheme) > 0 THEN
        lw_Student_CustomTitle_U(v_writebatchid, v_studentcode, v_customthesistheme);
    END IF;
END;
//
CREATE PROCEDURE lw_Student_ApplyTopics(v_studentcode VARCHAR2, v_themeid VARCHAR2, v_writebatchid VARCHAR2,
    v_sequenceid VARCHAR2, v_customthesistheme VARCHAR2) AS
BEGIN
    INSERT INTO lw_Batch_Student (WriteBatchID, StudentCode, RecruitBatchID, LevelID, SpecialityID, ApplyState)
    SELECT v_writebatchid, a.StudentCode, a.RecruitBatchID, NVL(MAX(c.LevelID), a.LevelID),
           NVL(MAX(c.SpecialityID), a.SpecialityID), '1'
    FROM Student a LEFT JOIN zs_StudySpeciality c ON a.StudentCode = c.StudentCode AND c.IsCurrentStudy = 'Y'
    WHERE a.StudentCode = v_studentcode
      AND NOT EXISTS (SELECT 1 FROM lw_Batch_Student WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode)
    GROUP BY a.StudentCode, a.RecruitBatchID, a.LevelID, a.SpecialityID;
    lw_Student_Theme_I(v_studentcode, v_themeid, v_writebatchid, v_sequenceid, v_customthesistheme);
END;
//
-- two chosen themes change places: the one moved takes v_CURSEQUENCEID, the other v_CHGSEQUENCEID
CREATE PROCEDURE lw_Student_Theme_U(v_studentcode VARCHAR2, v_CURTHEMEID VARCHAR2, v_CHGTHEMEID VARCHAR2,
    v_writebatchid VARCHAR2, v_CURSEQUENCEID VARCHAR2, v_CHGSEQUENCEID VARCHAR2) AS
BEGIN
    UPDATE lw_Student_Theme SET SequenceID = v_CURSEQUENCEID
    WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode AND ThemeID = v_CURTHEMEID;
    UPDATE lw_Student_Theme SET SequenceID = v_CHGSEQUENCEID
    WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode AND ThemeID = v_CHGTHEMEID;
END;
//
-- a chosen theme is dropped, the later preferences move up; with no choice left his own title
-- goes too
CREATE PROCEDURE lw_Student_SelectTheme_D(v_studentcode VARCHAR2, v_THEMEID VARCHAR2, v_writebatchid VARCHAR2,
    v_sequenceid VARCHAR2) AS
    v_Left NUMBER;
BEGIN
    DELETE FROM lw_Student_Theme WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode AND ThemeID = v_THEMEID;
    UPDATE lw_Student_Theme SET SequenceID = SequenceID - 1
    WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode AND SequenceID > v_sequenceid;
    SELECT COUNT(*) INTO v_Left FROM lw_Student_Theme WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode;
    IF v_Left = 0 THEN
        DELETE FROM lw_Student_CustomTheme WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode;
    END IF;
END;
//
-- the same where the first choice was the application (lw_Student_ApplyTopics): with no choice
-- left the student leaves the batch
CREATE PROCEDURE lw_Student_Theme_D(v_studentcode VARCHAR2, v_THEMEID VARCHAR2, v_writebatchid VARCHAR2,
    v_sequenceid VARCHAR2) AS
BEGIN
    lw_Student_SelectTheme_D(v_studentcode, v_THEMEID, v_writebatchid, v_sequenceid);
    DELETE FROM lw_Batch_Student WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode
      AND NOT EXISTS (SELECT 1 FROM lw_Student_Theme WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode);
END;
//
-- the application (SelectThemeType 1): the thesis course of his teaching plan is chosen, at his
-- fee per credit, not yet subtracted, and he waits in the batch for the audit
CREATE PROCEDURE Jw_Stucourse_Thesis_I(v_studentcode VARCHAR2, v_courseid VARCHAR2, v_upbuildcourseid VARCHAR2,
    v_teachplanid VARCHAR2, v_needcharge VARCHAR2, v_chooseman VARCHAR2, v_choosemantype VARCHAR2,
    v_universitycode VARCHAR2, v_studycoumode VARCHAR2, v_recruitbatchid VARCHAR2, v_levelid VARCHAR2,
    v_specialityid VARCHAR2, v_writebatchid VARCHAR2) AS
    v_StuCourseID NUMBER;
    v_Fee NUMBER;
BEGIN
    SELECT MAX(c.CreditHour) * MAX(t.FactTuition) INTO v_Fee
    FROM jw_TPlan_CourseInfo c LEFT JOIN zs_Student_Tuition t ON t.StudentCode = v_studentcode
    WHERE c.TeachPlanID = v_teachplanid AND c.CourseID = v_courseid;
    v_StuCourseID := jw_Student_Course_Seq.NEXTVAL;
    INSERT INTO jw_Student_Course (StuCourseID, StudentCode, TeachPlanID, CourseID, UpbuildCourseID, CourseStat,
        ChooseCourseFee, SubtractFeeFlag, NeedCharge, BeginStudyTime, StudyCouMode)
    VALUES (v_StuCourseID, v_studentcode, v_teachplanid, v_courseid, v_upbuildcourseid, '01',
        v_Fee, 0, v_needcharge, SYSDATE, v_studycoumode);
    INSERT INTO lw_Batch_Student (WriteBatchID, StudentCode, RecruitBatchID, LevelID, SpecialityID, StuCourseID, ApplyState)
    VALUES (v_writebatchid, v_studentcode, v_recruitbatchid, v_levelid, v_specialityid,
        v_StuCourseID, '0');
END;
//
-- the application is taken back: the student leaves the batch with his choices, his own title
-- and the thesis course chosen for it
CREATE PROCEDURE lw_Student_CancalThemeChoose(v_studentcode VARCHAR2, v_writebatchid VARCHAR2) AS
BEGIN
    DELETE FROM jw_Student_Course WHERE StuCourseID IN
        (SELECT StuCourseID FROM lw_Batch_Student WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode);
    DELETE FROM lw_Student_Theme WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode;
    DELETE FROM lw_Student_CustomTheme WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode;
    DELETE FROM lw_Batch_Student WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode;
END;
//
-- the student's own title, new or changed, waits for the audit again
CREATE PROCEDURE lw_Student_CustomTitle_U(v_WriteBatchid NUMBER, v_StudentCode VARCHAR2, v_CustomTitle VARCHAR2) AS
BEGIN
    UPDATE lw_Student_CustomTheme SET Title = v_CustomTitle, ApplyState = '0', ApplyTime = SYSDATE,
        AuditingMan = NULL, AuditingTime = NULL, AuditingRemark = NULL
    WHERE WriteBatchID = v_WriteBatchid AND StudentCode = v_StudentCode;
    IF SQL%ROWCOUNT = 0 THEN
        INSERT INTO lw_Student_CustomTheme (WriteBatchID, StudentCode, Title, ApplyState, ApplyTime)
        VALUES (v_WriteBatchid, v_StudentCode, v_CustomTitle, '0', SYSDATE);
    END IF;
END;
//
-- the teacher audits a student's own title: 1 passed, 2 refused (with his remark; he may correct
-- the title), 0 the audit taken back, unless the student's final draft is confirmed or the
-- batch's marks are published; v_operatemsg says why nothing was done
CREATE PROCEDURE lw_Teacher_AuditCustomTheme(v_writebatchid VARCHAR2, v_studentcode VARCHAR2, v_applystate VARCHAR2,
    v_auditingman VARCHAR2, v_title VARCHAR2, v_auditingremark VARCHAR2, v_operatemsg OUT VARCHAR2) AS
    v_Count NUMBER;
BEGIN
    v_operatemsg := NULL;
    SELECT COUNT(*) INTO v_Count FROM lw_Student_CustomTheme WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode;
    IF v_Count = 0 THEN
        v_operatemsg := '学生没有自拟题目';
        RETURN;
    END IF;
    IF v_applystate = '0' THEN
        SELECT COUNT(*) INTO v_Count FROM jw_Thesis_WriteBatch WHERE WriteBatchID = v_writebatchid AND IsMarkIssue = 'y';
        IF v_Count > 0 THEN
            v_operatemsg := '本批次论文成绩已经发布';
            RETURN;
        END IF;
        SELECT COUNT(*) INTO v_Count FROM lw_Student_ThemeWrite
        WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode AND UPPER(IsFinalConfirm) = 'Y';
        IF v_Count > 0 THEN
            v_operatemsg := '学生的论文已经定稿';
            RETURN;
        END IF;
        UPDATE lw_Student_CustomTheme SET ApplyState = '0', AuditingMan = NULL, AuditingTime = NULL, AuditingRemark = NULL
        WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode;
    ELSE
        UPDATE lw_Student_CustomTheme SET ApplyState = v_applystate, Title = NVL(v_title, Title), AuditingMan = v_auditingman,
            AuditingTime = SYSDATE, AuditingRemark = v_auditingremark
        WHERE WriteBatchID = v_writebatchid AND StudentCode = v_studentcode;
    END IF;
END;
//

-- The drafts. A student hands in a stage's draft: its first hand-in opens its first round
CREATE PROCEDURE lw_Student_ThemeWrite_I(v_StudentSubmitSavePath VARCHAR2, v_WriteTacheid NUMBER, v_WriteBatchid NUMBER,
    v_StudentCode VARCHAR2, v_GraderecType VARCHAR2, v_OperateRole VARCHAR2, v_OperateMan VARCHAR2,
    v_StuThesisTheme VARCHAR2) AS
    v_ID NUMBER;
BEGIN
    v_ID := lw_Student_ThemeWrite_Seq.NEXTVAL;
    INSERT INTO lw_Student_ThemeWrite (StudentThemeWriteID, WriteBatchID, WriteTacheID, StudentCode, StudentSubmitSavePath,
        SubmitNum, FinallySubmitTime, GradeRecType, StuThesisTheme, OperateRole, OperateMan)
    VALUES (v_ID, v_WriteBatchid, v_WriteTacheid, v_StudentCode, v_StudentSubmitSavePath, 1, SYSDATE, v_GraderecType,
        v_StuThesisTheme, v_OperateRole, v_OperateMan);
    INSERT INTO lw_Student_TacheRemark (StudentThemeWriteID, ReadWriteNum, SubmitNum, FinallySubmitTime, IsTeacherRead)
    VALUES (v_ID, 1, 1, SYSDATE, 'N');
    IF LENGTH(v_StuThesisTheme) > 0 THEN
        UPDATE lw_Batch_Student SET StuThesisTheme = v_StuThesisTheme WHERE WriteBatchID = v_WriteBatchid AND StudentCode = v_StudentCode;
    END IF;
END;
//
-- he hands it in again: the round that the teacher has read is closed and the next one opens,
-- else the hand-in joins the round not read yet
CREATE PROCEDURE lw_Student_ThemeWrite_U(v_StudentThemeWriteID NUMBER, v_SubmitNum NUMBER, v_StudentSubmitSavePath VARCHAR2,
    v_OperateRole VARCHAR2, v_OperateMan VARCHAR2, v_StuThesisTheme VARCHAR2) AS
    v_Round NUMBER;
    v_Read CHAR(1);
BEGIN
    UPDATE lw_Student_ThemeWrite SET StudentSubmitSavePath = v_StudentSubmitSavePath, SubmitNum = v_SubmitNum,
        FinallySubmitTime = SYSDATE, StuThesisTheme = NVL(v_StuThesisTheme, StuThesisTheme), OperateRole = v_OperateRole,
        OperateMan = v_OperateMan, OperateDate = SYSDATE
    WHERE StudentThemeWriteID = v_StudentThemeWriteID;
    SELECT NVL(MAX(ReadWriteNum), 0) INTO v_Round FROM lw_Student_TacheRemark WHERE StudentThemeWriteID = v_StudentThemeWriteID;
    SELECT MAX(UPPER(IsTeacherRead)) INTO v_Read FROM lw_Student_TacheRemark
    WHERE StudentThemeWriteID = v_StudentThemeWriteID AND ReadWriteNum = v_Round;
    IF v_Round = 0 OR v_Read = 'Y' THEN
        INSERT INTO lw_Student_TacheRemark (StudentThemeWriteID, ReadWriteNum, SubmitNum, FinallySubmitTime, IsTeacherRead)
        VALUES (v_StudentThemeWriteID, v_Round + 1, v_SubmitNum, SYSDATE, 'N');
    ELSE
        UPDATE lw_Student_TacheRemark SET SubmitNum = v_SubmitNum, FinallySubmitTime = SYSDATE
        WHERE StudentThemeWriteID = v_StudentThemeWriteID AND ReadWriteNum = v_Round;
    END IF;
    IF LENGTH(v_StuThesisTheme) > 0 THEN
        UPDATE lw_Batch_Student SET StuThesisTheme = v_StuThesisTheme
        WHERE (WriteBatchID, StudentCode) IN (SELECT WriteBatchID, StudentCode FROM lw_Student_ThemeWrite WHERE StudentThemeWriteID = v_StudentThemeWriteID);
    END IF;
END;
//
-- the teacher grades a draft: its latest round is read with his remark and mark; his file, the
-- grade's name and whether he confirms it as the final draft go with the draft; a confirmed or
-- last stage's grade is the thesis' mark and remark; the student's own title as the teacher
-- corrected it
CREATE PROCEDURE lw_Teacher_ThemeRemark_Grade(v_ID NUMBER, v_ThemeGrade NUMBER, v_TeacherReadSavePath VARCHAR2,
    v_TeacherRemark VARCHAR2, v_PercentName VARCHAR2, v_StuThesisTheme VARCHAR2, v_IsConfirmContribution VARCHAR2,
    v_Title VARCHAR2) AS
    v_Batch NUMBER;
    v_Student VARCHAR2(20);
BEGIN
    UPDATE lw_Student_ThemeWrite SET TacheMark = v_ThemeGrade, FinalTacheMark = v_PercentName, TeacherRemark = v_TeacherRemark,
        TeacherReadSavePath = NVL(v_TeacherReadSavePath, TeacherReadSavePath), StuThesisTheme = NVL(v_StuThesisTheme, StuThesisTheme),
        IsFinalConfirm = NVL(v_IsConfirmContribution, 'N')
    WHERE StudentThemeWriteID = v_ID;
    UPDATE lw_Student_TacheRemark SET TeacherRemark = v_TeacherRemark, TacheMark = v_ThemeGrade, TeacherRemarkTime = SYSDATE,
        IsTeacherRead = 'Y'
    WHERE StudentThemeWriteID = v_ID
      AND ReadWriteNum = (SELECT MAX(ReadWriteNum) FROM lw_Student_TacheRemark WHERE StudentThemeWriteID = v_ID);
    SELECT WriteBatchID, StudentCode INTO v_Batch, v_Student FROM lw_Student_ThemeWrite WHERE StudentThemeWriteID = v_ID;
    IF v_IsConfirmContribution IN ('Y', 'F') THEN
        UPDATE lw_Batch_Student SET ShowFinallyMark = v_PercentName, TeacherRemark = v_TeacherRemark,
            StuThesisTheme = NVL(v_StuThesisTheme, StuThesisTheme)
        WHERE WriteBatchID = v_Batch AND StudentCode = v_Student;
    END IF;
    IF LENGTH(v_Title) > 0 THEN
        UPDATE lw_Student_CustomTheme SET Title = v_Title WHERE WriteBatchID = v_Batch AND StudentCode = v_Student;
    END IF;
END;
//
-- a draft graded (v_TacheID 0); or a stage that the student did not hand in (v_TacheID), graded on
-- the last draft that he handed in (v_StudenThemeWriteid), which becomes that stage's draft
CREATE PROCEDURE lw_Teacher_ThemeRemark_IU(v_StudenThemeWriteid NUMBER, v_ThemeGrade NUMBER, v_TeacherReadSavePath VARCHAR2,
    v_TeacherRemark VARCHAR2, v_TacheID NUMBER, v_PercentName VARCHAR2, v_AuditMark VARCHAR2, v_FinalAuditMark VARCHAR2,
    v_AuditMarkMemo VARCHAR2, v_StuThesisTheme VARCHAR2, v_IsConfirmContribution VARCHAR2, v_Title VARCHAR2) AS
    v_ID NUMBER;
BEGIN
    v_ID := v_StudenThemeWriteid;
    IF NVL(v_TacheID, 0) <> 0 THEN
        v_ID := lw_Student_ThemeWrite_Seq.NEXTVAL;
        INSERT INTO lw_Student_ThemeWrite (StudentThemeWriteID, WriteBatchID, WriteTacheID, StudentCode, StudentSubmitSavePath,
            SubmitNum, FinallySubmitTime, GradeRecType, StuThesisTheme, OperateRole, OperateMan)
        SELECT v_ID, WriteBatchID, v_TacheID, StudentCode, StudentSubmitSavePath, 0, FinallySubmitTime, GradeRecType,
            StuThesisTheme, '2', 'teacher'
        FROM lw_Student_ThemeWrite WHERE StudentThemeWriteID = v_StudenThemeWriteid;
        INSERT INTO lw_Student_TacheRemark (StudentThemeWriteID, ReadWriteNum, SubmitNum, FinallySubmitTime, IsTeacherRead)
        SELECT v_ID, 1, 0, FinallySubmitTime, 'N' FROM lw_Student_ThemeWrite WHERE StudentThemeWriteID = v_ID;
    END IF;
    lw_Teacher_ThemeRemark_Grade(v_ID, v_ThemeGrade, v_TeacherReadSavePath, v_TeacherRemark, v_PercentName, v_StuThesisTheme,
        v_IsConfirmContribution, v_Title);
END;
//
-- the last stage graded for a student who handed in no draft at all
CREATE PROCEDURE lw_Teacher_ThemeRemark_I(v_WriteBatchID NUMBER, v_WriteTacheID NUMBER, v_StudentCode VARCHAR2,
    v_TacheMark VARCHAR2, v_TeacherRemark VARCHAR2, v_PercentName VARCHAR2, v_GraderecType VARCHAR2, v_AuditMark VARCHAR2,
    v_FinalAuditMark VARCHAR2, v_AuditMarkMemo VARCHAR2, v_StuThesisTheme VARCHAR2, v_IsConfirmContribution VARCHAR2,
    v_Title VARCHAR2) AS
    v_ID NUMBER;
BEGIN
    SELECT MAX(StudentThemeWriteID) INTO v_ID FROM lw_Student_ThemeWrite
    WHERE WriteBatchID = v_WriteBatchID AND WriteTacheID = v_WriteTacheID AND StudentCode = v_StudentCode;
    IF v_ID IS NULL THEN
        v_ID := lw_Student_ThemeWrite_Seq.NEXTVAL;
        INSERT INTO lw_Student_ThemeWrite (StudentThemeWriteID, WriteBatchID, WriteTacheID, StudentCode, SubmitNum, GradeRecType,
            OperateRole, OperateMan)
        VALUES (v_ID, v_WriteBatchID, v_WriteTacheID, v_StudentCode, 0, v_GraderecType, '2', 'teacher');
        INSERT INTO lw_Student_TacheRemark (StudentThemeWriteID, ReadWriteNum, SubmitNum, IsTeacherRead) VALUES (v_ID, 1, 0, 'N');
    END IF;
    lw_Teacher_ThemeRemark_Grade(v_ID, v_TacheMark, NULL, v_TeacherRemark, v_PercentName, v_StuThesisTheme,
        v_IsConfirmContribution, v_Title);
END;
//

-- The talks. A message of the teacher's (v_TopicType teacher) or a question of the student's
-- (student) to each student of the list (student codes between commas)
CREATE PROCEDURE lw_Student_TeacherTopic_Ins(v_ThemeId NUMBER, v_TeacherId NUMBER, v_WritebatchId NUMBER,
    v_TopicType VARCHAR2, v_Topic VARCHAR2, v_StudentCodes VARCHAR2) AS
    v_Rest VARCHAR2(4000);
    v_Code VARCHAR2(20);
BEGIN
    v_Rest := v_StudentCodes || ',';
    WHILE INSTR(v_Rest, ',') > 0 LOOP
        v_Code := TRIM(SUBSTR(v_Rest, 1, INSTR(v_Rest, ',') - 1));
        v_Rest := SUBSTR(v_Rest, INSTR(v_Rest, ',') + 1);
        IF LENGTH(v_Code) > 0 THEN
            IF v_TopicType = 'teacher' THEN
                INSERT INTO lw_ThemeWrite_Topic (TopicID, WriteBatchID, StudentCode, TeacherTopic, TeacherTime, ThemeID, TeacherID,
                    TopicType, TeacherReplyState)
                VALUES (lw_ThemeWrite_Topic_Seq.NEXTVAL, v_WritebatchId, v_Code, v_Topic, SYSDATE, v_ThemeId, v_TeacherId, v_TopicType, '1');
            ELSE
                INSERT INTO lw_ThemeWrite_Topic (TopicID, WriteBatchID, StudentCode, StudentTopic, StudentTime, ThemeID, TeacherID,
                    TopicType, TeacherReplyState)
                VALUES (lw_ThemeWrite_Topic_Seq.NEXTVAL, v_WritebatchId, v_Code, v_Topic, SYSDATE, v_ThemeId, v_TeacherId, v_TopicType, '0');
            END IF;
        END IF;
    END LOOP;
END;
//
-- a message of the teacher's to every student given his theme in the batch
CREATE PROCEDURE lw_Student_TeacherTopic_I(v_WriteBatchid NUMBER, v_Teacherid NUMBER, v_Themeid NUMBER, v_Text VARCHAR2) AS
BEGIN
    INSERT INTO lw_ThemeWrite_Topic (TopicID, WriteBatchID, StudentCode, TeacherTopic, TeacherTime, ThemeID, TeacherID, TopicType,
        TeacherReplyState)
    SELECT lw_ThemeWrite_Topic_Seq.NEXTVAL, WriteBatchID, StudentCode, v_Text, SYSDATE, ThemeID, TeacherID, 'teacher', '1'
    FROM lw_Student_Theme_Finally WHERE WriteBatchID = v_WriteBatchid AND TeacherID = v_Teacherid AND ThemeID = v_Themeid;
END;
//
CREATE PROCEDURE lw_Student_Topic_D(v_topicid NUMBER) AS
BEGIN
    DELETE FROM lw_ThemeWrite_Topic WHERE TopicID = v_topicid;
END;
//
-- the teacher leaves the questions (their ids between slashes) unanswered
CREATE PROCEDURE lw_Teacher_SetNoReplyTopic(v_Topicids VARCHAR2) AS
BEGIN
    UPDATE lw_ThemeWrite_Topic SET TeacherReplyState = '2'
    WHERE INSTR('/' || v_Topicids || '/', '/' || TopicID || '/') > 0;
END;
//

-- The tutorial materials and the excellent theses
CREATE PROCEDURE lw_Teacher_ThemeTutorial_Ins(v_datumtitle VARCHAR2, v_datumcontent VARCHAR2, v_savepath VARCHAR2,
    v_teacherid NUMBER, v_themeid NUMBER) AS
BEGIN
    INSERT INTO lw_TutorialDatum (TutorialDatumID, TeacherID, ThemeID, DatumTitle, DatumContent, SavePath)
    VALUES (lw_TutorialDatum_Seq.NEXTVAL, v_teacherid, v_themeid, v_datumtitle, v_datumcontent, v_savepath);
END;
//
CREATE PROCEDURE lw_Teacher_Tutorialdatum_D(v_TutorialID NUMBER) AS
BEGIN
    DELETE FROM lw_TutorialDatum WHERE TutorialDatumID = v_TutorialID;
END;
//
CREATE PROCEDURE LW_ExcellentThesis_U(v_ExcellentThesisID VARCHAR2) AS
BEGIN
    UPDATE lw_ExcellentThesis SET DownloadNum = NVL(DownloadNum, 0) + 1 WHERE ExcellentThesisID = v_ExcellentThesisID;
END;
//
DELIMITER ;
