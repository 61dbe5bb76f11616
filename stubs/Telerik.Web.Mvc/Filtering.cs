/*
 * STAND-IN for Telerik's MVC extensions (assembly Telerik.Web.Mvc), which no package registry serves.
 * Own code, written from what part 007's TelerikUIHelper calls and nothing more:
 *   - IFilterDescriptor, FilterDescriptor(member, operator, value) and ExpressionBuilder.Expression<T>(filters)
 *     (this file): the filters become one Expression<Func<T, bool>> that holds when all of them hold;
 *   - IQueryable<T>.ToGridModel(page, pageSize, orderBy, groupBy, filter) (GridModel.cs, namespace
 *     Telerik.Web.Mvc.Extensions): filters, sorts and pages the data; GridModel.Data is the resulting page.
 * It is not Telerik's product and understands only the small string format below.
 *
 * filter: conditions "Member~operator~value" joined by "~and~" or "~or~" ("and" binds tighter than "or";
 *         no parentheses), e.g. "Name~contains~'box'~and~Price~gt~5~or~Id~eq~1".
 *   Member   a public property or field of the row type, or a dotted path of them ("Owner.Name").
 *   operator eq, ne, lt, le, gt, ge (any comparable member; strings compare ordinally, null first),
 *            contains, startswith, endswith (string members only; case is ignored; a null member never matches).
 *   value    'text' in single quotes ('' stands for one quote; "~" may appear inside), a bare number,
 *            true, false, or null. It is converted to the member's type: numbers and booleans as invariant
 *            text, dates as invariant text ('2024-01-31' or '2024-01-31T10:00:00'), enums by name or number.
 *   Keywords (operators, and, or, null) ignore case. A malformed filter throws FormatException.
 * orderBy: "Member-asc~Member-desc" (direction optional, asc by default), applied left to right.
 * groupBy: same format as orderBy; the rows come back as one flat list, sorted by the group members
 *          before the orderBy members, so that each group's rows sit together.
 * page is 1-based (values below 1 count as 1); a pageSize of 0 or less returns every row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;

namespace Telerik.Web.Mvc
{
    /// <summary>A condition on a grid row.</summary>
    public interface IFilterDescriptor
    {
        /// <summary>The condition as a boolean expression over the row expression given.</summary>
        Expression CreateFilterExpression(Expression instance);
    }

    public enum FilterOperator
    {
        IsEqualTo,
        IsNotEqualTo,
        IsLessThan,
        IsLessThanOrEqualTo,
        IsGreaterThan,
        IsGreaterThanOrEqualTo,
        Contains,
        StartsWith,
        EndsWith
    }

    /// <summary>One condition: Member Operator Value.</summary>
    public class FilterDescriptor : IFilterDescriptor
    {
        public FilterDescriptor(string member, FilterOperator filterOperator, object value)
        {
            Member = member;
            Operator = filterOperator;
            Value = value;
        }

        public string Member { get; set; }

        public FilterOperator Operator { get; set; }

        public object Value { get; set; }

        public Expression CreateFilterExpression(Expression instance)
        {
            var member = Member.Split('.').Aggregate(instance, Expression.PropertyOrField);

            switch (Operator)
            {
                case FilterOperator.Contains:
                case FilterOperator.StartsWith:
                case FilterOperator.EndsWith:
                    return TextMatch(member);
                default:
                    return Comparison(member);
            }
        }

        Expression TextMatch(Expression member)
        {
            if (member.Type != typeof(string))
                throw new FormatException(string.Format("'{0}' is not text, so it can't be filtered with {1}.", Member, Operator));

            var method = typeof(string).GetMethod(Operator.ToString(), new[] { typeof(string) });
            var lowered = Expression.Call(member, typeof(string).GetMethod("ToLowerInvariant", Type.EmptyTypes));
            var text = Convert.ToString(Value, CultureInfo.InvariantCulture) ?? string.Empty;

            return Expression.AndAlso(
                Expression.NotEqual(member, Expression.Constant(null, typeof(string))),
                Expression.Call(lowered, method, Expression.Constant(text.ToLowerInvariant())));
        }

        Expression Comparison(Expression member)
        {
            Expression left = member;
            Expression right = Expression.Constant(ConvertValue(Value, member.Type), member.Type);

            if (member.Type == typeof(string) && Operator != FilterOperator.IsEqualTo && Operator != FilterOperator.IsNotEqualTo)
            {
                // string has no < or >: compare string.CompareOrdinal(member, value) with 0.
                left = Expression.Call(typeof(string).GetMethod("CompareOrdinal", new[] { typeof(string), typeof(string) }), member, right);
                right = Expression.Constant(0);
            }
            else
            {
                var plainType = Nullable.GetUnderlyingType(member.Type) ?? member.Type;
                if (plainType.IsEnum)
                {
                    // enums compare as their numbers
                    var numberType = Enum.GetUnderlyingType(plainType);
                    if (plainType != member.Type) numberType = typeof(Nullable<>).MakeGenericType(numberType);
                    left = Expression.Convert(left, numberType);
                    right = Expression.Convert(right, numberType);
                }
            }

            switch (Operator)
            {
                case FilterOperator.IsEqualTo: return Expression.Equal(left, right);
                case FilterOperator.IsNotEqualTo: return Expression.NotEqual(left, right);
                case FilterOperator.IsLessThan: return Expression.LessThan(left, right);
                case FilterOperator.IsLessThanOrEqualTo: return Expression.LessThanOrEqual(left, right);
                case FilterOperator.IsGreaterThan: return Expression.GreaterThan(left, right);
                case FilterOperator.IsGreaterThanOrEqualTo: return Expression.GreaterThanOrEqual(left, right);
                default: throw new ArgumentOutOfRangeException("Operator", Operator, null);
            }
        }

        static object ConvertValue(object value, Type type)
        {
            if (value == null)
            {
                if (type.IsValueType && Nullable.GetUnderlyingType(type) == null)
                    throw new FormatException(string.Format("null can't be compared with a {0}.", type.Name));
                return null;
            }

            var plainType = Nullable.GetUnderlyingType(type) ?? type;
            if (plainType.IsInstanceOfType(value))
                return value;

            var text = Convert.ToString(value, CultureInfo.InvariantCulture);
            try
            {
                if (plainType.IsEnum)
                    return Enum.Parse(plainType, text, true);
                if (plainType == typeof(Guid))
                    return new Guid(text);
                if (plainType == typeof(DateTime))
                    return DateTime.Parse(text, CultureInfo.InvariantCulture);
                return Convert.ChangeType(text, plainType, CultureInfo.InvariantCulture);
            }
            catch (Exception ex) when (!(ex is FormatException))
            {
                throw new FormatException(string.Format("'{0}' can't be read as a {1}.", text, plainType.Name), ex);
            }
        }
    }

    /// <summary>Holds when any of its groups holds; a group holds when all of its conditions hold ("or" of "and"s).</summary>
    internal class AnyGroupFilterDescriptor : IFilterDescriptor
    {
        public AnyGroupFilterDescriptor(IList<IList<IFilterDescriptor>> groups)
        {
            Groups = groups;
        }

        public IList<IList<IFilterDescriptor>> Groups { get; private set; }

        public Expression CreateFilterExpression(Expression instance)
        {
            return Groups.Select(group => FilterExpressions.AllOf(group, instance)).Aggregate(Expression.OrElse);
        }
    }

    internal static class FilterExpressions
    {
        internal static Expression AllOf(IEnumerable<IFilterDescriptor> filters, Expression instance)
        {
            return filters.Select(filter => filter.CreateFilterExpression(instance))
                          .DefaultIfEmpty(Expression.Constant(true))
                          .Aggregate(Expression.AndAlso);
        }

        internal static Expression<Func<T, bool>> Lambda<T>(IEnumerable<IFilterDescriptor> filters)
        {
            var row = Expression.Parameter(typeof(T), "row");
            return Expression.Lambda<Func<T, bool>>(AllOf(filters, row), row);
        }
    }

    public static class ExpressionBuilder
    {
        /// <summary>A predicate that holds for the rows all the given filters let through.</summary>
        public static Expression<Func<T, bool>> Expression<T>(IList<IFilterDescriptor> filterDescriptors)
        {
            return FilterExpressions.Lambda<T>(filterDescriptors);
        }
    }

    /// <summary>Reads the filter string format described at the top of this file.</summary>
    internal static class FilterParser
    {
        static readonly Dictionary<string, FilterOperator> Operators = new Dictionary<string, FilterOperator>(StringComparer.OrdinalIgnoreCase)
        {
            { "eq", FilterOperator.IsEqualTo },
            { "ne", FilterOperator.IsNotEqualTo },
            { "lt", FilterOperator.IsLessThan },
            { "le", FilterOperator.IsLessThanOrEqualTo },
            { "gt", FilterOperator.IsGreaterThan },
            { "ge", FilterOperator.IsGreaterThanOrEqualTo },
            { "contains", FilterOperator.Contains },
            { "startswith", FilterOperator.StartsWith },
            { "endswith", FilterOperator.EndsWith }
        };

        /// <summary>The filters that must all hold; empty for an empty filter.</summary>
        internal static IList<IFilterDescriptor> Parse(string filter)
        {
            var result = new List<IFilterDescriptor>();
            if (string.IsNullOrWhiteSpace(filter))
                return result;

            var tokens = Tokenize(filter);
            if (tokens.Count % 4 != 3)
                throw new FormatException(string.Format("The filter '{0}' is not of the form Member~operator~value(~and|or~...).", filter));

            var groups = new List<IList<IFilterDescriptor>> { new List<IFilterDescriptor>() };
            for (var i = 0; i < tokens.Count; i += 4)
            {
                if (i > 0)
                {
                    var join = tokens[i - 1].Text.ToLowerInvariant();
                    if (join == "or" && !tokens[i - 1].Quoted)
                        groups.Add(new List<IFilterDescriptor>());
                    else if (join != "and" || tokens[i - 1].Quoted)
                        throw new FormatException(string.Format("'{0}' in the filter '{1}' should be and or or.", tokens[i - 1].Text, filter));
                }

                FilterOperator op;
                if (tokens[i + 1].Quoted || !Operators.TryGetValue(tokens[i + 1].Text, out op))
                    throw new FormatException(string.Format("Unknown filter operator '{0}'.", tokens[i + 1].Text));

                groups[groups.Count - 1].Add(new FilterDescriptor(tokens[i].Text, op, ReadValue(tokens[i + 2])));
            }

            if (groups.Count == 1)
                result.AddRange(groups[0]);
            else
                result.Add(new AnyGroupFilterDescriptor(groups));
            return result;
        }

        static object ReadValue(Token token)
        {
            if (token.Quoted)
                return token.Text;
            if (token.Text.Equals("null", StringComparison.OrdinalIgnoreCase))
                return null;
            if (token.Text.Equals("true", StringComparison.OrdinalIgnoreCase) || token.Text.Equals("false", StringComparison.OrdinalIgnoreCase))
                return token.Text.ToLowerInvariant();
            decimal number;
            if (decimal.TryParse(token.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return token.Text;
            throw new FormatException(string.Format("The filter value '{0}' is neither 'quoted text', a number, true, false nor null.", token.Text));
        }

        struct Token
        {
            public string Text;
            public bool Quoted;
        }

        /// <summary>Splits at "~" outside single quotes; a token wholly in quotes is unquoted.</summary>
        static List<Token> Tokenize(string filter)
        {
            var tokens = new List<Token>();
            var i = 0;
            while (true)
            {
                var token = new Token();
                if (i < filter.Length && filter[i] == '\'')
                {
                    var text = new System.Text.StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= filter.Length)
                            throw new FormatException(string.Format("The filter '{0}' has an unclosed quote.", filter));
                        if (filter[i] == '\'')
                        {
                            if (i + 1 < filter.Length && filter[i + 1] == '\'')
                            {
                                text.Append('\'');
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        text.Append(filter[i++]);
                    }
                    token.Text = text.ToString();
                    token.Quoted = true;
                    if (i < filter.Length && filter[i] != '~')
                        throw new FormatException(string.Format("The filter '{0}' has text after a closing quote.", filter));
                }
                else
                {
                    var end = filter.IndexOf('~', i);
                    if (end < 0) end = filter.Length;
                    token.Text = filter.Substring(i, end - i).Trim();
                    i = end;
                }

                tokens.Add(token);
                if (i >= filter.Length)
                    return tokens;
                i++; // past the "~"
            }
        }
    }
}
