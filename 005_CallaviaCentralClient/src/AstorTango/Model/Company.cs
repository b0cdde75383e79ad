namespace Callavia.AstorTango.Model
{
    /// <summary>
    /// Empresa de un sistema Tango: identificador y nombre con el que se ingresa.
    /// </summary>
    public class Company : ICompany
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
