using System;
using System.Linq;
using System.Linq.Expressions;

namespace Quaberio.Platform.ListPager
{
    /// <summary>
    /// Pages here are zero-based, unlike Grid.Pager, which is one-based.
    /// </summary>
    public class QueryableListPager<T> : IQueryableListPager<T>
    {
        private int _page;
        private IQueryable<T> _items;
        private int _itemsXPage;
        private string _filterText;
        private Expression<Func<T, bool>> _filterExpress;

        /// <summary>
        /// Crea el ListPager a partir de una lista de elementos tipo IQueryable
        /// </summary>
        /// <param name="items">Lista de elementos</param>
        /// <param name="itemsXPage">Número de elementos por pagina</param>
        public QueryableListPager(IQueryable<T> items, int itemsXPage = 10)
        {
            // Items must be assigned before Page, because the Page setter reads Total from the
            // items.
            this.Items        = items;
            this.ItemsXPage   = itemsXPage;
            this.Page         = 0;
        }

        /// <summary>
        /// Lista de itemas
        /// </summary>
        public IQueryable<T> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        /// <summary>
        /// Lista de elementos completa después de aplicar el filtro de texto
        /// </summary>
        public IQueryable<T> ListItems
        {
            get
            {
                // The filter expression applies only when FilterText has non-blank text. The text
                // itself is not used in the predicate here.
                if (!this.HasFilterText)
                    return this.Items;
                else
                    return GetItemsByfilter();
            }
        }

        /// <summary>
        /// Lista de elementos de la pagina actual
        /// </summary>
        public IQueryable<T> ItemsOnPage
        {
            get 
            {
                return this.ListItems.Skip(this.Skip).Take(this.Take);
            }
        }

        /// <summary>
        /// Página actual
        /// </summary>
        public int Page
        {
            get
            {
                return _page;
            }
            set
            {
                _page = value;
                // A page whose offset reaches past the filtered total falls back to 0. For
                // example, with 10 per page and 25 items, page 3 gives Skip 30, so the page resets
                // to 0.
                _page = (Skip >= Total) ? 0 : value; // Para el caso que se toma de sesion
            }
        }

        /// <summary>
        /// Número de elementos por página
        /// </summary>
        public int ItemsXPage
        {
            get { return _itemsXPage; }
            protected set { _itemsXPage = value; }
        }

        /// <summary>
        /// Número total de elementos [segun el filtro aplicado]
        /// </summary>
        public int Total
        {
            get
            {
                // Count runs the query on every call, so Total, TotalPages and HasNextPage each
                // query again.
                return (this.ListItems == null) ? 0 : this.ListItems.Count();
            }
        }

        /// <summary>
        /// Número total de páginas
        /// </summary>
        public int TotalPages
        {
            get
            {
                if (this.Total <= 0)
                    return 0;

                // Ceiling division: 25 items at 10 per page gives 3 pages.
                return (this.Total + ItemsXPage - 1) / ItemsXPage;
            }
        }

        /// <summary>
        /// Desplazamiento
        /// </summary>
        public int Skip
        {
            get { return (this.Page * this.ItemsXPage); }
        }

        /// <summary>
        /// Numero de datos a tomar
        /// </summary>
        public int Take
        {
            get { return this.ItemsXPage; }
        }

        /// <summary>
        /// Valor de filtro de teclado
        /// </summary>
        public string FilterText
        {
            get { return _filterText; }
            set { _filterText = value; }
        }

        public Expression<Func<T, bool>> FilterExpression
        {
            get { return _filterExpress; }
            set { _filterExpress = value; }
        }

        /// <summary>
        /// Indica si existe mas paginacion
        /// </summary>
        public bool HasNextPage
        {
            get { return (this.Page + 1) < this.TotalPages; }
        }

        /// <summary>
        /// Indica si existe página anterior
        /// </summary>
        public bool HasPreviousPage
        {
            get { return this.Page > 0; }
        }

        /// <summary>
        /// Indica si hay texto en el filtro combobox
        /// </summary>
        public bool HasFilterText
        {
            get { return !string.IsNullOrWhiteSpace(this.FilterText); }
        }

        /// <summary>
        /// Método que obtiene los items filtrados
        /// </summary>
        /// <returns></returns>
        protected virtual IQueryable<T> GetItemsByfilter()
        {
            // Override to filter differently. With no expression, every item passes.
            if (FilterExpression != null)
                return Items.Where(FilterExpression);
            else
                return Items;
        }
    }
}
