using System;
using System.Collections;
using System.Collections.Generic;

namespace Quaberio.Platform.Grid
{
    /// <summary>
    /// Column definition. The shorter constructors chain to the full one. The field-name form gives
    /// a key text column with no display name and width 0, hidden by default. The normal form gives
    /// a visible non-key column. The items form gives a visible non-key text column bound to the
    /// supplied items.
    /// </summary>
    public class GridColumn : IGridColumn
    {
        private string _fieldName;
        private string _displayName;
        private bool _visible;
        private bool _containFilter;
        private bool _isKey;
        private int _width;
        private string _displayFormatString;
        private string _toolTip;
        private IDictionary<string, object> _items;
        private GridColumnType _type;
        private string _columnStyle;
        private IDictionary<string, string> _mutualismValues;

        /// <summary>
        /// Items and MutualismValues may be null. ToolTip is left null unless a caller or subclass
        /// sets it.
        /// </summary>
        public GridColumn(string fieldName, string displayName, bool isVisible, bool containFilter, bool isKey, 
                            int width, string displayFormatString, IDictionary<string, object> items, IDictionary<string, string> mutualismValues, GridColumnType type)
        {
            this.FieldName           = fieldName;
            this.DisplayName         = displayName;
            this.Visible             = isVisible;
            this.ContainFilter       = containFilter;
            this.IsKey               = isKey;
            this.Width               = width;
            this.DisplayFormatString = displayFormatString;
            this.Items               = items;
            this.MutualismValues     = mutualismValues;
            this.Type                = type;

            // Set after the chained assignments so every constructor leaves an empty style rather
            // than null.
            ColumnStyle              = string.Empty;
        }

        /// <summary>
        /// Caso especial donde el nombre del campo es el valor a mostrar en el header 
        /// </summary>
        /// <param name="fieldName"></param>
        public GridColumn(string fieldName, bool isVisible = false) : this(fieldName, null, isVisible, false, true, 0, "", null, null, GridColumnType.Text)
        { }

        /// <summary>
        /// Caso normal (defaults type text)
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="displayName"></param>
        /// <param name="width"></param>
        /// <param name="containFilter"></param>
        /// <param name="displayFormatString"></param>
        public GridColumn(string fieldName, string displayName, int width, bool containFilter, 
            string displayFormatString = "", GridColumnType type = GridColumnType.Text)
            : this(fieldName, displayName, true, containFilter, false, width, displayFormatString, null, null, type)
        { }

        /// <summary>
        /// Caso para combobox (definiendo items)
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="displayName"></param>
        /// <param name="containFilter"></param>
        /// <param name="items"></param>
        public GridColumn(string fieldName, string displayName, int width, bool containFilter, IDictionary<string, object> items)
            : this(fieldName, displayName, true, containFilter, false, width, "", items, null, GridColumnType.Text)
        { }

        /// <summary>
        /// Nombre del campo en la grilla. Ej. Nombre
        /// </summary>
        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        /// <summary>
        /// Título de la columna. Ej. Apellido, Nombre
        /// Título a mostrar en el header de la grilla
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        /// <summary>
        /// Indica si se muestra la columna
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// Indica si puede filtrar datos
        /// </summary>
        public bool ContainFilter
        {
            get { return _containFilter; }
            set { _containFilter = value; }
        }

        /// <summary>
        /// Indica si el campo es una clave [o identificador]
        /// </summary>
        public bool IsKey
        {
            get { return _isKey; }
            set { _isKey = value; }
        }

        /// <summary>
        /// Ancho de la columna
        /// </summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// Patrón de formato de los datos
        /// </summary>
        public string DisplayFormatString
        {
            get { return _displayFormatString; }
            set { _displayFormatString = value; }
        }

        /// <summary>
        /// Texto desplegable al poner el mouse encima del header
        /// </summary>
        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; }
        }

        /// <summary>
        /// Listado de valores que puede contener la columna [usado desde items tipo combobox
        /// </summary>
        public IDictionary<string, object> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        /// <summary>
        /// Tipo de columna.
        /// </summary>
        public GridColumnType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Nombre de estilo de la columna
        /// </summary>
        public string ColumnStyle
        {
            get { return _columnStyle; }
            set { _columnStyle = value; }
        }

        public IDictionary<string, string> MutualismValues
        {
            get { return _mutualismValues; }
            set { _mutualismValues = value; }
        }
    }

    /// <summary>
    /// Button column with an empty field name; it is visible, not filterable and not a key. Buttons
    /// stays null until assigned.
    /// </summary>
    public class GridCommandColumn : GridColumn
    {
        private IList<object> _buttons;

        /// <summary>
        /// ToolTip defaults to an empty string here, while the other columns leave it null.
        /// </summary>
        public GridCommandColumn(string caption, int width, string toolTip = "")
            : base("", caption, true, false, false, width, "", null, null, GridColumnType.Button)
        {
            this.ToolTip = toolTip;
        }

        public IList<object> Buttons
        {
            get { return _buttons; }
            set { _buttons = value; }
        }
    }
}
