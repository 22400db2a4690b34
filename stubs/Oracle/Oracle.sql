-- Part of the stand-in for Oracle's client library (see oci.c): Oracle's built-in functions that
-- the site's SQL calls and MariaDB's Oracle mode lacks, as stored functions of the database, which
-- MariaDB calls in their place. The start loads this file before the schema, in Oracle mode.

DELIMITER //
-- TO_DATE(text, format): the formats of Oracle's that the code writes (yyyy, mm, dd, hh24, mi, ss)
CREATE FUNCTION TO_DATE(p_Text VARCHAR2, p_Format VARCHAR2) RETURN DATE AS
BEGIN
    RETURN STR_TO_DATE(p_Text, REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(LOWER(p_Format),
        'yyyy', '%Y'), 'mm', '%m'), 'dd', '%d'), 'hh24', '%H'), 'mi', '%i'), 'ss', '%s'));
END;
//
-- TO_NUMBER(text)
CREATE FUNCTION TO_NUMBER(p_Text VARCHAR2) RETURN NUMBER AS
BEGIN
    RETURN CAST(TRIM(p_Text) AS DOUBLE);
END;
//
-- TRANSLATE(text, from, to): each character of from becomes the one at its place in to, or goes
-- when to is shorter; NULL for an empty result, as Oracle's empty text is
CREATE FUNCTION TRANSLATE(p_Text VARCHAR2, p_From VARCHAR2, p_To VARCHAR2) RETURN VARCHAR2 AS
    v_Result VARCHAR2(4000) := '';
    v_At NUMBER;
BEGIN
    FOR i IN 1 .. NVL(CHAR_LENGTH(p_Text), 0) LOOP
        v_At := INSTR(p_From, SUBSTR(p_Text, i, 1));
        IF v_At = 0 THEN
            v_Result := v_Result || SUBSTR(p_Text, i, 1);
        ELSIF v_At <= CHAR_LENGTH(p_To) THEN
            v_Result := v_Result || SUBSTR(p_To, v_At, 1);
        END IF;
    END LOOP;
    RETURN CASE WHEN p_From IS NULL OR p_To IS NULL OR v_Result = '' THEN NULL ELSE v_Result END;
END;
//
DELIMITER ;

DELIMITER //
-- DBMS_LOB.SUBSTR(lob, amount, offset): the package of Oracle's that reads a part of a CLOB
CREATE PACKAGE DBMS_LOB AS
    FUNCTION "SUBSTR"(p_Lob CLOB, p_Amount NUMBER, p_Offset NUMBER) RETURN VARCHAR2;
END;
//
CREATE PACKAGE BODY DBMS_LOB AS
    FUNCTION "SUBSTR"(p_Lob CLOB, p_Amount NUMBER, p_Offset NUMBER) RETURN VARCHAR2 AS
    BEGIN
        RETURN SUBSTR(p_Lob, NVL(p_Offset, 1), NVL(p_Amount, 32767));
    END;
END;
//
DELIMITER ;
