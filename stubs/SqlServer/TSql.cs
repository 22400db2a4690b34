// Part of the SQL Server stand-in (see Program.cs): translates the few T-SQL forms that the site's
// own SQL uses and MariaDB lacks or reads otherwise, and nothing else:
//   [name]                           -> `name`
//   dbo.x, [dbo].[x]                 -> x
//   getdate()                        -> NOW()
//   scope_identity()                 -> LAST_INSERT_ID()
//   len(x)                           -> CHAR_LENGTH(x)
//   dateadd(n|mi|minute, k, d)       -> DATE_ADD(d, INTERVAL (k) MINUTE)
//   convert(datetime, x[, style])    -> CAST(x AS DATETIME)
//   YEAR(GETDATE() - x) - 1900       -> TIMESTAMPDIFF(YEAR, x, NOW())   (age in whole years)
//   a + 'text' + b                   -> CONCAT(a, 'text', b)             (a + next to a string literal)
//   'a\b'                            -> 'a\\b'                           (T-SQL has no backslash escapes)
//   LIKE '..[%]..[_]..[[]..'         -> LIKE '..\%..\_..[..'             (the escapes of SqlDBArgumentUtility)
//   'MM/dd/yyyy HH:mm:ss'            -> 'yyyy-MM-dd HH:mm:ss'            (a date that DateTime.ToString() wrote)
// Spaces between a function's name and its "(" are dropped (MariaDB's built-in functions need that).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    /// <summary>
    /// Rewrites T-SQL text into MariaDB SQL. It tokenizes the text, walks the tokens recursively
    /// into parenthesized groups and function calls, and joins each + chain that holds a string
    /// literal into CONCAT. ProcedureName and CarriesSql decide what a stored procedure call passes
    /// through this translation. Any form outside the listed ones goes to MariaDB as written, so it
    /// keeps its MariaDB meaning rather than SQL Server's.
    /// </summary>
    static class TSql
    {
        enum Kind { Space, String, Bracket, Word, Number, Punct }

        class Token
        {
            public Kind Kind;
            public string Text;
            public string Name { get { return Kind == Kind.Bracket ? Text.Substring(1, Text.Length - 2).Replace("]]", "]") : Text; } }
            public bool Is(string name) { return (Kind == Kind.Word || Kind == Kind.Bracket) && string.Equals(Name, name, StringComparison.OrdinalIgnoreCase); }
        }

        class Item
        {
            public string Text;
            public bool Operand, IsString, Space;
        }

        /// <summary>
        /// The string parameters of a stored procedure call that carry SQL which the code builds (a
        /// condition, a sort expression, SET clauses): Criteria and SortExpression of every paged
        /// list, sqlstr of Pr_evaluation_e_Result_UpdateList, and Key of the course forum's batch
        /// procedures Pr_dnt_*. Names are matched without "@", ignoring case.
        /// </summary>
        public static bool CarriesSql(string procedure, string parameter)
        {
            string p = parameter.TrimStart('@');
            return p.Equals("Criteria", StringComparison.OrdinalIgnoreCase)
                || p.Equals("SortExpression", StringComparison.OrdinalIgnoreCase)
                || p.Equals("sqlstr", StringComparison.OrdinalIgnoreCase)
                || (p.Equals("Key", StringComparison.OrdinalIgnoreCase) && procedure.StartsWith("Pr_dnt_", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The procedure's name less its schema dbo and its brackets.</summary>
        public static string ProcedureName(string name)
        {
            var tokens = Tokenize(name.Trim());
            var result = new StringBuilder();
            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].Is("dbo") && i + 1 < tokens.Count && tokens[i + 1].Text == ".") { i++; continue; }
                result.Append(tokens[i].Name);
            }
            return result.ToString().Trim();
        }

        public static string Translate(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            var tokens = Tokenize(sql);
            return Translate(tokens, 0, tokens.Count);
        }

        static List<Token> Tokenize(string s)
        {
            var tokens = new List<Token>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int start = i;
                Kind kind;
                if (char.IsWhiteSpace(c))
                {
                    while (i < n && char.IsWhiteSpace(s[i])) i++;
                    kind = Kind.Space;
                }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                    kind = Kind.Space;
                }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? n : end + 2;
                    kind = Kind.Space;
                }
                else if (c == '\'' || c == '[')
                {
                    char close = c == '[' ? ']' : '\'';
                    i++;
                    while (i < n && (s[i] != close || (i + 1 < n && s[i + 1] == close && i++ >= 0))) i++;
                    i = Math.Min(i + 1, n);
                    kind = c == '[' ? Kind.Bracket : Kind.String;
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    kind = Kind.Word;
                }
                else if (char.IsDigit(c))
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    kind = Kind.Number;
                }
                else
                {
                    i++;
                    kind = Kind.Punct;
                }
                tokens.Add(new Token { Kind = kind, Text = s.Substring(start, i - start) });
            }
            return tokens;
        }

        static int NextSolid(List<Token> t, int i, int end)
        {
            while (i < end && t[i].Kind == Kind.Space) i++;
            return i;
        }

        /// <summary>The index of the ")" that closes the "(" at open, or -1.</summary>
        static int Close(List<Token> t, int open, int end)
        {
            int depth = 0;
            for (int i = open; i < end; i++)
            {
                if (t[i].Text == "(") depth++;
                else if (t[i].Text == ")" && --depth == 0) return i;
            }
            return -1;
        }

        /// <summary>The arguments between the parentheses, split at their top-level commas.</summary>
        static List<int[]> Arguments(List<Token> t, int from, int to)
        {
            var args = new List<int[]>();
            if (NextSolid(t, from, to) == to) return args;
            int depth = 0, start = from;
            for (int i = from; i < to; i++)
            {
                if (t[i].Text == "(") depth++;
                else if (t[i].Text == ")") depth--;
                else if (t[i].Text == "," && depth == 0) { args.Add(new[] { start, i }); start = i + 1; }
            }
            args.Add(new[] { start, to });
            return args;
        }

        static string Translate(List<Token> t, int from, int to)
        {
            var items = new List<Item>();
            string previous = "";
            for (int i = from; i < to;)
            {
                Token k = t[i];
                if (k.Kind == Kind.Space)
                {
                    items.Add(new Item { Text = k.Text, Space = true });
                    i++;
                    continue;
                }
                if (k.Kind == Kind.String)
                {
                    Add(items, new Item { Text = StringLiteral(k.Text, previous == "like"), Operand = true, IsString = true });
                    previous = "'";
                    i++;
                    continue;
                }
                if (k.Kind == Kind.Word || k.Kind == Kind.Bracket)
                {
                    if (k.Is("dbo") && i + 1 < to && t[i + 1].Text == ".") { i += 2; continue; }
                    int open = NextSolid(t, i + 1, to);
                    int close = open < to && t[open].Text == "(" ? Close(t, open, to) : -1;
                    if (close > 0)
                    {
                        int next;
                        Add(items, new Item { Text = Call(k, t, open, close, to, out next), Operand = true });
                        previous = ")";
                        i = next;
                        continue;
                    }
                    Add(items, new Item { Text = k.Kind == Kind.Bracket ? "`" + k.Name.Replace("`", "``") + "`" : k.Text, Operand = true });
                    previous = k.Text.ToLowerInvariant();
                    i++;
                    continue;
                }
                if (k.Text == "(")
                {
                    int close = Close(t, i, to);
                    if (close > 0)
                    {
                        Add(items, new Item { Text = "(" + Translate(t, i + 1, close) + ")", Operand = true });
                        previous = ")";
                        i = close + 1;
                        continue;
                    }
                }
                Add(items, new Item { Text = k.Text, Operand = k.Kind == Kind.Number });
                previous = k.Text;
                i++;
            }
            return Concatenations(items);
        }

        /// <summary>Adds an item; a qualified name (a.b) becomes one operand.</summary>
        static void Add(List<Item> items, Item item)
        {
            int n = items.Count;
            if (item.Operand && !item.IsString && n >= 2 && items[n - 1].Text == "." && items[n - 2].Operand && !items[n - 2].IsString)
            {
                items[n - 2].Text += "." + item.Text;
                items.RemoveAt(n - 1);
                return;
            }
            items.Add(item);
        }

        static string Call(Token name, List<Token> t, int open, int close, int to, out int next)
        {
            next = close + 1;
            var args = Arguments(t, open + 1, close);
            Func<int, string> arg = a => Translate(t, args[a][0], args[a][1]).Trim();
            if (name.Kind == Kind.Word)
            {
                switch (name.Text.ToLowerInvariant())
                {
                    case "getdate":
                        if (args.Count == 0) return "NOW()";
                        break;
                    case "scope_identity":
                        if (args.Count == 0) return "LAST_INSERT_ID()";
                        break;
                    case "len":
                        // CHAR_LENGTH counts trailing spaces, which SQL Server's LEN leaves out,
                        // so len('ab ') gives 3 here and 2 on SQL Server.
                        if (args.Count == 1) return "CHAR_LENGTH(" + arg(0) + ")";
                        break;
                    case "dateadd":
                        // Only the minute date parts are rewritten; a dateadd with any other unit
                        // goes through unchanged.
                        if (args.Count == 3 && new[] { "n", "mi", "minute" }.Contains(arg(0).ToLowerInvariant()))
                            return "DATE_ADD(" + arg(2) + ", INTERVAL (" + arg(1) + ") MINUTE)";
                        break;
                    case "convert":
                        // A third argument, the style, is ignored, whereas SQL Server's CONVERT
                        // reads the string by that style.
                        if (args.Count >= 2 && arg(0).Equals("datetime", StringComparison.OrdinalIgnoreCase))
                            return "CAST(" + arg(1) + " AS DATETIME)";
                        break;
                    case "year":
                        // YEAR(GETDATE() - x) - 1900: T-SQL's difference of two datetimes, counted in years
                        int g = NextSolid(t, open + 1, close), p1 = NextSolid(t, g + 1, close), p2 = NextSolid(t, p1 + 1, close), minus = NextSolid(t, p2 + 1, close);
                        int after = NextSolid(t, close + 1, to), year = NextSolid(t, after + 1, to);
                        if (args.Count == 1 && g < close && t[g].Is("getdate") && p1 < close && t[p1].Text == "(" && p2 < close && t[p2].Text == ")"
                            && minus < close && t[minus].Text == "-" && after < to && t[after].Text == "-" && year < to && t[year].Text == "1900")
                        {
                            next = year + 1;
                            return "TIMESTAMPDIFF(YEAR, " + Translate(t, minus + 1, close).Trim() + ", NOW())";
                        }
                        break;
                }
            }
            string callee = name.Kind == Kind.Bracket ? "`" + name.Name.Replace("`", "``") + "`" : name.Text;
            return callee + "(" + Translate(t, open + 1, close) + ")";
        }

        /// <summary>A string literal as MariaDB reads it: backslashes doubled; in a LIKE pattern the
        /// one-character classes [%] [_] [[] become \% \_ [ and a backslash matches itself.</summary>
        static string StringLiteral(string text, bool likePattern)
        {
            string inner = text.Length >= 2 && text.EndsWith("'") ? text.Substring(1, text.Length - 2) : text.Substring(1);
            // A date of the form m/d/yyyy is always read month first, whatever the date format a
            // SQL Server session would use. Its parts are not zero-padded, so '3/7/2020 9:05'
            // becomes '2020-3-7 9:05'.
            Match date = Regex.Match(inner, @"^(\d{1,2})/(\d{1,2})/(\d{4})( \d{1,2}:\d{2}(:\d{2})?)?$");
            if (date.Success) inner = date.Groups[3].Value + "-" + date.Groups[1].Value + "-" + date.Groups[2].Value + date.Groups[4].Value;
            var result = new StringBuilder("'");
            for (int i = 0; i < inner.Length; i++)
            {
                char c = inner[i];
                if (likePattern && c == '[' && i + 2 < inner.Length && inner[i + 2] == ']')
                {
                    char x = inner[i + 1];
                    result.Append(x == '%' || x == '_' ? "\\" + x : x == '\\' ? "\\\\\\\\" : x.ToString());
                    i += 2;
                }
                else if (c == '\\') result.Append(likePattern ? "\\\\\\\\" : "\\\\");
                else result.Append(c);
            }
            return result.Append('\'').ToString();
        }

        /// <summary>Joins each chain a + b + ... that holds a string literal with CONCAT.</summary>
        static string Concatenations(List<Item> items)
        {
            var result = new StringBuilder();
            for (int i = 0; i < items.Count;)
            {
                if (items[i].Operand)
                {
                    var operands = new List<Item> { items[i] };
                    int end = i + 1;
                    while (true)
                    {
                        int plus = end;
                        while (plus < items.Count && items[plus].Space) plus++;
                        if (plus >= items.Count || items[plus].Text != "+") break;
                        int operand = plus + 1;
                        while (operand < items.Count && items[operand].Space) operand++;
                        if (operand >= items.Count || !items[operand].Operand) break;
                        operands.Add(items[operand]);
                        end = operand + 1;
                    }
                    // A + chain without a string literal stays as +, which MariaDB reads as
                    // numeric addition. Two string columns joined with + are therefore added here,
                    // not concatenated as on SQL Server.
                    if (operands.Count > 1 && operands.Any(o => o.IsString))
                    {
                        result.Append("CONCAT(" + string.Join(", ", operands.Select(o => o.Text)) + ")");
                        i = end;
                        continue;
                    }
                }
                result.Append(items[i].Text);
                i++;
            }
            return result.ToString();
        }
    }
}
