// SQL Server 替身：程序发送的 T-SQL 在这里改写为 PostgreSQL 接受的形式，经 Npgsql 在 PostgreSQL 上执行。
// 改写：TOP n → LIMIT n；EXEC proc args → SELECT * FROM proc(args)；存储过程命令（@参数）→ 函数调用；
// 一段文字中不以 ';' 分隔的多条语句 → 以 ';' 分开；#Tmp_x → pg_temp.Tmp_x。字符串常量不改写。
// ISNULL 与 bit 和 1/0 的比较由 compat.sql 中的函数与运算符处理。
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Npgsql;

namespace SqlServer
{
    /// <summary>
    /// SQL Server 替身：连接、命令、存储过程与结果集
    /// </summary>
    public static class Database
    {
        /// <summary>
        /// 建立连接（未打开）
        /// </summary>
        public static IDbConnection Connect(string connString)
        {
            // The connection string goes straight to Npgsql, so it has to be a PostgreSQL
            // connection string rather than one in SQL Server form.
            return new NpgsqlConnection(connString);
        }

        /// <summary>
        /// 建立参数
        /// </summary>
        public static IDbDataParameter Parameter(string name, DbType type, int size, object value)
        {
            NpgsqlParameter p = new NpgsqlParameter(name.TrimStart('@'), value ?? DBNull.Value);
            p.DbType = type;
            if (size > 0) p.Size = size;
            return p;
        }

        /// <summary>
        /// T-SQL 命令（文字已改写）
        /// </summary>
        public static IDbCommand Command(IDbConnection conn, string tsql)
        {
            return new NpgsqlCommand(Translate(tsql), (NpgsqlConnection)conn);
        }

        /// <summary>
        /// 存储过程命令：以参数顺序调用同名函数，返回其结果集
        /// </summary>
        public static IDbCommand Procedure(IDbConnection conn, string procName, IDbDataParameter[] prms)
        {
            List<string> args = new List<string>();
            NpgsqlCommand cmd = new NpgsqlCommand("", (NpgsqlConnection)conn);
            foreach (IDbDataParameter p in prms ?? new IDbDataParameter[0])
            {
                args.Add("@" + p.ParameterName);
                cmd.Parameters.Add(p);
            }
            // Arguments are passed by position in the order of prms, not matched by name, so that
            // order must follow the PostgreSQL function's parameter list.
            cmd.CommandText = "SELECT * FROM " + procName + "(" + string.Join(",", args) + ")";
            return cmd;
        }

        /// <summary>
        /// 执行命令，每个结果集一个表
        /// </summary>
        public static DataSet Fill(IDbCommand cmd)
        {
            DataSet ds = new DataSet();
            new NpgsqlDataAdapter((NpgsqlCommand)cmd).Fill(ds);
            return ds;
        }

        #region T-SQL 改写
        /// <summary>
        /// 把 T-SQL 文字改写为 PostgreSQL 文字
        /// </summary>
        private static string Translate(string tsql)
        {
            List<string> result = new List<string>();
            foreach (string stmt in Split(tsql))
            {
                string s = Temp(Top(stmt));
                string first = FirstWord(s, 0);
                if (first.Equals("EXEC", StringComparison.OrdinalIgnoreCase) || first.Equals("EXECUTE", StringComparison.OrdinalIgnoreCase))
                {
                    string rest = s.TrimStart().Substring(first.Length).Trim();
                    string name = FirstWord(rest, 0);
                    s = "SELECT * FROM " + name + "(" + rest.Substring(name.Length).Trim() + ")";
                }
                result.Add(s);
            }
            return string.Join(";\n", result);
        }

        /// <summary>
        /// 每个字符的括号层次；字符串常量内为 -1
        /// </summary>
        private static int[] Scan(string s)
        {
            int[] depth = new int[s.Length];
            int d = 0;
            bool lit = false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (lit)
                {
                    depth[i] = -1;
                    if (c == '\'') lit = false;   // '' 为两段相接的常量，效果相同
                    continue;
                }
                if (c == '\'') { lit = true; depth[i] = -1; continue; }
                if (c == '(') d++;
                depth[i] = d;
                if (c == ')') d--;
            }
            return depth;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';
        }

        /// <summary>
        /// 从 start 起的第一个词（跳过空白）
        /// </summary>
        private static string FirstWord(string s, int start)
        {
            int i = start;
            while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
            int b = i;
            while (i < s.Length && (IsWordChar(s[i]) || (s[i] == '.' && i > b))) i++;
            return s.Substring(b, i - b);
        }

