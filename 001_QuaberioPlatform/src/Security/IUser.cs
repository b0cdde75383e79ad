/*
 * Declares a user with an object-typed ID, a name and a description.
 */
namespace Quaberio.Platform.Security
{
    public interface IUser
    {
        object ID { get; set; }
        string Name { get; set; }
        string Description { get; set; }
    }
}
