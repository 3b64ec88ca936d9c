// Stand-in for DevExpress.Data.Filtering: a small parser of the criteria string form.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Grammar: or := and {Or and}; and := not {And not}; not := Not not | test;
    /// test := operand [op operand | Between(operand, operand) | Is [Not] Null];
    /// operand := [Name] | Name | 'text' | number | #date# | True | False | Null | ? | (or).
    /// </summary>
    internal class CriteriaParser
    {
        private readonly string text;
        private readonly object[] parameters;
        private int pos;
        private int parameterIndex;

        public CriteriaParser(string text, object[] parameters)
        {
            this.text = text;
            this.parameters = parameters ?? new object[0];
        }

        public CriteriaOperator ParseAll()
        {
            var result = ParseOr();
            SkipSpaces();
            if (pos < text.Length) throw Error("unexpected text");
            return result;
        }

        private Exception Error(string message)
        {
            // A syntax error raises a plain FormatException in this stub, while DevExpress raises
            // CriteriaParserException.
            return new FormatException(string.Format("Criteria \"{0}\": {1} at {2}", text, message, pos));
        }

        private void SkipSpaces()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
        }

        private bool TryKeyword(string word)
        {
            SkipSpaces();
            if (string.Compare(text, pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
                && (pos + word.Length == text.Length || !IsNameChar(text[pos + word.Length])))
            {
                pos += word.Length;
                return true;
            }
            return false;
        }

        private bool TrySymbol(string symbol)
        {
            SkipSpaces();
            if (string.CompareOrdinal(text, pos, symbol, 0, symbol.Length) == 0)
            {
                pos += symbol.Length;
                return true;
            }
            return false;
        }

        private static bool IsNameChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '!';
        }

        private CriteriaOperator ParseOr()
        {
            var operands = new List<CriteriaOperator> { ParseAnd() };
            while (TryKeyword("Or") || TrySymbol("||")) operands.Add(ParseAnd());
            return operands.Count == 1 ? operands[0] : new GroupOperator(GroupOperatorType.Or, operands.ToArray());
        }

        private CriteriaOperator ParseAnd()
        {
            var operands = new List<CriteriaOperator> { ParseNot() };
            while (TryKeyword("And") || TrySymbol("&&")) operands.Add(ParseNot());
            return operands.Count == 1 ? operands[0] : new GroupOperator(GroupOperatorType.And, operands.ToArray());
        }

        private CriteriaOperator ParseNot()
        {
            if (TryKeyword("Not") || TrySymbol("!")) return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
            return ParseTest();
        }

        /// <summary>
        /// Function calls such as Contains(...), In (...) lists and arithmetic are not parsed here,
        /// although the DevExpress criteria language accepts them. For example, in "[A] In (1, 2)"
        /// or "[A] + 1", ParseTest returns [A] alone, and ParseAll then throws on the text that
        /// remains.
        /// </summary>
        private CriteriaOperator ParseTest()
        {
            var left = ParseOperand();
            if (TryKeyword("Between"))
            {
                if (!TrySymbol("(")) throw Error("'(' expected");
                var begin = ParseOperand();
                if (!TrySymbol(",")) throw Error("',' expected");
                var end = ParseOperand();
                if (!TrySymbol(")")) throw Error("')' expected");
                return new BetweenOperator(left, begin, end);
            }
            if (TryKeyword("Is"))
            {
                bool not = TryKeyword("Not");
                if (!TryKeyword("Null")) throw Error("Null expected");
                var isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
                return not ? (CriteriaOperator)new UnaryOperator(UnaryOperatorType.Not, isNull) : isNull;
            }
            BinaryOperatorType type;
            if (TrySymbol("<>") || TrySymbol("!=")) type = BinaryOperatorType.NotEqual;
            else if (TrySymbol("<=")) type = BinaryOperatorType.LessOrEqual;
            else if (TrySymbol(">=")) type = BinaryOperatorType.GreaterOrEqual;
            else if (TrySymbol("==") || TrySymbol("=")) type = BinaryOperatorType.Equal;
            else if (TrySymbol("<")) type = BinaryOperatorType.Less;
            else if (TrySymbol(">")) type = BinaryOperatorType.Greater;
            else if (TryKeyword("Like")) type = BinaryOperatorType.Like;
            else return left;
            return new BinaryOperator(left, ParseOperand(), type);
        }

        private CriteriaOperator ParseOperand()
        {
            SkipSpaces();
            if (pos >= text.Length) throw Error("operand expected");
            char c = text[pos];
            if (c == '(')
            {
                pos++;
                var inner = ParseOr();
                if (!TrySymbol(")")) throw Error("')' expected");
                return inner;
            }
            if (c == '[')
            {
                int close = text.IndexOf(']', pos);
                if (close < 0) throw Error("']' expected");
                var name = text.Substring(pos + 1, close - pos - 1);
                pos = close + 1;
                return new OperandProperty(name);
            }
            if (c == '\'') return new OperandValue(ReadQuoted());
            if (c == '#')
            {
                int close = text.IndexOf('#', pos + 1);
                if (close < 0) throw Error("'#' expected");
                var date = DateTime.Parse(text.Substring(pos + 1, close - pos - 1), CultureInfo.InvariantCulture);
                pos = close + 1;
                return new OperandValue(date);
            }
            if (c == '?')
            {
                pos++;
                return new OperandValue(parameters[parameterIndex++]);
            }
            if (char.IsDigit(c) || c == '-' || c == '.') return new OperandValue(ReadNumber());
            if (TryKeyword("True")) return new OperandValue(true);
            if (TryKeyword("False")) return new OperandValue(false);
            if (TryKeyword("Null")) return new OperandValue(null);
            int start = pos;
            while (pos < text.Length && IsNameChar(text[pos])) pos++;
            if (pos == start) throw Error("operand expected");
            return new OperandProperty(text.Substring(start, pos - start));
        }

        private string ReadQuoted()
        {
            var sb = new StringBuilder();
            pos++;
            while (true)
            {
                if (pos >= text.Length) throw Error("closing quote expected");
                if (text[pos] == '\'')
                {
                    if (pos + 1 < text.Length && text[pos + 1] == '\'') { sb.Append('\''); pos += 2; continue; }
                    pos++;
                    return sb.ToString();
                }
                sb.Append(text[pos++]);
            }
        }

        private object ReadNumber()
        {
            int start = pos;
            if (text[pos] == '-') pos++;
            while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.')) pos++;
            var number = text.Substring(start, pos - start);
            if (pos < text.Length && "mMlL".IndexOf(text[pos]) >= 0) pos++;
            int i;
            if (int.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
            long l;
            if (long.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
            return decimal.Parse(number, NumberStyles.Number, CultureInfo.InvariantCulture);
        }
    }
}
