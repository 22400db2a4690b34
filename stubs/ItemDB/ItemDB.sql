-- The item bank's own database (a small working replacement of the item bank, see ItemDB.cs):
-- the chapters of a course, its questions and the rules that papers are drawn by, with the
-- procedures that the services call, and a few rows for the seeded course.

CREATE TABLE Chapter (
    ChapterID INT NOT NULL PRIMARY KEY,
    CourseID INT NOT NULL,
    ParentID INT NOT NULL DEFAULT 0,
    ChapterName VARCHAR(100) NOT NULL
);

-- QuestionType as QTM.QuestionType.Type: 0 single choice, 1 multiple choice, 2 true/false.
-- Category, the use that a question is written for: 1 homework, 2 practice, 3 examination.
-- Choices: the choices' texts, '|' between them (A, B, C, ...); Answer: the right choices'
-- letters, ',' between them, or 1/0 for true/false.
CREATE TABLE Question (
    QuestionID UUID NOT NULL PRIMARY KEY,
    CourseID INT NOT NULL,
    ChapterID INT NOT NULL,
    QuestionType TINYINT NOT NULL,
    Category TINYINT NOT NULL,
    Creator VARCHAR(50) NOT NULL,
    IsPublic TINYINT(1) NOT NULL DEFAULT 0,
    CreateTime DATETIME NOT NULL,
    Content TEXT NOT NULL,
    Choices TEXT,
    Answer VARCHAR(50) NOT NULL
);

CREATE TABLE Rule (
    RuleID UUID NOT NULL PRIMARY KEY,
    CourseID INT NOT NULL,
    RuleName VARCHAR(100) NOT NULL
);

-- A section of a paper: so many questions of one type, each worth QuestionScore.
CREATE TABLE RuleSection (
    RuleID UUID NOT NULL,
    SectionNo INT NOT NULL,
    QuestionType TINYINT NOT NULL,
    QuestionCount INT NOT NULL,
    QuestionScore INT NOT NULL,
    PRIMARY KEY (RuleID, SectionNo)
);

DELIMITER //

-- The chapter tree of a course: each chapter with its parent (0 at the top).
CREATE PROCEDURE GetSubjectChapter(IN CourseID INT)
BEGIN
    SELECT c.ChapterID, c.ParentID, c.ChapterName FROM Chapter c WHERE c.CourseID = CourseID ORDER BY c.ChapterID;
END //

-- The rules of a course, each with its sections in words.
CREATE PROCEDURE GetRulesList(IN CourseID INT)
BEGIN
    SELECT r.RuleID, r.RuleName,
           GROUP_CONCAT(CONCAT(CASE s.QuestionType WHEN 0 THEN '单选题' WHEN 1 THEN '多选题' ELSE '判断题' END,
                               s.QuestionCount, '道，每道', s.QuestionScore, '分')
                        ORDER BY s.SectionNo SEPARATOR '；') AS RuleContent
    FROM Rule r JOIN RuleSection s ON s.RuleID = r.RuleID
    WHERE r.CourseID = CourseID
    GROUP BY r.RuleID, r.RuleName
    ORDER BY r.RuleName;
END //

-- The sections of a rule, then the questions of its course that a paper by it may hold: of the
-- chosen chapters and categories (lists with ',' between), created in the time span, and from the
-- chosen source (1 the user's own, 4 others' public ones, 5 both).
CREATE PROCEDURE GetRuleQuestions(IN RuleID UUID, IN Chapters TEXT, IN QuestionCategorys VARCHAR(50),
    IN QuestionSource INT, IN LoginName VARCHAR(50), IN QuestionCreateTimeFrom DATETIME, IN QuestionCreateTimeTo DATETIME)
BEGIN
    SELECT s.SectionNo, s.QuestionType, s.QuestionCount, s.QuestionScore
    FROM RuleSection s WHERE s.RuleID = RuleID ORDER BY s.SectionNo;
    SELECT q.QuestionID, q.QuestionType, q.Content, q.Choices, q.Answer, c.ChapterName
    FROM Question q
    JOIN Rule r ON r.RuleID = RuleID AND q.CourseID = r.CourseID
    JOIN Chapter c ON c.ChapterID = q.ChapterID
    WHERE FIND_IN_SET(q.ChapterID, REPLACE(Chapters, ' ', '')) > 0
      AND FIND_IN_SET(q.Category, REPLACE(QuestionCategorys, ' ', '')) > 0
      AND q.CreateTime BETWEEN QuestionCreateTimeFrom AND QuestionCreateTimeTo
      AND ((QuestionSource & 1 AND q.Creator = LoginName) OR (QuestionSource & 4 AND q.Creator <> LoginName AND q.IsPublic = 1))
    ORDER BY q.ChapterID, q.CreateTime;
