// Stand-in for SQL Server Compact's System.Data.SqlServerCe, rebuilt over SQLite (Mono.Data.Sqlite).
// This file: the translator that turns the SQL Server Compact / T-SQL text the program sends into
// SQLite statements, run before every execution. It works on tokens outside string literals only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Turns command text into SQLite statements in four stages. Tokenize makes flat tokens, Nest
    /// folds parentheses into Group nodes, and Split cuts the tree into statements. TranslateOne
    /// then either rewrites a statement's tokens in place (functions, string '+', TOP, literals
    /// compared with bit or datetime columns) or parses CREATE TABLE and ALTER TABLE into ColDef
    /// and AlterOp lists.
    /// </summary>
    internal enum TK { Space, Comment, Word, Quoted, Str, Num, Param, Op, Comma, Semi, Dot, Group, Raw }

    /// <summary>One token; a Group holds the tokens between a pair of parentheses.</summary>
    internal sealed class Node
    {
        public TK Kind;
        public string Text;
        public List<Node> Kids;
        public Type Hint;      // CLR type a CAST/CONVERT/GETDATE produces (for result columns)
        public string Money;   // inner expression of CONVERT(MONEY, x)

        public Node(TK kind, string text) { Kind = kind; Text = text; }
        public bool Sig { get { return Kind != TK.Space && Kind != TK.Comment; } }
        public bool IsIdent { get { return Kind == TK.Word || Kind == TK.Quoted; } }
        public bool Is(string word) { return Kind == TK.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        public bool IsOp(string op) { return Kind == TK.Op && Text == op; }
        public string Name
        {
            get
            {
                if (Kind != TK.Quoted) return Text;
                string inner = Text.Substring(1, Text.Length - 2);
                return Text[0] == '[' ? inner.Replace("]]", "]") : inner.Replace("\"\"", "\"");
            }
        }
    }

    internal enum StmtKind { Skip, Plain, CreateTable, Alter }

    internal sealed class AlterOp
    {
        public string Kind;                 // ADD, DROP, ALTERCOL, PK, UNIQUE, NOP
        public ColDef Col;
        public List<string> Names = new List<string>();
        public string Constraint;
    }

    internal sealed class Stmt
    {
        public StmtKind Kind;
        public string Sql;
        public string Table;
        public List<ColDef> Cols;
        public List<AlterOp> Ops;
        public bool InfoSchema;
        public readonly List<string> Params = new List<string>();
        /// <summary>Result column types from CAST/CONVERT/GETDATE, by alias or by "#ordinal".</summary>
        public readonly Dictionary<string, Type> Hints = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
    }

    internal static class SqlTranslator
    {
        const string Now = "datetime('now','localtime')";

        /// <summary>Splits and translates a command text. isType answers whether a column name is of a
        /// base type ("bit", "datetime") (true), of another type (false) or unknown (null); it is only
        /// asked for 'True'/'False' and date literals compared with a column.</summary>
        public static List<Stmt> Translate(string sql, Func<string, string, bool?> isType)
        {
            var result = new List<Stmt>();
            foreach (var nodes in Split(Nest(Tokenize(sql ?? ""))))
            {
                var st = TranslateOne(nodes, isType);
                if (st != null) result.Add(st);
            }
            return result;
        }

        static Exception Error(string msg) { return new SqlCeException(msg, 25501, null); }

        // ---------------------------------------------------------------- tokens

        static List<Node> Tokenize(string s)
        {
            var list = new List<Node>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int j = i + 1;
                if (char.IsWhiteSpace(c))
                {
                    while (j < n && char.IsWhiteSpace(s[j])) j++;
                    list.Add(new Node(TK.Space, s.Substring(i, j - i)));
                }
                else if (c == '-' && j < n && s[j] == '-')
                {
                    j = s.IndexOf('\n', i); if (j < 0) j = n;
                    list.Add(new Node(TK.Comment, s.Substring(i, j - i)));
                }
                else if (c == '/' && j < n && s[j] == '*')
                {
                    j = s.IndexOf("*/", i + 2, StringComparison.Ordinal); j = j < 0 ? n : j + 2;
                    list.Add(new Node(TK.Comment, s.Substring(i, j - i)));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && j < n && s[j] == '\''))
                {
                    int start = c == '\'' ? i : i + 1;
                    j = Closing(s, start, '\'', "Unclosed quotation mark");
                    list.Add(new Node(TK.Str, s.Substring(start, j - start)));
                }
                else if (c == '[')
                {
                    j = Closing(s, i, ']', "Unclosed [identifier]");
                    list.Add(new Node(TK.Quoted, s.Substring(i, j - i)));
                }
                else if (c == '"')
                {
                    j = Closing(s, i, '"', "Unclosed \"identifier\"");
                    list.Add(new Node(TK.Quoted, s.Substring(i, j - i)));
                }
                else if (char.IsDigit(c) || (c == '.' && j < n && char.IsDigit(s[j])))
                {
                    j = i;
                    while (j < n && char.IsDigit(s[j])) j++;
                    if (j < n && s[j] == '.') { j++; while (j < n && char.IsDigit(s[j])) j++; }
                    if (j + 1 < n && (s[j] == 'e' || s[j] == 'E') && (char.IsDigit(s[j + 1]) || ((s[j + 1] == '+' || s[j + 1] == '-') && j + 2 < n && char.IsDigit(s[j + 2]))))
                    {
                        j += 2; while (j < n && char.IsDigit(s[j])) j++;
                    }
                    list.Add(new Node(TK.Num, s.Substring(i, j - i)));
                }
                else if (c == '@')
                {
                    while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '@' || s[j] == '#' || s[j] == '$')) j++;
                    list.Add(new Node(TK.Param, s.Substring(i, j - i)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '#' || s[j] == '$')) j++;
                    list.Add(new Node(TK.Word, s.Substring(i, j - i)));
                }
                else if (c == ',') list.Add(new Node(TK.Comma, ","));
                else if (c == ';') list.Add(new Node(TK.Semi, ";"));
                else if (c == '.') list.Add(new Node(TK.Dot, "."));
                else
                {
                    string two = j < n ? s.Substring(i, 2) : "";
                    if (two == "<>" || two == "!=" || two == ">=" || two == "<=" || two == "||" || two == "==" || two == "!<" || two == "!>")
                    {
                        j = i + 2;
                        list.Add(new Node(TK.Op, two == "!<" ? ">=" : two == "!>" ? "<=" : two));
                    }
                    else list.Add(new Node(TK.Op, c.ToString()));
                }
                i = j;
            }
            return list;
        }

        static int Closing(string s, int start, char close, string error)
        {
            int j = start + 1;
            while (true)
            {
                if (j >= s.Length) throw Error(error);
                if (s[j] == close)
                {
                    if (j + 1 < s.Length && s[j + 1] == close) { j += 2; continue; }
                    return j + 1;
                }
                j++;
            }
        }

        /// <summary>Turns the flat token list into a tree of parenthesised groups.</summary>
        static List<Node> Nest(List<Node> flat)
        {
            var stack = new Stack<List<Node>>();
            var cur = new List<Node>();
            foreach (var t in flat)
            {
                if (t.IsOp("(")) { stack.Push(cur); cur = new List<Node>(); }
                else if (t.IsOp(")"))
                {
                    if (stack.Count == 0) throw Error("There was an error parsing the query. [ Token in error = ) ]");
                    var g = new Node(TK.Group, null) { Kids = cur };
                    cur = stack.Pop();
                    cur.Add(g);
                }
                else cur.Add(t);
            }
            if (stack.Count != 0) throw Error("There was an error parsing the query. [ Missing ) ]");
            return cur;
        }

        internal static string Emit(List<Node> nodes)
        {
            var sb = new StringBuilder();
            Emit(nodes, sb);
            return sb.ToString();
        }

        static void Emit(List<Node> nodes, StringBuilder sb)
        {
            foreach (var n in nodes)
            {
                if (n.Kind == TK.Group) { sb.Append('('); Emit(n.Kids, sb); sb.Append(')'); }
                else sb.Append(n.Text);
            }
        }

        internal static string StrValue(string literal)
        {
            return literal.Substring(1, literal.Length - 2).Replace("''", "'");
        }

        static int NextSig(List<Node> l, int i)
        {
            for (int k = i + 1; k < l.Count; k++) if (l[k].Sig) return k;
            return -1;
        }

        static int PrevSig(List<Node> l, int i)
        {
            for (int k = i - 1; k >= 0; k--) if (l[k].Sig) return k;
            return -1;
        }

        static List<Node> SigOnly(List<Node> l)
        {
            var r = new List<Node>();
            foreach (var n in l) if (n.Sig) r.Add(n);
            return r;
        }

        /// <summary>Splits a token list at its top-level commas.</summary>
        internal static List<List<Node>> SplitCommas(List<Node> l)
        {
            var r = new List<List<Node>>();
            var cur = new List<Node>();
            foreach (var n in l)
            {
                if (n.Kind == TK.Comma) { r.Add(cur); cur = new List<Node>(); }
                else cur.Add(n);
            }
            if (cur.Count > 0 || r.Count > 0) r.Add(cur);
            return r;
        }

        static void Blank(List<Node> l, int from, int to)
        {
            for (int k = from; k <= to; k++) l[k] = new Node(TK.Space, k == from ? " " : "");
        }

        // ---------------------------------------------------------------- statements

        /// <summary>Splits the text into statements at ';' and where a new statement keyword starts
        /// (T-SQL needs no separator, e.g. "SET DATEFORMAT ymd INSERT INTO ...").</summary>
        static List<List<Node>> Split(List<Node> top)
        {
            var all = new List<List<Node>>();
            var cur = new List<Node>();
            string kind = null;
            bool sawSet = false, sawValues = false, sawSelect = false;
            int setLeft = 0;
            for (int i = 0; i < top.Count; i++)
            {
                var n = top[i];
                if (n.Kind == TK.Semi || n.Is("GO")) { all.Add(cur); cur = new List<Node>(); kind = null; continue; }
                if (!n.Sig) { cur.Add(n); continue; }
                if (kind != null && n.Kind == TK.Word)
                {
                    string w = n.Text.ToUpperInvariant();
                    int p = PrevSig(top, i), q = NextSig(top, i);
                    string prev = p >= 0 && top[p].Kind == TK.Word ? top[p].Text.ToUpperInvariant() : "";
                    string next = q >= 0 && top[q].Kind == TK.Word ? top[q].Text.ToUpperInvariant() : "";
                    bool starts = false;
                    if (kind == "SET") starts = setLeft <= 0;
                    else if (w == "INSERT" || w == "TRUNCATE") starts = true;
                    else if (w == "DELETE" || w == "UPDATE") starts = prev != "ON" && prev != "FOR" && prev != "OF" && !(w == "UPDATE" && kind == "ALTER");
                    else if (w == "CREATE") starts = true;
                    else if (w == "ALTER") starts = next == "TABLE";
                    else if (w == "DROP") starts = next == "TABLE" || next == "INDEX" || next == "VIEW" || next == "TRIGGER";
                    else if (w == "SET") starts = !(kind == "UPDATE" && !sawSet);
                    else if (w == "SELECT")
                        starts = prev != "UNION" && prev != "ALL" && prev != "EXCEPT" && prev != "INTERSECT"
                            && !(kind == "INSERT" && !sawValues && !sawSelect) && kind != "CREATE";
                    if (starts) { all.Add(cur); cur = new List<Node>(); kind = null; }
                    else
                    {
                        if (w == "SET") sawSet = true;
                        if (w == "VALUES") sawValues = true;
                        if (w == "SELECT") sawSelect = true;
                    }
                }
                if (kind == null)
                {
                    kind = n.Kind == TK.Word ? n.Text.ToUpperInvariant() : "?";
                    sawSet = sawValues = sawSelect = false;
                    setLeft = 3;   // SET option value
                }
                if (kind == "SET") setLeft--;
                cur.Add(n);
            }
            all.Add(cur);
            return all;
        }

        static Stmt TranslateOne(List<Node> nodes, Func<string, string, bool?> isType)
        {
            var sig = SigOnly(nodes);
            if (sig.Count == 0) return null;
            var st = new Stmt { Kind = StmtKind.Plain };
            // Every SET statement comes back as Skip, so none of its options take effect here. SQL
            // Server Compact honours options such as SET IDENTITY_INSERT.
            if (sig[0].Is("SET")) { st.Kind = StmtKind.Skip; return st; }

            CollectParams(nodes, st.Params);
            Rewrite(nodes, st, isType);
            sig = SigOnly(nodes);

            if (sig[0].Is("CREATE") && sig.Count > 3 && sig[1].Is("TABLE"))
            {
                int k = 2;
                string table = sig[k].Name;
                while (k + 2 < sig.Count && sig[k + 1].Kind == TK.Dot) { k += 2; table = sig[k].Name; }
                if (k + 1 >= sig.Count || sig[k + 1].Kind != TK.Group) throw Error("There was an error parsing the query. [ CREATE TABLE " + table + " ]");
                st.Kind = StmtKind.CreateTable;
                st.Table = table;
                st.Cols = ParseTableBody(sig[k + 1].Kids);
                st.Sql = SchemaSupport.BuildCreate(table, st.Cols);
                return st;
            }
            if (sig[0].Is("ALTER") && sig.Count > 3 && sig[1].Is("TABLE"))
            {
                int k = 2;
                string table = sig[k].Name;
                while (k + 2 < sig.Count && sig[k + 1].Kind == TK.Dot) { k += 2; table = sig[k].Name; }
                st.Kind = StmtKind.Alter;
                st.Table = table;
                st.Ops = ParseAlter(sig.GetRange(k + 1, sig.Count - k - 1));
                return st;
            }
            if (sig[0].Is("DELETE") && sig.Count > 1 && !sig[1].Is("FROM"))
                sig[0].Text = "DELETE FROM";
            if (sig[0].Is("CREATE"))
                foreach (var n in sig) if (n.Is("CLUSTERED") || n.Is("NONCLUSTERED")) n.Text = "";
            if (sig[0].Is("DROP") && sig.Count == 5 && sig[1].Is("INDEX") && sig[3].Kind == TK.Dot)
            { sig[2].Text = ""; sig[3].Text = ""; }
            if (sig[0].Is("TRUNCATE") && sig.Count > 2 && sig[1].Is("TABLE"))
            { sig[0].Text = "DELETE"; sig[1].Text = "FROM"; }
            if (sig[0].Is("SELECT")) CollectHints(nodes, st);
            if (st.InfoSchema)
                foreach (var h in InfoSchemaTypes)
                    if (!st.Hints.ContainsKey(h.Key)) st.Hints[h.Key] = h.Value;
            st.Sql = Emit(nodes);
            return st;
        }

        static readonly Dictionary<string, Type> InfoSchemaTypes = new Dictionary<string, Type>
        {
            { "TABLE_CATALOG", typeof(string) }, { "TABLE_SCHEMA", typeof(string) }, { "TABLE_NAME", typeof(string) }, { "TABLE_TYPE", typeof(string) },
            { "DESCRIPTION", typeof(string) }, { "COLUMN_NAME", typeof(string) }, { "ORDINAL_POSITION", typeof(int) }, { "COLUMN_HASDEFAULT", typeof(bool) },
            { "COLUMN_DEFAULT", typeof(string) }, { "IS_NULLABLE", typeof(string) }, { "DATA_TYPE", typeof(string) }, { "CHARACTER_MAXIMUM_LENGTH", typeof(int) },
            { "CHARACTER_OCTET_LENGTH", typeof(int) }, { "NUMERIC_PRECISION", typeof(int) }, { "NUMERIC_SCALE", typeof(int) }, { "AUTOINC_SEED", typeof(long) },
            { "AUTOINC_INCREMENT", typeof(long) }, { "CONSTRAINT_CATALOG", typeof(string) }, { "CONSTRAINT_SCHEMA", typeof(string) }, { "CONSTRAINT_NAME", typeof(string) }
        };

        static void CollectParams(List<Node> l, List<string> names)
        {
            foreach (var n in l)
            {
                if (n.Kind == TK.Group) CollectParams(n.Kids, names);
                else if (n.Kind == TK.Param && !n.Text.StartsWith("@@", StringComparison.Ordinal)
                         && !names.Exists(x => string.Equals(x, n.Text, StringComparison.OrdinalIgnoreCase)))
                    names.Add(n.Text);
            }
        }

        /// <summary>Result-column types for "CAST(x AS BIT) AS NAME" style items of the select list.</summary>
        static void CollectHints(List<Node> l, Stmt st)
        {
            int s = -1;
            for (int i = 0; i < l.Count; i++) if (l[i].Is("SELECT")) { s = i; break; }
            if (s < 0) return;
            var items = new List<Node>();
            for (int i = s + 1; i < l.Count && !l[i].Is("FROM"); i++) items.Add(l[i]);
            bool star = false;
            var list = SplitCommas(items);
            for (int i = 0; i < list.Count; i++)
            {
                var sig = SigOnly(list[i]);
                if (sig.Count > 0 && (sig[0].Is("DISTINCT") || sig[0].Is("ALL"))) sig.RemoveAt(0);
                if (sig.Count > 0 && sig[sig.Count - 1].IsOp("*")) star = true;
                if (sig.Count < 1 || sig[0].Kind != TK.Raw || sig[0].Hint == null) continue;
                var last = sig[sig.Count - 1];
                if (sig.Count == 1 && !star) st.Hints["#" + i] = sig[0].Hint;
                else if (last.IsIdent && (sig.Count == 2 || (sig.Count == 3 && sig[1].Is("AS")))) st.Hints[last.Name] = sig[0].Hint;
            }
        }

        // ---------------------------------------------------------------- expressions

        static void Rewrite(List<Node> l, Stmt st, Func<string, string, bool?> isType)
        {
            foreach (var n in l) if (n.Kind == TK.Group) Rewrite(n.Kids, st, isType);
            Concat(l);
            Functions(l);
            Top(l);
            for (int i = 0; i < l.Count; i++)
            {
                var n = l[i];
                if (n.Is("INFORMATION_SCHEMA"))
                {
                    int d = NextSig(l, i), w = d < 0 ? -1 : NextSig(l, d);
                    if (w < 0 || l[d].Kind != TK.Dot || !l[w].IsIdent) continue;
                    string view = l[w].Name.ToUpperInvariant();
                    if (view != "TABLES" && view != "COLUMNS" && view != "KEY_COLUMN_USAGE") continue;
                    l[i] = new Node(TK.Word, "__ce_is_" + view.ToLowerInvariant());
                    Blank(l, i + 1, w);
                    l[i + 1].Text = "";
                    st.InfoSchema = true;
                }
                else if (n.Kind == TK.Str) { BitLiteral(l, i, isType); DateLiteral(l, i, isType); }
                else if (n.Kind == TK.Param) DateParam(l, i, isType);
            }
        }

        /// <summary>'True'/'False' compared with a bit column become 1/0, as CE converts them.</summary>
        static void BitLiteral(List<Node> l, int i, Func<string, string, bool?> isType)
        {
            string v = StrValue(l[i].Text).Trim();
            bool t = v.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (!t && !v.Equals("false", StringComparison.OrdinalIgnoreCase)) return;
            string col = ComparedColumn(l, i);
            if (col == null) return;
            if (isType != null && isType(col, "bit") == false) return;
            l[i] = new Node(TK.Num, t ? "1" : "0");
        }

        /// <summary>A date text compared with a datetime column ('2024-03-05'), by a comparison operator
        /// or as a bound of BETWEEN, becomes the stored form of that date ('2024-03-05 00:00:00'), as CE
        /// converts the text to a datetime first.</summary>
        static void DateLiteral(List<Node> l, int i, Func<string, string, bool?> isType)
        {
            DateTime d;
            if (l[i].Kind != TK.Str || !CeFunctions.TryParseDate(StrValue(l[i].Text), out d)) return;
            int b = PrevSig(l, i);
            if (b >= 0 && l[b].Is("AND")) b = PrevSig(l, PrevSig(l, b));
            string col = b >= 0 && l[b].Is("BETWEEN") && PrevSig(l, b) >= 0 && l[PrevSig(l, b)].IsIdent ? l[PrevSig(l, b)].Name : ComparedColumn(l, i, true);
            if (col == null || isType == null || isType(col, "datetime") != true) return;
            l[i] = new Node(TK.Str, "'" + CeFunctions.Format(d) + "'");
        }

        /// <summary>A parameter compared with a datetime column (TARIH=@tarih bound to '2024-03-05') is
        /// converted to a datetime the same way.</summary>
        static void DateParam(List<Node> l, int i, Func<string, string, bool?> isType)
        {
            string col = ComparedColumn(l, i);
            if (col == null || isType == null || isType(col, "datetime") != true) return;
            l[i] = Raw("CE_DATETIME(" + l[i].Text + ")", typeof(DateTime));
        }

        /// <summary>The column a literal is compared with by =, &lt;&gt; or != (with order, also &lt;, &gt;,
        /// &lt;= and &gt;=) on either side, or null.</summary>
        static string ComparedColumn(List<Node> l, int i, bool order = false)
        {
            int op = PrevSig(l, i), col = op < 0 ? -1 : PrevSig(l, op);
            if (op < 0 || !IsCompare(l[op], order) || col < 0 || !l[col].IsIdent)
            {
                op = NextSig(l, i); col = op < 0 ? -1 : NextSig(l, op);
                if (op < 0 || !IsCompare(l[op], order) || col < 0 || !l[col].IsIdent) return null;
            }
            return l[col].Name;
        }

        static bool IsCompare(Node n, bool order = false)
        {
            return n.Kind == TK.Op && (n.Text == "=" || n.Text == "<>" || n.Text == "!=" || n.Text == "==" || (order && (n.Text == "<" || n.Text == ">" || n.Text == "<=" || n.Text == ">=")));
        }

        static readonly HashSet<string> NotOperand = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "AS", "ON", "CASE", "WHEN", "THEN", "ELSE", "END",
            "LIKE", "IN", "IS", "BETWEEN", "ORDER", "GROUP", "BY", "HAVING", "SET", "VALUES", "INTO", "DISTINCT",
            "TOP", "UNION", "ALL", "ASC", "DESC", "INSERT", "UPDATE", "DELETE", "JOIN", "INNER", "LEFT", "RIGHT",
            "OUTER", "CROSS", "APPLY", "EXISTS", "DEFAULT", "ESCAPE"
        };

        static readonly HashSet<string> StringFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SUBSTRING", "LTRIM", "RTRIM", "UPPER", "LOWER", "REPLACE", "LEFT", "RIGHT", "STR"
        };

        /// <summary>T-SQL '+' between strings is concatenation: a chain of '+' with a non-numeric string
        /// literal, a string function or a CAST/CONVERT to a string type in it becomes '||'.</summary>
        static void Concat(List<Node> l)
        {
            // Only the form of the operands decides concatenation here, not their column types.
            // For example, a + b over two nvarchar columns keeps '+', which SQLite evaluates as
            // numeric addition. SQL Server Compact concatenates them.
            var sig = new List<int>();
            for (int i = 0; i < l.Count; i++) if (l[i].Sig) sig.Add(i);
            int p = 0;
            while (p < sig.Count)
            {
                bool stringy;
                int end = Operand(l, sig, p, out stringy);
                if (end < 0) { p++; continue; }
                var plus = new List<Node>();
                bool any = stringy;
                while (end < sig.Count && l[sig[end]].IsOp("+"))
                {
                    int e2 = Operand(l, sig, end + 1, out stringy);
                    if (e2 < 0) break;
                    plus.Add(l[sig[end]]);
                    any |= stringy;
                    end = e2;
                }
                if (any) foreach (var op in plus) op.Text = "||";
                p = Math.Max(end, p + 1);
            }
        }

        /// <summary>Parses one operand starting at sig[p]; returns the sig index after it, or -1.</summary>
        static int Operand(List<Node> l, List<int> sig, int p, out bool stringy)
        {
            stringy = false;
            if (p >= sig.Count) return -1;
            var n = l[sig[p]];
            switch (n.Kind)
            {
                case TK.Str:
                    double d;
                    stringy = !double.TryParse(StrValue(n.Text), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
                    return p + 1;
                case TK.Num:
                case TK.Param:
                case TK.Raw:
                    return p + 1;
                case TK.Group:
                    foreach (var k in n.Kids) if (k.IsOp("||")) stringy = true;
                    return p + 1;
                case TK.Word:
                case TK.Quoted:
                    if (n.Kind == TK.Word && NotOperand.Contains(n.Text)) return -1;
                    int q = p;
                    while (q + 2 < sig.Count && l[sig[q + 1]].Kind == TK.Dot && (l[sig[q + 2]].IsIdent || l[sig[q + 2]].IsOp("*"))) q += 2;
                    if (q + 1 < sig.Count && l[sig[q + 1]].Kind == TK.Group)
                    {
                        string f = l[sig[q]].Name;
                        var kids = l[sig[q + 1]].Kids;
                        if (StringFuncs.Contains(f)) stringy = true;
                        else if (f.Equals("CAST", StringComparison.OrdinalIgnoreCase))
                        {
                            var s = SigOnly(kids);
                            for (int k = s.Count - 2; k >= 0; k--)
                                if (s[k].Is("AS")) { stringy = IsStringType(s[k + 1].Text); break; }
                        }
                        else if (f.Equals("CONVERT", StringComparison.OrdinalIgnoreCase))
                        {
                            var s = SigOnly(kids);
                            stringy = s.Count > 0 && IsStringType(s[0].Text);
                        }
                        return q + 2;
                    }
                    return q + 1;
            }
            return -1;
        }

        internal static bool IsStringType(string t)
        {
            switch ((t ?? "").ToLowerInvariant())
            {
                case "nvarchar": case "varchar": case "nchar": case "char": case "ntext": case "text":
                case "national": case "character": case "uniqueidentifier":
                    return true;
            }
            return false;
        }

        static void Functions(List<Node> l)
        {
            for (int i = 0; i < l.Count; i++)
            {
                var n = l[i];
                if (n.Kind != TK.Word) continue;
                if (n.Is("dbo"))
                {
                    int d = NextSig(l, i), f = d < 0 ? -1 : NextSig(l, d);
                    if (f >= 0 && l[d].Kind == TK.Dot && l[f].IsIdent) { Blank(l, i, d); l[i].Text = ""; }
                    continue;
                }
                int g = NextSig(l, i);
                if (g < 0 || l[g].Kind != TK.Group) continue;
                int before = PrevSig(l, i);
                if (before >= 0 && l[before].Kind == TK.Dot) continue;
                var kids = l[g].Kids;
                var args = SplitCommas(kids);
                if (args.Count == 1 && SigOnly(args[0]).Count == 0) args.Clear();
                Node rep = null;
                switch (n.Text.ToUpperInvariant())
                {
                    case "ISNULL": n.Text = "IFNULL"; break;
                    case "SUBSTRING": n.Text = "substr"; break;
                    case "LEN": rep = Raw("length(rtrim(" + Emit(kids) + "))", typeof(int)); break;
                    case "GETDATE":
                        if (args.Count == 0) rep = Raw(Now, typeof(DateTime));
                        break;
                    case "DATEDIFF":
                        if (args.Count == 3) rep = Raw("CE_DATEDIFF('" + Unit(args[0]) + "', " + Emit(args[1]).Trim() + ", " + Emit(args[2]).Trim() + ")", typeof(int));
                        break;
                    case "DATEADD":
                        if (args.Count == 3) rep = Raw("CE_DATEADD('" + Unit(args[0]) + "', " + Emit(args[1]).Trim() + ", " + Emit(args[2]).Trim() + ")", typeof(DateTime));
                        break;
                    case "DATEPART":
                        if (args.Count == 2) rep = Raw("CE_DATEPART('" + Unit(args[0]) + "', " + Emit(args[1]).Trim() + ")", typeof(int));
                        break;
                    case "YEAR": case "MONTH": case "DAY":
                        if (args.Count == 1) rep = Raw("CE_DATEPART('" + n.Text.ToLowerInvariant() + "', " + Emit(args[0]).Trim() + ")", typeof(int));
                        break;
                    case "CAST":
                        {
                            var s = SigOnly(kids);
                            int a = -1;
                            for (int k = kids.Count - 1; k >= 0; k--) if (kids[k].Is("AS")) { a = k; break; }
                            if (a > 0 && s.Count > 2) rep = Cast(Emit(kids.GetRange(0, a)).Trim(), kids.GetRange(a + 1, kids.Count - a - 1));
                            break;
                        }
                    case "CONVERT":
                        if (args.Count >= 2)
                        {
                            var type = SigOnly(args[0]);
                            var expr = SigOnly(args[1]);
                            string style = args.Count > 2 ? Emit(args[2]).Trim() : null;
                            if (type.Count > 0 && IsStringType(type[0].Text) && style == "1" && expr.Count == 1 && expr[0].Money != null)
                                rep = Raw("CE_MONEY1(" + expr[0].Money + ")", typeof(string));
                            else rep = Cast(Emit(args[1]).Trim(), args[0]);
                        }
                        break;
                }
                if (rep == null) continue;
                l[i] = rep;
                Blank(l, i + 1, g);
                l[i + 1].Text = "";
                if (rep.Text == Now) DateArithmetic(l, i);
            }
        }

        /// <summary>GETDATE() - n / + n: a date plus or minus n days.</summary>
        static void DateArithmetic(List<Node> l, int i)
        {
            int op = NextSig(l, i);
            if (op < 0 || !(l[op].IsOp("-") || l[op].IsOp("+"))) return;
            int a = NextSig(l, op);
            if (a < 0) return;
            string sign = l[op].Text, operand;
            int end = a;
            if (l[a].Kind == TK.Num || l[a].Kind == TK.Param || l[a].Kind == TK.Group) operand = l[a].Kind == TK.Group ? Emit(l[a].Kids) : l[a].Text;
            else if (l[a].IsOp("-") && NextSig(l, a) >= 0 && l[NextSig(l, a)].Kind == TK.Num) { end = NextSig(l, a); operand = "-" + l[end].Text; }
            else return;
            l[i] = Raw("CE_DATEADD('day', " + sign + "(" + operand + "), " + Now + ")", typeof(DateTime));
            Blank(l, i + 1, end);
            l[i + 1].Text = " ";
        }

        static Node Raw(string text, Type hint)
        {
            return new Node(TK.Raw, text) { Hint = hint };
        }

        static Node Cast(string expr, List<Node> typeNodes)
        {
            var s = SigOnly(typeNodes);
            if (s.Count == 0 || s[0].Kind != TK.Word) return null;
            switch (s[0].Text.ToLowerInvariant())
            {
                case "nvarchar": case "varchar": case "nchar": case "char": case "ntext": case "text": case "uniqueidentifier":
                    return Raw("CAST(" + expr + " AS TEXT)", typeof(string));
                case "int": case "integer": case "smallint": case "tinyint":
                    return Raw("CAST(" + expr + " AS INTEGER)", typeof(int));
                case "bigint":
                    return Raw("CAST(" + expr + " AS INTEGER)", typeof(long));
                case "bit":
                    return Raw("CAST(" + expr + " AS INTEGER)", typeof(bool));
                // money, smallmoney, decimal and numeric casts all give a REAL (double) here.
                // Values therefore lose the exact fixed-point precision these types keep in SQL
                // Server Compact.
                case "money": case "smallmoney":
                    return new Node(TK.Raw, "CAST(" + expr + " AS REAL)") { Hint = typeof(double), Money = expr };
                case "float": case "real": case "double": case "decimal": case "numeric":
                    return Raw("CAST(" + expr + " AS REAL)", typeof(double));
                case "datetime": case "smalldatetime": case "date": case "datetime2":
                    return Raw("CE_DATETIME(" + expr + ")", typeof(DateTime));
                case "image": case "varbinary": case "binary":
                    return Raw("CAST(" + expr + " AS BLOB)", typeof(byte[]));
            }
            return null;
        }

        static string Unit(List<Node> arg)
        {
            var s = SigOnly(arg);
            string u = s.Count == 0 ? "" : s[0].Kind == TK.Str ? StrValue(s[0].Text) : s[0].Text;
            switch (u.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "dayofyear": case "dy": case "y": return "dayofyear";
                case "day": case "dd": case "d": return "day";
                case "week": case "wk": case "ww": return "week";
                case "weekday": case "dw": case "w": return "weekday";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "millisecond";
            }
            throw Error("The datepart " + u + " is not recognized by DATEDIFF/DATEADD/DATEPART.");
        }

        /// <summary>SELECT [DISTINCT] TOP (n) / TOP n ... becomes ... LIMIT n at the end of the same level.</summary>
        static void Top(List<Node> l)
        {
            for (int i = 0; i < l.Count; i++)
            {
                if (!l[i].Is("SELECT")) continue;
                int j = NextSig(l, i);
                if (j >= 0 && (l[j].Is("DISTINCT") || l[j].Is("ALL"))) j = NextSig(l, j);
                if (j < 0 || !l[j].Is("TOP")) continue;
                int k = NextSig(l, j);
                if (k < 0) return;
                string limit;
                if (l[k].Kind == TK.Group) limit = Emit(l[k].Kids).Trim();
                else if (l[k].Kind == TK.Num || l[k].Kind == TK.Param) limit = l[k].Text;
                else return;
                int pc = NextSig(l, k);
                if (pc >= 0 && l[pc].Is("PERCENT")) throw Error("TOP ... PERCENT is not supported.");
                Blank(l, j, k);
                l.Add(new Node(TK.Raw, "\nLIMIT " + limit));
                return;
            }
        }

        // ---------------------------------------------------------------- DDL

        static readonly HashSet<string> ColKeywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "NULL", "NOT", "PRIMARY", "IDENTITY", "DEFAULT", "UNIQUE", "CONSTRAINT", "REFERENCES", "CHECK",
            "COLLATE", "ROWGUIDCOL", "FOREIGN", "CLUSTERED", "NONCLUSTERED"
        };

        static List<ColDef> ParseTableBody(List<Node> body)
        {
            var cols = new List<ColDef>();
            var pk = new List<string>();
            foreach (var raw in SplitCommas(body))
            {
                var item = SigOnly(raw);
                if (item.Count == 0) continue;
                int k = 0;
                if (item[0].Is("CONSTRAINT")) k = 2;
                if (k < item.Count && item[k].Is("PRIMARY"))
                {
                    pk.AddRange(GroupNames(item));
                    continue;
                }
                // FOREIGN KEY items are dropped, and a UNIQUE item naming more than one column is
                // ignored, so SQLite never enforces them. SQL Server Compact enforces both foreign
                // keys and multi-column unique constraints.
                if (k < item.Count && (item[k].Is("UNIQUE") || item[k].Is("FOREIGN") || item[k].Is("CHECK")))
                {
                    if (item[k].Is("UNIQUE"))
                    {
                        var names = GroupNames(item);
                        if (names.Count == 1) { var c = cols.Find(x => x.Name.Equals(names[0], StringComparison.OrdinalIgnoreCase)); if (c != null) c.Unique = true; }
                    }
                    continue;
                }
                cols.Add(ParseColumn(item, 0));
            }
            foreach (var name in pk)
            {
                var c = cols.Find(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                if (c == null) throw Error("The column name is not valid. [ Column name = " + name + " ]");
                c.Pk = true;
            }
            return cols;
        }

        static List<string> GroupNames(List<Node> item)
        {
            var names = new List<string>();
            var g = item.Find(x => x.Kind == TK.Group);
            if (g == null) return names;
            foreach (var part in SplitCommas(g.Kids))
            {
                var s = SigOnly(part);
                if (s.Count > 0 && s[0].IsIdent) names.Add(s[0].Name);
            }
            return names;
        }

        /// <summary>Parses "name type[(n)] [NULL|NOT NULL] [PRIMARY KEY] [IDENTITY(s,i)] [DEFAULT x] ...".</summary>
        internal static ColDef ParseColumn(List<Node> s, int k)
        {
            if (k < s.Count && s[k].Is("COLUMN")) k++;
            if (k >= s.Count || !s[k].IsIdent) throw Error("There was an error parsing the query. [ column definition ]");
            var c = new ColDef { Name = s[k].Name };
            k++;
            var type = new StringBuilder();
            while (k < s.Count && s[k].Kind == TK.Word && !ColKeywords.Contains(s[k].Text))
            {
                if (type.Length > 0) type.Append(' ');
                type.Append(s[k].Text.ToLowerInvariant());
                k++;
            }
            if (type.Length == 0) throw Error("The column " + c.Name + " has no data type.");
            if (k < s.Count && s[k].Kind == TK.Group)
            {
                type.Append('(').Append(Emit(s[k].Kids).Replace(" ", "").ToLowerInvariant()).Append(')');
                k++;
            }
            c.Type = type.ToString();
            List<Node> dflt = null;
            while (k < s.Count)
            {
                var w = s[k];
                if (w.Is("NOT") && k + 1 < s.Count && s[k + 1].Is("NULL")) { c.NotNull = true; k += 2; }
                else if (w.Is("NULL")) { c.NotNull = false; k++; }
                else if (w.Is("PRIMARY") && k + 1 < s.Count && s[k + 1].Is("KEY"))
                {
                    c.Pk = true; k += 2;
                    if (k < s.Count && (s[k].Is("ASC") || s[k].Is("DESC"))) k++;
                }
                else if (w.Is("IDENTITY"))
                {
                    c.Identity = true; k++;
                    // The seed and increment in the parentheses are skipped without being stored.
                    // In SQL Server Compact, IDENTITY(100, 5) starts at 100 and steps by 5.
                    if (k < s.Count && s[k].Kind == TK.Group) k++;
                }
                else if (w.Is("DEFAULT"))
                {
                    k++;
                    if (k >= s.Count) throw Error("DEFAULT without a value for column " + c.Name);
                    if ((s[k].IsOp("-") || s[k].IsOp("+")) && k + 1 < s.Count) { dflt = s.GetRange(k, 2); k += 2; }
                    else { dflt = s.GetRange(k, 1); k++; }
                }
                else if (w.Is("UNIQUE")) { c.Unique = true; k++; }
                else if (w.Is("CONSTRAINT") || w.Is("COLLATE")) k += 2;
                else if (w.Is("ROWGUIDCOL") || w.Is("CLUSTERED") || w.Is("NONCLUSTERED")) k++;
                else if (w.Is("REFERENCES"))
                {
                    // A column's REFERENCES clause is skipped, so no foreign key is created. SQL
                    // Server Compact would enforce that reference.
                    k += 2;
                    if (k < s.Count && s[k].Kind == TK.Group) k++;
                }
                else if (w.Is("CHECK")) k += 2;
                else throw Error("There was an error parsing the query. [ Token in error = " + w.Text + " ]");
            }
            if (dflt != null) c.Default = DefaultExpr(dflt, c);
            return c;
        }

        static string DefaultExpr(List<Node> nodes, ColDef c)
        {
            while (nodes.Count == 1 && nodes[0].Kind == TK.Group) nodes = SigOnly(nodes[0].Kids);
            string text = Emit(nodes).Trim();
            if (c.BaseType == "bit" && nodes.Count == 1)
            {
                string v = nodes[0].Kind == TK.Str ? StrValue(nodes[0].Text).Trim().ToLowerInvariant() : nodes[0].Text;
                if (v == "true" || v == "1") return "1";
                if (v == "false" || v == "0") return "0";
            }
            if (nodes.Count == 1 && nodes[0].Kind == TK.Str) return "'" + StrValue(nodes[0].Text).Replace("'", "''") + "'";
            return text;
        }

        static List<AlterOp> ParseAlter(List<Node> s)
        {
            var ops = new List<AlterOp>();
            if (s.Count == 0) throw Error("ALTER TABLE without an action.");
            var rest = s.GetRange(1, s.Count - 1);
            if (s[0].Is("ADD"))
            {
                foreach (var item in SplitCommas(rest))
                {
                    if (item.Count == 0) continue;
                    int k = item[0].Is("CONSTRAINT") ? 2 : 0;
                    string cname = k == 2 ? item[1].Name : null;
                    // An added FOREIGN KEY becomes a NOP, so the reference is never enforced,
                    // unlike in SQL Server Compact.
                    if (k < item.Count && item[k].Is("PRIMARY"))
                        ops.Add(new AlterOp { Kind = "PK", Names = GroupNames(item), Constraint = cname });
                    else if (k < item.Count && item[k].Is("UNIQUE"))
                        ops.Add(new AlterOp { Kind = "UNIQUE", Names = GroupNames(item), Constraint = cname });
                    else if (k < item.Count && (item[k].Is("FOREIGN") || item[k].Is("CHECK") || item[k].Is("DEFAULT")))
                        ops.Add(new AlterOp { Kind = "NOP" });
                    else ops.Add(new AlterOp { Kind = "ADD", Col = ParseColumn(item, 0) });
                }
            }
            else if (s[0].Is("DROP"))
            {
                // DROP CONSTRAINT becomes a NOP, so a primary key or unique constraint stays in
                // force. SQL Server Compact removes it.
                if (rest.Count > 0 && rest[0].Is("CONSTRAINT")) ops.Add(new AlterOp { Kind = "NOP" });
                else
                {
                    var op = new AlterOp { Kind = "DROP" };
                    foreach (var item in SplitCommas(rest))
                    {
                        int k = item.Count > 0 && item[0].Is("COLUMN") ? 1 : 0;
                        if (k < item.Count && item[k].IsIdent) op.Names.Add(item[k].Name);
                    }
                    ops.Add(op);
                }
            }
            else if (s[0].Is("ALTER") && rest.Count > 0 && rest[0].Is("COLUMN"))
                ops.Add(new AlterOp { Kind = "ALTERCOL", Col = ParseColumn(rest, 1) });
            else throw Error("ALTER TABLE " + s[0].Text + " is not supported.");
            return ops;
        }
    }
}
