-- Part of the stand-in for Oracle (see OracleClient.cs): the Oracle built-ins that the program's
-- SQL uses and MariaDB 10.11 lacks, made in the program's database. Oracle syntax, loaded in
-- sql_mode ORACLE; a routine ends with "/" alone on a line.
CREATE OR REPLACE FUNCTION TO_DATE(P_TEXT VARCHAR2, P_FORMAT VARCHAR2) RETURN DATE AS
BEGIN
  RETURN STR_TO_DATE(P_TEXT, REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(LOWER(P_FORMAT),
         'yyyy', '%Y'), 'mm', '%m'), 'dd', '%d'), 'hh24', '%H'), 'mi', '%i'), 'ss', '%s'));
END;
/
CREATE OR REPLACE FUNCTION TO_NUMBER(P_TEXT VARCHAR2) RETURN NUMBER AS
BEGIN
  RETURN CAST(P_TEXT AS DECIMAL(38,10));
END;
/
CREATE OR REPLACE FUNCTION TRUNC(P_DATE DATE) RETURN DATE AS
BEGIN
  RETURN CAST(CAST(P_DATE AS DATE) AS DATETIME);
END;
/
-- Oracle's catalogue of objects, as far as the program asks it: tables by name. A temporary table
-- lives in its session alone, as Oracle's global temporary tables keep their rows per session.
CREATE OR REPLACE VIEW ALL_OBJECTS AS
  SELECT UPPER(TABLE_NAME) OBJECT_NAME, 'TABLE' OBJECT_TYPE, UPPER(TABLE_SCHEMA) OWNER
  FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = DATABASE();
