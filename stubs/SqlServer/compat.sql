-- SQL Server 替身：PostgreSQL 为接受程序发送的 T-SQL 所需的函数与运算符（ISNULL、bit 与 1/0 比较）。
-- 可重复载入。
SET client_min_messages = warning;

-- ISNULL(a, b)：a 为 NULL 时取 b；未定类型的常量（'' 、'1900-1-1'）随另一参数的类型
CREATE OR REPLACE FUNCTION isnull(anycompatible, anycompatible) RETURNS anycompatible
    LANGUAGE sql IMMUTABLE AS 'SELECT COALESCE($1, $2)';

-- bit（boolean）与整数 1/0 比较
CREATE OR REPLACE FUNCTION bit_eq_int(boolean, integer) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE OR REPLACE FUNCTION bit_ne_int(boolean, integer) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';

DROP OPERATOR IF EXISTS = (boolean, integer);
DROP OPERATOR IF EXISTS <> (boolean, integer);
CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = bit_eq_int);
CREATE OPERATOR <> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = bit_ne_int);
