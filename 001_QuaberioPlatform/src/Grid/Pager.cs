namespace Quaberio.Platform.Grid
{
    /// <summary>
    /// Derive this class to provide custom Pager implementations.
    /// </summary>
    public class Pager
    {
        protected const int DEFAULT_PAGE_SIZE = 10;
        protected const int DEFAULT_PAGES_TO_VIEW = 15;

        private int _currentPage;
        private int _currentPageSize;
        private int _currentPagesToView;
        private int _totalCount;
        private string _filter;

        /// <summary>
        /// The default constructor will assume a page size of 10 items and
        /// viewable pages of 15 per screen. Current page value will be set to 1.
        /// </summary>
        public Pager()
        {
            this.Page         = 1;
            this.PageSize     = DEFAULT_PAGE_SIZE;
            this.PagesToView  = DEFAULT_PAGES_TO_VIEW;
        }

        protected int _page
        {
            get { return _currentPage; }
            set { _currentPage = value; }
        }

        /// <summary>
        /// Gets or sets the current page index.
        /// </summary>
        public int Page
        {
            get
            {
                // Clamping happens on read, so Page depends on the current TotalCount and
                // PageSize. An out-of-range set is stored as given, and the next read stores the
                // clamped value. With 5 total pages, page 9 reads as 5.
                if (this._page < 1)
                    this._page = 1;
                else if (this._page > this.TotalPages)
                    this._page = this.TotalPages;

                return this._page;
            }

            set { this._page = value; }
        }


        protected int _pageSize
        {
            get { return _currentPageSize; }
            set { _currentPageSize = value; }
        }


        /// <summary>
        /// Gets or sets the desired page size in terms of items per page.
        ///    Setting this value to 0 or less will cause it to be set to 10.
        /// </summary>
        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = (value >= 1) ? value : DEFAULT_PAGE_SIZE; }
        }

        protected int _pagesToView
        {
            get { return _currentPagesToView; }
            set { _currentPagesToView = value; }
        }

        /// <summary>
        /// Gets or sets the desired number of viewable pages at one time. This
        ///    value must be no less than 2, if it is set so. By default, it shall
        ///    be set to a value of 15.
        /// </summary>
        public int PagesToView
        {
            get { return _pagesToView; }
            set { _pagesToView = (value >= 2) ? value : DEFAULT_PAGES_TO_VIEW; }
        }


        public int TotalCount
        {
            get { return _totalCount; }
            set { _totalCount = value; }
        }    

        /// <summary>
        /// Gets the value of the first page
        /// </summary>
        public int FirstPage
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the value of the last page available
        /// </summary>
        public int LastPage
        {
            get { return this.TotalPages; }
        }

        /// <summary>
        /// Skip
        /// </summary>
        public int Skip
        {
            // Turns the one-based page into a zero-based offset: page 3 at 10 per page skips 20.
            get { return (this.PageSize * (this.Page - 1)); }
        }

        public string Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }


        /// <summary>
        /// Gets the total number of pages needed based on the page size and the
        ///    total number of items.
        /// </summary>
        public int TotalPages
        {
            get
            {
                // Returns at least 1 even for zero items, so Page never clamps to 0. For example,
                // 25 items at 10 per page gives 3 pages.
                if(this.PageSize < this.TotalCount)
                {
                    return (this.TotalCount + this.PageSize - 1) / this.PageSize;
                }

                return 1;
            }
        }

        /// <summary>
        /// Gets the starting and ending page numbers to be used in the 
        ///    Previous/Next pager navigation. Ex: 'Page 1 of 5' - 'Previous 1 2 3 4 5 Next'
        ///    where "1" is the start page value and "5" is the end page value.
        /// </summary>
        /// <param name="start">The starting page number.</param>
        /// <param name="end">The ending page number.</param>
        public void GetValues(out int start, out int end)
        {
            if (this.TotalPages <= this.PagesToView)
            {
                start = 1;
                end = this.TotalPages;
            }
            else
            {
                // The window holds PagesToView minus 2 numbers around the current page. For
                // example, with 15 to view, 40 pages and page 20: limit is 13 and pos is 6, so the
                // window runs from 15 to 27.
                int limit = this.PagesToView - 2;
                int pos = limit / 2;

                start = this.Page - pos + 1;

                if (start < 1)
                {
                    start = 1;
                    // When the window is pinned at page 1, it gains one number.
                    limit++;
                }

                end = start + limit - 1;

                if (end >= this.TotalPages)
                {
                    end = this.TotalPages;
                    // Near the end, the window shifts back to finish on the last page. For
                    // example, with 40 pages and page 39, the window becomes 27 to 40, which is
                    // limit plus one numbers.
                    start = end - limit;
                }
            }
        }
    }
}
