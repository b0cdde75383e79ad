/*
 * Kinds of content a grid column can show, selected through IGridColumn.Type.
 */
namespace Quaberio.Platform.Grid
{
    public enum GridColumnType
    {
        Text,
        Date,
        Image,
        Link,
        Button,
        HTML
    }
}
