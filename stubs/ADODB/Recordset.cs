// Stand-in for the ADODB COM library (not served for this build): a recordset that holds its
// rows in memory. Only the members that AstorSession reads exist.
using System.Collections.Generic;

namespace ADODB
{
    /// <summary>
    /// Recordset en memoria: nombres de columnas y filas de valores.
    /// </summary>
    public class Recordset
    {
        private readonly List<object[]> filas = new List<object[]>();
        private int posicion;

        public Recordset(params string[] columnas)
        {
            Fields = new Fields(this, columnas);
        }

        public Fields Fields { get; }

        public bool EOF => posicion >= filas.Count;

        public void AddRow(params object[] valores)
        {
            filas.Add(valores);
        }

        public void MoveFirst()
        {
            posicion = 0;
        }

        public void MoveNext()
        {
            posicion++;
        }

        internal object Valor(int columna) => filas[posicion][columna];
    }

    /// <summary>
    /// Columnas del recordset, por posición o por nombre.
    /// </summary>
    public class Fields
    {
        private readonly Recordset recordset;
        private readonly List<string> columnas;

        internal Fields(Recordset recordset, string[] columnas)
        {
            this.recordset = recordset;
            this.columnas = new List<string>(columnas);
        }

        public Field this[int index] => new Field(recordset, index);

        public Field this[string name] => new Field(recordset, columnas.IndexOf(name));
    }

    /// <summary>
    /// Valor de una columna en la fila actual.
    /// </summary>
    public class Field
    {
        private readonly Recordset recordset;
        private readonly int columna;

        internal Field(Recordset recordset, int columna)
        {
            this.recordset = recordset;
            this.columna = columna;
        }

        public object Value => recordset.Valor(columna);
    }
}
