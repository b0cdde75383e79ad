/*
 * Checks two pagers. The grid Pager numbers pages from 1 and clamps Page to the last page;
 * QueryableListPager numbers pages from 0 and pages and filters an IQueryable. In these numbers
 * both show ten items per page.
 */
using System.Linq;
using Quaberio.Platform.Grid;
using Quaberio.Platform.ListPager;
using Xunit;

namespace Callavia.Tests.Platform
{
    public class PagerTests
    {
        [Fact]
        public void GridPagerClampsPageAndSkips()
        {
            // 25 items at ten per page make 3 pages. Page 9 is clamped to 3, and Skip is (3 - 1) *
            // 10 = 20.
            var pager = new Pager { TotalCount = 25, Page = 9 };

            Assert.Equal(3, pager.TotalPages);
            Assert.Equal(3, pager.Page);
            Assert.Equal(20, pager.Skip);
        }

        [Theory]
        [InlineData(1, 1, 14)]
        [InlineData(20, 15, 27)]
        [InlineData(39, 27, 40)]
        public void GridPagerWindowOfPageNumbers(int page, int start, int end)
        {
            // 400 items make 40 pages. The window of page numbers stays inside 1 to 40, as at page
            // 1 (1 to 14) and page 39 (27 to 40).
            var pager = new Pager { TotalCount = 400, Page = page };

            pager.GetValues(out int first, out int last);

            Assert.Equal(new[] { start, end }, new[] { first, last });
        }

        [Fact]
        public void QueryableListPagerTakesTheLastPage()
        {
            // Page 2 is the third page, holding the last five of the 25 items, so there is no next
            // page.
            var pager = new QueryableListPager<int>(Enumerable.Range(0, 25).AsQueryable()) { Page = 2 };

            Assert.Equal(new[] { 20, 21, 22, 23, 24 }, pager.ItemsOnPage.ToArray());
            Assert.Equal(3, pager.TotalPages);
            Assert.False(pager.HasNextPage);
            Assert.True(pager.HasPreviousPage);
        }

        [Fact]
        public void QueryableListPagerFiltersAndResetsAPageOutOfRange()
        {
            var pager = new QueryableListPager<int>(Enumerable.Range(0, 25).AsQueryable());
            pager.FilterExpression = i => i % 5 == 0;
            pager.FilterText = "x";
            // The filter keeps 0, 5, 10, 15 and 20, which all fit on page 0. Page 1 is out of
            // range, so the pager resets it to 0.
            pager.Page = 1;

            Assert.Equal(5, pager.Total);
            Assert.Equal(0, pager.Page);
            Assert.Equal(new[] { 0, 5, 10, 15, 20 }, pager.ItemsOnPage.ToArray());
        }
    }
}
