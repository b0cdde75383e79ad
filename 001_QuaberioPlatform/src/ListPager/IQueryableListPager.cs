/*
 * Declares a pager over an IQueryable of T: callers set Items, Page, FilterText or
 * FilterExpression, and read back ItemsOnPage, Skip, Take, totals and next or previous page flags.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Quaberio.Platform.ListPager
{
    public interface IQueryableListPager<T>
    {
        IQueryable<T> Items { get; set; }
        IQueryable<T> ItemsOnPage { get; }
        int Page { get; set; }
        int ItemsXPage { get; }
        int Total { get; }
        int TotalPages { get; }
        int Skip { get; }
        int Take { get; }
        string FilterText { get; set; }
        Expression<Func<T, Boolean>> FilterExpression { get; set; }
        IQueryable<T> ListItems { get; }
        Boolean HasNextPage { get; }
        Boolean HasPreviousPage { get; }
        Boolean HasFilterText { get; }
    }
}
