// Stand-in for SQL Server's own T-SQL handling: turns the T-SQL the pages send into MariaDB's,
// only for what that SQL uses (top n, two-argument isnull, + on strings, cast/convert to varchar,
// len, replicate, and a "Declare @v ... select @v = ... set @v = ... select ..." batch).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Splits the text into tokens, nests parentheses into groups, renames a few functions and
    /// turns string + into concat. It then cuts a declare batch into statements and writes each one
    /// out with single spaces between tokens. Anything outside the listed forms passes through
    /// unchanged, so other T-SQL reaches MariaDB as written.
    /// </summary>
    internal static class TSqlToMariaDb
    {
        // Kind: 'w' word, 's' string literal, 'n' number, 'v' @variable, 'o' operator, 'g' (...) group.
        private sealed class Node
        {
            public char Kind;
            public string Text;
            public List<Node> Items;
            public Node(char kind, string text) { Kind = kind; Text = text; }
            public bool IsWord(string w) { return Kind == 'w' && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase); }
            public bool IsOp(string o) { return Kind == 'o' && Text == o; }
        }

        /// <summary>Returns the MariaDB statements to run in order; only the last one's rows are the result.</summary>
        public static List<string> Translate(string sql)
        {
            int pos = 0;
            List<Node> items = Parse(Tokenize(sql), ref pos);
            Rewrite(items);

            var statements = new List<List<Node>>();
            if (items.Count > 0 && items[0].IsWord("declare"))
            {
                // A T-SQL batch: each top-level declare, set or select starts a statement.
                foreach (Node n in items)
                {
                    if (statements.Count == 0 || n.IsWord("declare") || n.IsWord("set") || n.IsWord("select"))
                        statements.Add(new List<Node>());
                    statements[statements.Count - 1].Add(n);
                }
            }
            else
                statements.Add(items);

            var result = new List<string>();
            foreach (List<Node> st in statements)
            {
                if (st[0].IsWord("declare"))
                {
                    // The declared (string) variable starts as NULL, as in SQL Server (user variables
                    // outlive the batch here); as a string NULL, or MariaDB returns it as bytes.
                    result.Add("set " + st[1].Text + " = cast(null as char)");
                    continue;
                }
                if (st[0].IsWord("select"))
                {
                    // "select @v = expr" assigns: MariaDB spells it ":=".
                    if (st.Count > 2 && st[1].Kind == 'v' && st[2].IsOp("="))
                        st[2] = new Node('o', ":=");
                    // "select [distinct] top n ..." becomes "select [distinct] ... limit n".
                    int t = st.Count > 2 && st[1].IsWord("distinct") ? 2 : 1;
                    // Only a literal count is moved: "select top 5 name from t order by name"
                    // gives "select name from t order by name limit 5", while top (5) or top @n
                    // stays as written.
                    if (st.Count > t + 1 && st[t].IsWord("top") && st[t + 1].Kind == 'n')
                    {
                        string n = st[t + 1].Text;
                        st.RemoveRange(t, 2);
                        st.Add(new Node('w', "limit"));
                        st.Add(new Node('n', n));
                    }
                }
                result.Add(Emit(st));
            }
            return result;
        }

        private static List<Node> Tokenize(string s)
        {
            var list = new List<Node>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                int start = i;
                if (c == '\'')
                {
                    i++;
                    while (i < s.Length && !(s[i] == '\'' && (i + 1 >= s.Length || s[i + 1] != '\''))) i += s[i] == '\'' ? 2 : 1;
                    i++;
                    list.Add(new Node('s', s.Substring(start, Math.Min(i, s.Length) - start)));
                }
                else if (c == '@' || char.IsLetter(c) || c == '_')
                {
                    i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_')) i++;
                    list.Add(new Node(c == '@' ? 'v' : 'w', s.Substring(start, i - start)));
                }
                else if (char.IsDigit(c))
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    list.Add(new Node('n', s.Substring(start, i - start)));
                }
                else
                {
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                    string op = two == "<>" ? two : c.ToString();
                    i += op.Length;
                    list.Add(new Node('o', op));
                }
            }
            return list;
        }

        private static List<Node> Parse(List<Node> tokens, ref int pos)
        {
            var items = new List<Node>();
            while (pos < tokens.Count)
            {
                Node t = tokens[pos++];
                if (t.IsOp(")")) break;
                if (t.IsOp("("))
                {
                    t = new Node('g', null);
                    t.Items = Parse(tokens, ref pos);
                }
                items.Add(t);
            }
            return items;
        }

        private static void Rewrite(List<Node> items)
        {
            foreach (Node n in items)
                if (n.Kind == 'g') Rewrite(n.Items);

            for (int i = 0; i + 1 < items.Count; i++)
            {
                Node w = items[i], g = items[i + 1];
                if (w.Kind != 'w' || g.Kind != 'g') continue;
                string name = w.Text.ToLowerInvariant();
                // isnull and replicate map straight across; len becomes char_length, which counts
                // trailing spaces, whereas SQL Server's LEN leaves them out.
                if (name == "isnull") w.Text = "ifnull";
                else if (name == "len") w.Text = "char_length";
                else if (name == "replicate") w.Text = "repeat";
                else if (name == "cast")
                {
                    // cast(x as varchar(n)) -> cast(x as char(n))
                    for (int k = 0; k + 1 < g.Items.Count; k++)
                        if (g.Items[k].IsWord("as") && IsCharType(g.Items[k + 1]))
                            SetCharType(g.Items, k + 1);
                }
                else if (name == "convert" && g.Items.Count > 1 && IsCharType(g.Items[0]))
                {
                    // convert(varchar[(n)], x) -> cast(x as char(n))
                    int comma = g.Items.FindIndex(n => n.IsOp(","));
                    List<Node> type = g.Items.GetRange(0, comma);
                    List<Node> expr = g.Items.GetRange(comma + 1, g.Items.Count - comma - 1);
                    int at = expr.Count + 1;
                    expr.Add(new Node('w', "as"));
                    expr.AddRange(type);
                    SetCharType(expr, at);
                    w.Text = "cast";
                    g.Items = expr;
                }
            }

            // a + b + ... where an operand is a string becomes concat(a, b, ...).
            for (int i = 0; i < items.Count; i++)
            {
                var operands = new List<List<Node>>();
                int j = i, len;
                while ((len = OperandLength(items, j)) > 0)
                {
                    operands.Add(items.GetRange(j, len));
                    j += len;
                    if (j < items.Count && items[j].IsOp("+")) j++; else break;
                }
                if (operands.Count < 2 || !operands.Any(IsString)) continue;
                var args = new Node('g', null) { Items = new List<Node>() };
                foreach (List<Node> op in operands)
                {
                    if (args.Items.Count > 0) args.Items.Add(new Node('o', ","));
                    args.Items.AddRange(op);
                }
                int end = operands.Sum(o => o.Count) + operands.Count - 1;
                items.RemoveRange(i, end);
                items.InsertRange(i, new[] { new Node('w', "concat"), args });
                i++;
            }
        }

        private static int OperandLength(List<Node> items, int i)
        {
            if (i >= items.Count) return 0;
            Node n = items[i];
            if (n.Kind == 'w' && i + 1 < items.Count && items[i + 1].Kind == 'g') return 2;
            return n.Kind == 'o' ? 0 : 1;
        }

        private static bool IsString(List<Node> op)
        {
            return op[0].Kind == 's' || (op.Count > 1 && op[0].IsWord("cast") && op[1].Items.Any(n => n.IsWord("char")));
        }

        private static bool IsCharType(Node n)
        {
            return n.IsWord("varchar");
        }

        private static void SetCharType(List<Node> items, int k)
        {
            // A varchar without a length is 30 long, as in SQL Server.
            items[k] = new Node('w', "char");
            if (k + 1 >= items.Count || items[k + 1].Kind != 'g') items.Insert(k + 1, new Node('g', null) { Items = new List<Node> { new Node('n', "30") } });
        }

        private static string Emit(List<Node> items)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < items.Count; i++)
            {
                Node n = items[i];
                // No space between a function name and its "(": MariaDB's built-ins need that.
                if (i > 0 && !(n.Kind == 'g' && items[i - 1].Kind == 'w') && !n.IsOp(",")) sb.Append(' ');
                sb.Append(n.Kind == 'g' ? "(" + Emit(n.Items) + ")" : n.Text);
            }
            return sb.ToString();
        }
    }
}
