using System.Collections.Generic;
using System.Dynamic;

namespace Quaberio.Platform.Grid
{
    /// <summary>
    /// Grid layout definition. Initialize runs from the constructor, so Columns is set before any
    /// caller sees the grid unless an override skips it.
    /// </summary>
    public class Grid : IGrid
    {
        private string _id;
        private bool _containGroupBox;
        private bool _showCheckboxColumn;
        private int _width;
        private int _rowsPerPage;
        private IList<IGridColumn> _columns;
        private string _keyFieldName;
        private string _sortingFieldNames;
        private bool _hasEnableRows;

        public Grid()
        {
            this.Initialize();
        }

        /// <summary>
        /// Overrides run before a derived constructor body, so they must not rely on fields set
        /// there. Defaults are an empty column list, empty sort names and enabled rows.
        /// </summary>
        protected virtual void Initialize()
        {
            this.Columns             = new List<IGridColumn>();
            this.SortingFieldNames   = string.Empty;
            this.HasEnabledRows      = true;
        }

        /// <summary>
        /// Identificador de la grilla
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Indica si la grilla contiene un grupo
        /// </summary>
        public bool ContainGroupBox
        {
            get { return _containGroupBox; }
            set { _containGroupBox = value; }
        }

        /// <summary>
        /// Indica si muestra la columna de los checkboxs de selección
        /// </summary>
        public bool ShowCheckboxColumn
        {
            get { return _showCheckboxColumn; }
            set { _showCheckboxColumn = value; }
        }

        /// <summary>
        /// Ancho de la grilla (en pixeles)
        /// </summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// Número de filas por página
        /// </summary>
        public int RowsPerPage
        {
            // Starts at 0 and is not checked here.
            get { return _rowsPerPage; }
            set { _rowsPerPage = value; }
        }

        /// <summary>
        /// Columnas de la grilla
        /// </summary>
        public IList<IGridColumn> Columns
        {
            get { return _columns; }
            protected set { _columns = value; }
        }

        /// <summary>
        /// Nombre del campo que es la clave o identificador de la fila. Ej. ID
        /// </summary>
        public string KeyFieldName
        {
            get { return _keyFieldName; }
            set { _keyFieldName = value; }
        }


        public string SortingFieldNames
        {
            get { return _sortingFieldNames; }
            set { _sortingFieldNames = value; }
        }

        public bool HasEnabledRows
        {
            get { return _hasEnableRows; }
            set { _hasEnableRows = value; }
        }
    }
}
