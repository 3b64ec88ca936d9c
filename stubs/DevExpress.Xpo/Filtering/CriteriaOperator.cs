// Stand-in for DevExpress.Data.Filtering: criteria operators, their string form and their evaluation on objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// BinaryOperatorType here holds only comparisons and Like. In DevExpress it also has
    /// arithmetic and bitwise members such as Plus, Minus, Multiply, Divide and BitwiseAnd.
    /// </summary>
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like }

    public enum GroupOperatorType { And, Or }

    /// <summary>
    /// UnaryOperatorType here has only Not and IsNull. DevExpress also defines BitwiseNot, Plus and
    /// Minus.
    /// </summary>
    public enum UnaryOperatorType { Not, IsNull }

    /// <summary>
    /// This stub has only property, value, binary, between, group and unary operators. DevExpress
    /// also has other operator classes, such as InOperator and FunctionOperator.
    /// </summary>
    public abstract class CriteriaOperator
    {
        /// <summary>Parses "[Enabled] = True", "Field=Value", And/Or/Not, Between(a, b), Like, Is Null.</summary>
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            return string.IsNullOrWhiteSpace(criteria) ? null : new CriteriaParser(criteria, parameters).ParseAll();
        }

        public static CriteriaOperator Or(params CriteriaOperator[] operands)
        {
            return GroupOperator.Combine(GroupOperatorType.Or, operands);
        }

        public static CriteriaOperator And(params CriteriaOperator[] operands)
        {
            return GroupOperator.Combine(GroupOperatorType.And, operands);
        }

        public static implicit operator CriteriaOperator(DateTime value)
        {
            return new OperandValue(value);
        }

        /// <summary>Evaluates the criteria; property names are resolved by the given function.</summary>
        internal abstract object Evaluate(Func<string, object> property);

        internal static bool IsTrue(object value)
        {
            return value is bool && (bool)value;
        }

        public static string ToString(CriteriaOperator criteria)
        {
            return ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString();
        }
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty() { }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        internal override object Evaluate(Func<string, object> property) { return property(PropertyName); }
        public override string ToString() { return "[" + PropertyName + "]"; }
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }
        public object Value { get; set; }
        internal override object Evaluate(Func<string, object> property) { return Value; }

        public override string ToString()
        {
            if (Value == null) return "null";
            if (Value is string) return "'" + ((string)Value).Replace("'", "''") + "'";
            if (Value is bool) return (bool)Value ? "True" : "False";
            if (Value is DateTime) return "#" + ((DateTime)Value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            if (Value is Enum) return Convert.ToInt64(Value).ToString(CultureInfo.InvariantCulture);
            return Convert.ToString(Value, CultureInfo.InvariantCulture);
        }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type)
        {
            LeftOperand = leftOperand;
            RightOperand = rightOperand;
            OperatorType = type;
        }

        public BinaryOperator(string propertyName, object value)
            : this(propertyName, value, BinaryOperatorType.Equal) { }

        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
            : this(new OperandProperty(propertyName), value as CriteriaOperator ?? new OperandValue(value), type) { }

        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }

        internal override object Evaluate(Func<string, object> property)
        {
            object left = LeftOperand.Evaluate(property), right = RightOperand.Evaluate(property);
            switch (OperatorType)
            {
                case BinaryOperatorType.Equal: return Comparison.AreEqual(left, right);
                case BinaryOperatorType.NotEqual: return !Comparison.AreEqual(left, right);
                case BinaryOperatorType.Like: return Comparison.IsLike(left, right);
            }
            int? order = Comparison.Compare(left, right);
            if (!order.HasValue) return false;
            switch (OperatorType)
            {
                case BinaryOperatorType.Greater: return order > 0;
                case BinaryOperatorType.Less: return order < 0;
                case BinaryOperatorType.GreaterOrEqual: return order >= 0;
                default: return order <= 0;
            }
        }

        public override string ToString()
        {
            string op = OperatorType == BinaryOperatorType.Equal ? "=" : OperatorType == BinaryOperatorType.NotEqual ? "<>"
                : OperatorType == BinaryOperatorType.Greater ? ">" : OperatorType == BinaryOperatorType.Less ? "<"
                : OperatorType == BinaryOperatorType.GreaterOrEqual ? ">=" : OperatorType == BinaryOperatorType.LessOrEqual ? "<=" : "Like";
            return ToString(LeftOperand) + " " + op + " " + ToString(RightOperand);
        }
    }

    /// <summary>TestExpression between two bounds; a null bound leaves that side open.</summary>
    public class BetweenOperator : CriteriaOperator
    {
        public BetweenOperator(CriteriaOperator testExpression, CriteriaOperator beginExpression, CriteriaOperator endExpression)
        {
            TestExpression = testExpression;
            BeginExpression = beginExpression;
            EndExpression = endExpression;
        }

        public BetweenOperator(string propertyName, CriteriaOperator beginExpression, CriteriaOperator endExpression)
            : this(new OperandProperty(propertyName), beginExpression, endExpression) { }

        public BetweenOperator(string propertyName, object beginValue, object endValue)
            : this(new OperandProperty(propertyName), beginValue as CriteriaOperator ?? (beginValue == null ? null : new OperandValue(beginValue)),
                  endValue as CriteriaOperator ?? (endValue == null ? null : new OperandValue(endValue))) { }

        public CriteriaOperator TestExpression { get; set; }
        public CriteriaOperator BeginExpression { get; set; }
        public CriteriaOperator EndExpression { get; set; }

        internal override object Evaluate(Func<string, object> property)
        {
            object value = TestExpression.Evaluate(property);
            if (value == null) return false;
            if (!ReferenceEquals(BeginExpression, null) && !(Comparison.Compare(value, BeginExpression.Evaluate(property)) >= 0))
                return false;
            return ReferenceEquals(EndExpression, null) || Comparison.Compare(value, EndExpression.Evaluate(property)) <= 0;
        }

        public override string ToString()
        {
            return ToString(TestExpression) + " Between(" + ToString(BeginExpression) + ", " + ToString(EndExpression) + ")";
        }
    }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands)
        {
            OperatorType = type;
            Operands = new List<CriteriaOperator>(operands.Where(o => !ReferenceEquals(o, null)));
        }

        public GroupOperatorType OperatorType { get; set; }
        public List<CriteriaOperator> Operands { get; private set; }

        // Null operands are dropped; a single operand is returned as it is.
        internal static CriteriaOperator Combine(GroupOperatorType type, CriteriaOperator[] operands)
        {
            var group = new GroupOperator(type, operands);
            return group.Operands.Count == 0 ? null : group.Operands.Count == 1 ? group.Operands[0] : group;
        }

        internal override object Evaluate(Func<string, object> property)
        {
            return OperatorType == GroupOperatorType.And
                ? Operands.All(o => IsTrue(o.Evaluate(property)))
                : Operands.Any(o => IsTrue(o.Evaluate(property)));
        }

        public override string ToString()
        {
            return string.Join(OperatorType == GroupOperatorType.And ? " And " : " Or ", Operands.Select(o => "(" + o + ")"));
        }
    }

    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator(UnaryOperatorType type, CriteriaOperator operand)
        {
            OperatorType = type;
            Operand = operand;
        }

        public UnaryOperatorType OperatorType { get; set; }
        public CriteriaOperator Operand { get; set; }

        internal override object Evaluate(Func<string, object> property)
        {
            object value = Operand.Evaluate(property);
            return OperatorType == UnaryOperatorType.IsNull ? value == null : !IsTrue(value);
        }

        public override string ToString()
        {
            return OperatorType == UnaryOperatorType.IsNull ? ToString(Operand) + " Is Null" : "Not (" + Operand + ")";
        }
    }

    /// <summary>Comparison of values of mixed types (numbers, enums, bools, dates, strings and text forms of them).</summary>
    internal static class Comparison
    {
        private static bool IsNumeric(object v)
        {
            return v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float || v is Enum || v is uint || v is ulong;
        }

        private static void Coerce(ref object a, ref object b)
        {
            if (IsNumeric(a) && IsNumeric(b))
            {
                a = a is Enum ? Convert.ToInt64(a) : a;
                b = b is Enum ? Convert.ToInt64(b) : b;
                a = Convert.ToDecimal(a, CultureInfo.InvariantCulture);
                b = Convert.ToDecimal(b, CultureInfo.InvariantCulture);
            }
            else if (a is string && !(b is string) && b != null) a = ChangeType((string)a, b);
            else if (b is string && !(a is string) && a != null) b = ChangeType((string)b, a);
        }

        private static object ChangeType(string text, object like)
        {
            try
            {
                if (like is bool) return bool.Parse(text);
                if (like is DateTime) return DateTime.Parse(text, CultureInfo.InvariantCulture);
                if (like is Enum) return Enum.Parse(like.GetType(), text, true);
                if (IsNumeric(like)) return decimal.Parse(text, CultureInfo.InvariantCulture);
            }
            catch (FormatException) { }
            catch (ArgumentException) { }
            return text;
        }

        public static bool AreEqual(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            Coerce(ref a, ref b);
            if (IsNumeric(a) && IsNumeric(b)) Coerce(ref a, ref b);
            return a.Equals(b);
        }

        public static int? Compare(object a, object b)
        {
            if (a == null || b == null) return null;
            Coerce(ref a, ref b);
            if (IsNumeric(a) && IsNumeric(b)) Coerce(ref a, ref b);
            if (a is string && b is string) return string.Compare((string)a, (string)b, StringComparison.CurrentCulture);
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            return null;
        }

        /// <summary>SQL Like: % any text, _ one character, case-insensitive.</summary>
        public static bool IsLike(object value, object pattern)
        {
            if (value == null || pattern == null) return false;
            string regex = "^" + Regex.Escape(pattern.ToString()).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(value.ToString(), regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }
}
