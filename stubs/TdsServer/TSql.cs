// Turns the T-SQL that 002_DisaridanMuhasebe sends into SQLite: the batch is split into statements,
// "SELECT TOP n" becomes a LIMIT, and + between strings becomes ||. @NAME markers and [bracketed]
// names are SQLite's own syntax and stay; RIGHT calls a function added to SQLite (Program.cs).
using System;
using System.Collections.Generic;
using System.Text;

namespace TdsServer
{
    /// <summary>
    /// Tokenizes the batch once and splits it at each semicolon that is not inside a string, a
    /// quoted name or a comment. Each statement's tokens are rewritten in place and their text
    /// joined again, and a statement holding only whitespace and comments is dropped. Whether a +
    /// joins strings is judged from its neighbouring operands alone: a string literal, a parameter
    /// or column that the caller's callbacks call text, or a call to a listed string function.
    /// </summary>
    static class TSql
    {
        public class Statement
        {
            public string Text;
            /// <summary>The @NAME markers used, without the @.</summary>
            public List<string> Params = new List<string>();
        }

        class Token
        {
            public char Kind; // w space, s string, q quoted name, p @param, n number, i name or keyword, o other
            public string Text;
        }

        static readonly HashSet<string> StringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "REPLACE", "RIGHT", "TSQL_RIGHT", "LEFT", "SUBSTRING", "LTRIM", "RTRIM", "UPPER", "LOWER"
        };

        public static List<Statement> Translate(string sql, Func<string, bool> isTextParam, Func<string, bool> isTextColumn)
        {
            var statements = new List<Statement>();
            var current = new List<Token>();
            foreach (Token t in Tokens(sql))
            {
                if (t.Kind == 'o' && t.Text == ";")
                {
                    Add(statements, current, isTextParam, isTextColumn);
                    current = new List<Token>();
                }
                else current.Add(t);
            }
            Add(statements, current, isTextParam, isTextColumn);
            return statements;
        }

        static void Add(List<Statement> statements, List<Token> t, Func<string, bool> isTextParam, Func<string, bool> isTextColumn)
        {
            if (t.TrueForAll(x => x.Kind == 'w')) return;
            var st = new Statement();
            string limit = null;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Kind == 'p' && !t[i].Text.StartsWith("@@") && !st.Params.Contains(t[i].Text.Substring(1)))
                    st.Params.Add(t[i].Text.Substring(1));
                // Only the first SELECT whose TOP is followed by a plain number changes, and its
                // LIMIT goes at the end of the whole statement; T-SQL's TOP (expression) or TOP @n
                // is left as written, and SQLite has no TOP.
                if (limit == null && Is(t[i], "SELECT"))
                {
                    int top = Next(t, i), n = Next(t, top);
                    if (top > 0 && n > 0 && Is(t[top], "TOP") && t[n].Kind == 'n')
                    {
                        limit = t[n].Text;
                        t[top].Text = t[n].Text = "";
                    }
                }
                // RIGHT is a keyword to SQLite (RIGHT JOIN): the call goes to the function added under another name.
                if (Is(t[i], "RIGHT") && Next(t, i) > 0 && t[Next(t, i)].Text == "(") t[i].Text = "TSQL_RIGHT";
                if (t[i].Kind == 'o' && t[i].Text == "+")
                {
                    int l = Prev(t, i), r = Next(t, i);
                    if (l >= 0 && r >= 0 && (IsText(t, l, false, isTextParam, isTextColumn) || IsText(t, r, true, isTextParam, isTextColumn)))
                        t[i].Text = "||";
                }
            }
            var sb = new StringBuilder();
            foreach (Token x in t) sb.Append(x.Text);
            if (limit != null) sb.Append(" LIMIT ").Append(limit);
            st.Text = sb.ToString().Trim();
            statements.Add(st);
        }

        /// <summary>Whether the operand at i, on the left or right of a +, is a string.</summary>
        static bool IsText(List<Token> t, int i, bool right, Func<string, bool> isTextParam, Func<string, bool> isTextColumn)
        {
            Token x = t[i];
            if (x.Kind == 's') return true;
            if (x.Kind == 'p') return isTextParam(x.Text.Substring(1));
            if (x.Kind == 'i' || x.Kind == 'q')
            {
                int after = Next(t, i);
                if (right && after > 0 && t[after].Text == "(") return StringFunctions.Contains(x.Text);
                return isTextColumn(x.Kind == 'q' ? x.Text.Substring(1, x.Text.Length - 2) : x.Text);
            }
            if (!right && x.Text == ")")
            {
                int depth = 0, j = i;
                for (; j >= 0; j--)
                {
                    if (t[j].Text == ")") depth++;
                    if (t[j].Text == "(" && --depth == 0) break;
                }
                int name = Prev(t, j);
                return name >= 0 && t[name].Kind == 'i' && StringFunctions.Contains(t[name].Text);
            }
            return false;
        }

        static bool Is(Token t, string word)
        {
            return t.Kind == 'i' && t.Text.Equals(word, StringComparison.OrdinalIgnoreCase);
        }

        static int Next(List<Token> t, int i)
        {
            for (i++; i < t.Count; i++) if (t[i].Kind != 'w' && t[i].Text != "") return i;
            return -1;
        }

        static int Prev(List<Token> t, int i)
        {
            for (i--; i >= 0; i--) if (t[i].Kind != 'w' && t[i].Text != "") return i;
            return -1;
        }

        static IEnumerable<Token> Tokens(string s)
        {
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                char kind;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                    kind = 'w';
                }
                else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    kind = 'w';
                }
                else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int end = s.IndexOf("*/", i + 2);
                    i = end < 0 ? s.Length : end + 2;
                    kind = 'w';
                }
                else if (c == '\'')
                {
                    for (i++; i < s.Length; i++)
                        if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') i++; else break; }
                    i++;
                    kind = 's';
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    for (i++; i < s.Length; i++)
                        if (s[i] == close) { if (i + 1 < s.Length && s[i + 1] == close) i++; else break; }
                    i++;
                    kind = 'q';
                }
                else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
                {
                    for (i++; i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$'); i++) { }
                    kind = c == '@' ? 'p' : 'i';
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    for (i++; i < s.Length && (char.IsDigit(s[i]) || s[i] == '.'); i++) { }
                    kind = 'n';
                }
                else
                {
                    i++;
                    kind = 'o';
                }
                yield return new Token { Kind = kind, Text = s.Substring(start, Math.Min(i, s.Length) - start) };
            }
        }
    }
}
