// Stand-in for the DevExpress grid's filter-string evaluation: parses column filter strings such as
// "Enabled=False", "[Count] >= 2 And [Name] <> 'x'", "Not [A] Is Null", "Contains([Name], 'ab')" into predicates.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.XtraGrid
{
    internal static class FilterCriteria
    {
        // Returns a predicate over a field reader (field name -> value of the row).
        public static Func<Func<string, object>, bool> Parse(string text)
        {
            var p = new Parser(Tokenize(text ?? string.Empty));
            if (p.AtEnd) return r => true;
            var e = p.Or();
            // Malformed filter text raises FormatException in this stub, whereas DevExpress's
            // CriteriaOperator.Parse reports such text with its own CriteriaParserException.
            if (!p.AtEnd) throw new FormatException("Unexpected '" + p.Peek.Text + "' in filter: " + text);
            return r => Truth(e(r));
        }

        static bool Truth(object o) { return o is bool && (bool)o; }

        enum K { Field, Value, Op, Word, LParen, RParen, Comma }
        class Token { public K Kind; public string Text; public object Value; }

        static List<Token> Tokenize(string s)
        {
            var list = new List<Token>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '(') { list.Add(new Token { Kind = K.LParen, Text = "(" }); i++; continue; }
                if (c == ')') { list.Add(new Token { Kind = K.RParen, Text = ")" }); i++; continue; }
                if (c == ',') { list.Add(new Token { Kind = K.Comma, Text = "," }); i++; continue; }
                if (c == '[')
                {
                    int j = s.IndexOf(']', i);
                    if (j < 0) throw new FormatException("Unclosed [ in filter: " + s);
                    list.Add(new Token { Kind = K.Field, Text = s.Substring(i + 1, j - i - 1) }); i = j + 1; continue;
                }
                if (c == '\'')
                {
                    var sb = new StringBuilder(); i++;
                    while (i < s.Length) { if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } break; } sb.Append(s[i++]); }
                    // A literal whose closing quote is missing is still kept: the loop stops at
                    // the end of the text, so "[Name] = 'ab" compares with "ab", whereas the
                    // DevExpress criteria parser rejects an unclosed string.
                    i++;
                    list.Add(new Token { Kind = K.Value, Text = sb.ToString(), Value = sb.ToString() }); continue;
                }
                if (c == '#')
                {
                    int j = s.IndexOf('#', i + 1);
                    if (j < 0) throw new FormatException("Unclosed # in filter: " + s);
                    var d = DateTime.Parse(s.Substring(i + 1, j - i - 1), CultureInfo.InvariantCulture);
                    list.Add(new Token { Kind = K.Value, Text = d.ToString(CultureInfo.InvariantCulture), Value = d }); i = j + 1; continue;
                }
                if ("=<>!".IndexOf(c) >= 0)
                {
                    string op = c.ToString();
                    if (i + 1 < s.Length && (s[i + 1] == '=' || (c == '<' && s[i + 1] == '>'))) op += s[i + 1];
                    list.Add(new Token { Kind = K.Op, Text = op }); i += op.Length; continue;
                }
                if (char.IsDigit(c) || (c == '-' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    int j = i + 1;
                    while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                    var num = s.Substring(i, j - i);
                    object v = num.Contains(".") ? (object)decimal.Parse(num, CultureInfo.InvariantCulture) : (object)long.Parse(num, CultureInfo.InvariantCulture);
                    if (v is long && (long)v <= int.MaxValue && (long)v >= int.MinValue) v = (int)(long)v;
                    while (j < s.Length && char.IsLetter(s[j])) j++; // type suffixes such as 1m, 2L
                    list.Add(new Token { Kind = K.Value, Text = num, Value = v }); i = j; continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '^')
                {
                    int j = i + 1;
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '.' || s[j] == '!')) j++;
                    var w = s.Substring(i, j - i);
                    switch (w.ToLowerInvariant())
                    {
                        case "true": list.Add(new Token { Kind = K.Value, Text = w, Value = true }); break;
                        case "false": list.Add(new Token { Kind = K.Value, Text = w, Value = false }); break;
                        case "null": list.Add(new Token { Kind = K.Value, Text = w, Value = null }); break;
                        case "and": case "or": case "not": case "is": case "like": case "in": case "between":
                            list.Add(new Token { Kind = K.Word, Text = w.ToLowerInvariant() }); break;
                        default: list.Add(new Token { Kind = K.Field, Text = w }); break;
                    }
                    i = j; continue;
                }
                // Characters that match none of the cases above, among them +, * and /, throw
                // here, so arithmetic such as "[A] * 2 > 5" fails in this stub although the
                // DevExpress criteria language accepts arithmetic operators.
                throw new FormatException("Unexpected '" + c + "' in filter: " + s);
            }
            return list;
        }

        class Parser
        {
            readonly List<Token> t; int pos;
            public Parser(List<Token> tokens) { t = tokens; }
            public bool AtEnd { get { return pos >= t.Count; } }
            public Token Peek { get { return pos < t.Count ? t[pos] : null; } }
            bool IsWord(string w) { return Peek != null && Peek.Kind == K.Word && Peek.Text == w; }
            Token Next() { if (AtEnd) throw new FormatException("Unexpected end of filter"); return t[pos++]; }
            void Expect(K k) { var n = Next(); if (n.Kind != k) throw new FormatException("Expected " + k + " but found '" + n.Text + "'"); }

            public Func<Func<string, object>, object> Or()
            {
                var l = And();
                while (IsWord("or")) { pos++; var a = l; var b = And(); l = r => Truth(a(r)) || Truth(b(r)); }
                return l;
            }

            Func<Func<string, object>, object> And()
            {
                var l = Unary();
                while (IsWord("and")) { pos++; var a = l; var b = Unary(); l = r => Truth(a(r)) && Truth(b(r)); }
                return l;
            }

            Func<Func<string, object>, object> Unary()
            {
                if (IsWord("not")) { pos++; var e = Unary(); return r => !Truth(e(r)); }
                return Comparison();
            }

            Func<Func<string, object>, object> Comparison()
            {
                var left = Operand();
                if (IsWord("is"))
                {
                    pos++;
                    bool not = IsWord("not"); if (not) pos++;
                    var n = Next(); if (n.Kind != K.Value || n.Value != null) throw new FormatException("Expected Null");
                    return r => { var v = left(r); bool isNull = v == null || v == DBNull.Value; return not ? !isNull : isNull; };
                }
                if (IsWord("between"))
                {
                    pos++; Expect(K.LParen); var lo = Operand(); Expect(K.Comma); var hi = Operand(); Expect(K.RParen);
                    return r => { var v = left(r); return ValueComparer.Compare(v, lo(r)) >= 0 && ValueComparer.Compare(v, hi(r)) <= 0; };
                }
                if (IsWord("in"))
                {
                    pos++; Expect(K.LParen);
                    var items = new List<Func<Func<string, object>, object>> { Operand() };
                    while (Peek != null && Peek.Kind == K.Comma) { pos++; items.Add(Operand()); }
                    Expect(K.RParen);
                    return r => { var v = left(r); foreach (var i in items) if (ValueComparer.Compare(v, i(r)) == 0) return true; return false; };
                }
                if (IsWord("like"))
                {
                    pos++; var pat = Operand();
                    return r => Like(Convert.ToString(left(r)), Convert.ToString(pat(r)));
                }
                if (Peek == null || Peek.Kind != K.Op) return left;
                var op = Next().Text;
                var right = Operand();
                switch (op)
                {
                    case "=": case "==": return r => Equal(left(r), right(r));
                    case "<>": case "!=": return r => !Equal(left(r), right(r));
                    case "<": return r => Ordered(left(r), right(r), c => c < 0);
                    case ">": return r => Ordered(left(r), right(r), c => c > 0);
                    case "<=": return r => Ordered(left(r), right(r), c => c <= 0);
                    case ">=": return r => Ordered(left(r), right(r), c => c >= 0);
                }
                throw new FormatException("Unknown operator " + op);
            }

            static bool Equal(object a, object b)
            {
                if (a is string && b is string) return string.Equals((string)a, (string)b, StringComparison.CurrentCulture);
                return ValueComparer.Compare(a, b) == 0;
            }

            static bool Ordered(object a, object b, Func<int, bool> test)
            {
                if (a == null || a == DBNull.Value || b == null || b == DBNull.Value) return false;
                return test(ValueComparer.Compare(a, b));
            }

            static bool Like(string value, string pattern)
            {
                if (value == null || pattern == null) return false;
                var rx = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
                return System.Text.RegularExpressions.Regex.IsMatch(value, rx, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
            }

            Func<Func<string, object>, object> Operand()
            {
                var n = Next();
                switch (n.Kind)
                {
                    case K.Value: { var v = n.Value; return r => v; }
                    case K.LParen: { var e = Or(); Expect(K.RParen); return e; }
                    case K.Field:
                        if (Peek != null && Peek.Kind == K.LParen) return Function(n.Text);
                        { var f = n.Text; return r => r(f); }
                }
                throw new FormatException("Unexpected '" + n.Text + "' in filter");
            }

            Func<Func<string, object>, object> Function(string name)
            {
                pos++;
                var args = new List<Func<Func<string, object>, object>>();
                if (Peek != null && Peek.Kind != K.RParen)
                {
                    args.Add(Or());
                    while (Peek != null && Peek.Kind == K.Comma) { pos++; args.Add(Or()); }
                }
                Expect(K.RParen);
                Func<Func<string, object>, int, string> s = (r, i) => i < args.Count ? Convert.ToString(args[i](r), CultureInfo.CurrentCulture) ?? string.Empty : string.Empty;
                switch (name.ToLowerInvariant())
                {
                    case "contains": return r => s(r, 0).IndexOf(s(r, 1), StringComparison.CurrentCultureIgnoreCase) >= 0;
                    case "startswith": return r => s(r, 0).StartsWith(s(r, 1), StringComparison.CurrentCultureIgnoreCase);
                    case "endswith": return r => s(r, 0).EndsWith(s(r, 1), StringComparison.CurrentCultureIgnoreCase);
                    case "isnullorempty": return r => s(r, 0).Length == 0;
                    case "upper": return r => s(r, 0).ToUpper();
                    case "lower": return r => s(r, 0).ToLower();
                    case "len": return r => s(r, 0).Length;
                }
                // Only these seven functions are known here; other functions of the DevExpress
                // criteria language, such as Trim, Substring or Iif, throw FormatException in this
                // stub.
                throw new FormatException("Unknown function " + name);
            }
        }
    }
}
