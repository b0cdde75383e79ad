/*
 * Declares a company as an integer ID paired with a name.
 */
namespace Quaberio.Platform.Security
{
    public interface ICompany
    {
        int ID { get; set; }
        string Name { get; set; }
    }
}
