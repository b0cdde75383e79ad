/*
 * Contract for a search item exposing three read-write strings: Name, Link and JsAction.
 */
namespace Quaberio.TangoCloud.Model
{
    public interface ISearchItem
    {
        string Name { get; set; }
        string Link { get; set; }
        string JsAction { get; set; } 
    }
}
