/*
 * STAND-IN for Telerik's MVC extensions (assembly Telerik.Web.Mvc), which no package registry serves.
 * ToGridModel filters, sorts and pages a query from the grid's filter, orderBy and groupBy strings;
 * their format is described at the top of Filtering.cs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Telerik.Web.Mvc
{
    /// <summary>One page of grid rows.</summary>
    public class GridModel
    {
        /// <summary>The rows of the page (a List of the row type).</summary>
        public IEnumerable Data { get; set; }
    }
}

namespace Telerik.Web.Mvc.Extensions
{
    public static class QueryableExtensions
    {
        /// <summary>
        /// The page-th page (1-based) of pageSize rows of the data that the filter lets through, sorted by the
        /// groupBy members and then the orderBy members. A pageSize of 0 or less gives every row.
        /// </summary>
        public static GridModel ToGridModel<T>(this IQueryable<T> queryable, int page, int pageSize, string orderBy, string groupBy, string filter)
        {
            var filters = FilterParser.Parse(filter);
            if (filters.Count > 0)
                queryable = queryable.Where(ExpressionBuilder.Expression<T>(filters));

            var sorted = false;
            foreach (var sort in ParseSorts(groupBy).Concat(ParseSorts(orderBy)))
            {
                queryable = SortBy(queryable, sort.Key, sort.Value, sorted);
                sorted = true;
            }

            if (pageSize > 0)
                queryable = queryable.Skip((Math.Max(page, 1) - 1) * pageSize).Take(pageSize);

            return new GridModel { Data = queryable.ToList() };
        }

        /// <summary>"Name-asc~Price-desc" as (member, descending) pairs.</summary>
        static IEnumerable<KeyValuePair<string, bool>> ParseSorts(string sorts)
        {
            if (string.IsNullOrWhiteSpace(sorts))
                yield break;

            foreach (var part in sorts.Split('~'))
            {
                var dash = part.LastIndexOf('-');
                var member = (dash < 0 ? part : part.Substring(0, dash)).Trim();
                var direction = dash < 0 ? "asc" : part.Substring(dash + 1).Trim().ToLowerInvariant();
                if (member.Length == 0 || (direction != "asc" && direction != "desc"))
                    throw new FormatException(string.Format("'{0}' is not of the form Member-asc or Member-desc.", part));
                yield return new KeyValuePair<string, bool>(member, direction == "desc");
            }
        }

        static IQueryable<T> SortBy<T>(IQueryable<T> queryable, string memberPath, bool descending, bool thenBy)
        {
            var row = Expression.Parameter(typeof(T), "row");
            var member = memberPath.Split('.').Aggregate((Expression)row, Expression.PropertyOrField);
            var method = (thenBy ? "ThenBy" : "OrderBy") + (descending ? "Descending" : string.Empty);

            var call = Expression.Call(typeof(Queryable), method, new[] { typeof(T), member.Type },
                                       queryable.Expression, Expression.Quote(Expression.Lambda(member, row)));
            return queryable.Provider.CreateQuery<T>(call);
        }
    }
}