        /// <summary>
        /// 拆分语句：';' 以及最外层、字符串常量之外位于词首的 INSERT/UPDATE/DELETE/SELECT/EXEC
        /// </summary>
        private static List<string> Split(string sql)
        {
            List<string> list = new List<string>();
            int[] depth = Scan(sql);
            int begin = 0;
            string firstWord = null, prevWord = null;
            bool hasValues = false, hasSelect = false;
            int i = 0;
            while (i < sql.Length)
            {
                if (depth[i] == 0 && sql[i] == ';')
                {
                    Add(list, sql.Substring(begin, i - begin));
                    begin = i + 1; firstWord = prevWord = null; hasValues = hasSelect = false;
                    i++;
                    continue;
                }
                if (depth[i] >= 0 && IsWordChar(sql[i]) && (i == 0 || !IsWordChar(sql[i - 1]) && sql[i - 1] != '.'))
                {
                    int j = i;
                    while (j < sql.Length && IsWordChar(sql[j])) j++;
                    string w = sql.Substring(i, j - i).ToUpperInvariant();
                    if (depth[i] == 0 && firstWord != null && IsStart(w, firstWord, prevWord, hasValues || hasSelect))
                    {
                        Add(list, sql.Substring(begin, i - begin));
                        begin = i; firstWord = prevWord = null; hasValues = hasSelect = false;
                    }
                    if (depth[i] == 0)
                    {
                        if (firstWord == null) firstWord = w;
                        if (w == "VALUES") hasValues = true;
                        if (w == "SELECT" && firstWord != w) hasSelect = true;
                        prevWord = w;
                    }
                    i = j;
                    continue;
                }
                i++;
            }
            Add(list, sql.Substring(begin));
            return list;
        }

        /// <summary>
        /// 这个词是否开始一条新语句
        /// </summary>
        private static bool IsStart(string w, string firstWord, string prevWord, bool hasRows)
        {
            if (w == "INSERT" || w == "DELETE" || w == "EXEC" || w == "EXECUTE")
                return true;
            if (w == "UPDATE")
                return prevWord != "FOR" && prevWord != "ON";
            if (w == "SELECT")
                return prevWord != "UNION" && prevWord != "ALL" && prevWord != "EXCEPT" && prevWord != "INTERSECT" && prevWord != "AS"
                    && !(firstWord == "INSERT" && !hasRows);
            return false;
        }

        private static void Add(List<string> list, string stmt)
        {
            if (stmt.Trim().Length > 0) list.Add(stmt.Trim());
        }

        /// <summary>
        /// SELECT [DISTINCT] TOP n … → SELECT [DISTINCT] … LIMIT n（LIMIT 放在同一层次的末尾）
        /// </summary>
        private static string Top(string s)
        {
            while (true)
            {
                int[] depth = Scan(s);
                int pos = -1;
                string prev = null;
                for (int i = 0; i < s.Length && pos < 0; i++)
                {
                    if (depth[i] < 0 || !IsWordChar(s[i]) || (i > 0 && IsWordChar(s[i - 1]))) continue;
                    string w = FirstWord(s, i).ToUpperInvariant();
                    if (w == "TOP" && (prev == "SELECT" || prev == "DISTINCT")) pos = i;
                    prev = w;
                    i += w.Length - 1;
                }
                if (pos < 0) return s;
                int k = pos + 3;
                while (k < s.Length && char.IsWhiteSpace(s[k])) k++;
                int nb = k;
                bool paren = k < s.Length && s[k] == '(';
                if (paren) k = s.IndexOf(')', k) + 1;
                else while (k < s.Length && char.IsDigit(s[k])) k++;
                string n = s.Substring(nb, k - nb).Trim('(', ')', ' ');
                int d = depth[pos];
                int end = k;
                while (end < s.Length && !(depth[end] == d && s[end] == ')')) end++;
                s = s.Substring(0, pos) + s.Substring(k, end - k).TrimEnd() + " LIMIT " + n + s.Substring(end);
            }
        }

        /// <summary>
        /// #Tmp_x → pg_temp.Tmp_x（本会话的临时表）
        /// </summary>
        private static string Temp(string s)
        {
            int[] depth = Scan(s);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '#' && depth[i] >= 0 && i + 1 < s.Length && (char.IsLetter(s[i + 1]) || s[i + 1] == '_') && (i == 0 || !IsWordChar(s[i - 1])))
                    sb.Append("pg_temp.");
                else
                    sb.Append(s[i]);
            }
            return sb.ToString();
        }
        #endregion
    }
}
