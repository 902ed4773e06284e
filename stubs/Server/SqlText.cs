// Stand-in for the parts of SQL Server's T-SQL that the server's clients send and that SQL Server
// Compact (and so the SQL CE stand-in the server runs everything through) does not have: batches of
// several statements, the session setting SET DATEFORMAT, and CROSS APPLY on the ERP's table-valued
// function dbo.SatirIskontolari (turned into a join on the item lines of the order line table with the
// function's columns, each worked out by the scalar function SatirIskontolari of SqlServerFunctions.cs).
// Everything else (TOP, ISNULL, GETDATE, DATEDIFF, dbo. on scalar functions, ...) the SQL CE stand-in
// translates itself.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace TorbeLix.Server
{
    internal static class SqlText
    {
        /// <summary>Splits a script or batch at ';' outside quotes and comments; drops -- and /* */
        /// comments and empty statements.</summary>
        public static List<string> SplitStatements(string text)
        {
            List<string> statements = new List<string>();
            StringBuilder current = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    int start = i++;
                    while (i < text.Length)
                    {
                        if (text[i] == close)
                        {
                            if (i + 1 < text.Length && text[i + 1] == close) { i += 2; continue; }
                            i++;
                            break;
                        }
                        i++;
                    }
                    current.Append(text, start, i - start);
                }
                else if (c == '-' && i + 1 < text.Length && text[i + 1] == '-')
                {
                    while (i < text.Length && text[i] != '\n') i++;
                }
                else if (c == '/' && i + 1 < text.Length && text[i + 1] == '*')
                {
                    int end = text.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? text.Length : end + 2;
                    current.Append(' ');
                }
                else if (c == ';')
                {
                    Flush(current, statements);
                    i++;
                }
                else
                {
                    current.Append(c);
                    i++;
                }
            }
            Flush(current, statements);
            return statements;
        }

        private static void Flush(StringBuilder current, List<string> statements)
        {
            string s = current.ToString().Trim();
            if (s.Length > 0) statements.Add(s);
            current.Length = 0;
        }

        private static readonly Regex setDateFormat = new Regex(@"^\s*SET\s+DATEFORMAT\s+\w+\s*", RegexOptions.IgnoreCase);

        private static readonly Regex crossApplySatirIskontolari = new Regex(
            @"(?<table>\w+)\s+(?<line>\w+)\s+CROSS\s+APPLY\s+(?:dbo\.)?SatirIskontolari\s*\(\s*(?<a>[^,()]+?)\s*,\s*(?<b>[^,()]+?)\s*\)\s+(?:AS\s+)?(?<alias>\w+)",
            RegexOptions.IgnoreCase);

        /// <summary>The statements of a T-SQL batch as the SQL CE stand-in can run them.</summary>
        public static List<string> Prepare(string batch)
        {
            List<string> result = new List<string>();
            foreach (string statement in SplitStatements(batch ?? ""))
            {
                string s = statement;
                // SET DATEFORMAT only tells SQL Server how to read date literals; the stand-in reads the
                // yyyy-MM-dd literals the clients send either way.
                while (true)
                {
                    Match m = setDateFormat.Match(s);
                    if (!m.Success) break;
                    s = s.Substring(m.Length);
                }
                s = s.Trim();
                if (s.Length == 0) continue;
                s = OutsideLiterals(s, RewriteCode);
                result.Add(s);
            }
            return result;
        }

        private static string RewriteCode(string code)
        {
            code = crossApplySatirIskontolari.Replace(code, m =>
            {
                StringBuilder kolonlar = new StringBuilder();
                foreach (string kolon in SatirIskontolari.Kolonlar)
                    kolonlar.Append(", SatirIskontolari(ORDFICHEREF, LINENO_, '" + kolon + "') AS " + kolon);
                string alias = m.Groups["alias"].Value;
                return m.Groups["table"].Value + " " + m.Groups["line"].Value + " INNER JOIN (SELECT ORDFICHEREF, LINENO_" + kolonlar +
                    " FROM " + m.Groups["table"].Value + " WHERE LINETYPE=0) " + alias + " ON " + alias + ".ORDFICHEREF=" +
                    m.Groups["a"].Value + " AND " + alias + ".LINENO_=" + m.Groups["b"].Value;
            });
            return code;
        }

        /// <summary>Applies a rewrite to the parts of a statement outside '...' string literals.</summary>
        private static string OutsideLiterals(string sql, Func<string, string> rewrite)
        {
            StringBuilder result = new StringBuilder();
            StringBuilder code = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                if (sql[i] == '\'')
                {
                    result.Append(rewrite(code.ToString()));
                    code.Length = 0;
                    int start = i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == '\'')
                        {
                            if (i + 1 < sql.Length && sql[i + 1] == '\'') { i += 2; continue; }
                            i++;
                            break;
                        }
                        i++;
                    }
                    result.Append(sql, start, i - start);
                }
                else
                {
                    code.Append(sql[i]);
                    i++;
                }
            }
            result.Append(rewrite(code.ToString()));
            return result.ToString();
        }
    }
}