END //

DELIMITER ;

-- The seeded course (1, 计算机应用基础): two chapters, the first with two sections, questions of
-- three types, and two rules.
INSERT INTO Chapter (ChapterID, CourseID, ParentID, ChapterName) VALUES
    (1, 1, 0, '第一章 计算机基础知识'),
    (2, 1, 1, '第一节 计算机的发展'),
    (3, 1, 1, '第二节 数制与编码'),
    (4, 1, 0, '第二章 操作系统');

INSERT INTO Question (QuestionID, CourseID, ChapterID, QuestionType, Category, Creator, IsPublic, CreateTime, Content, Choices, Answer) VALUES
    ('6a1c2b00-0000-4000-8000-000000000001', 1, 2, 0, 1, 'teacher', 0, '2024-03-01', '第一台电子计算机诞生于', '1946年|1956年|1936年|1966年', 'A'),
    ('6a1c2b00-0000-4000-8000-000000000002', 1, 2, 0, 1, 'teacher', 0, '2024-03-01', '第四代计算机的主要元件是', '电子管|晶体管|中小规模集成电路|大规模集成电路', 'D'),
    ('6a1c2b00-0000-4000-8000-000000000003', 1, 2, 2, 1, 'teacher', 0, '2024-03-01', '冯·诺依曼结构的计算机采用存储程序的原理', NULL, '1'),
    ('6a1c2b00-0000-4000-8000-000000000004', 1, 3, 0, 1, 'teacher', 0, '2024-03-02', '二进制数 1010 等于十进制数', '8|10|12|14', 'B'),
    ('6a1c2b00-0000-4000-8000-000000000005', 1, 3, 2, 1, 'teacher', 0, '2024-03-02', '一个字节由 16 个二进制位组成', NULL, '0'),
    ('6a1c2b00-0000-4000-8000-000000000006', 1, 3, 0, 2, 'teacher', 0, '2024-03-02', 'ASCII 码用几位二进制数表示一个字符', '6|7|16|32', 'B'),
    ('6a1c2b00-0000-4000-8000-000000000007', 1, 4, 0, 1, 'admin', 1, '2024-03-03', '操作系统是一种', '应用软件|系统软件|工具软件|编译软件', 'B'),
    ('6a1c2b00-0000-4000-8000-000000000008', 1, 4, 0, 1, 'teacher', 0, '2024-03-03', '在 Windows 中删除的文件一般先放入', '剪贴板|回收站|我的文档|桌面', 'B'),
    ('6a1c2b00-0000-4000-8000-000000000009', 1, 4, 2, 1, 'teacher', 0, '2024-03-03', '同一文件夹中可以有两个同名的文件', NULL, '0'),
    ('6a1c2b00-0000-4000-8000-00000000000a', 1, 4, 1, 3, 'teacher', 0, '2024-03-03', '下列属于操作系统的有', 'Windows|Linux|Word|Excel', 'A,B');

INSERT INTO Rule (RuleID, CourseID, RuleName) VALUES
    ('5e0d7a00-0000-4000-8000-000000000001', 1, '基础作业'),
    ('5e0d7a00-0000-4000-8000-000000000002', 1, '单元测验');

INSERT INTO RuleSection (RuleID, SectionNo, QuestionType, QuestionCount, QuestionScore) VALUES
    ('5e0d7a00-0000-4000-8000-000000000001', 1, 0, 2, 30),
    ('5e0d7a00-0000-4000-8000-000000000001', 2, 2, 1, 40),
    ('5e0d7a00-0000-4000-8000-000000000002', 1, 0, 3, 20),
    ('5e0d7a00-0000-4000-8000-000000000002', 2, 1, 1, 20),
    ('5e0d7a00-0000-4000-8000-000000000002', 3, 2, 1, 20);
