-- src/Oracle/StudentsServerCenter (SSC3FScreanDataAccess): the counts of the students' service
-- centre's screen, in the package Pkg_Screen: the students enrolled today and all students.

DELIMITER //
CREATE PACKAGE Pkg_Screen AS
    FUNCTION GetCurrentIncreaseStuCount RETURN NUMBER;
    FUNCTION GetCurrentSumStuCount RETURN NUMBER;
END;
//
CREATE PACKAGE BODY Pkg_Screen AS
    FUNCTION GetCurrentIncreaseStuCount RETURN NUMBER AS
        v_Count NUMBER;
    BEGIN
        SELECT COUNT(*) INTO v_Count FROM Student WHERE CreateDate >= CURDATE();
        RETURN v_Count;
    END;
    FUNCTION GetCurrentSumStuCount RETURN NUMBER AS
        v_Count NUMBER;
    BEGIN
        SELECT COUNT(*) INTO v_Count FROM Student;
        RETURN v_Count;
    END;
END;
//
DELIMITER ;
