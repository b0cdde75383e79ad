namespace Callavia.Central.Client.Utils
{
    /// <summary>
    /// Paginado de grillas.
    /// </summary>
    public class Page
    {
        /// <summary>
        /// Cantidad de páginas necesarias para mostrar rows filas de a pageSize.
        /// </summary>
        public int countRows(int rows, int pageSize)
        {
            return (rows + pageSize - 1) / pageSize;
        }
    }
}
