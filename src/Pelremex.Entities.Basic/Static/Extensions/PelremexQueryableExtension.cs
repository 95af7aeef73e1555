/*
 * Extension methods for grid queries: SortList reads a JSON sort description and orders an
 * IQueryable by one named property, and Paginate cuts one page out using a GridInfo page number
 * and page size. Sorting builds an expression tree rather than a compiled delegate, so the
 * ordering stays part of the query. Paginate picks rows by position, so the contents of a page
 * depend on any ordering applied before it.
 */
using Pelremex.Entities.Basic.UI.Grid;
using System.Linq.Expressions;
using System.Text.Json;

namespace Pelremex.Entities.Basic.Static.Extensions
{
    public static class PelremexQueryableExtensions
    {
        public static IQueryable<T> Paginate<T>(this IQueryable<T> queryable, GridInfo gridInfo)
        {
            // Page is 1-based: Page 3 with PageSize 10 skips 20 rows and takes rows 21 to 30.
            return queryable.Skip((gridInfo.Page - 1) * gridInfo.PageSize).Take(gridInfo.PageSize);
        }

        public static IOrderedQueryable<T> Paginate<T>(this IOrderedQueryable<T> queryable, GridInfo gridInfo)
        {
            // Same arithmetic as above; the result is cast back so the caller keeps the ordered
            // type.
            return (IOrderedQueryable<T>)queryable.Skip((gridInfo.Page - 1) * gridInfo.PageSize).Take(gridInfo.PageSize);
        }

        public static IOrderedQueryable<T> SortList<T>(this IQueryable<T> list, string? sort)
        {
            if (list != null)
            {
                if (!string.IsNullOrEmpty(sort))
                {
                    // sort is JSON for a SortInfo; malformed JSON makes the deserializer throw,
                    // while a JSON null yields null and leaves the list unsorted.
                    SortInfo? sortInfo = JsonSerializer.Deserialize<SortInfo>(sort);
                    if (sortInfo != null)
                    {
                        // The lookup matches the exact, case-sensitive public property name; an
                        // unknown name raises ArgumentException.
                        var propertyInfo = typeof(T).GetProperty(sortInfo.ColumnSort) ?? throw new ArgumentException("La propiedad " + sortInfo.ColumnSort + " no existe en el tipo " + typeof(T).Name);
                        var parameter = Expression.Parameter(typeof(T), "x");
                        // Builds x => (object)x.Property; the conversion boxes value-type
                        // properties so one Func<T, object> selector fits any column type.
                        var keySelector = Expression.Lambda<Func<T, object>>(Expression.Convert(Expression.Property(parameter, propertyInfo), typeof(object)), parameter);
                        if (sortInfo.SortDirection == SortDirection.Ascending)
                        {
                            return list.OrderBy(keySelector);
                        }
                        else if (sortInfo.SortDirection == SortDirection.Descending)
                        {
                            return list.OrderByDescending(keySelector);
                        }
                    }
                }
            }

            // Reached when sort is empty, deserializes to null, or holds a direction other than
            // Ascending or Descending; the input is returned unchanged.
            return (IOrderedQueryable<T>)list;
        }

        public static IOrderedQueryable<T> SortList<T>(this IOrderedQueryable<T> list, string? sort)
        {
            if (list != null)
            {
                if (!string.IsNullOrEmpty(sort))
                {
                    SortInfo? sortInfo = JsonSerializer.Deserialize<SortInfo>(sort);
                    if (sortInfo != null)
                    {
                        var propertyInfo = typeof(T).GetProperty(sortInfo.ColumnSort) ?? throw new ArgumentException("La propiedad " + sortInfo.ColumnSort + " no existe en el tipo " + typeof(T).Name);
                        var parameter = Expression.Parameter(typeof(T), "x");
                        var keySelector = Expression.Lambda<Func<T, object>>(Expression.Convert(Expression.Property(parameter, propertyInfo), typeof(object)), parameter);
                        if (sortInfo.SortDirection == SortDirection.Ascending)
                        {
                            // OrderBy starts a new ordering, replacing rather than extending any
                            // ordering already on list.
                            return list.OrderBy(keySelector);
                        }
                        else if (sortInfo.SortDirection == SortDirection.Descending)
                        {
                            return list.OrderByDescending(keySelector);
                        }
                    }
                }
            }

            // As in the unordered overload, any case without a usable sort returns the existing
            // ordering untouched.
            return list;
        }
    }
}
