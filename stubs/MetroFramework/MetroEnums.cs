// Stand-in for the MetroFramework WinForms theme library (not served for this build): the theme
// enums, with only the values that 003 sets.
namespace MetroFramework
{
    public enum MetroLabelSize
    {
        Tall
    }

    public enum MetroLabelWeight
    {
        Regular
    }

    public enum MetroButtonSize
    {
        Tall
    }

    public enum MetroColorStyle
    {
        Black
    }
}
