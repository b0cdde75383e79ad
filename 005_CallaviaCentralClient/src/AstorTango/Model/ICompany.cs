namespace Callavia.AstorTango.Model
{
    /// <summary>
    /// Empresa de un sistema Tango.
    /// </summary>
    public interface ICompany
    {
        int Id { get; set; }
        string Name { get; set; }
    }
}
